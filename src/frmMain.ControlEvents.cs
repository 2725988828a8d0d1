/*
 * Connects the main trading window's controls to its order workflow. Price, amount and side inputs
 * feed funCalculateOrderPrices, and send, cancel, search and status actions go to the form's order
 * methods. Whether _SERIAL_NUMBER is empty decides, throughout, whether a new order is being
 * placed or an existing one edited; this changes what saving does and whether the balance and
 * company grid respond. The selected tab of tabControl1 picks which order list is refreshed or
 * read. Features are gated by string flags on config, and dialogs that can change orders are
 * followed by a balance reload and a refresh of the visible list.
 */
using log4net;
using System;
using System.Data;
using System.Net.Sockets;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Windows.Forms;
using Garvevio.GUI;

namespace Garvevio {
    public partial class frmMain : System.Windows.Forms.Form {
        #region Events
        /// <summary>
        /// Timer tick that reloads only the order list of the selected tab, so the hidden tab keeps
        /// its old rows until shown. The balance is reloaded only while no existing order is being
        /// edited. An exception is reported in a message box and the timer keeps running.
        /// </summary>
        private void tmrRefreshOrders_Tick_1(object sender, System.EventArgs e) {
            try {
                if (tabControl1.SelectedIndex == 0)
                    funFillOrdersDgd();
                else
                    funFillSecondOrdersDgd();

                if (_SERIAL_NUMBER == "")
                    funGetBalance();
            }
            catch (Exception ex) {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return;
            }
        }

        private void menuItem21_Click_1(object sender, System.EventArgs e) {
            System.Windows.Forms.Application.Exit();
        }

        /// <summary>
        /// Show and Hide keep the form and its timers alive; only menuItem21 and the close handlers
        /// end the application.
        /// </summary>
        private void menuItem20_Click_1(object sender, System.EventArgs e) {
            this.Show();
        }

        private void menuItem19_Click_1(object sender, System.EventArgs e) {
            this.Hide();
        }

        /// <summary>
        /// This and the next handler open an external web page through the shell's default handler.
        /// </summary>
        private void menuItem18_Click_1(object sender, System.EventArgs e) {
            System.Diagnostics.Process.Start("http://www.broker.example/beta/newStreamer_ar.htm");
        }

        private void menuItem17_Click_1(object sender, System.EventArgs e) {
            System.Diagnostics.Process.Start("http://www.broker.example");
        }

        /// <summary>
        /// Copies the limit-up figure into the price box, but only when the label has text, the
        /// price box is enabled and the text starts with a digit. Text that starts with a digit but
        /// does not parse, or lies outside the price box's range, throws and is swallowed, leaving
        /// the price unchanged.
        /// </summary>
        private void lblLimitUp_Click_1(object sender, System.EventArgs e) {
            try {
                if (lblLimitUp.Text == "" || cboPrice.Enabled == false) return;

                if (Char.IsNumber(lblLimitUp.Text, 0))
                    cboPrice.Value = decimal.Parse(lblLimitUp.Text);
            }
            catch {
            }
        }

        /// <summary>
        /// Same rule as the limit-up label, applied to the limit-down figure.
        /// </summary>
        private void lblLimitDown_Click_1(object sender, System.EventArgs e) {
            try {
                if (lblLimitDown.Text == "" || cboPrice.Enabled == false) return;

                if (Char.IsNumber(lblLimitDown.Text, 0))
                    cboPrice.Value = decimal.Parse(lblLimitDown.Text);
            }
            catch {
            }
        }

        /// <summary>
        /// funChkAllBalance runs first because it may untick this box when the balance is too low;
        /// reading Checked afterwards makes buyByAllBalance hold the final state, not the clicked
        /// one.
        /// </summary>
        private void chkBuyAllBalance_CheckedChanged(object sender, System.EventArgs e) {
            funChkAllBalance();
            this.buyByAllBalance = this.chkBuyAllBalance.Checked;
        }

        /// <summary>
        /// Fills the shares amount with the largest whole quantity the displayed balance can buy at
        /// the current price plus commission from config.strComession, keeping a fixed 30 margin
        /// while the commission on that quantity is under 30. Example: balance 1000, price 10,
        /// commission 0.01 gives 1000/(10×1.01)=99.0099, floored to 99. Its commission
        /// 99×0.01×10=9.9 is under 30, so the loop tests 30+990=1020, then 30+980=1010, then
        /// 30+970=1000, which is not above 1000, giving 97.
        /// </summary>
        private void funChkAllBalance() {
            try {
                if (config.strXMLSelectedNin == "") {
                    decimal price = cboPrice.Value;
                    // A non-numeric commission or balance text throws here and the empty catch
                    // swallows it, leaving the amount as it was.
                    decimal cms = decimal.Parse(config.strComession);
                    decimal balance = decimal.Parse(lblBalanceV.Text);
                    // Rejects a balance of 30 or less, or one that cannot cover 30 plus a single
                    // share, showing MSG13 and unticking the box so callers read false afterwards.
                    if (balance <= 30 || balance < 30 + price) {
                        System.Windows.Forms.MessageBox.Show(config.OutLangData("MSG13"));
                        this.chkBuyAllBalance.Checked = false;
                        return;
                    }

                    decimal number = ((balance / (price * (1 + cms))));
                    // Floors the quotient to a whole share count; h stays a double and is turned
                    // back into decimal through its string form each time it is used below.
                    double h = Math.Floor(double.Parse(number.ToString()));

                    // The margin loop runs only when the commission on h shares is under 30; with
                    // a commission of 30 or more, h stays at the floored quotient.
                    if (decimal.Parse(h.ToString()) * cms * price < 30) {
                        while (30 + decimal.Parse(h.ToString()) * price > balance) {
                            // At one share the quantity cannot go lower, so the attempt ends with
                            // MSG13 and an unticked box instead of reaching zero.
                            if (h == 1) {
                                System.Windows.Forms.MessageBox.Show(config.OutLangData("MSG13"));
                                this.chkBuyAllBalance.Checked = false;
                                return;
                            }
                            h = h - 1;
                            continue;
                        }
                    }

                    // Quantities above 9999999 are written as 9999999.
                    if (decimal.Parse(h.ToString()) <= 9999999)
                        cboSharesAmount.Value = decimal.Parse(h.ToString());
                    else
                        cboSharesAmount.Value = 9999999;
                }
                else {
                    // With a selected NIN the balance calculation is skipped and the amount is
                    // simply 1.
                    cboSharesAmount.Value = 1;
                }
            }
            catch {
            }
        }

