/*
 * Sets price and trigger-price spin-box steps from the selected company's row in
 * config.g_Companies, lays out the buy or sell order panel, runs a passwordless login over HTTP
 * and fills the market summary labels. getCompanyRow is the shared lookup, and most handlers
 * branch on whether the row's CodeType is "SHRS". LoginNoPass calls funLoginStatusNoPass, which
 * wraps an inner login request inside an outer Request envelope, posts it, and splits the reply
 * into login data and response data. Toggling the price colour style re-renders either the
 * favourites list or the market data. Most methods log exceptions or ignore them instead of
 * passing them on.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Data;
using Garvevio.BAL;
using Garvevio.Common;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CoolSoft.UI;
using System.Drawing;
using log4net;

namespace Garvevio.GUI
{
    public partial class MainForm : Form
    {
        // this function increments/decrements the price up/down by the amount limited for some stocks ( e.g. 0.001 ) 
        private void beforePriceDecrement(NumericUpDownEx source)
        { 
            // Prepares the step for a downward tick. With a symbol selected, non-SHRS companies
            // get 0.01 (new decimal(1,0,0,false,2) is 1 at scale 2). SHRS companies get 0.01 with
            // two decimal places when isPriceTwoDecimalPlaces accepts the current value, and 0.001
            // with three places otherwise.
            if (cboSymbel.SelectedValue != null)
            {
                DataRow CompanyRow = getCompanyRow(cboSymbel.SelectedValue.ToString());
                if (CompanyRow["CodeType"].ToString() != "SHRS")
                {
                    ((NumericUpDown)source).Increment = new decimal(1,0,0,false,2);
                }
                else
                {
                    decimal currentPriceValue = ((NumericUpDown)source).Value;
                    bool isPriceAcceptable = isPriceTwoDecimalPlaces(currentPriceValue, PriceTickDirection.DOWN);
                    if (isPriceAcceptable)
                    {
                       ((NumericUpDown)source).Increment = new decimal(1, 0, 0, false, 2);
                        ((NumericUpDown)source).DecimalPlaces = 2;
                    }
                    else{
                        ((NumericUpDown)source).Increment = new decimal(1, 0, 0, false, 3);
                        ((NumericUpDown)source).DecimalPlaces = 3;
                    }
                }
            }
            else
            {
                // With no symbol selected, the same check chooses the step, but DecimalPlaces
                // keeps whatever value it already had.
                decimal currentPriceValue = ((NumericUpDown)source).Value;
                bool isPriceAcceptable = isPriceTwoDecimalPlaces(currentPriceValue, PriceTickDirection.DOWN);
                if (isPriceAcceptable)
                {
                    ((NumericUpDown)source).Increment = new decimal(1, 0, 0, false, 2);
                }
                else
                {
                    ((NumericUpDown)source).Increment = new decimal(1, 0, 0, false, 3);
                }
                
            }    
        
        }

        /// <summary>
        /// Returns the first companies row whose CompCode matches, or null when there is none.
        /// </summary>
        private DataRow getCompanyRow( String companyCode )
        {
            DataRow CompanyRow = null;
            DataRow[] CompanyRows;
            // Doubling each apostrophe keeps the code a valid filter literal, so O'X becomes
            // 'O''X'.
            CompanyRows = config.g_Companies.Tables["companies"].Select("CompCode='" + companyCode.Replace("'", "''") + "'");
            if (CompanyRows.Length > 0)
            {
                CompanyRow = CompanyRows[0];
            }
            return CompanyRow;
        }
        #region Order Fields Controls

        /// <summary>
        /// The getter reads only pnlColored, while the setter also switches the market depth and
        /// share info groups.
        /// </summary>
        private bool pnlOrderEnabled
        {
            get { return pnlColored.Enabled; }
            set 
            { 
                pnlColored.Enabled = value;
                grpMarketDepth.Enabled = value;
                grpShareInfo.Enabled = value;
            }
        }

        private void changeOrderType(bool changeMarketPriceSelection)
        {
            try
            {
                // The existing error provider is disposed before the panel is laid out again.
                errorProvider1.Dispose();
                if (pnlOrderEnabled)
                {
                    if (changeMarketPriceSelection)
                    {
                        // Passing true resets the price type to its first entry. The same flag
                        // decides below whether the validity combo is re-enabled for SHRS
                        // companies.
                        cboPriceType.SelectedIndex = 0;
                    }
                    if (rdoBuy.Checked)
                    {
                        pnlColored.BackColor = System.Drawing.Color.Lavender;

                        chkBuyAllBalance.Enabled = true;

                        // When an XML-selected NIN is set, the buy-all check box is shown instead
                        // of the buy-all button and balance label.
                        if (config.strXMLSelectedNin != "")
                        {
                            chkBuyAllBalance.Visible = true;
                            btnButAllAmount.Visible = false;
                            lblAllBalance.Visible = false;
                        }
                        else
                        {

                            lblAllBalance.Visible = true;
                            btnButAllAmount.Visible = true;
                            chkBuyAllBalance.Visible = false;
                        }
                        DataRow CompanyRow = getCompanyRow(cboSymbel.SelectedValue.ToString());
                        
                        if (CompanyRow != null)
                        {
                            // Non-SHRS companies hide the buy-all button and label, whatever the
                            // branch above chose. They also fix validity at its first entry, lock
                            // it and hide the expiration date.
                            if (CompanyRow["CodeType"].ToString() != "SHRS")
                            {
                                btnButAllAmount.Visible = false;
                                lblAllBalance.Visible = false;
                                cbOrderValidity.SelectedIndex = 0;
                                cbOrderValidity.Enabled = false;
                                dtpExpirationDate.Visible = false;
                            }
                            else
                            {
                                // display available of all the amount
                                btnButAllAmount.Visible = true;
                                lblAllBalance.Visible = true;
                                if (changeMarketPriceSelection)
                                {
                                    cbOrderValidity.Enabled = true;
                                }
                            }
                        }
                        else
                        {
                           // With no company row found, the button, label and validity combo are
                           // shown and enabled regardless of changeMarketPriceSelection.
                           btnButAllAmount.Visible = true;
                            lblAllBalance.Visible = true;
                            cbOrderValidity.Enabled = true;
                        }
                        // Risk fees appear only for buy orders from clients who can hold funds.
                        // Nothing in this branch hides them for other clients.
                        if (ClientCanHaveFund)
                        {
                            txtRiskFees.Visible = true;
                            lblRiskFees.Text = config.OutLangData("LBLRISKFEES");
                            lblRiskFees.Visible = true;
                        }
                    }
                    else
                    {
                        // The sell layout hides every buy-only control and resets the risk fee
                        // text to "0.00".
                        pnlColored.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);

                        chkBuyAllBalance.Enabled = false;
                        chkBuyAllBalance.Visible = false;
                        btnButAllAmount.Visible = false;
                        lblAllBalance.Visible = false;
                        txtRiskFees.Text = "0.00";
                        txtRiskFees.Visible = false;
                        lblRiskFees.Visible = false;
                    }
                }
                // Prices are recalculated even when the order panel is disabled.
                funCalculateOrderPrices();
            }
            catch (Exception exc)
            {
                Logger.Error(exc.Message + Environment.NewLine + exc.StackTrace);
            }

        }

        private void applyStopPriceValueChangedForShares()
        {
            String lstr_Limit_Up = lblLimitUp.Text;
            String lstr_Limit_Down = lblLimitDown.Text;
            decimal ldec_top_50_Value = decimal.Parse("50");
            // The trigger price gets three decimal places with a step of 0.01.
            cboTriggerPrice.DecimalPlaces = 3;
            cboTriggerPrice.Increment = decimal.Parse("0.01");
        }

        private void stopPriceValueChanged()
        {
            try
            {
                
            // Each branch ends with the same trigger-price step of 0.01 and three decimal places.
            // Exceptions, such as the one raised when no symbol is selected, are only logged.
            DataRow CompanyRow = getCompanyRow(cboSymbel.SelectedValue.ToString());
            if (CompanyRow != null)
            {
                if (CompanyRow["CodeType"].ToString() != "SHRS")
                {
                    decimal valueOfIncrement = decimal.Parse("0.01");
                    cboTriggerPrice.Increment = valueOfIncrement;
                    cboTriggerPrice.DecimalPlaces = 3;
                }
                else
                {
                    applyStopPriceValueChangedForShares();
                }
            }
            else
            {
                applyStopPriceValueChangedForShares();
            }
            }
            catch (Exception exc)
            {
                Logger.Error(exc.Message + Environment.NewLine + exc.StackTrace);
            }

        }

        private void applyPriceValueChangedForShares()
        {
            String lstr_Limit_Up = lblLimitUp.Text;                    
            String lstr_Limit_Down = lblLimitDown.Text;
            decimal ldec_top_50_Value = decimal.Parse("50");
            // Prices below 10 step by 0.001. At 10 and above, ETF rows (isetf "Y") also step by
            // 0.001 and other rows by 0.01, so 9.5 gives 0.001 and 12 gives 0.01. DecimalPlaces is
            // never changed here.
            if (cboPrice.Value < 10)
            {
                cboPrice.Increment = decimal.Parse("0.001");
            }
            else
            {
                if (cboSymbel.SelectedValue != null)
                {
                    DataRow CompanyRow = getCompanyRow(cboSymbel.SelectedValue.ToString());
                    if (CompanyRow["isetf"].ToString() == "Y")
                    {
                        cboPrice.Increment = decimal.Parse("0.001");
                    }
                    else
                    {
                        cboPrice.Increment = decimal.Parse("0.01");
                    }
                }
                else
                {                
                    cboPrice.Increment = decimal.Parse("0.01");
                }
            }
        }

        private void funCallLogin()
        {
            try
            {
                // Shows the login form modally and ignores any exception it raises.
                frmLogin loginForm = new frmLogin(config);
                loginForm.ShowDialog();
            }
            catch
            {
            }

        }

        void funGetParameters()
        {
            try
            {
                // Loads parameters into config through clsParameters. Failures are logged.
                clsParameters objParameters = new clsParameters();
                objParameters.getParameters(config);
            }
            catch (Exception exc)
            {
                Logger.Error(exc.Message + Environment.NewLine + exc.StackTrace);
            }

        }

        private void LoginNoPass()
        {
            try
            {
                // The earlier cursor is restored only in the failure branch. A "0" status marks
                // config as logged in, then sets up customer search and a new order, in that
                // order.
                Cursor previous = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                
                if (funLoginStatusNoPass() == "0")
                {

                    config.strLoged = "true";
                    funSetCustomerSearchPanel();

                    funNewOrder();

                }
                else
                {
                    Cursor.Current = previous;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Returns "0" for an investor account and "-1" for other account types or any failure. A
        /// reply whose second character is a digit is returned unchanged.
        /// </summary>
        public String funLoginStatusNoPass()
        {
            String result = "";
            DataRow InsNewRequestedPlace;
            String strMessage;

            try
            {
                // Both tables are emptied first, so each serialized request carries exactly one
                // row.
                config.g_loginRequest.Tables["LoginNoPass"].Rows.Clear();
                config.g_XMLRequest.Tables["Request"].Rows.Clear();
                InsNewRequestedPlace = config.g_loginRequest.Tables["LoginNoPass"].NewRow();
                InsNewRequestedPlace["UserName"] = cboNinNum.Text.Trim();
                
                // Language 2 selects English. Any other value selects Arabic.
                if (config.CurrentLanguage == 2)
                {
                    InsNewRequestedPlace["Lang"] = config.LNG_ENGLISH;
                }
                else
                {
                    InsNewRequestedPlace["Lang"] = config.LNG_ARABIC;
                }
                
                config.g_loginRequest.Tables["LoginNoPass"].Rows.Add(InsNewRequestedPlace);
                
                // The inner login request is serialized to a string and sent as the Message field
                // of the outer envelope.
                strMessage = config.HTTP.strXML(config.g_loginRequest,config._TEMP_FILE);

                InsNewRequestedPlace = config.g_XMLRequest.Tables["Request"].NewRow();
                InsNewRequestedPlace["Srv"] = config.MSG_LOGIN_NO_PASS;
                InsNewRequestedPlace["Version"] = config._VERSION_NUMBER;
                // Sends today's date as day-month-year with two-digit day and month.
                InsNewRequestedPlace["LstLogin"] = System.DateTime.Now.Date.ToString("dd-MM-yyyy");
                InsNewRequestedPlace["Message"] = strMessage;
                InsNewRequestedPlace["AppId"] = config._PAGE_CODE;
                config.g_XMLRequest.Request.Rows.Add(InsNewRequestedPlace);
                string str = config.HTTP.strXML(config.g_XMLRequest, config._TEMP_FILE);
                string txtResponse = config.HTTP.send(config.strURLOrder, str, clsHTTP.HTTPMethod.HTTP_POST, false);
                // A reply such as "-1" has a digit at index 1 and goes straight back as the
                // status. A reply shorter than two characters makes this call throw, which ends as
                // "-1".
                if (char.IsNumber(txtResponse, 1))
                {
                    return txtResponse;
                }
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(txtResponse);
                XmlNode errorCodeNode = doc.GetElementsByTagName("ResCode").Item(0);
                // A non-zero ResCode shows ResDesc to the user and then throws, so the result
                // becomes "-1". If ResCode is missing, the null node also throws.
                if (errorCodeNode.InnerText != "0")
                {
                    errorCodeNode = doc.GetElementsByTagName("ResDesc").Item(0);
                    MessageBox.Show(errorCodeNode.InnerText);
                    throw new Exception("");

                }

                int startIndex = txtResponse.IndexOf("<Message>");
                int endIndex = txtResponse.IndexOf("</Message>");
                // The Message tag must be present and must not start at position 0, or the login
                // fails.
                if ((startIndex > 0) && (endIndex > 0) && (endIndex > startIndex))
                {
                    // The offset 9 is the length of "<Message>". The inner payload is removed and
                    // parsed separately as login data; the remaining envelope is then parsed into
                    // g_XMLResponse.
                    string textMessage = txtResponse.Substring(startIndex + 9, endIndex - startIndex - 9);
                    txtResponse = txtResponse.Replace(textMessage, "");
                    config.HTTP.XMLstrLogin(textMessage, config);


                    // Once the payload has been removed, the empty Message tags are stripped so
                    // the rest parses into g_XMLResponse.
                    txtResponse = txtResponse.Replace("<Message>", "");
                    txtResponse = txtResponse.Replace("</Message>", "");

                    result = config.HTTP.XMLstr(txtResponse, config.g_XMLResponse);

                }
                else
                {
                    throw new Exception("");
                }
                
                

                // The login ID comes from the NIN box whatever the reply said.
                config.strLoginID = cboNinNum.Text.Trim();
                // A single agent row supplies both names from its Name column. Otherwise the first
                // account row supplies Name and Name_Eng.
                if (config.g_loginResponse.AgentInfo.Rows.Count == 1)
                {
                    config.strLoginName = config.g_loginResponse.AgentInfo[0]["Name"].ToString();
                    config.strLoginNameEng = config.g_loginResponse.AgentInfo[0]["Name"].ToString();
                }
                else if (config.g_loginResponse.Accounts.Rows.Count > 0)
                {

                    config.strLoginName = config.g_loginResponse.Accounts[0]["Name"].ToString();
                    config.strLoginNameEng = config.g_loginResponse.Accounts[0]["Name_Eng"].ToString();
                }

                // The value set by XMLstr above is replaced here, so the result depends only on
                // InvestorType, compared case-insensitively with "investor".
                if (config.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"].ToString().ToLower() == "investor")
                {
                    result = "0";
                }
                else
                {

                    result = "-1";

                }

            }
            catch (Exception)
            {
                // Every exception, including the ones thrown on purpose above, becomes "-1".
                result = "-1";
            }

            return result;

        }

        #endregion

        void handlePriceColorClicked()
        {
            // Picks two colours when that button is checked and three otherwise, then sets the two
            // buttons so only one stays checked.
            if (chkBtnTwoClrs.Checked)
            {
                setActivePriceColors(enumPriceColorStyle.TwoColors);
                chkBtnThreeClrs.Checked = false;
                chkBtnTwoClrs.Checked = true;
            }
            else
            {
                setActivePriceColors(enumPriceColorStyle.ThreeColors);
                chkBtnTwoClrs.Checked = false;
                chkBtnThreeClrs.Checked = true;
            }

            refreshFavouriteCompanies();
        }

        void refreshFavouriteCompanies()
        {
            // Refreshes each favourite by the code in its tenth subitem, then clears the cached
            // company details. An empty list reloads the market data instead.
            if (lstSharesInfo.Items.Count > 0)
            {
                for (short i = 0; i < lstSharesInfo.Items.Count; i++)
                {
                    fillLables(lstSharesInfo.Items[i].SubItems[9].Text);
                }

                config.strLastCompaniesDetails = "";
            }
            else
            {
                FillMarketData();
            }
        }

        

        void FillMarketData()
        {
            try
            {
                clsCompanies objCompanies = new clsCompanies();
                try
                {
                    // Failures while fetching company details are ignored, so the labels are
                    // filled from whatever MarketData already holds.
                    objCompanies.getCompaniesDetails(config, "", false);
                }
                catch
                {

                }

                // Reads the first MarketData row. If that row is missing, the outer catch quietly
                // leaves the labels unchanged.
                String strMarState = config.g_Companies.Tables["MarketData"].Rows[0]["MarState"].ToString();
                Logger.Debug("retrieve market status from regularData:" + strMarState);
                String strChangePercSign = config.g_Companies.Tables["MarketData"].Rows[0]["ChangePercSign"].ToString();
                String strChangePerc = config.g_Companies.Tables["MarketData"].Rows[0]["ChangePerc"].ToString();
                String strOrders = config.g_Companies.Tables["MarketData"].Rows[0]["SucessOrdersNum"].ToString();
                String strValue = config.g_Companies.Tables["MarketData"].Rows[0]["TotalMarketAmount"].ToString();
                String strIndicator = config.g_Companies.Tables["MarketData"].Rows[0]["MarketIndicator"].ToString();
                String strShares = config.g_Companies.Tables["MarketData"].Rows[0]["SharesNumber"].ToString();


                lblChanePerV.Text = strChangePerc;
                lblChangePerSignV.Text = strChangePercSign;
                // "-" takes the down colour, "+" the up colour, and any other sign the equal
                // colour.
                if (strChangePercSign == "-")
                {
                    lblChangePerSignV.ForeColor = ColorTranslator.FromHtml(ActivePriceColors.TickDirectionDown);
                }
                else if (strChangePercSign == "+")
                {
                    lblChangePerSignV.ForeColor = ColorTranslator.FromHtml(ActivePriceColors.TickDirectionUp);
                }
                else
                {
                    lblChangePerSignV.ForeColor = ColorTranslator.FromHtml(ActivePriceColors.TickDirectionEqual);
                }

                System.Globalization.NumberFormatInfo currentNumFormat = new System.Globalization.CultureInfo("en-US", false).NumberFormat;

                // Parsing uses the current culture. The format groups digits and rounds away
                // decimals, so 1234567.6 shows as "1,234,568", and 0 shows as an empty string.
                lblTotValV.Text = double.Parse(strValue).ToString("###,###,###,###");

                lblOrderNumV.Text = double.Parse(strOrders).ToString();

                strIndicator = double.Parse(strIndicator).ToString();
                strShares = double.Parse(strShares).ToString();
                // The tooltip shows the market indicator and the total share count.
                toolTip1.SetToolTip(grpMarketData, config.OutLangData("MarketIndicator") + ":                     " + strIndicator + "\n\n" + config.OutLangData("TotalSharesNumber") + " :     " + strShares);



                // The state is matched case-insensitively to a label colour, a label text and a
                // status code. Open gives 602, close 604, tal 606, clca or clau 607, and any other
                // state gives 601 with the pre-open text.
                if (strMarState.ToLower() == "open")
                {
                    lblColor.BackColor = System.Drawing.Color.Green;
                    lblColor.Text = config.OutLangData("lblColorOpen");
                    currentMarketStatus = "602";
                }
                else if (strMarState.ToLower() == "close")
                {
                    lblColor.BackColor = System.Drawing.Color.Red;
                    lblColor.Text = config.OutLangData("lblColorClose");
                    currentMarketStatus = "604";
                }
                else if (strMarState.ToLower() == "tal")
                {
                    lblColor.BackColor = System.Drawing.Color.Green;
                    lblColor.Text = config.OutLangData("lblColorTal");
                    currentMarketStatus = "606";
                }
                else if (strMarState.ToLower() == "clca" || strMarState.ToLower() == "clau")
                {
                    lblColor.BackColor = System.Drawing.Color.GreenYellow;
                    lblColor.Text = config.OutLangData("lblColorCLCA");
                    currentMarketStatus = "607";
                }
                // default 
                else
                {
                    lblColor.BackColor = System.Drawing.Color.GreenYellow;
                    lblColor.Text = config.OutLangData("lblColorPreOpen");
                    currentMarketStatus = "601";
                }
            }
            catch
            {

            }
        }

    }

    
}
