/*
 * Prices, validates and submits the order being entered on the main form. funCalculateOrderPrices
 * reads the symbol, price type, side and quantity. It fills the share value, commission, accrued
 * value and total labels, and for financed buyers adds a fee from getRiskFees; this all runs under
 * OrderCalc_LockObject. funSendOrder stops for monitor users or a disabled save setting, then runs
 * funCheckFields and checks affordability against those same labels. It then confirms and saves
 * one order through clsOrders.SaveOrder or several through the multi-client dialog. After a save
 * without errors it refreshes the balance, resets the form and reruns the client search.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Data;
using System.Xml.Serialization;
using System.Collections;
using Garvevio.Common;

namespace Garvevio.GUI
{
    partial class MainForm
    {
        #region Company Information  & Services Functions

        /// <summary>
        /// Forwards to the parameterless overload. Anything that escapes it, such as a failure
        /// inside calculateShareCredit, is logged here and calculateShareCredit is tried once more.
        /// </summary>
        private void funCalculateOrderPrices(string priceText)
        {
            try
            {

                funCalculateOrderPrices();
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message + System.Environment.NewLine + ex.StackTrace);
               
                calculateShareCredit();
               
            }
        }

        /// <summary>
        /// Recomputes the order's money labels from the controls. Share value is price × quantity ×
        /// face value, and commission is the same product × the commission rate. Sells subtract
        /// commission from the value, buys add it, and both add the accrued value. Example: price
        /// 10, 100 shares, face value 1 and rate 0.0015 give 1,000.00 and 1.50. The floor raises
        /// the commission to 30, so a buy totals 1,030.00 before any risk fee.
        /// </summary>
        private void funCalculateOrderPrices()
        {
            // Calls from different threads run one at a time, and calculateShareCredit also runs
            // inside this lock.
            lock (OrderCalc_LockObject)
            {
                try
                {
                    // With no symbol selected nothing is computed, and because this return leaves
                    // before the end of the lock block, calculateShareCredit is not called either.
                    if (cboSymbel.SelectedValue == null)
                    {
                        return;
                    }
                    decimal PriceValue = 0;
                    // Reset on every pass; getRiskFees may turn it red later in the same pass when
                    // a buy exceeds the available funds.
                    lblTotalPriceV.ForeColor = Color.Black;

                    // For these types the user enters no price, so the bound on the order's side
                    // is used: the lower limit for a sell, the upper for a buy. A limit label
                    // whose first character is not a digit gives a price of 1. An empty label
                    // makes Char.IsNumber throw, which the catch below logs.
                    if ((cboPriceType.SelectedIndex == 1) || (cboPriceType.SelectedIndex == 2)) // Market and Market to limit price types
                    {
                        if (this.rdoSell.Checked)
                        {
                            if (Char.IsNumber(lblLimitDown.Text, 0))
                            {
                                PriceValue = decimal.Parse(lblLimitDown.Text);
                            }
                            else
                            {
                                PriceValue = 1;
                            }

                            // DecimalPlaces is set before Value so the price box shows the copied
                            // limit with the precision chosen for it.
                            bool isThreeDigit = clsServiceCaller.doUseThreeDigit(PriceValue, PriceTickDirection.NONE);

                            if (isThreeDigit)
                            {
                                this.cboPrice.DecimalPlaces = 3;
                            }
                            else
                                this.cboPrice.DecimalPlaces = 2;
                            this.cboPrice.Value = PriceValue;
                        }
                        else
                        {
                            if (Char.IsNumber(lblLimitUp.Text, 0))
                            {
                                PriceValue = decimal.Parse(lblLimitUp.Text);
                            }
                            else
                            {
                                PriceValue = 1;
                            }

                            bool isThreeDigit = clsServiceCaller.doUseThreeDigit(PriceValue, PriceTickDirection.NONE);

                            if (isThreeDigit)
                            {
                                this.cboPrice.DecimalPlaces = 3;
                            }
                            else
                                this.cboPrice.DecimalPlaces = 2;
                            this.cboPrice.Value = PriceValue;
                        }
                    }
                    else
                    {
                        // For the other price types the typed price is used; text that does not
                        // parse throws and the catch below logs it, leaving the labels as they
                        // were.
                        PriceValue = decimal.Parse(this.cboPrice.Text);
                    }
                    decimal FaceValue = 0;
                    decimal comperc = 0;
                    decimal AccruedValue = 0;

                    double comm = 0;

                    // Instrument rules come from the company row. Rows whose CodeType is not SHRS
                    // use their stored face value, commission rate and accrued value, with no
                    // commission floor. SHRS rows and symbols with no row use face value 1, the
                    // configured commission rate, no accrued value and a floor of 30.
                    DataRow row = getCompanyRow(cboSymbel.SelectedValue.ToString());
                    if (row != null)
                    {
                        if (row["CodeType"].ToString() != "SHRS")
                        {
                            // Stored face value is divided by 100. Example: a stored 1000 gives 10
                            // per unit, so 5 units at price 98 give 98 × 5 × 10 = 4,900.
                            FaceValue = decimal.Parse(row["FaceValue"].ToString()) / 100;
                            comperc = decimal.Parse(row["CommPercentage"].ToString());
                            AccruedValue = getAccruedValue(this.cboSharesAmount.Value, row);
                            comm = 0;
                        }
                        else
                        {
                            FaceValue = 1;
                            comperc = decimal.Parse(config.strComession);
                            AccruedValue = 0;
                            comm = 30;
                        }
                    }
                    else
                    {
                        FaceValue = 1;
                        comperc = decimal.Parse(config.strComession);
                        AccruedValue = 0;
                        comm = 30;
                    }

                    // The fixed en-US format makes the N strings use comma thousands and a dot
                    // decimal on any machine culture.
                    System.Globalization.NumberFormatInfo nfi = new System.Globalization.CultureInfo("en-US", false).NumberFormat;


                    // Rounded to two places before formatting; the commission on the next line
                    // uses the unrounded product.
                    lblSharesPriceV.Text = Math.Round((decimal)PriceValue * cboSharesAmount.Value * FaceValue, 2).ToString("N", nfi);

                    lblCommisionV.Text = ((decimal)PriceValue * cboSharesAmount.Value * comperc * FaceValue).ToString("#,0.00");
                    lblAccruedValueV.Text = Math.Round((decimal)AccruedValue, 2).ToString("N", nfi);

                    // Commission floor: with comm 30, any computed commission below 30 is shown as
                    // 30; rows that set comm to 0 keep the computed figure.
                    if (double.Parse(lblCommisionV.Text) < comm)
                    {
                        lblCommisionV.Text = "30";
                    }
                    if (rdoSell.Checked)
                    {
                        // Sell total is value minus commission plus accrued value. Example: 4,900
                        // − 7.35 + 12.40 = 4,905.05. The risk fee controls are hidden because the
                        // fee is only added on the buy path.
                        lblTotalPriceV.Text = (Math.Round(double.Parse(lblSharesPriceV.Text) - double.Parse(lblCommisionV.Text) + double.Parse(AccruedValue.ToString()), 2)).ToString("N", nfi);
                        lblRiskFees.Visible = false;
                        txtRiskFees.Visible = false;
                    }
                    else
                    {
                        // Buy total before any fee, rounded to two places. getRiskFees compares
                        // this figure with the cash balance.
                        double TotalOfArrows = Math.Round(double.Parse(lblSharesPriceV.Text) + double.Parse(lblCommisionV.Text) + double.Parse(AccruedValue.ToString()), 2);
                        // Only financed clients get a fee added and shown; getRiskFees returns 0
                        // when this total fits within the cash balance.
                        if (ClientCanHaveFund)
                        {
                            double RiskFees = getRiskFees(TotalOfArrows);
                            TotalOfArrows += RiskFees;
                            try
                            {
                                // The label and the amount are set in separate try blocks, so a
                                // failed localized lookup for the caption still lets the fee
                                // amount appear.
                                string label = config.OutLangData("LBLRISKFEES");
                                this.lblRiskFees.Text = label;
                                this.lblRiskFees.Visible = true;
                            }
                            catch (Exception ex)
                            {
                                Logger.Error(ex.Message + System.Environment.NewLine + ex.StackTrace);
                            }
                            try
                            {
                                // The #,#0.00 format keeps two decimals, so a fee of 12.5 shows as
                                // 12.50.
                                this.txtRiskFees.Text = RiskFees.ToString("#,#0.00");
                                this.txtRiskFees.Visible = true;
                            }
                            catch (Exception ex)
                            {
                                Logger.Error(ex.Message + System.Environment.NewLine + ex.StackTrace);
                            }
                        }
                        else
                        {
                            lblRiskFees.Visible = false;
                            txtRiskFees.Visible = false;
                        }
                        lblTotalPriceV.Text = TotalOfArrows.ToString("N", nfi);
                    }
                }
                catch (Exception ex)
                {
                    // A parse or lookup failure above is logged, and every label keeps whatever
                    // was written before the failure.
                    Logger.Error(ex.Message + System.Environment.NewLine + ex.StackTrace);
                }
                // Reached after success or after a caught failure, still inside the lock.
                calculateShareCredit();
            }
        }
        /// <summary>
        /// Returns the fee a financed buyer pays when the order total exceeds the cash balance, and
        /// colours the total red when the order cannot be covered. When the total is within
        /// lblBalanceV, or the investor type is credit_broker in any letter case, the result is 0
        /// and the colour is left alone.
        /// </summary>
        private double getRiskFees(double totArrowsPrice)
        {
            double RiskFees = 0;
            // The investor type comes from the first row of LogResponse in the login response; a
            // balance label that does not parse throws to the caller's catch.
            if ((totArrowsPrice > double.Parse(lblBalanceV.Text)) && (config.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"].ToString().ToLower() != "credit_broker"))
            {
                if (ClientCanHaveFund)
                {
                    // A non-empty UpdateFundRiskFeesType replaces the stored type, and the
                    // replacement stays in FundRiskFeesType for later calls.
                    FundRiskFeesType = (UpdateFundRiskFeesType != "" ? UpdateFundRiskFeesType : FundRiskFeesType);
                    if (FundRiskFeesType == "0")
                    {//from total required
                        // Type 0 scales the shortfall, the part of the total above the cash
                        // balance, by FundRiskFees / 100.
                        RiskFees = (FundRiskFees / 100) * (totArrowsPrice - double.Parse(lblBalanceV.Text));
                    }
                    else if (ExecutedSharesNumber > 0) //NON Discretionary Client
                    {
                        // Any other type charges nothing when ExecutedSharesNumber is positive.
                        RiskFees = 0;
                    }
                    else //from a fix number
                    {
                        // In every remaining case FundRiskFees is charged as a flat amount.
                        RiskFees = FundRiskFees;
                    }
                    // The fee is added only to this local copy for the coverage test; the caller
                    // adds the returned fee to its own total. Red then marks a buy that exceeds
                    // cash plus txtAvCredit even with financing.
                    totArrowsPrice += RiskFees;
                    if (totArrowsPrice > (double.Parse(lblBalanceV.Text) + double.Parse(txtAvCredit.Text)))
                    {
                        lblTotalPriceV.ForeColor = Color.Red;
                    }
                }
                else
                {
                    // Without financing, a total above the cash balance alone marks the order red.
                    lblTotalPriceV.ForeColor = Color.Red;
                }
            }
            return RiskFees;
        }
        #endregion

        #region Check Fields Function

        /// <summary>
        /// Validates the entry before sending. At the first failing rule it shows a localized
        /// message and returns false, and for a missing price type it also focuses that box. The
        /// checks run in this order: symbol, expiry, quantity, price type, price limits, trigger
        /// price, then disclosure volume. strCompanyCode locates the symbol's row in favList for
        /// the trigger check.
        /// </summary>
        private bool funCheckFields(string strCompanyCode)
        {
            Logger.Debug("Checking fields");
            bool ret = true;
            // The SelectedIndex test comes first, so SelectedValue is only read when an item is
            // selected.
            if (cboSymbel.SelectedIndex < 0 || cboSymbel.SelectedValue.ToString() == "")
            {
                MessageBox.Show(config.OutLangData("MSG24"));
                return false;
            }
            //Expiration Date Checking
            if (cbOrderValidity.SelectedValue.ToString() == "6" && dtpExpirationDate.Value > ServerDate.AddYears(1))
            {
                // Validity code 6 carries an explicit expiry date, which may be at most one year
                // past ServerDate.
                MessageBox.Show(config.OutLangData("MSG27"));
                return false;
            }
            if (cboSharesAmount.Value <= 0)
            {
                MessageBox.Show(config.OutLangData("MSG25"));
                return false;
            }

            if (this.cboPriceType.SelectedIndex < 0)
            {
                MessageBox.Show(config.OutLangData("MSG33"));
                this.cboPriceType.Focus();
                return false;
            }
            // LastPrice holds the upper limit text and ClosePrice holds the lower limit text.
            string LastPrice = lblLimitUp.Text;
            string ClosePrice = lblLimitDown.Text;

            Logger.Debug("Checking limitup:" + LastPrice);
            // Limit checks skip price types 1 and 2 and are skipped when either limit label is
            // empty. A price above the upper limit passes only when the company row exists and its
            // NoLimit is not N. A price below the lower limit is rejected whenever that label
            // starts with a digit.
            if ((LastPrice != "") && (ClosePrice != "") && (cboPriceType.SelectedIndex != 1) && (cboPriceType.SelectedIndex != 2))
            {
                if (Char.IsNumber(lblLimitUp.Text, 0) && (cboPrice.Value > decimal.Parse(LastPrice)))
                {
                    DataRow companyRow = getCompanyRow(cboSymbel.Text);
                    if (companyRow != null)
                    {
                        string marketNoLimit = companyRow["NoLimit"].ToString();
                        Logger.Debug( "Company:" + cboSymbel.Text + ", marketNoLimit=" + marketNoLimit);
                        if (marketNoLimit == "N")
                        {
                            MessageBox.Show(config.OutLangData("MSG26"));
                            return false;
                        }

                    }
                    else
                    {
                        // A symbol with no company row is treated as bound by the limits and
                        // rejected.
                        Logger.Debug("Company:" + cboSymbel.Text + " is null");
                        MessageBox.Show(config.OutLangData("MSG26"));
                        return false;
                    }


                }
                if (Char.IsNumber(lblLimitDown.Text, 0) && (cboPrice.Value < decimal.Parse(ClosePrice)))
                {
                    MessageBox.Show(config.OutLangData("MSG26"));
                    return false;
                }
            }
            #region Trigger Price 20131119
            // Stop types 2 and 3 need a positive trigger, which is then compared with a reference
            // price read from the symbol's row in the shares list.
            if ((cboPriceType.SelectedIndex == 2) || (cboPriceType.SelectedIndex == 3))
            {
                bool isFCD = false;

                if (cboTriggerPrice.Value <= 0)
                {
                    MessageBox.Show(config.OutLangData("MSG28"));
                    return false;
                }

                decimal lastPrice = 0;
                // IndexOf gives -1 for a code not in favList; the Items lookup below then throws,
                // and the catch in funSendOrder shows the error.
                int InddSelIndx = int.Parse(favList.IndexOf(strCompanyCode).ToString());

                // In market status 602 the last price is used when the row shows a positive total
                // volume. Otherwise, including a blank or non-numeric volume or any other status,
                // the close price is used.
                if (currentMarketStatus == "602")
                {
                    String totalVolume = lstSharesInfo.Items[InddSelIndx].SubItems[favTotalVolumeIndex].Text;
                    if (totalVolume != "")
                    {
                        double totalVolumeValue = 0;
                        if (double.TryParse(totalVolume, out totalVolumeValue))
                        {
                            if (totalVolumeValue > 0)
                            {
                                lastPrice = decimal.Parse(lstSharesInfo.Items[InddSelIndx].SubItems[favLastPriceIndex].Text);
                            }
                            else
                            {
                                lastPrice = decimal.Parse(lstSharesInfo.Items[InddSelIndx].SubItems[favClosePriceIndex].Text);
                            }
                        }
                        else
                        {
                            lastPrice = decimal.Parse(lstSharesInfo.Items[InddSelIndx].SubItems[favClosePriceIndex].Text);
                        }
                    }
                    else
                    {
                        lastPrice = decimal.Parse(lstSharesInfo.Items[InddSelIndx].SubItems[favClosePriceIndex].Text);
                    }
                }
                else
                {
                    lastPrice = decimal.Parse(lstSharesInfo.Items[InddSelIndx].SubItems[favClosePriceIndex].Text);
                }

                // Stop limit: a sell needs the trigger below the reference and the price below the
                // trigger, and a buy needs both reversed. Example for a sell with reference 50:
                // trigger 48 with price 47 passes, while price 48 fails with MSG30, and trigger 50
                // fails with MSG29.
                if (cboPriceType.SelectedIndex == 3) //Stop Limit Order
                {
                    if (rdoSell.Checked)
                    {
                        if (lastPrice <= cboTriggerPrice.Value)
                        {
                            MessageBox.Show(config.OutLangData("MSG29" + (isFCD ? "C" : "")));
                            return false;
                        }
                        if (cboPrice.Value >= cboTriggerPrice.Value)
                        {
                            MessageBox.Show(config.OutLangData("MSG30" + (isFCD ? "C" : "")));
                            return false;
                        }
                    }
                    else  if (rdoBuy.Checked)
                    {
                        if (lastPrice >= cboTriggerPrice.Value)
                        {
                            MessageBox.Show(config.OutLangData("MSG31" + (isFCD ? "C" : "")));
                            return false;
                        }
                        if (cboPrice.Value <= cboTriggerPrice.Value)
                        {
                            MessageBox.Show(config.OutLangData("MSG32" + (isFCD ? "C" : "")));
                            return false;
                        }
                    }

                }
                else //Stop Order
                {
                    // A plain stop order checks only the trigger against the reference; the price
                    // box is not compared.
                    if (rdoSell.Checked)
                    {
                        if (lastPrice <= cboTriggerPrice.Value)
                        {
                            MessageBox.Show(config.OutLangData("MSG29" + (isFCD ? "C" : "")));
                            return false;
                        }
                    }
                    else if (rdoBuy.Checked)
                    {
                        if (lastPrice >= cboTriggerPrice.Value)
                        {
                            MessageBox.Show(config.OutLangData("MSG31" + (isFCD ? "C" : "")));
                            return false;
                        }
                    }
                }
            }

            #endregion
            // The disclosure volume must parse as an integer from the decimal's text. For a
            // fractional value such as 12.5 the parse throws, MSGDISCLOSUREINT is shown and a
            // positive box is cut back to the digits before the dot, 12. The method then returns
            // false so the user sees the corrected value.
            int DisclosureVolume = 0;
            try
            {
                decimal val = discloseV.Value;
                DisclosureVolume = int.Parse(val.ToString());
            }
            catch (Exception)
            {
                MessageBox.Show(config.OutLangData("MSGDISCLOSUREINT"));
                try
                {
                    if (discloseV.Value > 0)
                    {
                        decimal val = discloseV.Value;
                        string valStr = val.ToString();
                        if (valStr.IndexOf(".") >= 0)
                        {
                            decimal val1 = discloseV.Value;
                            string newVal = val1.ToString().Substring(0, discloseV.Value.ToString().IndexOf("."));
                            discloseV.Value = decimal.Parse(newVal);
                        }
                    }
                }
                catch (Exception ex) { }
                return false;
            }
            if (DisclosureVolume.ToString() == "")
            {
                DisclosureVolume = 0;
            }
            // A positive disclosure volume is allowed only with price type 0.
            if (cboPriceType.SelectedIndex != 0 && DisclosureVolume > 0)
            {
                MessageBox.Show(config.OutLangData("MSGDISCLOSURETYPE"));
                return false;
            }
            // For a re-order, meaning a non-empty _SERIAL_NUMBER, the already executed disclosure
            // volume is added so the limits compare against the whole order. Example: 300 new plus
            // 200 executed gives 500.
            int shares = int.Parse(cboSharesAmount.Value.ToString());
            //Re-order Case
            string eSerialNumberV = _SERIAL_NUMBER;
            int OrderedQuantityV = shares;
            if (eSerialNumberV != null && eSerialNumberV != "")
            {
                OrderedQuantityV = OrderedQuantityV + int.Parse(disclosureExecutedVolume.ToString());
            }
            try
            {
                // With any disclosure, the whole order must reach config.MinDiscloseVolume and the
                // disclosed part may not exceed the whole order.
                if (DisclosureVolume > 0 && config.MinDiscloseVolume > OrderedQuantityV)
                {
                    MessageBox.Show(config.OutLangData("MSGDISCLOSURELESS"));
                    return false;
                }
            }
            catch (System.Exception ex)
            {
            }
            try
            {
                if (DisclosureVolume > OrderedQuantityV)
                {
                    MessageBox.Show(config.OutLangData("MSGDISCLOSUREMORE"));
                    return false;
                }
            }
            catch (System.Exception ex)
            {
            }
            try
            {
                if (DisclosureVolume.ToString().IndexOf(".") >= 0)
                {
                    MessageBox.Show(config.OutLangData("MSGDISCLOSUREINT"));
                    return false;
                }
            }
            catch (System.Exception ex)
            {
            }
            try
            {
                // Negative volumes are rejected last, after the upper-bound checks.
                if (DisclosureVolume < 0)
                {
                    MessageBox.Show(config.OutLangData("MSGDISCLOSUREZERO"));
                    return false;
                }
            }
            catch (System.Exception ex)
            {
            }
            return ret;
        }
        #endregion

        #region Calling external class function clsOrders.SaveOrder

        /// <summary>
        /// Sends the entered order. Monitor users and a save setting of False get MSG9 and nothing
        /// is sent. Validation always runs, but the send continues only when it passes and
        /// _SERIAL_NUMBER is empty.
        /// </summary>
        private void funSendOrder()
        {
            if(MONITOR_USER)
            {
                MessageBox.Show(config.OutLangData("MSG9"));
                return;
            }
            if (config.strEnableSave == "False")
            {
                MessageBox.Show(config.OutLangData("MSG9"));
                return;
            }
            try
            {
                if (funCheckFields(cboSymbel.Text) && _SERIAL_NUMBER == "")
                {
                    // The service receives SELL or BUY; the radio button's text is used only in
                    // the confirmation message and the multi-client dialog.
                    string strBuySell = "";
                    string strOrderType = "";
                    if (rdoSell.Checked)
                    {
                        strBuySell = "SELL";
                        strOrderType = rdoSell.Text;

                    }
                    else
                    {
                        strBuySell = "BUY";
                        strOrderType = rdoBuy.Text;
                    }
                    string strBestQuote = "";
                    string lNoLimit = "";
                    // Price types 1 and 2 send -1 as the quote with no limit; the others send the
                    // price box text. The price-type switch below sets lNoLimit again.
                    if (cboPriceType.SelectedIndex == 1 || cboPriceType.SelectedIndex == 2)
                    {
                        lNoLimit = "Y";
                        strBestQuote = "-1";
                    }
                    else
                    {
                        lNoLimit = "N";
                        strBestQuote = cboPrice.Text;
                    }

                    // Affordability uses cash plus available credit for financed clients. It is
                    // enforced only when strCredit is "true", only for buys, and only when the
                    // balance is not the "-----" placeholder. A placeholder or blank balance
                    // counts as zero here.
                    decimal dblBalance;
                    decimal.TryParse(lblBalanceV.Text, out dblBalance);
                    if (ClientCanHaveFund)
                    {
                        // A credit text that does not parse throws, and the outer catch shows the
                        // message.
                        dblBalance += decimal.Parse(txtAvCredit.Text);
                    }
                    // Example: balance 10,000, credit 2,000 and a total of 12,500 give MSG13 and
                    // nothing is sent.
                    if (config.strCredit == "true" && lblBalanceV.Text != "-----" && decimal.Parse(lblTotalPriceV.Text) > dblBalance && rdoBuy.Checked)
                    {
                        MessageBox.Show(config.OutLangData("MSG13"));
                        return;
                    }


                    // In multi-client mode, where strXMLSelectedNin is non-empty, the client
                    // appears as dashes and the Yes/No question below is skipped; the multi-client
                    // dialog is shown instead.
                    string strBuySellMsg = config.OutLangData("OrderType") + ": " + strOrderType + "\n\n";
                    if (config.strXMLSelectedNin == "")
                        strBuySellMsg += config.OutLangData("Customer") + " : " + config.strCurrentNIN + "\n\n";
                    else
                        strBuySellMsg += config.OutLangData("Customer") + " : -----" + "\n\n";
                    strBuySellMsg += config.OutLangData("Share") + " : " + cboShare.Text + "\n\n";
                    strBuySellMsg += config.OutLangData("ShareNO") + " : " + cboSharesAmount.Text + "\n\n";
                    if (cboPriceType.SelectedIndex == 1 || cboPriceType.SelectedIndex == 2)
                    {
                        strBuySellMsg += config.OutLangData("SharePrice") + " : " + config.OutLangData("MarketPrice") + "\n\n";
                    }
                    else
                    {
                        strBuySellMsg += config.OutLangData("SharePrice") + " : " + this.cboPrice.Text + "\n\n";
                    }
                    strBuySellMsg += config.OutLangData("SharesPrice") + ": " + lblSharesPriceV.Text + "\n\n";

                    // The trigger line appears only for price types 2 and 3 with a positive
                    // trigger.
                    if (cboPriceType.SelectedIndex > 1 && cboTriggerPrice.Value > 0)
                    {
                        strBuySellMsg += config.OutLangData("lblTriggerPrice") + ": " + cboTriggerPrice.Value + "\n\n";
                    }
                    // Validity 6 adds the expiry date, printed as day-month-year.
                    if (cbOrderValidity.SelectedValue.ToString() == "6")
                    {
                        strBuySellMsg += config.OutLangData("ConfirmationMsgOrderValidty") + ": " + cbOrderValidity.Text + "  " + dtpExpirationDate.Value.ToString("dd-MM-yyyy") + "\n\n";
                    }
                    else
                    {
                        strBuySellMsg += config.OutLangData("ConfirmationMsgOrderValidty") + ": " + cbOrderValidity.Text + "\n\n";
                    }
                    strBuySellMsg += config.OutLangData("ORDERDISCLOSURE") + ": " + (discloseV.Value > 0 ? discloseV.Value.ToString() : config.OutLangData("NODISCLOSURE")) + "\n\n";

                    strBuySellMsg += config.OutLangData("Commission") + ": " + lblCommisionV.Text + "\n\n";

                    DataRow companyRow = getCompanyRow(cboSymbel.SelectedValue.ToString());
                    strBuySellMsg += config.OutLangData("TotalAmount") + " : " + lblTotalPriceV.Text + "\n\n";

                    strBuySellMsg += config.OutLangData("MSG14");
                    // Arabic uses the default box layout and other languages pass RightAlign. A No
                    // answer returns without sending, and only the non-Arabic branch also sets
                    // priceObjectEnterReturn.
                    if (config.CurrentLanguage == clsConfiguration.ELanguage.ARABIC)
                    {
                        if (config.strXMLSelectedNin == "" && MessageBox.Show(strBuySellMsg, config.OutLangData("MSG14"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                            return;
                    }
                    else
                    {
                        if (config.strXMLSelectedNin == "" && MessageBox.Show(strBuySellMsg, config.OutLangData("MSG14"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.No)
                        {
                            priceObjectEnterReturn = true;
                            return;
                        }
                    }
                    string strError = "";
                    XML.XMLOrders multyResult = null;
                    // The validity code is sent as strExpirationDate; the date itself is passed
                    // separately from dtpExpirationDate.
                    string strExpirationDate = cbOrderValidity.SelectedValue.ToString();
                    Garvevio.BAL.clsOrders objOrders = new Garvevio.BAL.clsOrders();

                    if (config.strXMLSelectedNin == "")
                    #region save order if single order
                    {
                        try
                        {
                            // Maps the on-screen price type to the service code. Type 0 gives code
                            // 2 with limit 0, and type 1 gives code 1 with no limit. Type 2 gives
                            // code 3 and type 3 gives code 4, each with the trigger as the limit.
                            // Types 2 and 3 fall back to code 2 when the trigger is not positive,
                            // and any other index keeps the defaults and the earlier lNoLimit.
                            string priceType = "2";//lmpExecution 
                            string limitPrice = "0";//lmpExecution 
                            switch (cboPriceType.SelectedIndex)
                            {
                                case 0://fixedPrice
                                    priceType = "2";//lmpExecution 
                                    limitPrice = "0";//lmpExecution 
                                    lNoLimit = "N";
                                    break;
                                case 1://MarketPrice
                                    priceType = "1";//lmpExecution 
                                    limitPrice = "0";//lmpExecution 
                                    lNoLimit = "Y";
                                    break;
                                case 2:
                                    if (cboTriggerPrice.Value > 0)
                                    {
                                        priceType = "3"; //MarketToLimitPrice
                                        limitPrice = cboTriggerPrice.Value.ToString();
                                        lNoLimit = "Y";
                                    }
                                    else
                                    {
                                        priceType = "2";//fixedPrice
                                        limitPrice = "0";//lmpExecution 
                                        lNoLimit = "N";
                                    }
                                    break;
                                case 3:
                                    if (cboTriggerPrice.Value > 0)
                                    {
                                        priceType = "4"; //LimitToLimitPrice
                                        limitPrice = cboTriggerPrice.Value.ToString();
                                        lNoLimit = "N";
                                    }
                                    else
                                    {
                                        priceType = "2";//fixedPrice
                                        limitPrice = "0";//lmpExecution 
                                        lNoLimit = "N";
                                    }
                                    break;
                            }
                            // When the result list has elements, the first one is taken as the
                            // error text; an empty string lets the flow continue as a success.
                            ArrayList resList = objOrders.SaveOrder(config, config.MSG_SAVE_ORDER, strBuySell, config.strCurrentNIN, cboSymbel.Text, cboSharesAmount.Value.ToString(), strBestQuote,
                                lNoLimit, config.strLoginID, config.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"].ToString(), config._VERSION_NUMBER, _LOGIN_DATE, strExpirationDate, dtpExpirationDate.Value, priceType, limitPrice, discloseV.Value.ToString());
                            if (resList.Count > 0)
                            {
                                strError = (string)resList[0];
                            }

                        }
                        catch (System.Exception ex)
                        {
                            // A "CONNECTIONLOST" message gets a localized notice. The error string
                            // is set, so the form is not reset or refreshed.
                            if (ex.Message.ToUpper() == "CONNECTIONLOST")
                            {
                                strError = config.OutLangData("ConnectionLost");
                            }
                            else
                            {
                                strError = ex.Message;
                            }
                            Logger.Error(ex.Message + System.Environment.NewLine + ex.StackTrace);

                        }
                    }
                    #endregion
                    else //case of saving sub orders
                    {
                        #region save order if for all selected investors
                        // Same mapping as the single-order branch.
                        string lpriceType = "2";//lmpExecution 
                        string llimitPrice = "0";//lmpExecution 
                        switch (cboPriceType.SelectedIndex)
                        {
                            case 0://fixedPrice
                                lpriceType = "2";//lmpExecution 
                                llimitPrice = "0";//lmpExecution 
                                lNoLimit = "N";
                                break;
                            case 1://MarketPrice
                                lpriceType = "1";//lmpExecution 
                                llimitPrice = "0";//lmpExecution 
                                lNoLimit = "Y";
                                break;
                            case 2:
                                if (cboTriggerPrice.Value > 0)
                                {
                                    lpriceType = "3"; //MarketToLimitPrice
                                    llimitPrice = cboTriggerPrice.Value.ToString();
                                    lNoLimit = "Y";
                                }
                                else
                                {
                                    lpriceType = "2";//fixedPrice
                                    llimitPrice = "0";//lmpExecution 
                                    lNoLimit = "N";
                                }
                                break;
                            case 3:
                                if (cboTriggerPrice.Value > 0)
                                {
                                    lpriceType = "4"; //LimitToLimitPrice
                                    llimitPrice = cboTriggerPrice.Value.ToString();
                                    lNoLimit = "N";
                                }
                                else
                                {
                                    lpriceType = "2";//fixedPrice
                                    llimitPrice = "0";//lmpExecution 
                                    lNoLimit = "N";
                                }
                                break;
                        }
                        frmMultyConfirmNew frmConfirm;
                        // With chkBuyAllBalance checked the quantity passed is -1; otherwise the
                        // entered quantity is passed.
                        if (chkBuyAllBalance.Checked)
                        {
                            frmConfirm = new frmMultyConfirmNew(config, strOrderType, strBuySell, lblTotalPriceV.Text, lblCommisionV.Text, lblSharesPriceV.Text, cboSymbel.Text, cboShare.Text, "-1", this.cboPrice.Value.ToString(), lNoLimit, _LOGIN_DATE, cbOrderValidity.SelectedValue.ToString(), dtpExpirationDate.Value, lpriceType, llimitPrice);

                        }
                        else
                        {
                            frmConfirm = new frmMultyConfirmNew(config, strOrderType, strBuySell, lblTotalPriceV.Text, lblCommisionV.Text, lblSharesPriceV.Text, cboSymbel.Text, cboShare.Text, cboSharesAmount.Value.ToString(), this.cboPrice.Value.ToString(), lNoLimit, _LOGIN_DATE, cbOrderValidity.SelectedValue.ToString(), dtpExpirationDate.Value, lpriceType, llimitPrice);
                        }
                        // The dialog is modal; its strReturn becomes the error text, and its
                        // ordersResult feeds the results dialog below.
                        frmConfirm.ShowDialog();
                        strError = frmConfirm.strReturn;
                        multyResult = frmConfirm.ordersResult;
                        #endregion
                    }

                    // Any error stops here and leaves the form as entered.
                    if (strError != "")
                    {
                        MessageBox.Show(strError);
                        return;
                    }
                    // The balance is refreshed and the form reset before the results are shown, so
                    // the following searches see the new state. The reset clears the client
                    // selection, so whether this was a multi-client order is taken before it.
                    bool multyOrder = config.strXMLSelectedNin != "";
                    funGetBalance();
                    funNewOrder();
                    //if the order has saved successfully and multyinvestors is checked
                    if (multyOrder)
                    {
                        // Per-client results are shown first, then the multi-client search is
                        // rerun with "false".
                        frmMultyOrdersResultNew frmShow =
                            new frmMultyOrdersResultNew(config, multyResult);
                        frmShow.ShowDialog();
                        funSearchMultyClient("false");
                    }
                    else
                    {
                        // A single order reruns the client search.
                        funSearchClient();
                    }

                }
            }
            catch (Exception ex)
            {
                // Failures from validation, parsing or the dialogs are shown and logged, and the
                // form is not reset.
                MessageBox.Show(ex.Message);
                Logger.Error(ex.Message + System.Environment.NewLine + ex.StackTrace);
            }
        }
        #endregion


    }

}
