/*
 * Sends order requests for the logged-in session to the order service and turns the XML replies
 * into return values. Each request is built by string concatenation: the message sits inside
 * Request, beside Srv, Version, LstLogin and the SessionID taken from the first row of config's
 * LogResponse table. It is posted with HTTP POST to config.strURLOrder through config.HTTP, and
 * any exception from that send is replaced by one whose message is ConnectionLost. The two queries
 * fill the Orders table of a new XMLOrders dataset and store MinDiscloseVolume into config when
 * the reply carries it. The save, update and cancel methods read ResCode, treat 0 as success and
 * otherwise return a newline followed by ResDesc.
 */
using System;
using System.Data;
using System.Xml;
using System.Collections;
using Garvevio.XML;
using Garvevio.Common;


namespace Garvevio.BAL
{
    /// <summary>
    /// Holds no fields. All state it reads or writes lives in the clsConfiguration passed to each
    /// method.
    /// </summary>
    public class clsOrders
    {
        public clsOrders()
        {
        }
        /// <summary>
        /// Queries orders by the search way, date, serial number and NIN given, and returns a
        /// two-item list. Item [0] is "1" when the reply listed orders. It is "" when the reply was
        /// XML with no SL_NO element, and the raw reply when that reply's second character is a
        /// digit. Item [1] is the XMLOrders dataset, whose Orders table is empty unless [0] is "1".
        /// IgnoreIfRuning is passed straight to config.HTTP.send as its last argument.
        /// </summary>
        public ArrayList GetOrder(clsConfiguration config, string strSrv, string strSearchBy, string strByDate, string strBySlNO, string strNIN, string strVersion, string lstLogin,bool IgnoreIfRuning)
        {
            string strResult = "";
            // The list and the dataset are created up front, so the dataset returned in [1] exists
            // on every path that returns.
            ArrayList al = new ArrayList();
            XMLOrders xmlDoc = new XMLOrders();
            string strLang = "";
            // Any language other than ENGLISH sends config.LNG_ARABIC.
            if (config.CurrentLanguage == clsConfiguration.enuLanguage.ENGLISH)
            {
                strLang = config.LNG_ENGLISH;
            }
            else
            {
                strLang = config.LNG_ARABIC;
            }
            string strXMLRequest = "";
            string strRes = "";
            // Version, LstLogin and SessionID sit in Request beside Message, not inside
            // GetOrderRequest.
            strXMLRequest += "<Request>";
            strXMLRequest += "<Srv>";
            strXMLRequest += strSrv;
            strXMLRequest += "</Srv>";
            strXMLRequest += "<Message>";
            strXMLRequest += "<GetOrderRequest>";
            strXMLRequest += "<Searchway>";
            strXMLRequest += strSearchBy;
            strXMLRequest += "</Searchway>";
            strXMLRequest += "<ByDate>";
            strXMLRequest += strByDate;
            strXMLRequest += "</ByDate>";
            strXMLRequest += "<BySlNO>";
            strXMLRequest += strBySlNO;
            strXMLRequest += "</BySlNO>";
            strXMLRequest += "<NIN>";
            strXMLRequest += strNIN;
            strXMLRequest += "</NIN>";
            strXMLRequest += "<Lang>";
            strXMLRequest += strLang;
            strXMLRequest += "</Lang>";
            strXMLRequest += "<UserId>";
            strXMLRequest += config.strLoginID;
            strXMLRequest += "</UserId>";
            strXMLRequest += "<UserType>";
            // Rows[0] requires that login has filled the LogResponse table with at least one row.
            // With no row, the indexer throws before anything is sent.
            strXMLRequest += config.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"].ToString();
            strXMLRequest += "</UserType>";
            strXMLRequest += "</GetOrderRequest>";
            strXMLRequest += "</Message>";
            strXMLRequest += "<Version>";
            strXMLRequest += strVersion;
            strXMLRequest += "</Version>";
            strXMLRequest += "<LstLogin>";
            strXMLRequest += lstLogin;
            strXMLRequest += "</LstLogin>";
            strXMLRequest += "<SessionID>";
            strXMLRequest += config.g_loginResponse.Tables["LogResponse"].Rows[0]["SessionID"].ToString();
            strXMLRequest += "</SessionID>";
            strXMLRequest += "</Request>";

            // start get request  =======================================
            try
            {
                // Any failure inside send, whatever its type, leaves here as a plain Exception
                // with message ConnectionLost, and the original exception is dropped. Callers can
                // tell a transport failure only by this message text.
                strRes = config.HTTP.send(config.strURLOrder, strXMLRequest, clsHTTP.HTTPMethod.HTTP_POST,IgnoreIfRuning);
            }
            catch (Exception exc)
            {
                throw new Exception("ConnectionLost");
            }

            // end get request  =======================================
            if (char.IsNumber(strRes, 1) == false) // error message without this letter ...
            {
                // Reaching here means the character at index 1 of the reply is not a digit, so the
                // reply is parsed as XML. A digit there sends the raw reply back in [0]. A reply
                // shorter than two characters makes IsNumber throw ArgumentOutOfRangeException.
                // Example: "<Response>" has 'R' at index 1 and is parsed.
                XmlDocument resultDoc = new XmlDocument();
                // With no resolver, LoadXml does not fetch external DTDs or entities named in the
                // reply.
                resultDoc.XmlResolver = null;
                resultDoc.LoadXml(strRes);
                // The first MinDiscloseVolume element, if any, overwrites config.MinDiscloseVolume
                // for later use. double.Parse follows the current culture, and text it cannot
                // parse sets 100 instead. With no such element, the config value is left
                // unchanged.
                if (resultDoc.GetElementsByTagName("MinDiscloseVolume").Count > 0)
                {
                    try
                    {
                        config.MinDiscloseVolume = double.Parse(resultDoc.GetElementsByTagName("MinDiscloseVolume")[0].InnerText);
                    }
                    catch
                    {
                        config.MinDiscloseVolume = 100;
                    }
                }
                // Orders are read only if the reply has at least one SL_NO element anywhere.
                // Otherwise [0] stays "" and the table stays empty, even if Order elements exist.
                if (resultDoc.GetElementsByTagName("SL_NO").Count > 0)
                {
                    // Each Order element becomes one row. A child lookup such as node["OrdType"]
                    // returns null when the element is missing, and InnerText then throws
                    // NullReferenceException out of GetOrder, so every field read outside a try
                    // must be present.
                    for (short i = 0; i < resultDoc.GetElementsByTagName("Order").Count; i++)
                    {
                        // NewRow gives a row with the Orders schema of XMLOrders. Each column name
                        // set below must exist in that schema, or the indexer throws.
                        DataRow R = xmlDoc.Tables["Orders"].NewRow();
                        XmlNode node = resultDoc.GetElementsByTagName("Order").Item(i);
                        R["OrdType"] = node["OrdType"].InnerText;
                        R["NIN"] = node["NIN"].InnerText;
                        R["CmpCode"] = node["CmpCode"].InnerText;
                        R["ShrsNo"] = node["ShrsNo"].InnerText;
                        R["ShrPrc"] = node["ShrPrc"].InnerText;
                        R["CreatedBy"] = node["CreatedBy"].InnerText;
                        R["EntryTime"] = node["EntryTime"].InnerText;
                        R["EntryDate"] = node["EntryDate"].InnerText;
                        R["Status"] = node["Status"].InnerText;
                        // An empty ExeShrs is stored as "0". Other fields keep their text as is,
                        // empty included.
                        R["ExeShrs"] = (node["ExeShrs"].InnerText == "" ? "0" : node["ExeShrs"].InnerText);
                        R["RemShrs"] = node["RemShrs"].InnerText;
                        R["SL_NO"] = node["SL_NO"].InnerText;
                        R["DealAcc"] = node["DealAcc"].InnerText;
                        R["StateDesc"] = node["StateDesc"].InnerText;
                        R["OrdDate"] = node["OrdDate"].InnerText;
                        R["FixStatus"] = node["FixStatus"].InnerText;
                        R["ArbCode"] = node["ArbCode"].InnerText;
                        R["MarketPrice"] = node["MarketPrice"].InnerText;
                        R["OrderValidity"] = node["OrderValidity"].InnerText;
                        R["OrderValidityDesc"] = node["OrderValidityDesc"].InnerText;
                        R["ExpirationDateTime"] = node["ExpirationDateTime"].InnerText;

                        // The funding and risk-fee fields are required here, outside any try,
                        // while GetOrderByUser reads them inside one.
                        R["IsFundedOrder"] = node["IsFundedOrder"].InnerText;
                        R["FundAmount"] = node["FundAmount"].InnerText;
                        R["CashBalance"] = node["CashBalance"].InnerText;
                        R["ActualFund"] = node["ActualFund"].InnerText;
                        R["RemainingFund"] = node["RemainingFund"].InnerText;
                        R["InitRiskFees"] = node["InitRiskFees"].InnerText;
                        R["RemainingRiskFees"] = node["RemainingRiskFees"].InnerText;
                        R["RiskFeesType"] = node["RiskFeesType"].InnerText;
                        R["AvgPrice"] = node["AvgPrice"].InnerText;
                        // StopPrice and FixType are read together. If either is missing, StopPrice
                        // becomes "0", overwriting one already read, and FixType is derived from
                        // MarketPrice. Example: MarketPrice "y" upper-cases to "Y" and gives
                        // FixType "1"; "N" or "" gives "2".
                        try
                        {
                            R["StopPrice"] = node["StopPrice"].InnerText;
                            R["FixType"] = node["FixType"].InnerText;
                        }
                        catch
                        {
                            R["StopPrice"] = "0";
                            R["FixType"] = (node["MarketPrice"].InnerText.ToUpper() == "Y" ? "1" : "2");
                        }
                        // DisclosedVolume, AccumTradingFees and TotalTradingFees are optional, and
                        // a missing element leaves that column at its default value.
                        // AccumTradingFees is read from the element spelled AcumTradingFees.
                        try
                        {
                            R["DisclosedVolume"] = node["DisclosedVolume"].InnerText;
                        }
                        catch { }
                        try
                        {
                            R["AccumTradingFees"] = node["AcumTradingFees"].InnerText;
                        }
                        catch
                        {
                        }
                        try
                        {
                            R["TotalTradingFees"] = node["TotalTradingFees"].InnerText;
                        }
                        catch { }

                        // The row is added only after all fields are set, so a throw above never
                        // leaves a half-filled row in the table. The dataset is not returned in
                        // that case, since the exception leaves the method.
                        xmlDoc.Tables["Orders"].Rows.Add(R);
                    }
                    // Set after the loop, so "1" means the reply had SL_NO elements. It does not
                    // report how many rows were added.
                    strResult = "1";
                }
            }
            else
            {
                // The raw reply goes back in [0] untouched, and the dataset in [1] is still
                // returned, empty.
                strResult = strRes;
            }
            al.Add(strResult);
            al.Add(xmlDoc);
            return al;
        }
        /// <summary>
        /// Fetches orders grouped by investor for the logged-in user, by search way and date.
        /// Returns [0] "1" with the filled dataset whenever the reply's first character is not a
        /// digit, even if it lists no orders. Otherwise [0] is the raw reply and [1] an empty
        /// dataset. It always passes true as send's last argument, where GetOrder lets the caller
        /// choose.
        /// </summary>
        public ArrayList GetOrderByUser(clsConfiguration config, string strSrv, string strSearchBy, string strByDate, string strBySlNO, string strVersion, string lstLogin)
        {
            string strLang = "";
            if (config.CurrentLanguage == clsConfiguration.enuLanguage.ENGLISH)
            {
                strLang = config.LNG_ENGLISH;
            }
            else
            {
                strLang = config.LNG_ARABIC;
            }
            XMLOrders xmlDoc = new XMLOrders();
            ArrayList arrayList = new ArrayList();

            string CurrentRequest = "";
            string strRes = "";
            CurrentRequest += "<Request>";
            CurrentRequest += "<Srv>";
            CurrentRequest += strSrv;
            CurrentRequest += "</Srv>";
            CurrentRequest += "<Message>";
            // The element names differ from GetOrderRequest (SearchWay, Date), and UserType comes
            // before UserId here.
            CurrentRequest += "<GtUserOrdRequest>";
            CurrentRequest += "<SearchWay>";
            CurrentRequest += strSearchBy;
            CurrentRequest += "</SearchWay>";
            CurrentRequest += "<Date>";
            CurrentRequest += strByDate;
            CurrentRequest += "</Date>";
            CurrentRequest += "<UserType>";
            CurrentRequest += config.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"].ToString();
            CurrentRequest += "</UserType>";
            CurrentRequest += "<UserId>";
            CurrentRequest += config.strLoginID;
            CurrentRequest += "</UserId>";
            CurrentRequest += "<Lang>";
            CurrentRequest += strLang;
            CurrentRequest += "</Lang>";
            CurrentRequest += "</GtUserOrdRequest>";
            CurrentRequest += "</Message>";
            CurrentRequest += "<Version>";
            CurrentRequest += strVersion;
            CurrentRequest += "</Version>";
            CurrentRequest += "<LstLogin>";
            CurrentRequest += lstLogin;
            CurrentRequest += "</LstLogin>";
            CurrentRequest += "<SessionID>";
            CurrentRequest += config.g_loginResponse.Tables["LogResponse"].Rows[0]["SessionID"].ToString();
            CurrentRequest += "</SessionID>";
            CurrentRequest += "</Request>";

            // send request =======================
            try
            {
                // Same ConnectionLost wrapping as in GetOrder.
                strRes = config.HTTP.send(config.strURLOrder, CurrentRequest, clsHTTP.HTTPMethod.HTTP_POST,true);
            }
            catch (Exception exc)
            {
                throw new Exception("ConnectionLost");
            }
            // send request =======================

            if (char.IsNumber(strRes, 0) == false) // error message without this letter ...
            {
                // Here the test is on the first character (index 0). An empty reply makes IsNumber
                // throw ArgumentOutOfRangeException.
                XmlDocument resultDoc = new XmlDocument();
                resultDoc.XmlResolver = null;
                resultDoc.LoadXml(strRes);

                // Same update of config.MinDiscloseVolume as in GetOrder, but text that fails to
                // parse sets 20000.
                if (resultDoc.GetElementsByTagName("MinDiscloseVolume").Count > 0)
                {
                    try
                    {
                        config.MinDiscloseVolume = double.Parse(resultDoc.GetElementsByTagName("MinDiscloseVolume")[0].InnerText);
                    }
                    catch
                    {
                        config.MinDiscloseVolume = 20000;
                    }
                }



                // Each InvOrders element groups one investor's orders, and its NIN and Name are
                // copied onto every row built from its Order children.
                if (resultDoc.GetElementsByTagName("InvOrders").Count > 0)
                {
                    for (short iDoc = 0; iDoc < resultDoc.GetElementsByTagName("InvOrders").Count; iDoc++)
                    {
                        XmlNode mynodeOrder = resultDoc.GetElementsByTagName("InvOrders").Item(iDoc);
                        XmlDocument mydoc = new XmlDocument();
                        mydoc.XmlResolver = null;
                        // The group is reparsed as its own document so that
                        // GetElementsByTagName("Order") counts only this group's orders; on
                        // resultDoc it would return the orders of every group. Example: groups
                        // with 2 and 3 orders give 2 rows and then 3 rows, 5 in all.
                        mydoc.LoadXml(mynodeOrder.OuterXml);
                        if (mydoc.GetElementsByTagName("Order").Count > 0)
                        {
                            for (short i = 0; i < mydoc.GetElementsByTagName("Order").Count; i++)
                            {
                                DataRow R = xmlDoc.Tables["Orders"].NewRow();
                                XmlNode node = mydoc.GetElementsByTagName("Order").Item(i);
                                R["OrdType"] = node["OrdType"].InnerText;
                                // NIN and Name come from the group element's direct children, not
                                // from the Order, and must be present.
                                R["NIN"] = mynodeOrder["NIN"].InnerText;
                                R["Name"] = mynodeOrder["Name"].InnerText;
                                R["CmpCode"] = node["CmpCode"].InnerText;
                                R["ShrsNo"] = node["ShrsNo"].InnerText;
                                R["ShrPrc"] = node["ShrPrc"].InnerText;
                                R["CreatedBy"] = node["CreatedBy"].InnerText;
                                R["EntryTime"] = node["EntryTime"].InnerText;
                                R["EntryDate"] = node["EntryDate"].InnerText;
                                R["Status"] = node["Status"].InnerText;
                                // Unlike GetOrder, an empty ExeShrs is stored as it is.
                                R["ExeShrs"] = node["ExeShrs"].InnerText;
                                R["RemShrs"] = node["RemShrs"].InnerText;
                                R["SL_NO"] = node["SL_NO"].InnerText;
                                R["DealAcc"] = node["DealAcc"].InnerText;
                                R["MarketPrice"] = node["MarketPrice"].InnerText;
                                R["StateDesc"] = node["StateDesc"].InnerText;
                                R["OrdDate"] = node["OrdDate"].InnerText;
                                R["FixStatus"] = node["FixStatus"].InnerText;
                                R["ArbCode"] = node["ArbCode"].InnerText;
                                // The fields in this try are set in order, and the first missing
                                // element ends the block. Later columns then keep their default
                                // values, with no fallback. Example: if StopPrice is missing,
                                // AvgPrice through ExpirationDateTime are set, but StopPrice,
                                // FixType and the funding fields are not.
                                try
                                {
                                    R["AvgPrice"] = node["AvgPrice"].InnerText;
                                    R["OrderValidityDesc"] = node["OrderValidityDesc"].InnerText;
                                    R["OrderValidity"] = node["OrderValidity"].InnerText;
                                    R["ExpirationDateTime"] = node["ExpirationDateTime"].InnerText;


                                    R["StopPrice"] = node["StopPrice"].InnerText;
                                    R["FixType"] = node["FixType"].InnerText;

                                    R["IsFundedOrder"] = node["IsFundedOrder"].InnerText;
                                    R["FundAmount"] = node["FundAmount"].InnerText;
                                    R["CashBalance"] = node["CashBalance"].InnerText;
                                    R["ActualFund"] = node["ActualFund"].InnerText;
                                    R["RemainingFund"] = node["RemainingFund"].InnerText;
                                    R["InitRiskFees"] = node["InitRiskFees"].InnerText;
                                    R["RemainingRiskFees"] = node["RemainingRiskFees"].InnerText;
                                    R["RiskFeesType"] = node["RiskFeesType"].InnerText;
                                }
                                catch 
                                { 
                                }

                                // DisclosedVolume is optional on its own, and a missing element
                                // leaves the column at its default.
                                try
                                {
                                    R["DisclosedVolume"] = node["DisclosedVolume"].InnerText;
                                }
                                catch {}
                                // A NullReferenceException from the required fields above
                                // propagates out of the method, and the dataset built so far is
                                // discarded.
                                xmlDoc.Tables["Orders"].Rows.Add(R);
                            }
                        }
                    }
                }
                // Reached for any XML reply, so "1" does not mean at least one order was found;
                // the row count of the Orders table tells that.
                arrayList.Add("1");
                arrayList.Add(xmlDoc);
                return arrayList;
            }
            else
            {
                arrayList.Add(strRes);
                arrayList.Add(xmlDoc);
                return arrayList;
            }

        }
        /// <summary>
        /// Forwards to the full overload with volumeDisclosure "0", so the DiscloseVolume element
        /// is always sent.
        /// </summary>
        public ArrayList SaveOrder(clsConfiguration config, string strSrv, String strOrdType,
                                                                          String strNIN, String strSYM,
                                                                          String strShrsNO, String strShrPrc, String strMkPrc,
                                                                          String strUserId, String strInvestorType,
                                                                          string strVersion, string lstLogin, string strOrderValidity,
                                                                          DateTime dExpirationDate,  string fixOrderType,
                                                                          string stopPrice)
        {
            return SaveOrder(config, strSrv, strOrdType, strNIN, strSYM, strShrsNO, strShrPrc, strMkPrc, strUserId, 
                strInvestorType, strVersion, lstLogin, strOrderValidity, dExpirationDate, fixOrderType, stopPrice, "0");
        }

