/*
 * Registration tests open the registration windows through the login window's button1_Click or the
 * main window's lblUpdate_LinkClicked handler, each against a fresh TestServer. AccountTests.Open
 * runs that job while the Register handler fills in the lookup, sets the checks and reads the
 * response list. A Seen object carries what the select and response windows showed back to the
 * test. ActiveAccounts then logs in anew and reads the login response's Accounts table, so the
 * asserts check what the server kept and not only what the windows displayed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Garvevio.Common;
using Garvevio.GUI;
using Xunit;

namespace Garvevio.Tests
{
    /// <summary>
    /// Registration of a multi-account investor's accounts: the NIN and e-trade password
    /// lookup, the choice of active accounts and the server's answer, from the login window and
    /// from the main window.
    /// </summary>
    public class RegisterTests
    {
        /// <summary>What the registration windows showed.</summary>
        class Seen
        {
            public bool Select;
            public string[] Items;
            public string[] Answer;
        }

        /// <summary>
        /// Answers the registration windows: the lookup gets nin and password, the choice gets
        /// the accounts to check (null leaves the list as it came).
        /// </summary>
        static Func<Form, bool> Register(Seen seen, string nin, string password, string[] active)
        {
            // The returned handler is called for each modal window; it returns Press's result for
            // the two windows it answers, and false for the response window and any other form.
            return f =>
            {
                if (f is frmRegisterMulty)
                {
                    Harness.Get<TextBox>(f, "txtNIN").Text = nin;
                    Harness.Get<TextBox>(f, "txtPAssword").Text = password;
                    return AccountTests.Press("btnCont")(f);
                }
                if (f is frmRegisterSelect)
                {
                    CheckedListBox list = Harness.Get<CheckedListBox>(f, "chkNins");
                    seen.Select = true;
                    // Records each row's check state before any change, as + or - followed by the
                    // row text's first four characters, the NIN; rows 4001, 4002 and 4003 with
                    // only 4001 checked give +4001, -4002, -4003.
                    seen.Items = Enumerable.Range(0, list.Items.Count).Select(i => (list.GetItemChecked(i) ? "+" : "-") + list.Items[i].ToString().Substring(0, 4)).ToArray();
                    // A null active skips the loop; otherwise each row is checked exactly when its
                    // NIN is listed, so {4002, 4003} unchecks 4001 and checks the other two.
                    for (int i = 0; active != null && i < list.Items.Count; i++)
                        list.SetItemChecked(i, active.Contains(list.Items[i].ToString().Substring(0, 4)));
                    return AccountTests.Press("btnSave")(f);
                }
                if (f is frmRegisterResponce)
                    seen.Answer = Harness.Get<ListView>(f, "lstResponce").Items.Cast<ListViewItem>().Select(i => i.SubItems[3].Text + " " + i.SubItems[2].Text).ToArray();
                return false;
            };
        }

        static string[] ActiveAccounts(string user, string password)
        {
            MainForm main = Harness.OpenMainForm(user, password);
            // Reads the NINs the server returns for a new login, then dismisses the window so no
            // main window outlives the check.
            string[] nins = Harness.Get<clsConfiguration>(main, "config").g_loginResponse.Tables["Accounts"].Rows.Cast<DataRow>().Select(r => r["NIN"].ToString()).ToArray();
            Harness.Dismiss(main);
            return nins;
        }

        [Fact]
        public void LookupRefusesAWrongPassword()
        {
            using (new TestServer())
            {
                frmLogin login = new frmLogin(new clsConfiguration());
                Seen seen = new Seen();
                // A wrong password yields a single message, and the select window is never
                // reached.
                List<string> messages = AccountTests.Open(() => Harness.Call(login, "button1_Click", null, EventArgs.Empty), Register(seen, "4001", "wrong", null));
                Assert.Equal(new[] { "رمز مرور غير صحيح" }, messages);
                Assert.False(seen.Select);
                login.Dispose();
            }
        }

        [Fact]
        public void RegistrationFromTheLoginWindowChangesTheActiveAccounts()
        {
            using (new TestServer())
            {
                frmLogin login = new frmLogin(new clsConfiguration());
                Seen seen = new Seen();
                AccountTests.Open(() => Harness.Call(login, "button1_Click", null, EventArgs.Empty), Register(seen, "4001", "reg123", new[] { "4002", "4003" }));
                login.Dispose();
                Assert.Equal(new[] { "+4001", "-4002", "-4003" }, seen.Items);
                Assert.Equal(new[] { "4001 غير فعال", "4002 فعال", "4003 فعال" }, seen.Answer);
                Assert.Equal(new[] { "4002", "4003" }, ActiveAccounts("4001", "reg123"));
            }
        }

        [Fact]
        public void UpdateFromTheMainWindowAddsAnAccount()
        {
            using (new TestServer())
            {
                MainForm main = Harness.OpenMainForm("4001", "reg123");
                Seen seen = new Seen();
                AccountTests.Open(() => Harness.Call(main, "lblUpdate_LinkClicked", null, null), Register(seen, "4001", "reg123", new[] { "4001", "4003" }));
                Assert.True(main.Enabled);
                Harness.Dismiss(main);
                Assert.Equal(new[] { "4001 فعال", "4002 غير فعال", "4003 فعال" }, seen.Answer);
                Assert.Equal(new[] { "4001", "4003" }, ActiveAccounts("4001", "reg123"));
            }
        }
    }
}
