using System;
using System.Data;
using System.Xml;
using Garvevio.Common;


namespace Garvevio.BAL
{
    /// <summary>
    /// Fetches the trade reports into config.g_Reports: a client's trades of a day (DialyReport)
    /// and a company's trades of the day (ShareTrades). Each Trade element of the reply becomes
    /// one row, its children the columns (NIN, Name, TradeNo, SL_NO, CompCode, CompName, OrdType,
    /// Qty, Price, Value, Commission, TradeDate, TradeTime). The callers clear the tables first.
    /// </summary>
    public class ClsReport
    {
        public ClsReport()
        {
        }

        /// <summary>
        /// One row per trade. strMode is "BYNIN" (strNIN only) or "BYUSER" (every account of the
        /// user); strByDate "Y" takes the trades of strDate (yyyy-MM-dd), "N" today's.
        /// </summary>
        public void GetDialyTrans(clsConfiguration config, string strSrv, string strNIN, string strMode, string strByDate,
            string strDate, string strVersion, string lstLogin)
        {
            getDialyReport(config, strSrv, strNIN, strMode, strByDate, strDate, lstLogin, "N");
        }

        /// <summary>
        /// As GetDialyTrans, with the trades summed per account, company and side (Price is the
        /// average).
        /// </summary>
        public void GetDialyTransBreife(clsConfiguration config, string strSrv, string strNIN, string strMode, string strByDate,
            string strDate, string strVersion, string lstLogin)
        {
            getDialyReport(config, strSrv, strNIN, strMode, strByDate, strDate, lstLogin, "Y");
        }

        /// <summary>
        /// Today's trades of CompCode. Each pair of bounds (time hh:mm:ss, price, volume) filters
        /// only when it is not "". The rows carry the server's CompName, so the caller's CompName
        /// is not sent.
        /// </summary>
        public void GetShareTrades(clsConfiguration config, string CompCode, string CompName, string strTimeFrom, string strTimeTo,
            string strPriceFrom, string strPriceTo, string strVolumFrom, string strVolumTo, string lstLogin)
        {
            string strFields = "";
            strFields += "<CompCode>" + CompCode + "</CompCode>";
            strFields += "<TimeFrom>" + strTimeFrom + "</TimeFrom>";
            strFields += "<TimeTo>" + strTimeTo + "</TimeTo>";
            strFields += "<PriceFrom>" + strPriceFrom + "</PriceFrom>";
            strFields += "<PriceTo>" + strPriceTo + "</PriceTo>";
            strFields += "<VolFrom>" + strVolumFrom + "</VolFrom>";
            strFields += "<VolTo>" + strVolumTo + "</VolTo>";
            XmlDocument resultDoc = clsCompanies.sendRequest(config, config.MSG_GET_SHARE_TRADES, "ShareTradesRequest", strFields, lstLogin);
            if (resultDoc != null)
                clsCompanies.fillTable(config.g_Reports.Tables["ShareTrades"], resultDoc, "Trade");
        }

        private void getDialyReport(clsConfiguration config, string strSrv, string strNIN, string strMode, string strByDate,
            string strDate, string lstLogin, string strBrief)
        {
            string strFields = "";
            strFields += "<NIN>" + strNIN + "</NIN>";
            strFields += "<Mode>" + strMode + "</Mode>";
            strFields += "<ByDate>" + strByDate + "</ByDate>";
            strFields += "<Date>" + strDate + "</Date>";
            strFields += "<Brief>" + strBrief + "</Brief>";
            XmlDocument resultDoc = clsCompanies.sendRequest(config, strSrv, "DialyTransRequest", strFields, lstLogin);
            if (resultDoc != null)
                clsCompanies.fillTable(config.g_Reports.Tables["DialyReport"], resultDoc, "Trade");
        }
    }
}
