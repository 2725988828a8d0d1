/*
 * Handles the main form's client and order work: choosing the current client, fetching their
 * balance, portfolio value and funding figures from the order server, cancelling an order, and
 * loading a batch of clients for multi-client orders. It also sets up the customer panel for each
 * login type and refreshes the market summary. The methods share state through config, mainly
 * strCurrentNIN, the login response tables and strXMLSelectedNin, and through form fields such as
 * ClientCanHaveFund. Selecting a client calls funSearchClient, which calls funGetBalance, which
 * ends by calling funFundingParameters. Most methods swallow every exception, so a failure simply
 * stops the remaining steps.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

using System.Timers;
using System.Management;
using log4net;

using Garvevio.Common;
using Garvevio.BAL;
using static Garvevio.GUI.MainForm;


namespace Garvevio
{
    /// <summary>
    /// Summary description for frmMain.
    /// </summary>
    public partial class frmMain : System.Windows.Forms.Form
    {
        #region  OrderFUNCTIONS

            /// <summary>
            /// Cancels the order identified by _SERIAL_NUMBER after asking the user to confirm,
            /// then reloads the client's figures. It reloads either the multi-client list or the
            /// single client, depending on whether a multi-client selection is held.
            /// </summary>
            void funCancelOrder()
            {

            // The cancel feature is blocked only when strEnableCancel is exactly "False". The
            // comparison is case-sensitive, so any other value lets the cancellation go ahead.
            if (config.strEnableCancel == "False")
            {
                MessageBox.Show(config.OutLangData("MSG9"));
                return;
            }
                try
                {
                    // Builds the confirmation text one line at a time, with a blank line between
                    // fields. It shows the order type, client NIN, share, share count, price and
                    // the closing MSG14 question.
                    String strAnswer = config.OutLangData("OrderType") + ": " + config.OutLangData("CancelOrder") + "\n\n";
                    strAnswer = strAnswer + config.OutLangData("Customer") + " : " + config.strCurrentNIN + "\n\n";
                    strAnswer = strAnswer + config.OutLangData("Share") + " : " + cboShare.Text + "\n\n";
                    strAnswer = strAnswer + config.OutLangData("ShareNO") + " : " + cboSharesAmount.Text + "\n\n";

                    // Price-type indexes 1 and 2 are shown as a market price with no figure. Any
                    // other index shows the value typed in cboPrice.
                    if (cboPriceType.SelectedIndex == 1 || cboPriceType.SelectedIndex == 2) /// Market Order
                        strAnswer = strAnswer + config.OutLangData("SharePrice") + " : " + config.OutLangData("MarketPrice") + "\n\n";
                    else
                        strAnswer = strAnswer + config.OutLangData("SharePrice") + " : " + cboPrice.Text + "\n\n";

                    strAnswer = strAnswer + config.OutLangData("MSG14");

                    // With language 2, the prompt appears only when no multi-client selection is
                    // held. If strXMLSelectedNin is not empty, the cancellation goes ahead without
                    // asking. The other language always asks, using a right-aligned box.
                    if (config.CurrentLanguage == 2)
                    {
                        // A No answer puts focus back on whichever of the Buy or Sell buttons is
                        // checked and returns before any request is sent.
                        if (config.strXMLSelectedNin == "")
                        {

                            DialogResult usrAnswer = MessageBox.Show(strAnswer, config.OutLangData("MSG14"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                            if (usrAnswer == DialogResult.No)
                            {
                                if (rdoBuy.Checked)
                                    rdoBuy.Focus();
                                else
                                    rdoSell.Focus();

                                return;
                            }
                        }
                    }
                    else
                    {
                        /// Verify If Answer is No ==================
                        DialogResult outAnswer = MessageBox.Show(strAnswer, config.OutLangData("CancelOrder")  + "." +  config.OutLangData("MSG16"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        if (outAnswer == DialogResult.No)
                        {
                            if (rdoBuy.Checked)
                                rdoBuy.Focus();
                            else
                                rdoSell.Focus();

                            return;
                        }
                        /// Verify If Answer is No ==================
                    }
                    // The order layer returns an empty string on success. Any other text is
                    // treated as an error to show the user.
                    BAL.clsOrders objOrders = new BAL.clsOrders();
                    String strMessage = "";
                    try
                    {
                        // The request carries the cancel message code, the order serial, the login
                        // ID, the client version and the login date. The order layer builds and
                        // sends it from these values.
                        strMessage = objOrders.CancelOrder(config, config.MSG_CANCEL_ORDER, _SERIAL_NUMBER, config.strLoginID, config._VERSION_NUMBER, _LOGIN_DATE);
                    }
                    catch (Exception G)
                    {
                        // A lost connection is reported with its own text. Any other exception
                        // puts its message in strMessage, so the code below reports it and stops
                        // before refreshing.
                        if (G.Message.ToUpper() == "CONNECTIONLOST")
                        {
                            MessageBox.Show(config.OutLangData("ConnectionLost"));
                        }
                        else
                        {
                            strMessage = G.Message;
                        }
                    }

                    // After a ConnectionLost exception, strMessage is still empty. The method
                    // therefore shows the lost-connection notice and then continues with the
                    // refresh below.
                    if (strMessage != "")
                    {
                        MessageBox.Show(strMessage);
                        return;
                    }
                    // On success, the balance (which also refreshes the portfolio and funding
                    // figures) is reloaded first. funNewOrder then resets the entry panel before
                    // the client view is rebuilt.
                    funGetBalance();
                    funNewOrder();
                    // Passing "false" reloads the held multi-client list without opening the
                    // selection dialog again.
                    if (config.strXMLSelectedNin != "")
                    {
                        funSearchMultyClient("false"); 
                    }
                    else
                    {
                        funSearchClient();
                    }
                }
                catch
                {

                }
            }

            /// <summary>
            /// Asks the order server for the current client's cash balance and shows it in
            /// lblBalanceV. It then shows the portfolio value and ends by refreshing the funding
            /// parameters. An exception at any step ends the method quietly, so the later labels
            /// keep their old values.
            /// </summary>
            void funGetBalance()
            {
                try
                {
                    // With no client selected, nothing is requested and every label is left
                    // unchanged.
                    if (config.strCurrentNIN == "") return;
                    String strMSG = "";
                    String outPut = "";
                    // The request envelope is built as plain text. It holds the service code, a
                    // BRequest body (NIN, user ID, user type, language), then the version, last
                    // login date and session ID. The NIN and other values are added without XML
                    // escaping.
                    strMSG += "<Request>";
                    strMSG += "<Srv>";
                    strMSG += config.MSG_BALANCE_REQUEST;
                    strMSG += "</Srv>";
                    strMSG += "<Message>";
                    strMSG += ("<BRequest>");
                    strMSG += ("<NIN>");
                    strMSG += config.strCurrentNIN;
                    strMSG += ("</NIN>");
                    strMSG += ("<UserId>");
                    strMSG += config.strLoginID;
                    strMSG += ("</UserId>");
                    strMSG += "<UserType>";
                    // The user type and session ID come from the first row of the LogResponse
                    // table kept from login. Both are read again each time the request is built.
                    strMSG += config.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"].ToString();
                    strMSG += "</UserType>";
                    strMSG += "<Lang>";
                    // Language 2 sends the English code. Every other language value sends the
                    // Arabic code.
                    if (config.CurrentLanguage == 2) strMSG += config.LNG_ENGLISH; else strMSG += config.LNG_ARABIC;
                    strMSG += "</Lang>";
                    strMSG += ("</BRequest>");
                    strMSG += ("</Message>");
                    // Add Version Number
                    strMSG += "<Version>";
                    strMSG += config._VERSION_NUMBER;
                    strMSG += ("</Version>");
                    // ======== Add LoginDate

                    strMSG += "<LstLogin>";
                    strMSG += _LOGIN_DATE;
                    strMSG += "</LstLogin>";
                    // Add SessionID
                    strMSG += "<SessionID>";
                    strMSG += config.g_loginResponse.Tables["LogResponse"].Rows[0]["SessionID"].ToString();
                    strMSG += "</SessionID>";
                    strMSG += "</Request>";
                    // The reply is sent by HTTP POST to the order URL. Its first character decides
                    // how the reply is handled below.
                    outPut = config.HTTP.send(config.strURLOrder, strMSG, 
                                   Common.clsHTTP.HTTPMethod.HTTP_POST, true);
                    NumberFormatInfo provider = new CultureInfo("en-US", false).NumberFormat;
                    // A reply whose first character is a digit is not parsed. In that case the
                    // balance label keeps its previous text, but the portfolio and funding steps
                    // still run.
                    if (!char.IsNumber(outPut, 0))
                    {/// No Worng Message / Get Balance
                        XmlDocument doc = new XmlDocument();
                        doc.XmlResolver = null;
                        doc.LoadXml(outPut);
                        // If a Balance element exists, its text replaces the reply. The value is
                        // then shown with at most two decimals and thousands grouping, for example
                        // 1234567.891 becomes "1,234,567.89" and 5 becomes "5.0".
                        if (doc.GetElementsByTagName("Balance").Count > 0)
                        {
                            XmlNode node = doc.GetElementsByTagName("Balance").Item(0);
                            outPut = node.InnerText;
                        }
                        /// Get Balance ==========================
                        lblBalanceV.Text = double.Parse(outPut).ToString("###,###,###,##0.0#");
                    }
                    // The portfolio value comes from the portfolio layer as a string and is
                    // formatted with the same pattern as the balance.
                    BAL.clsPortfolio objClass = new BAL.clsPortfolio();
                    lblPortfolioValue.Text = double.Parse(objClass.getPrtfolioValue(config, config.strCurrentNIN, _LOGIN_DATE)).ToString("###,###,###,##0.0#");
                    // Funding is refreshed last so that it uses the same client NIN and login date
                    // as the balance request.
                    funFundingParameters();
                }
                catch
                {

                }
            }
            /// <summary>
            /// Gives other code the funded amount currently shown. It returns "0.00" whenever the
            /// last funding check did not set ClientCanHaveFund.
            /// </summary>
            public string getActualFunded()
            {
                if (ClientCanHaveFund == true)
                    return lblActualFunded.Text;
                else
                    return "0.00";
            }
            /// <summary>
            /// Exposes the result of the last funding check. It stays false or unchanged until
            /// funFundingParameters has parsed a full reply.
            /// </summary>
            public bool isClientCanHaveFund()
            {
                return ClientCanHaveFund;
            }
            /// <summary>
            /// Requests the client's funding (credit) parameters. It stores the collected and
            /// uncollected balances, the credit ratio and the funded buy amount in fields, and
            /// shows or hides the credit and debt controls. Finally it decides whether the client
            /// may use funding.
            /// </summary>
            void funFundingParameters()
            {
                try
                {
                    if (config.strCurrentNIN == "") return;
                    String strMSG = "";
                    String outPut = "";
                    strMSG += "<Request>";
                    strMSG += "<Srv>";
                    strMSG += config.MSG_GET_FUND_PARAMETERS;
                    strMSG += "</Srv>";
                    strMSG += "<Message>";
                    strMSG += ("<BalDlsRequest>");
                    strMSG += ("<NIN>");
                    strMSG += config.strCurrentNIN;
                    strMSG += ("</NIN>");
                    strMSG += ("<UserId>");
                    strMSG += config.strLoginID;
                    strMSG += ("</UserId>");
                    strMSG += "<UserType>";
                    strMSG += config.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"].ToString();
                    strMSG += "</UserType>";
                    strMSG += "<Lang>";
                    if (config.CurrentLanguage == 2) strMSG += config.LNG_ENGLISH; else strMSG += config.LNG_ARABIC;
                    strMSG += "</Lang>";
                    // ReqType FUND marks this as a funding request. The envelope around it is the
                    // same as the one the balance request uses.
                    strMSG += "<ReqType>FUND</ReqType>";
                    // The selected symbol is sent only when one is chosen. That lets the server
                    // return a per-share available credit for that company.
                    if (!String.IsNullOrEmpty(cboSymbel.Text))
                    {
                        strMSG += "<CreditCompanyCode>" + cboSymbel.Text + "</CreditCompanyCode>";
                    }
                    // The order serial is added only when set. Its value is tied to
                    // UpdateCreditValue, which is applied to the credit and debt figures below.
                    if (!String.IsNullOrEmpty(_SERIAL_NUMBER))
                    {
                        strMSG += "<UpdateSlNo>" + _SERIAL_NUMBER + "</UpdateSlNo>";
                    }

                    strMSG += ("</BalDlsRequest>");
                    strMSG += ("</Message>");
                    // Add Version Number
                    strMSG += "<Version>";
                    strMSG += config._VERSION_NUMBER;
                    strMSG += ("</Version>");
                    // ======== Add LoginDate
                    strMSG += "<LstLogin>";
                    strMSG += _LOGIN_DATE;
                    strMSG += "</LstLogin>";
                    // Add SessionID
                    strMSG += "<SessionID>";
                    strMSG += config.g_loginResponse.Tables["LogResponse"].Rows[0]["SessionID"].ToString();
                    strMSG += "</SessionID>";
                    strMSG += "</Request>";
                    outPut = config.HTTP.send(config.strURLOrder, strMSG,
                                   Common.clsHTTP.HTTPMethod.HTTP_POST, true);
                    NumberFormatInfo provider = new CultureInfo("en-US", false).NumberFormat;
                    // As with the balance request, a reply starting with a digit skips all
                    // parsing. The funding labels and ClientCanHaveFund then keep their previous
                    // state.
                    if (!char.IsNumber(outPut, 0))
                    {/// No Worng Message / Get Balance
                        XmlDocument doc = new XmlDocument();
                        doc.XmlResolver = null;
                        doc.LoadXml(outPut);
                        // Each flag is true only for the exact text "Y". If any of these eight
                        // tags is missing, Item(0) is null and reading InnerText throws. The outer
                        // catch then ends the method with nothing below applied.
                        var isFundClient = doc.GetElementsByTagName("IsFundClient").Item(0).InnerText == "Y" ? true : false;
                        var isActiveFundClient = doc.GetElementsByTagName("IsActiveFundClient").Item(0).InnerText == "Y" ? true : false;
                        var isActive = doc.GetElementsByTagName("isActive").Item(0).InnerText == "Y" ? true : false;
                        var isOrdersEnabled = doc.GetElementsByTagName("IsOrdersEnabled").Item(0).InnerText == "Y" ? true : false;
                        CollectedBalance = doc.GetElementsByTagName("CollectedBalance").Item(0).InnerText;
                        UnCollectedBalance = doc.GetElementsByTagName("CashBalanceNotCollected").Item(0).InnerText;
                        CreditRatio = doc.GetElementsByTagName("CreditRatio").Item(0).InnerText;
                        BuyOrdersInMarket = doc.GetElementsByTagName("FundedAmountInMarket").Item(0).InnerText;
                        // The credit and debt controls are shown only when the client is both a
                        // fund client and an active fund client.
                        if (isFundClient == true && isActiveFundClient == true)
                        {
                            /// Get Balance ==========================
                            lblDebt.Visible = true;
                            txtDebt.Visible = true;
                            lblAvCredit.Visible = true;
                            txtAvCredit.Visible = true;
                            // The per-share credit and share-count labels are meant for buying. In
                            // Sell mode they are hidden here, before the per-share checks below.
                            if (rdoBuy.Checked)
                            {
                                lblShareCredit.Visible = true;
                                lblShareCreditTitle.Visible = true;
                                lblSharesNo.Visible = true;
                                lblSharesNoTitle.Visible = true;
                            }
                            else
                            {
                                lblSharesNoTitle.Visible = false;
                                lblShareCreditTitle.Visible = false;
                                lblShareCredit.Visible = false;
                                lblSharesNo.Visible = false;
                            }
                            try
                            {
                                // If the reply has a ShareAvCredit, it is shown only when its
                                // CompanyCode matches the selected symbol. If the symbol is set
                                // but does not match, the labels keep their earlier text and
                                // visibility. With no symbol selected, the share labels are
                                // hidden.
                                if (doc.GetElementsByTagName("ShareAvCredit").Count > 0)
                                {
                                    var shareAvCredit = doc.GetElementsByTagName("ShareAvCredit").Item(0).InnerText;
                                    var compCode = doc.GetElementsByTagName("CompanyCode").Item(0).InnerText;
                                    if (!String.IsNullOrEmpty(cboSymbel.Text) && compCode == cboSymbel.Text)
                                    {
                                        lblShareCredit.Text = double.Parse(shareAvCredit).ToString("###,##0.00");
                                    }
                                    else if (String.IsNullOrEmpty(cboSymbel.Text))
                                    {
                                        lblSharesNo.Visible = false;
                                        lblShareCredit.Visible = false;
                                        lblSharesNoTitle.Visible = false;
                                        lblShareCreditTitle.Visible = false;
                                    }
                                }
                                else
                                {
                                    lblSharesNo.Visible = false;
                                    lblShareCredit.Visible = false;
                                    lblSharesNoTitle.Visible = false;
                                    lblShareCreditTitle.Visible = false;
                                }

                            }
                            catch
                            {
                                // A parse failure inside this block sets the per-share credit to
                                // zero and does not stop the rest of the funding update.
                                lblShareCredit.Text = "0.00";
                            }
                            // UpdateCreditValue is added to the available credit and subtracted
                            // from the debt. For example, credit 1000, debt 500 and
                            // UpdateCreditValue 200 show as "1,200.00" and "300.00".
                            txtAvCredit.Text = (double.Parse(doc.GetElementsByTagName("FundAvailableCredit").Item(0).InnerText) + UpdateCreditValue).ToString("###,###,###,##0.00");
                            txtDebt.Text = (double.Parse(doc.GetElementsByTagName("FundDebt").Item(0).InnerText) - UpdateCreditValue).ToString("###,###,###,##0.00");
                            // ActualFunded is kept in lblActualFunded, which getActualFunded
                            // returns to other code. The risk fee type and value are also stored
                            // for use elsewhere.
                            lblActualFunded.Text = (double.Parse(doc.GetElementsByTagName("ActualFunded").Item(0).InnerText)).ToString("###,##0.00");
                            FundRiskFeesType = doc.GetElementsByTagName("RiskFeesType").Item(0).InnerText;
                            FundRiskFees = double.Parse(doc.GetElementsByTagName("RiskFeesValue").Item(0).InnerText);
                            lnkFundInfo.Visible = true;
                        }
                        else
                        {
                            // A client that is not an active fund client has every funding control
                            // hidden and the credit and debt texts reset to "0.00".
                            lblDebt.Visible = false;
                            txtDebt.Visible = false;
                            lblAvCredit.Visible = false;
                            txtAvCredit.Visible = false;
                            txtAvCredit.Text = "0.00";
                            txtDebt.Text = "0.00";
                            lblShareCredit.Visible = false;
                            lblShareCreditTitle.Visible = false;
                            lblSharesNo.Visible = false;
                            lblSharesNoTitle.Visible = false;
                            lnkFundInfo.Visible = false;
                        }
                        // Funding is allowed only when all four flags are "Y". Being an active
                        // fund client alone is not enough.
                        if (isFundClient == true && isActiveFundClient == true && isActive == true && isOrdersEnabled == true)
                        {
                            ClientCanHaveFund = true;
                        }
                        else
                        {
                            ClientCanHaveFund = false;
                        }

                    }
                }
                catch
                {

                }
            }

            /// <summary>
            /// Makes the row picked in the customer combos the current client. It copies the NIN
            /// and name into config, refreshes the balance chain, updates the name and NIN labels,
            /// and reloads the orders grid.
            /// </summary>
            void funSearchClient()
            {
                try
                {/// Function To Experment a New Client / Reset Client Information
                    int selectedIndex = this.cboNinNum.SelectedIndex;
                    // With no selection (index -1), config and the labels are left unchanged.
                    if (selectedIndex > -1)
                    {
                        config.strCurrentNIN = cboNinNum.Text;
                        config.strCurrentNINName = cboName.Text;
                        // The English name is stored only when language 2 is active. Otherwise
                        // strCurrentNINNameEnglish keeps its earlier value.
                        if (config.CurrentLanguage == 2)
                        {
                            config.strCurrentNINNameEnglish = cboName.Text;
                        }

                        // The balance is fetched before the labels are set. That request reads
                        // config.strCurrentNIN, so the NIN must be assigned first.
                        funGetBalance();
                        lblClientNameVV.Text = config.strCurrentNINName;
                        lblNinV.Text = config.strCurrentNIN;
                        lblNameV.Text = config.strCurrentNINName;
                        funFillOrdersDgd();
                    }

                }
                catch
                {

                }
            }
            /// <summary>
            /// Fills the side list with the clients held in config.strXMLSelectedNin and
            /// strXMLSelectedName, and readies the order panel for a multi-client order. Passing
            /// "true" first opens the selection dialog, which fills those config strings.
            /// </summary>
            void funSearchMultyClient(String showForm)
            {
                // Monitor users may not place orders. They get the MSG9 notice and nothing else
                // happens.
                if (MONITOR_USER == true)
                {
                    MessageBox.Show(config.OutLangData("MSG9"));// Your User Does not allow to make Orders
                    return;
                }

                try
                {
                    if (showForm =="true")  {
                    GUI.frmMultyNins oFrm = new GUI.frmMultyNins(config);
                    oFrm.ShowDialog();
                    }
                   
                    // An empty selection, for example when the dialog was closed without choosing,
                    // leaves the panel as it was.
                    if (config.strXMLSelectedNin == "")
                    {
                        return;
                    }
                    // Switches the order panel into multi-client mode. GetCMDF is set to "true"
                    // and the order area is enabled.
                    changeOrderType(true);
                    GetCMDF = "true";
                    this.pnlColored.Enabled = true;
                    this.lstSelectedNins.Visible = true;

                    // The held strings are sequences of NIN and NAME elements. Removing the open
                    // tags and turning each close tag into ";" gives a list, for example
                    // "<NIN>1</NIN><NIN>2</NIN>" becomes "1;2;".
                    string NAMExml = config.strXMLSelectedName.Replace("<NAME>", "");
                     NAMExml = NAMExml.Replace("</NAME>", ";");

                    string NINxml = config.strXMLSelectedNin.Replace("<NIN>", "");
                    NINxml = NINxml.Replace("</NIN>", ";");

                    lstSelectedNins.Items.Clear();
                    // Splitting "1;2;" gives three parts, the last of them empty. Looping to
                    // Length - 1 therefore adds two entries, each pairing a NIN with the name at
                    // the same position as "NIN,Name".
                    for (short i = 0; i < NINxml.Split(';').Length - 1; i++)
                    {
                        lstSelectedNins.Items.Add( NINxml.Split(';')[i] + "," + NAMExml.Split(';')[i]);
                    }
                   

                    // The first symbol and share are selected and the prices recalculated, so the
                    // multi-client order starts with a filled price.
                    cboSymbel.SelectedIndex = 0;
                    cboShare.SelectedIndex = 0;
                    pnlOrder.BackColor = Color.LemonChiffon;
                    funCalculateOrderPrices();
                    this.rdoSell.Focus();

                }
                catch
                {

                }
            }

            /// <summary>
            /// Clears the order entry panel to its empty state: price type, symbol, share, amounts,
            /// limits and totals. Buy and Sell are enabled again.
            /// </summary>
            void funSetOrderPanel()
            {
                try
                {
                    // The panel colour is reset to light grey, replacing the LemonChiffon that
                    // multi-client mode sets.
                    this.pnlColored.BackColor = System.Drawing.Color.FromArgb(233, 233, 233);
                    cboPriceType.SelectedIndex = 0;
                    chkBuyAllBalance.Checked = false;
                    cboSymbel.SelectedIndex = -1;
                    cboShare.Text = "";
                    cboSymbel.Text = "";
                    cboSymbel.SelectedIndex = -1;
                    lblLimitDown.Text = "";
                    lblLimitUp.Text = "";
                    lblLimitDown.Visible = false;
                    lblLimitUp.Visible = false;
                    cboSharesAmount.Value = 0;
                    cboPrice.Value = 0;
                    cboTriggerPrice.Value = 0;
                    lblSharesPriceV.Text = "";
                    lblCommisionV.Text = "";
                    lblTotalPriceV.Text = "";
                    rdoBuy.Enabled = true;
                    rdoSell.Enabled = true;
                    // The client name, balance and portfolio labels, and the multi-client list,
                    // are cleared only when the tab control has no pages.
                    if (this.tabControl1.TabPages.Count < 1)
                    {
                        lblClientNameVV.Text = "";
                        lblBalanceV.Text = "";
                        lblPortfolioValue.Text = "";
                        lstSelectedNins.Visible = false;
                    }

                }
                catch
                {

                }
            }
            /// <summary>
            /// Binds the customer combos and then sets up the form for the login type read from
            /// LogResponse. The type is compared in lower case, and an unknown type changes only
            /// the common settings after the switch.
            /// </summary>
            void funSetCustomerSearchPanel()
            {
                try
                {
                    funFillCustomerCombos();
                    string strUserType = config.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"].ToString();
                    switch (strUserType.ToLower())
                    {
                        case "investor":
                            // An investor whose strChkPsword is "false" keeps the customer info
                            // panel, loses the followed-customer label, multi-order button and
                            // second tab, and leaves the switch early.
                            if (config.strChkPsword.ToLower() == "false")
                            {
                                this.lblCustomerName.Visible = false;
                                this.lblClientNameVV.Visible = false;
                                this.lblFollowedCustomer.Visible = false;
                                // The portfolio link takes over the position of the
                                // followed-customer label it hides.
                                this.lnkPortfolio.Location = this.lblFollowedCustomer.Location;
                                this.btnMultyOrder.Visible = false;
                                this.lblUpdate.Visible = false;
                                this.grpUserInfo.Visible = true;
                                if (this.tabControl1.TabPages.Count > 1)
                                {
                                    this.tabControl1.TabPages[1].Dispose();
                                }
                                this.mnuRelogin.Visible = true;
                                this.tlbOperations.Font = new Font(tlbOperations.Font.FontFamily, 8);
                                break;
                            }
                            this.lblFollowedCustomer.Visible = false;
                            this.lnkPortfolio.Location = this.lblFollowedCustomer.Location;
                            this.btnMultyOrder.Visible = false;
                            this.lblUpdate.Visible = false;
                            this.pnlCustomerInfo.Visible = false;
                            this.grpUserInfo.Visible = true;
                            // The other investor case hides the customer info panel and doubles
                            // the user info group's width to fill the space.
                            this.grpUserInfo.Width *= 2;
                            if (this.tabControl1.TabPages.Count > 1)
                            {
                                this.tabControl1.TabPages[1].Dispose();
                            }
                            this.btnChangeUser.Visible = false;
                            this.cboNinNum.Visible = false;
                            this.cboName.Visible = false;
                            this.cboPhone.Visible = false;
                            // The mobile and NIN labels are filled from the first Accounts row,
                            // which is this investor's only account, and the combos are set to
                            // their first item.
                            this.lblMob.Text = config.g_loginResponse.Tables["Accounts"].Rows[0]["Mobile"].ToString();
                            this.lblNin.Text = config.g_loginResponse.Tables["Accounts"].Rows[0]["NIN"].ToString();
                            this.mnuRelogin.Visible = true;
                            this.cboNinNum.SelectedIndex = 0;
                            this.cboName.SelectedIndex = 0;
                            this.cboPhone.SelectedIndex = 0;
                            this.tlbOperations.Font = new Font(tlbOperations.Font.FontFamily, 8);
                            break;
                        // Both broker types show the NIN, name and phone combos so the user can
                        // pick among many accounts. The credit broker also gets the operational
                        // statement entries and an extra toolbar button.
                        case "broker": /// Hide All User Data and Show Nins Combo
                            this.Text = config.OutLangData("frmMain_Broker");
                            this.lnkPortfolio.Visible = false;
                            this.lblCustomerName.Visible = false;
                            this.lblClientNameVV.Visible = false;
                            this.btnChangeUser.Visible = false;
                            this.cboNinNum.Visible = true;
                            this.cboName.Visible = true;
                            this.cboPhone.Visible = true;
                            this.tlbOperations.Font = new Font(tlbOperations.Font.FontFamily, 8);
                            break;
                        case "credit_broker":/// Hide All User Data and Show Nins Combo
                            this.Text = config.OutLangData("frmMain_Broker");
                            this.lnkPortfolio.Visible = false;
                            this.lblCustomerName.Visible = false;
                            this.lblClientNameVV.Visible = false;
                            this.OperationalStatement.Visible = true;
                            this.mnuOperationalStmnt.Visible = true;
                            this.btnChangeUser.Visible = false;
                            this.cboNinNum.Visible = true;
                            this.cboName.Visible = true;
                            this.cboPhone.Visible = true;
                            this.toolBarButton1.Visible = true;
                            break;

                        // A multi-investor sees the account combos like a broker, but the window
                        // title is left unchanged.
                        case "multi_investor":
                            this.lnkPortfolio.Visible = false;
                            this.lblCustomerName.Visible = false;
                            this.lblClientNameVV.Visible = false;
                            this.btnChangeUser.Visible = false;
                            this.cboNinNum.Visible = true;
                            this.cboName.Visible = true;
                            this.cboPhone.Visible = true;
                            this.tlbOperations.Font = new Font(tlbOperations.Font.FontFamily, 8);
                            break;
                        // A monitor broker can view but not trade: search and the order panel are
                        // disabled, and MONITOR_USER blocks multi-client orders.
                        case "monitor_broker":/// Hide All User Data and Show Nins Combo
                            this.lnkPortfolio.Visible = false;
                            this.lblCustomerName.Visible = false;
                            this.lblClientNameVV.Visible = false;
                            this.OperationalStatement.Visible = true;
                            this.mnuOperationalStmnt.Visible = true;
                            this.btnChangeUser.Visible = false;
                            this.cboNinNum.Visible = true;
                            this.cboName.Visible = true;
                            this.cboPhone.Visible = true;
                            this.btnSearch.Enabled = false;
                            this.pnlColored.Enabled = false;
                            this.MONITOR_USER = true;
                            this.tlbOperations.Font = new Font(tlbOperations.Font.FontFamily, 8);
                            break;
                    }

                    // Runs after every case, including unknown types. It hides the name, mobile
                    // and NIN labels and enables the search button.
                    this.lblNameV.Visible = false;
                    this.lblMob.Visible = false;
                    this.lblNin.Visible = false;
                    this.btnSearch.Enabled = true;
                }
                catch
                {

                }
            }
            /// <summary>
            /// Binds the NIN, name and phone combos to the Accounts table from login, all using NIN
            /// as the value, and then selects the current client through funSearchClient.
            /// </summary>
            void funFillCustomerCombos()
            {

                string strUserType = "";
                try
                {
                    // With no account rows, the combos are not bound, but funSearchClient still
                    // runs and does nothing when there is no selection.
                    if ((config.g_loginResponse.Tables["Accounts"].Rows.Count > 0))
                    {/// at least there is one nin
                        this.cboNinNum.DataSource = this.config.g_loginResponse.Tables["Accounts"];
                        this.cboNinNum.DisplayMember = "NIN";
                        this.cboNinNum.ValueMember = "NIN";

                        this.cboName.DataSource = this.config.g_loginResponse.Tables["Accounts"];
                        // Language 2 shows English names. Every other language shows the Name
                        // column.
                        if (config.CurrentLanguage == 2)
                        {
                            this.cboName.DisplayMember = "Name_Eng";
                        }
                        else
                        {
                            this.cboName.DisplayMember = "Name";
                        }
                        this.cboName.ValueMember = "NIN";

                        this.cboPhone.DataSource = this.config.g_loginResponse.Tables["Accounts"];
                        this.cboPhone.DisplayMember = "Mobile";
                        this.cboPhone.ValueMember = "NIN";
                    }

                    string loginUserType = config.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"].ToString();
                    if (loginUserType.ToLower() == "investor")
                    {/// this type means that it is Single NIN
                        strUserType = "Single";

                    }
                    if (strUserType != "")
                    {
                        string chkPsword = config.strChkPsword.ToLower();
                    }
                    // This runs after binding so that the combo's initial selection becomes the
                    // current client and its balance is loaded.
                    funSearchClient();

                }
                catch
                {

                }

            }
            /// <summary>
            /// Opens the login dialog modally. Any error it raises is ignored.
            /// </summary>
            void funCallLogin()
            {
                try
                {
                    GUI.frmLogin frm = new GUI.frmLogin(config);
                    frm.ShowDialog();
                }
                catch
                {

                }
            }
            /// <summary>
            /// Loads the application parameters into config through the parameters layer. A failure
            /// leaves config as it was and is not reported.
            /// </summary>
            void funGetParameters()
            {
                try
                {
                    BAL.clsParameters objClass = new BAL.clsParameters();
                    objClass.getParameters(config);
                }
                catch
                {
                }
            }

            /// <summary>
            /// Refreshes company and market data, then fills the market summary area: change
            /// percentage and sign colour, traded value, order count, a tooltip and the market
            /// state badge. currentMarketStatus is set from that state.
            /// </summary>
            void FillMarketData()
            {
                try
                {
                    BAL.clsCompanies objCompany = new BAL.clsCompanies();
                    // If the refresh fails, the method goes on with whatever g_Companies already
                    // holds. With no MarketData row, the reads below throw and the outer catch
                    // ends the method.
                    try
                    {
                        objCompany.getCompaniesDetails(config, "", false);
                    }
                    catch
                    {

                    }
                    string strMarketState, strChangePS, strChangeP, strSucessOrders, strTotalMarketAmount, strMarketIndicator, strSharesNumber;
                    // All values are read as strings from the first MarketData row.
                    strMarketState = config.g_Companies.Tables["MarketData"].Rows[0]["MarState"].ToString();
                    strChangePS = config.g_Companies.Tables["MarketData"].Rows[0]["ChangePercSign"].ToString();
                    strChangeP = config.g_Companies.Tables["MarketData"].Rows[0]["ChangePerc"].ToString();
                    strSucessOrders = config.g_Companies.Tables["MarketData"].Rows[0]["SucessOrdersNum"].ToString();
                    strTotalMarketAmount = config.g_Companies.Tables["MarketData"].Rows[0]["TotalMarketAmount"].ToString();
                    strMarketIndicator = config.g_Companies.Tables["MarketData"].Rows[0]["MarketIndicator"].ToString();
                    strSharesNumber = config.g_Companies.Tables["MarketData"].Rows[0]["SharesNumber"].ToString();
                    this.lblChanePerV.Text = strChangeP;
                    this.lblChangePerSignV.Text = strChangePS;
                    // The sign decides the colour: "-" uses the down colour, "+" the up colour,
                    // and anything else the equal colour.
                    if (strChangePS == "-")
                    {
                        this.lblChangePerSignV.ForeColor = System.Drawing.ColorTranslator.FromHtml(ActivePriceColors.TickDirectionDown);
                    }
                    else if (strChangePS == "+")
                    {
                        this.lblChangePerSignV.ForeColor = System.Drawing.ColorTranslator.FromHtml(ActivePriceColors.TickDirectionUp);
                    }
                    else
                    {
                        this.lblChangePerSignV.ForeColor = System.Drawing.ColorTranslator.FromHtml(ActivePriceColors.TickDirectionEqual);
                    }
                    NumberFormatInfo provider = new CultureInfo("en-US", false).NumberFormat;
                    // The "###,###,###,###" pattern has no zero digit. A total of 1234567 shows as
                    // "1,234,567", but a total of 0 shows as an empty label.
                    this.lblTotValV.Text = (double.Parse(strTotalMarketAmount)).ToString("###,###,###,###");
                    this.lblOrderNumV.Text = (double.Parse(strSucessOrders)).ToString();
                    strMarketIndicator = (double.Parse(strMarketIndicator)).ToString();
                    strSharesNumber = (double.Parse(strSharesNumber)).ToString();
                    this.toolTip1.SetToolTip(grpMarketData, config.OutLangData("MarketIndicator") + ":                     " + strMarketIndicator + "\n\n" + config.OutLangData("TotalSharesNumber") + " :     " + strSharesNumber);
                    // The state is compared in lower case. "open" sets 602 and "close" sets 604,
                    // "tal" sets 606, and "clca" or "clau" sets 607. Any other state shows the
                    // pre-open text and sets 601.
                    if (strMarketState.ToLower() == "open")
                    {
                        this.lblColor.BackColor = System.Drawing.Color.Green;
                        this.lblColor.Text = config.OutLangData("lblColorOpen");
                        currentMarketStatus = "602";
                    }
                    else if (strMarketState.ToLower() == "close")
                    {
                        this.lblColor.BackColor = System.Drawing.Color.Red;
                        this.lblColor.Text = config.OutLangData("lblColorClose");
                        currentMarketStatus = "604";

                    }
                    else if (strMarketState.ToLower() == "tal")
                    {
                        this.lblColor.BackColor = System.Drawing.Color.Green;
                        this.lblColor.Text = config.OutLangData("lblColorTal");
                        currentMarketStatus = "606";
                    }
                    else if (strMarketState.ToLower() == "clca" || strMarketState.ToLower() == "clau")
                    {
                        this.lblColor.BackColor = System.Drawing.Color.GreenYellow;
                        this.lblColor.Text = config.OutLangData("lblColorCLCA");
                        currentMarketStatus = "607";
                    }
                    else
                    {
                        this.lblColor.BackColor = System.Drawing.Color.GreenYellow;
                        this.lblColor.Text = config.OutLangData("lblColorPreOpen");
                        currentMarketStatus = "601"; 
                        
                    }
                }
                catch
                {
                }
            }



        #endregion

    }
}
