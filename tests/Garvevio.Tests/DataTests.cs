/*
 * Calls clsCompanies, clsOrders and ClsReport directly, with no window, against a TestServer, and
 * checks the DataSets they fill on the config. Each test logs in by hand the way frmLogin does,
 * then places orders through SaveOrder so the server holds trades and open orders. It then asks
 * for companies, quotes, depth or trade reports and reads the tables by column. Several tests
 * check that a later call replaces the rows of the earlier one.
 */
using System;
using System.Data;
using System.Linq;
using Garvevio.BAL;
using Garvevio.Common;
using Xunit;

namespace Garvevio.Tests
{
    /// <summary>clsCompanies and ClsReport against the order-server stand-in.</summary>
    public class DataTests
    {
        /// <summary>
        /// dd/MM/yyyy is the form the LstLogin and date arguments take here; report days use
        /// yyyy-MM-dd instead.
        /// </summary>
        static string Today { get { return DateTime.Now.Date.ToString("dd/MM/yyyy"); } }

        /// <summary>A config logged in as the user, as frmLogin leaves it.</summary>
        static clsConfiguration LogIn(string user, string password)
        {
            clsConfiguration config = new clsConfiguration();
            string reply = config.HTTP.send(config.strURLOrder, "<Request><Srv>" + config.MSG_LOGIN + "</Srv><Message><Login><UserName>" + user
                + "</UserName><Password>" + password + "</Password><Lang>" + config.LNG_ENGLISH + "</Lang></Login></Message><Version>"
                + config._VERSION_NUMBER + "</Version><LstLogin>" + Today + "</LstLogin><AppId>" + config._PAGE_CODE + "</AppId></Request>",
                clsHTTP.HTTPMethod.HTTP_POST, false);
            int first = reply.IndexOf("<Message>");
            // The Message payload is cut out the same way as in HttpTests; the login ID and
            // English (2) are then set as frmLogin leaves them.
            config.HTTP.XMLstrLogin(reply.Substring(first + 10, reply.IndexOf("</Message>") - first - 10), config);
            config.strLoginID = user;
            config.CurrentLanguage = 2;
            return config;
        }

        /// <summary>Places an order through clsOrders.SaveOrder; a price of "" is a market order.</summary>
        static void Order(clsConfiguration config, string side, string nin, string sym, int qty, string price)
        {
            // A market order sends price -1, flag Y and type 1; a limit order sends its price, N
            // and 2; the first element of the result is the error text.
            string error = (string)new clsOrders().SaveOrder(config, config.MSG_SAVE_ORDER, side, nin, sym, qty.ToString(), price == "" ? "-1" : price,
                price == "" ? "Y" : "N", config.strLoginID, "broker", config._VERSION_NUMBER, Today, "0", DateTime.Today, price == "" ? "1" : "2", "0")[0];
            // Empty error text means the order was accepted.
            Assert.Equal("", error);
        }

        static string[] Column(DataTable table, string column)
        {
            // Column values are returned as strings in row order, so they compare directly with
            // string arrays.
            return table.Rows.Cast<DataRow>().Select(r => r[column].ToString()).ToArray();
        }

        [Fact]
        public void getCompaniesFillsTheCompanyList()
        {
            using (new TestServer())
            {
                clsConfiguration config = LogIn("broker1", "brk123");
                // The planted OLD row must be gone after getCompanies, so the table is replaced,
                // not appended to.
                config.g_Companies.Companies.Rows.Add("OLD");
                new clsCompanies().getCompanies(config, Today);
                DataTable companies = config.g_Companies.Companies;
                Assert.Equal(new[] { "ALFA", "BETA", "GAMA", "DLTF", "SUK30" }, Column(companies, "CompCode"));
                DataRow sukuk = companies.Rows[4];
                Assert.Equal("صكوك حكومية 2030", sukuk["CMPArabCode"]);
                Assert.Equal("Government Sukuk 2030", sukuk["CMPEngName"]);
                Assert.Equal("SUKUK", sukuk["CodeType"]);
                Assert.Equal("Y", sukuk["NoLimit"]);
                Assert.Equal("Y", companies.Rows[3]["ISETF"]);
                // ALFA's upper limit, the same 19.14 the classic window shows.
                Assert.Equal("19.14", companies.Rows[0]["limmitUp"]);
            }
        }

