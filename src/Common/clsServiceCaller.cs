/*
 * Collects shared number formats, the rule that picks two or three price decimals, and one call
 * that asks the order server for the current client's margin-funding figures. The funding call
 * builds its request envelope by hand from the configuration and the login reply, posts it, and
 * reads six decimals from the reply. A reply whose first character is a digit, or a missing tag,
 * yields zeros instead of an error.
 */
using System;
using System.Globalization;
using System.Xml;

namespace Garvevio.Common
{
    /// <summary>
    /// Shared number formats, the price-decimals rule and the server calls that several windows make.
    /// </summary>
    public static class clsServiceCaller
    {
        public const string NumericTwoDecimal = "#,##0.00";
        public const string threeDecimalFormats = "#,##0.000";
        /// <summary>
        /// Two decimals always and a third only when it is not zero: 1234.5 shows as "1,234.50" and
        /// 9.125 as "9.125".
        /// </summary>
        public const string FavouritePriceOptionalThreeDecimal = "#,##0.00#";
        public const string IntFormat = "#,##0";

        // The order of the price-type combo: limit, market, stop, stop-limit.
        public enum e_PriceOrderTypes
        {
            LIMIT_ORDER,
            MARKET_ORDER,
            STOPLOSS_ORDER,
            STOPLIMIT_ORDER
        }

        /// <summary>
        /// Whether a price takes three decimals: below 10 (0.001 tick), or at exactly 10 when the
        /// price is moving down, since the next tick down is 9.999.
        /// </summary>
        public static bool doUseThreeDigit(decimal price, PriceTickDirection dir)
        {
            // Both down directions allow the boundary price. For example, 10 moving DOWN gives
            // true, 10 moving up gives false, and 9.99 gives true in any direction.
            if (dir == PriceTickDirection.DOWN || dir == PriceTickDirection.TICKDOWN)
                return price <= 10;
            return price < 10;
        }

        public static bool doUseThreeDigit(double price, PriceTickDirection dir)
        {
            // A double too large for decimal throws OverflowException in this cast.
            return doUseThreeDigit((decimal)price, dir);
        }

        public static bool doUseThreeDigit(string price, PriceTickDirection dir)
        {
            // Parsed with the invariant culture, so the decimal mark is a dot whatever the user's
            // settings are.
            return doUseThreeDigit(decimal.Parse(price, CultureInfo.InvariantCulture), dir);
        }

        public static string getOSName()
        {
            return Environment.OSVersion.ToString();
        }

        public class FundingParameters
        {
            /// <summary>
            /// All six stay 0 when the reply is a bare status, so callers see zero figures rather
            /// than an error.
            /// </summary>
            public decimal CollectedBalanceV, UnCollectedBalanceV, CreditRatioV, DebitV, AvailableCreditV, BuyOrdersInMarketV;
        }

        /// <summary>
        /// The margin-funding figures of the current client, from the same BalDlsRequest (ReqType
        /// FUND) the main window sends.
        /// </summary>
        public static FundingParameters funFundingParameters(clsConfiguration config, string symbol, string serialNo, string loginDate)
        {
            string strReq = "<Request><Srv>" + config.MSG_GET_FUND_PARAMETERS + "</Srv><Message><BalDlsRequest>";
            strReq += "<NIN>" + config.strCurrentNIN + "</NIN>";
            strReq += "<UserId>" + config.strLoginID + "</UserId>";
            strReq += "<UserType>" + config.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"] + "</UserType>";
            // CurrentLanguage 2 sends the English token; any other value sends the Arabic one.
            strReq += "<Lang>" + (config.CurrentLanguage == 2 ? config.LNG_ENGLISH : config.LNG_ARABIC) + "</Lang>";
            strReq += "<ReqType>FUND</ReqType>";
            // Each optional tag is left out entirely when its value is null or empty, rather than
            // sent empty.
            if (!string.IsNullOrEmpty(symbol))
                strReq += "<CreditCompanyCode>" + symbol + "</CreditCompanyCode>";
            if (!string.IsNullOrEmpty(serialNo))
                strReq += "<UpdateSlNo>" + serialNo + "</UpdateSlNo>";
            strReq += "</BalDlsRequest></Message>";
            strReq += "<Version>" + config._VERSION_NUMBER + "</Version>";
            strReq += "<LstLogin>" + loginDate + "</LstLogin>";
            strReq += "<SessionID>" + config.g_loginResponse.Tables["LogResponse"].Rows[0]["SessionID"] + "</SessionID>";
            strReq += "</Request>";
            // send returns "-1" when a WebException occurs; other exceptions are not caught here.
            string strXML = config.HTTP.send(config.strURLOrder, strReq, clsHTTP.HTTPMethod.HTTP_POST, false);

            FundingParameters result = new FundingParameters();
            // A reply whose first character is a digit is taken as a bare status code, and the
            // all-zero result is returned.
            if (char.IsNumber(strXML, 0))
                return result;
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(strXML);
            result.CollectedBalanceV = ReadDecimal(doc, "CollectedBalance");
            result.UnCollectedBalanceV = ReadDecimal(doc, "CashBalanceNotCollected");
            result.CreditRatioV = ReadDecimal(doc, "CreditRatio");
            result.DebitV = ReadDecimal(doc, "FundDebt");
            result.AvailableCreditV = ReadDecimal(doc, "FundAvailableCredit");
            result.BuyOrdersInMarketV = ReadDecimal(doc, "FundedAmountInMarket");
            return result;
        }

        private static decimal ReadDecimal(XmlDocument doc, string tag)
        {
            XmlNode node = doc.GetElementsByTagName(tag).Item(0);
            // A missing tag reads as 0. Values are parsed with the invariant culture, so "1234.5"
            // works but a comma decimal mark does not.
            return node == null ? 0 : decimal.Parse(node.InnerText, CultureInfo.InvariantCulture);
        }
    }
}