        /// <summary>
        /// Key handling for the price box: F10 saves the order, F2 runs a search, and digit keys
        /// are checked against the allowed number of decimals before totals are recalculated.
        /// Return does nothing here, whatever the price type index is.
        /// </summary>
        private void priceKeyUp(KeyEventArgs e) {
            int orderType = this.cboPriceType.SelectedIndex;
            if (e.KeyCode == System.Windows.Forms.Keys.Return) {
                if (orderType == 1) {
                    return;
                }
                else if (orderType == 2) {
                    return;
                }
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.F10) {
                saveOrder();
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.F2) {
                search();
            }
            else {
                // Only digit keys from the main row or the keypad reach this branch; letters,
                // separators and editing keys trigger no recalculation.
                if ((Keys.D0 <= e.KeyCode && e.KeyCode <= Keys.D9) || (Keys.NumPad0 <= e.KeyCode && e.KeyCode <= Keys.NumPad9)) {
                    // The decimal limit is checked only when nothing is selected, since typing
                    // over a selection replaces text instead of adding a digit.
                    if (cboPrice.SelectionLength == 0) {
                        string currentPrice = cboPrice.Text;
                        if (currentPrice.IndexOf(".") >= 0) {
                            // Counts the characters after the first dot. Example: text 12.34 gives
                            // 2, which reaches the limit of 2 for prices of 1 or more, so the flag
                            // is set and the key marked handled.
                            int enteredLength = currentPrice.Substring(currentPrice.IndexOf(".") + 1).Length;
                            Common.ExpressionEvalResult expressionValidationResult = checkPriceFractionLength(currentPrice);
                            if (enteredLength >= int.Parse(expressionValidationResult.EvaluationResult)) {
                                // This method only sets numPriceDecimalInputExceeded; it never
                                // clears it.
                                this.numPriceDecimalInputExceeded = true;
                                e.Handled = true;
                            }
                        }
                    }
                    // Recalculation runs for every digit key, including one flagged as going over
                    // the limit.
                    funCalculateOrderPrices();
                }
            }

        }

        /// <summary>
        /// Parses the text and delegates. Unparsable text counts as 0, which falls under the
        /// below-1 rule and gives a required length of 3.
        /// </summary>
        private Common.ExpressionEvalResult checkPriceFractionLength(string price) {
            decimal num = 0;
            try {
                num = decimal.Parse(price);
            }
            catch { ;}
            return checkPriceFractionLength(num);
        }

        /// <summary>
        /// Builds a result that is always marked valid. It holds the allowed decimals (2 when the
        /// price is at least 1, otherwise 3) and the decimals the value carries. EvaluationResult
        /// carries the allowed count as text, which priceKeyUp parses back to an int.
        /// </summary>
        private Common.ExpressionEvalResult checkPriceFractionLength(decimal price) {
            int idx = price.ToString().IndexOf(".");
            // decimal keeps its scale, so 12.50 prints as "12.50" and the fraction text here is
            // "50".
            string tmp = idx > 0 ? price.ToString().Substring(idx + 1) : "";
            // Drops one trailing zero only: "50" becomes "5" (length 1), while "500" becomes "50"
            // (length 2).
            if (tmp.Length > 0 && tmp[tmp.Length - 1] == '0') tmp = tmp.Substring(0, tmp.Length - 1);
            int parameterFractionlength = tmp.Length;
            // Example: 0.125 is allowed 3 decimals and carries 3; 1.005 is allowed 2 and carries
            // 3.
            int requiredFractionLength = price >= 1 ? 2 : 3;
            Common.ExpressionEvalResult expressionValidationResult = new Garvevio.Common.ExpressionEvalResult();
            expressionValidationResult.EvaluationResult = requiredFractionLength.ToString();
            expressionValidationResult.IsExpressionValid = true;
            expressionValidationResult.requiredFractionLength = requiredFractionLength;
            expressionValidationResult.parameterFractionlength = parameterFractionlength;
            return expressionValidationResult;
        }

        /// <summary>
        /// Return moves focus to the price type box; any other key, including non-digits,
        /// recalculates totals from the new amount.
        /// </summary>
        private void cboSharesAmount_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
            try {
                if (e.KeyCode == System.Windows.Forms.Keys.Return) {
                    cboPriceType.Focus();
                }
                else {
                    funCalculateOrderPrices();
                }
            }
            catch {
            }
        }

        /// <summary>
        /// Looks up a company by CompCode in the cached companies table. Single quotes are doubled
        /// so the code can sit inside the filter literal, and null is searched as an empty code.
        /// Only the first match is returned, or null when none matches.
        /// </summary>
        private System.Data.DataRow getCompanyRow(string companyCode) {
            System.Data.DataRow row = null;
            System.Data.DataRow[] rows = config.g_Companies.Tables["companies"].Select("CompCode='" + (companyCode ?? "").Replace("'", "''") + "'");
            if (rows.Length>0) {
                row = rows[0];
            }
            return row;
        }

