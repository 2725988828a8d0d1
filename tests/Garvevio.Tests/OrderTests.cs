/*
 * Runs the main order window end to end through its own controls and event handlers, with a fresh
 * order server for each test. Each test checks what the window shows, which boxes appear and which
 * orders reach the server. Every test goes through Run, which opens the server, logs in, starts a
 * new order and closes the window at the end. Fill, Send and Place repeat a user's steps in the
 * order the window expects. Boxes and child windows raised on the way are caught by Dialogs
 * scopes, and their texts are compared with language texts read from the window's configuration.
 * The static server field is shared by Run and by the tests that stop the server partway through.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Garvevio.BAL;
using Garvevio.Common;
using Garvevio.GUI;
using Xunit;

namespace Garvevio.Tests
{
    /// <summary>The order jobs of the main window, against the order-server stand-in.</summary>
    public class OrderTests
    {
        // ---------------------------------------------------------------- helpers

        static TestServer server;

        /// <summary>Against a fresh server: logs in, starts a new order (the search button) and runs the test.</summary>
        static void Run(string user, string password, Action<MainForm> test)
        {
            // The using assigns the static field so a test body can reach the server and stop it.
            // Each Run disposes its server at the end, which is why the first order of several
            // tests gets serial 1001. Being static, the field only supports one Run at a time.
            using (server = new TestServer())
            {
                MainForm main = Harness.OpenMainForm(user, password);
                try
                {
                    // Each test body starts from the panel as the search button leaves it, the
                    // same step the tests repeat before every further order.
                    NewOrder(main);
                    test(main);
                }
                finally
                {
                    // Placed in finally so a failing assertion still closes the window before the
                    // server is disposed.
                    Harness.Dismiss(main);
                }
            }
        }

        /// <summary>
        /// Clicking the search button starts a new order. The Dialogs scope answers any modal box
        /// the click raises, so PerformClick can return.
        /// </summary>
        static void NewOrder(MainForm main)
        {
            using (new Dialogs())
                Harness.Get<Button>(main, "btnSearch").PerformClick();
        }

        /// <summary>Fills the order panel as a user does: side, symbol, price type, amount, then the prices (typed, then left).</summary>
        static void Fill(MainForm main, string symbol, bool buy, decimal shares, decimal price, int priceType = 0, decimal trigger = 0)
        {
            Harness.Get<RadioButton>(main, buy ? "rdoBuy" : "rdoSell").Checked = true;
            Harness.Get<ComboBox>(main, "cboSymbel").SelectedValue = symbol;
            Harness.Get<ComboBox>(main, "cboPriceType").SelectedIndex = priceType;
            Harness.Get<NumericUpDown>(main, "cboSharesAmount").Value = shares;
            // The scope covers the trigger and price handlers and the pump, so a box raised by a
            // price check is answered instead of blocking the test.
            using (new Dialogs())
            {
                // A trigger or price of 0 means the field is left alone. Market orders pass price
                // 0, and orders without a stop pass trigger 0.
                if (trigger > 0)
                {
                    Harness.Get<NumericUpDown>(main, "cboTriggerPrice").Value = trigger;
                    // Setting Value does not run the window's leave logic, so the handler is
                    // called by name, as a user's focus change would.
                    Harness.Call(main, "cboTriggerPrice_Leave", null, EventArgs.Empty);
                }
                if (price > 0)
                {
                    Harness.Get<NumericUpDown>(main, "cboPrice").Value = price;
                    // A key-up with a digit key copies typing, so the handlers run as they would
                    // for a typed price. The leave handler then rounds the price, for example
                    // 42.127 to 42.13 for GAMA.
                    Harness.Call(main, "cboPrice_KeyUp", null, new KeyEventArgs(Keys.D0));
                    Harness.Call(main, "cboPrice_Leave", null, EventArgs.Empty);
                }
                // Pumps for 100 ms inside the scope, so anything the window posts after these
                // handlers, and any box it raises, has run before Fill returns.
                Harness.Pump(100);
            }
        }

        /// <summary>Clicks Send, answering every box with its first button; returns the boxes' texts.</summary>
        static List<string> Send(MainForm main, Func<Form, bool> forms = null)
        {
            // The forms callback lets a test handle child windows itself; with null, the scope
            // deals with them alone.
            using (Dialogs d = new Dialogs(forms))
            {
                Harness.Get<Button>(main, "btnSend").PerformClick();
                // Messages holds the texts of the boxes shown during the click, in order. A plain
                // send shows one box, the confirmation; with the server stopped it shows two, the
                // confirmation and then the error.
                return d.Messages;
            }
        }

        /// <summary>
        /// Returns the serial of the new order, read from the last grid row, so it relies on a
        /// newly sent order being listed last.
        /// </summary>
        static string Place(MainForm main, string symbol, bool buy, decimal shares, decimal price)
        {
            NewOrder(main);
            Fill(main, symbol, buy, shares, price);
            Send(main);
            return Orders(main).Last().SL_NO;
        }

        static List<dgvOrder> Orders(MainForm main, string grid = "lstOrders")
        {
            // Reads the dgvOrder bound to each row, so the list follows the grid's current sort.
            // ToList takes a snapshot that later refreshes do not change.
            return Harness.Get<DataGridView>(main, grid).Rows.Cast<DataGridViewRow>().Select(r => (dgvOrder)r.DataBoundItem).ToList();
        }

        static dgvOrder Order(MainForm main, string slNo, string grid = "lstOrders")
        {
            // Single throws when the serial is missing or listed twice, so each lookup also
            // asserts that the order is shown exactly once.
            return Orders(main, grid).Single(o => o.SL_NO == slNo);
        }

        static void Select(MainForm main, string slNo, string grid = "lstOrders")
        {
            DataGridView view = Harness.Get<DataGridView>(main, grid);
            // Clearing first leaves only the matching rows selected, so handlers that act on the
            // selection, such as cancel and modify, reach this order alone.
            view.ClearSelection();
            foreach (DataGridViewRow row in view.Rows)
                if (((dgvOrder)row.DataBoundItem).SL_NO == slNo)
                    row.Selected = true;
        }

        static string Text(Control owner, string label)
        {
            // The owner can be the main window or a child window passed to a Dialogs callback.
            return Harness.Get<Control>(owner, label).Text;
        }

        static string Lang(MainForm main, string key)
        {
            // OutLangData gives the text for the key in the current language, so assertions stay
            // right after the English menu item is used.
            return Harness.Get<clsConfiguration>(main, "config").OutLangData(key);
        }

        static void Refresh(MainForm main)
        {
            // The refresh goes through the button inside a Dialogs scope, so a box raised by a
            // failed reload does not block.
            using (new Dialogs())
                Harness.Get<Button>(main, "btnRefresh").PerformClick();
        }

        // ---------------------------------------------------------------- the jobs

        [Fact]
        public void NewOrderIsConfirmedSentAndListedWithTheServersSerial()
        {
            // Places one ALFA buy for inv1, then checks the confirmation, the listed row, and the
            // panel that is kept after a failed send.
            Run("inv1", "inv123", main =>
            {
                Fill(main, "ALFA", true, 100, 17.00m);
                List<string> boxes = Send(main);
                string confirm = Assert.Single(boxes);
                // 100 × 17.00 = 1,700.00. Adding the minimum commission of 30 gives the total of
                // 1,730.00.
                Assert.Contains("1,700.00", confirm);
                Assert.Contains("1,730.00", confirm);
                dgvOrder order = Assert.Single(Orders(main));
                // The first order on a fresh server gets serial 1001.
                Assert.Equal("1001", order.SL_NO);
                Assert.Equal("ALFA", order.CmpCode);
                Assert.Equal("100", order.ShrsNo);
                // The grid lists the price without trailing zeros, so 17.00 appears as "17".
                Assert.Equal("17", order.ShrPrc);
                Assert.Equal("OPN", order.Status);

                // With the server gone, an error follows the confirmation and the order panel is kept.
                NewOrder(main);
                Fill(main, "ALFA", true, 50, 17.00m);
                // The refresh timer is stopped before the server, so that only the send reaches
                // the stopped server while the boxes are counted.
                Harness.Get<Timer>(main, "tmrRefreshOrders").Stop();
                server.Server.Stop();
                Assert.Equal(2, Send(main).Count);
                // The amount of 50 entered for the failed order is still in the panel.
                Assert.Equal(50, Harness.Get<NumericUpDown>(main, "cboSharesAmount").Value);
            });
        }

        /// <summary>
        /// Loads a listed order by double-click and amends it. The panel is released after a
        /// successful amend and keeps the order after a failed one.
        /// </summary>
        [Fact]
        public void DoubleClickedOrderIsAmended()
        {
            Run("inv1", "inv123", main =>
            {
                string slNo = Place(main, "ALFA", true, 100, 17.00m);
                Select(main, slNo);
                using (new Dialogs())
                    Harness.Call(main, "lstOrders_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 0));
                // _SERIAL_NUMBER holds the serial of the loaded order. While it is set, a send
                // amends that order instead of placing a new one.
                Assert.Equal(slNo, Harness.Get<string>(main, "_SERIAL_NUMBER"));
                Assert.Equal(100, Harness.Get<NumericUpDown>(main, "cboSharesAmount").Value);
                Assert.Equal(17.00m, Harness.Get<NumericUpDown>(main, "cboPrice").Value);
                // The client name label is filled for inv1 when the order loads.
                Assert.Equal("أحمد علي الكبيسي", Text(main, "lblClientNameVV"));

                Fill(main, "ALFA", true, 200, 16.90m);
                // With a serial loaded, the single box carries the UpdateOrder text, not the
                // new-order confirmation.
                Assert.Contains(Lang(main, "UpdateOrder"), Assert.Single(Send(main)));
                Assert.Equal("200", Order(main, slNo).ShrsNo);
                Assert.Equal("16.9", Order(main, slNo).ShrPrc);
                // A successful amend empties the serial, so the panel no longer holds the order.
                Assert.Equal("", Harness.Get<string>(main, "_SERIAL_NUMBER"));

                // With the server gone, the amend shows an error after the confirmation and the order stays loaded.
                Select(main, slNo);
                using (new Dialogs())
                    Harness.Call(main, "lstOrders_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 0));
                // The amend is filled before the server stops, so only the send itself fails.
                Fill(main, "ALFA", true, 300, 16.80m);
                Harness.Get<Timer>(main, "tmrRefreshOrders").Stop();
                server.Server.Stop();
                Assert.Equal(2, Send(main).Count);
                Assert.Equal(slNo, Harness.Get<string>(main, "_SERIAL_NUMBER"));
            });
        }

        /// <summary>
        /// The sell executes at once and becomes COMP, while the buy stays open; only the open
        /// order can be cancelled.
        /// </summary>
        [Fact]
        public void SelectedOrderIsCancelledAndAFinishedOneIsRefused()
        {
            Run("inv1", "inv123", main =>
            {
                // This BETA sell at 8.10 executes on placing.
                // OrderStatusShowsTheStateAndExecutions shows it filled as 100 at 8.25.
                string executed = Place(main, "BETA", false, 100, 8.10m);
                string open = Place(main, "ALFA", true, 100, 17.00m);
                Assert.Equal("COMP", Order(main, executed).Status);

                Select(main, open);
                using (Dialogs d = new Dialogs())
                {
                    Harness.Get<Button>(main, "btnCancelOrder").PerformClick();
                    // The one box contains the CancelOrder text, after which the order lists as
                    // CAN.
                    Assert.Contains(Lang(main, "CancelOrder"), Assert.Single(d.Messages));
                }
                Assert.Equal("CAN", Order(main, open).Status);

                Select(main, executed);
                using (Dialogs d = new Dialogs())
                {
                    Harness.Get<Button>(main, "btnCancelOrder").PerformClick();
                    // Cancelling an executed order shows only MSG2's text and leaves its status as
                    // COMP.
                    Assert.Equal(new[] { Lang(main, "MSG2") }, d.Messages);
                }
                Assert.Equal("COMP", Order(main, executed).Status);

                // A bulk cancel with the server gone shows the error alone, not as the notice of the send.
                Harness.Get<Timer>(main, "tmrRefreshOrders").Stop();
                // The timer is stopped first, as in the other failure cases, so the only call to
                // the stopped server is the bulk cancel.
                server.Server.Stop();
                // The bulk-cancel window is built directly from the configuration, the login date,
                // the orders to cancel, and their serials wrapped in SL_NO tags.
                using (Dialogs d = new Dialogs())
                using (frmMultyCancelConfirmNew confirm = new frmMultyCancelConfirmNew(Harness.Get<clsConfiguration>(main, "config"),
                    Harness.Get<string>(main, "_LOGIN_DATE"), new List<dgvOrder> { Order(main, open) }, "<SL_NO>" + open + "</SL_NO>"))
                {
                    Harness.Call(confirm, "btnContinue_Click", null, EventArgs.Empty);
                    Assert.Single(d.Messages);
                    // The one box shown has an empty caption.
                    Assert.Equal(new[] { "" }, d.Captions);
                }
            });
        }

        [Fact]
        public void OrderStatusShowsTheStateAndExecutions()
        {
            // Opens the status window for an executed sell and reads its state and executions,
            // first in Arabic and then in English.
            Run("inv1", "inv123", main =>
            {
                string slNo = Place(main, "BETA", false, 100, 8.10m);
                Select(main, slNo);
                string state = null;
                string[] execution = null;
                // The callback reads the status window while it is open and returns false without
                // clicking anything.
                using (new Dialogs(form =>
                {
                    state = Text(form, "lblState");
                    // SubItems 2 and 3 are the volume and price columns, as the English headers
                    // below show, so each execution reads as "volume@price".
                    execution = Harness.Get<ListView>(form, "lstExecutions").Items.Cast<ListViewItem>()
                        .Select(i => i.SubItems[2].Text + "@" + i.SubItems[3].Text).ToArray();
                    return false;
                }))
                    Harness.Call(main, "menuItem24_Click", null, EventArgs.Empty);
                // The state label holds the grid row's StateDesc and the executed quantity.
                Assert.Contains(Order(main, slNo).StateDesc, state);
                Assert.Contains("100", state);
                // One execution of 100 at 8.25, a higher price than the 8.10 the sell asked for.
                Assert.Equal(new[] { "100@8.25" }, execution);

                // In English the window's texts follow.
                string[] headers = null;
                // The English menu item switches the language; any box it raises is answered.
                using (new Dialogs())
                    Harness.Get<ToolStripMenuItem>(main, "mnuEnglish").PerformClick();
                using (new Dialogs(form =>
                {
                    state = Text(form, "lblState");
                    headers = Harness.Get<ListView>(form, "lstExecutions").Columns.Cast<ColumnHeader>().Select(c => c.Text).ToArray();
                    return false;
                }))
                    Harness.Call(main, "menuItem24_Click", null, EventArgs.Empty);
                Assert.StartsWith("Status : ", state);
                Assert.Contains("Executed qty : 100", state);
                Assert.Equal(new[] { "Date", "Time", "Volume", "Price" }, headers);
            });
        }

        [Fact]
        public void FundedClientsOrderIsSentWithoutAnErrorBox()
        {
            // A funded client's order must not raise a box starting with "error in block", either
            // while filling or while sending.
            Run("credit1", "crd123", main =>
            {
                List<string> boxes;
                using (Dialogs d = new Dialogs())
                {
                    Fill(main, "ALFA", true, 100, 17.00m);
                    // The outer scope gathers the boxes raised by Fill, and the send's boxes are
                    // appended, so both steps are checked.
                    boxes = d.Messages.Concat(Send(main)).ToList();
                }
                Assert.DoesNotContain(boxes, box => box.StartsWith("error in block"));
                dgvOrder order = Assert.Single(Orders(main));
                // credit1 places its order for NIN 3001.
                Assert.Equal("3001 ALFA 100", order.NIN + " " + order.CmpCode + " " + order.ShrsNo);
            });
        }

        [Fact]
        public void OrdersListFollowsTheDateActiveOnlyRefreshAndSorting()
        {
            Run("broker1", "brk123", main =>
            {
                string first = Place(main, "ALFA", true, 10, 17.00m);
                string second = Place(main, "GAMA", true, 10, 41.00m);
                NewOrder(main);

                CheckBox active = Harness.Get<CheckBox>(main, "chkActiveOrders");
                DateTimePicker date = Harness.Get<DateTimePicker>(main, "dateTimePicker1");
                active.Checked = false;
                // With active-only off and yesterday's date, nothing is listed, because both
                // orders were placed today.
                date.Value = DateTime.Today.AddDays(-1);
                Refresh(main);
                Assert.Empty(Orders(main));
                date.Value = DateTime.Today;
                Refresh(main);
                Assert.Equal(2, Orders(main).Count);
                // Active orders ignore the date.
                date.Value = DateTime.Today.AddDays(-1);
                active.Checked = true;
                // Ticking active-only disables the date picker, and the next refresh lists both
                // orders even though yesterday is still set.
                Assert.False(date.Enabled);
                Refresh(main);
                Assert.Equal(2, Orders(main).Count);

                // A column sort survives the refresh.
                DataGridView grid = Harness.Get<DataGridView>(main, "lstOrders");
                // The serial column is sorted descending. After the refresh, the second order,
                // with the higher serial, still comes first.
                grid.Sort(grid.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == "SL_NO"), System.ComponentModel.ListSortDirection.Descending);
                Refresh(main);
                Assert.Equal(new[] { second, first }, Orders(main).Select(o => o.SL_NO));

                // Auto refresh is on at start; off, a change made elsewhere shows only on refresh.
                CheckBox auto = Harness.Get<CheckBox>(main, "chkAutoRefresh");
                Assert.True(auto.Checked);
                auto.Checked = false;
                clsConfiguration config = Harness.Get<clsConfiguration>(main, "config");
                // clsOrders cancels the first order directly on the server, outside the window,
                // using a fixed date string. An empty result means the cancel succeeded.
                Assert.Equal("", new clsOrders().CancelOrder(config, config.MSG_CANCEL_ORDER, first, config.strLoginID, config._VERSION_NUMBER, "01/01/2025"));
                // Waits 4500 ms, long enough for an automatic refresh, as the all-clients test
                // also relies on. An order still shown as OPN therefore proves auto refresh is
                // off.
                Harness.Pump(4500);
                Assert.Equal("OPN", Order(main, first).Status);
                Refresh(main);
                // Only the manual refresh shows the cancel.
                Assert.Equal("CAN", Order(main, first).Status);
            });
        }

        [Fact]
        public void QuickOrderFromTheCompaniesMenuBuysAndSells()
        {
            // Sends quick orders from the companies grid's context menu. The main window is
            // checked as enabled after each one.
            Run("broker1", "brk123", main =>
            {
                DataGridView companies = Harness.Get<DataGridView>(main, "dgdCompanies");
                // Row 2 of the companies grid is GAMA. The pump lets the window handle the new
                // current cell before the menu is used.
                companies.CurrentCell = companies.Rows[2].Cells[0];
                Harness.Pump(200);
                string[] seen = null;
                Func<Form, bool> answer = form =>
                {
                    // Any form other than the quick-order window is left to the scope by returning
                    // false.
                    if (!(form is frmOrderFromFlyNew))
                        return false;
                    // Records the side label, the symbol label and the price shown by the
                    // quick-order window.
                    seen = new[] { Text(form, "lblOrderTypeV"), Text(form, "lblSymbeleV"), Harness.Get<NumericUpDown>(form, "cboPrice").Value.ToString() };
                    // Only the buy side, whose label is "شراء", gets an amount and a submit; a
                    // sell window is returned as false and nothing is sent.
                    if (seen[0] != "شراء")
                        return false;
                    Harness.Get<NumericUpDown>(form, "cboSharesAmount").Value = 50;
                    // Clicked after this answer, so the boxes it opens are answered too.
                    form.BeginInvoke((Action)(() => Harness.Get<Button>(form, "btnSubmit").PerformClick()));
                    return true;
                };
                // The sell item at the upper limit opens a sell (closed unsent) ...
                using (new Dialogs(answer))
                    Harness.Get<ToolStripMenuItem>(main, "menuItem2").PerformClick();
                // The sell opened at GAMA's upper limit, 45.65, and no order was listed.
                Assert.Equal(new[] { "بيع", "GAMA", "45.65" }, seen);
                Assert.Empty(Orders(main));
                // ... its twin in the buy submenu a buy, sent.
                using (new Dialogs(answer))
                    Harness.Get<ToolStripMenuItem>(main, "menuItem6").PerformClick();
                Assert.Equal(new[] { "شراء", "GAMA", "45.65" }, seen);
                dgvOrder order = Assert.Single(Orders(main));
                Assert.Equal("GAMA", order.CmpCode);
                Assert.Equal("50", order.ShrsNo);
                // The buy went out as 50 shares at 45.65.
                Assert.Equal("45.65", order.ShrPrc);
                // The window that sent it is closed, so the main window takes the next one: BETA at
                // its lower limit, a price below 10, stays a limit order at that price.
                Assert.True(main.Enabled);
                // Row 1 is BETA.
                companies.CurrentCell = companies.Rows[1].Cells[0];
                Harness.Pump(200);
                using (new Dialogs(answer))
                    Harness.Get<ToolStripMenuItem>(main, "menuItem8").PerformClick();
                // Below 10 the price shows three decimals, so BETA's lower limit of 7.47 reads
                // "7.470".
                Assert.Equal(new[] { "شراء", "BETA", "7.470" }, seen);
                Assert.True(main.Enabled);
                order = Orders(main).Single(o => o.CmpCode == "BETA");
                Assert.Equal("7.47", order.ShrPrc);
                // OPN means the order is waiting and has not executed.
                Assert.Equal("OPN", order.Status);
            });
        }

        [Fact]
        public void DoubleClickInTheMarketDepthTakesItsPrice()
        {
            // Takes a price from the market depth by double-clicking it.
            Run("broker1", "brk123", main =>
            {
                // A buy at 17.05 puts a top row on ALFA's buy depth.
                Place(main, "ALFA", true, 10, 17.05m);
                NewOrder(main);
                // A sell with price 0 leaves the price field alone, so only the depth click sets
                // it.
                Fill(main, "ALFA", false, 10, 0);
                ListView depth = Harness.Get<ListView>(main, "lstMarketPriceBuy");
                Assert.Equal("17.05", depth.Items[0].SubItems[1].Text);
                depth.Items[0].Selected = true;
                // A click count of 2 makes this MouseDown a double-click, and the depth list is
                // passed as the sender.
                Harness.Call(main, "lstMarketOrderBuy_MouseDown", depth, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                // SubItems[1] is the price column, and its 17.05 becomes the panel's price.
                Assert.Equal(17.05m, Harness.Get<NumericUpDown>(main, "cboPrice").Value);
            });
        }

        [Fact]
        public void OneOrderForSeveralClientsIsConfirmedSavedAndListed()
        {
            // Sends one GAMA buy for two clients in two rounds, then finds all four orders in the
            // all-clients grid.
            Run("broker1", "brk123", main =>
            {
                // Twice: the confirmation window closes itself, and the main window takes the second.
                for (int round = 0; round < 2; round++)
                {
                    using (new Dialogs(form =>
                    {
                        // The first two clients, 2001 and 2002, are ticked before continuing.
                        CheckedListBox nins = Harness.Get<CheckedListBox>(form, "lstNins");
                        nins.SetItemChecked(0, true);
                        nins.SetItemChecked(1, true);
                        Harness.Get<Button>(form, "btnContinue").PerformClick();
                        return true;
                    }))
                        Harness.Get<Button>(main, "btnMultyOrder").PerformClick();
                    Fill(main, "GAMA", true, 10, 42.00m);

                    string[] confirmed = null, results = null;
                    List<string> boxes = Send(main, form =>
                    {
                        // The confirmation window lists the NINs about to be sent. The callback
                        // reads them and then continues itself.
                        if (form is frmMultyConfirmNew)
                        {
                            confirmed = Harness.Get<DataGridView>(form, "lstOrder").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["clmNin"].Value.ToString()).ToArray();
                            Harness.Get<Button>(form, "btnContinue").PerformClick();
                            return true;
                        }
                        // Any other form is the result window, where each row reads as NIN, result
                        // text and serial.
                        results = Harness.Get<ListView>(form, "lstResult").Items.Cast<ListViewItem>()
                            .Select(i => i.Text + "," + i.SubItems[1].Text + "," + i.SubItems[2].Text).ToArray();
                        return false;
                    });
                    // No message box appears during the send.
                    Assert.Empty(boxes);
                    Assert.Equal(new[] { "2001", "2002" }, confirmed);
                    // Each round places two orders, so serials are 1001 and 1002 in round 0, then
                    // 1003 and 1004 in round 1, which is 1001 + 2 × round and 1002 + 2 × round.
                    Assert.Equal(new[] { "2001,مقبول," + (1001 + 2 * round), "2002,مقبول," + (1002 + 2 * round) }, results);
                    Assert.True(main.Enabled);
                }

                // The all-clients tab shows both on its next automatic refresh.
                using (new Dialogs())
                {
                    // Tab 1 is the all-clients tab, whose grid is lstOrdersByUser.
                    Harness.Get<TabControl>(main, "tabControl1").SelectedIndex = 1;
                    Harness.Pump(4500);
                }
                // The texts are sorted because the grid's row order is not asserted; two rounds
                // give each client two rows.
                Assert.Equal(new[] { "2001 GAMA 10", "2001 GAMA 10", "2002 GAMA 10", "2002 GAMA 10" }, Orders(main, "lstOrdersByUser").Select(o => o.NIN + " " + o.CmpCode + " " + o.ShrsNo).OrderBy(s => s));
            });
        }

        [Fact]
        public void QuickOrderForSeveralClientsShowsTheirResults()
        {
            // Switches to English, ticks two clients, and sends a quick ALFA buy from the
            // companies menu for both.
            Run("broker1", "brk123", main =>
            {
                using (new Dialogs())
                    Harness.Get<ToolStripMenuItem>(main, "mnuEnglish").PerformClick();
                using (new Dialogs(form =>
                {
                    // Item 2 is ticked before item 1, yet the results list 2002 before 2003.
                    Harness.Get<CheckedListBox>(form, "lstNins").SetItemChecked(2, true);
                    Harness.Get<CheckedListBox>(form, "lstNins").SetItemChecked(1, true);
                    Harness.Get<Button>(form, "btnContinue").PerformClick();
                    return true;
                }))
                    Harness.Get<Button>(main, "btnMultyOrder").PerformClick();
                DataGridView companies = Harness.Get<DataGridView>(main, "dgdCompanies");
                // Row 0 is ALFA.
                companies.CurrentCell = companies.Rows[0].Cells[0];
                Harness.Pump(200);
                string[] results = null, headers = null;
                using (new Dialogs(form =>
                {
                    if (form is frmOrderFromFlyNew)
                    {
                        Harness.Get<NumericUpDown>(form, "cboSharesAmount").Value = 1000;
                        form.BeginInvoke((Action)(() => Harness.Get<Button>(form, "btnSubmit").PerformClick()));
                        return true;
                    }
                    results = Harness.Get<ListView>(form, "lstResult").Items.Cast<ListViewItem>()
                        .Select(i => i.Text + "," + i.SubItems[1].Text + "," + i.SubItems[2].Text).ToArray();
                    // The column headers are collected together with the result window's own
                    // title.
                    headers = Harness.Get<ListView>(form, "lstResult").Columns.Cast<ColumnHeader>().Select(c => c.Text).Concat(new[] { form.Text }).ToArray();
                    return false;
                }))
                    Harness.Get<ToolStripMenuItem>(main, "menuItem6").PerformClick();
                // 1,000 ALFA at the upper limit (19.14) is more than 2003's 10,000 allows.
                Assert.Equal(2, results.Length);
                // 2002 is accepted with serial 1001, the first serial on this server.
                Assert.Equal("2002,Accepted,1001", results[0]);
                Assert.StartsWith("2003,Rejected,", results[1]);
                Assert.Equal(new[] { "Investor number", "Status", "Order no.", "Rejection reason", "Send the order to the market" }, headers);
            });
        }

        // ---------------------------------------------------------------- the rules they rest on

        [Fact]
        public void CommissionAndTotals()
        {
            // Reads value, commission and total from the panel labels after each fill.
            Run("broker1", "brk123", main =>
            {
                Func<string[]> figures = () => new[] { Text(main, "lblSharesPriceV"), Text(main, "lblCommisionV"), Text(main, "lblTotalPriceV") };
                // Buy with all the balance (250,000): the most shares it covers with their commission.
                Fill(main, "GAMA", true, 0, 42.00m);
                using (new Dialogs())
                    Harness.Get<Button>(main, "btnButAllAmount").PerformClick();
                // 249,606.00 is 5,943 × 42.00, and 0.15% of it rounds to 374.41, for a total of
                // 249,980.41. One more share would make 249,648.00 + 374.47 = 250,022.47, which is
                // over the balance.
                Assert.Equal(new[] { "249,606.00", "374.41", "249,980.41" }, figures());
                // Shares: the configured rate, at least 30; a buy adds the commission, a sell takes it off.
                Fill(main, "ALFA", true, 100, 17.00m);
                // 0.15% of 1,700.00 is 2.55, below the minimum, so the commission is 30.
                Assert.Equal(new[] { "1,700.00", "30", "1,730.00" }, figures());
                Fill(main, "ALFA", true, 10000, 17.50m);
                // 0.15% of 175,000.00 is 262.50, which is above the minimum.
                Assert.Equal(new[] { "175,000.00", "262.50", "175,262.50" }, figures());
                Fill(main, "ALFA", false, 10000, 17.50m);
                // The sell subtracts the same commission: 175,000.00 − 262.50 = 174,737.50.
                Assert.Equal(new[] { "175,000.00", "262.50", "174,737.50" }, figures());
                // Market orders are valued at the band edge: the upper limit for a buy, the lower for a sell.
                Fill(main, "ALFA", true, 10, 0, 1);
                // 10 × 19.14, ALFA's upper limit, is 191.40; adding 30 gives 221.40.
                Assert.Equal(new[] { "191.40", "30", "221.40" }, figures());
                Fill(main, "ALFA", false, 10, 0, 1);
                // 10 × 15.66, the lower limit, is 156.60; subtracting 30 gives 126.60.
                Assert.Equal(new[] { "156.60", "30", "126.60" }, figures());
                // Sukuk: price as a percent of the face value, their own rate with no minimum, accrued profit added.
                Fill(main, "SUK30", false, 100, 99.50m);
                // 100 × 99.50% of a face value of 100 is 9,950.00, and 0.1% of that is 9.95. For
                // the sell, 9,950.00 − 9.95 + 52.40 accrued = 9,992.45.
                Assert.Equal(new[] { "9,950.00", "9.95", "9,992.45" }, figures());
                Assert.Equal("52.40", Text(main, "lblAccruedValueV"));
            });
        }

        [Fact]
        public void PriceTypesGoToTheServerAsTheirOrderKinds()
        {
            Run("inv1", "inv123", main =>
            {
                // Price type index 1 is a market order, 2 is a stop with a trigger only, and 3 is
                // a stop-limit with both a trigger and a price.
                Fill(main, "ALFA", true, 10, 0, 1);
                Send(main);
                NewOrder(main);
                Fill(main, "ALFA", false, 10, 0, 2, 17.00m);
                Send(main);
                NewOrder(main);
                Fill(main, "ALFA", true, 10, 18.20m, 3, 18.00m);
                Send(main);
                // Kind (1 market, 3 stop, 4 stop-limit), trigger, price (-1 = market) and state: the market buy executed.
                Assert.Equal(new[] { "1 0 -1 COMP", "3 17 -1 OPN", "4 18 18.2 OPN" }, Orders(main).Select(o => o.FixType + " " + o.StopPrice + " " + o.ShrPrc + " " + o.Status));
            });
        }

        [Fact]
        public void PriceStepsAndDecimals()
        {
            Run("inv1", "inv123", main =>
            {
                NumericUpDown price = Harness.Get<NumericUpDown>(main, "cboPrice");
                // step fills with price 0, sets the price directly, runs the action, and returns
                // the shown text, whose decimals reveal the tick that was used.
                Func<string, decimal, Action, string> step = (symbol, from, act) =>
                {
                    Fill(main, symbol, true, 10, 0);
                    price.Value = from;
                    act();
                    return price.Text;
                };
                // Arrow keys are sent through the KeyDown handler.
                Action keyUp = () => Harness.Call(main, "cboPrice_KeyDown", null, new KeyEventArgs(Keys.Up));
                Action keyDown = () => Harness.Call(main, "cboPrice_KeyDown", null, new KeyEventArgs(Keys.Down));
                // Below 10 the tick is 0.001 with three decimals shown, from 10 up 0.01 with two; arrow keys and spin buttons agree.
                Assert.Equal("10.000", step("BETA", 9.999m, keyUp));
                Assert.Equal("10.01", step("BETA", 10.00m, keyUp));
                // Stepping down from 10.00 uses the finer tick, giving 9.999.
                Assert.Equal("9.999", step("BETA", 10.00m, keyDown));
                Assert.Equal("10.000", step("BETA", 9.999m, price.UpButton));
                Assert.Equal("10.01", step("BETA", 10.00m, price.UpButton));
                Assert.Equal("9.999", step("BETA", 10.00m, price.DownButton));
                // ETFs keep the 0.001 tick above 10.
                Assert.Equal("10.121", step("DLTF", 10.12m, keyUp));
                Assert.Equal("10.121", step("DLTF", 10.12m, price.UpButton));
                // L and D take the limit prices.
                step("DLTF", 10m, () => Harness.Call(main, "cboPrice_KeyDown", null, new KeyEventArgs(Keys.L)));
                // L sets DLTF's upper limit of 11.11, and D its lower limit of 9.09.
                Assert.Equal(11.11m, price.Value);
                step("DLTF", 10m, () => Harness.Call(main, "cboPrice_KeyDown", null, new KeyEventArgs(Keys.D)));
                Assert.Equal(9.09m, price.Value);

                // A digit past the allowed decimals is dropped: two from 10 up (not ETFs), three below.
                Func<string, string, bool> typed = (symbol, text) =>
                {
                    Fill(main, symbol, true, 10, 0);
                    price.Text = text;
                    KeyPressEventArgs press = new KeyPressEventArgs('5');
                    // KeyDown runs before KeyPress, as in WinForms. A Handled value of true means
                    // the '5' is dropped.
                    Harness.Call(main, "cboPrice_KeyDown", null, new KeyEventArgs(Keys.D5));
                    Harness.Call(main, "cboPrice_KeyPress", null, press);
                    return press.Handled;
                };
                // 42.15 followed by 5 would give three decimals, which GAMA at or above 10 does
                // not allow.
                Assert.True(typed("GAMA", "42.15"));
                // 8.155 has three decimals, which is allowed below 10.
                Assert.False(typed("BETA", "8.15"));
                // A fourth decimal below 10 is dropped.
                Assert.True(typed("BETA", "8.155"));
                Assert.False(typed("DLTF", "10.15"));
                // Leaving the price rounds it to the allowed decimals.
                Fill(main, "GAMA", true, 10, 42.127m);
                // Leaving the field rounds 42.127 to two decimals, giving 42.13.
                Assert.Equal(42.13m, price.Value);
                Fill(main, "BETA", true, 10, 8.127m);
                // Below 10, the three decimals of 8.127 are kept.
                Assert.Equal(8.127m, price.Value);
            });
        }

        [Fact]
        public void ChecksBeforeSendShowTheirMessageAndSendNothing()
        {
            // Each case sets up a faulty order, and the send must show exactly that key's text and
            // nothing else.
            Run("inv1", "inv123", main =>
            {
                NumericUpDown disclose = Harness.Get<NumericUpDown>(main, "discloseV");
                // Each case pairs a language key with the inputs that should raise it. The key's
                // text is read only after the setup runs, in the current language.
                var cases = new List<Tuple<string, Action>>
                {
                    Tuple.Create<string, Action>("MSG24", () => Harness.Get<NumericUpDown>(main, "cboSharesAmount").Value = 10),
                    Tuple.Create<string, Action>("MSG25", () => Fill(main, "ALFA", true, 0, 17.00m)),
                    Tuple.Create<string, Action>("MSG26", () => Fill(main, "ALFA", true, 10, 19.50m)),
                    Tuple.Create<string, Action>("MSG26", () => Fill(main, "ALFA", false, 10, 15.00m)),
                    Tuple.Create<string, Action>("MSG28", () => Fill(main, "ALFA", false, 10, 0, 2)),
                    Tuple.Create<string, Action>("MSG29", () => Fill(main, "ALFA", false, 10, 0, 2, 18.00m)),
                    Tuple.Create<string, Action>("MSG31", () => Fill(main, "ALFA", true, 10, 0, 2, 17.00m)),
                    Tuple.Create<string, Action>("MSG30", () => Fill(main, "ALFA", false, 10, 17.10m, 3, 17.00m)),
                    Tuple.Create<string, Action>("MSG32", () => Fill(main, "ALFA", true, 10, 17.90m, 3, 18.00m)),
                    Tuple.Create<string, Action>("MSGDISCLOSURETYPE", () => { Fill(main, "ALFA", true, 500, 0, 1); disclose.Value = 100; }),
                    Tuple.Create<string, Action>("MSGDISCLOSURELESS", () => { Fill(main, "ALFA", true, 50, 17.00m); disclose.Value = 10; }),
                    Tuple.Create<string, Action>("MSGDISCLOSUREMORE", () => { Fill(main, "ALFA", true, 100, 17.00m); disclose.Value = 200; }),
                    Tuple.Create<string, Action>("MSG27", () =>
                    {
                        Fill(main, "ALFA", true, 10, 17.00m);
                        Harness.Get<ComboBox>(main, "cbOrderValidity").SelectedValue = "6";
                        // Validity "6" with an expiry one year and two days ahead is expected to
                        // raise MSG27.
                        Harness.Get<DateTimePicker>(main, "dtpExpirationDate").Value = DateTime.Today.AddYears(1).AddDays(2);
                    }),
                    Tuple.Create<string, Action>("MSG13", () => Fill(main, "ALFA", true, 10000, 17.00m)),
                };
                foreach (var check in cases)
                {
                    // Each case starts from a new order, so no earlier case's inputs carry over.
                    NewOrder(main);
                    check.Item2();
                    Assert.Equal(new[] { Lang(main, check.Item1) }, Send(main));
                }
                Refresh(main);
                // After a refresh the grid is empty, so none of the cases reached the server.
                Assert.Empty(Orders(main));
            });
        }

        [Fact]
        public void AmendKeepsTheExpiryAndDisclosure()
        {
            // Places a BETA buy with an expiry and a disclosed volume, amends its price, and
            // checks that both values survive.
            Run("inv1", "inv123", main =>
            {
                ComboBox validity = Harness.Get<ComboBox>(main, "cbOrderValidity");
                DateTimePicker expiry = Harness.Get<DateTimePicker>(main, "dtpExpirationDate");
                NumericUpDown disclose = Harness.Get<NumericUpDown>(main, "discloseV");
                Fill(main, "BETA", true, 1000, 8.00m);
                // Validity "6" uses the expiry date set on the next line.
                validity.SelectedValue = "6";
                expiry.Value = DateTime.Today.AddDays(10);
                disclose.Value = 200;
                Send(main);
                string slNo = Orders(main).Single().SL_NO;

                // Loaded from the context menu while an order is being entered.
                NewOrder(main);
                // The order is loaded from the context menu while a new order is still in the
                // panel.
                Select(main, slNo);
                using (new Dialogs())
                    Harness.Get<ToolStripMenuItem>(main, "mitModifyOrder").PerformClick();
                // Loading fills validity, expiry and disclosure back from the listed order.
                Assert.Equal("6", validity.SelectedValue);
                Assert.Equal(DateTime.Today.AddDays(10), expiry.Value.Date);
                Assert.Equal(200, disclose.Value);
                Fill(main, "BETA", true, 1000, 7.90m);
                Send(main);
                dgvOrder order = Order(main, slNo);
                Assert.Equal("7.9", order.ShrPrc);
                // The listed expiry uses the dd-MM-yyyy format and keeps the original date.
                Assert.Equal(DateTime.Today.AddDays(10).ToString("dd-MM-yyyy"), order.ExpirationDateTime);
                // The disclosed volume of 200 is also kept after the amend.
                Assert.Equal("200", order.DisclosedVolume);
            });
        }

        [Fact]
        public void AllClientsTabAmendsAndCancelsItsSelectedOrder()
        {
            // Places orders for two clients, then loads and cancels the second one from the
            // all-clients grid.
            Run("broker1", "brk123", main =>
            {
                Place(main, "GAMA", true, 10, 41.00m);
                // The second order is placed for client 2002.
                Harness.Get<ComboBox>(main, "cboNinNum").SelectedValue = "2002";
                string other = Place(main, "ALFA", true, 10, 17.00m);
                NewOrder(main);
                using (new Dialogs())
                    Harness.Get<TabControl>(main, "tabControl1").SelectedIndex = 1;

                // Selection is made in the all-clients grid, which lists orders of every client.
                Select(main, other, "lstOrdersByUser");
                using (new Dialogs())
                    Harness.Call(main, "lstOrdersByUser_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 0));
                // Double-clicking a row in the all-clients grid loads that order into the panel in
                // the same way as the own-orders grid does.
                Assert.Equal(other, Harness.Get<string>(main, "_SERIAL_NUMBER"));
                Assert.Equal("ALFA", Harness.Get<ComboBox>(main, "cboSymbel").Text);
                Harness.Get<Button>(main, "btnOrderExit").PerformClick();

                NewOrder(main);
                Select(main, other, "lstOrdersByUser");
                using (new Dialogs())
                    Harness.Get<Button>(main, "btnCancelOrder").PerformClick();
                // The cancel button acts on the order selected in the all-clients grid.
                Assert.Equal("CAN", Order(main, other).Status);
            });
        }
    }
}