        /// <summary>
        /// Places a single order and returns a one-item list whose [0] is "" on success, or a
        /// newline followed by ResDesc on rejection. The reply is parsed as XML without the digit
        /// check used by the queries, so a non-XML reply throws XmlException. A missing ResCode
        /// throws NullReferenceException and a non-numeric one throws FormatException, both to the
        /// caller.
        /// </summary>
        public ArrayList SaveOrder(clsConfiguration config, string strSrv, String strOrdType,
                                                                          String strNIN, String strSYM,
                                                                          String strShrsNO, String strShrPrc, String strMkPrc,
                                                                          String strUserId, String strInvestorType,
                                                                          string strVersion, string lstLogin,string strOrderValidity,
                                                                          DateTime dExpirationDate,  string fixOrderType,
                                                                          string stopPrice, string volumeDisclosure)
        {
            // send request
            string CurrentRequest = "";
            string strRes = "";
            ArrayList res = new ArrayList();

            CurrentRequest += "<Request>";
            CurrentRequest += "<Srv>";
            CurrentRequest += strSrv;
            CurrentRequest += "</Srv>";
            CurrentRequest += "<Message>";
            CurrentRequest += "<SaveOrdRequest>";
            CurrentRequest += "<OrdType>";
            CurrentRequest += strOrdType;
            CurrentRequest += "</OrdType>";
            CurrentRequest += "<NIN>";
            CurrentRequest += strNIN;
            CurrentRequest += "</NIN>";
            CurrentRequest += "<Sym>";
            CurrentRequest += strSYM;
            CurrentRequest += "</Sym>";
            CurrentRequest += "<ShrsNo>";
            CurrentRequest += strShrsNO;
            CurrentRequest += "</ShrsNo>";
            CurrentRequest += "<ShrPrc>";
            CurrentRequest += strShrPrc;
            CurrentRequest += "</ShrPrc>";
            CurrentRequest += "<MkPrc>";
            CurrentRequest += strMkPrc;
            CurrentRequest += "</MkPrc>";
            CurrentRequest += "<StopPrice>";
            CurrentRequest += stopPrice;
            CurrentRequest += "</StopPrice>";
            CurrentRequest += "<FixType>";
            CurrentRequest += fixOrderType;
            CurrentRequest += "</FixType>";
            CurrentRequest += "<MPay_type>";
            // MPay_type is always KB for orders sent through this method.
            CurrentRequest += "KB";
            CurrentRequest += "</MPay_type>";
            CurrentRequest += "<OrdVald>";
            CurrentRequest += strOrderValidity;
            CurrentRequest += "</OrdVald>";
            CurrentRequest += "<ExpirationDateTime>";
            // Only the date part is sent. It is formatted with the invariant culture, so the
            // Gregorian calendar is used whatever the current thread culture is.
            CurrentRequest += dExpirationDate.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
            CurrentRequest += "</ExpirationDateTime>";
            CurrentRequest += "<UsrId>";
            CurrentRequest += strUserId;
            CurrentRequest += "</UsrId>";
            // Both UserType and InvestorType are filled from strInvestorType.
            CurrentRequest += "<UserType>";
            CurrentRequest += strInvestorType;
            CurrentRequest += "</UserType>";
            CurrentRequest += "<InvestorType>";
            CurrentRequest += strInvestorType;
            CurrentRequest += "</InvestorType>";
            CurrentRequest += "<Lang>";
            if(config.CurrentLanguage == clsConfiguration.enuLanguage.ENGLISH)
                CurrentRequest += config.LNG_ENGLISH;
            else
                CurrentRequest +=config.LNG_ARABIC;
            CurrentRequest += "</Lang>";
            CurrentRequest += "<OrderSource>";
            // OrderSource is whatever config._PAGE_CODE holds at the time of the call.
            CurrentRequest += config._PAGE_CODE;
            CurrentRequest += "</OrderSource>";
            CurrentRequest += "<DiscloseVolume>";
            CurrentRequest += volumeDisclosure;
            CurrentRequest += "</DiscloseVolume>";
            CurrentRequest += "</SaveOrdRequest>";
            CurrentRequest += "</Message>";
            CurrentRequest += "<Version>";
            CurrentRequest += strVersion;
            CurrentRequest += "</Version>";
            CurrentRequest += "<LstLogin>";
            CurrentRequest += lstLogin;
            CurrentRequest += "</LstLogin>";
            CurrentRequest += "<SessionID>";
            CurrentRequest += config.g_loginResponse.Tables["LogResponse"].Rows[0]["SessionID"].ToString();
            CurrentRequest += "</SessionID>";
            CurrentRequest += "</Request>";

            // start send request =======================
            try
            {
                // false is passed as send's last argument, as in every save, update and cancel
                // call here.
                strRes = config.HTTP.send(config.strURLOrder, CurrentRequest, clsHTTP.HTTPMethod.HTTP_POST,false);
            }
            catch (Exception exc)
            {
                throw new Exception("ConnectionLost");
            }

            // end send request =======================

            string strRetMsg = "";
            string strOrderServiceRes = "";

            XmlDocument myDoc = new XmlDocument();
            myDoc.XmlResolver = null;
            myDoc.LoadXml(strRes);
            XmlNode nodeRes = myDoc.GetElementsByTagName("ResCode").Item(0);
            // Only the first ResCode element is read. 0 is success, and any other number takes the
            // ResDesc branch, where a missing ResDesc throws NullReferenceException. Example:
            // ResCode 3 with ResDesc "x" returns "\nx".
            if (int.Parse(nodeRes.InnerText) == 0)
            {
                XmlDocument newRes = new XmlDocument();
                newRes.XmlResolver = null;
                newRes.LoadXml(strRes);
                if (newRes.GetElementsByTagName("NewSLNO").Count > 0)
                {
                    XmlNode nodenew = newRes.GetElementsByTagName("NewSLNO").Item(0);
                    strOrderServiceRes = nodenew.InnerText;
                }
                
            }
            else
            {
                XmlNode nodeRes2 = myDoc.GetElementsByTagName("ResDesc").Item(0);
                // The leading newline keeps a rejection message non-empty even when ResDesc is
                // empty, so callers can compare [0] with "" to detect success.
                strRetMsg = "\n" + nodeRes2.InnerText;
            }
            res.Add(strRetMsg);
            return res;
        }
        /// <summary>
        /// Places the same order for several NINs in one request. Returns [0] a message and [1] an
        /// XMLOrders dataset whose MultyOrders table gets one row per OrdState element in a
        /// successful reply.
        /// </summary>
        public ArrayList SaveMultyOrders(string strSrv, string strOrdType, string strSYM, string strShrsNO, string strShrPrc, string strMkPrc,
            string strUserId, string strInvestorType, string strVersion, string lstLogin, clsConfiguration config, string strOrderValidity,
            DateTime dExpirationDate, string fixOrderType, string stopPrice)
        {
            // send request
            string strRetMsg = "";
            ArrayList res = new ArrayList();
            XMLOrders xml_ords = new XMLOrders();
            string CurrentRequest = "";
            string strRes = "";
            CurrentRequest += "<Request>";
            CurrentRequest += "<Srv>";
            CurrentRequest += strSrv;
            CurrentRequest += "</Srv>";
            CurrentRequest += "<Message>";
            CurrentRequest += "<SaveOrdsRequest>";
            CurrentRequest += "<OrdType>";
            CurrentRequest += strOrdType;
            CurrentRequest += "</OrdType>";
            // The NINs are not a parameter. config.strXMLSelectedNin is copied in as raw XML
            // inside SaveOrdsRequest, so it must already hold well-formed NIN elements, and
            // whatever it holds at call time is sent.
            CurrentRequest += config.strXMLSelectedNin;
            CurrentRequest += "<Sym>";
            CurrentRequest += strSYM;
            CurrentRequest += "</Sym>";
            CurrentRequest += "<ShrsNo>";
            CurrentRequest += strShrsNO;
            CurrentRequest += "</ShrsNo>";
            CurrentRequest += "<ShrPrc>";
            CurrentRequest += strShrPrc;
            CurrentRequest += "</ShrPrc>";
            CurrentRequest += "<MkPrc>";
            CurrentRequest += strMkPrc;
            CurrentRequest += "</MkPrc>";
            CurrentRequest += "<StopPrice>";
            CurrentRequest += stopPrice;
            CurrentRequest += "</StopPrice>";
            CurrentRequest += "<FixType>";
            CurrentRequest += fixOrderType;
            CurrentRequest += "</FixType>";
            CurrentRequest += "<MPay_type>";
            CurrentRequest += "KB";
            CurrentRequest += "</MPay_type>";
            CurrentRequest += "<OrdVald>";
            CurrentRequest += strOrderValidity;
            CurrentRequest += "</OrdVald>";
            CurrentRequest += "<ExpirationDateTime>";
            CurrentRequest += dExpirationDate.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
            CurrentRequest += "</ExpirationDateTime>";
            CurrentRequest += "<UsrId>";
            CurrentRequest += strUserId;
            CurrentRequest += "</UsrId>";
            // Unlike SaveOrder, this request has no UserType, OrderSource or DiscloseVolume
            // element.
            CurrentRequest += "<InvestorType>";
            CurrentRequest += strInvestorType;
            CurrentRequest += "</InvestorType>";
            CurrentRequest += "<Lang>";
            if (config.CurrentLanguage == clsConfiguration.enuLanguage.ENGLISH)
                CurrentRequest += config.LNG_ENGLISH;
            else
                CurrentRequest += config.LNG_ARABIC;
            CurrentRequest += "</Lang>";
            CurrentRequest += "</SaveOrdsRequest>";
            CurrentRequest += "</Message>";
            CurrentRequest += "<Version>";
            CurrentRequest += strVersion;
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
                strRes = config.HTTP.send(config.strURLOrder, CurrentRequest, clsHTTP.HTTPMethod.HTTP_POST,false);
            }
            catch (Exception exc)
            {
                throw new Exception("ConnectionLost");
            }
            // end get request  =======================================

