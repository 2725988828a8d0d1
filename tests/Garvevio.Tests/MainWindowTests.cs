/*
 * Drives the main window's remaining features through the Harness helpers, without a user. Each
 * test starts a TestServer, opens MainForm through its login window, works the window's own
 * controls, menus and handlers, checks controls, the config, the registry or files, and then
 * dismisses the window. Some state outlives a single test: the favourites files named by NIN, the
 * HKCU Group\VIPOrders key, MainForm's static colour style and app settings changed through
 * TestServer.SetSetting. Tests delete or restore these in finally blocks. Actions that may open
 * windows or message boxes run inside a Dialogs scope, and its lambda is handed each such form.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Garvevio.Common;
using Garvevio.GUI;
using Garvevio.Stubs;
using Microsoft.Win32;
using Xunit;

namespace Garvevio.Tests
{
    /// <summary>
    /// The main window's remaining jobs: language, price colours, favourites, re-login, change user,
    /// exit, lost connection, shortcuts, proxy settings and the website link.
    /// </summary>
    public class MainWindowTests
    {
        /// <summary>
        /// The seed file beside the test assembly. It is used to start a second OrderServer with
        /// the same data after the first one is stopped.
        /// </summary>
        static string Seed
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.xml"); }
        }

        /// <summary>
        /// Favourites are kept per NIN in the application's startup directory, so "2001" gives
        /// &lt;startup&gt;/2001_favourites.txt. Tests delete the file before and after use so that
        /// a leftover list cannot change the row counts or order they assert.
        /// </summary>
        static string FavouritesFile(string nin)
        {
            return Path.Combine(Application.StartupPath, nin + "_favourites.txt");
        }

        /// <summary>A left click on a row of the companies grid.</summary>
        static void ClickCompany(MainForm main, int row)
        {
            // The grid's own OnMouseDown is called with a point 5 px inside the first cell of the
            // row, so the grid's hit test picks that row. The tests below show that such a click
            // both adds the company to the favourites and selects its symbol.
            DataGridView grid = Harness.Get<DataGridView>(main, "dgdCompanies");
            Rectangle cell = grid.GetCellDisplayRectangle(0, row, false);
            using (new Dialogs())
            {
                Harness.Call(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, cell.X + 5, cell.Y + 5, 0));
                // The pump lets the handlers started by the click, and any window they open inside
                // the Dialogs scope, run before the scope ends.
                Harness.Pump(200);
            }
        }

        static void Press(MainForm main, Keys key)
        {
            // The function-key commands are reached through the form's key-up handling. A
            // KeyEventArgs with only the key code, and no modifiers, is enough to run them.
            Harness.Call(main, "OnKeyUp", new KeyEventArgs(key));
        }

        /// <summary>
        /// The button and menu item are fetched once, before the switch, so the asserts show that
        /// the same controls get their texts changed in place. English turns right-to-left off and
        /// sets CurrentLanguage to 2, and Arabic turns it back on.
        /// </summary>
        [Fact]
        public void LanguageMenuSwitchesTextsAndDirection()
        {
            using (new TestServer())
            {
                MainForm main = Harness.OpenMainForm("broker1", "brk123");
                Button send = Harness.Get<Button>(main, "btnSend");
                ToolStripMenuItem file = Harness.Get<ToolStripMenuItem>(main, "mnuFile");
                using (new Dialogs())
                    Harness.Get<ToolStripMenuItem>(main, "mnuEnglish").PerformClick();
                Assert.Equal(RightToLeft.No, main.RightToLeft);
                Assert.Equal(2, Harness.Get<clsConfiguration>(main, "config").CurrentLanguage);
                Assert.Equal("Send", send.Text);
                Assert.Equal("File", file.Text);
                using (new Dialogs())
                    Harness.Get<ToolStripMenuItem>(main, "mnuArabic").PerformClick();
                Assert.Equal(RightToLeft.Yes, main.RightToLeft);
                Assert.Equal("إرسال", send.Text);
                Assert.Equal("ملف", file.Text);
                Harness.Dismiss(main);
            }
        }

        [Fact]
        public void PriceColourStyleIsKeptAcrossStarts()
        {
            using (new TestServer())
            {
                MainForm main = Harness.OpenMainForm("inv1", "inv123");
                using (new Dialogs())
                {
                    // Three colours is clicked before two, so the two-colour click is a change of
                    // style that has to be saved.
                    Harness.Call(Harness.Get<CheckBox>(main, "chkBtnThreeClrs"), "OnClick", EventArgs.Empty);
                    Harness.Call(Harness.Get<CheckBox>(main, "chkBtnTwoClrs"), "OnClick", EventArgs.Empty);
                }
                // The chosen style is stored as text under HKCU\Group\VIPOrders, which is where
                // the next start reads it from.
                Assert.Equal("TWO", Registry.CurrentUser.OpenSubKey(@"Group\VIPOrders").GetValue("PriceClrStyle"));
                Harness.Dismiss(main);
                // A new start begins with the static defaults.
                MainForm.ActivePriceColoringStyle = enumPriceColorStyle.ThreeColors;
                // The statics survive in this process after the window is gone. Resetting them to
                // the three-colour defaults makes the second open behave like a fresh start, so
                // only the registry value can bring back TWO.
                MainForm.ActivePriceColors = new PriceColorStyleThree();

                main = Harness.OpenMainForm("inv1", "inv123");
                Assert.True(Harness.Get<CheckBox>(main, "chkBtnTwoClrs").Checked);
                Assert.False(Harness.Get<CheckBox>(main, "chkBtnThreeClrs").Checked);
                // Besides the check boxes, the static colour set in use is replaced by the
                // two-colour class.
                Assert.IsType<PriceColorStyleTwo>(MainForm.ActivePriceColors);
                Harness.Dismiss(main);
            }
        }

        [Fact]
        public void PriceTickDirectionChoosesTheStyleColour()
        {
            using (TestServer server = new TestServer())
            {
                // GAMA's close is made equal to its last price: ALFA is up, BETA down, GAMA level.
                object gama = Harness.Get<IDictionary>(server.Server, "instruments")["GAMA"];
                // The server's instrument record is changed by reflection: GAMA's Close field is
                // copied from its Last field, so GAMA shows no change. ALFA stays up and BETA
                // stays down.
                gama.GetType().GetField("Close").SetValue(gama, gama.GetType().GetField("Last").GetValue(gama));
                // broker1's favourites are those of NIN 2001. Starting without that file makes the
                // three clicks below give exactly three rows, in click order.
                File.Delete(FavouritesFile("2001"));
                MainForm main = Harness.OpenMainForm("broker1", "brk123");
                try
                {
                    // Rows 0, 1 and 2 are ALFA, BETA and GAMA, so the favourite rows come out as
                    // up, down and level.
                    ClickCompany(main, 0);
                    ClickCompany(main, 1);
                    ClickCompany(main, 2);
                    ListView favourites = Harness.Get<ListView>(main, "lstSharesInfo");
                    using (new Dialogs())
                    {
                        Harness.Call(Harness.Get<CheckBox>(main, "chkBtnThreeClrs"), "OnClick", EventArgs.Empty);
                        // Three-colour style: up is green, down is red and level is blue.
                        Assert.Equal(new[] { Color.Green, Color.Red, Color.Blue }, RowColours(favourites));
                        Harness.Call(Harness.Get<CheckBox>(main, "chkBtnTwoClrs"), "OnClick", EventArgs.Empty);
                        // Two-colour style keeps green and red but shows a level price as white,
                        // which is the row colour the style picks when there is no move either
                        // way.
                        Assert.Equal(new[] { Color.Green, Color.Red, Color.White }, RowColours(favourites));
                    }
                    // The market index fell: its sign is drawn in the down colour.
                    Assert.Equal(Color.Red.ToArgb(), Harness.Get<Label>(main, "lblChangePerSignV").ForeColor.ToArgb());
                }
                finally
                {
                    File.Delete(FavouritesFile("2001"));
                }
                Harness.Dismiss(main);
            }
        }

        /// <summary>The rows' back colours, as named colours where they match one.</summary>
        static Color[] RowColours(ListView list)
        {
            // Color equality also compares names, so Color.Green does not equal a Color.FromArgb
            // with the same value. Each row's back colour is therefore matched by ARGB against the
            // named colours.
            Color[] colours = new Color[list.Items.Count];
            for (int i = 0; i < colours.Length; i++)
                foreach (Color named in new[] { Color.Green, Color.Red, Color.Blue, Color.White, list.Items[i].BackColor })
                    if (named.ToArgb() == list.Items[i].BackColor.ToArgb())
                    {
                        // The row's own colour is last in the candidate list, so a row matching no
                        // named colour keeps its real value instead of Color.Empty. For example, a
                        // row of ARGB FF008000 is stored as Color.Green, and Assert.Equal then
                        // compares named colours.
                        colours[i] = named;
                        break;
                    }
            return colours;
        }

        [Fact]
        public void FavouriteIsAddedFromTheGridSelectedAndDeleted()
        {
            using (new TestServer())
            {
                // inv1 is NIN 1001.
                File.Delete(FavouritesFile("1001"));
                MainForm main = Harness.OpenMainForm("inv1", "inv123");
                try
                {
                    ListView favourites = Harness.Get<ListView>(main, "lstSharesInfo");
                    ComboBox symbol = Harness.Get<ComboBox>(main, "cboSymbel");
                    ClickCompany(main, 1);
                    ClickCompany(main, 0);
                    // The file gets the codes in click order, BETA then ALFA. The combo box
                    // follows the last click.
                    Assert.Equal(new[] { "BETA", "ALFA" }, File.ReadAllLines(FavouritesFile("1001")));
                    Assert.Equal("ALFA", symbol.SelectedValue);

                    favourites.SelectedIndices.Clear();
                    // The first favourite, BETA, becomes the only selected row, so the two menu
                    // commands act on it.
                    favourites.Items[0].Selected = true;
                    using (new Dialogs())
                        Harness.Get<ToolStripMenuItem>(main, "menuItem11").PerformClick();
                    // menuItem11 puts the selected favourite's code into the order symbol box.
                    Assert.Equal("BETA", symbol.SelectedValue);
                    // menuItem10 removes the selected favourite from the list and rewrites the
                    // file. One row, ALFA, is left on screen and in the file.
                    Harness.Get<ToolStripMenuItem>(main, "menuItem10").PerformClick();
                    Assert.Equal(1, favourites.Items.Count);
                    Assert.Equal(new[] { "ALFA" }, File.ReadAllLines(FavouritesFile("1001")));
                }
                finally
                {
                    File.Delete(FavouritesFile("1001"));
                }
                Harness.Dismiss(main);
            }
        }

        [Fact]
        public void FavouritesFileIsReloadedForItsNinOnly()
        {
            using (new TestServer())
            {
                // The list has a duplicate GAMA and a code, NONE, that the server does not know.
                // The asserts below show three rows: the second GAMA is dropped and NONE is kept.
                File.WriteAllLines(FavouritesFile("2001"), new[] { "GAMA", "ALFA", "GAMA", "NONE" });
                File.Delete(FavouritesFile("1001"));
                try
                {
                    MainForm main = Harness.OpenMainForm("broker1", "brk123");
                    ListView favourites = Harness.Get<ListView>(main, "lstSharesInfo");
                    Assert.Equal(3, favourites.Items.Count);
                    // Sub-item 9 holds the code and sub-item 2 a price figure. GAMA's figure is
                    // 42.00.
                    Assert.Equal("GAMA", favourites.Items[0].SubItems[9].Text);
                    Assert.Equal("42.00", favourites.Items[0].SubItems[2].Text);
                    Assert.Equal("ALFA", favourites.Items[1].SubItems[9].Text);
                    // A code the server has no details for gets empty figures, not ALFA's.
                    Assert.Equal("", favourites.Items[2].SubItems[2].Text);
                    Harness.Dismiss(main);

                    main = Harness.OpenMainForm("inv1", "inv123");
                    // The file of NIN 2001 is not read for inv1, whose NIN 1001 has no file, so
                    // its list is empty.
                    Assert.Equal(0, Harness.Get<ListView>(main, "lstSharesInfo").Items.Count);
                    Harness.Dismiss(main);
                }
                finally
                {
                    File.Delete(FavouritesFile("2001"));
                }
            }
        }

        [Fact]
        public void ReloginLogsInAnotherUser()
        {
            using (new TestServer())
            {
                MainForm main = Harness.OpenMainForm("broker1", "brk123");
                // The relogin menu opens the login window again. The Dialogs handler logs in as
                // credit1, whose NIN is 3001, and the main window must still be shown and enabled
                // afterwards.
                using (new Dialogs(form => Harness.LogIn(form, "credit1", "crd123")))
                    Harness.Get<ToolStripMenuItem>(main, "mnuRelogin").PerformClick();
                Assert.Equal("credit1", Harness.Get<clsConfiguration>(main, "config").strLoginID);
                Assert.Equal("3001", Harness.Get<ComboBox>(main, "cboNinNum").Text);
                Assert.True(main.Visible);
                Assert.True(main.Enabled);
                Harness.Dismiss(main);
            }
        }

        [Fact]
        public void ChangeUserLogsInByNinWithoutPassword()
        {
            using (new TestServer())
            {
                // With the password check switched off, the login accepts a name alone, so "-" is
                // never checked. The finally block switches the check back on for the other tests.
                TestServer.SetSetting("strChkPsword", "false");
                try
                {
                    // The name-only login: its window has to close itself when the user gets in.
                    bool loginClosed = false;
                    MainForm main;
                    using (new Dialogs(form =>
                    {
                        Harness.LogIn(form, "inv1", "-");
                        // loginClosed records whether the login window hid itself once Go was
                        // pressed. The handler returns false, so the window's own closing is what
                        // gets checked.
                        loginClosed = !form.Visible;
                        return false;
                    }))
                        main = new MainForm();
                    main.Show();
                    Harness.Pump(1500);
                    Assert.True(loginClosed);
                    clsConfiguration config = Harness.Get<clsConfiguration>(main, "config");
                    Button change = Harness.Get<Button>(main, "btnChangeUser");
                    // In this mode the change-user button is visible.
                    Assert.True(change.Visible);
                    // The current session ID is kept so the change of user can be shown to open a
                    // new session.
                    string session = config.g_loginResponse.Tables["LogResponse"].Rows[0]["SessionID"].ToString();
                    Harness.Get<ComboBox>(main, "cboNinNum").Text = "1001";
                    using (new Dialogs())
                        change.PerformClick();
                    Assert.Equal("1001", config.strLoginID);
                    // Typing NIN 1001 and pressing change user logs in as 1001 and replaces the
                    // session ID.
                    Assert.NotEqual(session, config.g_loginResponse.Tables["LogResponse"].Rows[0]["SessionID"].ToString());
                    Assert.True(main.Visible);
                    Harness.Dismiss(main);
                }
                finally
                {
                    TestServer.SetSetting("strChkPsword", "true");
                }
            }
        }

        [Fact]
        public void ExitClosesTheWindowFromTheMenusAndTheCloseBox()
        {
            using (new TestServer())
            {
                // Application.Exit closes every window and posts a quit message; with no
                // Application.Run loop here, the pump takes that message, as the loop would.
                MainForm main = Harness.OpenMainForm("inv1", "inv123");
                // The File menu's Exit is a ToolStripMenuItem.
                Harness.Get<ToolStripMenuItem>(main, "mnuExit").PerformClick();
                Harness.Pump(200);
                Assert.True(main.IsDisposed);
                main = Harness.OpenMainForm("inv1", "inv123");
                // menuItem21 is a classic MenuItem, a second path to the same exit that the window
                // must also take.
                Harness.Get<MenuItem>(main, "menuItem21").PerformClick();
                Harness.Pump(200);
                Assert.True(main.IsDisposed);
                main = Harness.OpenMainForm("inv1", "inv123");
                // The close box is reached through Close. All three paths must leave the window
                // disposed once the pump has run.
                main.Close();
                Harness.Pump(200);
                Assert.True(main.IsDisposed);
            }
        }

        [Fact]
        public void LostConnectionWaitsInTheReconnectWindowUntilTheServerIsBack()
        {
            using (TestServer server = new TestServer())
            {
                MainForm main = Harness.OpenMainForm("inv1", "inv123");
                // The server is stopped under a window that is already open, so the order list's
                // next refresh fails.
                server.Server.Stop();
                OrderServer back = null;
                bool reconnected = false;
                try
                {
                    // The order list's refresh finds the server gone. While the window waits, a new
                    // stand-in starts on the same port; Connect then closes the window.
                    using (new Dialogs(form =>
                    {
                        if (!(form is frmDisconnect)) return false;
                        back = new OrderServer();
                        // The new server uses the port of the stopped one and the same seed, so
                        // the client's address stays valid.
                        back.Start(new Uri(server.Url).Port, Seed);
                        Harness.Call(form, "btnConnect_Click", null, EventArgs.Empty);
                        // Connect is expected to close and dispose the reconnect window when the
                        // server answers. The handler reports that through reconnected.
                        reconnected = form.IsDisposed;
                        return reconnected;
                    }))
                    {
                        // The test waits up to 100 pumps of 100 ms, about 10 seconds, for the
                        // order refresh to notice the loss and open the reconnect window.
                        for (int i = 0; i < 100 && !reconnected; i++)
                            Harness.Pump(100);
                        // An extra pump lets the main window re-enable itself and restart its
                        // refresh timer, which the asserts below check.
                        Harness.Pump(200);
                    }
                    Assert.True(reconnected);
                    Assert.True(main.Visible);
                    Assert.True(main.Enabled);
                    Assert.True(Harness.Get<Timer>(main, "tmrRefreshOrders").Enabled);
                }
                finally
                {
                    // Only the second server is stopped here. The first one belongs to the using
                    // block.
                    if (back != null)
                        back.Stop();
                }
                Harness.Dismiss(main);
            }
        }

        [Fact]
        public void FunctionKeysRunTheOrderCommands()
        {
            using (new TestServer())
            {
                MainForm main = Harness.OpenMainForm("inv1", "inv123");
                clsConfiguration config = Harness.Get<clsConfiguration>(main, "config");
                DataGridView orders = Harness.Get<DataGridView>(main, "lstOrders");
                // The status panel text comes from the language data, and that text names F10, the
                // send key.
                Assert.Equal(config.OutLangData("statusBarPanel5"), Harness.Get<StatusBarPanel>(main, "stsSendOrder").Text);
                Assert.Contains("(F10)", config.OutLangData("statusBarPanel5"));
                string opened = null;
                try
                {
                    // The message boxes (order and cancel confirmations, exit question) are
                    // answered with OK: neither No nor Yes.
                    using (Dialogs dialogs = new Dialogs(form => { opened = form.GetType().Name; return false; }))
                    {
                        // F2 enables the order panel, whose fields are then filled as a buy of 10
                        // BETA at 8.20.
                        Press(main, Keys.F2);
                        Assert.True(Harness.Get<GroupBox>(main, "pnlColored").Enabled);
                        Harness.Get<RadioButton>(main, "rdoBuy").Checked = true;
                        Harness.Get<ComboBox>(main, "cboSymbel").SelectedValue = "BETA";
                        Harness.Get<NumericUpDown>(main, "cboSharesAmount").Value = 10;
                        Harness.Get<NumericUpDown>(main, "cboPrice").Value = 8.20m;
                        Press(main, Keys.F10);
                        // F10 sends the order, and it shows as row 0 with status OPN.
                        Assert.Equal("OPN", ((dgvOrder)orders.Rows[0].DataBoundItem).Status);
                        orders.Rows[0].Selected = true;
                        Press(main, Keys.F12);
                        // F12 opens the order status window for the selected row. The Dialogs
                        // handler records the name of the form's type.
                        Assert.Equal("frmOrderStatus", opened);
                        Press(main, Keys.F8);
                        // F8 cancels the selected order, and its status becomes CAN.
                        Assert.Equal("CAN", ((dgvOrder)orders.Rows[0].DataBoundItem).Status);
                        Press(main, Keys.F6);
                        // F6 asks the exit question, MSG10. It is answered with OK rather than
                        // Yes, so the window must not close.
                        Assert.Equal(config.OutLangData("MSG10"), dialogs.Messages[dialogs.Messages.Count - 1]);
                    }
                    Assert.False(main.IsDisposed);
                }
                finally
                {
                    // Removes any favourites file for NIN 1001 that this run may have created, so
                    // it does not carry into other tests.
                    File.Delete(FavouritesFile("1001"));
                }
                Harness.Dismiss(main);
            }
        }

        [Fact]
        public void ProxySettingsFromTheLoginWindowAreKeptAndApplied()
        {
            using (new TestServer())
            {
                // A login window is opened on its own, with a fresh configuration, because the
                // proxy button belongs to it.
                frmLogin login = new frmLogin(new clsConfiguration());
                login.Show();
                try
                {
                    using (new Dialogs(form =>
                    {
                        if (!(form is proxyConfiguration)) return false;
                        Harness.Get<TextBox>(form, "txtAddress").Text = "127.0.0.1:3128";
                        Harness.Get<Button>(form, "btnOK").PerformClick();
                        return true;
                    }))
                        Harness.Get<Button>(login, "proxySettings").PerformClick();
                    // The address is saved as text under HKCU\Group\VIPOrders and is also applied
                    // at once as the process-wide web proxy, taken as an http URI.
                    Assert.Equal("127.0.0.1:3128", Registry.CurrentUser.OpenSubKey(@"Group\VIPOrders").GetValue("Proxy"));
                    Assert.Equal(new Uri("http://127.0.0.1:3128/"), ((WebProxy)WebRequest.DefaultWebProxy).Address);
                    login.Close();

                    // The next start's login window applies the saved proxy again.
                    WebRequest.DefaultWebProxy = null;
                    // With the default proxy cleared, only the new login window's reading of the
                    // saved value can set it again.
                    login = new frmLogin(new clsConfiguration());
                    login.Show();
                    Assert.Equal(new Uri("http://127.0.0.1:3128/"), ((WebProxy)WebRequest.DefaultWebProxy).Address);
                }
                finally
                {
                    // Clearing the saved address keeps later tests from going through the proxy.
                    clsProxyHandler.setProxyAddress("");
                    login.Close();
                }
            }
        }

        [Fact]
        public void WebsiteLinkOpensTheQuotesPageOfTheLanguage()
        {
            using (new TestServer())
            {
                // The window opens in Arabic, so the link's first target is the Arabic page.
                MainForm main = Harness.OpenMainForm("inv1", "inv123");
                LinkLabel link = Harness.Get<LinkLabel>(main, "lnkWebsite");
                // No browser here: Process.Start of the http address throws, and the click does
                // nothing.
                Harness.Call(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));

                // A QuotesURL naming local programs shows which page each language opens.
                string quotes = ConfigurationManager.AppSettings["QuotesURL"];
                // A fresh temporary directory holds two shell scripts named ar and en. When run,
                // each creates "<its path>.opened".
                string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                foreach (string page in new[] { "ar", "en" })
                {
                    File.WriteAllText(Path.Combine(dir, page), "#!/bin/sh\ntouch \"$0.opened\"\n");
                    System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(dir, page)).WaitForExit();
                }
                // Setting QuotesURL to this directory with a trailing slash makes the link open
                // dir/ar or dir/en by the current language.
                TestServer.SetSetting("QuotesURL", dir + "/");
                try
                {
                    // This click opens ar. The click after the switch to English opens en.
                    Harness.Call(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
                    Harness.Get<ToolStripMenuItem>(main, "mnuEnglish").PerformClick();
                    Harness.Call(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
                    // Scripts run as separate processes, so the test waits up to 50 pumps of 100
                    // ms for the last marker file to appear.
                    for (int i = 0; i < 50 && !File.Exists(Path.Combine(dir, "en.opened")); i++)
                        Harness.Pump(100);
                    Assert.True(File.Exists(Path.Combine(dir, "ar.opened")));
                    Assert.True(File.Exists(Path.Combine(dir, "en.opened")));
                }
                finally
                {
                    // The original QuotesURL is restored and the temporary directory is removed,
                    // even when an assert fails.
                    TestServer.SetSetting("QuotesURL", quotes);
                    Directory.Delete(dir, true);
                }
                Harness.Dismiss(main);
            }
        }
    }
}
