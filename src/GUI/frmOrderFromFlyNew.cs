/*
 * Shows a dialog for entering one buy or sell order, whose order type, symbol, company, price,
 * limit prices, balance and investor number are all passed in through the constructor. Each edit
 * of the share count, the price or the market-price box calls funCalculateOrderPrices, which
 * rewrites the value, commission and total labels. Submit runs funSendOrder. It checks that saving
 * is enabled and that the balance covers a buy, then asks for confirmation and calls SaveOrder for
 * one investor or SaveMultyOrders when strXMLSelectedNin is set. It shows the returned text and
 * then closes and disposes the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Garvevio.XML;
using Garvevio.BAL;
using Garvevio.Common;

namespace Garvevio.GUI
{
    public partial class frmOrderFromFlyNew : Form
    {
        /// <summary>
        /// Supplies language strings, the commission rate, the save, credit and multi-investor
        /// flags, and the login data sent with each order.
        /// </summary>
        clsConfiguration config;
        XMLOrders ordersBag;
        /// <summary>
        /// Balance text compared with the total of a buy. When it equals "-----", the credit check
        /// is skipped.
        /// </summary>
        string strBalance = "";
        /// <summary>
        /// Investor number sent with a single-investor order and shown in its confirmation text.
        /// </summary>
        string strNIN = "";
        /// <summary>
        /// Login date forwarded unchanged to both save calls.
        /// </summary>
        string _LOGIN_DATE = "";

        public frmOrderFromFlyNew(string strOrderType, string strSymbyle,
                                  string strCompanyName, string strPrice,
                                  string strLimitUp, string strLimitDown,
                                  string Balance, string NIN, clsConfiguration InConfig,
                                  string LoginDate, string LimitDown, string LimitUp, XMLOrders ords)
        {
            // Must run first, because every assignment below writes to controls that it creates.
            InitializeComponent();

            config = InConfig;
            ordersBag = ords;
            strBalance = Balance;
            strNIN = NIN;
            _LOGIN_DATE = LoginDate;

            // These two labels are the prices used when market pricing is on, so they must hold
            // text that parses as decimal.
            lblLimitUp.Text = LimitUp;
            lblLimitDown.Text = LimitDown;

            lblOrderTypeV.Text = strOrderType;
            lblSymbeleV.Text = strSymbyle;
            lblShareV.Text = strCompanyName;
            // A price with no digit as its first or second character opens the dialog in market
            // mode. A positive price is locked into the box, and zero or less leaves the box
            // editable.
            if (Char.IsNumber(strPrice, 0) || Char.IsNumber(strPrice, 1))  // is the value having a price ?
            {
                // A positive price is locked into the box. Zero or less leaves the box editable,
                // with its designer default.
                if (double.Parse(strPrice) > 0)      // do I have a price 
                {
                    cboPrice.Text = strPrice;
                    cboPrice.Enabled = false;
                }
            }
            else
            {
                // Checking the box fires chkMarketPrise_CheckedChanged, which already recalculates
                // the totals before the form loads.
                chkMarketPrise.Checked = true;
                // Needed because the handler re-enables the price box when either limit label is
                // empty.
                cboPrice.Enabled = false;
            }
        }

        private void frmOrderFromFlyNew_Load(object sender, EventArgs e)
        {
            cboSharesAmount.Focus();
            // Highlights the whole share count, so typing replaces it instead of appending.
            cboSharesAmount.Select(0, cboSharesAmount.Value.ToString().Length);
            PopulateOrderValidtyList();
            // After Value is set to the server date, raising MinDate to the next day moves Value
            // up to that minimum, so the picker opens on the day after.
            dtpExpirationDate.Value = MainForm.ServerDate;
            dtpExpirationDate.MinDate = MainForm.ServerDate.AddDays(1);
        }

        private void PopulateOrderValidtyList()
        {
            DataTable dt = new DataTable();

            dt.Columns.Add("Name");
            dt.Columns.Add("Value");

            dt.Rows.Add(dt.NewRow());
            dt.Rows.Add(dt.NewRow());
            dt.Rows.Add(dt.NewRow());

            // Display names come from the language keys, and the Value column ("0", "1", "6") is
            // what cbOrderValidity.SelectedValue passes to the save calls.
            dt.Rows[0]["Name"] = config.OutLangData("DC");
            dt.Rows[0]["Value"] = "0";

            dt.Rows[1]["Name"] = config.OutLangData("GTC");
            dt.Rows[1]["Value"] = "1";

            dt.Rows[2]["Name"] = config.OutLangData("GTD");
            dt.Rows[2]["Value"] = "6";

            cbOrderValidity.DataSource = dt;
            cbOrderValidity.DisplayMember = "Name";
            cbOrderValidity.ValueMember = "Value";
            // The first row is the default validity each time the form loads.
            cbOrderValidity.SelectedIndex = 0;
        }

        private void funSaveOrder()
        {
            MessageBox.Show("Order Going to saved");
        }

        /// <summary>
        /// A market order is priced at a limit: a sell at lblLimitDown and a buy at lblLimitUp.
        /// Example: price 10.5, 100 shares, rate 0.0015 gives value 1050.0 and commission 1.575,
        /// shown as 1.6. That is raised to 30, so the total is 1080.0 for a buy and 1020.0 for a
        /// sell. Any parse error clears all three labels.
        /// </summary>
        private void funCalculateOrderPrices()
        {
            try
            {
                decimal tmpDbl;

                // With market pricing on, the price box is ignored and the matching limit label is
                // parsed instead. An empty or non-numeric label throws and clears the totals.
                if (chkMarketPrise.Checked)
                {
                    // Only this exact order-type text counts as a sell; any other text is priced
                    // and totalled as a buy.
                    if (lblOrderTypeV.Text == "بيع")
                    {
                        tmpDbl = decimal.Parse(lblLimitDown.Text);
                    }
                    else
                    {
                        tmpDbl = decimal.Parse(lblLimitUp.Text);
                    }
                }
                else
                {
                    tmpDbl = cboPrice.Value;
                }

                lblSharesPriceV.Text = Math.Round((tmpDbl * cboSharesAmount.Value), 1).ToString();
                // The rate is parsed from config.strComession on every call, so a non-numeric rate
                // also clears all three labels.
                lblCommisionV.Text = Math.Round((tmpDbl * cboSharesAmount.Value * decimal.Parse(config.strComession)), 1).ToString();

                // The floor is checked against the rounded text that is displayed, not against the
                // unrounded product.
                if (double.Parse(lblCommisionV.Text) < 30)
                {
                    lblCommisionV.Text = "30";
                }



                if (lblOrderTypeV.Text == "بيع")
                {
                    // The total is built from the two displayed, rounded label values, so it
                    // always matches what the user sees.
                    lblTotalPriceV.Text = Math.Round((double.Parse(lblSharesPriceV.Text) - double.Parse(lblCommisionV.Text)), 1).ToString();
                }
                else
                {
                    lblTotalPriceV.Text = Math.Round((double.Parse(lblSharesPriceV.Text) + double.Parse(lblCommisionV.Text)), 1).ToString();
                }

            }
            catch
            {
                lblSharesPriceV.Text = "";
                lblCommisionV.Text = "";
                lblTotalPriceV.Text = "";
            }

        }

        private void funSendOrder()
        {
            // Only the exact text "False" blocks saving; any other value lets the order through.
            if (config.strEnableSave == "False")
            {
                MessageBox.Show(config.OutLangData("MSG22"));
                return;
            }

            try
            {
                if (funCheckFields())
                {
                    string tmpBuyOrSell = "";
                    if (lblOrderTypeV.Text == "بيع") tmpBuyOrSell = "SELL";
                    else tmpBuyOrSell = "BUY";

                    string tmpMarket = "";
                    if (chkMarketPrise.Checked) tmpMarket = "Y";
                    else tmpMarket = "N";

                    // The credit check applies only to buys and only when strCredit is exactly
                    // "true". Example: a total of 1080.0 against a balance of 1000 is refused. An
                    // empty total label makes the parse throw, and the outer catch shows the error
                    // and closes the form.
                    if (config.strCredit == "true" && strBalance != "-----" && decimal.Parse(lblTotalPriceV.Text) > decimal.Parse(strBalance) && tmpBuyOrSell == "BUY")
                    {
                        MessageBox.Show(config.OutLangData("MSG23"));
                        return;
                    }

                    string msgtext = "نوع الامر : " + lblOrderTypeV.Text + "\n\n";
                    // An empty strXMLSelectedNin means a single-investor order. Otherwise the
                    // order goes to several investors, and the client line shows dashes.
                    if (config.strXMLSelectedNin == "")
                        msgtext += "العميل : " + strNIN + "\n\n";
                    else
                        msgtext += "العميل : -----" + "\n\n";
                    msgtext += "السهم : " + lblShareV.Text + "\n\n";
                    msgtext += "عدد الاسهم : " + cboSharesAmount.Text + "\n\n";
                    if (chkMarketPrise.Checked)
                        msgtext += "سعر السهم : سعر السوق" + "\n\n";
                    else
                        msgtext += "سعر السهم : " + cboPrice.Text + "\n\n";
                    msgtext += "قيمة الاسهم : " + lblSharesPriceV.Text + "\n\n";
                    msgtext += "قيمة العمولة : " + lblCommisionV.Text + "\n\n";
                    msgtext += "القيمة الكلية : " + lblTotalPriceV.Text + "\n\n";
                    msgtext += " هل تريد الاستمرار؟  ";
                    // RightAlign suits the right-to-left confirmation text. Answering No returns
                    // with the dialog still open and nothing sent.
                    if (MessageBox.Show(msgtext, "هل تريد الاستمرار؟", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.No) { return; }

                    string strtxt = "";

                    clsOrders Orders = new clsOrders();
                    System.Collections.ArrayList ret = new System.Collections.ArrayList();

                    if (config.strXMLSelectedNin == "")
                    {
                        try
                        {
                            // The price box value is sent even for a market order. Only tmpMarket
                            // ("Y") and the "1"/"2" argument tell the two kinds apart.
                            ret = Orders.SaveOrder(config, config.MSG_SAVE_ORDER, tmpBuyOrSell, strNIN, lblSymbeleV.Text, cboSharesAmount.Value.ToString(), cboPrice.Value.ToString(), tmpMarket, config.strLoginID, config.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"].ToString(), config._VERSION_NUMBER, _LOGIN_DATE, cbOrderValidity.SelectedValue.ToString(), dtpExpirationDate.Value, chkMarketPrise.Checked ? "1" : "2", "0");
                        }
                        catch (Exception ea)
                        {
                            // Only a CONNECTIONLOST message gets its own notice. For any other
                            // error ret stays empty, so strtxt carries the error text.
                            if (ea.Message.ToUpper() == "CONNECTIONLOST")
                            {
                                MessageBox.Show(config.OutLangData("ConnectionLost"));
                            }
                            else
                            {
                                strtxt = ea.Message;
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            // The multi-investor path reads the investor list from config rather
                            // than taking strNIN.
                            ret = Orders.SaveMultyOrders(config.MSG_SAVE_MULTIPLE_ORDER, tmpBuyOrSell, lblSymbeleV.Text, cboSharesAmount.Value.ToString(), cboPrice.Value.ToString(), tmpMarket, config.strLoginID, config.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"].ToString(), config._VERSION_NUMBER, _LOGIN_DATE, config, cbOrderValidity.SelectedValue.ToString(), dtpExpirationDate.Value, chkMarketPrise.Checked ? "1" : "2", "0");
                        }
                        catch (Exception ea)
                        {
                            if (ea.Message.ToUpper() == "CONNECTIONLOST")
                            {
                                MessageBox.Show(config.OutLangData("ConnectionLost"));
                            }
                            else
                            {
                                strtxt = ea.Message;
                            }
                        }
                    }

                    // A non-empty result replaces any error text. Its first element is the message
                    // shown to the user.
                    if (ret.Count > 0)
                    {
                        strtxt = (string)ret[0];
                    }

                    MessageBox.Show(strtxt, "ارسال الامر الى السوق", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    // For a multi-investor order, the second result element is read as the
                    // per-investor results and shown in a modal dialog.
                    if (config.strXMLSelectedNin != "")
                    {
                        frmMultyOrdersResult frmdlg = new frmMultyOrdersResult(config, (XMLOrders)ret[1]);
                        frmdlg.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            // Reached after every completed send attempt or caught exception. The early returns
            // for disabled saving, insufficient balance or a No answer leave the form open.
            this.Close();
            this.Dispose();
        }

        private bool funCheckFields()
        {
            bool DataValid = true;

            return DataValid;
        }

        private void cboSharesAmount_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter moves on to the price box when it is editable.
            if (e.KeyCode == Keys.Return)
            {
                if (cboPrice.Enabled)
                {
                    cboPrice.Focus();
                    // Highlights the price text, so a new price replaces the old one.
                    cboPrice.Select(0, cboPrice.Value.ToString().Length + 2);
                }
                else
                {
                    funSaveOrder();
                }
            }
            else
            {
                // Any other key recalculates, so the totals follow each keystroke and not just
                // committed values.
                funCalculateOrderPrices();
            }
        }

        private void cboSharesAmount_Leave(object sender, EventArgs e)
        {
            // Leaving the box recalculates as well, which catches a value changed by mouse or
            // paste without a key event.
            funCalculateOrderPrices();
        }

        private void cboSharesAmount_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                long tmp = long.Parse(cboSharesAmount.Value.ToString());
                funCalculateOrderPrices();
            }
            catch
            {
            }
        }

        private void cboPrice_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter in the price box moves focus to the market-price box when it is enabled;
                // otherwise focus stays in place.
                if (chkMarketPrise.Enabled)
                {
                    chkMarketPrise.Focus();
                }
            }
            else
            {
                funCalculateOrderPrices();
            }
        }

        private void cboPrice_Leave(object sender, EventArgs e)
        {
            funCalculateOrderPrices();
        }

        private void cboPrice_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                funCalculateOrderPrices();
            }
            catch
            {
            }
        }

        private void chkMarketPrise_CheckedChanged(object sender, EventArgs e)
        {
            // The price box is locked only when market pricing is on and both limit labels hold
            // text. Without the limits, the box stays editable so a price can still be typed.
            if (chkMarketPrise.Checked && lblLimitDown.Text != "" && lblLimitUp.Text != "")
                cboPrice.Enabled = false;
            else
                cboPrice.Enabled = true;

            funCalculateOrderPrices();
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            funSendOrder();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