            XmlDocument myDoc = new XmlDocument();
            myDoc.XmlResolver = null;
            myDoc.LoadXml(strRes);
            XmlNode nodeRes = myDoc.GetElementsByTagName("ResCode").Item(0);
            // ResCode is checked before any OrdState is read. With a non-zero code, the table
            // stays empty and [0] is a newline plus ResDesc.
            if (int.Parse(nodeRes.InnerText) == 0)
            {
                XmlDocument newRes = new XmlDocument();
                newRes.XmlResolver = null;
                newRes.LoadXml(strRes);
                // Each OrdState reports one NIN's outcome, and NIN, State, NewSLNO and RejRes must
                // all be present or a NullReferenceException leaves the method. The success text
                // is set only when at least one OrdState exists, so ResCode 0 with none returns ""
                // and an empty table.
                if (newRes.GetElementsByTagName("OrdState").Count > 0)
                {
                    for (short i = 0; i < newRes.GetElementsByTagName("OrdState").Count; i++)
                    {
                        XmlNode node = newRes.GetElementsByTagName("OrdState").Item(i);
                        DataRow R = xml_ords.Tables["MultyOrders"].NewRow();
                        R["NIN"] = node["NIN"].InnerText;
                        R["State"] = node["State"].InnerText;
                        R["NewSLNO"] = node["NewSLNO"].InnerText;
                        R["RejRes"] = node["RejRes"].InnerText;
                        xml_ords.Tables["MultyOrders"].Rows.Add(R);
                    }
                    // The success text follows CurrentLanguage. Unlike SaveOrder, success here is
                    // a non-empty message, and only failure text starts with a newline.
                    if (config.CurrentLanguage == clsConfiguration.enuLanguage.ENGLISH)
                    {
                        strRetMsg = "Order(s) had been saved successfully";
                    }
                    else
                    {
                        strRetMsg = " تمت عملية تخزين الامر بنجاح";
                    }
                }

            }
            else
            {
                XmlNode nodeRes2 = myDoc.GetElementsByTagName("ResDesc").Item(0);
                strRetMsg = "\n" + nodeRes2.InnerText;
            }
            res.Add(strRetMsg);
            res.Add(xml_ords);
            return res;
        }
        /// <summary>
        /// Forwards to the full overload with volumeDisclosure "0".
        /// </summary>
        public string UpdateOrder(clsConfiguration config, string strSrv, string strSL_NO,
                                                                             string strShrsNO, string strShrPrc, string strMkPrc,
                                                                             string strUserId, string strInvestorType,
                                                                             string strVersion, string lstLogin,string strOrderValidity,
                                                                             DateTime dExpirationDate, string fixOrderType,
                                                                             string stopPrice)
        {
            return UpdateOrder(config, strSrv, strSL_NO, strShrsNO, strShrPrc, strMkPrc, strUserId,
                strInvestorType, strVersion, lstLogin, strOrderValidity, dExpirationDate, fixOrderType, stopPrice, "0");
        }

