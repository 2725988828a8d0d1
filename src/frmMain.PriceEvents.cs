/*
 * Handles price entry and order-type controls on the main order form. The price spinners step by
 * 0.01 or 0.001 depending on whether the price is above or below one, and the number of decimal
 * places shown follows the step. KeyDown sets a flag that KeyPress then reads to block digits past
 * the allowed fraction length. Changing the order type shows or hides the trigger price, enables
 * the limit price and validity options, then recalculates order prices. Two toggle buttons choose
 * a two- or three-colour price style, save the choice in the current user's registry and refresh
 * the favourites list.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CoolSoft.UI;
using Garvevio.Common;
using log4net;
using log4net.Config;
using Garvevio;
using static Garvevio.GUI.MainForm;

namespace Garvevio
{
    public partial class frmMain: Form
    {
        /// <summary>
        /// Sets the spinner step just before it increments. Instruments whose CodeType is not SHRS
        /// always step by 0.01. Shares, and symbols with no company row, step by 0.01 from 1 upward
        /// and by 0.001 below 1, so 0.995 goes to 0.996 and 1.00 goes to 1.01. With no symbol
        /// selected the step is left as it was.
        /// </summary>
        private void beforePriceIncrement(NumericUpDownEx source)
        {
            if (cboSymbel.SelectedValue == null) return;

            decimal currentValue = source.Value;

            DataRow row = getCompanyRow(cboSymbel.SelectedValue.ToString());
            if (row != null)
            {
                if (row["CodeType"].ToString() != "SHRS")
                {
                    source.Increment = new decimal(0.01);
                    return;
                }
                else
                {
                    //normal shares
                    if (currentValue >= 1)
                    {
                        source.Increment = new decimal(0.01);
                    }
                    else
                    {
                        source.Increment = new decimal(0.001);
                    }
                }
            }
            else
            {
                if (currentValue >= 1)
                {
                    source.Increment = new decimal(0.01);
                }
                else
                {
                    source.Increment = new decimal(0.001);
                }
            }
        }
        /// <summary>
        /// Reconfigures order entry for the chosen price type, indexes 0 to 3 in the order of the
        /// case labels. Limit and Stop Limit reset the limit price to zero. Market forces validity
        /// to its first entry and locks it. The validity box is re-enabled only for SHRS
        /// instruments. With no symbol selected, nothing changes and no recalculation runs.
        /// </summary>
        private void cboPriceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboSymbel.SelectedValue == null) return;

            DataRow row = getCompanyRow(cboSymbel.SelectedValue.ToString());

            switch (cboPriceType.SelectedIndex)
            {
                //Limit
                case 0:
                    lblTriggerPrice.Visible = false;
                    cboTriggerPrice.Visible = false;
                    cboPrice.Enabled = true;
                    rdoGTC.Enabled = true;
                    cboPrice.Value = new decimal(0);
                    if (row != null && row["CodeType"].ToString() == "SHRS")
                    {
                        cbOrderValidity.Enabled = true;
                    }
                    break;
                //Market
                case 1:
                    lblTriggerPrice.Visible = false;
                    cboTriggerPrice.Visible = false;
                    cboPrice.Enabled = false;
                    rdoGTC.Enabled = false;
                    cbOrderValidity.SelectedIndex = 0;
                    cbOrderValidity.Enabled = false;
                    break;
                //Stop
                case 2:
                    lblTriggerPrice.Visible = true;
                    cboTriggerPrice.Visible = true;
                    cboPrice.Enabled = false;
                    rdoGTC.Enabled = true;
                    if (row != null && row["CodeType"].ToString() == "SHRS")
                    {
                        cbOrderValidity.Enabled = true;
                    }
                    break;
                //Stop Limit
                case 3:
                    lblTriggerPrice.Visible = true;
                    cboTriggerPrice.Visible = true;
                    cboPrice.Enabled = true;
                    rdoGTC.Enabled = true;
                    cboPrice.Value = new decimal(0);
                    if (row != null && row["CodeType"].ToString() == "SHRS")
                    {
                        cbOrderValidity.Enabled = true;
                    }
                    break;
            }

            funCalculateOrderPrices();
        }

        private void cboPriceType_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// Applies the shared step-size rule to the trigger price spinner before it increments.
        /// </summary>
        private void cboTriggerPrice_BeforeValueIncrement(object sender, CancelEventArgs e)
        {
            beforePriceIncrement(this.cboTriggerPrice);
        }

        private void cboTriggerPrice_BeforeValueDecrement(object sender, CancelEventArgs e)
        {
            beforePriceDecrement(this.cboTriggerPrice);
        }

        private void cboTriggerPrice_Leave(object sender, System.EventArgs e)
        {
            stopPriceLeave();
        }

        private void cboPriceType_KeyUp(object sender, KeyEventArgs e)
        {
            // Set on every key release, whether or not the key is Enter.
            executeStopPriceLeave = true;

            if (e.KeyCode == Keys.Return)
            {
                switch (cboPriceType.SelectedIndex)
                {
                    //Limit
                    case 0:
                        cboPrice.Focus();
                        // Selecting the whole value lets the next keystroke replace it instead of
                        // appending to it.
                        cboPrice.Select(0, cboPrice.Value.ToString().Length);
                        break;
                    //Market
                    case 1:
                        btnSend.Focus();
                        break;
                    //Stop
                    case 2:
                        cboTriggerPrice.Focus();
                        cboTriggerPrice.Select(0, cboTriggerPrice.Value.ToString().Length);
                        break;
                    //Stop Limit
                    case 3:
                        cboTriggerPrice.Focus();
                        cboTriggerPrice.Select(0, cboTriggerPrice.Value.ToString().Length);
                        break;
                }
            }

        }

        private void cboTriggerPrice_ValueChanged(object sender, EventArgs e)
        {
            stopPriceValueChanged();
        }

        private void cboTriggerPrice_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Stop orders keep the limit price disabled, so Enter hands off to priceKeyUp; for
                // Stop Limit, focus moves on to the limit price.
                if (cboPriceType.SelectedIndex == 2)
                {
                    priceKeyUp(e);
                }
                else
                {
                    cboPrice.Focus();
                    cboPrice.Select(0, cboPrice.Value.ToString().Length);
                }
            }            
        }

        /// <summary>
        /// Search runs when the mouse button is pressed, not on a completed click.
        /// </summary>
        private void btnSearch_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            search();
        }

        private void btnFundInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The credit value is converted through its string form, so a value that does not
            // parse as a decimal throws here. The dialog is modal.
            Garvevio.GUI.frmFundInfo frmFundInfo = new Garvevio.GUI.frmFundInfo(config, cboName.Text, decimal.Parse(this.UpdateCreditValue.ToString()), cboSymbel.Text, this._SERIAL_NUMBER, this._LOGIN_DATE);
            frmFundInfo.ShowDialog();
        }

        private void frmMain_ResizeEnd(object sender, EventArgs e)
        {
        }

        private void frmMain_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the colour toggles to the right of the search button as the form resizes, 4
            // pixels after the button and 2 pixels between the toggles.
            this.chkBtnThreeClrs.Left = this.btnSearch.Left + this.btnSearch.Width + 4;
            this.chkBtnTwoClrs.Left = this.chkBtnThreeClrs.Left + this.chkBtnThreeClrs.Width + 2;
        }

        #region Price Coloring Handlers
        private void chkBtnThreeClrs_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Swaps the active colour style object and records the choice in the current user's
        /// registry, writing TWO for two colours and THREE for any other style.
        /// </summary>
        public void setActivePriceColors(enumPriceColorStyle style)
        {
            ActivePriceColoringStyle = style;

            if (style == enumPriceColorStyle.ThreeColors)
                ActivePriceColors = new PriceColorStyleThree();
            else
                ActivePriceColors = new PriceColorStyleTwo();

            Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Group\VIPOrders", true);
            rk.SetValue("PriceClrStyle", (style == enumPriceColorStyle.TwoColors) ? "TWO" : "THREE");
        }

        /// <summary>
        /// Treats the two toggles as a radio pair: the two-colour box decides the style, then both
        /// checked states are set explicitly so exactly one stays on. The favourites refresh runs
        /// only after the new colours are active.
        /// </summary>
        private void handlePriceColorClicked()
        {
            if (chkBtnTwoClrs.Checked)
            {
                setActivePriceColors(enumPriceColorStyle.TwoColors);
                this.chkBtnThreeClrs.Checked = false;
                this.chkBtnTwoClrs.Checked = true;
            }
            else
            {
                setActivePriceColors(enumPriceColorStyle.ThreeColors);
                this.chkBtnTwoClrs.Checked = false;
                this.chkBtnThreeClrs.Checked = true;
            }

            this.refreshFavouriteCompanies();
        }


        /// <summary>
        /// If the click leaves two colours checked, that style is chosen; if it leaves it
        /// unchecked, the handler falls back to three colours.
        /// </summary>
        private void chkBtnTwoClrs_Click(object sender, EventArgs e)
        {
            if (this.chkBtnTwoClrs.Checked)
                this.chkBtnThreeClrs.Checked = false;
            handlePriceColorClicked();
        }

        /// <summary>
        /// If this click leaves three colours checked, two colours is cleared and three is chosen.
        /// If it unchecks three while two is also off, the handler picks three colours and checks
        /// it again.
        /// </summary>
        private void chkBtnThreeClrs_Click(object sender, EventArgs e)
        {
            if (this.chkBtnThreeClrs.Checked)
                this.chkBtnTwoClrs.Checked = false;
            handlePriceColorClicked();
        }

        #endregion

        private void menuItem45_Click(object sender, EventArgs e)
        {
            About about = new About(config);
            about.ShowDialog();
        }


        /// <summary>
        /// Steps a price down one tick: 0.01 above 1 and 0.001 at or below 1, showing three
        /// decimals for the small tick. For example, 1.05 becomes 1.04 and 1.000 becomes 0.999.
        /// Results below zero are clamped, so 0.0005 becomes 0.
        /// </summary>
        private void executePriceTickDown(NumericUpDownEx priceControl)
        {
            decimal currentValue = priceControl.Value;
            decimal decrement = new decimal(0);
            if (currentValue > 1)
            {
                decrement = new decimal(0.01);
            }
            else if (currentValue <= 1)
            {
                decrement = new decimal(0.001);
            }

            if (decrement < new decimal(0.01))
            {
                priceControl.DecimalPlaces = 3;
            }
            else
            {
                priceControl.DecimalPlaces = 2;
            }

            priceControl.Increment = decrement;

            decimal result = currentValue - decrement;

            if (result < 0) result = 0;

            priceControl.Value = result;
        }

        /// <summary>
        /// Steps a price up one tick: 0.01 from 1 upward and 0.001 below 1, so 0.999 becomes 1.000
        /// and 1.00 becomes 1.01. Exactly 1 uses the larger tick here but the smaller one when
        /// stepping down, so down then up from 1.000 gives 0.999 then 1.000.
        /// </summary>
        private void executePriceTickUp(NumericUpDownEx priceControl)
        {
            decimal currentValue = priceControl.Value;
            decimal increment = new decimal(0);

            if (currentValue >= 1)
            {
                increment = new decimal(0.01);
            }
            else if (currentValue < 10)
            {
                increment = new decimal(0.001);
            }

            if (increment < new decimal(0.01))
            {
                priceControl.DecimalPlaces = 3;
            }
            else
            {
                priceControl.DecimalPlaces = 2;
            }

            priceControl.Increment = increment;

            priceControl.Value = currentValue + increment;
        }

        private void cboPrice_KeyDown(object sender, KeyEventArgs e)
        {
            // Cleared on every key, so the block applies only to the keystroke that sets it again
            // below.
            this.numPriceDecimalInputExceeded = false;

            // 'L' key code
            if (e.KeyValue == 76)
            {
                try
                {
                    // If the label text is not a number, the exception is swallowed and the price
                    // stays unchanged.
                    cboPrice.Value = decimal.Parse(lblLimitUp.Text);
                    funCalculateOrderPrices();
                }
                catch (Exception)
                { }
                return;
            }
            // 'D' key code
            else if (e.KeyValue == 68)
            {
                try
                {
                    cboPrice.Value = decimal.Parse(lblLimitDown.Text);
                    funCalculateOrderPrices();
                }
                catch (Exception)
                { }
                return;
            }
            // Up Key Code
            else if (e.KeyValue == 38)
            {
                // Arrow keys apply the custom tick rule and return before the recalculation at the
                // end of this handler.
                executePriceTickUp(cboPrice);
                return;
            }
            // Down Key Code
            else if (e.KeyValue == 40)
            {
                executePriceTickDown(cboPrice);
                return;
            }
            else if (((e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9) || (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9)) &&
                cboPrice.SelectionLength == 0)
            {
                //get the price value without triggering the valueChanged event
                string priceStr = cboPrice.Text;

                //calculate the decimal part length of price data, if exists
                if (priceStr.IndexOf(".") >= 0)
                {
                    // Counts the characters after the decimal point, for example 2 for 12.34. This
                    // check runs only when nothing is selected, because a selection would be
                    // replaced by the typed digit.
                    int decimalPointPos = priceStr.Substring(priceStr.IndexOf(".") + 1).Length;

                    //get the fraction length allowed from the expression
                    ExpressionEvalResult result = checkPriceFractionLength(priceStr);

                    // Once the fraction already has the allowed number of digits, the flag tells
                    // KeyPress to discard this digit.
                    if (decimalPointPos >= int.Parse(result.EvaluationResult))
                    {
                        //exceeded the allowed value
                        this.numPriceDecimalInputExceeded = true;
                    }
                }
            }

            //calculate the imaginary order price each time the the user inputs a key
            funCalculateOrderPrices();
        }

        /// <summary>
        /// Runs after KeyDown for the same key. Rejects a second decimal point, and rejects any key
        /// that KeyDown flagged as exceeding the fraction length.
        /// </summary>
        private void cboPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            char deciaml = '.';
            if (e.KeyChar == deciaml && cboPrice.Text.IndexOf(deciaml) >= 0)
                e.Handled = true;

            if (this.numPriceDecimalInputExceeded)
                e.Handled = true;
        }

        private void mnuExist_Click(object sender, EventArgs e)
        {

        }
    }
}
