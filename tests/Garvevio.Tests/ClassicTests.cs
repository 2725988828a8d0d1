using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Garvevio.Common;
using Garvevio.GUI;
using Xunit;

namespace Garvevio.Tests
{
    /// <summary>The classic main window Garvevio.frmMain and the older dialogs it opens.</summary>
    public class ClassicTests
    {
        /// <summary>Creates the classic window, logging in through its login window, and shows it.</summary>
        static frmMain OpenClassic(string user, string password)
        {
            frmMain main;
            using (new Dialogs(form => Harness.LogIn(form, user, password)))
                main = new frmMain();
            main.Show();
            Harness.Pump(1500);
            return main;
        }

        /// <summary>
        /// Starts a new order in the order panel (New order button), picks the symbol and fills a
        /// limit order; the caller clicks Send.
        /// </summary>
        static void FillOrder(frmMain main, bool buy, string symbol, int quantity, decimal price)
        {
            Harness.Get<Button>(main, "btnSearch").PerformClick();
            Harness.Pump(300);
            Harness.Get<ComboBox>(main, "cboSymbel").SelectedValue = symbol;
            (buy ? Harness.Get<RadioButton>(main, "rdoBuy") : Harness.Get<RadioButton>(main, "rdoSell")).Checked = true;
            Harness.Get<ComboBox>(main, "cboPriceType").SelectedIndex = 0;
            Harness.Get<NumericUpDown>(main, "cboSharesAmount").Value = quantity;
            Harness.Get<NumericUpDown>(main, "cboPrice").Value = price;
        }

        /// <summary>Sends the filled order, answering its confirmation; returns the messages shown.</summary>
        static List<string> Send(frmMain main)
        {
            using (var d = new Dialogs())
            {
                Harness.Get<Button>(main, "btnSend").PerformClick();
                Harness.Pump(500);
                return d.Messages;
            }
        }

        /// <summary>The rows of the client's order list (tab 1), as their sub-item texts.</summary>
        static List<string[]> Orders(frmMain main)
        {
            return Harness.Get<ListView>(main, "lstOrders").Items.Cast<ListViewItem>()
                .Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToList();
        }

        [Fact]
        public void BrokerLogsInToTheClassicWindow()
        {
            using (new TestServer())
            {
                frmMain main = OpenClassic("broker1", "brk123");
                clsConfiguration config = Harness.Get<clsConfiguration>(main, "config");
                Assert.Equal("true", config.strLoged);
                Assert.Equal(config.OutLangData("frmMain_Broker"), main.Text);
                Assert.Equal(5, ((System.Data.DataTable)Harness.Get<DataGrid>(main, "dgdCompanies").DataSource).Rows.Count);
                Assert.Equal(3, Harness.Get<ComboBox>(main, "cboNinNum").Items.Count);
                Assert.Equal("2001", config.strCurrentNIN);
                Assert.Equal("250,000.0", Harness.Get<Label>(main, "lblBalanceV").Text);
                Harness.Dismiss(main);
            }
        }

        [Fact]
        public void MarketWatchShowsPricesAndDepthOfTheChosenSymbol()
        {
            using (new TestServer())
            {
                frmMain main = OpenClassic("broker1", "brk123");
                FillOrder(main, true, "ALFA", 100, 17.00m);
                List<string> messages = Send(main);
                Assert.Single(messages);
                // The limit order below the last price stays open and makes the buy side's depth.
                Harness.Get<ComboBox>(main, "cboSymbel").SelectedValue = "ALFA";
                Harness.Pump(300);
                Assert.Equal("19.14", Harness.Get<Label>(main, "lblLimitUp").Text);
                Assert.Equal("15.66", Harness.Get<Label>(main, "lblLimitDown").Text);
                ListViewItem alfa = Harness.Get<ListView>(main, "lstSharesInfo").Items.Cast<ListViewItem>().Single(i => i.SubItems[9].Text == "ALFA");
                Assert.Equal("17.50", alfa.SubItems[2].Text);
                ListView depth = Harness.Get<ListView>(main, "lstMarketPriceBuy");
                Assert.Equal("17.00", depth.Items[0].SubItems[1].Text);
                Assert.Equal("100", depth.Items[0].SubItems[2].Text);
                Assert.Equal("17.00", Harness.Get<ListView>(main, "lstMarketOrderBuy").Items[0].SubItems[1].Text);
                Harness.Dismiss(main);
            }
        }

        [Fact]
        public void OneOrderForSeveralClientsGoesThroughTheMultiConfirmation()
        {
            using (new TestServer())
            {
                frmMain main = OpenClassic("broker1", "brk123");
                // The client picker: the first two accounts.
                using (new Dialogs(form =>
                {
                    CheckedListBox nins = Harness.Get<CheckedListBox>(form, "lstNins");
                    nins.SetItemChecked(0, true);
                    nins.SetItemChecked(1, true);
                    Harness.Get<Button>(form, "btnContinue").PerformClick();
                    return true;
                }))
                {
                    Harness.Get<Button>(main, "btnMultyOrder").PerformClick();
                    Harness.Pump(300);
                }
                Assert.Equal(2, Harness.Get<ListBox>(main, "lstSelectedNins").Items.Count);
                Harness.Get<ComboBox>(main, "cboSymbel").SelectedValue = "BETA";
                Harness.Get<RadioButton>(main, "rdoBuy").Checked = true;
                Harness.Get<NumericUpDown>(main, "cboSharesAmount").Value = 200;
                Harness.Get<NumericUpDown>(main, "cboPrice").Value = 8.10m;
                string confirmed = null;
                List<string> results = null;
                using (var d = new Dialogs(form =>
                {
                    if (form is frmMultyConfirm)
                    {
                        confirmed = string.Join(",", Harness.Get<ListView>(form, "lstOrder").Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text));
                        Harness.Get<Button>(form, "btnContinue").PerformClick();
                        return true;
                    }
                    if (form is frmMultyOrdersResult)
                        results = Harness.Get<ListView>(form, "lstResult").Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[2].Text).ToList();
                    return false;
                }))
                {
                    Harness.Get<Button>(main, "btnSend").PerformClick();
                    Harness.Pump(500);
                    Assert.Empty(d.Messages);
                }
                Assert.StartsWith("2001,2002", confirmed);
                Assert.Equal(2, results.Count);
                Assert.Matches("^2001 [0-9]+$", results[0]);
                Assert.Matches("^2002 [0-9]+$", results[1]);
                Harness.Dismiss(main);
            }
        }
    }
}
