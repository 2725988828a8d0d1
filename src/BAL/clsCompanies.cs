using System;
using System.Data;
using System.Xml;
using Garvevio.Common;


namespace Garvevio.BAL
{
    /// <summary>
    /// Fetches the company list, one company's quote with the market summary, and a company's
    /// market depth from the order service, into the tables of config.g_Companies. Each reply
    /// element named after a table becomes one row; its children fill the columns of the same
    /// names. Like clsOrders, every request carries the SessionID of a completed login.
    /// </summary>
    public class clsCompanies
    {
        public clsCompanies()
        {
        }

        /// <summary>
        /// Refills Companies with one row per Company element of the reply.
        /// </summary>
        public void getCompanies(clsConfiguration config, string lstLogin)
        {
            XmlDocument resultDoc = sendRequest(config, config.MSG_GET_COMPANIES, "CompRequest", "", lstLogin);
            config.g_Companies.Tables["Companies"].Rows.Clear();
            if (resultDoc != null)
                fillTable(config.g_Companies.Tables["Companies"], resultDoc, "Company");
        }

        /// <summary>
        /// Refills CMPDetails with the company's quote (only when blnDetails is true) and
        /// MarketData with the market summary. CMPDetails row 0 is then this company.
        /// </summary>
        public void getCompaniesDetails(clsConfiguration config, string strCompanyCode, bool blnDetails)
        {
            XmlDocument resultDoc = sendRequest(config, config.MSG_GET_COMPANY_DETAILS, "CmpDtlsRequest",
                "<CompCode>" + (blnDetails ? strCompanyCode : "") + "</CompCode>", DateTime.Now.Date.ToString("dd/MM/yyyy"));
            config.g_Companies.Tables["CMPDetails"].Rows.Clear();
            config.g_Companies.Tables["MarketData"].Rows.Clear();
            if (resultDoc != null)
            {
                fillTable(config.g_Companies.Tables["CMPDetails"], resultDoc, "CMPDetails");
                fillTable(config.g_Companies.Tables["MarketData"], resultDoc, "MarketData");
            }
        }

        /// <summary>
        /// Refills the price levels (MarketPriceBuy, MarketPriceSell) and the single orders
        /// (MarketOrderBuy, MarketOrderSell1) of the company's order book. A negative Price is a
        /// market-price order.
        /// </summary>
        public void getMarketDepth(clsConfiguration config, string strCompanyCode)
        {
            XmlDocument resultDoc = sendRequest(config, config.MSG_GET_MARKET_DEPTH, "DepthRequest",
                "<CompCode>" + strCompanyCode + "</CompCode>", DateTime.Now.Date.ToString("dd/MM/yyyy"));
            foreach (string strTable in new string[] { "MarketPriceBuy", "MarketPriceSell", "MarketOrderBuy", "MarketOrderSell1" })
            {
                config.g_Companies.Tables[strTable].Rows.Clear();
                if (resultDoc != null)
                    fillTable(config.g_Companies.Tables[strTable], resultDoc, strTable);
            }
        }

        /// <summary>
        /// Posts the request and returns the parsed reply, or null when the reply starts with a
        /// digit (a bare status such as "-1"). strFields is pasted unescaped into the request.
        /// ClsReport sends its requests through here too.
        /// </summary>
        internal static XmlDocument sendRequest(clsConfiguration config, string strSrv, string strRequestName, string strFields, string lstLogin)
        {
            string CurrentRequest = "";
            string strRes = "";
            CurrentRequest += "<Request>";
            CurrentRequest += "<Srv>";
            CurrentRequest += strSrv;
            CurrentRequest += "</Srv>";
            CurrentRequest += "<Message>";
            CurrentRequest += "<" + strRequestName + ">";
            CurrentRequest += strFields;
            CurrentRequest += "<UserId>";
            CurrentRequest += config.strLoginID;
            CurrentRequest += "</UserId>";
            CurrentRequest += "<UserType>";
            CurrentRequest += config.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"].ToString();
            CurrentRequest += "</UserType>";
            CurrentRequest += "<Lang>";
            if (config.CurrentLanguage == clsConfiguration.enuLanguage.ENGLISH)
                CurrentRequest += config.LNG_ENGLISH;
            else
                CurrentRequest += config.LNG_ARABIC;
            CurrentRequest += "</Lang>";
            CurrentRequest += "</" + strRequestName + ">";
            CurrentRequest += "</Message>";
            CurrentRequest += "<Version>";
            CurrentRequest += config._VERSION_NUMBER;
            CurrentRequest += "</Version>";
            CurrentRequest += "<LstLogin>";
            CurrentRequest += lstLogin;
            CurrentRequest += "</LstLogin>";
            CurrentRequest += "<SessionID>";
            CurrentRequest += config.g_loginResponse.Tables["LogResponse"].Rows[0]["SessionID"].ToString();
            CurrentRequest += "</SessionID>";
            CurrentRequest += "</Request>";

            // start get request  =======================================
            try
            {
                strRes = config.HTTP.send(config.strURLOrder, CurrentRequest, clsHTTP.HTTPMethod.HTTP_POST, false);
            }
            catch (Exception exc)
            {
                throw new Exception("ConnectionLost");
            }
            // end get request  =======================================
            if (char.IsNumber(strRes, 0))
                return null;
            XmlDocument resultDoc = new XmlDocument();
            resultDoc.XmlResolver = null;
            resultDoc.LoadXml(strRes);
            return resultDoc;
        }

        /// <summary>
        /// Adds one row per element named strTag, its children going to the columns of the same
        /// names. A child without a column gets a new string column (the report tables start with
        /// none).
        /// </summary>
        internal static void fillTable(DataTable table, XmlDocument resultDoc, string strTag)
        {
            foreach (XmlNode node in resultDoc.GetElementsByTagName(strTag))
            {
                foreach (XmlNode child in node.ChildNodes)
                {
                    if (!table.Columns.Contains(child.Name))
                        table.Columns.Add(child.Name, typeof(string));
                }
                DataRow R = table.NewRow();
                foreach (XmlNode child in node.ChildNodes)
                    R[child.Name] = child.InnerText;
                table.Rows.Add(R);
            }
        }
    }
}