        /// <summary>
        /// Amends the order identified by SL_NO. "ConnectionLost" reaches the caller; the outer
        /// catch turns every other exception, such as an XML parse error, into a newline followed
        /// by the exception message, so it is not mistaken for the "" returned on success.
        /// </summary>
        public string UpdateOrder(clsConfiguration config, string strSrv, string strSL_NO,
                                                                             string strShrsNO, string strShrPrc, string strMkPrc,
                                                                             string strUserId, string strInvestorType,
                                                                             string strVersion, string lstLogin,string strOrderValidity,
                                                                             DateTime dExpirationDate, string fixOrderType,
                                                                             string stopPrice, string volumeDisclosure)
        {
            string strRetMsg = "";
            try
            {
                string CurrentRequest = "";
                string strRes = "";
                CurrentRequest += "<Request>";
                CurrentRequest += "<Srv>";
                CurrentRequest += strSrv;
                CurrentRequest += "</Srv>";
                CurrentRequest += "<Message>";
                // This request uses ShrsNO, Inv_Type and UserId, where SaveOrder uses ShrsNo,
                // InvestorType and UsrId. Inv_Type and UserType both carry strInvestorType.
                CurrentRequest += "<UpdateOrderRequest>";
                CurrentRequest += "<SL_NO>";
                CurrentRequest += strSL_NO;
                CurrentRequest += "</SL_NO>";
                CurrentRequest += "<ShrPrc>";
                CurrentRequest += strShrPrc;
                CurrentRequest += "</ShrPrc>";
                CurrentRequest += "<ShrsNO>";
                CurrentRequest += strShrsNO;
                CurrentRequest += "</ShrsNO>";
                CurrentRequest += "<MkPrc>";
                CurrentRequest += strMkPrc;
                CurrentRequest += "</MkPrc>";
                CurrentRequest += "<StopPrice>";
                CurrentRequest += stopPrice;
                CurrentRequest += "</StopPrice>";
                CurrentRequest += "<FixType>";
                CurrentRequest += fixOrderType;
                CurrentRequest += "</FixType>";
                CurrentRequest += "<Inv_Type>";
                CurrentRequest += strInvestorType;
                CurrentRequest += "</Inv_Type>";
                CurrentRequest += "<OrdVald>";
                CurrentRequest += strOrderValidity;
                CurrentRequest += "</OrdVald>";
                CurrentRequest += "<ExpirationDateTime>";
                CurrentRequest += dExpirationDate.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
                CurrentRequest += "</ExpirationDateTime>";
                CurrentRequest += "<UserId>";
                CurrentRequest += strUserId;
                CurrentRequest += "</UserId>";
                CurrentRequest += "<UserType>";
                CurrentRequest += strInvestorType;
                CurrentRequest += "</UserType>";
                CurrentRequest += "<Lang>";
                if (config.CurrentLanguage == clsConfiguration.enuLanguage.ENGLISH)
                    CurrentRequest += config.LNG_ENGLISH;
                else
                    CurrentRequest += config.LNG_ARABIC;
                CurrentRequest += "</Lang>";
                CurrentRequest += "<DiscloseVolume>";
                CurrentRequest += volumeDisclosure;
                CurrentRequest += "</DiscloseVolume>";
                CurrentRequest += "</UpdateOrderRequest>";
                CurrentRequest += "</Message>";
                CurrentRequest += "<Version>";
                CurrentRequest += strVersion;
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
                    strRes = config.HTTP.send(config.strURLOrder, CurrentRequest, clsHTTP.HTTPMethod.HTTP_POST,false);
                }
                catch (Exception exc)
                {
                    // This throw is inside the outer try, so it reaches the outer catch, which
                    // rethrows it instead of returning it as text.
                    throw new Exception("ConnectionLost");
                }
                // end get request  =======================================

                XmlDocument myDoc = new XmlDocument();
                myDoc.XmlResolver = null;
                myDoc.LoadXml(strRes);
                XmlNode nodeRes = myDoc.GetElementsByTagName("ResCode").Item(0);
                // ResCode 0 leaves strRetMsg as "", once the Done element has been found.
                if (int.Parse(nodeRes.InnerText) == 0)
                {
                    XmlDocument newRes = new XmlDocument();
                    newRes.XmlResolver = null;
                    newRes.LoadXml(strRes);
                    // With ResCode 0, the reply must contain Done. If it does not, the outer
                    // catch returns the NullReferenceException's message.
                    XmlNode nodedone = newRes.GetElementsByTagName("Done").Item(0);
                    string strdone = nodedone.InnerText;

                }
                else
                {
                    XmlNode nodeRes2 = myDoc.GetElementsByTagName("ResDesc").Item(0);
                    strRetMsg = "\n" + nodeRes2.InnerText;
                }
            }
            catch (Exception exc)
            {
                // The test is on message text, so any exception whose message is exactly
                // ConnectionLost is rethrown as well.
                if (exc.Message == "ConnectionLost")
                    throw;
                strRetMsg = "\n" + exc.Message;
            }
            return strRetMsg;
        }

        /// <summary>
        /// Cancels one order by SL_NO and returns "" on success, or a newline plus ResDesc on
        /// rejection. Unlike UpdateOrder it has no catch, so XML parse errors and a missing ResCode
        /// or Done element throw to the caller.
        /// </summary>
        public string CancelOrder(clsConfiguration config, string strSrv, string strSL_NO, string strUserId, string strVersion, string lstLogin)
        {
            string strRetMsg = "";
            string CurrentRequest = "";
            string strRes = "";
            CurrentRequest += "<Request>";
            CurrentRequest += "<Srv>";
            CurrentRequest += strSrv;
            CurrentRequest += "</Srv>";
            CurrentRequest += "<Message>";
            CurrentRequest += "<CanOrderRequest>";
            CurrentRequest += "<SL_NO>";
            CurrentRequest += strSL_NO;
            CurrentRequest += "</SL_NO>";
            CurrentRequest += "<UserId>";
            CurrentRequest += strUserId;
            CurrentRequest += "</UserId>";
            CurrentRequest += "<UserType>";
            // UserType comes from the login response rather than from a parameter, so LogResponse
            // needs a row here as well as for SessionID.
            CurrentRequest += config.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"].ToString();
            CurrentRequest += "</UserType>";

            CurrentRequest += "<Lang>";
            if (config.CurrentLanguage == clsConfiguration.enuLanguage.ENGLISH)
                CurrentRequest += config.LNG_ENGLISH;
            else
                CurrentRequest += config.LNG_ARABIC;
            CurrentRequest += "</Lang>";
            CurrentRequest += "</CanOrderRequest>";
            CurrentRequest += "</Message>";
            CurrentRequest += "<Version>";
            CurrentRequest += strVersion;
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
                strRes = config.HTTP.send(config.strURLOrder, CurrentRequest, clsHTTP.HTTPMethod.HTTP_POST,false);
            }
            catch (Exception exc)
            {
                throw new Exception("ConnectionLost");
            }
            // end get request  =======================================
            XmlDocument myDoc = new XmlDocument();
            myDoc.XmlResolver = null;
            myDoc.LoadXml(strRes);
            XmlNode nodeRes = myDoc.GetElementsByTagName("ResCode").Item(0);
            // Success needs a Done element. Without it, node_newres is null and InnerText throws
            // NullReferenceException.
            if (int.Parse(nodeRes.InnerText) == 0)
            {
                XmlDocument newRes = new XmlDocument();
                newRes.XmlResolver = null;
                newRes.LoadXml(strRes);
                XmlNode node_newres = newRes.GetElementsByTagName("Done").Item(0);
                string strdone = node_newres.InnerText;
            }
            else
            {
                XmlNode nodeRes2 = myDoc.GetElementsByTagName("ResDesc").Item(0);
                strRetMsg = "\n" + nodeRes2.InnerText;
            }
            return strRetMsg;
        }

        /// <summary>
        /// Cancels several orders in one request. Returns a fixed Arabic success text, which is not
        /// chosen by CurrentLanguage, or a newline plus ResDesc on rejection.
        /// </summary>
        public string CancelOrders(clsConfiguration config, string strSrv, string strSL_NO, string strUserId, string strVersion, string lstLogin)
        {
            string strRetMsg = "";
            string CurrentRequest = "";
            string strRes = "";
            CurrentRequest += "<Request>";
            CurrentRequest += "<Srv>";
            CurrentRequest += strSrv;
            CurrentRequest += "</Srv>";
            CurrentRequest += "<Message>";
            CurrentRequest += "<CanOrdersRequest>";
            // strSL_NO is inserted as raw XML directly inside CanOrdersRequest, with no wrapping
            // element, so the caller passes complete serial-number elements. An empty string sends
            // none.
            CurrentRequest += strSL_NO;
            CurrentRequest += "<UserId>";
            CurrentRequest += strUserId;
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
            CurrentRequest += "</CanOrdersRequest>";
            CurrentRequest += "</Message>";
            CurrentRequest += "<Version>";
            CurrentRequest += strVersion;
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
                strRes = config.HTTP.send(config.strURLOrder, CurrentRequest, clsHTTP.HTTPMethod.HTTP_POST,false);
            }
            catch (Exception exc)
            {
                throw new Exception("ConnectionLost");
            }
            // end get request  =======================================
            XmlDocument myDoc = new XmlDocument();
            myDoc.XmlResolver = null;
            myDoc.LoadXml(strRes);
            XmlNode nodeRes = myDoc.GetElementsByTagName("ResCode").Item(0);
            if (int.Parse(nodeRes.InnerText) == 0)
            {
                XmlDocument newRes = new XmlDocument();
                newRes.XmlResolver = null;
                newRes.LoadXml(strRes);
                // As in CancelOrder, a missing Done element throws NullReferenceException before
                // the success text is set.
                XmlNode node_newres = newRes.GetElementsByTagName("Done").Item(0);
                string strdone = node_newres.InnerText;
                // Callers cannot compare this result with "" to detect success. The failure text
                // is the one that starts with a newline.
                strRetMsg = " تمت عملية تخزين امر السحب  بنجاح";
            }
            else
            {
                XmlNode nodeRes2 = myDoc.GetElementsByTagName("ResDesc").Item(0);
                strRetMsg = "\n" + nodeRes2.InnerText;
            }
            return strRetMsg;

        }
    }
}
