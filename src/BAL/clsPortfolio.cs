/*
 * Builds XML portfolio requests, posts them through config.HTTP to config.strURLOrder, and turns
 * the XML replies into data rows or a single value. GetShares turns each PfItem under each NINShrs
 * element into one row per holding. It writes identical rows to the caller's config.g_Portfolio
 * and to a new clsConfiguration, which it returns. getPrtfolioValue reads one Val element. Both
 * methods take the session ID from the first LogResponse row of config.g_loginResponse, so the
 * login response must be loaded before either is called, and both pick the language tag from
 * config.CurrentLanguage.
 */
using System;
using System.Data;
using Garvevio.Common;
using System.Xml;

namespace Garvevio.BAL
{
    /// <summary>
    /// Holds no state of its own; every call reads and writes the clsConfiguration passed in.
    /// </summary>
    public class clsPortfolio
    {
        /// <summary>
        /// This function will Get a user shares
        /// </summary>
        /// <param name="strSrv"></param>
        /// <returns></returns>
        public clsConfiguration GetShares(clsConfiguration config, string strSrv, string strMode, string strUserId, string strUserType,
            string strNIN, string strVersion, string lstLogin, string total, bool blnAll)
        {
            // temp receives a copy of each row added to config below and is returned, so the
            // caller gets this call's rows apart from the shared config table.
            clsConfiguration temp = new clsConfiguration();
            // Clearing first means that afterwards config's NINShrs table holds only rows from
            // this call, and it stays empty if the reply is not parsed.
            config.g_Portfolio.Tables["NINShrs"].Rows.Clear();
            string strRequest;
            string strResponse;
            strRequest = "";
            strResponse = "";
            strRequest += "<Request>";
            strRequest += "<Srv>";
            strRequest += strSrv;
            strRequest += "</Srv>";
            strRequest += "<Message>";
            strRequest += "<PfRequest>";
            strRequest += "<NIN>";
            strRequest += strNIN;
            strRequest += "</NIN>";
            strRequest += "<Mode>";
            strRequest += strMode;
            strRequest += "</Mode>";
            strRequest += "<UserId>";
            strRequest += strUserId;
            strRequest += "</UserId>";
            strRequest += "<UserType>";
            strRequest += strUserType;
            strRequest += "</UserType>";
            strRequest += "<Lang>";
            // CurrentLanguage 2 selects LNG_ENGLISH; any other value falls to LNG_ARABIC. The same
            // test later picks Name_Eng over Name.
            if (config.CurrentLanguage == 2)
            {
                strRequest += config.LNG_ENGLISH;
            }
            else
            {
                strRequest += config.LNG_ARABIC;
            }
            strRequest += "</Lang>";            
            strRequest += "</PfRequest>";
            strRequest += "</Message>";
            strRequest += "<Version>";
            strRequest += strVersion;
            strRequest += "</Version>";
            strRequest += "<LstLogin>";
            strRequest += lstLogin;
            strRequest += "</LstLogin>";
            strRequest += "<SessionID>";
            // Throws if the LogResponse table has no rows, so a login response must already be
            // stored in config.
            strRequest += config.g_loginResponse.Tables["LogResponse"].Rows[0]["SessionID"].ToString();
            strRequest += "</SessionID>";
            strRequest += "</Request>";

            // The reply is treated as XML unless its first character is numeric.
            strResponse = config.HTTP.send(config.strURLOrder, strRequest, clsHTTP.HTTPMethod.HTTP_POST,false);
            // A reply starting with a digit is not parsed: config's table stays cleared and temp
            // is returned with no rows added here.
            if (!Char.IsNumber(strResponse, 0))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(strResponse);
                if (xmlDoc.GetElementsByTagName("NINShrs").Count > 0)
                {
                    for (short i = 0; i < xmlDoc.GetElementsByTagName("NINShrs").Count; i++)
                    {
                        XmlNode _root = xmlDoc.GetElementsByTagName("NINShrs").Item(i);
                        // Reloading the single NINShrs node into its own document makes the PfItem
                        // search below see only this account's items, not those of every account
                        // in the reply.
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml(_root.OuterXml);
                        if (doc.GetElementsByTagName("PfItem").Count > 0)
                        {
                            for (short y = 0; y < doc.GetElementsByTagName("PfItem").Count; y++)
                            {
                                XmlNode _child = doc.GetElementsByTagName("PfItem").Item(y);
                                DataRow row = config.g_Portfolio.Tables["NINShrs"].NewRow();
                                DataRow tRow = temp.g_Portfolio.Tables["NINShrs"].NewRow();
                                // _root["NIN"] is the first child element named NIN of the account
                                // node; per-account fields come from _root, per-holding fields
                                // from _child.
                                row["NINId"] = _root["NIN"].InnerText;
                                tRow["NINId"] = _root["NIN"].InnerText;
                                row["CAcc"] = _child["CAcc"].InnerText;
                                tRow["CAcc"] = _child["CAcc"].InnerText;
                                row["Cmp"] = _child["Cmp"].InnerText;
                                tRow["Cmp"] = _child["Cmp"].InnerText;
                                row["ShrsNo"] = _child["ShrsNo"].InnerText;
                                tRow["ShrsNo"] = _child["ShrsNo"].InnerText;
                                row["MkVal"] = _child["MkVal"].InnerText;
                                tRow["MkVal"] = _child["MkVal"].InnerText;
                                // MlValD takes the same MkVal text as the MkVal column; no
                                // separate element is read for it.
                                row["MlValD"] = _child["MkVal"].InnerText;
                                tRow["MlValD"] = _child["MkVal"].InnerText;
                                row["Cmp_arb"] = _child["Cmp_arb"].InnerText;
                                tRow["Cmp_arb"] = _child["Cmp_arb"].InnerText;
                                // decimal.Parse uses the current culture and throws
                                // FormatException on non-numeric text, which ends the whole call
                                // with config's table partly filled.
                                row["Balance"] = decimal.Parse(_root["Cur_Bal"].InnerText);
                                tRow["Balance"] = decimal.Parse(_root["Cur_Bal"].InnerText);
                                // The caller's total string is stored unchanged on every row.
                                row["Total"] = total;
                                tRow["Total"] = total;
                                // When a PfItem has no ShareInMarket element the indexer returns
                                // null and InnerText throws; the catch turns that into "0" for
                                // both rows.
                                try
                                {
                                    row["ShareInMarket"] = _child["ShareInMarket"].InnerText;
                                    tRow["ShareInMarket"] = _child["ShareInMarket"].InnerText;
                                }
                                catch (Exception e)
                                {
                                    row["ShareInMarket"] = "0";
                                    tRow["ShareInMarket"] = "0";
                                }

                                // Single quotes in the NIN are doubled so the DataTable.Select
                                // expression stays valid, e.g. O'Neil becomes 'O''Neil'. Only the
                                // first matching account supplies the name; with no match Name is
                                // left unset.
                                DataRow[] rows = config.g_loginResponse.Tables["Accounts"].Select("NIN= '" + _root["NIN"].InnerText.Replace("'", "''") + "'");
                                if (rows.Length > 0)
                                {
                                    if (config.CurrentLanguage == 2)
                                    {
                                        row["Name"] = rows[0]["Name_Eng"].ToString();
                                        tRow["Name"] = rows[0]["Name_Eng"].ToString();
                                    }
                                    else
                                    {
                                        row["Name"] = rows[0]["Name"].ToString();
                                        tRow["Name"] = rows[0]["Name"].ToString();
                                    }
                                }
                                // Rows are added only after every column is set, keeping config
                                // and temp in step row for row.
                                config.g_Portfolio.Tables["NINShrs"].Rows.Add(row);
                                temp.g_Portfolio.Tables["NINShrs"].Rows.Add(tRow);
                            }
                        }
                        else if (blnAll)
                        {
                            // An account with no PfItem elements gets one placeholder row, with
                            // MkVal "0" and no CAcc, Cmp or ShrsNo, only when blnAll is true;
                            // otherwise that account produces no row.
                            DataRow row = config.g_Portfolio.Tables["NINShrs"].NewRow();
                            DataRow tRow = temp.g_Portfolio.Tables["NINShrs"].NewRow();
                            row["NINId"] = _root["NIN"].InnerText;
                            row["MkVal"] = "0";
                            row["Balance"] = decimal.Parse(_root["Cur_Bal"].InnerText);
                            row["Total"] = total;
                            tRow["NINId"] = _root["NIN"].InnerText;
                            tRow["MkVal"] = "0";
                            tRow["Balance"] = decimal.Parse(_root["Cur_Bal"].InnerText);
                            tRow["Total"] = total;

                            DataRow[] rows = config.g_loginResponse.Tables["Accounts"].Select("NIN= '" + _root["NIN"].InnerText.Replace("'", "''") + "'");
                            if (rows.Length > 0)
                            {
                                if (config.CurrentLanguage == 2)
                                {
                                    row["Name"] = rows[0]["Name_Eng"].ToString();
                                    tRow["Name"] = rows[0]["Name_Eng"].ToString();
                                }
                                else
                                {
                                    row["Name"] = rows[0]["Name"].ToString();
                                    tRow["Name"] = rows[0]["Name"].ToString();
                                }
                            }
                            config.g_Portfolio.Tables["NINShrs"].Rows.Add(row);
                            temp.g_Portfolio.Tables["NINShrs"].Rows.Add(tRow);
                        }
                    }
                }
            }
            // temp is returned even when the reply was not parsed or held no NINShrs elements.
            return temp;
        }
        /// <summary>
        /// Get Portfolio Value
        /// </summary>
        /// <param name="config"></param>
        /// <param name="NIN"></param>
        /// <param name="strLastLogin"></param>
        /// <returns></returns>
        public string getPrtfolioValue(clsConfiguration config, string NIN, string strLastLogin)
        {
            // Same request envelope as GetShares, but Srv, UserId, UserType and Version come from
            // config and the login response rather than from parameters.
            string strRequest;
            string strResponse;

            strRequest = "";
            strResponse = "";
            strRequest += "<Request>";
            strRequest += "<Srv>";
            strRequest += config.MSG_GET_MARKET_VAL;
            strRequest += "</Srv>";
            strRequest += "<Message>";
            strRequest += "<PortValRequest>";
            strRequest += "<NIN>";
            strRequest += NIN ;
            strRequest += "</NIN>";
            strRequest += "<UserId>";
            strRequest += config.strLoginID;
            strRequest += "</UserId>";
            strRequest += "<UserType>";
            // UserType is the InvestorType column of the first LogResponse row.
            strRequest += config.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"].ToString();
            strRequest += "</UserType>";
            strRequest += "<Lang>";
            if (config.CurrentLanguage == 2)
            {
                strRequest += config.LNG_ENGLISH;
            }
            else
            {
                strRequest += config.LNG_ARABIC;
            }
            strRequest += "</Lang>";            
            strRequest += "</PortValRequest>";
            strRequest += "</Message>";
            strRequest += "<Version>";
            strRequest += config._VERSION_NUMBER;
            strRequest += "</Version>";
            strRequest += "<LstLogin>";
            strRequest += strLastLogin;
            strRequest += "</LstLogin>";
            strRequest += "<SessionID>";
            strRequest += config.g_loginResponse.Tables["LogResponse"].Rows[0]["SessionID"].ToString();
            strRequest += "</SessionID>";
            strRequest += "</Request>";


            // The last send argument is true here, where GetShares passes false.
            strResponse = config.HTTP.send(config.strURLOrder, strRequest,clsHTTP.HTTPMethod.HTTP_POST, true);
            string price="";
            // A reply starting with a digit, or one with no PortValResponse element, leaves price
            // as the empty string.
            if (!Char.IsNumber(strResponse, 0))
            {
                XmlDocument _doc = new XmlDocument();
                _doc.LoadXml(strResponse);
       
                if (_doc.GetElementsByTagName("PortValResponse").Count > 0)
                {
                    XmlNode _child = _doc.GetElementsByTagName("PortValResponse").Item(0);
                    // Only the first PortValResponse is read, and its Val text is returned as is,
                    // without numeric parsing.
                    price = _child["Val"].InnerText;
                }
            }
            return price;       
        }       
    }
}
