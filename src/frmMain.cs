/*
 * Event handlers for the main order-entry form. Loading applies the language and text direction,
 * fills the company grid and validity list, restores the price-coloring choice from the current
 * user's registry, starts the price and order timers and loads favourites. Changes to client,
 * company, side, price type or quantity all lead to funCalculateOrderPrices, which works out share
 * value, commission, accrued value and total under a lock, may add risk fees through getRiskFees,
 * and then calls calculateShareCredit. Menu and toolbar handlers open order and report forms,
 * gated by permission strings in config. Most handlers swallow exceptions, so a failure leaves the
 * controls as they were.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using Garvevio.Common;
using Garvevio.XML;
using System.Configuration;
using System.Threading;
using Garvevio.GUI;

using CoolSoft.UI;
using System.Security;
using System.Xml.XPath;
using log4net;
using static Garvevio.GUI.MainForm;
 
namespace Garvevio
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        #region Events

        private void frmMain_Load(object sender, System.EventArgs e)
        {
            try
            {
                // This is an exact, case-sensitive string comparison. Returning here leaves the
                // whole method, so the price TextChanged handler, the favourites load and the
                // GetCMDF flag further down are never set up.
                if (config.strLoged == "false")
                {
                    return;
                }

                // Starts each session with an empty list. The client combo's key handler also
                // resets this list on each keystroke that reaches its search.
                config.ordersSLNO = new List<string>();

                // Only English gets left-to-right layout. Every other language value, including
                // negative ones, makes the form right-to-left.
                if (config.CurrentLanguage == (int)enumLanguage.English)
                {
                    this.RightToLeft = System.Windows.Forms.RightToLeft.No;
                }
                else
                {
                    this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                }
                // setLanguage runs on the UI thread before the rest of Load.
                setLanguage();

                // Tooltip texts come from the language table, so setLanguage must already have
                // picked the language.
                toolTip1.SetToolTip(this.chkBtnThreeClrs, this.config.OutLangData("PriceColorStyleThree"));
                toolTip1.SetToolTip(this.chkBtnTwoClrs, this.config.OutLangData("PriceColorStyleTwo"));

                funFillCompaniesDgd();
                PopulateOrderValidtyList();

                // The expiration picker starts at the server date, but the earliest date a user
                // can choose is the day after it.
                dtpExpirationDate.Value = ServerDate;
                dtpExpirationDate.MinDate = ServerDate.AddDays(1);

                #region Language
                // A negative language value hides the language menu entirely. Otherwise exactly
                // one of the Arabic or English items is checked.
                if (config.CurrentLanguage < 0)
                    menuItem37.Visible = false;
                else if (config.CurrentLanguage == (int)enumLanguage.Arabic)
                    mnuArabic.Checked = true;
                else
                    mnuEnglish.Checked = true;
                #endregion Language
                funSetCustomerSearchPanel();

                // On the UI thread: Mono's controls, changed from another thread while the form is
                // being shown, fail at random.
                funNewOrder();

                #region PRICE COLORING
                // The style is read from the current user's registry. A stored value of "TWO"
                // selects two colors, and any other value or a missing value selects three. If the
                // key itself is missing, setActivePriceColors is not called and
                // ActivePriceColoringStyle keeps its current value.
                RegistryKey Key = Registry.CurrentUser.OpenSubKey("Group\\VIPOrders");
                if (Key != null)
                {
                    object priceClrStyle = Key.GetValue("PriceClrStyle");
                    setActivePriceColors(priceClrStyle != null && priceClrStyle.ToString() == "TWO" ? enumPriceColorStyle.TwoColors : enumPriceColorStyle.ThreeColors);
                }
                // The toggle buttons mirror the active style, and handlePriceColorClicked then
                // applies it.
                if (ActivePriceColoringStyle == enumPriceColorStyle.ThreeColors)
                {
                    chkBtnThreeClrs.Checked = true;
                }
                else
                {
                    chkBtnTwoClrs.Checked = true;
                }

                handlePriceColorClicked();
                #endregion PRICE COLORING


                // Both timers start only after the form and its data are filled, so the first
                // refresh finds populated controls.
                tmrPrices.Start();
                tmrRefreshOrders.Start();

                #region Funding Parameters
                funFundingParameters();
                #endregion Funding Parameters

                // Any failure in the steps above shows MSG12 and asks the application to exit.
                // Application.Exit does not return from this method, so the lines below still run
                // after such a failure.
                base.Show();
            }
            catch
            {
                MessageBox.Show(config.OutLangData("MSG12"));
                Application.Exit();
            }

            // The handler is attached after all the setup above, so price changes made during
            // setup do not raise it.
            cboPrice.TextChanged += new EventHandler(cboPrice_TextChanged);
            cboPrice.Focus();

            // GetCMDF set to "true" opens the gate in cboSymbel_SelectedIndexChanged_1. Symbol
            // changes made before this point are ignored by that handler.
            GetCMDF = "true"; loadFavourites();
            ordersInitialHeight = 0;
        }
        private void dgdCompanies_Navigate(object sender, MouseEventArgs ne)
        {
            try
            {
                // Grid clicks are ignored while the order panel is disabled, so the chosen company
                // cannot change then.
                if (this.pnlOrder.Enabled == false)
                    return;

                DataGrid dgd = (DataGrid)sender;
                // The hit-test result is not kept. The row comes from the grid's current row
                // index.
                dgd.HitTest(ne.X, ne.Y);

                XMLCompany xmlCompanies = (XMLCompany)this.dgdCompanies.DataSource;

                if (xmlCompanies.Tables["Companies"].Rows.Count > 0)
                {
                    // The first column of the clicked row holds the symbol. Setting
                    // cboSymbel.SelectedValue to it can also raise the symbol's change handler.
                    string sym = xmlCompanies.Tables["Companies"].Rows[dgd.CurrentRowIndex].ItemArray[0].ToString(); ;
                    this.cboSymbel.SelectedValue = sym;
                    fillLables(sym);
                }

            }
            catch
            { }

        }
        #region Top Menu Events

        private void menuItem2_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Only the exact string "False" blocks order entry here.
                if (config.strEnableSave == "False")
                {
                    MessageBox.Show(config.OutLangData("MSG9"));
                    return;
                }
                // The order dialog gets the selected symbol, share, limit labels, balance, client
                // number, config, login date and the shared orders. ShowDialog blocks until it
                // closes. Then the balance is fetched again and only the orders grid of the
                // visible tab is reloaded.
                frmOrderFromFly orderForm = new frmOrderFromFly("بيع", cboSymbel.Text, cboShare.Text, lblLimitUp.Text, lblLimitUp.Text, lblLimitDown.Text, lblBalanceV.Text, cboNinNum.Text, config, _LOGIN_DATE, lblLimitDown.Text, lblLimitUp.Text, getSharedOrders());
                orderForm.ShowDialog();
                funGetBalance();
                if (tabControl1.SelectedIndex == 0)
                {
                    funFillOrdersDgd();
                }
                else
                {
                    funFillSecondOrdersDgd();
                }
            }
            catch
            { }
        }

        private void menuItem4_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (config.strEnableSave == "False")
                {
                    MessageBox.Show(config.OutLangData("MSG9"));
                    return;
                }
                // The same action string as menuItem2_Click, but the fourth argument is the lower
                // limit label instead of the upper one. The refresh after the dialog closes is the
                // same.
                frmOrderFromFly orderForm = new frmOrderFromFly("بيع", cboSymbel.Text, cboShare.Text, lblLimitDown.Text, lblLimitUp.Text, lblLimitDown.Text, lblBalanceV.Text, cboNinNum.Text, config, _LOGIN_DATE, lblLimitDown.Text, lblLimitUp.Text, getSharedOrders());
                orderForm.ShowDialog();
                funGetBalance();
                if (tabControl1.SelectedIndex == 0)
                {
                    funFillOrdersDgd();
                }
                else
                {
                    funFillSecondOrdersDgd();
                }
            }
            catch
            { }
        }
        #endregion Top Menu Events

        private void lnkWebsite_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // The base URL comes from QuotesURL in the app settings and falls back to a built-in
            // default when missing or blank. The language code is appended with no separator, so a
            // configured URL must end with its own slash.
            String s = System.Configuration.ConfigurationSettings.AppSettings["QuotesURL"];
            if (s == null || s.Trim() == "")
            { s = "http://www.brokerage.example/"; }
            if (config.CurrentLanguage == (int)enumLanguage.English)
            {
                System.Diagnostics.Process.Start(s + "en");
            }
            else
            {
                System.Diagnostics.Process.Start(s + "ar");
            }
        }

        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            search();
        }
        private void search()
        {
            // Monitor users get the no-permission message and cannot start a client search.
            if (MONITOR_USER == true)
            {
                MessageBox.Show(config.OutLangData("MSG9"));
                return;
            }
            try
            {
                // An empty client list means there is nothing to search.
                if (cboNinNum.Items.Count == 0)
                    return;

                // The form is reset for a new order before the client is looked up, so no field
                // from the previous client stays.
                funNewOrder();
                funSearchClient();
                pnlColored.Enabled = true;

                // The price calculation is queued on the UI thread and runs after focus and the
                // order type are set.
                this.BeginInvoke(new MethodInvoker(funCalculateOrderPrices));

                // Focus goes to the sell option and the order type is set before the queued price
                // calculation runs.
                this.rdoSell.Focus();

                changeOrderType(true);

                // The panel caption becomes the panel title joined to the localized new-order
                // label with " - ".
                pnlColored.Text = config.OutLangData("pnlColored") + " - " + config.OutLangData("NewOrder");
            }
            catch { }
        }
        /// <summary>
        /// Return searches the client, or logs in with no password when the change-user button is
        /// shown. Other keys auto-complete from the list. On a miss the last character is dropped
        /// and the search repeats until something matches or one character or fewer is left; then
        /// the selection goes to item 0, which needs the list to be non-empty. Navigation keys
        /// leave the text as typed.
        /// </summary>
        private void cboNinNum_KeyPressed(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (btnChangeUser.Visible == false)
                        funSearchClient();
                    else LoginNoPass();
                }
                else if (btnChangeUser.Visible == false)
                {
                    if (cboNinNum.Text != "")
                    {
                        if (e.KeyCode == Keys.Back)
                        {
                            // Backspace removes the last character here before the search, so the
                            // loop below matches on the shortened text.
                            this.cboNinNum.Text = cboNinNum.Text.Substring(0, cboNinNum.Text.Length - 1);
                        }
                        if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.PageUp || e.KeyCode == Keys.PageDown || e.KeyCode == Keys.Home || e.KeyCode == Keys.End)
                        {
                            return;
                        }
                        // Reaching this point clears the collected order list on each keystroke.
                        config.ordersSLNO = new List<string>();
                        bool Cont = false;
                        do
                        {
                            // Each pass looks for the first item starting with the text. Example:
                            // with an item "12345" and typed text "129", "129" misses and is cut
                            // to "12". "12" then matches, that item is selected and the selection
                            // starts at 2. Each miss removes one character, so the loop ends
                            // within the text length.
                            string s = cboNinNum.Text;
                            int index = cboNinNum.FindString(s);
                            if (index > -1)
                            {
                                string s1 = cboNinNum.Items[index].ToString();
                                cboNinNum.SelectedIndex = index;
                                cboNinNum.SelectionStart = s.Length;
                                cboNinNum.SelectionLength = s1.Length;
                                Cont = true;
                            }
                            else
                            {
                                if (s.Length == 1 || s.Length == 0)
                                {
                                    cboNinNum.SelectedIndex = 0;
                                    cboNinNum.SelectionStart = 0;
                                    cboNinNum.SelectionLength = cboNinNum.Text.Length;
                                    Cont = true;
                                }
                                else
                                {
                                    cboNinNum.SelectionStart = s.Length - 1;
                                    cboNinNum.SelectionLength = s.Length - 1;
                                    this.cboNinNum.Text = cboNinNum.Text.Substring(0, cboNinNum.Text.Length - 1);
                                }

                            }
                        } while (!Cont);

                    }
                }
            }
            catch { }
        }
        private void tmrPrices_Tick(object sender, EventArgs e)
        {
            try
            {
                // The timer is stopped while the refresh runs so that a slow refresh cannot
                // overlap the next tick. The finally block restarts it even after an error, which
                // is only logged.
                tmrPrices.Stop();
                refreshFavouriteCompanies();
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message + "\r\n" + ex.StackTrace);
            }
            finally
            {
                tmrPrices.Start();
            }
        }
        private void refreshFavouriteCompanies()
        {
            // With favourites listed, each row's tenth subitem (index 9) is taken as a symbol and
            // its labels are refreshed. After that the cached company details string is cleared.
            // With no favourites, the general market data is filled instead.
            if (lstSharesInfo.Items.Count > 0)
            {
                for (short i = 0; i < lstSharesInfo.Items.Count; i++)
                {
                    this.fillLables(lstSharesInfo.Items[i].SubItems[9].Text);
                }
                config.strLastCompaniesDetails = "";
            }
            else
            {
                FillMarketData();
            }
        }
        private void cboSymbel_SelectedIndexChanged_1(object sender, System.EventArgs e)
        {
            try
            {
                // A null selection happens while the list is rebinding, so the handler leaves
                // then.
                if (cboSymbel.SelectedValue == null)
                    return;

                this.errorProvider1.Dispose();
                // The gate stays closed until the end of form load sets GetCMDF, so selections
                // made during loading do nothing here.
                if (GetCMDF.ToLower() == "true")
                {
                    config.strCurrentCompany = cboSymbel.SelectedValue.ToString();
                    // The share combo is kept in step by position, which needs both lists to hold
                    // the companies in the same order.
                    cboShare.SelectedIndex = cboSymbel.SelectedIndex;
                    // Each new company resets the price type to its first entry before the prices
                    // are calculated again.
                    this.cboPriceType.SelectedIndex = 0;
                    this.fillLables(this.cboSymbel.Text);

                    DataRow dr = getCompanyRow(cboSymbel.SelectedValue.ToString());

                    if (dr != null)
                    {
                        // Any code type other than "SHRS" hides buy-all and the expiration date,
                        // forces the first validity entry and locks it, and shows the
                        // accrued-value labels. Shares hide accrued value and show buy-all only
                        // while Buy is checked.
                        if (dr["CodeType"].ToString() != "SHRS")
                        {
                            this.btnButAllAmount.Visible = false;
                            cbOrderValidity.SelectedIndex = 0;
                            cbOrderValidity.Enabled = false;
                            dtpExpirationDate.Visible = false;
                            lblAccruedValue.Visible = true;
                            lblAccruedValueV.Visible = true;
                            lblAllBalance.Visible = false;

                        }
                        else
                        {
                            cbOrderValidity.Enabled = true;
                            lblAccruedValueV.Visible = false;
                            lblAccruedValue.Visible = false;

                            if (rdoBuy.Checked)
                            {
                                this.btnButAllAmount.Visible = true;
                                this.lblAllBalance.Visible = true;
                            }
                            else
                            {
                                this.btnButAllAmount.Visible = false;
                                this.lblAllBalance.Visible = false;
                            }
                        }


                    }
                    else
                    {
                        // A company with no data row is treated like a share, but buy-all is shown
                        // whatever side is selected.
                        cbOrderValidity.Enabled = true;
                        lblAccruedValueV.Visible = false;
                        lblAccruedValue.Visible = false;

                        this.btnButAllAmount.Visible = true;
                        this.lblAllBalance.Visible = true;

                    }

                    // The totals are calculated again for the new company, and then the limit
                    // labels are shown.
                    funCalculateOrderPrices();

                    lblLimitDown.Visible = true;
                    lblLimitUp.Visible = true;
                }
            }
            catch
            { }
        }
        private void cboShare_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.errorProvider1.Dispose();
        }

        private void cboSharesAmount_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                long c = long.Parse(cboSharesAmount.Value.ToString());

                funCalculateOrderPrices();
            }
            catch
            { }
        }
        private void cboSharesAmount_Leave(object sender, System.EventArgs e)
        {
            funCalculateOrderPrices();
        }

        private void cboSymbel_KeyPressed(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Return copies the chosen symbol to the share combo and moves focus to the
                    // quantity, selecting its whole text so typing replaces it.
                    if (cboSymbel.SelectedValue != null)
                        cboShare.SelectedValue = cboSymbel.SelectedValue;
                    cboSharesAmount.Focus();
                    cboSharesAmount.Select(0, this.cboSharesAmount.Value.ToString().Length);
                }
                else
                {
                    // Auto-complete works as in the client combo, but a match sets the text from
                    // the item's first column instead of setting SelectedIndex.
                    bool Cont = false;
                    if (cboSymbel.Text != "")
                    {
                        if (e.KeyCode == Keys.Back)
                        {
                            this.cboSymbel.Text = cboSymbel.Text.Substring(0, cboSymbel.Text.Length - 1);
                        }
                        if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.PageUp || e.KeyCode == Keys.PageDown || e.KeyCode == Keys.Home || e.KeyCode == Keys.End)
                        {
                            return;
                        }
                        do
                        {
                            string s = cboSymbel.Text;
                            int index = cboSymbel.FindString(s);
                            if (index > -1)
                            {
                                string s1 = cboSymbel.Items[index].ToString();
                                DataRowView itemRow = (DataRowView)cboSymbel.Items[index];
                                cboSymbel.Text = itemRow[0].ToString();
                                cboSymbel.SelectionStart = s.Length;
                                cboSymbel.SelectionLength = s1.Length;
                                Cont = true;
                            }
                            else
                            {
                                if (s.Length == 1 || s.Length == 0)
                                {
                                    // When nothing matches and at most one character is left, the
                                    // first symbol is selected. This needs the list to be
                                    // non-empty.
                                    cboSymbel.SelectedIndex = 0;
                                    cboSymbel.SelectionStart = 0;
                                    cboSymbel.SelectionLength = cboSymbel.Text.Length;
                                    Cont = true;
                                }
                                else
                                {
                                    cboSymbel.SelectionStart = s.Length - 1;
                                    cboSymbel.SelectionLength = s.Length - 1;
                                    this.cboSymbel.Text = cboSymbel.Text.Substring(0, cboSymbel.Text.Length - 1);
                                }

                            }
                        } while (!Cont);

                    }
                }
            }
            catch
            { }
        }

        private void txtOrderNumber_KeyPressed(object sender, KeyEventArgs e)
        {
        }

        private void cboShare_KeyPressed(object sender, KeyEventArgs e)
        {
            try
            {
                // Return goes straight to the quantity field with its text selected.
                if (e.KeyCode == Keys.Return)
                {
                    cboSharesAmount.Focus();
                    cboSharesAmount.Select(0, this.cboSharesAmount.Value.ToString().Length);
                }
                else
                {
                    // The same cut-and-retry auto-complete as the other combos. A match sets
                    // SelectedIndex, and a final miss falls back to item 0.
                    bool Cont = false;
                    if (cboShare.Text != "")
                    {
                        if (e.KeyCode == Keys.Back)
                        {
                            this.cboShare.Text = cboShare.Text.Substring(0, cboShare.Text.Length - 1);
                        }
                        if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.PageUp || e.KeyCode == Keys.PageDown || e.KeyCode == Keys.Home || e.KeyCode == Keys.End)
                        {
                            return;
                        }
                        do
                        {
                            string s = cboShare.Text;
                            int index = cboShare.FindString(s);
                            if (index > -1)
                            {
                                string s1 = cboShare.Items[index].ToString();
                                cboShare.SelectedIndex = index;
                                cboShare.SelectionStart = s.Length;
                                cboShare.SelectionLength = s1.Length;
                                Cont = true;
                            }
                            else
                            {
                                if (s.Length == 1 || s.Length == 0)
                                {
                                    cboShare.SelectedIndex = 0;
                                    cboShare.SelectionStart = 0;
                                    cboShare.SelectionLength = cboShare.Text.Length;
                                    Cont = true;
                                }
                                else
                                {
                                    cboShare.SelectionStart = s.Length - 1;
                                    cboShare.SelectionLength = s.Length - 1;
                                    this.cboShare.Text = cboShare.Text.Substring(0, cboShare.Text.Length - 1);
                                }

                            }
                        } while (!Cont);

                    }
                }
            }
            catch
            { }
        }
        private void cboNinNum_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        private void frmMainKepPressed(object sender, KeyEventArgs e)
        {
        }

        private void tlbOperations_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            try
            {
                string investorType = "";
                // The investor type is read from the first row of the login response before any
                // button is handled. A missing row or column throws, and the catch below then
                // ignores the click.
                investorType = config.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"].ToString();

                // Buttons are told apart by their lower-cased Tag. The report buttons check
                // strEnableReport, the operational statement checks its own flag, and account and
                // customer details have no gate.
                if (e.Button.Tag.ToString().ToLower() == "dialy")
                {
                    if (config.strEnableReport == "False")
                    { MessageBox.Show(config.OutLangData("MSG9")); }
                    else
                    {
                        // When the client combo is visible, its text picks the client. Otherwise
                        // the logged-in client number from config is used. The daily trades form
                        // is the only report opened modally.
                        frmDailyTradesNew dlyTrades = new frmDailyTradesNew(config, _LOGIN_DATE, cboNinNum.Visible, cboNinNum.Visible == true ? cboNinNum.Text : config.strCurrentNIN);

                        // For the "investor" type the all-clients checkbox is hidden, so these
                        // reports show only the one client.
                        if (investorType.ToLower() == "investor")
                            dlyTrades.chkAllNins.Visible = false;

                        dlyTrades.ShowDialog();
                    }
                }
                else if (e.Button.Tag.ToString().ToLower() == "todayorders")
                {
                    if (config.strEnableReport == "False")
                    { MessageBox.Show(config.OutLangData("MSG9")); }
                    else
                    {
                        frmOrdersReport OrdReport = new frmOrdersReport(config, _LOGIN_DATE, cboNinNum.Visible, cboNinNum.Visible == true ? cboNinNum.Text : config.strCurrentNIN);
                        if (investorType.ToLower() == "investor")
                            OrdReport.chkAllNins.Visible = false;
                        OrdReport.Show();
                    }
                }
                else if (e.Button.Tag.ToString().ToLower() == "sharetrade")
                {
                    if (config.strEnableReport == "False")
                    { MessageBox.Show(config.OutLangData("MSG9")); }
                    else
                    {
                        frmSharesTrade SharesTradeForm = new frmSharesTrade(config, _LOGIN_DATE);
                        SharesTradeForm.Show();
                    }
                }
                else if (e.Button.Tag.ToString().ToLower() == "accountsheet")
                {
                    if (config.strEnableReport == "False")
                    { MessageBox.Show(config.OutLangData("MSG9")); }
                    else
                    {
                        frmStatementAccountReport StatementAccountReportForm = new frmStatementAccountReport(config, _LOGIN_DATE, this, cboNinNum.Visible, cboNinNum.Visible == true ? cboNinNum.Text : config.strCurrentNIN);
                        StatementAccountReportForm.Show();
                    }
                }
                else if (e.Button.Tag.ToString().ToLower() == "operationalstatement")
                {
                    if (config.strEnableOperationalStatement == "False")
                    { MessageBox.Show(config.OutLangData("MSG9")); }
                    else
                    {
                        frmStatementAccountReport2 StatementAccountReportForm2 = new frmStatementAccountReport2(config, _LOGIN_DATE);
                        StatementAccountReportForm2.Show();
                    }
                }

                else if (e.Button.Tag.ToString().ToLower() == "bills")
                {
                    if (config.strEnableReport == "False")
                    { MessageBox.Show(config.OutLangData("MSG9")); }
                    else
                    {
                        frmBills frmBills = new frmBills(config, _LOGIN_DATE);
                        frmBills.Show();
                    }
                }
                else if (e.Button.Tag.ToString().ToLower() == "accountdetails")
                {
                    frmCustomerBalanceDetails StatementAccountReportForm = new frmCustomerBalanceDetails(config, _LOGIN_DATE, this.cboNinNum.Text);
                    StatementAccountReportForm.Show();
                }
                else if (e.Button.Tag.ToString().ToLower() == "customerdetails")
                {
                    frmCustomerDetailsNew StatementAccountReportForm = new frmCustomerDetailsNew(config, this.cboNinNum.Text);
                    StatementAccountReportForm.Show();
                }
            }
            catch
            { }
        }
        private void cboOrderType_keyPressed(object sender, KeyEventArgs e)
        {
            // Return moves focus on to the symbol combo and selects its text.
            if (e.KeyCode == Keys.Return)
            {
                cboSymbel.Focus();
                cboSymbel.Select(0, this.cboSymbel.Text.Length);
            }
        }

        private void chkMarketPrice_KeyPressed(object sender, KeyEventArgs e)
        {
        }
        private void chkBuyAllBalance_KeyPressed(object sender, KeyEventArgs e)
        {
            // Return on this checkbox sends the order right away.
            if (e.KeyCode == Keys.Return)
            {
                this.funSendOrder();
            }
        }

        private void chkSpecialOrder_KwyPressed(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.funSendOrder();
            }
        }

        #endregion Events

        #region Logic Calculations
        private decimal getAccruedValue(decimal volume, DataRow comp)
        {
            decimal AccruedValue = new decimal(0);
            // Accrued value is face value × profit percentage / 100 × accrued days / 365 × volume.
            // Example: face value 1000, profit 5, 73 days and 10 units give 1000 × 0.05 × 0.2 × 10
            // = 100.
            AccruedValue = (decimal.Parse(comp["FaceValue"].ToString())) * (decimal.Parse(comp["ProfitPercentage"].ToString()) / 100) * (decimal.Parse(comp["AccruedDays"].ToString()) / 365) * (volume);

            return AccruedValue;
        }

        /// <summary>
        /// The text argument is not used. If the calculation throws, share credit is still
        /// calculated again.
        /// </summary>
        private void funCalculateOrderPrices(string priceText)
        {
            try
            {
                funCalculateOrderPrices();
            }
            catch
            {
                calculateShareCredit();
            }
        }

        private void funCalculateOrderPrices()
        {
            // The lock lets only one calculation at a time write the labels. C# locks are
            // re-entrant, so a nested call on the same thread does not block.
            lock (OrderCalc_LockObject)
            {
                try
                {
                    decimal price;
                    decimal faceValue;
                    decimal commPercentage;
                    decimal AccruedValue;
                    double commisionPrice;

                    price = new decimal(0);
                    // The total's color is reset on each run. getRiskFees may turn it red again
                    // further down.
                    lblTotalPriceV.ForeColor = Color.Black;

                    // Price types 1 and 2 take the price from the limit labels: the lower limit
                    // for a sell, the upper limit for a buy. A label that does not start with a
                    // digit gives a price of 1, and an empty label throws, which skips the rest of
                    // the calculation.
                    if (cboPriceType.SelectedIndex == 1 || cboPriceType.SelectedIndex == 2)
                    {
                        if (rdoSell.Checked)
                        {
                            if (char.IsNumber(lblLimitDown.Text, 0))
                            {
                                price = decimal.Parse(lblLimitDown.Text);
                            }
                            else
                            {
                                price = new decimal(1);
                            }
                            cboPrice.Value = price;
                        }
                        else
                        {
                            if (char.IsNumber(lblLimitUp.Text, 0))
                            {
                                price = decimal.Parse(lblLimitUp.Text);
                            }
                            else
                            {
                                price = new decimal(1);
                            }
                            cboPrice.Value = price;
                        }
                    }
                    else
                    {
                        // Other price types read the typed price. Text that is not a number
                        // throws, so the labels keep their old values.
                        price = decimal.Parse(cboPrice.Text);
                    }

                    faceValue = new decimal(0);
                    commPercentage = new decimal(0);
                    AccruedValue = new decimal(0);
                    commisionPrice = 0;

                    DataRow comp = getCompanyRow(cboSymbel.SelectedValue.ToString());
                    if (comp != null)
                    {
                        if (comp["CodeType"].ToString() != "SHRS")
                        {
                            // For non-share codes the face value is divided by 100 and multiplied
                            // by the price. Example: face value 1000 gives 10, so a price of 98
                            // for 5 units values the shares at 98 × 5 × 10 = 4900. These codes
                            // have no minimum commission.
                            faceValue = decimal.Parse(comp["FaceValue"].ToString()) / 100;
                            commPercentage = decimal.Parse(comp["CommPercentage"].ToString());
                            AccruedValue = getAccruedValue(cboSharesAmount.Value, comp);
                            commisionPrice = 0;
                        }
                        else
                        {
                            // Shares, and companies with no data row, use face value 1, the
                            // commission rate from config and a minimum commission of 30.
                            faceValue = new decimal(1);
                            commPercentage = decimal.Parse(config.strComession);
                            AccruedValue = 0;
                            commisionPrice = 30;
                        }
                    }
                    else
                    {
                        faceValue = new decimal(1);
                        commPercentage = decimal.Parse(config.strComession);
                        AccruedValue = 0;
                        commisionPrice = 30;
                    }

                    // The number format is pinned to en-US so the "N" strings use ',' for
                    // thousands and '.' for decimals. The later double.Parse calls read these
                    // labels back with the same format, so the totals do not depend on the
                    // current culture.
                    var nfi = new System.Globalization.CultureInfo("en-US", false).NumberFormat;

                    lblSharesPriceV.Text = Math.Round((price * cboSharesAmount.Value * faceValue), 2).ToString("N", nfi);
                    lblCommisionV.Text = ((price * cboSharesAmount.Value * commPercentage) * faceValue).ToString("#,0.00", nfi);

                    lblAccruedValueV.Text = Math.Round(AccruedValue, 2).ToString("N", nfi);

                    #region if comision less than 30
                    // The commission is read back from its label and raised to 30 when below the
                    // minimum. Example: price 10, 100 shares and rate 0.002 give 2.00, so the
                    // label shows 30. With a minimum of 0 this never applies.
                    if (double.Parse(lblCommisionV.Text, nfi) < commisionPrice)
                    {
                        lblCommisionV.Text = "30";
                    }
                    #endregion

                    if (rdoSell.Checked)
                    {
                        // A sell total is shares value − commission + accrued value, rounded to 2
                        // places. Example: 4900 − 30 + 0 = 4870.00.
                        lblTotalPriceV.Text = Math.Round((double.Parse(lblSharesPriceV.Text, nfi) - double.Parse(lblCommisionV.Text, nfi) + double.Parse(AccruedValue.ToString(nfi), nfi)), 2).ToString("N", nfi);
                        lblRiskFees.Visible = false;
                        txtRiskFees.Visible = false;
                    }
                    else
                    {
                        // A buy total is shares value + commission + accrued value. When the
                        // client can be funded, the risk fees from getRiskFees are added as well.
                        // Failures while showing the fee labels are only logged, so the total is
                        // still written.
                        double totArrowsPrice = Math.Round((double.Parse(lblSharesPriceV.Text, nfi) + double.Parse(lblCommisionV.Text, nfi) + double.Parse(AccruedValue.ToString(nfi), nfi)), 2);

                        if (ClientCanHaveFund)
                        {
                            double riskFees = getRiskFees(totArrowsPrice);
                            totArrowsPrice += riskFees;

                            try
                            {
                                string lblriskfeeS = this.config.OutLangData("LBLRISKFEES");
                                lblRiskFees.Text = lblriskfeeS;
                                lblRiskFees.Visible = true;
                            }
                            catch (Exception bm)
                            {
                                Logger.Error(bm.Message + Environment.NewLine + bm.StackTrace);
                            }

                            try
                            {
                                txtRiskFees.Text = riskFees.ToString("#,#0.00");
                                txtRiskFees.Visible = true;
                            }
                            catch (Exception bm)
                            {
                                Logger.Error(bm.Message + Environment.NewLine + bm.StackTrace);
                            }
                        }
                        else
                        {
                            lblRiskFees.Visible = false;
                            txtRiskFees.Visible = false;
                        }

                        lblTotalPriceV.Text = totArrowsPrice.ToString("N", nfi);
                    }
                }
                catch
                { }
                // Share credit is calculated again inside the lock after every run, even when the
                // price calculation failed.
                calculateShareCredit();
            }
        }

        #endregion Logic Calculations

        #region Flyout Procedures

        private double getRiskFees(double totArrowsPrice)
        {
            double riskFees = 0;
            // Fees apply only when the total is above the balance label and the investor type is
            // not "credit_broker". Otherwise the fee is 0 and the color is left alone.
            if (totArrowsPrice > double.Parse(lblBalanceV.Text) && config.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"].ToString().ToLower() != "credit_broker")
            {
                if (ClientCanHaveFund)
                {
                    // A non-empty updated fee type replaces the stored type and is written back
                    // into FundRiskFeesType.
                    FundRiskFeesType = UpdateFundRiskFeesType != "" ? UpdateFundRiskFeesType : FundRiskFeesType;

                    if (FundRiskFeesType == "0")
                    {
                        // Type "0" charges FundRiskFees percent of the amount above the balance.
                        // Example: fee 2, total 12000 and balance 10000 give 0.02 × 2000 = 40.
                        // Other types charge nothing once shares have been executed, and otherwise
                        // charge FundRiskFees as a fixed amount.
                        riskFees = ((FundRiskFees / 100) * (totArrowsPrice - double.Parse(lblBalanceV.Text)));
                    }
                    else if (ExecutedSharesNumber > 0)
                    {
                        riskFees = 0;
                    }
                    else
                    {
                        riskFees = FundRiskFees;
                    }


                    // The fee is added only to this local copy to check it against balance plus
                    // available credit. A total above that limit is shown in red. The caller adds
                    // the returned fee itself.
                    totArrowsPrice += riskFees;
                    if (totArrowsPrice > (double.Parse(lblBalanceV.Text) + double.Parse(txtAvCredit.Text)))
                    {
                        lblTotalPriceV.ForeColor = Color.Red;
                    }
                }
                else
                {
                    // A client who cannot be funded and whose total is above the balance gets a
                    // red total, and no fee is charged.
                    lblTotalPriceV.ForeColor = Color.Red;
                }

            }
            return riskFees;
        }

        #endregion Flyout Procedures
    }
}
