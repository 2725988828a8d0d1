/*
 * Start-up tests run against a fresh TestServer. Logins go through the modal login window that
 * MainForm's constructor opens, answered by a Dialogs handler; it may try wrong entries before the
 * real one and returns LogIn's result so the window is not closed under it. Tests that keep a main
 * window read its private controls and config through Harness and dismiss it in a finally block.
 * Order, MarketStatus and Click change the server's state or act on a grid, so the asserts can
 * follow the result through the main window's timers and handlers.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Garvevio.BAL;
using Garvevio.Common;
using Garvevio.GUI;
using Xunit;

namespace Garvevio.Tests
{
    /// <summary>
    /// The program's start: the login window the main window opens in its constructor, the main
    /// window's market watch and customer panel, and the selection of a company.
    /// (The login window's Close button only calls Application.Exit, which Mono's WinForms cannot
    /// run inside a test process; checked by hand: the program ends with exit code 0.)
    /// </summary>
    public class StartTests
    {
        /// <summary>Places an order as the main window's user, through clsOrders; a price of "" is a market order.</summary>
        static void Order(clsConfiguration config, string side, string nin, string sym, int qty, string price)
        {
            // SaveOrder is called directly with its fields, without the order window. An empty
            // price makes a market order (price -1, flag Y, type 1); any other price makes a limit
            // order (flag N, type 2). Element 0 of the result is the error text, which must be
            // empty for an accepted order.
            string error = (string)new clsOrders().SaveOrder(config, config.MSG_SAVE_ORDER, side, nin, sym, qty.ToString(), price == "" ? "-1" : price,
                price == "" ? "Y" : "N", config.strLoginID, "broker", config._VERSION_NUMBER, DateTime.Now.ToString("dd/MM/yyyy"), "0", DateTime.Today,
                price == "" ? "1" : "2", "0")[0];
            Assert.Equal("", error);
        }

        /// <summary>Sets the order server's market status (601 pre-open, 602 open, 604 closed).</summary>
        static void MarketStatus(TestServer server, string status)
        {
            // Harness.Get reaches the order server's private market element; the asserts below
            // show the next status poll reading the changed Status attribute.
            Harness.Get<XmlElement>(server.Server, "market").SetAttribute("Status", status);
        }

        /// <summary>Clicks a row of a grid, as the mouse does.</summary>
        static void Click(DataGridView grid, int row)
        {
            // Aims at the centre of the row's first cell, in the grid's own coordinates, so the
            // grid's protected mouse handlers select that row as a real click would; the pump lets
            // the selection handlers run.
            Rectangle cell = grid.GetCellDisplayRectangle(0, row, false);
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            Harness.Call(grid, "OnMouseDown", click);
            Harness.Call(grid, "OnMouseUp", click);
            Harness.Pump(200);
        }

        static string[] Texts(ListView list, int subItem)
        {
            // Sub-item 0 is the item's own text, so subItem 1 is the first added column.
            return list.Items.Cast<ListViewItem>().Select(i => i.SubItems[subItem].Text).ToArray();
        }

        [Fact]
        public void WrongPasswordShowsTheServersErrorAndTheLoginWindowStays()
        {
            using (new TestServer())
            {
                bool stayed = false;
                string error = null, userError = null;
                MainForm main;
                // The handler runs on the modal login window: it tries a wrong password and an
                // empty user before the real login, and returning LogIn's true keeps Dialogs from
                // closing the window.
                using (new Dialogs(form =>
                {
                    ErrorProvider errors = Harness.Get<ErrorProvider>(form, "ErrorProvider1");
                    Harness.LogIn(form, "inv1", "wrong");
                    error = errors.GetError(Harness.Get<Label>(form, "lblPassword"));
                    // A refused login leaves the window visible and clears the password box.
                    stayed = form.Visible && Harness.Get<TextBox>(form, "txtPassword").Text == "";
                    // An unknown user, an empty name among them, is flagged on the user name.
                    Harness.LogIn(form, "", "x");
                    userError = errors.GetError(Harness.Get<Label>(form, "lblLogin"));
                    return Harness.LogIn(form, "inv1", "inv123");
                }))
                    main = new MainForm();
                Assert.Equal("كلمة المرور غير صحيحة", error);
                Assert.True(stayed);
                Assert.Equal("اسم المستخدم غير معروف", userError);
                // After the accepted login the config's strLoged holds the string true.
                Assert.Equal("true", Harness.Get<clsConfiguration>(main, "config").strLoged);
                main.Dispose();
            }
        }

        [Fact]
        public void EnglishChoiceTakesEffectOnTheServerAndTheMainWindow()
        {
            using (new TestServer())
            {
                string error = null, button = null;
                MainForm main;
                using (new Dialogs(form =>
                {
                    // Index 1 of the language list switches the login window to English before Go
                    // is read and pressed; the config's CurrentLanguage is then 2.
                    Harness.Get<ComboBox>(form, "cboLanguages").SelectedIndex = 1;
                    button = Harness.Get<Button>(form, "btnGO").Text;
                    Harness.LogIn(form, "broker1", "wrong");
                    error = Harness.Get<ErrorProvider>(form, "ErrorProvider1").GetError(Harness.Get<Label>(form, "lblPassword"));
                    return Harness.LogIn(form, "broker1", "brk123");
                }))
                    main = new MainForm();
                main.Show();
                // The finally dismisses the shown main window even when an assert fails, so no
                // visible window with its Close handlers is left behind.
                try
                {
                    Harness.Pump(500);
                    Assert.Equal("Login", button);
                    Assert.Equal("Wrong password", error);
                    Assert.Equal(2, Harness.Get<clsConfiguration>(main, "config").CurrentLanguage);
                    Assert.Equal("Online Trading - Broker", main.Text);
                    Assert.Equal("Sara Mohammed Al-Nuaimi", Harness.Get<ComboBox>(main, "cboName").Text);
                }
                finally
                {
                    Harness.Dismiss(main);
                }
            }
        }

        [Fact]
        public void InvestorOnlySettingRefusesABroker()
        {
            using (new TestServer())
            {
                // The setting changes the loaded configuration shared by the whole process, so the
                // finally must restore it for the tests that follow.
                TestServer.SetSetting("strInvestor", "true");
                try
                {
                    string error = null;
                    int types = 0;
                    MainForm main;
                    using (new Dialogs(form =>
                    {
                        types = Harness.Get<ComboBox>(form, "cboTypes").Items.Count;
                        Harness.LogIn(form, "broker1", "brk123");
                        error = Harness.Get<ErrorProvider>(form, "ErrorProvider1").GetError(Harness.Get<Label>(form, "lblLogin"));
                        return Harness.LogIn(form, "inv1", "inv123");
                    }))
                        main = new MainForm();
                    // With the investor-only setting, the type list holds one entry, and the
                    // broker's login is flagged on the user name with the ErrorLogin text that a
                    // new clsConfiguration gives.
                    Assert.Equal(1, types);
                    Assert.Equal(new clsConfiguration().OutLangData("ErrorLogin"), error);
                    Assert.Equal("investor", Harness.Get<clsConfiguration>(main, "config").g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"]);
                    main.Dispose();
                }
                finally
                {
                    TestServer.SetSetting("strInvestor", "false");
                }
            }
        }

        [Fact]
        public void BrokerSeesTheCompaniesAndACustomersBalancePortfolioAndOrders()
        {
            using (new TestServer())
            {
                MainForm main = Harness.OpenMainForm("broker1", "brk123");
                try
                {
                    clsConfiguration config = Harness.Get<clsConfiguration>(main, "config");
                    // broker1's login response names the account type broker, which brings the
                    // company grid and the customer combos.
                    Assert.Equal("broker", config.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"]);
                    DataGridView companies = Harness.Get<DataGridView>(main, "dgdCompanies");
                    Assert.Equal(new[] { "بنك ألفا", "بيتا للاتصالات", "جاما للتأمين", "صندوق دلتا المتداول", "صكوك حكومية 2030" },
                        companies.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].FormattedValue.ToString()).ToArray());
                    Assert.Equal("ALFA", companies.Rows[0].Cells[1].FormattedValue);
                    // The order is placed before the customer is chosen, so the search below
                    // already sees 100 x 17.00 reserved from 2002's balance.
                    Order(config, "BUY", "2002", "ALFA", 100, "17.00");
                    ComboBox nins = Harness.Get<ComboBox>(main, "cboNinNum");
                    Assert.Equal(new[] { "2001", "2002", "2003" }, nins.Items.Cast<DataRowView>().Select(r => r["NIN"].ToString()).ToArray());
                    Assert.True(nins.Visible && Harness.Get<ComboBox>(main, "cboName").Visible && Harness.Get<ComboBox>(main, "cboPhone").Visible);

                    // Choosing index 1, NIN 2002, fills the name and phone combos for that
                    // customer.
                    nins.SelectedIndex = 1;
                    Assert.Equal("خالد يوسف المهندي", Harness.Get<ComboBox>(main, "cboName").Text);
                    Assert.Equal("55520002", Harness.Get<ComboBox>(main, "cboPhone").Text);
                    // The search loads the chosen customer's balance, portfolio and orders.
                    // Balance: 50,000 − (1,700 + 4.675 commission) = 48,295.325, shown as
                    // 48,295.32. Portfolio: 8,750 + 30,360 = 39,110.
                    Harness.Get<Button>(main, "btnSearch").PerformClick();
                    Harness.Pump(300);
                    // 50000 less the reserved 100 x 17.00 with the server's 0.275% commission.
                    Assert.Equal("48,295.32", Harness.Get<Label>(main, "lblBalanceV").Text);
                    // 500 ALFA at 17.50 and 3000 DLTF at 10.12.
                    Assert.Equal("39,110.0", Harness.Get<Label>(main, "lblPortfolioValue").Text);
                    DataGridView orders = Harness.Get<DataGridView>(main, "lstOrders");
                    Assert.Equal(1, orders.Rows.Count);
                    Assert.Equal("1001", orders.Rows[0].Cells[0].FormattedValue.ToString());
                }
                finally
                {
                    Harness.Dismiss(main);
                }
            }
        }

        [Fact]
        public void InvestorSeesTheirOwnAccount()
        {
            using (new TestServer())
            {
                MainForm main = Harness.OpenMainForm("inv1", "inv123");
                try
                {
                    // An investor gets no customer panel: the NIN is their own, 1001, and only one
                    // tab page remains.
                    Assert.False(Harness.Get<Control>(main, "pnlCustomerInfo").Visible);
                    Assert.True(Harness.Get<Control>(main, "grpUserInfo").Visible);
                    Assert.Equal("1001", Harness.Get<clsConfiguration>(main, "config").strCurrentNIN);
                    // Portfolio value: 1,000 × 17.50 + 5,000 × 8.25 = 17,500 + 41,250 = 58,750.
                    Assert.Equal("100,000.0", Harness.Get<Label>(main, "lblBalanceV").Text);
                    // 1000 ALFA at 17.50 and 5000 BETA at 8.25.
                    Assert.Equal("58,750.0", Harness.Get<Label>(main, "lblPortfolioValue").Text);
                    Assert.Single(Harness.Get<TabControl>(main, "tabControl1").TabPages);
                }
                finally
                {
                    Harness.Dismiss(main);
                }
            }
        }

        [Fact]
        public void PriceTimerRefreshesTheSharesAndTheMarketStatus()
        {
            using (TestServer server = new TestServer())
            {
                MainForm main = Harness.OpenMainForm("broker1", "brk123");
                try
                {
                    clsConfiguration config = Harness.Get<clsConfiguration>(main, "config");
                    Timer prices = Harness.Get<Timer>(main, "tmrPrices"), status = Harness.Get<Timer>(main, "tmrMarketStatus");
                    Label market = Harness.Get<Label>(main, "lblColor");
                    // The price timer is already running once the window is shown; the 4.5-second
                    // pumps let it tick, so the market label and share row are refreshed from the
                    // server.
                    Assert.True(prices.Enabled);
                    Harness.Pump(4500);
                    Assert.Equal("مفتوح", market.Text);

                    Click(Harness.Get<DataGridView>(main, "dgdCompanies"), 0);
                    ListView shares = Harness.Get<ListView>(main, "lstSharesInfo");
                    Assert.Equal(new[] { "125000" }, Texts(shares, 1));
                    // A 100-share market order for 2001 raises ALFA's volume from 125000 to 125100
                    // once the timer has refreshed the row.
                    Order(config, "BUY", "2001", "ALFA", 100, "");
                    Harness.Pump(4500);
                    Assert.Equal(new[] { "125100" }, Texts(shares, 1));

                    // A closed market starts polling the market status until it reopens.
                    MarketStatus(server, "604");
                    // The tick handlers are called directly rather than waited for, so each assert
                    // follows exactly one poll.
                    Harness.Call(main, "tmrPrices_Tick", null, EventArgs.Empty);
                    Assert.Equal("مغلق", market.Text);
                    // While the market is closed, tmrMarketStatus runs; on reopening, its handler
                    // turns the label green, restarts tmrPrices and stops itself.
                    Assert.True(status.Enabled);
                    MarketStatus(server, "602");
                    Harness.Call(main, "tmrMarketStatus_Tick", null, EventArgs.Empty);
                    Assert.Equal("مفتوح", market.Text);
                    Assert.Equal(Color.Green, market.BackColor);
                    Assert.True(prices.Enabled);
                    Assert.False(status.Enabled);
                }
                finally
                {
                    Harness.Dismiss(main);
                }
            }
        }

        [Fact]
        public void SelectingACompanyShowsItsDetailsAndMarketDepth()
        {
            using (new TestServer())
            {
                MainForm main = Harness.OpenMainForm("broker1", "brk123");
                try
                {
                    clsConfiguration config = Harness.Get<clsConfiguration>(main, "config");
                    // Four limit orders build ALFA's depth: buys of 100 and 200 at 17.30 and 50 at
                    // 17.20 from two customers, and a sell of 300 at 17.90.
                    Order(config, "BUY", "2001", "ALFA", 100, "17.30");
                    Order(config, "BUY", "2002", "ALFA", 200, "17.30");
                    Order(config, "BUY", "2001", "ALFA", 50, "17.20");
                    Order(config, "SELL", "2002", "ALFA", 300, "17.90");
                    Click(Harness.Get<DataGridView>(main, "dgdCompanies"), 0);

                    Assert.Equal("ALFA", Harness.Get<ComboBox>(main, "cboSymbel").Text);
                    Assert.Equal("17.80", Harness.Get<Label>(main, "lblMaxPriceV").Text);
                    Assert.Equal("17.20", Harness.Get<Label>(main, "lblLowPriceV").Text);
                    // 19.14 and 15.66 equal the close of 17.40 × 1.10 and × 0.90.
                    Assert.Equal("19.14", Harness.Get<Label>(main, "lblLimitUp").Text);
                    Assert.Equal("15.66", Harness.Get<Label>(main, "lblLimitDown").Text);
                    Assert.EndsWith("بنك ألفا", Harness.Get<GroupBox>(main, "grpMarketDepth").Text);
                    // The selected share's row: volume, last, close, change %, change, bid, ask.
                    ListView shares = Harness.Get<ListView>(main, "lstSharesInfo");
                    // Change is 17.50 − 17.40 = 0.1, and 0.1 / 17.40 = 0.57%; bid and ask are the
                    // best orders placed above, 17.30 and 17.90.
                    Assert.Equal(new[] { "125000", "17.50", "17.40", "0.57", "0.1", "17.30", "17.90" },
                        shares.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Take(7).Select(s => s.Text).ToArray());
                    // Price levels (then the Average/Total caption row and its values) and single orders.
                    ListView buyLevels = Harness.Get<ListView>(main, "lstMarketPriceBuy");
                    // Orders at one price merge into one level: 100 + 200 = 300 at 17.30. The
                    // average is weighted by quantity: (300 × 17.30 + 50 × 17.20) / 350 = 6,050 /
                    // 350 = 17.2857, shown as 17.29; the total is 350.
                    Assert.Equal(new[] { "17.30", "17.20", config.OutLangData("Average"), "17.29" }, Texts(buyLevels, 1));
                    Assert.Equal(new[] { "300", "50", config.OutLangData("Total"), "350" }, Texts(buyLevels, 2));
                    Assert.Equal("17.90", Harness.Get<ListView>(main, "lstMarketPriceBid").Items[0].SubItems[1].Text);
                    // The single-order list keeps the three buy orders apart instead of merging
                    // them by price.
                    Assert.Equal(new[] { "100", "200", "50" }, Texts(Harness.Get<ListView>(main, "lstMarketOrderBuy"), 2).Take(3).ToArray());
                    Assert.Equal("300", Harness.Get<ListView>(main, "lstMarketOrderBid").Items[0].SubItems[2].Text);
                }
                finally
                {
                    Harness.Dismiss(main);
                }
            }
        }
    }
}