        [Fact]
        public void getCompaniesDetailsFillsTheQuoteAndTheMarketSummary()
        {
            using (new TestServer())
            {
                clsConfiguration config = LogIn("broker1", "brk123");
                // The market buy of 100 trades at 17.5, while the limit buy at 17.10 and the sell
                // at 17.95 rest and become the best bid and ask.
                Order(config, "BUY", "2001", "ALFA", 100, "");
                Order(config, "BUY", "2001", "ALFA", 10, "17.10");
                Order(config, "SELL", "2002", "ALFA", 20, "17.95");
                new clsCompanies().getCompaniesDetails(config, "ALFA", true);
                DataRow quote = config.g_Companies.Tables["CMPDetails"].Rows.Cast<DataRow>().Single();
                Assert.Equal("ALFA", quote["CompCode"]);
                Assert.Equal("17.5", quote["LstTrd"]);
                Assert.Equal("0.1", quote["ChangeValue"]);
                // ChangePerc 0.57 is 0.1 / 17.40 = 0.5747 as a percent, rounded to two places.
                Assert.Equal("0.57", quote["ChangePerc"]);
                Assert.Equal("+", quote["COLOR"]);
                Assert.Equal("17.1", quote["BPrc"]);
                Assert.Equal("17.95", quote["AskPrc"]);
                Assert.Equal("125100", quote["TotVol"]);
                DataRow market = config.g_Companies.Tables["MarketData"].Rows.Cast<DataRow>().Single();
                Assert.Equal("open", market["MarState"]);
                Assert.Equal("1", market["SucessOrdersNum"]);
                // One successful order of 100 shares, worth 1750.00 = 100 × 17.5.
                Assert.Equal("1750.00", market["TotalMarketAmount"]);
                Assert.Equal("100", market["SharesNumber"]);

                // Without details only the market summary comes back, and the old quote goes.
                new clsCompanies().getCompaniesDetails(config, "ALFA", false);
                Assert.Equal(0, config.g_Companies.Tables["CMPDetails"].Rows.Count);
                Assert.Equal(1, config.g_Companies.Tables["MarketData"].Rows.Count);
            }
        }

        [Fact]
        public void getMarketDepthBuildsTheBookFromOpenOrders()
        {
            using (new TestServer())
            {
                clsConfiguration config = LogIn("broker1", "brk123");
                Order(config, "BUY", "2001", "ALFA", 100, "17.30");
                Order(config, "BUY", "2002", "ALFA", 200, "17.30");
                Order(config, "BUY", "2001", "ALFA", 50, "17.40");
                Order(config, "SELL", "2002", "ALFA", 300, "17.90");
                Order(config, "BUY", "2001", "BETA", 10, "8.00");
                new clsCompanies().getMarketDepth(config, "ALFA");
                DataSet depth = config.g_Companies;
                // Price rows sum the volume per price, highest bid first: 17.4 has 50, and 17.3
                // has 100 + 200 = 300. Order rows keep each order in the order it was placed, and
                // the BETA buy does not appear.
                Assert.Equal(new[] { "17.4", "17.3" }, Column(depth.Tables["MarketPriceBuy"], "Price"));
                Assert.Equal(new[] { "50", "300" }, Column(depth.Tables["MarketPriceBuy"], "Volum"));
                Assert.Equal(new[] { "17.3", "17.3", "17.4" }, Column(depth.Tables["MarketOrderBuy"], "Price"));
                Assert.Equal(new[] { "100", "200", "50" }, Column(depth.Tables["MarketOrderBuy"], "Volum"));
                Assert.Equal(new[] { "17.9" }, Column(depth.Tables["MarketPriceSell"], "Price"));
                Assert.Equal(new[] { "300" }, Column(depth.Tables["MarketOrderSell1"], "Volum"));

                // A later request replaces the book: BETA has one buy and no sells.
                new clsCompanies().getMarketDepth(config, "BETA");
                Assert.Equal(new[] { "8" }, Column(depth.Tables["MarketPriceBuy"], "Price"));
                Assert.Equal(0, depth.Tables["MarketPriceSell"].Rows.Count);
                Assert.Equal(0, depth.Tables["MarketOrderSell1"].Rows.Count);
            }
        }

