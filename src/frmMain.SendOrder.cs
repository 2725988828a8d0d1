/*
 * Validates and sends stock orders from the main form's order-entry controls, either as a new
 * order or as an amendment to a loaded one. funCheckFields runs first in both paths. It stops at
 * the first rule that fails, shows a localized message and returns false. funSendOrder and
 * funUpdateOrder then check the balance, build a confirmation text, map the price-type index to a
 * trigger type and value, and call clsOrders. A non-empty _SERIAL_NUMBER marks an order being
 * amended: funSendOrder acts only when it is empty, and funUpdateOrder only when it is set. When
 * the call returns no error text, the balance is reloaded, the form is reset with funNewOrder and
 * the client view is reloaded.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Microsoft.Win32;
using System.Collections;
using Garvevio;
using Garvevio.BAL;
using Garvevio.GUI;
using Garvevio.Common;
using log4net;
using CoolSoft.UI;

using CrystalDecisions.CrystalReports.Engine;
using static Garvevio.GUI.MainForm;

namespace Garvevio
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Checks the order controls in a fixed order and stops at the first failure, showing the
        /// config.OutLangData text for that rule's key and returning false. True means every rule
        /// passed. strCompanyCode is looked up in favList to find the share's row in lstSharesInfo,
        /// so it must be present there when the price type index is 2 or 3. Parse errors outside
        /// the try blocks propagate to the caller, whose catch shows the exception message.
        /// </summary>
        private bool funCheckFields(string strCompanyCode)
        {
            // blnReturn is never changed, so failure is signalled only by the early returns below.
            bool blnReturn = true;

            // A share must be selected with a non-empty value. The || short-circuits, so
            // SelectedValue is not read when nothing is selected.
            if (this.cboSymbel.SelectedIndex < 0 || this.cboSymbel.SelectedValue.ToString() == "")
            {
                MessageBox.Show(config.OutLangData("MSG24"));
                return false;
            }

            // Only validity value "6" uses the expiration date picker. Its date may be at most one
            // year after ServerDate: exactly one year passes, one year and one day is rejected,
            // because the test is a strict greater-than.
            if (this.cbOrderValidity.SelectedValue.ToString() == "6"
                && this.dtpExpirationDate.Value > ServerDate.AddYears(1))
            {
                MessageBox.Show(config.OutLangData("MSG27"));
                return false;
            }

            // The quantity must be above zero; zero and negative amounts are both rejected with
            // the same key.
            if (cboSharesAmount.Value <= 0)
            {
                MessageBox.Show(config.OutLangData("MSG25"));
                return false;

            }

            // A price type must be chosen. Focus moves to the price-type box so the user can
            // correct it right away.
            if (this.cboPriceType.SelectedIndex < 0)
            {
                MessageBox.Show(config.OutLangData("MSG33"));
                this.cboPriceType.Focus();
                return false;
            }


            // The limit labels hold the upper and lower price bounds as text. If either is empty,
            // the band check below is skipped entirely.
            string strCurrentMaxPrice = this.lblLimitUp.Text;
            string strCurrentMinPrice = this.lblLimitDown.Text;

            // The band check applies only to price type indexes other than 1 and 2, which are the
            // types that send cboPrice as the order price. For 1 and 2 the price sent is "-1", so
            // there is nothing to compare.
            if (strCurrentMaxPrice != "" && strCurrentMinPrice != "" && this.cboPriceType.SelectedIndex != 1 && this.cboPriceType.SelectedIndex != 2)
            {

                // The first character is tested as a digit before decimal.Parse, so label text
                // that starts with a non-digit skips that bound instead of throwing. Example: with
                // an upper bound of "10.50", a price of 10.60 fails and exactly 10.50 passes.
                if (char.IsNumber(lblLimitUp.Text, 0) && this.cboPrice.Value > decimal.Parse(strCurrentMaxPrice))
                {
                    MessageBox.Show(config.OutLangData("MSG26"));

                    return false;
                }
                else if (char.IsNumber(lblLimitDown.Text, 0) && cboPrice.Value < decimal.Parse(strCurrentMinPrice))
                {

                    MessageBox.Show(config.OutLangData("MSG26"));

                    return false;
                }

            }

            // Indexes 2 and 3 need a positive trigger price. That trigger is compared with a
            // reference price taken from the share's row in lstSharesInfo.
            if (this.cboPriceType.SelectedIndex == 2 || this.cboPriceType.SelectedIndex == 3)
            {
                bool isCaseStopBuy;
                isCaseStopBuy = false;
                if (this.cboTriggerPrice.Value <= 0)
                {
                    MessageBox.Show(config.OutLangData("MSG28"));
                    return false;
                }

                //obtain last price from list
                decimal decLastPrice;
                decLastPrice = (decimal)0;
                // The position returned by favList.IndexOf is used directly as the item index in
                // lstSharesInfo, so both lists must be kept in the same order. If IndexOf returns
                // -1, the Items lookup below throws.
                int i = int.Parse(favList.IndexOf(strCompanyCode).ToString());

                //if market status is 602 --> last price or closing price
                if (this.currentMarketStatus == "602")
                {
                    // With status "602", the total-volume column decides which price is the
                    // reference. A volume that parses above zero selects the last-price column.
                    // Empty text, unparseable text or zero volume fall back to the closing-price
                    // column. Example: "1500" gives the last price, while "0" or "" gives the
                    // closing price. Any other market status always uses the closing price.
                    string strLastTradableVolume = this.lstSharesInfo.Items[i].SubItems[favTotalVolumeIndex].Text;
                    if (strLastTradableVolume != "")
                    {
                        double d = 0;
                        if (Double.TryParse(strLastTradableVolume, out d))
                        { 
                            if (d > 0)
                            { 
                                //there is volume so use last price
                                decLastPrice = decimal.Parse(this.lstSharesInfo.Items[i].SubItems[favLastPriceIndex].Text); 
                            }
                            else { 
                                //take closing price 
                                decLastPrice = decimal.Parse(this.lstSharesInfo.Items[i].SubItems[favClosePriceIndex].Text);
                            }
                        }
                        else { 
                            //take closing price 
                            decLastPrice = decimal.Parse(this.lstSharesInfo.Items[i].SubItems[favClosePriceIndex].Text);
                        }
                    }
                    else
                    { 
                        //take closing price 
                        decLastPrice = decimal.Parse(this.lstSharesInfo.Items[i].SubItems[favClosePriceIndex].Text);
                    }

                }
                else { 
                    //take closing price 
                    decLastPrice = decimal.Parse(this.lstSharesInfo.Items[i].SubItems[favClosePriceIndex].Text);
                }

                // Index 3 checks both sides of the trigger. A sell needs reference > trigger and
                // cboPrice < trigger; a buy needs reference < trigger and cboPrice > trigger. Sell
                // example: reference 20, trigger 18, price 17.5 passes; price 18 fails with MSG30;
                // a reference of 18 fails first with MSG29.
                if (this.cboPriceType.SelectedIndex == 3)
                {
                    // If neither rdoSell nor rdoBuy is checked, no trigger rule is applied for
                    // this type.
                    if (this.rdoSell.Checked)
                    {
                        if (decLastPrice <= this.cboTriggerPrice.Value)
                        {
                            MessageBox.Show(config.OutLangData("MSG29" + (isCaseStopBuy ? "C" : "")));
                            return false;
                        }
                        else
                        {
                            if (this.cboPrice.Value >= this.cboTriggerPrice.Value)
                            {
                                MessageBox.Show(config.OutLangData("MSG30" + (isCaseStopBuy ? "C" : "")));
                                return false;
                            }
                        }

                    }
                    else
                        if (this.rdoBuy.Checked)
                        {
                            if (decLastPrice >= this.cboTriggerPrice.Value)
                            {
                                MessageBox.Show(config.OutLangData("MSG31" + (isCaseStopBuy ? "C" : "")));
                                return false;
                            }
                            else
                            {
                                if (this.cboPrice.Value <= this.cboTriggerPrice.Value)
                                {
                                    MessageBox.Show(config.OutLangData("MSG32" + (isCaseStopBuy ? "C" : "")));
                                    return false;
                                }
                            }
                        }

                }
                else
                    if (this.cboPriceType.SelectedIndex == 2)
                    {
                        // Index 2 compares only the reference with the trigger, in the same
                        // direction as index 3: a sell needs the reference above the trigger, a
                        // buy needs it below. cboPrice is not compared because this type sends
                        // "-1" as its price.
                        if (this.rdoSell.Checked)
                        {
                            if (decLastPrice <= this.cboTriggerPrice.Value)
                            {
                                MessageBox.Show(config.OutLangData("MSG29" + (isCaseStopBuy ? "C" : "")));
                                return false;
                            }
                        }
                        else
                            if (this.rdoBuy.Checked)
                            {
                                if (decLastPrice >= this.cboTriggerPrice.Value)
                                {
                                    MessageBox.Show(config.OutLangData("MSG31" + (isCaseStopBuy ? "C" : "")));
                                    return false;
                                }

                            }



                    }


            } //if cboPriceType.SelectedIndex == 2 || cboPriceType.SelectedIndex == 3


            // The disclosure quantity must parse as an int. Text that is not a plain integer makes
            // int.Parse throw, which triggers the catch below.
            int intShareNoToCheck = 0;

            try
            {
                //check volume bwtween minDiscVolume & maxDiscvolume
                intShareNoToCheck = int.Parse(discloseV.Value.ToString());
            }
            catch
            {

                // On that failure the user is told the disclosure must be whole, and the check
                // returns false. If the value is positive and its text contains ".", the control
                // is cut to the part before the first "." (12.5 becomes 12), and the user must
                // submit again. Errors during that truncation are swallowed so false is still
                // returned.
                MessageBox.Show(config.OutLangData("MSGDISCLOSUREINT"));
                try
                {
                    if (discloseV.Value > 0)
                    {
                        string strDiscloseV = discloseV.Value.ToString();
                        if (strDiscloseV.IndexOf(".") >= 0)
                        {
                            string tempStrDiscloseV = discloseV.Value.ToString().Substring(0, discloseV.Value.ToString().IndexOf(".")); //remove decimcal
                            discloseV.Value = decimal.Parse(tempStrDiscloseV);
                        }
                    }
                }
                catch { }

                return false;

            }

            if (intShareNoToCheck.ToString() == "")
                intShareNoToCheck = 0;

            // A disclosure above zero is accepted only with price type index 0; every other type
            // must send zero.
            if (this.cboPriceType.SelectedIndex != 0 && intShareNoToCheck > (decimal)0)
            {
                MessageBox.Show(config.OutLangData("MSGDISCLOSURETYPE"));
                return false;
            }
            // intTemp is the quantity the disclosure is measured against. For a new order it is
            // the entered amount. While amending (_SERIAL_NUMBER set), disclosureExecutedVolume is
            // added: 500 entered with 200 executed gives 700.
            int intOnlyNumber = int.Parse(this.cboSharesAmount.Value.ToString());
            string var_serialNumber = _SERIAL_NUMBER;
            int intTemp = intOnlyNumber;
            if ((var_serialNumber != null) && (var_serialNumber != ""))
            {
                intTemp = intTemp + int.Parse(disclosureExecutedVolume.ToString());
            }
            
            
            try
            {
                // A positive disclosure needs intTemp to be at least config.MinDiscloseVolume.
                // With a minimum of 1000 and an intTemp of 700, the check fails with
                // MSGDISCLOSURELESS; a zero disclosure skips this rule.
                if (intShareNoToCheck > 0 && config.MinDiscloseVolume > intTemp)
                {
                    MessageBox.Show(config.OutLangData("MSGDISCLOSURELESS"));
                    return false;
                }
            }
            catch (Exception)
            {
            }

            try
            {
                // The disclosure may not exceed intTemp. With intTemp 700, a disclosure of 701
                // fails with MSGDISCLOSUREMORE and 700 passes.
                if (intShareNoToCheck > intTemp)
                {
                    MessageBox.Show(config.OutLangData("MSGDISCLOSUREMORE"));
                    return false;
                }
            }
            catch (Exception)
            {
            }

            try
            {
                if (intShareNoToCheck.ToString().IndexOf(".") >= 0)
                {
                    MessageBox.Show(config.OutLangData("MSGDISCLOSUREINT"));
                    return false;
                }
            }
            catch (Exception)
            {
            }

            try
            {
                // A negative disclosure is rejected last; a zero disclosure passes every
                // disclosure rule above.
                if (intShareNoToCheck < 0)
                {
                    MessageBox.Show(config.OutLangData("MSGDISCLOSUREZERO"));
                    return false;
                }
            }
            catch (Exception)
            {
            }
            return blnReturn;
        }
        /// <summary>
        /// Places a new order only when no order is loaded (_SERIAL_NUMBER empty); with a loaded
        /// order it does nothing. A single client (config.strXMLSelectedNin empty) goes through a
        /// Yes/No confirmation and clsOrders.SaveOrder. Several selected clients go through the
        /// frmMultyConfirm dialog and then a results dialog. Exceptions not handled inside end in
        /// the outer catch, which shows only their message.
        /// </summary>
        private void funSendOrder()
        {
            #region Monitoring User

            // Monitoring users, and configurations whose strEnableSave is "False", are blocked
            // with the same MSG9 text before any validation runs.
            if (MONITOR_USER == true)
            {
                MessageBox.Show(config.OutLangData("MSG9"));
                return;
            }
            #endregion

            if (config.strEnableSave == "False")
            {
                MessageBox.Show(config.OutLangData("MSG9"));
                return;
            }
            
            try
            {
                // cboSymbel.Text is the code funCheckFields looks up in favList.
                if (funCheckFields(cboSymbel.Text) == true)
                {
                    if (_SERIAL_NUMBER == "")
                    {

                        string BuySell = "";

                        string strOrderType = "";
                        // BuySell is the side sent with the order, and strOrderType is the radio
                        // text shown in the confirmation. When rdoSell is not checked, the order
                        // is treated as a buy.
                        if (this.rdoSell.Checked == true)
                        {
                            BuySell = "SELL";
                            strOrderType = this.rdoSell.Text;
                        }

                        else
                        {
                            BuySell = "BUY";
                            strOrderType = this.rdoBuy.Text;
                        }

                        string IsMarketPrice = "";
                        string strPrice = "";

                        // Price type indexes 1 and 2 send no price: strPrice becomes "-1" and
                        // IsMarketPrice "Y". Other indexes send the text of cboPrice.
                        // IsMarketPrice is set again by the trigger switch below.
                        if (this.cboPriceType.SelectedIndex == 1 || this.cboPriceType.SelectedIndex == 2)
                        {
                            IsMarketPrice = "Y";
                            strPrice = "-1";
                        }
                        else
                        {
                            IsMarketPrice = "N";
                            strPrice = this.cboPrice.Text;
                        }

                        // balanceCheck is the spending limit: the balance label parsed as a
                        // number, plus txtAvCredit when ClientCanHaveFund is set. A label of
                        // "-----" counts as no known balance; it leaves the limit at the credit
                        // alone and turns the check below off.
                        decimal balanceCheck = 0;
                        if (lblBalanceV.Text != "-----")
                            balanceCheck = decimal.Parse(this.lblBalanceV.Text);

                        if (ClientCanHaveFund)
                            balanceCheck = balanceCheck + decimal.Parse(txtAvCredit.Text);

                        // A buy is refused with MSG13 only when config.strCredit is "true", a
                        // balance is shown and the total exceeds the limit. Example: balance 1000
                        // plus credit 500 refuses a total of 1600 and accepts 1500. Sells are
                        // never checked here.
                        if ((config.strCredit == "true") && (lblBalanceV.Text != "-----") && ((decimal.Parse(this.lblTotalPriceV.Text) > balanceCheck) && (this.rdoBuy.Checked == true)))
                        {
                            MessageBox.Show(config.OutLangData("MSG13"));
                            return;
                        }

                        // The confirmation text lists one field per line, separated by blank
                        // lines. For several selected clients the customer line shows "-----"
                        // instead of a single NIN.
                        string strMessage = config.OutLangData("OrderType") + ": " + strOrderType + "\n\n";

                        if (config.strXMLSelectedNin == "")
                        {
                            strMessage = strMessage + config.OutLangData("Customer") + " : " + config.strCurrentNIN + "\n\n";
                        }
                        else
                        {
                            strMessage = strMessage + config.OutLangData("Customer") + " : -----" + "\n\n";
                        }

                        strMessage = strMessage + config.OutLangData("Share") + " : " + this.cboShare.Text + "\n\n";
                        // The quantity and price lines use the controls' Text, while the values
                        // sent below come from their Value or Text as each call shows.
                        strMessage = strMessage + config.OutLangData("ShareNO") + " : " + this.cboSharesAmount.Text + "\n\n";
                        if (this.cboPriceType.SelectedIndex == 1 || this.cboPriceType.SelectedIndex == 2)
                            strMessage = strMessage + config.OutLangData("SharePrice") + " : " + config.OutLangData("MarketPrice") + "\n\n";
                        else
                            strMessage = strMessage + config.OutLangData("SharePrice") + " : " + this.cboPrice.Text + "\n\n";
                        strMessage = strMessage + config.OutLangData("SharesPrice") + ": " + this.lblSharesPriceV.Text + "\n\n";

                        // The trigger line appears only for indexes 2 and 3 with a positive
                        // trigger.
                        if (this.cboPriceType.SelectedIndex > 1 && this.cboTriggerPrice.Value > 0)
                            strMessage = strMessage + config.OutLangData("lblTriggerPrice") + ": " + this.cboTriggerPrice.Value + "\n\n";

                        // For validity "6" the expiration date is appended in dd-MM-yyyy form
                        // after the validity text.
                        if (this.cbOrderValidity.SelectedValue.ToString() == "6")
                            strMessage = strMessage + config.OutLangData("ConfirmationMsgOrderValidty") + ": " + this.cbOrderValidity.Text + "  " + this.dtpExpirationDate.Value.ToString("dd-MM-yyyy") + "\n\n";
                        else
                            strMessage = strMessage + config.OutLangData("ConfirmationMsgOrderValidty") + ": " + this.cbOrderValidity.Text + "\n\n";

                        // A disclosure of zero or less is shown as the NODISCLOSURE text rather
                        // than a number.
                        strMessage = strMessage + config.OutLangData("ORDERDISCLOSURE") + ": " + ((discloseV.Value > 0) ? discloseV.Value.ToString() : config.OutLangData("NODISCLOSURE")) + "\n\n";

                        strMessage = strMessage + config.OutLangData("Commission") + ": " + this.lblCommisionV.Text + "\n\n";


                        DataRow drow = getCompanyRow(cboSymbel.SelectedValue.ToString());

                        if (drow != null)
                        {
                            if (drow["CodeType"].ToString() == "SHRS")
                            {
                            }
                        }

                        // The total shown is the same lblTotalPriceV text that the balance check
                        // parsed.
                        strMessage = strMessage + config.OutLangData("TotalAmount") + " : " + this.lblTotalPriceV.Text + "\n\n";

                        strMessage = strMessage + config.OutLangData("MSG14");

                        // The Yes/No box is shown only for a single client; with several clients
                        // the flow continues straight to frmMultyConfirm. When CurrentLanguage is
                        // not 2, the box is right-aligned, and declining in that branch also sets
                        // priceObjectEnterReturn before returning.
                        if (config.CurrentLanguage == 2)
                        {
                            if (config.strXMLSelectedNin == "")
                            {
                                if (MessageBox.Show(strMessage, config.OutLangData("MSG14"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                                    return;
                            }
                        }
                        else
                        {
                            if (config.strXMLSelectedNin == "")
                            {
                                if (MessageBox.Show(strMessage, config.OutLangData("MSG14"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.No)
                                {
                                    priceObjectEnterReturn = true;
                                    return;
                                }
                            }
                        }


                        // strReturn carries the error text from SaveOrder or from the dialog;
                        // empty means the flow continues to the refresh steps. multyResult is
                        // filled only on the multi-client path and is handed to
                        // frmMultyOrdersResult.
                        string strReturn = "";
                        XML.XMLOrders multyResult = null;

                        // The validity sent is the combo's SelectedValue, while the confirmation
                        // showed its Text.
                        string strOrderValidity = this.cbOrderValidity.SelectedValue.ToString();

                        clsOrders orders = new clsOrders();

                        if (config.strXMLSelectedNin == "")
                        {
                            try
                            {
                                string strTriggerType = "2";
                                string strTriggerValue = "0";

                                // Maps the price-type index to the trigger fields sent with the
                                // order. Index 0 gives type "2", value "0", not market. Index 1
                                // gives type "1", value "0", market. Index 2 with a positive
                                // trigger gives type "3", the trigger value, market. Index 3 with
                                // a positive trigger gives type "4", the trigger value, not
                                // market. Indexes 2 or 3 without a trigger fall back to type "2".
                                // IsMarketPrice is overwritten here, so this mapping decides the
                                // flag that is sent.
                                switch (this.cboPriceType.SelectedIndex)
                                {
                                    case 0:
                                        strTriggerType = "2";
                                        strTriggerValue = "0";
                                        IsMarketPrice = "N";
                                        break;
                                    case 1:
                                        strTriggerType = "1";
                                        strTriggerValue = "0";
                                        IsMarketPrice = "Y";
                                        break;
                                    case 2:
                                        if (this.cboTriggerPrice.Value > 0)
                                        {
                                            strTriggerType = "3";
                                            strTriggerValue = this.cboTriggerPrice.Value.ToString();
                                            IsMarketPrice = "Y";

                                        }
                                        else
                                        {
                                            strTriggerType = "2";
                                            strTriggerValue = "0";
                                            IsMarketPrice = "N";
                                        }
                                        break;
                                    case 3:
                                        if (this.cboTriggerPrice.Value > 0)
                                        {
                                            strTriggerType = "4";
                                            strTriggerValue = this.cboTriggerPrice.Value.ToString();
                                            IsMarketPrice = "N";
                                        }
                                        else
                                        {
                                            strTriggerType = "2";
                                            strTriggerValue = "0";
                                            IsMarketPrice = "N";
                                        }
                                        break;
                                    default:
                                        break;
                                }

                                // The investor type comes from the first row of the LogResponse
                                // table in config.g_loginResponse. The disclosure is sent as the
                                // control value's text. Only the first element of the returned
                                // list is read, as the result text; an empty list leaves strReturn
                                // empty.
                                ArrayList message = orders.SaveOrder(config, config.MSG_SAVE_ORDER, BuySell, config.strCurrentNIN, this.cboSymbel.Text, this.cboSharesAmount.Value.ToString(), strPrice, IsMarketPrice, config.strLoginID, config.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"].ToString(), config._VERSION_NUMBER, _LOGIN_DATE, strOrderValidity, dtpExpirationDate.Value,
                                    strTriggerType, strTriggerValue, discloseV.Value.ToString());

                                if (message.Count > 0)
                                {
                                    strReturn = (string)message[0];
                                }
                            }
                            catch (Exception e)
                            {
                                // A lost connection shows its own localized message and leaves
                                // strReturn empty, so the refresh steps below still run. Any other
                                // exception's message becomes strReturn, which is shown and stops
                                // the flow.
                                if (e.Message.ToUpper() == "CONNECTIONLOST")
                                {
                                    MessageBox.Show(config.OutLangData("ConnectionLost"));
                                    strReturn = "";
                                }
                                else
                                {
                                    strReturn = e.Message;
                                }
                            }


                        }
                        else
                        {
                            string strTriggerType = "2";
                            string strTriggerValue = "0";

                            // The same trigger mapping as the single-client path, computed here
                            // because the dialog needs it at construction.
                            switch (this.cboPriceType.SelectedIndex)
                            {
                                case 0:
                                    strTriggerType = "2";
                                    strTriggerValue = "0";
                                    IsMarketPrice = "N";
                                    break;
                                case 1:
                                    strTriggerType = "1";
                                    strTriggerValue = "0";
                                    IsMarketPrice = "Y";
                                    break;
                                case 2:
                                    if (this.cboTriggerPrice.Value > 0)
                                    {
                                        strTriggerType = "3";
                                        strTriggerValue = this.cboTriggerPrice.Value.ToString();
                                        IsMarketPrice = "Y";
                                    }
                                    else
                                    {
                                        strTriggerType = "2";
                                        strTriggerValue = "0";
                                        IsMarketPrice = "N";
                                    }
                                    break;
                                case 3:
                                    if (this.cboTriggerPrice.Value > 0)
                                    {
                                        strTriggerType = "4";
                                        strTriggerValue = this.cboTriggerPrice.Value.ToString();
                                        IsMarketPrice = "N";
                                    }
                                    else
                                    {
                                        strTriggerType = "2";
                                        strTriggerValue = "0";
                                        IsMarketPrice = "N";
                                    }
                                    break;
                                default:
                                    break;
                            }

                            frmMultyConfirm multyDlg;

                            // With chkBuyAllBalance checked, the quantity passed to
                            // frmMultyConfirm is "-1" instead of the entered amount. The dialog
                            // always receives cboPrice.Value as the price, together with
                            // IsMarketPrice, even for the types that send "-1" on the
                            // single-client path.
                            if (chkBuyAllBalance.Checked)
                            {
                                multyDlg = new frmMultyConfirm(config, BuySell, lblTotalPriceV.Text, lblCommisionV.Text, lblSharesPriceV.Text, cboSymbel.Text, cboShare.Text, "-1", this.cboPrice.Value.ToString(), IsMarketPrice, _LOGIN_DATE, strOrderValidity, dtpExpirationDate.Value,
                                    strTriggerType, strTriggerValue);
                            }
                            else
                            {
                                multyDlg = new frmMultyConfirm(config, BuySell, lblTotalPriceV.Text, lblCommisionV.Text, lblSharesPriceV.Text, cboSymbel.Text, cboShare.Text, this.cboSharesAmount.Value.ToString(), this.cboPrice.Value.ToString(), IsMarketPrice, _LOGIN_DATE, strOrderValidity, dtpExpirationDate.Value,
                                    strTriggerType, strTriggerValue);
                            }

                            // The dialog is modal, so strReturn and ordersResult are read only
                            // after it closes.
                            multyDlg.ShowDialog();

                            strReturn = multyDlg.strReturn;
                            multyResult = multyDlg.ordersResult;
                        }


                        // Any result text is shown and ends the flow before the reset, so the
                        // user's entries stay on the form for correction.
                        if (strReturn != "")
                        {
                            MessageBox.Show(strReturn);
                            return;
                        }

                        // The balance is refreshed before the form is reset, then the client view
                        // is reloaded; a multi-client send first shows the per-client results.
                        // The reset clears the client selection, so it is tested before it.
                        bool multyOrder = config.strXMLSelectedNin != "";
                        funGetBalance();


                        funNewOrder();


                        if (multyOrder)
                        {
                            frmMultyOrdersResult resultMultyDlg = new frmMultyOrdersResult(config, multyResult);
                            resultMultyDlg.ShowDialog();
                            // After the results dialog closes, the multi-client view is reloaded
                            // with the argument "false".
                            funSearchMultyClient("false");
                        }
                        else
                        {
                            funSearchClient();
                        }

                    }
                }
            }
            catch (Exception err)
            {
                // Exceptions from validation, from parsing labels such as lblTotalPriceV or from
                // the order call end here with their message only; nothing is reset or reloaded.
                MessageBox.Show(err.Message);
            }



        }
        /// <summary>
        /// Amends the loaded order identified by _SERIAL_NUMBER, using the same validation, balance
        /// check and trigger mapping as a new order. Any exception is shown to the user.
        /// </summary>
        private void funUpdateOrder()
        {

            #region Monitoring User
            // The same blocks as for a new order, except that the configuration flag checked is
            // strEnableUpdate.
            if (MONITOR_USER == true)
            {
                MessageBox.Show(config.OutLangData("MSG9"));
                return;
            }
            #endregion
            if (config.strEnableUpdate == "False")
            {
                MessageBox.Show(config.OutLangData("MSG9"));
                return;
            }
            
            try
            {
                if (funCheckFields(cboSymbel.Text) == true)
                {
                    // Acts only while an order is loaded; with no serial number the method does
                    // nothing after validation.
                    if (_SERIAL_NUMBER != "")
                    {
                        string BuySell = "";

                        if (this.rdoSell.Checked == true)
                        {
                            // BuySell here is display text only: the UpdateOrder prefix plus the
                            // radio text. The side is not passed to UpdateOrder.
                            BuySell = config.OutLangData("UpdateOrder") + this.rdoSell.Text;
                        }

                        else
                        {
                            BuySell = config.OutLangData("UpdateOrder") + this.rdoBuy.Text;
                        }

                        string IsMarketPrice = "";
                        string strPrice = "";

                        // The same price rule as for a new order: indexes 1 and 2 send "-1" and
                        // otherwise cboPrice.Text is sent.
                        if (this.cboPriceType.SelectedIndex == 1 || this.cboPriceType.SelectedIndex == 2)
                        {
                            IsMarketPrice = "Y";
                            strPrice = "-1";
                        }
                        else
                        {
                            IsMarketPrice = "N";
                            strPrice = this.cboPrice.Text;

                        }

                        // The same spending-limit check as for a new order. The full
                        // lblTotalPriceV total is compared with the limit, not a difference from
                        // the existing order.
                        decimal balanceCheck = 0;
                        if (lblBalanceV.Text != "-----")
                            balanceCheck = decimal.Parse(this.lblBalanceV.Text);

                        if (ClientCanHaveFund)
                            balanceCheck = balanceCheck + decimal.Parse(txtAvCredit.Text);

                        if ((config.strCredit == "true") && (lblBalanceV.Text != "-----") && ((decimal.Parse(this.lblTotalPriceV.Text) > balanceCheck) && (this.rdoBuy.Checked == true)))
                        {
                            MessageBox.Show(config.OutLangData("MSG13"));
                            return;
                        }

                        // Unlike the new-order text, the customer line always shows
                        // config.strCurrentNIN, and the Yes/No box below is shown in every case,
                        // titled with MSG15.
                        string strMessage = config.OutLangData("OrderType") + " : " + BuySell + "\n\n";
                        strMessage = strMessage + config.OutLangData("Customer") + " : " + config.strCurrentNIN + "\n\n";

                        strMessage = strMessage + config.OutLangData("Share") + " : " + this.cboShare.Text + "\n\n";
                        strMessage = strMessage + config.OutLangData("ShareNO") + " : " + this.cboSharesAmount.Text + "\n\n";
                        if (this.cboPriceType.SelectedIndex == 1 || this.cboPriceType.SelectedIndex == 2)
                            strMessage = strMessage + config.OutLangData("SharePrice") + " : " + config.OutLangData("MarketPrice") + "\n\n";
                        else
                            strMessage = strMessage + config.OutLangData("SharePrice") + " : " + this.cboPrice.Text + "\n\n";
                        strMessage = strMessage + config.OutLangData("SharesPrice") + " : " + this.lblSharesPriceV.Text + "\n\n";

                        if (this.cboPriceType.SelectedIndex > 1 && this.cboTriggerPrice.Value > 0)
                            strMessage = strMessage + config.OutLangData("lblTriggerPrice") + ": " + this.cboTriggerPrice.Value + "\n\n";
                        
                        if(this.cbOrderValidity.SelectedValue.ToString() == "6")
                            strMessage = strMessage +config.OutLangData("ConfirmationMsgOrderValidty") + ": " + this.cbOrderValidity.Text + "  " + this.dtpExpirationDate.Value.ToString("dd-MM-yyyy") + "\n\n";
                        else
                            strMessage = strMessage + config.OutLangData("ConfirmationMsgOrderValidty") + ": " + this.cbOrderValidity.Text + "\n\n";

                        strMessage = strMessage +  config.OutLangData("ORDERDISCLOSURE") + ": " + ((discloseV.Value > 0) ? discloseV.Value.ToString() : config.OutLangData("NODISCLOSURE")) + "\n\n";

                        strMessage = strMessage + config.OutLangData("Commission") + " : " + this.lblCommisionV.Text + "\n\n";

                        DataRow drow = getCompanyRow(cboSymbel.SelectedValue.ToString());

                        if (drow != null)
                        {
                            if (drow["CodeType"].ToString() == "SHRS")
                            {
                                
                            }
                        }

                        strMessage = strMessage + config.OutLangData("TotalAmount") + " : " + this.lblTotalPriceV.Text + "\n\n";

                        strMessage = strMessage + config.OutLangData("MSG14");

                        if (config.CurrentLanguage == 2)
                        {
                            if (MessageBox.Show(strMessage, config.OutLangData("MSG15"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                                return;
                        }
                        else
                        {
                            if (MessageBox.Show(strMessage, config.OutLangData("MSG15"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.No)
                                return;
                        }


                        string strOrderValidity = this.cbOrderValidity.SelectedValue.ToString();

                        clsOrders orders = new clsOrders();

                        string strReturn = "";
                        try
                        {
                            string strTriggerType = "2";
                            string strTriggerValue = "0";

                            // The same index-to-trigger mapping as in funSendOrder; it must stay
                            // in step with it.
                            switch (this.cboPriceType.SelectedIndex)
                            {
                                case 0:
                                    strTriggerType = "2";
                                    strTriggerValue = "0";
                                    IsMarketPrice = "N";
                                    break;
                                case 1:
                                    strTriggerType = "1";
                                    strTriggerValue = "0";
                                    IsMarketPrice = "Y";
                                    break;
                                case 2:
                                    if (this.cboTriggerPrice.Value > 0)
                                    {
                                        strTriggerType = "3";
                                        strTriggerValue = this.cboTriggerPrice.Value.ToString();
                                        IsMarketPrice = "Y";
                                    }
                                    else
                                    {
                                        strTriggerType = "2";
                                        strTriggerValue = "0";
                                        IsMarketPrice = "N";
                                    }
                                    break;
                                case 3:
                                    if (this.cboTriggerPrice.Value > 0)
                                    {
                                        strTriggerType = "4";
                                        strTriggerValue = this.cboTriggerPrice.Value.ToString();
                                        IsMarketPrice = "N";
                                    }
                                    else
                                    {
                                        strTriggerType = "2";
                                        strTriggerValue = "0";
                                        IsMarketPrice = "N";
                                    }
                                    break;
                                default:
                                    break;
                            }

                            // The quantity sent is the entered amount plus intExeShares: 300
                            // entered with 200 already executed sends 500. UpdateOrder returns its
                            // result text directly rather than in a list.
                            strReturn = orders.UpdateOrder(config, config.MSG_UPDATE_ORDER, _SERIAL_NUMBER, (cboSharesAmount.Value+intExeShares).ToString(), strPrice, IsMarketPrice, config.strLoginID, config.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"].ToString(), config._VERSION_NUMBER, _LOGIN_DATE, strOrderValidity, dtpExpirationDate.Value,
                                 strTriggerType, strTriggerValue, discloseV.Value.ToString());
                        }
                        catch (Exception e)
                        {
                            // On a lost connection strReturn stays empty, so the refresh steps
                            // below still run; other exception messages are shown and stop the
                            // flow.
                            if (e.Message.ToUpper() == "CONNECTIONLOST")
                            {
                                MessageBox.Show(config.OutLangData("ConnectionLost"));
                            }
                            else
                            {
                                strReturn = e.Message;
                            }
                        }
                        if (strReturn != "")
                        {
                            MessageBox.Show(strReturn);
                            return;
                        }

                        // Refreshes the balance and resets the form with funNewOrder, then reloads
                        // the multi-client or single-client view according to
                        // config.strXMLSelectedNin as read at that point.
                        funGetBalance();


                        funNewOrder();

                        if (config.strXMLSelectedNin != "")
                        {
                            funSearchMultyClient("false");
                        }
                        else
                        {
                            funSearchClient();
                        }


                    }
                }
            }
            catch (Exception err)
            {
                // As in funSendOrder, an unhandled exception is shown by message only and the form
                // keeps its entries.
                MessageBox.Show(err.Message);
            }
        }
    }
}
