/*
 * Drives the classic main window through its own controls and handlers while a TestServer answers
 * its requests, and checks what the window and the dialogs it opens show. Each test builds a
 * Classic, which logs in through the login window, then clicks buttons, menus, links and toolbar
 * buttons and reads labels, lists and grids by control name through Harness. Modal windows reach
 * the shared Dialogs, which tries the login first and then the test's Answer delegate. Answer is a
 * field read on every call, so a test may swap it between steps.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Garvevio.Common;
using Garvevio.GUI;
using Xunit;

namespace Garvevio.Tests
{
    /// <summary>The classic main window Garvevio.frmMain and the older dialogs it opens.</summary>
    public class ClassicTests
    {
        /// <summary>
        /// The classic window, logged in through its login window, with one Dialogs for the whole
        /// test: its timers may raise a message box at any time, which is then recorded in
        /// Messages instead of blocking. Other modal windows go to Answer (closed if it returns false).
        /// </summary>
        sealed class Classic : IDisposable
        {
            /// <summary>
            /// Built after Dialogs, so any window it opens from its first moment already has a
            /// handler.
            /// </summary>
            public readonly frmMain Main;
            public readonly Dialogs Dialogs;
            /// <summary>
            /// The default returns false for every window that is not the login, so none is
            /// answered unless a test sets its own delegate first.
            /// </summary>
            public Func<Form, bool> Answer = form => false;

            public Classic(string user, string password)
            {
                // The lambda reads the Answer field at call time, so a later assignment takes
                // effect at once; Harness.LogIn gets first turn, and the short-circuit keeps
                // Answer from seeing a window LogIn already handled.
                Dialogs = new Dialogs(form => Harness.LogIn(form, user, password) || Answer(form));
                Main = new frmMain();
                Main.Show();
                // Show returns at once; this pump is the longest in the file, 1500 against 300 or
                // 500 after clicks, and covers the startup work before any test reads the window.
                Harness.Pump(1500);
            }

            public List<string> Messages { get { return Dialogs.Messages; } }

            /// <summary>
            /// Looks a member of the main window up by name, controls and fields alike: tests read
            /// _SERIAL_NUMBER as a string and config as a clsConfiguration through it.
            /// </summary>
            public T Get<T>(string name) { return Harness.Get<T>(Main, name); }

            /// <summary>Clicks a link the way the user does (its LinkClicked event).</summary>
            public void ClickLink(string name)
            {
                LinkLabel link = Get<LinkLabel>(name);
                // OnLinkClicked is protected, so it is invoked through Harness.Call; the first
                // entry of Links is passed, which needs the label to hold at least one link.
                Harness.Call(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
                Harness.Pump(500);
            }

            /// <summary>Clicks a menu item and lets the windows it opens be answered.</summary>
            public void ClickMenu(string name)
            {
                Get<MenuItem>(name).PerformClick();
                Harness.Pump(500);
            }

            /// <summary>
            /// Starts a new order in the order panel (New order button), picks the symbol and fills
            /// a limit order.
            /// </summary>
            public void FillOrder(bool buy, string symbol, int quantity, decimal price)
            {
                Get<Button>("btnSearch").PerformClick();
                Harness.Pump(300);
                // SelectedValue picks the symbol by value, not by text, so the symbol must match a
                // value in the combo's data source.
                Get<ComboBox>("cboSymbel").SelectedValue = symbol;
                Get<RadioButton>(buy ? "rdoBuy" : "rdoSell").Checked = true;
                Get<ComboBox>("cboPriceType").SelectedIndex = 0;
                Get<NumericUpDown>("cboSharesAmount").Value = quantity;
                Get<NumericUpDown>("cboPrice").Value = price;
            }

            /// <summary>Clicks Send (its confirmation is answered Yes).</summary>
            public void Send()
            {
                Get<Button>("btnSend").PerformClick();
                Harness.Pump(300);
            }

            /// <summary>The rows of the client's order list (first tab), as their sub-item texts.</summary>
            public List<string[]> Orders()
            {
                // Each row becomes an array of its sub-item texts in column order; tests index it
                // by position, reading 1, 3, 7, 8, 11 and 12.
                return Get<ListView>("lstOrders").Items.Cast<ListViewItem>()
                    .Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToList();
            }

            public void Dispose()
            {
                // Main goes before Dialogs, so Dialogs is still in place for anything the closing
                // window opens.
                Harness.Dismiss(Main);
                Dialogs.Dispose();
            }
        }

        /// <summary>The one open (modeless) window of a type.</summary>
        static T Opened<T>() where T : Form
        {
            // Single throws when no window or more than one window of T is open, which fails the
            // test instead of picking one at random.
            return Application.OpenForms.OfType<T>().Single();
        }

        /// <summary>Clicks a button after the handler that answers its window has returned, so
        /// that the message boxes it shows are answered too.</summary>
        static void ClickLater(Form form, string button)
        {
            // BeginInvoke queues the click on the form's thread and returns, so Answer can return
            // first; a direct PerformClick would run the button's handler, and the message boxes
            // it shows, inside Answer.
            form.BeginInvoke(new Action(Harness.Get<Button>(form, button).PerformClick));
        }

        /// <summary>
        /// A broker login marks the config as logged in, gives the window the broker title, loads
        /// five companies and three client NINs, selects 2001 with its 250,000.0 balance, and
        /// records no message box.
        /// </summary>
        [Fact]
        public void BrokerLogsInToTheClassicWindow()
        {
            using (new TestServer())
            using (var c = new Classic("broker1", "brk123"))
            {
                clsConfiguration config = c.Get<clsConfiguration>("config");
                Assert.Equal("true", config.strLoged);
                Assert.Equal(config.OutLangData("frmMain_Broker"), c.Main.Text);
                Assert.Equal(5, ((System.Data.DataTable)c.Get<DataGrid>("dgdCompanies").DataSource).Rows.Count);
                Assert.Equal(3, c.Get<ComboBox>("cboNinNum").Items.Count);
                Assert.Equal("2001", config.strCurrentNIN);
                Assert.Equal("250,000.0", c.Get<Label>("lblBalanceV").Text);
                Assert.Equal(config.OutLangData("lblColorOpen"), c.Get<Label>("lblColor").Text);
                Assert.Empty(c.Messages);
            }
        }

        [Fact]
        public void MarketWatchShowsPricesAndDepthOfTheChosenSymbol()
        {
            using (new TestServer())
            using (var c = new Classic("broker1", "brk123"))
            {
                // A buy limit under the last price stays open and makes the buy side's depth.
                c.FillOrder(true, "ALFA", 100, 17.00m);
                c.Send();
                c.Get<ComboBox>("cboSymbel").SelectedValue = "ALFA";
                Harness.Pump(300);
                // 19.14 and 15.66 are 17.40 times 1.1 and 0.9, where 17.40 is the last price 17.50
                // less the 0.1 change that DataTests reads from the quote.
                Assert.Equal("19.14", c.Get<Label>("lblLimitUp").Text);
                Assert.Equal("15.66", c.Get<Label>("lblLimitDown").Text);
                // Rows of lstSharesInfo are matched by the symbol in sub-item 9; sub-item 2 then
                // holds the last price.
                ListViewItem alfa = c.Get<ListView>("lstSharesInfo").Items.Cast<ListViewItem>().Single(i => i.SubItems[9].Text == "ALFA");
                Assert.Equal("17.50", alfa.SubItems[2].Text);
                // lstMarketPriceBuy shows the 17.00 price with its 100 shares, and
                // lstMarketOrderBuy lists the same order on its own line.
                ListView depth = c.Get<ListView>("lstMarketPriceBuy");
                Assert.Equal("17.00", depth.Items[0].SubItems[1].Text);
                Assert.Equal("100", depth.Items[0].SubItems[2].Text);
                Assert.Equal("17.00", c.Get<ListView>("lstMarketOrderBuy").Items[0].SubItems[1].Text);
                // The one recorded message comes from the single send.
                Assert.Single(c.Messages);
            }
        }

        [Fact]
        public void OneOrderForSeveralClientsGoesThroughTheMultiConfirmation()
        {
            using (new TestServer())
            using (var c = new Classic("broker1", "brk123"))
            {
                string confirmed = null;
                List<string> results = null;
                // Answer handles three windows in turn: the NIN picker ticks the first two clients
                // and continues, and the confirmation records each row's sub-item 2 and continues,
                // both returning true; the result window's rows are read and false hands it back
                // to be closed.
                c.Answer = form =>
                {
                    if (form is frmMultyNins)
                    {
                        CheckedListBox nins = Harness.Get<CheckedListBox>(form, "lstNins");
                        nins.SetItemChecked(0, true);
                        nins.SetItemChecked(1, true);
                        Harness.Get<Button>(form, "btnContinue").PerformClick();
                        return true;
                    }
                    if (form is frmMultyConfirm)
                    {
                        confirmed = string.Join(",", Harness.Get<ListView>(form, "lstOrder").Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text));
                        Harness.Get<Button>(form, "btnContinue").PerformClick();
                        return true;
                    }
                    if (form is frmMultyOrdersResult)
                        results = Harness.Get<ListView>(form, "lstResult").Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[2].Text).ToList();
                    return false;
                };
                // btnMultyOrder fills lstSelectedNins with the two picked NINs before the order is
                // entered by hand.
                c.Get<Button>("btnMultyOrder").PerformClick();
                Harness.Pump(300);
                Assert.Equal(2, c.Get<ListBox>("lstSelectedNins").Items.Count);
                c.Get<ComboBox>("cboSymbel").SelectedValue = "BETA";
                c.Get<RadioButton>("rdoBuy").Checked = true;
                c.Get<NumericUpDown>("cboSharesAmount").Value = 200;
                c.Get<NumericUpDown>("cboPrice").Value = 8.10m;
                c.Send();
                Assert.Empty(c.Messages);
                // StartsWith only requires that the confirmation list begins with the two chosen
                // NINs in order.
                Assert.StartsWith("2001,2002", confirmed);
                // The result window shows each client's new order.
                Assert.Equal(2, results.Count);
                // Each result row is a NIN, a space and a number taken from sub-item 2.
                Assert.Matches("^2001 [0-9]+$", results[0]);
                Assert.Matches("^2002 [0-9]+$", results[1]);
                // After the chain of modal windows, Main must be enabled again.
                Assert.True(c.Main.Enabled);
            }
        }

        [Fact]
        public void AnOpenOrderIsAmendedFromTheOrderList()
        {
            using (new TestServer())
            using (var c = new Classic("broker1", "brk123"))
            {
                c.FillOrder(true, "ALFA", 100, 17.00m);
                c.Send();
                // Selecting the first row and clicking menuItem22 loads that order into the panel:
                // _SERIAL_NUMBER is set and the quantity shows the original 100.
                c.Get<ListView>("lstOrders").Items[0].Selected = true;
                c.ClickMenu("menuItem22");
                Assert.NotEqual("", c.Get<string>("_SERIAL_NUMBER"));
                Assert.Equal(100, c.Get<NumericUpDown>("cboSharesAmount").Value);
                c.Get<NumericUpDown>("cboSharesAmount").Value = 150;
                c.Get<NumericUpDown>("cboPrice").Value = 17.10m;
                c.Send();
                // Two sends give two recorded messages.
                Assert.Equal(2, c.Messages.Count);
                // Single checks that the amendment changed the existing row instead of adding a
                // second one.
                string[] row = c.Orders().Single();
                Assert.Equal("150", row[1]);
                Assert.Equal("17.10", row[7]);
                // _SERIAL_NUMBER is emptied after the amending send, so a later send is not taken
                // as another amendment.
                Assert.Equal("", c.Get<string>("_SERIAL_NUMBER"));
            }
        }

        [Fact]
        public void OneOrderAndThenSeveralAreCancelled()
        {
            using (new TestServer())
            using (var c = new Classic("broker1", "brk123"))
            {
                // Three buys at 17.00, 16.90 and 16.80, all under the last price 17.50, so all
                // three stay in the list.
                foreach (decimal price in new[] { 17.00m, 16.90m, 16.80m })
                {
                    c.FillOrder(true, "ALFA", 100, price);
                    c.Send();
                }
                ListView orders = c.Get<ListView>("lstOrders");
                Assert.Equal(3, orders.Items.Count);
                orders.Items[0].Selected = true;
                // Messages is cleared so the count covers only the cancel.
                c.Messages.Clear();
                c.Get<Button>("btnCancelOrder").PerformClick();
                Harness.Pump(300);
                Assert.Single(c.Messages);
                // Only row 0's status changes; rows 1 and 2 keep their earlier status text.
                Assert.Equal(new[] { "ملغي", "مفتوح", "مفتوح" }, c.Orders().Select(r => r[3]));

                // The other two together: one request through the bulk confirmation.
                orders.Items[0].Selected = false;
                orders.Items[1].Selected = true;
                orders.Items[2].Selected = true;
                string listed = null;
                c.Answer = form =>
                {
                    // With two rows selected, the cancel opens a window that lists them; sub-item
                    // 11 of each listed row is kept and Continue is queued through ClickLater, so
                    // its message box comes after Answer returns.
                    listed = string.Join(",", Harness.Get<ListView>(form, "lstOrders").Items.Cast<ListViewItem>().Select(i => i.SubItems[11].Text));
                    ClickLater(form, "btnContinue");
                    return true;
                };
                c.Messages.Clear();
                c.Get<Button>("btnCancelOrder").PerformClick();
                Harness.Pump(500);
                Assert.Contains("بنجاح", Assert.Single(c.Messages));
                // listed must equal column 11 of rows 1 and 2, so the window listed exactly the
                // selected orders, in list order.
                Assert.Equal(c.Orders()[1][11] + "," + c.Orders()[2][11], listed);
                // The list is refreshed first, then all three rows must carry row 0's status text.
                c.Get<Button>("btnRefresh").PerformClick();
                Assert.Equal(new[] { "ملغي", "ملغي", "ملغي" }, c.Orders().Select(r => r[3]));
            }
        }

        [Fact]
        public void OrderStatusShowsTheExecutionsOfTheChosenOrder()
        {
            using (new TestServer())
            using (var c = new Classic("broker1", "brk123"))
            {
                // A buy at the last price crosses and executes at once.
                c.FillOrder(true, "ALFA", 100, 17.50m);
                c.Send();
                c.Get<ListView>("lstOrders").Items[0].Selected = true;
                string state = null;
                List<string> executions = null;
                // Answer reads the status window's label and executions and returns false, so the
                // window is closed once read.
                c.Answer = form =>
                {
                    state = Harness.Get<Label>(form, "lblState").Text;
                    executions = Harness.Get<ListView>(form, "lstExecutions").Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text + "@" + i.SubItems[3].Text).ToList();
                    return false;
                };
                c.ClickMenu("menuItem24");
                Assert.Contains("منفذ", state);
                // One execution of all 100 shares at 17.5, written as quantity@price.
                Assert.Equal(new[] { "100@17.5" }, executions);
            }
        }

        [Fact]
        public void QuickOrderFromTheCompaniesMenuIsSaved()
        {
            using (new TestServer())
            using (var c = new Classic("broker1", "brk123"))
            {
                // ALFA is chosen first, because the quick-order menu works on the selected symbol.
                c.Get<ComboBox>("cboSymbel").SelectedValue = "ALFA";
                Harness.Pump(300);
                c.Answer = form =>
                {
                    // The quick-order window gets quantity 50 and its submit is queued; returning
                    // true leaves the window to close itself.
                    Harness.Get<NumericUpDown>(form, "cboSharesAmount").Value = 50;
                    ClickLater(form, "btnSubmit");
                    return true;
                };
                // Buy at the lower limit.
                c.ClickMenu("menuItem8");
                // Two message boxes are recorded for this one order.
                Assert.Equal(2, c.Messages.Count);
                string[] row = c.Orders().Single();
                Assert.Equal("50", row[8]);
                // The saved price 15.66 equals ALFA's lower limit shown in lblLimitDown, and 2001
                // is the current client.
                Assert.Equal("15.66", row[7]);
                Assert.Equal("2001", row[12]);
                Assert.True(c.Main.Enabled);
            }
        }

        [Fact]
        public void InvestorSeesThePortfolio()
        {
            using (new TestServer())
            using (var c = new Classic("inv1", "inv123"))
            {
                // The portfolio opens as a modeless window, so it is found in OpenForms, read and
                // closed before the assertion, which keeps it from staying open when the check
                // fails.
                c.ClickLink("lnkPortfolio");
                frmPortfolio portfolio = Opened<frmPortfolio>();
                List<string> rows = Harness.Get<ListView>(portfolio, "lstPortfolio").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text + " " + i.SubItems[2].Text).ToList();
                portfolio.Close();
                // Each row is value then quantity: 17,500.00 is 1000 × 17.50 and 41,250.00 is 5000
                // × 8.25.
                Assert.Equal(new[] { "17,500.00 1000", "41,250.00 5000" }, rows);
            }
        }

        [Fact]
        public void CreditBrokerSeesTheFundInfo()
        {
            using (new TestServer())
            using (var c = new Classic("credit1", "crd123"))
            {
                string shown = null;
                c.Answer = form =>
                {
                    shown = string.Join("|", new[] { "txtNIN", "txtAvCredit", "txtDebit", "txtCreditLimit" }.Select(n => Harness.Get<TextBox>(form, n).Text));
                    return false;
                };
                // The fund-info link must be visible for a credit broker before it is clicked.
                Assert.True(c.Get<LinkLabel>("lnkFundInfo").Visible);
                c.ClickLink("lnkFundInfo");
                // For client 3001, the available credit of 50,000.00 matches the 50,000.00 limit
                // less the 0.00 debit.
                Assert.Equal("3001|50,000.00|0.00|50,000.00", shown);
            }
        }

        [Fact]
        public void BalanceDetailsOfTheCurrentClient()
        {
            using (new TestServer())
            using (var c = new Classic("broker1", "brk123"))
            {
                c.ClickLink("lnkCustomerBalanceDetails");
                frmCustomerBalanceDetails details = Opened<frmCustomerBalanceDetails>();
                Harness.Pump(300);
                // The labels are read after a pump, and the window is closed before the assertion.
                string shown = string.Join("|", new[] { "lblCAcc", "lblCurrentBalance", "lblAbleBalance" }.Select(n => Harness.Get<Label>(details, n).Text));
                details.Close();
                Assert.Equal("2001|250,000.00|250,000.00", shown);
            }
        }

        [Fact]
        public void ToolbarButtonsOpenTheirWindows()
        {
            using (new TestServer())
            using (var c = new Classic("credit1", "crd123"))
            {
                ToolBar toolbar = c.Get<ToolBar>("tlbOperations");
                var opened = new Dictionary<string, string>();
                foreach (ToolBarButton button in toolbar.Buttons)
                {
                    // The forms open before the click are kept, so the ones it adds can be told
                    // apart afterwards.
                    List<Form> before = Application.OpenForms.Cast<Form>().ToList();
                    string modal = null;
                    c.Answer = form => { modal = form.GetType().Name; return false; };
                    // OnButtonClick is protected and is raised through Harness.Call, the way a
                    // user click raises it.
                    Harness.Call(toolbar, "OnButtonClick", new ToolBarButtonClickEventArgs(button));
                    Harness.Pump(500);
                    List<Form> shown = Application.OpenForms.Cast<Form>().Except(before).ToList();
                    // A modal window is recorded by its type name; if none opened, the names of
                    // the new modeless forms are joined; the key is the button's Tag.
                    opened[(string)button.Tag] = modal ?? string.Join(",", shown.Select(f => f.GetType().Name));
                    // New forms are closed so that the next button's before-list starts from the
                    // same set.
                    foreach (Form form in shown)
                        form.Close();
                }
                Assert.Equal(new Dictionary<string, string>
                {
                    { "customerdetails", "frmCustomerDetailsNew" }, { "accountdetails", "frmCustomerBalanceDetails" },
                    { "todayorders", "frmOrdersReport" }, { "dialy", "frmDailyTradesNew" }, { "sharetrade", "frmSharesTrade" },
                    { "accountsheet", "frmStatementAccountReport" }, { "operationalstatement", "frmStatementAccountReport2" }, { "bills", "frmBills" },
                }, opened);
                Assert.Empty(c.Messages);
            }
        }

        [Fact]
        public void AccountStatementOfAFundedClientCarriesItsActualFunding()
        {
            using (new TestServer())
            using (var c = new Classic("credit1", "crd123"))
            {
                c.ClickMenu("mnuAccStmnt");
                frmStatementAccountReport statement = Opened<frmStatementAccountReport>();
                // Submitting the statement window opens the report window, whose Crystal report
                // title is read before both windows close.
                Harness.Get<Button>(statement, "btnSubmit").PerformClick();
                Harness.Pump(300);
                frmRepPortfolio report = Opened<frmRepPortfolio>();
                string title = ((ReportDocument)report.cryPortfolios.ReportSource).ReportTitle;
                report.Close();
                statement.Close();
                // The title must end with client 3001 and the same text that lblActualFunded shows
                // on the main window.
                Assert.EndsWith("3001 - التمويل الفعلي: " + c.Get<Label>("lblActualFunded").Text, title);
            }
        }

        [Fact]
        public void LanguageSwitchesToEnglishAndBack()
        {
            using (new TestServer())
            using (var c = new Classic("broker1", "brk123"))
            {
                // English changes the caption, the button text, the layout direction and the share
                // combo's display column; the companies grid's first cell then shows the code
                // ALFA.
                c.ClickMenu("mnuEnglish");
                Harness.Pump(500);
                Assert.Equal("Online Trading - Broker", c.Main.Text);
                Assert.Equal("Send", c.Get<Button>("btnSend").Text);
                Assert.Equal(RightToLeft.No, c.Main.RightToLeft);
                Assert.Equal("CMPEngName", c.Get<ComboBox>("cboShare").DisplayMember);
                Assert.Equal("ALFA", c.Get<DataGrid>("dgdCompanies")[0, 0]);
                // Main stays visible through the switch.
                Assert.True(c.Main.Visible);
                // Switching back restores right-to-left, CMPArabCode and the Arabic name in the
                // grid.
                c.ClickMenu("mnuArabic");
                Harness.Pump(500);
                Assert.Equal("إرسال", c.Get<Button>("btnSend").Text);
                Assert.Equal(RightToLeft.Yes, c.Main.RightToLeft);
                Assert.Equal("CMPArabCode", c.Get<ComboBox>("cboShare").DisplayMember);
                Assert.Equal("بنك ألفا", c.Get<DataGrid>("dgdCompanies")[0, 0]);
            }
        }

        [Fact]
        public void FundedClientSeesTheSharesItsBalanceAndCreditBuy()
        {
            using (new TestServer())
            using (var c = new Classic("credit1", "crd123"))
            {
                c.FillOrder(true, "ALFA", 100, 17.50m);
                // cboPrice_Leave is called directly with a null sender, which runs the check that
                // fills lblSharesNo.
                Harness.Call(c.Main, "cboPrice_Leave", null, EventArgs.Empty);
                Assert.Empty(c.Messages);
                // (20,000 cash + 0 share credit - 30 commission) / 17.50
                Assert.True(c.Get<Label>("lblSharesNo").Visible);
                // (20,000 + 0 − 30) / 17.50 = 19,970 / 17.50 = 1,141.14, shown as the whole number
                // 1,141.
                Assert.Equal("1,141", c.Get<Label>("lblSharesNo").Text);
            }
        }
    }
}