        [Fact]
        public void GetDialyTransFillsTheTradesOfADayFullAndBrief()
        {
            using (new TestServer())
            {
                clsConfiguration config = LogIn("broker1", "brk123");
                Order(config, "BUY", "2001", "ALFA", 100, "");
                Order(config, "BUY", "2001", "ALFA", 60, "18.00");
                Order(config, "SELL", "2002", "ALFA", 40, "");
                Order(config, "BUY", "2001", "BETA", 10, "8.00");
                string day = DateTime.Today.ToString("yyyy-MM-dd");
                ClsReport report = new ClsReport();
                DataTable trades = config.g_Reports.Tables["DialyReport"];

                report.GetDialyTrans(config, config.MSG_GET_DIALY_TRADES, "2001", "BYNIN", "Y", day, config._VERSION_NUMBER, Today);
                // For 2001, the market buy of 100 and the limit buy of 60 both traded; the BETA
                // limit at 8.00 made no trade.
                Assert.Equal(new[] { "100", "60" }, Column(trades, "Qty"));
                Assert.Equal(new[] { "2001", "2001" }, Column(trades, "NIN"));
                Assert.Equal("17.5", trades.Rows[1]["Price"]);
                // Value 1050.00 = 60 × 17.5, and the commission of 2.89 is charged on it.
                Assert.Equal("1050.00", trades.Rows[1]["Value"]);
                Assert.Equal("2.89", trades.Rows[1]["Commission"]);
                Assert.Equal("BUY", trades.Rows[0]["OrdType"]);

                // The table is cleared between calls, so each call's rows can be told apart.
                trades.Clear();
                report.GetDialyTransBreife(config, config.MSG_GET_DIALY_TRADES, "2001", "BYNIN", "Y", day, config._VERSION_NUMBER, Today);
                DataRow brief = trades.Rows.Cast<DataRow>().Single();
                Assert.Equal("160", brief["Qty"]);
                // The brief form sums the day into one row: 160 = 100 + 60 and 2800.00 = 1750.00 +
                // 1050.00.
                Assert.Equal("2800.00", brief["Value"]);

                // Every account of the user; another day has none.
                trades.Clear();
                report.GetDialyTrans(config, config.MSG_GET_DIALY_TRADES, "", "BYUSER", "N", "", config._VERSION_NUMBER, Today);
                // BYUSER with an empty NIN and day returns the trades of every account, here the
                // 2002 sell of 40 as well.
                Assert.Equal(new[] { "2001", "2001", "2002" }, Column(trades, "NIN"));
                trades.Clear();
                report.GetDialyTrans(config, config.MSG_GET_DIALY_TRADES, "2001", "BYNIN", "Y", DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd"), config._VERSION_NUMBER, Today);
                // The day before yields no rows.
                Assert.Equal(0, trades.Rows.Count);
            }
        }

        [Fact]
        public void GetShareTradesFillsTheSharesTradesOfTheDay()
        {
            using (new TestServer())
            {
                clsConfiguration config = LogIn("broker1", "brk123");
                Order(config, "BUY", "2001", "ALFA", 100, "");
                Order(config, "SELL", "2002", "ALFA", 40, "");
                Order(config, "BUY", "2001", "BETA", 10, "");
                DataTable trades = config.g_Reports.Tables["ShareTrades"];
                new ClsReport().GetShareTrades(config, "ALFA", "", "", "", "", "", "", "", Today);
                // Only the ALFA trades come back, with the English company name and no NIN column.
                Assert.Equal(new[] { "100", "40" }, Column(trades, "Qty"));
                Assert.Equal(new[] { "Alpha Bank", "Alpha Bank" }, Column(trades, "CompName"));
                Assert.False(trades.Columns.Contains("NIN"));

                trades.Clear();
                new ClsReport().GetShareTrades(config, "ALFA", "", "", "", "", "", "50", "1000", Today);
                // With 50 and 1000 as the seventh and eighth filters, the 40-share trade drops out
                // and the 100-share trade stays.
                Assert.Equal(new[] { "100" }, Column(trades, "Qty"));
            }
        }
    }
}