        /// <summary>
        /// Sets up the order panel for the side chosen by rdoBuy (colour, all-balance controls,
        /// order validity, risk-fee fields), then recalculates totals. When
        /// changeMarketPriceSelection is true, the price type is reset to its first entry. When
        /// pnlOrder is disabled, only the recalculation runs.
        /// </summary>
        private void changeOrderType(bool changeMarketPriceSelection) {
            try {
                errorProvider1.Dispose();
                if (pnlOrder.Enabled) {
                    if (changeMarketPriceSelection) {
                        cboPriceType.SelectedIndex = 0;
                    }
                    if (rdoBuy.Checked) {
                        pnlColored.BackColor = System.Drawing.Color.Lavender;
                        chkBuyAllBalance.Enabled = true;
                        // A selected NIN shows the all-balance checkbox; without one, the
                        // all-balance button and label are used instead.
                        if (config.strXMLSelectedNin != "") {
                            chkBuyAllBalance.Visible = true;
                            btnButAllAmount.Visible = false;
                            lblAllBalance.Visible = false;
                        }
                        else {
                            lblAllBalance.Visible = true;
                            btnButAllAmount.Visible = true;
                            chkBuyAllBalance.Visible = false;
                        }
                        // If the symbol box has no SelectedValue, ToString throws and the catch
                        // skips everything after it, including the recalculation.
                        System.Data.DataRow companyRow = getCompanyRow(cboSymbel.SelectedValue.ToString());
                        if (companyRow != null) {
                            // Instruments whose CodeType is not SHRS lose the all-balance button
                            // and label, are forced to the first validity option and have the
                            // expiry date hidden. Unknown companies are treated like shares. Both
                            // branches override the button and label visibility set just above.
                            if (companyRow["CodeType"].ToString() != "SHRS") {
                                btnButAllAmount.Visible = false;
                                lblAllBalance.Visible = false;
                                cbOrderValidity.SelectedIndex = 0;
                                cbOrderValidity.Enabled = false;
                                dtpExpirationDate.Visible = false;
                            }
                            else {
                                btnButAllAmount.Visible = true;
                                lblAllBalance.Visible = true;
                                cbOrderValidity.Enabled = true;
                            }
                        }
                        else {
                            btnButAllAmount.Visible = true;
                            lblAllBalance.Visible = true;
                            cbOrderValidity.Enabled = true;
                        }
                        // Buys show the risk-fee fields only when ClientCanHaveFund; otherwise
                        // their visibility is left as it was.
                        if (this.ClientCanHaveFund) {
                            txtRiskFees.Visible = true;
                            lblRiskFees.Text = config.OutLangData("LBLRISKFEES");
                            lblRiskFees.Visible = true;
                        }
                    }
                    else {
                        // Sell side: a separate background colour, the all-balance controls
                        // disabled and hidden, and the risk fee reset to 0.00 and hidden.
                        this.pnlColored.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(224)), ((System.Byte)(192)));
                        this.chkBuyAllBalance.Enabled = false;
                        chkBuyAllBalance.Visible = false;
                        this.btnButAllAmount.Visible = false;
                        this.lblAllBalance.Visible = false;
                        txtRiskFees.Text = "0.00";
                        txtRiskFees.Visible = false;
                        lblRiskFees.Visible = false;
                    }
                }
                // Runs for both sides and even when pnlOrder is disabled.
                funCalculateOrderPrices();
            }
            catch {
            }
        }

        private void lblMultySelect_Click_1(object sender, System.EventArgs e) {
        }

        /// <summary>
        /// Opens the multi-registration dialog. Only when it reports ok as the exact string "true"
        /// does the selection dialog open in UPDATE mode, for the NIN it returned and with the
        /// current shared orders.
        /// </summary>
        private void lblUpdate_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
            try {
                frmRegisterMulty Reg = new frmRegisterMulty(config, _LOGIN_DATE, false);
                Reg.ShowDialog();
                // Both dialogs are disposed after use; an exception skips any disposal not yet
                // reached.
                if (Reg.ok == "true") {
                    frmRegisterSelect Select = new frmRegisterSelect(config, Reg.NIN, "UPDATE", _LOGIN_DATE, getSharedOrders());
                    Select.ShowDialog();
                    Select.Dispose();
                }
                Reg.Dispose();
            }
            catch {
            }
        }

        /// <summary>
        /// Opens the quick-order dialog with the first side literal (shared with menuItem7,
        /// menuItem8 and menuItem16) and the limit-up label as the price argument. After it closes,
        /// the balance and the visible tab's list are reloaded. It is refused with MSG9 only when
        /// strEnableSave is exactly "False"; any other value, including "false", allows it.
        /// </summary>
        private void menuItem6_Click_1(object sender, System.EventArgs e) {
            try {
                if (config.strEnableSave == "False") {
                    System.Windows.Forms.MessageBox.Show(config.OutLangData("MSG9"));
                    return;
                }

                frmOrderFromFly print = new frmOrderFromFly("شراء", cboSymbel.Text, cboShare.Text, lblLimitUp.Text, lblLimitUp.Text, lblLimitDown.Text, lblBalanceV.Text, cboNinNum.Text, config, _LOGIN_DATE, this.lblLimitDown.Text, this.lblLimitUp.Text, getSharedOrders());
                print.ShowDialog();
                funGetBalance();
                if (tabControl1.SelectedIndex == 0)
                    funFillOrdersDgd();
                else
                    funFillSecondOrdersDgd();
            }
            catch {
            }
        }

        /// <summary>
        /// Same flow as menuItem6_Click_1, but the price argument is a fixed text literal instead
        /// of a label value.
        /// </summary>
        private void menuItem7_Click_1(object sender, System.EventArgs e) {
            try {
                if (config.strEnableSave == "False") {
                    System.Windows.Forms.MessageBox.Show(config.OutLangData("MSG9"));
                    return;
                }
                frmOrderFromFly print = new frmOrderFromFly("شراء", cboSymbel.Text, cboShare.Text, "سعر السوق", lblLimitUp.Text, lblLimitDown.Text, lblBalanceV.Text, cboNinNum.Text, config, _LOGIN_DATE, this.lblLimitDown.Text, this.lblLimitUp.Text, getSharedOrders());
                print.ShowDialog();
                funGetBalance();
                if (tabControl1.SelectedIndex == 0)
                    funFillOrdersDgd();
                else
                    funFillSecondOrdersDgd();
            }
            catch {
            }
        }

        /// <summary>
        /// Same flow with the limit-down label as the price argument.
        /// </summary>
        private void menuItem8_Click_1(object sender, System.EventArgs e) {
            try {
                if (config.strEnableSave == "False") {
                    System.Windows.Forms.MessageBox.Show(config.OutLangData("MSG9"));
                    return;
                }
                frmOrderFromFly print = new frmOrderFromFly("شراء", cboSymbel.Text, cboShare.Text, lblLimitDown.Text, lblLimitUp.Text, lblLimitDown.Text, lblBalanceV.Text, cboNinNum.Text, config, _LOGIN_DATE, this.lblLimitDown.Text, this.lblLimitUp.Text, getSharedOrders());
                print.ShowDialog();
                funGetBalance();
                if (tabControl1.SelectedIndex == 0)
                    funFillOrdersDgd();
                else
                    funFillSecondOrdersDgd();
            }
            catch {
            }
        }

        /// <summary>
        /// Same flow with "-1" as the price argument.
        /// </summary>
        private void menuItem16_Click_1(object sender, System.EventArgs e) {
            try {
                if (config.strEnableSave == "False") {
                    System.Windows.Forms.MessageBox.Show(config.OutLangData("MSG9"));
                    return;
                }
                frmOrderFromFly print = new frmOrderFromFly("شراء", cboSymbel.Text, cboShare.Text, "-1", lblLimitUp.Text, lblLimitDown.Text, lblBalanceV.Text, cboNinNum.Text, config, _LOGIN_DATE, this.lblLimitDown.Text, this.lblLimitUp.Text, getSharedOrders());
                print.ShowDialog();
                funGetBalance();
                if (tabControl1.SelectedIndex == 0)
                    funFillOrdersDgd();
                else
                    funFillSecondOrdersDgd();
            }
            catch {
            }
        }

        /// <summary>
        /// Same flow as menuItem7_Click_1, using the other side literal.
        /// </summary>
        private void menuItem3_Click_1(object sender, System.EventArgs e) {
            try {
                if (config.strEnableSave == "False") {
                    System.Windows.Forms.MessageBox.Show(config.OutLangData("MSG9"));
                    return;
                }
                frmOrderFromFly print = new frmOrderFromFly("بيع", cboSymbel.Text, cboShare.Text, "سعر السوق", lblLimitUp.Text, lblLimitDown.Text, lblBalanceV.Text, cboNinNum.Text, config, _LOGIN_DATE, this.lblLimitDown.Text, this.lblLimitUp.Text, getSharedOrders());
                print.ShowDialog();
                funGetBalance();
                if (tabControl1.SelectedIndex == 0)
                    funFillOrdersDgd();
                else
                    funFillSecondOrdersDgd();
            }
            catch {
            }
        }

        /// <summary>
        /// Same flow as menuItem16_Click_1, using the other side literal.
        /// </summary>
        private void menuItem15_Click_1(object sender, System.EventArgs e) {
            try {
                if (config.strEnableSave == "False") {
                    System.Windows.Forms.MessageBox.Show(config.OutLangData("MSG9"));
                    return;
                }
                frmOrderFromFly print = new frmOrderFromFly("بيع", cboSymbel.Text, cboShare.Text, "-1", lblLimitUp.Text, lblLimitDown.Text, lblBalanceV.Text, cboNinNum.Text, config, _LOGIN_DATE, this.lblLimitDown.Text, this.lblLimitUp.Text, getSharedOrders());
                print.ShowDialog();
                funGetBalance();
                if (tabControl1.SelectedIndex == 0)
                    funFillOrdersDgd();
                else
                    funFillSecondOrdersDgd();
            }
            catch {
            }

        }

        private void chkActiveOrders_CheckedChanged_1(object sender, System.EventArgs e) {
        }

        /// <summary>
        /// Ticking starts tmrRefreshOrders, which drives tmrRefreshOrders_Tick_1; unticking stops
        /// it.
        /// </summary>
        private void chkAutoRefresh_CheckedChanged(object sender, System.EventArgs e) {
            if (chkAutoRefresh.Checked)
                tmrRefreshOrders.Start();
            else
                tmrRefreshOrders.Stop();
        }

        /// <summary>
        /// The date picker is usable only while the active-orders box is unticked.
        /// </summary>
        private void chkActiveOrders_CheckedChanged(object sender, System.EventArgs e) {
            dateTimePicker1.Enabled = !chkActiveOrders.Checked;
        }

        /// <summary>
        /// Drives the market timers from lblColor's text. Empty text hides both labels and leaves
        /// the timers as they are.
        /// </summary>
        private void lblColor_TextChanged(object sender, System.EventArgs e) {
            if (lblColor.Text == "") {
                lblColor.Visible = false;
                lblMArketStatus.Visible = false;
                return;
            }
            lblColor.Visible = true;
            lblMArketStatus.Visible = true;
            // Text containing the fixed fragment, or equal to "closed" in any case, runs the
            // market-status timer and stops the price timer; any other non-empty text does the
            // reverse, so exactly one of the two is running afterwards.
            if (lblColor.Text.IndexOf("مغ") > -1 || lblColor.Text.ToLower() == "closed") {
                tmrMarketStatus.Start();
                tmrPrices.Stop();
            }
            else {
                tmrPrices.Start();
                tmrMarketStatus.Stop();
            }
        }

        /// <summary>
        /// Type-ahead for cboName. After each key other than Return, the text is matched as a
        /// prefix against the items, dropping characters from the end until something matches, and
        /// the completed tail of the matched item is selected so further typing replaces it.
        /// </summary>
        private void cboName_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
            try {
                if (e.KeyCode != System.Windows.Forms.Keys.Return) {
                    int ipos;
                    string value;
                    string selectedString;
                    bool res = false;
                    if (cboName.Text != "") {
                        // Backspace trims one more character here, beyond what the key itself
                        // removed.
                        if ((e.KeyCode == System.Windows.Forms.Keys.Back)) {
                            // Backspace removes the last character as well. The same trimming is
                            // used when no match is found below.
                            cboName.Text = cboName.Text.Substring(0, cboName.Text.Length - 1);
                        }
                        // Navigation keys stop here, after any Backspace trim, so moving through
                        // the list does not re-run the match.
                        if (e.KeyCode == Keys.Left | e.KeyCode == Keys.Right | e.KeyCode == Keys.Up | e.KeyCode == Keys.Down | e.KeyCode == Keys.PageDown | e.KeyCode == Keys.PageUp | e.KeyCode == Keys.Home | e.KeyCode == Keys.End) return;
                        // config.ordersSLNO is replaced with an empty list on every matching
                        // keystroke, before the search.
                        config.ordersSLNO = new List<string>();
                        // The loop ends because each miss shortens the text by one, and at length
                        // 1 or 0 it falls back to the first item. Example: "ALX" with an item
                        // "ALPHA" misses, trims to "AL", matches, and selects from position 2 to
                        // the end.
                        do {
                            value = cboName.Text;
                            ipos = cboName.FindString(value);
                            if (ipos > -1) {
                                selectedString = cboName.Items[ipos].ToString();
                                cboName.SelectedIndex = ipos;
                                cboName.SelectionStart = value.Length;
                                cboName.SelectionLength = selectedString.Length;
                                res = true;
                            }
                            else if (value.Length == 1 | value.Length == 0) {
                                cboName.SelectedIndex = 0;
                                cboName.SelectionStart = 0;
                                cboName.SelectionLength = cboName.Text.Length;
                                res = true;
                            }
                            else {
                                cboName.SelectionStart = value.Length - 1;
                                cboName.SelectionLength = value.Length - 1;
                                cboName.Text = cboName.Text.Substring(0, cboName.Text.Length - 1);
                            }
                        }
                        while (!res);
                    }
                }
            }
            catch {
            }
        }

        /// <summary>
        /// While an existing order is being edited, the company grid ignores clicks. A left click
        /// on a cell selects that row and loads it. Any other click, including a right click or one
        /// outside the cells, calls funSelectCompany with row 0.
        /// </summary>
        private void dgdCompanies_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
            if (_SERIAL_NUMBER != "") return;
            int RowSelect = 0;
            System.Drawing.Point pp = new System.Drawing.Point(e.X, e.Y);
            DataGrid.HitTestInfo hti = dgdCompanies.HitTest(pp);
            if (hti.Type == System.Windows.Forms.DataGrid.HitTestType.Cell) {
                if (e.Button == System.Windows.Forms.MouseButtons.Left) {
                    dgdCompanies.CurrentCell = new System.Windows.Forms.DataGridCell(hti.Row, hti.Column);
                    RowSelect = hti.Row;
                    dgdCompanies.Select(hti.Row);
                }
            }
            funSelectCompany(RowSelect);
        }

        /// <summary>
        /// Opens the password change dialog modally with the current config and login date.
        /// </summary>
        private void lnkChangePsw_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
            frmChangePasswordNew p_Print = new frmChangePasswordNew(config, _LOGIN_DATE);
            p_Print.ShowDialog();
        }

        /// <summary>
        /// Opens a non-modal balance details window for the NIN text in cboNinNum; failures while
        /// creating it are swallowed.
        /// </summary>
        private void lnkCustomerBalanceDetails_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            try {
                frmCustomerBalanceDetails balanceDetailsFrm = new frmCustomerBalanceDetails(config, _LOGIN_DATE, cboNinNum.Text);
                balanceDetailsFrm.Show();
            }
            catch {
            }
        }

        /// <summary>
        /// Return moves focus on to the symbol box.
        /// </summary>
        private void cboOrderType_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
            if (e.KeyCode == System.Windows.Forms.Keys.Return) cboSymbel.Focus();
        }

        /// <summary>
        /// Switching tabs reloads the newly shown list, but only while pnlColored is enabled;
        /// otherwise that list keeps its old contents.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e) {
            if (pnlColored.Enabled == true)
                if (tabControl1.SelectedIndex == 0)
                    funFillOrdersDgd();
                else
                    funFillSecondOrdersDgd();
        }

        /// <summary>
        /// Only a double click on the tray icon toggles the window between shown and hidden; single
        /// clicks return at once.
        /// </summary>
        private void notifyIcon1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            if (e.Clicks < 2)
                return;
            if (this.Visible != true)
                this.Show();
            else
                this.Hide();
        }

        private void btnMultyOrder_Click(object sender, System.EventArgs e) {
            funSearchMultyClient("true");
        }

        /// <summary>
        /// Both radio handlers pass true, so every side change also resets the price type to its
        /// first entry.
        /// </summary>
        private void rdoSell_CheckedChanged(object sender, System.EventArgs e) {
            changeOrderType(true);
        }

        private void rdoBuy_CheckedChanged(object sender, System.EventArgs e) {
            changeOrderType(true);
        }

        /// <summary>
        /// A double click copies the second column of the first selected row into the price box.
        /// Because sender is cast, the handler can serve any ListView with that layout. With no
        /// selected row or a non-numeric cell, the exception is swallowed and the price is
        /// unchanged.
        /// </summary>
        private void lstMarketOrderBuy_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            try {
                if (e.Clicks == 2) {
                    System.Windows.Forms.ListView selectedListView = (System.Windows.Forms.ListView)sender;
                    cboPrice.Value = decimal.Parse(selectedListView.SelectedItems[0].SubItems[1].Text);

                }
            }
            catch {
            }
        }

        /// <summary>
        /// Casts sender to Label, so this handler works for any label holding a number; non-numeric
        /// text is ignored.
        /// </summary>
        private void lblLastClosedV_Click(object sender, System.EventArgs e) {
            try {
                System.Windows.Forms.Label currentLabel = (System.Windows.Forms.Label)sender;
                cboPrice.Value = decimal.Parse(currentLabel.Text);
            }
            catch {
            }
        }

        /// <summary>
        /// Same as the previous handler, but fixed to lblLastPriceV.
        /// </summary>
        private void lblLastPriceV_Click(object sender, System.EventArgs e) {
            try {
                cboPrice.Value = decimal.Parse(lblLastPriceV.Text);
            }
            catch {
            }
        }

        /// <summary>
        /// A double click on the selected tab's list loads the selected order for editing. Exactly
        /// one row must be selected, otherwise MSG5 is shown, and nothing happens while pnlOrder is
        /// disabled.
        /// </summary>
        private void lstOrders_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            System.Windows.Forms.ListView currentListView;
            if (tabControl1.SelectedIndex == 0) {
                currentListView = lstOrders;
            }
            else {
                currentListView = lstOrdersByUser;
            }
            if (e.Clicks == 2) {
                if (currentListView.Items.Count > 0) {
                    if ((currentListView.SelectedIndices.Count != 1)) {
                        System.Windows.Forms.MessageBox.Show(config.OutLangData("MSG5"));
                        return;
                    }
                    if (pnlOrder.Enabled == false)
                        return;
                    if (currentListView.Items.Count == 0) return;
                    // When funSelectOrder returns true, the symbol and share boxes are locked,
                    // keeping the instrument fixed, both panels are enabled and focus goes to the
                    // amount.
                    if (currentListView.SelectedIndices.Count > 0 && funSelectOrder(currentListView.SelectedIndices[0])) {
                        cboSymbel.Enabled = false;
                        cboShare.Enabled = false;
                        pnlColored.Enabled = true;
                        pnlOrders.Enabled = true;
                        cboSharesAmount.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// lvwColumnSorter is shared with lstOrdersByUser_ColumnClick, so the remembered column and
        /// direction carry over between the two lists. Clicking column 2 here right after column 2
        /// there reverses the order instead of starting ascending.
        /// </summary>
        private void lstOrders_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e) {
            // Determine if clicked column is already the column that is 
            // being sorted.
            if (e.Column == lvwColumnSorter.SortColumn) {
                // Reverse the current sort direction for this column.
                if (lvwColumnSorter.Order == System.Windows.Forms.SortOrder.Ascending) {
                    lvwColumnSorter.Order = System.Windows.Forms.SortOrder.Descending;
                }
                else {
                    lvwColumnSorter.Order = System.Windows.Forms.SortOrder.Ascending;
                }
            }
            else {
                // Set the column number that is to be sorted; default to ascending.
                lvwColumnSorter.SortColumn = e.Column;
                lvwColumnSorter.Order = System.Windows.Forms.SortOrder.Ascending;
            }

            // Perform the sort with these new sort options.
            this.lstOrders.Sort();
        }

        /// <summary>
        /// Same logic as lstOrders_ColumnClick for the other list, using the same sorter state.
        /// </summary>
        private void lstOrdersByUser_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e) {
            // Determine if clicked column is already the column that is 
            // being sorted.
            if (e.Column == lvwColumnSorter.SortColumn) {
                // Reverse the current sort direction for this column.
                if (lvwColumnSorter.Order == System.Windows.Forms.SortOrder.Ascending) {
                    lvwColumnSorter.Order = System.Windows.Forms.SortOrder.Descending;
                }
                else {
                    lvwColumnSorter.Order = System.Windows.Forms.SortOrder.Ascending;
                }
            }
            else {
                // Set the column number that is to be sorted; default to ascending.
                lvwColumnSorter.SortColumn = e.Column;
                lvwColumnSorter.Order = System.Windows.Forms.SortOrder.Ascending;
            }

            // Perform the sort with these new sort options.
            this.lstOrdersByUser.Sort();
        }

        /// <summary>
        /// Return moves focus and selection to the symbol box, as rdoBuy_KeyUp does.
        /// </summary>
        private void rdoSell_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
            if (e.KeyCode == System.Windows.Forms.Keys.Return) {
                cboSymbel.Focus();
                cboSymbel.Select();
            }
        }

        private void rdoBuy_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
            if (e.KeyCode == System.Windows.Forms.Keys.Return) {
                cboSymbel.Focus();
                cboSymbel.Select();
            }
        }

        /// <summary>
        /// Same steps as ticking chkBuyAllBalance. The button does not change the checkbox itself
        /// unless the balance check unticks it.
        /// </summary>
        private void btnButAllAmount_Click(object sender, System.EventArgs e) {
            this.funChkAllBalance();
            this.buyByAllBalance = this.chkBuyAllBalance.Checked;
        }

        private void menuItem10_Click(object sender, System.EventArgs e) {
            DeleteSelectedShareInfo();
        }

        /// <summary>
        /// Removes the one selected favourite row and its company code, then refreshes the
        /// favourites. Nothing happens when zero rows or several rows are selected. The lock
        /// serialises this with any code that locks the same ListView.
        /// </summary>
        private void DeleteSelectedShareInfo() {
            if (lstSharesInfo.SelectedIndices.Count == 1) {
                lock (lstSharesInfo) {
                    lstSharesInfo.BeginUpdate();
                    // The company code in column 9 is read before the item is removed, because the
                    // selection is gone afterwards.
                    var compCode = lstSharesInfo.SelectedItems[0].SubItems[9].Text;
                    lstSharesInfo.Items.Remove(lstSharesInfo.SelectedItems[0]);
                    lstSharesInfo.EndUpdate();
                    favList.Remove(compCode);
                    this.refreshFavourites("", false, -1, true);
                }
            }
        }

        /// <summary>
        /// Delete removes the selected favourite and Return loads it, matching the context menu
        /// items.
        /// </summary>
        private void lstSharesInfo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            if (e.KeyCode == System.Windows.Forms.Keys.Delete) {
                DeleteSelectedShareInfo();
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Return) {
                SelectFromSharesInfo();
            }
        }

        /// <summary>
        /// Loads the selected favourite's company by setting the symbol box's SelectedValue from
        /// column 9, then fills the labels from the resulting display text. Ignored while the
        /// company grid is disabled or unless exactly one row is selected.
        /// </summary>
        private void SelectFromSharesInfo() {
            if (dgdCompanies.Enabled == false) return;
            if (lstSharesInfo.SelectedIndices.Count == 1) {
                cboSymbel.SelectedValue = lstSharesInfo.SelectedItems[0].SubItems[9].Text;
                fillLables(cboSymbel.Text);
            }
        }
        private void menuItem11_Click(object sender, System.EventArgs e) {
            SelectFromSharesInfo();
        }

        private void lstSharesInfo_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            if (e.Clicks == 2) {
                SelectFromSharesInfo();
            }
        }

        /// <summary>
        /// Closing the main window ends the whole application.
        /// </summary>
        private void frmMain_Closed(object sender, System.EventArgs e) {
            System.Windows.Forms.Application.Exit();
        }

        private void menuItem12_Click(object sender, System.EventArgs e) {
            CloseSolution();
        }

        /// <summary>
        /// Asks MSG10 under title MSG11 with No as the default button, and exits only on Yes.
        /// </summary>
        private void CloseSolution() {
            if (System.Windows.Forms.MessageBox.Show(config.OutLangData("MSG10"), config.OutLangData("MSG11"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
                System.Windows.Forms.Application.Exit();
            }
        }

        /// <summary>
        /// Changing the date only clears both order lists; they are filled again by the next
        /// refresh or tab switch.
        /// </summary>
        private void dateTimePicker1_ValueChanged(object sender, System.EventArgs e) {
            lstOrders.Items.Clear();
            lstOrdersByUser.Items.Clear();
        }

        private void button1_Click_1(object sender, System.EventArgs e) {
            ChangePnlView();

        }

        /// <summary>
        /// Toggles the order list between two views. The expanded view is docked to the top at
        /// double height with the entry panel hidden. The normal view has half height, a fixed
        /// location and the entry panel shown. Example: starting at 200, expanding gives 400 and
        /// collapsing gives 200; a halved height below the stored one is raised back to it.
        /// </summary>
        private void ChangePnlView() {
            // 0 means the starting height has not been recorded yet; it is stored on the first
            // call only.
            if (ordersInitialHeight == 0) {
                ordersInitialHeight = pnlOrders.Height;
            }
            if (pnlOrders.Dock != System.Windows.Forms.DockStyle.Top) {
                pnlOrders.Dock = System.Windows.Forms.DockStyle.Top;
                pnlOrder.Visible = false;
                pnlOrders.Height *= 2;
                btnAutoHideOrdersU.Visible = false;
                btnAutoHideOrdersD.Visible = true;

            }
            else {
                pnlOrders.Dock = System.Windows.Forms.DockStyle.None;
                pnlOrder.Visible = true;
                pnlOrders.Height /= 2;
                if (pnlOrders.Height < ordersInitialHeight) {
                    pnlOrders.Height = ordersInitialHeight;
                }
                pnlOrders.Location = new System.Drawing.Point(0, 408);
                pnlOrders.Width = pnlMain.Width - 5;
                btnAutoHideOrdersU.Visible = true;
                btnAutoHideOrdersD.Visible = false;
            }

        }

        /// <summary>
        /// Every close attempt exits the application instead of being cancelled.
        /// </summary>
        private void frmMain_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
            System.Windows.Forms.Application.Exit();
        }

        private void btnSend_Click(object sender, System.EventArgs e) {
            saveOrder();
        }

        /// <summary>
        /// Sends a new order when _SERIAL_NUMBER is empty, or updates the order being edited
        /// otherwise, then reloads the balance in both cases. Does nothing while pnlColored is
        /// disabled. The F10 key in the price box and btnSend both use this path.
        /// </summary>
        private void saveOrder() {
            if (this.pnlColored.Enabled == false) {
                return;
            }
            if (_SERIAL_NUMBER == "")
                funSendOrder();
            else
                funUpdateOrder();

            funGetBalance();
        }

        private void btnCancelOrder_Click(object sender, System.EventArgs e) {
            FunCancelOrder();
        }

        /// <summary>
        /// Chooses the website page by language: language 2 gets a separate page, and any other
        /// value gets the default page.
        /// </summary>
        private void pictureBox1_Click(object sender, System.EventArgs e) {
            if (config.CurrentLanguage == 2)
                System.Diagnostics.Process.Start("http://www.broker.example/default_En.aspx");
            else
                System.Diagnostics.Process.Start("http://www.broker.example/default.aspx");
        }

        /// <summary>
        /// This button resets the panel to a new order through funNewOrder; it does not close
        /// anything.
        /// </summary>
        private void btnOrderExit_Click(object sender, System.EventArgs e) {
            funNewOrder();
        }

        /// <summary>
        /// Hover highlight: silver while the pointer is over the picture, transparent after it
        /// leaves.
        /// </summary>
        private void pictureBox1_MouseLeave(object sender, System.EventArgs e) {
            pictureBox1.BackColor = System.Drawing.Color.Transparent;
        }

        private void pictureBox1_MouseEnter(object sender, System.EventArgs e) {
            pictureBox1.BackColor = System.Drawing.Color.Silver;
        }

        /// <summary>
        /// Same hover highlight for the website link.
        /// </summary>
        private void lnkWebsite_MouseLeave(object sender, System.EventArgs e) {
            lnkWebsite.BackColor = System.Drawing.Color.Transparent;
        }

        private void lnkWebsite_MouseEnter(object sender, System.EventArgs e) {
            lnkWebsite.BackColor = System.Drawing.Color.Silver;
        }

        private void menuItem25_Click(object sender, System.EventArgs e) {
            search();
        }

        private void menuItem27_Click(object sender, System.EventArgs e) {
            FunCancelOrder();
        }

        private void menuItem28_Click(object sender, System.EventArgs e) {
            FunOrderStatus();
        }

        /// <summary>
        /// Repeats the steps of saveOrder inline instead of calling it.
        /// </summary>
        private void menuItem26_Click(object sender, System.EventArgs e) {
            if (this.pnlColored.Enabled == false) {
                return;
            }
            if (_SERIAL_NUMBER == "")
                funSendOrder();
            else
                funUpdateOrder();

            funGetBalance();
        }

        /// <summary>
        /// Same as the balance details link, but without the exception guard.
        /// </summary>
        private void menuItem29_Click(object sender, System.EventArgs e) {
            frmCustomerBalanceDetails balanceDetailsFrm = new frmCustomerBalanceDetails(config, _LOGIN_DATE, cboNinNum.Text);
            balanceDetailsFrm.Show();
        }

        /// <summary>
        /// Opens the orders report non-modally; it is refused with MSG9 when strEnableReport is
        /// "False". The NIN passed is the combo's text when the combo is visible, otherwise
        /// config.strCurrentNIN.
        /// </summary>
        private void menuItem31_Click(object sender, System.EventArgs e) {

            if (config.strEnableReport == "False") {
                System.Windows.Forms.MessageBox.Show(config.OutLangData("MSG9"));
                return;
            }
            var investorType = config.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"].ToString();
            frmOrdersReport p_Print = new frmOrdersReport(config, _LOGIN_DATE, cboNinNum.Visible, cboNinNum.Visible?cboNinNum.Text:config.strCurrentNIN);
            // An InvestorType of "investor", in any case, hides the all-NINs option.
            if (investorType.ToLower() == "investor") p_Print.chkAllNins.Visible = false;
            p_Print.Show();
        }

        private void menuItem30_Click(object sender, System.EventArgs e) {
            frmChangePasswordNew p_Print = new frmChangePasswordNew(config, _LOGIN_DATE);
            p_Print.ShowDialog();
        }

        /// <summary>
        /// Same gating, NIN choice and investor check as the orders report, but the daily trades
        /// window opens modally.
        /// </summary>
        private void menuItem32_Click(object sender, System.EventArgs e) {

            if (config.strEnableReport == "False") {
                System.Windows.Forms.MessageBox.Show(config.OutLangData("MSG9"));
                return;
            }
            var investorType = config.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"].ToString();
            frmDailyTradesNew p_Daily = new frmDailyTradesNew(config, _LOGIN_DATE, cboNinNum.Visible, cboNinNum.Visible ? cboNinNum.Text : config.strCurrentNIN);
            if (investorType.ToLower() == "investor") p_Daily.chkAllNins.Visible = false;
            p_Daily.ShowDialog();
        }

        /// <summary>
        /// The statement report also receives this form; no investor-type check is made here.
        /// </summary>
        private void menuItem33_Click(object sender, System.EventArgs e) {
            if (config.strEnableReport == "False") {
                System.Windows.Forms.MessageBox.Show(config.OutLangData("MSG9"));
                return;
            }
            frmStatementAccountReport p_Statement = new frmStatementAccountReport(config, _LOGIN_DATE, this, cboNinNum.Visible, cboNinNum.Visible ? cboNinNum.Text : config.strCurrentNIN);
            p_Statement.Show();
        }

        /// <summary>
        /// The second statement report takes only config and the login date, so the selected NIN is
        /// not passed to it.
        /// </summary>
        private void menuItem34_Click(object sender, System.EventArgs e) {
            if (config.strEnableReport == "False") {
                System.Windows.Forms.MessageBox.Show(config.OutLangData("MSG9"));
                return;
            }
            frmStatementAccountReport2 p_Statement = new frmStatementAccountReport2(config, _LOGIN_DATE);
            p_Statement.Show();
        }
        #endregion Events
    }
}
