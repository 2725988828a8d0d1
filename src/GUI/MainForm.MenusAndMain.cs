/*
 * Event handlers for the trading main form: its menus, toolbar, order-grid context menu, keyboard
 * shortcuts, language switching, and the program entry point. Most menu and toolbar handlers check
 * a string flag on config, then open a report or order form for the current client number (NIN).
 * After an order form closes, the handler refreshes the balance and the orders grid of the active
 * tab. The price and order-list timers are started and stopped from three places: visibility,
 * re-login and the market status text. The two language switches rebuild the data-bound combos and
 * re-apply the designer resources for the chosen culture.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using System.Net.Mail;
using log4net;
using System.Management;
using System.ComponentModel;
using Garvevio.Common;
using System.Linq;

namespace Garvevio.GUI
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs the price and order-refresh timers only while the form is shown and the config does
        /// not mark the session as not logged in (strLoged equal to "false"). Hiding the form, as
        /// re-login does, stops both timers so no polling happens while the login dialog is up.
        /// </summary>
        private void MainForm_VisibleChanged(object sender, EventArgs e)
        {
            if(this.Visible && config.strLoged != "false")
            {
                tmrPrices.Start();
                tmrRefreshOrders.Start();
            }else
            {
                tmrPrices.Stop();
                tmrRefreshOrders.Stop();
            }
        }

        /// <summary>
        /// Clicking the lower price limit label copies that price into the order price box. The
        /// same steps run for the upper limit in lblLimitUp_Click.
        /// </summary>
        private void lblLimitDown_Click(object sender, EventArgs e)
        {
            try
            {
                // Does nothing when there is no limit yet or when the price box is locked.
                if (this.lblLimitDown.Text == "" || !this.cboPrice.Enabled) return;
                // Only the first character is tested, so text such as "-" or a placeholder word is
                // skipped. Text that starts with a digit but is not a valid number makes
                // decimal.Parse throw, and the empty catch absorbs that.
                if (Char.IsNumber(this.lblLimitDown.Text, 0))
                {
                    // The number of decimal places is set before Value so the box shows the price
                    // with the tick precision of the selected security. For example, a price that
                    // clsServiceCaller.doUseThreeDigit accepts as three-digit displays as 12.345,
                    // not 12.35.
                    bool result = this.isPriceTwoDecimalPlaces(this.lblLimitDown.Text, Garvevio.Common.PriceTickDirection.NONE);
                    if (result)
                    {
                        this.cboPrice.DecimalPlaces = 2;
                    }
                    else
                    {
                        this.cboPrice.DecimalPlaces = 3;

                    }
                    this.cboPrice.Value = decimal.Parse(this.lblLimitDown.Text);
                    // Recomputes the derived order amounts from the new price.
                    this.funCalculateOrderPrices();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Mirror of lblLimitDown_Click for the upper price limit: the same guards, decimal-place
        /// choice and recalculation.
        /// </summary>
        private void lblLimitUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.lblLimitUp.Text == "" || !this.cboPrice.Enabled) return;
                if (Char.IsNumber(this.lblLimitUp.Text, 0))
                {
                    bool result = this.isPriceTwoDecimalPlaces(this.lblLimitUp.Text, Garvevio.Common.PriceTickDirection.NONE);
                    if (result)
                    {
                        this.cboPrice.DecimalPlaces = 2;
                    }
                    else
                    {
                        this.cboPrice.DecimalPlaces = 3;

                    }
                    this.cboPrice.Value = decimal.Parse(this.lblLimitUp.Text);
                    this.funCalculateOrderPrices();

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns true when a price should be shown with two decimals and false for three. ETF
        /// rows (isetf equal to "Y") always get three decimals. Any other security gets three only
        /// when clsServiceCaller.doUseThreeDigit says so for this price and tick direction. Needs a
        /// selected symbol: a null SelectedValue throws, which the label click handlers catch.
        /// </summary>
        private bool isPriceTwoDecimalPlaces(decimal price, PriceTickDirection dir)
        {
            DataRow firstSecurityInfo = getCompanyRow(this.cboSymbel.SelectedValue.ToString());
            if (firstSecurityInfo["isetf"].ToString() == "Y")
                return false;
            bool result = clsServiceCaller.doUseThreeDigit(price, dir);
            if (!result)
                return true;
            return false;
        }
        /// <summary>
        /// Same decision as the decimal overload, for a double price.
        /// </summary>
        private bool isPriceTwoDecimalPlaces(double price, PriceTickDirection dir)
        {
            DataRow firstSecurityInfo = getCompanyRow(this.cboSymbel.SelectedValue.ToString());
            if (firstSecurityInfo["isetf"].ToString() == "Y")
                return false;
            bool result = clsServiceCaller.doUseThreeDigit(price, dir);
            if (!result)
                return true;
            return false;
        }
        /// <summary>
        /// Same decision for a price still held as label text. The label click handlers pass
        /// PriceTickDirection.NONE.
        /// </summary>
        private bool isPriceTwoDecimalPlaces(string price, PriceTickDirection dir)
        {
            DataRow firstSecurityInfo = getCompanyRow(this.cboSymbel.SelectedValue.ToString());
            if (firstSecurityInfo["isetf"].ToString() == "Y")
                return false;
            bool result = clsServiceCaller.doUseThreeDigit(price, dir);
            if (!result)
                return true;
            return false;
        }
        #region Tool Bar Events
        /// <summary>
        /// Dispatches toolbar clicks to report and detail forms. The investor type is read before
        /// the branch, so a login response without a LogResponse row throws and the whole click is
        /// absorbed by the catch.
        /// </summary>
        private void tlbOperation_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                string investortype = config.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"].ToString();
                if (e.ClickedItem == tlbBills)
                {
                    // Flags on config are compared as exact strings. Only "False" blocks the
                    // report; any other value, such as "false", lets it open.
                    if (config.strEnableReport == "False")
                    {
                        MessageBox.Show(this.config.OutLangData("MSG9"));
                        return;//جاري العمل
                    }
                    frmBills frm = new frmBills(config, _LOGIN_DATE);
                    frm.ShowDialog();
                }
                else if (e.ClickedItem == tlbOperationalStat)
                {
                    // This toolbar entry is gated by strEnableOperationalStatement. The menu entry
                    // that opens the same form, mnuOperatiionalStmnt_Click, checks strEnableReport
                    // instead.
                    if (config.strEnableOperationalStatement == "False")
                    {
                        MessageBox.Show(this.config.OutLangData("MSG9"));
                        return;//جاري العمل
                    }
                    frmStatementAccountReport2 frm = new frmStatementAccountReport2(config, _LOGIN_DATE);
                    frm.ShowDialog();
                }
                else if (e.ClickedItem == tlbAccStmnt)
                {
                    if (config.strEnableReport == "False")
                    {
                        MessageBox.Show(this.config.OutLangData("MSG9"));
                        return;
                    }
                    // When cboNinNum is visible (agent view), the NIN typed or chosen there is
                    // used. Otherwise the logged-in client's config.strCurrentNIN is used. The
                    // form also receives this MainForm and the visibility flag.
                    frmStatementAccountReport frm = new frmStatementAccountReport(config, _LOGIN_DATE, this, this.cboNinNum.Visible, this.cboNinNum.Visible ? this.cboNinNum.Text : config.strCurrentNIN);
                    frm.ShowDialog();
                }
                else if (e.ClickedItem == tlbShareTrades)
                {
                    if (config.strEnableReport == "False")
                    {
                        MessageBox.Show(this.config.OutLangData("MSG9"));
                        return;
                    }
                    frmSharesTrade frm = new frmSharesTrade(this.config, this._LOGIN_DATE);
                    // Opened modeless with Show, unlike the other reports, so the main form stays
                    // usable while it is open.
                    frm.Show();
                }
                else if (e.ClickedItem == tlbCustomerTrades)
                {
                    if (config.strEnableReport == "False")
                    {
                        MessageBox.Show(this.config.OutLangData("MSG9"));
                        return;//جاري العمل
                    }
                    frmDailyTradesNew frm = new frmDailyTradesNew(config, _LOGIN_DATE, this.cboNinNum.Visible, this.cboNinNum.Visible ? this.cboNinNum.Text : config.strCurrentNIN);
                    // Plain investors cannot ask for all NINs, so that checkbox is hidden. The
                    // comparison ignores case.
                    if (investortype.ToLower() == "investor")
                        frm.chkAllNins.Visible = false;
                    frm.ShowDialog();
                }
                else if (e.ClickedItem == this.tlbTodayOrders)
                {
                    if (config.strEnableReport == "False")
                    {
                        MessageBox.Show(this.config.OutLangData("MSG9"));
                        return;
                    }
                    frmOrdersReport frm = new frmOrdersReport(config, this._LOGIN_DATE, this.cboNinNum.Visible, this.cboNinNum.Visible ? this.cboNinNum.Text : config.strCurrentNIN);
                    if (investortype.ToLower() == "investor")
                        frm.chkAllNins.Visible = false;
                    frm.ShowDialog();
                }
                else if (e.ClickedItem == this.tlbCusAccDetails)
                {
                    // Uses cboNinNum.Text even when that combo is hidden, unlike the report
                    // branches above.
                    frmCustomerBalanceDetailsNew frm = new frmCustomerBalanceDetailsNew(config, _LOGIN_DATE, this.cboNinNum.Text);
                    frm.ShowDialog();
                }
                else if (e.ClickedItem == this.tlbCustDetails)
                {
                    frmCustomerDetailsNew frm = new frmCustomerDetailsNew(config, cboNinNum.Text);
                    frm.ShowDialog();
                }
            }
            catch { }
        }
        #endregion
        #region Menu Events
        private void mnuExit_Click(object sender, EventArgs e)
        {

            // Ends the message loop without the confirmation prompt that F6 shows in
            // CloseSolution.
            Application.Exit();
        }

        private void mnuNewOrder_Click(object sender, EventArgs e)
        {
            // search() is also bound to F2 in MainForm_KeyUp.
            this.search();
        }

        private void mnuCancelOrder_Click(object sender, EventArgs e)
        {
            this.FunCancelOrder();
        }

        private void mnuOrderStatus_Click(object sender, EventArgs e)
        {
            this.FunOrderStatus();
        }

        private void mnuSendOrder_Click(object sender, EventArgs e)
        {
            // The order panel must be enabled. Otherwise the menu does nothing.
            if (!this.pnlColored.Enabled) return;
            // An empty _SERIAL_NUMBER means no existing order is loaded, so a new order is sent. A
            // loaded order's serial number routes the action to an amendment instead.
            if (this._SERIAL_NUMBER == "")
            {
                this.funSendOrder();
            }
            else
            {
                this.funUpdateOrder();
            }
            // Refreshes the balance after either path. The F10 shortcut runs the same send or
            // update but does not call this.
            this.funGetBalance();
        }

        private void mnuViewOrders_Click(object sender, EventArgs e)
        {
            this.ChangePnlView();
        }

        private void mnuAccDetails_Click(object sender, EventArgs e)
        {
            frmCustomerBalanceDetailsNew frm = new frmCustomerBalanceDetailsNew(config, _LOGIN_DATE, this.cboNinNum.Text);
            frm.Show();
        }

        private void mnuCustDetails_Click(object sender, EventArgs e)
        {
            frmCustomerDetailsNew frm = new frmCustomerDetailsNew(config, cboNinNum.Text);
            frm.Show();
        }

        private void mnuChangePwd_Click(object sender, EventArgs e)
        {
            frmChangePasswordNew frm = new frmChangePasswordNew(this.config, this._LOGIN_DATE);
            frm.ShowDialog();
        }

        private void mnuRelogin_Click(object sender, EventArgs e)
        {

            // The order matters. Hide raises VisibleChanged, which stops both timers during login.
            // Show raises it again and restarts them only if the new login succeeded. search()
            // runs in between so the form reappears with fresh data.
            this.Hide();
            this.funCallLogin();
            this.search();
            this.Show();
        }

        private void mnuTodayOrders_Click(object sender, EventArgs e)
        {
            if (config.strEnableReport == "False")
            {
                MessageBox.Show(this.config.OutLangData("MSG9"));
                return;
            }
            // Same gating, NIN choice and investor restriction as the toolbar's today-orders
            // button.
            string investorTypeChk = config.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"].ToString();
            frmOrdersReport ordRep = new frmOrdersReport(config, this._LOGIN_DATE, this.cboNinNum.Visible, this.cboNinNum.Visible ? this.cboNinNum.Text : config.strCurrentNIN);
            if (investorTypeChk.ToLower() == "investor")
                ordRep.chkAllNins.Visible = false;
            ordRep.ShowDialog();
        }

        private void mnuTodayTrades_Click(object sender, EventArgs e)
        {
            if (config.strEnableReport == "False")
            {
                MessageBox.Show(this.config.OutLangData("MSG9"));
                return;
            }
            // Same gating, NIN choice and investor restriction as the toolbar's customer-trades
            // button.
            string investorTypeChk = config.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"].ToString();
            frmDailyTradesNew frm = new frmDailyTradesNew(config, this._LOGIN_DATE, this.cboNinNum.Visible, this.cboNinNum.Visible ? this.cboNinNum.Text : config.strCurrentNIN);
            if (investorTypeChk.ToLower() == "investor")
                frm.chkAllNins.Visible = false;
            frm.ShowDialog();
        }

        private void mnuShareTrades_Click(object sender, EventArgs e)
        {
            if (config.strEnableReport == "False")
            {
                MessageBox.Show(this.config.OutLangData("MSG9"));
                return;
            }
            frmSharesTrade frm = new frmSharesTrade(this.config, this._LOGIN_DATE);
            // Modeless, like the toolbar version.
            frm.Show();
        }

        private void mnuAccStmnt_Click(object sender, EventArgs e)
        {
            if (config.strEnableReport == "False")
            {
                MessageBox.Show(this.config.OutLangData("MSG9"));
                return;
            }
            frmStatementAccountReport frm = new frmStatementAccountReport(config, this._LOGIN_DATE, this, this.cboNinNum.Visible, this.cboNinNum.Visible ? this.cboNinNum.Text : config.strCurrentNIN);
            frm.ShowDialog();
        }
        private void mnuOperatiionalStmnt_Click(object sender, EventArgs e)
        {
            if (config.strEnableReport == "False")
            {
                MessageBox.Show(this.config.OutLangData("MSG9"));
                return;
            }
            frmStatementAccountReport2 frm = new frmStatementAccountReport2(config, this._LOGIN_DATE);
            frm.ShowDialog();
        }

        /// <summary>
        /// Switches the whole UI to Arabic (ar-QA) with right-to-left layout and sets
        /// config.CurrentLanguage to 1. Any exception part-way through is absorbed, which can leave
        /// the form partly switched.
        /// </summary>
        private void setLangToArabic()
        {
            try
            {
                // Visibility states and the selected symbol are captured first, because the
                // refills and resource application below rebuild the controls. They are put back
                // afterwards.
                bool isnintActive = this.lstSelectedNins.Visible;
                System.Globalization.CultureInfo myCI = new System.Globalization.CultureInfo("ar-QA");
                // Thread culture, UI culture and Application.CurrentCulture are all set so that
                // number and date formatting and resource lookup follow the new language.
                System.Threading.Thread.CurrentThread.CurrentCulture = myCI;
                System.Threading.Thread.CurrentThread.CurrentUICulture = myCI;
                Application.CurrentCulture = myCI;
                this.RightToLeft = RightToLeft.Yes;
                this.RightToLeftLayout = true;
                this.mnuEnglish.Checked = false;
                this.mnuArabic.Checked = true;
                config.CurrentLanguage = 1;
                string selectedSymbole = "";
                // SelectedIndex -1 means no symbol is chosen, so there is nothing to restore.
                if (this.cboSymbel.SelectedIndex > -1)
                {
                    selectedSymbole = this.cboSymbel.SelectedValue.ToString();
                }
                // Refilled after CurrentLanguage changes so the company, validity and customer
                // lists bind their text in the new language. Rebinding drops the combo selection,
                // which is why the symbol is restored next.
                funFillCompaniesDgd();
                PopulateOrderValidtyList();
                funFillCustomerCombos();
                if (selectedSymbole != "")
                {
                    this.cboSymbel.SelectedValue = selectedSymbole;
                }
                setLanguage();
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
                bool isAgentActive = this.cboNinNum.Visible;
                // Re-applies every localized designer property from the MainForm resources for
                // this culture. The agent and NIN-grouping visibility are then set back to the
                // states captured before.
                ApplyResourceToControl(this, resources, myCI);
                setAgentNinsVisible(isAgentActive);
                this.setListGroupingNins(isnintActive);
                lblClientNameVV.Text = config.strCurrentNINName;
                // Reloads the orders grid so its rows show text in the new language.
                funFillOrdersDgd();
            }
            catch { }

        }

        private void mnuArabic_Click(object sender, EventArgs e)
        {
            setLangToArabic();
        }
        /// <summary>
        /// English (en-US) counterpart of setLangToArabic: left-to-right layout and CurrentLanguage
        /// 2, with the same capture-and-restore order.
        /// </summary>
        private void setLangToEnglish()
        {
            try
            {
                bool isnintActive = this.lstSelectedNins.Visible;
                System.Globalization.CultureInfo myCI = new System.Globalization.CultureInfo("en-US");
                System.Threading.Thread.CurrentThread.CurrentCulture = myCI;
                System.Threading.Thread.CurrentThread.CurrentUICulture = myCI;
                Application.CurrentCulture = myCI;
                this.RightToLeft = RightToLeft.No;
                this.RightToLeftLayout = false;
                this.mnuEnglish.Checked = true;
                this.mnuArabic.Checked = false;
                config.CurrentLanguage = 2;
                string selectedSymbole = "";
                if (this.cboSymbel.SelectedIndex > -1)
                {
                    selectedSymbole = this.cboSymbel.SelectedValue.ToString();
                }
                funFillCompaniesDgd();
                PopulateOrderValidtyList();
                funFillCustomerCombos();
                if (selectedSymbole != "")
                {
                    this.cboSymbel.SelectedValue = selectedSymbole;
                }
                setLanguage();
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
                bool isAgentActive = this.cboNinNum.Visible;
                ApplyResourceToControl(this, resources, myCI);
                setAgentNinsVisible(isAgentActive);
                this.setListGroupingNins(isnintActive);
                // Only the English switch calls funSearchClient before refreshing the client name
                // label.
                funSearchClient();
                lblClientNameVV.Text = config.strCurrentNINName;
                funFillOrdersDgd();

            }
            catch { }
        }
        private void mnuEnglish_Click(object sender, EventArgs e)
        {
            setLangToEnglish();
        }

        /// <summary>
        /// Walks the control tree depth-first. For each control it applies resources keyed by the
        /// control's Name for the given culture, so every nested panel and child control is
        /// reached. Controls whose Name has no resource entries keep their current values.
        /// </summary>
        private void ApplyResourceToControl(Control control, System.ComponentModel.ComponentResourceManager cmp, System.Globalization.CultureInfo cultureInfo)
        {
            cmp.ApplyResources(control, control.Name, cultureInfo);

            foreach (Control c in control.Controls)
            {
                ApplyResourceToControl(c, cmp, cultureInfo);
            }
        }

        /// <summary>
        /// Same recursive walk, but without a culture argument. ApplyResources then uses the
        /// thread's current UI culture.
        /// </summary>
        private void applyResources(System.ComponentModel.ComponentResourceManager resources, Control.ControlCollection ctls)
        {
            foreach (Control ctl in ctls)
            {
                resources.ApplyResources(ctl, ctl.Name);
                applyResources(resources, ctl.Controls);
            }
        }
        private void mnuAbout_Click(object sender, EventArgs e)
        {
            About about = new About(this.config);
            about.ShowDialog();
        }
        /// <summary>
        /// Opens the status form for the order selected in the grid of the active tab: lstOrders on
        /// tab 0, lstOrdersByUser otherwise. It needs exactly the selected row's SL_NO.
        /// </summary>
        private void FunOrderStatus()
        {
            try
            {
                DataGridView currentOrdersView = null;
                if (this.tabControl1.SelectedIndex == 0)
                    currentOrdersView = lstOrders;
                else
                    currentOrdersView = lstOrdersByUser;
                // With no selected row the user gets the MSG8 warning and nothing opens.
                if (currentOrdersView.SelectedRows.Count < 1)
                {
                    MessageBox.Show(config.OutLangData("MSG8"), config.OutLangData("MSG7"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (currentOrdersView.Rows.Count == 0)
                {
                    MessageBox.Show(config.OutLangData("MSG8"), config.OutLangData("MSG7"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Called before reading the row, and its return value is not used here.
                getSharedOrders();
                if (currentOrdersView.SelectedRows.Count <= 0) return;
                // Grid rows are bound to dgvOrder objects. The title is a leading space, then
                // order type and symbol, for example " Buy ABC".
                dgvOrder temp = (dgvOrder)currentOrdersView.SelectedRows[0].DataBoundItem;
                string i = temp.SL_NO;
                string title = " ";
                title = title + temp.OrdType + " " + temp.Symbol;
                frmOrderStatus frm = new frmOrderStatus(this.config, i, this._LOGIN_DATE, title);
                frm.ShowDialog();
            }
            catch
            { }
        }
        /// <summary>
        /// The market status text drives polling. Empty text hides both status labels. Text
        /// containing the Arabic fragment or equal to "closed" (ignoring case) swaps price polling
        /// for market-status polling. Any other text does the reverse.
        /// </summary>
        private void lblColor_TextChanged(object sender, EventArgs e)
        {
            if (this.lblColor.Text == "")
            {
                this.lblColor.Visible = false;
                this.lblMArketStatus.Visible = false;
            }
            else
            {
                this.lblColor.Visible = true;
                this.lblMArketStatus.Visible = true;
                if (this.lblColor.Text.IndexOf("مغ") > -1 || this.lblColor.Text.ToLower() == "closed")
                {
                    tmrMarketStatus.Start();
                    tmrPrices.Stop();
                }
                else
                {
                    tmrPrices.Start();
                    tmrMarketStatus.Stop();
                }

            }
        }
        #endregion

        #region Orders List Events
        /// <summary>
        /// Double-clicking an order in the first tab's grid loads it for editing. Only lstOrders is
        /// ever used here, when tab 0 is selected.
        /// </summary>
        private void lstOrders_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView currentOrdersView = null;
            if (this.tabControl1.SelectedIndex == 0)
                currentOrdersView = lstOrders;
            if (currentOrdersView.Rows.Count > 0)
            {
                // funSelectOrder reports whether the row could be loaded into the order panel.
                // Only then are symbol and share locked, so an amendment can change quantity and
                // price but not the instrument. Focus then goes to the quantity box.
                if (currentOrdersView.SelectedRows.Count > 0 && this.funSelectOrder(currentOrdersView.SelectedRows[0].Index))
                {
                    this.cboSymbel.Enabled = false;
                    this.cboShare.Enabled = false;
                    this.pnlOrderEnabled = true;
                    this.cboSharesAmount.Focus();
                }
            }

        }

        /// <summary>
        /// Remembers the selected order's SL_NO so the selection can be found again after the grid
        /// is re-sorted.
        /// </summary>
        private void lstOrders_SelectionChanged(object sender, EventArgs e)
        {
            if (lstOrders.SelectedRows.Count > 0)
            {
                selectedSlNo = ((dgvOrder)lstOrders.SelectedRows[0].DataBoundItem).SL_NO;
            }
            
        }

        private void lstOrders_Sorted(object sender, EventArgs e)
        {
            // Sorting rebuilds row order, so the row formatting is re-applied and the remembered
            // SL_NO is passed back.
            formatListOrders(lstOrders, selectedSlNo);
        }

        /// <summary>
        /// Agent-view counterpart of lstOrders_CellDoubleClick. It acts on the grid of the active
        /// tab and insists on exactly one selected row (MSG5) before loading it.
        /// </summary>
        private void lstOrdersByUser_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView currentOrdersView;
            if (this.tabControl1.SelectedIndex == 0)
                currentOrdersView = lstOrders;
            else
                currentOrdersView = lstOrdersByUser;
            if (currentOrdersView.Rows.Count > 0)
            {
                if (currentOrdersView.SelectedRows.Count != 1)
                {
                    MessageBox.Show(config.OutLangData("MSG5"));
                    return;
                }
                if (currentOrdersView.Rows.Count == 0) { return; }
                if (this.funSelectOrder(currentOrdersView.SelectedRows[0].Index))
                {
                    this.cboSymbel.Enabled = false;
                    this.cboShare.Enabled = false;
                    this.pnlOrderEnabled = true;
                    this.cboSharesAmount.Focus();
                }
            }
        }

        private void lstOrdersByUser_SelectionChanged(object sender, EventArgs e)
        {
            if (lstOrdersByUser.SelectedRows.Count > 0)
            {
                // Kept apart from selectedSlNo so each grid remembers its own selection across
                // sorts.
                agentSelectedSLNo = ((dgvOrder)lstOrdersByUser.SelectedRows[0].DataBoundItem).SL_NO;
            }
        }

        private void lstOrdersByUser_Sorted(object sender, EventArgs e)
        {
            formatListOrders(lstOrdersByUser, agentSelectedSLNo);
}
        #endregion

        #region List Context Menu

        /// <summary>
        /// Context menu entry that removes the selected share information.
        /// </summary>
        private void menuItem10_Click(object sender, EventArgs e)
        {
            this.DeleteSelectedShareInfo();
        }

        private void menuItem11_Click(object sender, EventArgs e)
        {
            this.SelectFromSharesInfo();
        }

        /// <summary>
        /// Context menu "modify order". It needs exactly one selected row and an already enabled
        /// order panel. On success it enables pnlColored, the panel that mnuSendOrder_Click and F10
        /// require.
        /// </summary>
        private void menuItem22_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridView currentOrdersView;
                if (this.tabControl1.SelectedIndex == 0)
                    currentOrdersView = lstOrders;
                else
                    currentOrdersView = lstOrdersByUser;
                if (currentOrdersView.SelectedRows.Count != 1)
                {
                    MessageBox.Show(config.OutLangData("MSG5"));
                    return;
                }
                if (!pnlOrderEnabled) return;
                if (currentOrdersView.Rows.Count == 0) { return; }

                if (currentOrdersView.SelectedRows.Count <= 0) return;
                if (this.funSelectOrder(currentOrdersView.SelectedRows[0].Index))
                {
                    this.cboSymbel.Enabled = false;
                    this.cboShare.Enabled = false;
                    this.pnlColored.Enabled = true;
                    this.cboSharesAmount.Focus();
                }
            }
            catch { }

        }
        private void menuItem23_Click(object sender, EventArgs e)
        {
            this.FunCancelOrder();
        }

        private void menuItem24_Click(object sender, EventArgs e)
        {
            this.FunOrderStatus();
        }

        /// <summary>
        /// Opens the quick order form with the upper limit price. The first argument is one of two
        /// Arabic literals: the first when the clicked item sits under menuItem5, the second
        /// otherwise. The current symbol, share, balance, NIN, both limits and the shared orders
        /// are passed on.
        /// </summary>
        private void menuItem2_Click(object sender, EventArgs e)
        {
            try
            {
                if (config.strEnableSave == "False")
                {
                    MessageBox.Show(this.config.OutLangData("MSG9"));
                    return;
                }
                frmOrderFromFlyNew selltr = new frmOrderFromFlyNew(((ToolStripItem)sender).OwnerItem == menuItem5 ? "شراء" : "بيع", cboSymbel.Text, this.cboShare.Text, this.lblLimitUp.Text, this.lblLimitUp.Text, this.lblLimitDown.Text, this.lblBalanceV.Text, this.cboNinNum.Text, this.config, this._LOGIN_DATE, this.lblLimitDown.Text, this.lblLimitUp.Text, this.getSharedOrders());
                selltr.ShowDialog();
                // After the modal form closes, the balance and the grid of the active tab are
                // refreshed so any order placed there shows up.
                this.funGetBalance();
                //Fill Orders List
                if (tabControl1.SelectedIndex == 0)
                {
                    funFillOrdersDgd();
                }
                else
                {
                    funFillSecondOrdersDgd();
                }
            }
            catch { }
        }

        /// <summary>
        /// Quick order variant whose price argument is a fixed Arabic literal in place of a number.
        /// </summary>
        private void menuItem3_Click(object sender, EventArgs e)
        {
            try
            {
                if (config.strEnableSave == "False")
                {
                    MessageBox.Show(this.config.OutLangData("MSG9"));
                    return;
                }
                frmOrderFromFlyNew selltr = new frmOrderFromFlyNew(((ToolStripItem)sender).OwnerItem == menuItem5 ? "شراء" : "بيع", this.cboSymbel.Text, this.cboShare.Text, "سعر السوق", this.lblLimitUp.Text, this.lblLimitDown.Text, this.lblBalanceV.Text, this.cboNinNum.Text, this.config, this._LOGIN_DATE, this.lblLimitDown.Text, this.lblLimitUp.Text, this.getSharedOrders());
                selltr.ShowDialog();
                this.funGetBalance();
                //Fill Orders List
                if (tabControl1.SelectedIndex == 0)
                {
                    funFillOrdersDgd();
                }
                else
                {
                    funFillSecondOrdersDgd();
                }
            }
            catch { }
        }

        /// <summary>
        /// Quick order variant priced at the lower limit.
        /// </summary>
        private void menuItem4_Click(object sender, EventArgs e)
        {
            try
            {
                if (config.strEnableSave == "False")
                {
                    MessageBox.Show(this.config.OutLangData("MSG9"));
                    return;
                }
                frmOrderFromFlyNew selltr = new frmOrderFromFlyNew(((ToolStripItem)sender).OwnerItem == menuItem5 ? "شراء" : "بيع", this.cboSymbel.Text, this.cboShare.Text, this.lblLimitDown.Text, this.lblLimitUp.Text, this.lblLimitDown.Text, this.lblBalanceV.Text, this.cboNinNum.Text, this.config, this._LOGIN_DATE,this.lblLimitDown.Text,this.lblLimitUp.Text, this.getSharedOrders());
                selltr.ShowDialog();
                this.funGetBalance();
                //Fill Orders List
                if (tabControl1.SelectedIndex == 0)
                {
                    funFillOrdersDgd();
                }
                else
                {
                    funFillSecondOrdersDgd();
                }
            }
            catch { }
        }

        /// <summary>
        /// Quick order variant with "-1" as the price argument. Otherwise it behaves like
        /// menuItem2_Click.
        /// </summary>
        private void menuItem15_Click(object sender, EventArgs e)
        {
            try
            {
                if (config.strEnableSave == "False")
                {
                    MessageBox.Show(this.config.OutLangData("MSG9"));
                    return;
                }
                frmOrderFromFlyNew selltr = new frmOrderFromFlyNew(((ToolStripItem)sender).OwnerItem == menuItem5 ? "شراء" : "بيع", this.cboSymbel.Text, this.cboShare.Text, "-1", this.lblLimitUp.Text, this.lblLimitDown.Text, this.lblBalanceV.Text, this.cboNinNum.Text, this.config, this._LOGIN_DATE, this.lblLimitDown.Text, this.lblLimitUp.Text, this.getSharedOrders());
                selltr.ShowDialog();
                this.funGetBalance();
                //Fill Orders List
                if (tabControl1.SelectedIndex == 0)
                {
                    funFillOrdersDgd();
                }
                else
                {
                    funFillSecondOrdersDgd();
                }
            }
            catch { }
        }
        #endregion

        #region Control Events
        /// <summary>
        /// The decimal-digit check runs in KeyDown. WinForms raises KeyDown before KeyPress, so
        /// KeyPress below sees numActvPriceDecimalPointsExceeded as numActivationPriceKeyDown left
        /// it for this key.
        /// </summary>
        private void cboTriggerPrice_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            numActivationPriceKeyDown(e);
        }

        private void cboTriggerPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 46 is '.'. A second decimal point is rejected when the text already has
            // one.
            System.Char pointNum = (char)46;
            if (e.KeyChar == pointNum && this.cboTriggerPrice.Text.IndexOf(".") >= 0)
                e.Handled = true;

            // Marking the key handled stops it from reaching the box, which caps the digits after
            // the point.
            if (numActvPriceDecimalPointsExceeded)
            {
                e.Handled = true;
            }
        }
        #endregion

        #region Shortcuts
        /// <summary>
        /// Keyboard shortcuts on key release: F2 search, F8 cancel, F10 send or amend (same rule as
        /// mnuSendOrder_Click), F12 order status, F6 exit with confirmation.
        /// </summary>
        private void MainForm_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F2:
                    this.search();
                    break;
                case Keys.F8:
                    this.FunCancelOrder();
                    break;
                case Keys.F10:
                    if (!this.pnlColored.Enabled) break;
                    if (this._SERIAL_NUMBER == "")
                    {
                        this.funSendOrder();
                    }
                    else
                    {
                        this.funUpdateOrder();
                    }
                    break;
                case Keys.F12:
                    this.FunOrderStatus();
                    break;
                case Keys.F6:
                    CloseSolution();
                    break;
            }
        }

        private void CloseSolution()
        {
            // The default button is the second one (No), so pressing Enter on the prompt does not
            // close the application.
            DialogResult res = MessageBox.Show(this.config.OutLangData("MSG10"), this.config.OutLangData("MSG11"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (res == DialogResult.Yes)
                Application.Exit();
        }
        #endregion

        /// <summary>
        /// Blanks a zero quantity when the box gets focus, so the user can type a figure without
        /// first deleting the 0.
        /// </summary>
        private void cboSharesAmount_Enter(object sender, EventArgs e)
        {
            if (this.cboSharesAmount.Value == 0)
            {
                this.cboSharesAmount.Text = "";
            }
        }

        private void cboPrice_Validated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same clearing for a zero price.
        /// </summary>
        private void cboPrice_Enter(object sender, EventArgs e)
        {
            if (this.cboPrice.Value == 0)
            {
                this.cboPrice.Text = "";
            }
        }

        /// <summary>
        /// WinForms needs a single-threaded apartment for its UI thread, for common dialogs and
        /// clipboard work.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before any window is created, so it comes before MainForm is constructed.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }

        /// <summary>
        /// Disposes the designer's component container only on an explicit Dispose, not during
        /// finalization, and then lets the base form release its handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
