/*
 * Each test opens the main window's account and report windows by calling its event handlers by
 * name through Harness, inside its own `using (new TestServer())` block. Open runs such a call
 * inside a Dialogs scope, which hands each modal window to a callback and collects the message
 * boxes shown. Press builds that callback: it inspects the window, then queues a click on one of
 * its buttons. Report reads the title and rows of the report window the click opened, then closes
 * it. Trade places orders through clsOrders with the main window's own configuration, so the
 * windows have data to show.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Garvevio.BAL;
using Garvevio.Common;
using Garvevio.GUI;
using Xunit;

namespace Garvevio.Tests
{
    /// <summary>
    /// The account and report windows of the main window, opened from its own links,
    /// menus and toolbar, against a fresh order-server stand-in.
    /// </summary>
    public class AccountTests
    {
        /// <summary>
        /// Opens a window with the main window's handler. Modal windows go to inside (which may click
        /// through Press); the message boxes shown on the way are returned.
        /// </summary>
        internal static List<string> Open(Action open, Func<Form, bool> inside = null)
        {
            // The message list is read inside the using block, before the Dialogs is disposed, so
            // every message shown during the handler call and the pump is included.
            using (Dialogs d = new Dialogs(inside))
            {
                open();
                // The pump gives posted work time to run before the messages are collected. This
                // includes the click that Press queues with BeginInvoke.
                Harness.Pump(300);
                return d.Messages;
            }
        }

        /// <summary>
        /// A modal-window handler: check runs on the window, then its button is clicked after the
        /// handler has returned (so message boxes it opens are answered) and the window closed.
        /// </summary>
        internal static Func<Form, bool> Press(string button, Action<Form> check = null)
        {
            // The handler always returns true. Callbacks written inline in the tests return false
            // when they only read the window and click nothing.
            return f =>
            {
                if (check != null)
                    check(f);
                // The click is posted to the window's thread rather than made inside check, so it
                // runs once the handler has returned.
                f.BeginInvoke((Action)delegate
                {
                    Harness.Get<Button>(f, button).PerformClick();
                    // The button's own handler may already have closed and disposed the window;
                    // the guard closes it only when it is still alive.
                    if (!f.IsDisposed)
                        f.Close();
                });
                return true;
            };
        }

        /// <summary>The title and rows of the open report window, which is then closed; null if none.</summary>
        static DataTable Report(out string title)
        {
            title = null;
            // Only the first open frmRepPortfolio is read. No such window gives null, which
            // ReportsStayClosedWhenDisabled asserts after a refused report.
            frmRepPortfolio report = Application.OpenForms.OfType<frmRepPortfolio>().FirstOrDefault();
            if (report == null)
                return null;
            // The viewer's ReportSource setter puts the report's ReportTitle into its one Label
            // and the report's table into its one DataGridView. Reading the first of each
            // therefore gives back exactly what the report was given.
            title = Dialogs.AllControls(report.cryPortfolios).OfType<Label>().First().Text;
            DataTable rows = (DataTable)Dialogs.AllControls(report.cryPortfolios).OfType<DataGridView>().First().DataSource;
            // Closing the window makes the next Report call find the next report window rather
            // than this one again.
            report.Close();
            return rows;
        }

        static DataTable Report()
        {
            string title;
            return Report(out title);
        }

        static void Toolbar(MainForm main, string item)
        {
            // The ItemClicked handler is called with a null sender, so it must choose its action
            // from the clicked item in the event arguments.
            Harness.Call(main, "tlbOperation_ItemClicked", null, new ToolStripItemClickedEventArgs(Harness.Get<ToolStripItem>(main, item)));
        }

        /// <summary>A market order of the logged-in user, placed as the main window places it.</summary>
        static void Trade(MainForm main, string nin, string side, string symbol, int shares, string price = "0", string market = "Y")
        {
            // The main window's private config field is read by name. The order uses the
            // InvestorType from the first LogResponse row, so the main window must already be
            // logged in.
            clsConfiguration config = Harness.Get<clsConfiguration>(main, "config");
            // market "Y" sends order type "1" and anything else sends "2". For example,
            // Trade(main, "1001", "BUY", "ALFA", 100, "17.00", "N") sends a type "2" order at
            // 17.00.
            ArrayList res = new clsOrders().SaveOrder(config, config.MSG_SAVE_ORDER, side, nin, symbol, shares.ToString(), price, market, config.strLoginID,
                config.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"].ToString(), config._VERSION_NUMBER, "", "0", DateTime.Today, market == "Y" ? "1" : "2", "0");
            // An empty first element of the result is the only outcome treated as success; any
            // text there fails the test.
            Assert.Equal("", res[0]);
        }

        static string Text(Form form, string control)
        {
            return Harness.Get<Control>(form, control).Text;
        }

        static string[] Column(DataTable table, string column)
        {
            // Values are compared as their ToString text, so decimals read as "1750.00" and DBNull
            // cells read as "", as the account statement's debit column shows.
            return table.Rows.Cast<DataRow>().Select(r => r[column].ToString()).ToArray();
        }

        static string[] Pie(Form portfolio)
        {
            // The slices are read from the window's NINShrs table, each as its Cmp_arb name and
            // MkVal joined by one space.
            return Harness.Get<DataSet>(portfolio, "xmlPortfolio1").Tables["NINShrs"].Rows.Cast<DataRow>().Select(r => r["Cmp_arb"] + " " + r["MkVal"]).ToArray();
        }

        /// <summary>credit1's funded account 3001 after buying 2000 ALFA (35,096.25) on 20,000 cash.</summary>
        static MainForm CreditClientInDebt()
        {
            // At ALFA's 17.50, 2000 shares cost 35,000 plus commission, 35,096.25 in all. Against
            // 20,000 cash this leaves −15,096.25, which the later tests read back.
            MainForm main = Harness.OpenMainForm("credit1", "crd123");
            Trade(main, "3001", "BUY", "ALFA", 2000);
            // funGetBalance is called so the main window holds the new balance before any window
            // is opened from it.
            Harness.Call(main, "funGetBalance");
            return main;
        }

        [Fact]
        public void PortfolioShowsHoldingsTotalsPieAndReport()
        {
            using (new TestServer())
            {
                MainForm main = Harness.OpenMainForm("inv1", "inv123");
                string[] grid = null, pie = null;
                string holdings = null, total = null;
                Open(() => Harness.Call(main, "lnkPortfolio_LinkClicked", null, null), Press("btnReport", f =>
                {
                    grid = Harness.Get<DataGridView>(f, "lstPortfolio").Rows.Cast<DataGridViewRow>()
                        .Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>().Select(c => c.FormattedValue))).ToArray();
                    pie = Pie(f);
                    holdings = Text(f, "lblPortfolioTotalV");
                    total = Text(f, "lblTotalV");
                }));
                // Thousands separators are stripped so the comparison does not depend on how the
                // grid formats numbers. 1000 ALFA at 17.50 gives 17500.00.
                Assert.Equal(new[] { "بنك ألفا 1000 17500.00", "بيتا للاتصالات 5000 41250.00" }, grid.Select(g => g.Replace(",", "")).ToArray());
                Assert.Equal("58,750.00", holdings);
                // Total 158,750 = holdings 58,750 + cash 100,000.
                Assert.Equal("158,750.00", total);
                // Each slice is its share of holdings plus cash: 17,500 / 158,750 and so on.
                Assert.Equal(new[] { "بنك ألفا 11.02", "بيتا للاتصالات 25.98", "رصيد العميل 62.99" }, pie);
                // Worked check of the slices above: 41,250 / 158,750 gives 25.98 and 100,000 /
                // 158,750 gives 62.99.
                string title;
                DataTable report = Report(out title);
                Assert.Equal("تقرير محفظة عميل", title);
                Assert.Equal(new[] { "ALFA", "BETA" }, Column(report, "Cmp"));
                Assert.Equal(new[] { "1001", "1001" }, Column(report, "NINId"));
                Harness.Dismiss(main);
            }
        }

        [Fact]
        public void FollowedCustomersPortfolioShowsTheChosenAccount()
        {
            using (new TestServer())
            {
                MainForm main = Harness.OpenMainForm("broker1", "brk123");
                string first = null;
                string[] pie = null;
                Open(() => Harness.Call(main, "lblFollowedCustomer_LinkClicked", null, null), f =>
                {
                    // The account box's text is read before it is changed, so it shows the first
                    // account offered, 2001.
                    first = Text(f, "cboNinNum");
                    Harness.Get<ComboBox>(f, "cboNinNum").SelectedValue = "2002";
                    pie = Pie(f);
                    return false;
                });
                Assert.Equal("2001", first);
                // Only the slice names are compared; everything from the last space onwards, the
                // value, is cut off.
                Assert.Equal(new[] { "بنك ألفا", "صندوق دلتا المتداول", "رصيد العميل" }, pie.Select(p => p.Substring(0, p.LastIndexOf(' '))).ToArray());
                Harness.Dismiss(main);
            }
        }

        [Fact]
        public void PortfolioPieLeavesOutANegativeBalance()
        {
            using (new TestServer())
            {
                MainForm main = CreditClientInDebt();
                string[] pie = null;
                string total = null;
                Open(() => Harness.Call(main, "lblFollowedCustomer_LinkClicked", null, null), f => { pie = Pie(f); total = Text(f, "lblTotalV"); return false; });
                // Holdings 8,250 + 35,000 share the pie alone; the total still counts the debt.
                Assert.Equal(new[] { "بيتا للاتصالات 19.08", "بنك ألفا 80.92", "رصيد العميل 0" }, pie);
                // Worked check: 8,250 / 43,250 gives 19.08 and 35,000 / 43,250 gives 80.92. The
                // total is 43,250 − 15,096.25 = 28,153.75.
                Assert.Equal("28,153.75", total);
                Harness.Dismiss(main);
            }
        }

        [Fact]
        public void FundInfoShowsTheCreditOfTheClient()
        {
            using (new TestServer())
            {
                MainForm main = CreditClientInDebt();
                Dictionary<string, string> shown = new Dictionary<string, string>();
                Open(() => Harness.Call(main, "lnkFundInfo_LinkClicked", null, null), f =>
                {
                    foreach (string box in new[] { "txtNIN", "txtCollectedBalance", "txtDebit", "txtAvCredit", "txtCreditLimit" })
                        shown[box] = Text(f, box);
                    return false;
                });
                Assert.Equal("3001", shown["txtNIN"]);
                Assert.Equal("0.00", shown["txtCollectedBalance"]);
                // Debit 15,096.25 = 35,096.25 cost − 20,000 cash. It shows as positive even though
                // the balance is negative.
                Assert.Equal("15,096.25", shown["txtDebit"]);
                Assert.Equal("34,903.75", shown["txtAvCredit"]);
                // The limit is the available credit plus the debt.
                Assert.Equal("50,000.00", shown["txtCreditLimit"]);
                Harness.Dismiss(main);
            }
        }

        [Fact]
        public void ChangePasswordChecksTheConfirmationAndTheOldPassword()
        {
            using (new TestServer())
            {
                MainForm main = Harness.OpenMainForm("inv1", "inv123");
                Func<string, string, string, Func<Form, bool>> fill = (oldPassword, newPassword, confirmation) => Press("btnExecute", f =>
                {
                    Harness.Get<TextBox>(f, "txtOldPsw").Text = oldPassword;
                    Harness.Get<TextBox>(f, "txtNewPas").Text = newPassword;
                    Harness.Get<TextBox>(f, "txtConf").Text = confirmation;
                });
                // Each attempt must give exactly one message. Only the third, with the correct old
                // password and a matching confirmation, changes the password.
                Assert.Equal(new[] { "رمز المرور الجديد وتأكيده غير متطابقين" }, Open(() => Harness.Call(main, "lnkChangePsw_LinkClicked", null, null), fill("inv123", "new1", "new2")));
                Assert.Equal(new[] { "لم يتم تغيير رمز المرور" }, Open(() => Harness.Call(main, "lnkChangePsw_LinkClicked", null, null), fill("wrong", "new1", "new1")));
                Assert.Equal(new[] { "تم تغيير رمز المرور بنجاح" }, Open(() => Harness.Call(main, "mnuChangePwd_Click", null, EventArgs.Empty), fill("inv123", "new1", "new1")));
                Harness.Dismiss(main);
                // Logging in again with new1 and reading strLoged as "true" shows the change took
                // effect for the next login.
                main = Harness.OpenMainForm("inv1", "new1");
                Assert.Equal("true", Harness.Get<clsConfiguration>(main, "config").strLoged);
                Harness.Dismiss(main);
            }
        }

        [Fact]
        public void BalanceDetailsShowTheReservedBuyOrders()
        {
            using (new TestServer())
            {
                MainForm main = Harness.OpenMainForm("inv1", "inv123");
                // A limit buy under the last price stays open: 1,700 + 0.275% commission is reserved.
                Trade(main, "1001", "BUY", "ALFA", 100, "17.00", "N");
                Dictionary<string, string> shown = new Dictionary<string, string>();
                Open(() => Toolbar(main, "tlbCusAccDetails"), f =>
                {
                    foreach (string label in new[] { "lblCAcc", "lblCustomerName", "lblCurrentBalance", "lblBuyOrders", "lblTradingCredit", "lblAbleBalance" })
                        shown[label] = Text(f, label);
                    return false;
                });
                Assert.Equal("1001", shown["lblCAcc"]);
                Assert.Equal("أحمد علي الكبيسي", shown["lblCustomerName"]);
                Assert.Equal("100,000.00", shown["lblCurrentBalance"]);
                // Worked check: 100 × 17.00 = 1,700, plus 0.275% (4.675) gives 1,704.675, shown as
                // 1,704.68. Then 100,000 − 1,704.68 = 98,295.32.
                Assert.Equal("1,704.68", shown["lblBuyOrders"]);
                Assert.Equal("98,295.32", shown["lblTradingCredit"]);
                Assert.Equal("98,295.32", shown["lblAbleBalance"]);
                Harness.Dismiss(main);
            }
        }

        [Fact]
        public void CustomerDetailsShowTheChosenCustomer()
        {
            using (new TestServer())
            {
                MainForm main = Harness.OpenMainForm("broker1", "brk123");
                // The broker picks the customer and presses Enter.
                ComboBox customers = Harness.Get<ComboBox>(main, "cboNinNum");
                customers.SelectedValue = "2002";
                Harness.Call(main, "cboNinNum_KeyUp", customers, new KeyEventArgs(Keys.Return));
                // Open has no callback here, so the details window is not handled as a modal
                // window; it is found afterwards among the open forms. Single requires exactly
                // one.
                Open(() => Harness.Call(main, "mnuCustDetails_Click", null, EventArgs.Empty));
                frmCustomerDetailsNew details = Application.OpenForms.OfType<frmCustomerDetailsNew>().Single();
                string[] shown = new[] { "lblNINv", "lblCustomerName", "lblNATIONALITYV", "lblMobileV", "lblWorkTelV", "lblFaxTelV" }.Select(l => Text(details, l)).ToArray();
                details.Close();
                Assert.Equal(new[] { "2002", "خالد يوسف المهندي", "قطري", "55520002", "44420202", "44430202" }, shown);
                Harness.Dismiss(main);
            }
        }

        [Fact]
        public void DailyTradesFullOrBriefOfOneAccountOrAll()
        {
            using (new TestServer())
            {
                MainForm main = Harness.OpenMainForm("broker1", "brk123");
                Trade(main, "2002", "BUY", "ALFA", 100);
                Trade(main, "2002", "BUY", "ALFA", 50);
                Trade(main, "2001", "SELL", "GAMA", 10);
                bool allShown = false;
                Open(() => Toolbar(main, "tlbCustomerTrades"), Press("btnSubmit", f =>
                {
                    allShown = ((frmDailyTradesNew)f).chkAllNins.Visible;
                    Harness.Get<ComboBox>(f, "cboNinNum").SelectedValue = "2002";
                }));
                // A broker's trades window offers all accounts; compare the investor case in
                // TodaysOrdersReportListsTheInvestorsOrders.
                Assert.True(allShown);
                DataTable full = Report();
                Assert.Equal(new[] { "100", "50" }, Column(full, "Qty"));
                // Full mode lists each trade of 2002 at 17.50: 100 × 17.50 = 1750.00 and 50 ×
                // 17.50 = 875.00. GAMA on 2001 is left out.
                Assert.Equal(new[] { "1750.00", "875.00" }, Column(full, "Value"));

                Open(() => Harness.Call(main, "mnuTodayTrades_Click", null, EventArgs.Empty), Press("btnSubmit", f =>
                {
                    Harness.Get<ComboBox>(f, "cboNinNum").SelectedValue = "2002";
                    Harness.Get<RadioButton>(f, "rdoBreife").Checked = true;
                }));
                DataTable brief = Report();
                Assert.Equal(new[] { "150" }, Column(brief, "Qty"));
                // Brief mode sums 2002's trades into one row: 150 shares and 1750 + 875 = 2625.00.
                Assert.Equal(new[] { "2625.00" }, Column(brief, "Value"));

                Open(() => Toolbar(main, "tlbCustomerTrades"), Press("btnSubmit", f => ((frmDailyTradesNew)f).chkAllNins.Checked = true));
                // With all accounts chosen, the three trades appear in the order they were placed.
                Assert.Equal(new[] { "2002", "2002", "2001" }, Column(Report(), "NIN"));
                Harness.Dismiss(main);
            }
        }

        [Fact]
        public void ShareTradesFilterTheDaysTradesOfAShare()
        {
            using (new TestServer())
            {
                MainForm main = Harness.OpenMainForm("inv1", "inv123");
                Trade(main, "1001", "BUY", "ALFA", 100);
                Trade(main, "1001", "BUY", "ALFA", 50);
                Trade(main, "1001", "SELL", "BETA", 200);
                Open(() => Toolbar(main, "tlbShareTrades"));
                // This window stays open across the three submits below and is closed explicitly
                // at the end.
                frmSharesTrade form = Application.OpenForms.OfType<frmSharesTrade>().Single();
                Harness.Get<ComboBox>(form, "cboShare").SelectedValue = "ALFA";
                Open(() => Harness.Get<Button>(form, "btnSubmit").PerformClick());
                Assert.Equal(new[] { "100", "50" }, Column(Report(), "Qty"));

                Harness.Get<CheckBox>(form, "chkVolum").Checked = true;
                Harness.Get<NumericUpDown>(form, "nudVolumFrom").Value = 60;
                Harness.Get<NumericUpDown>(form, "nudVolumTo").Value = 1000;
                Open(() => Harness.Get<Button>(form, "btnSubmit").PerformClick());
                // The volume range 60 to 1000 keeps the 100-share trade and drops the 50-share
                // one.
                Assert.Equal(new[] { "100" }, Column(Report(), "Qty"));

                // The price filter starts at the share's limits (15.66 to 19.14); above the trades' 17.50 none is left.
                Harness.Get<CheckBox>(form, "chkPrice").Checked = true;
                Harness.Get<NumericUpDown>(form, "nudPriceFrom").Value = 18m;
                Assert.Equal(new[] { "لا توجد بيانات للعرض" }, Open(() => Harness.Get<Button>(form, "btnSubmit").PerformClick()));
                // A report window still opens, with no rows, after the no-data message.
                Assert.Equal(0, Report().Rows.Count);
                form.Close();
                Harness.Dismiss(main);
            }
        }

        [Fact]
        public void TodaysOrdersReportListsTheInvestorsOrders()
        {
            using (new TestServer())
            {
                MainForm main = Harness.OpenMainForm("inv1", "inv123");
                Trade(main, "1001", "BUY", "ALFA", 100, "17.00", "N");
                Trade(main, "1001", "SELL", "BETA", 200);
                // allShown starts true so the assertion also fails if the callback never ran.
                bool allShown = true;
                Open(() => Toolbar(main, "tlbTodayOrders"), Press("btnSubmit", f => allShown = ((frmOrdersReport)f).chkAllNins.Visible));
                // An investor is not offered all accounts.
                Assert.False(allShown);
                DataTable report = Report();
                Assert.Equal(new[] { "ALFA", "BETA" }, Column(report, "السهم"));
                // The limit buy at 17.00 stays open, while the market sell is executed.
                Assert.Equal(new[] { "مفتوح", "منفذ" }, Column(report, "الحالة"));
                Harness.Dismiss(main);
            }
        }

        [Fact]
        public void AccountStatementRunsTheBalanceAndShowsTheFunding()
        {
            using (new TestServer())
            {
                MainForm main = CreditClientInDebt();
                Open(() => Toolbar(main, "tlbAccStmnt"), Press("btnSubmit"));
                string title;
                DataTable statement = Report(out title);
                // The title carries the funding amount, the 15,096.25 debt left by
                // CreditClientInDebt.
                Assert.Equal("كشف حساب - 3001 - التمويل الفعلي: 15,096.25", title);
                Assert.Equal(new[] { "", "35096.25", "" }, Column(statement, "مدين"));
                // Running balance: 20,000 cash, then the 35,096.25 debit gives −15,096.25. The
                // last row has no debit and repeats that balance.
                Assert.Equal(new[] { "20000.00", "-15096.25", "-15096.25" }, Column(statement, "الرصيد"));
                Harness.Dismiss(main);
            }
        }

        [Fact]
        public void OperationalStatementListsTheDaysOperations()
        {
            using (new TestServer())
            {
                MainForm main = Harness.OpenMainForm("credit1", "crd123");
                Trade(main, "3002", "BUY", "ALFA", 10, "17.00", "N");
                Trade(main, "3001", "SELL", "BETA", 100);
                Open(() => Toolbar(main, "tlbOperationalStat"), Press("btnSubmit"));
                DataTable report = Report();
                Assert.Equal(new[] { "3002", "3001", "3001" }, Column(report, "رقم المساهم"));
                // The limit order on 3002 only has a NEW row. The market sell on 3001 has a NEW
                // row and then an EXEC row.
                Assert.Equal(new[] { "NEW", "NEW", "EXEC" }, Column(report, "العملية"));
                Harness.Dismiss(main);
            }
        }

        [Fact]
        public void BillsShowTheNetOfEachTrade()
        {
            using (new TestServer())
            {
                MainForm main = Harness.OpenMainForm("credit1", "crd123");
                Trade(main, "3001", "BUY", "ALFA", 100);
                Trade(main, "3001", "SELL", "BETA", 100);
                Open(() => Toolbar(main, "tlbBills"), Press("btnSubmit"));
                DataTable bills = Report();
                // Buy: value plus commission; sell: value less commission.
                Assert.Equal(new[] { "1754.81", "822.73" }, Column(bills, "الصافي"));
                Harness.Dismiss(main);
            }
        }

        [Fact]
        public void AboutNamesTheProgramAndVersion()
        {
            using (new TestServer())
            {
                MainForm main = Harness.OpenMainForm("inv1", "inv123");
                string shown = null;
                Open(() => Harness.Call(main, "mnuAbout_Click", null, EventArgs.Empty), f => { shown = Text(f, "lblTitle"); return false; });
                Assert.Equal("Garvevio  1.0", shown);
                Harness.Dismiss(main);
            }
        }

        [Fact]
        public void ReportsStayClosedWhenDisabled()
        {
            using (new TestServer())
            {
                MainForm main = Harness.OpenMainForm("inv1", "inv123");
                // Setting strEnableReport to "False" on the live configuration turns reports off
                // for the rest of this test only.
                Harness.Get<clsConfiguration>(main, "config").strEnableReport = "False";
                bool opened = false;
                // The toolbar is refused before any window opens, so the callback never runs.
                Assert.Equal(new[] { "لا يسمح لمستخدمك بإدخال الأوامر" }, Open(() => Toolbar(main, "tlbCustomerTrades"), f => { opened = true; return false; }));
                Assert.False(opened);
                // The portfolio window itself still opens; only its report button is refused, so
                // no report window follows.
                Assert.Equal(new[] { "هذه الخدمة غير متاحة لمستخدمك" }, Open(() => Harness.Call(main, "lnkPortfolio_LinkClicked", null, null), Press("btnReport")));
                Assert.Null(Report());
                // Enter in the account box is refused the same way.
                Assert.Equal(new[] { "هذه الخدمة غير متاحة لمستخدمك" }, Open(() => Harness.Call(main, "lnkPortfolio_LinkClicked", null, null), f =>
                {
                    // Enter is sent from inside the window's message loop, after the handler has
                    // returned, and the window is then closed without pressing any button.
                    f.BeginInvoke((Action)delegate { Harness.Call(f, "cboNinNum_KeyUp", null, new KeyEventArgs(Keys.Return)); f.Close(); });
                    return true;
                }));
                Assert.Null(Report());
                Harness.Dismiss(main);
            }
        }
    }
}
