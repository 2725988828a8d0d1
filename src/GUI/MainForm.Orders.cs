/*
 * Order-entry logic for the main trading form. It loads companies into the symbol, share and
 * company-grid controls, and fills two order grids from server calls. It moves a chosen order into
 * the entry panel for update, works out how many shares a funded buy can cover, and sets price
 * decimal places from company data. Both grid loaders store the fetched orders through
 * setSharedOrders, which keeps its own copy under a lock; readers such as calculateShareCredit
 * work on copies from getSharedOrders. funSelectOrder sets _SERIAL_NUMBER, ExecutedSharesNumber,
 * UpdateFundRiskFeesType and UpdateCreditValue, which the credit calculations read later.
 * funNewOrder clears _SERIAL_NUMBER and UpdateCreditValue.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO.IsolatedStorage;
using System.Windows.Forms;


using Garvevio.BAL;
using Garvevio.XML;
using Garvevio.Common;
using Garvevio;

using Microsoft.Win32;
using CoolSoft.UI;
   
using System.Collections.Generic;
using System.Linq;


namespace Garvevio.GUI
{
    	public partial class MainForm : System.Windows.Forms.Form
	{
                #region . Event Functions .

        /// <summary>
        /// For a buy with a symbol entered, shows the share-credit labels and writes the whole
        /// number of shares the funded money can buy at the entered price. That money is the
        /// balance label plus the share-credit label, less the risk fees on calculateFundAmount's
        /// result and less commission. Sell, an empty symbol, or a client that cannot have funding
        /// hides all four labels instead.
        /// </summary>
        private void calculateShareCredit()
        {
            if (ClientCanHaveFund)
            {
            if (!string.IsNullOrEmpty(cboSymbel.Text))
            {
                if (rdoBuy.Checked)
                {
                    lblSharesNoTitle.Visible = true;
                    lblShareCreditTitle.Visible = true;
                    lblShareCredit.Visible = true;
                    lblSharesNo.Visible = true;
                    string strCompanyCode = cboSymbel.Text;

                    // The share-credit label may carry thousands separators, so they are stripped
                    // before parsing.
                    double shareCredit = double.Parse(lblShareCredit.Text.Replace(",", ""));
                    double shareBalance = double.Parse(lblBalanceV.Text);

                    // Example: a balance of 1000 and a share credit of 4000 give a funded share
                    // balance of 5000.
                    double fundShareBalance = shareBalance + shareCredit;

                    // The fund amount, not the raw credit, is what getRiskFees charges on.
                    double fundAmount = calculateFundAmount(shareCredit, 0);


                    double executedFundAmount = double.Parse(fundAmount.ToString());
                    double fundRiskFess = getRiskFees(executedFundAmount);

                    if (cboSymbel.SelectedValue != null)
                    {
                        DataRow companyData = getCompanyRow(cboSymbel.SelectedValue.ToString());
                        if (companyData != null)
                        {
                            // Commission stays 0 unless the company's CodeType is SHRS, so for
                            // other code types only the risk fees reduce the amount.
                            double commissionValue = 0;
                            double commissionRate;
                            double shareTotal;
                            double commissionValueCalculated;
                            double commissionRateCalculated = 0;
                            double accumTradeingFees = 0;
                            if (companyData["CodeType"].ToString() == "SHRS")
                            {
                                commissionRate = double.Parse(config.strComession);
                                // Commission on the funded balance after risk fees. Example: (5000
                                // - 100) * 0.0015 = 7.35.
                                commissionValue = (fundShareBalance - fundRiskFess) * commissionRate;
                                // A non-empty _SERIAL_NUMBER with executed shares means an
                                // existing, partly executed order is being updated, so the
                                // executed part is priced into the commission too.
                                if (!string.IsNullOrEmpty(_SERIAL_NUMBER)&& ExecutedSharesNumber>0)
                                {
                                    // Finds the order's row in a copy of the shared orders by
                                    // serial number. The filter puts the serial in unquoted, so it
                                    // is matched as a number; if no row matches, xmlRows[0]
                                    // throws.
                                    DataRow[] xmlRows = getSharedOrders().Tables[0].Select("sl_no=" + _SERIAL_NUMBER);
                                    commissionRateCalculated = Double.Parse(xmlRows[0]["AvgPrice"].ToString());
                                    accumTradeingFees = double.Parse(xmlRows[0]["AccumTradingFees"].ToString());

                                    // Value already executed: executed shares times the average
                                    // price, e.g. 200 * 12.5 = 2500.
                                    shareTotal = ExecutedSharesNumber * commissionRateCalculated;

                                    double tmpShareTotal = shareTotal * commissionRate;
                                    // Formatting with "###.00" rounds to two decimals before
                                    // parsing back, e.g. 2500 * 0.0015 = 3.75.
                                    commissionValueCalculated = double.Parse(tmpShareTotal.ToString("###.00"));

                                    // If both commissions together are at most 30, no commission
                                    // is deducted. Example: 7.35 + 3.75 = 11.10 gives 0. Otherwise
                                    // fees already charged are subtracted: 40 + 5 - 30 accumulated
                                    // gives 15.
                                    if (commissionValue + commissionValueCalculated <= 30)
                                    {
                                        commissionValue = 0;
                                    }
                                    else
                                    {
                                        commissionValue =commissionValue + commissionValueCalculated - accumTradeingFees;
                                    }
                                    
                                    commissionValue = double.Parse(commissionValue.ToString("###.00"));
                                }
                                else
                                {
                                    // For a new order the commission has a floor of 30, so 7.35
                                    // becomes 30.
                                    if (commissionValue < 30)
                                    {
                                        commissionValue = 30;
                                    }

                                    commissionValue = double.Parse(commissionValue.ToString("###.00"));
                                }
                            }


                            // An empty or unparsable price leaves price at 0, and the share count
                            // then shows "0".
                            double price = 0;
                            try
                            {
                                price = double.Parse(cboPrice.Text);
                            }
                            catch (Exception exp)
                            { }

                            if (price > 0)
                            {
                                // Example: (5000 - 100 - 30) / 12.5 = 389.6, floored to 389. With
                                // the "###,###" format a floored 0 prints as an empty string.
                                double sharesNo = (fundShareBalance - fundRiskFess - commissionValue) / price;
                                lblSharesNo.Text = Math.Floor(sharesNo).ToString("###,###");
                            }
                            else
                            {
                                lblSharesNo.Text = "0";
                            }
                        }
                    }

                }
                else if (rdoSell.Checked)
                {
                    lblSharesNoTitle.Visible = false;
                    lblShareCreditTitle.Visible = false;
                    lblShareCredit.Visible = false;
                    lblSharesNo.Visible = false;
                }
            }
            else
            {
                lblSharesNoTitle.Visible = false;
                lblShareCreditTitle.Visible = false;
                lblShareCredit.Visible = false;
                lblSharesNo.Visible = false;

            }


        }
else
            {
                lblSharesNoTitle.Visible = false;
                lblShareCreditTitle.Visible = false;
                lblShareCredit.Visible = false;
                lblSharesNo.Visible = false;
            }
    }

        /// <summary>
        /// Returns the part of shareCredit that counts as funding, depending on the risk-fee type.
        /// The type comes from UpdateFundRiskFeesType when that is non-empty, and is written back
        /// into FundRiskFeesType, so it stays in effect for later calls.
        /// </summary>
        private double calculateFundAmount(double shareCredit,double balance)
        {

            FundRiskFeesType = UpdateFundRiskFeesType != "" ? UpdateFundRiskFeesType : FundRiskFeesType;
            double fundAmount = 0;
            double FundRiskFeesV = double.Parse(FundRiskFees.ToString());
            if (FundRiskFeesType == "0")
            {
                // Type "0" treats FundRiskFees as a percentage already contained in the credit.
                // Example: 100 * 4000 / (100 + 2) = 3921.57.
                fundAmount = (100 * shareCredit) / (100 + FundRiskFeesV);
            }
            else if (ExecutedSharesNumber > 0)
            {
                // With executed shares the whole credit counts, because the fee was taken when the
                // order was first funded.
                fundAmount = shareCredit;
            }
            else
            {
                // Any other type treats FundRiskFees as a flat amount, e.g. 4000 - 50 = 3950.
                fundAmount = shareCredit - FundRiskFeesV;
            }
            return fundAmount;
        }

    /// <summary>
    /// Loads the company table into config.g_Companies through clsCompanies, then binds the symbol
    /// combo, the share combo and dgdCompanies to that same table. An empty table or any exception
    /// shows the "ReopenApplication" message; only the empty case also calls Application.Exit.
    /// </summary>
    private void funFillCompaniesDgd()
        {
            try
            {
                clsCompanies objCompanies = new clsCompanies();
                objCompanies.getCompanies(config,_LOGIN_DATE);

                if (config.g_Companies.Tables["Companies"].Rows.Count == 0)
                {
                    MessageBox.Show(config.OutLangData("ReopenApplication"));
                    Application.Exit();
                }

                cboSymbel.DataSource = config.g_Companies.Tables["Companies"];
                cboSymbel.DisplayMember = "CompCode";

                cboShare.DataSource = config.g_Companies.Tables["Companies"];
                clmCompanyCode.DataPropertyName = "CompCode";
                // Language 2 shows English company names in the share combo; any other language
                // shows the CMPArabCode column.
                if (config.CurrentLanguage == 2)
                {
                    cboShare.DisplayMember = "CMPEngName";
                    clmCompany.DataPropertyName = "CompCode";
                }
                else
                {
                    cboShare.DisplayMember = "CMPArabCode";
                    clmCompany.DataPropertyName = "CMPArabCode";
                }

                dgdCompanies.AutoGenerateColumns = false;
                dgdCompanies.DefaultCellStyle.Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
                dgdCompanies.AlternatingRowsDefaultCellStyle.Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
                dgdCompanies.DataSource = config.g_Companies.Tables["Companies"];

                // Binding selects the first row, so the selection is cleared here and no symbol is
                // chosen until the user picks one.
                cboSymbel.SelectedIndex = -1;
            }
            catch (Exception)
            {
                MessageBox.Show(config.OutLangData("ReopenApplication"));
            }
        }

        #endregion . Event Functions .
        /// <summary>
        /// The getter reports only pnlCustomerInfo, while the setter enables or disables the
        /// customer, button, user-info and market-data groups together.
        /// </summary>
        private bool pnlSearchCustomerEnabled
        {
            get
            {
                return pnlCustomerInfo.Enabled;
            }
            set
            {
                pnlCustomerInfo.Enabled = value;
                pnlButtons.Enabled = value;
                grpUserInfo.Enabled = value;
                grpMarketData.Enabled = value;
                grpUserInfo.Enabled = value;                
            }
        }
        #region . Orders Functions .

        /// <summary>
        /// When the selected-NIN list is shown, most user-info columns shrink to width 1 so the
        /// list takes their space; hiding it restores the fixed widths.
        /// </summary>
        private void setListGroupingNins(bool visible)
        {
            if (visible)
            {
                lstSelectedNins.Visible = visible;
                setUserInfoColsWidth(1, 1, 100, 1, 1);                
            }
            else
            {
                lstSelectedNins.Visible = visible;
                setUserInfoColsWidth(102, 100,1,100,153);
            }

        }
        /// <summary>
        /// Resets the entry panel for a new order. Monitor users get MSG9 and return before
        /// anything is reset. An exception stops the remaining steps without a message.
        /// </summary>
        private void funNewOrder()
        {
            try
            {
                // Cleared so the next grid refresh does not reselect a previously chosen order in
                // either grid.
                selectedSlNo = "";
                agentSelectedSLNo = "";
                if (MONITOR_USER)
                {
                    MessageBox.Show(config.OutLangData("MSG9"));
                    return;
                }                                   
                cbOrderValidity.SelectedIndex = 0;

                
                errorProvider1.Dispose();
                // An empty serial makes calculateShareCredit take the new-order commission path
                // with its floor.
                _SERIAL_NUMBER = "";
                // Expiration dates must be at least one day after the server date.
                dtpExpirationDate.MinDate = ServerDate.AddDays(1);                         
                
                setListGroupingNins(false);

                funSetOrderPanel();
                
                // The order panel stays disabled here; funSelectOrder enables it when an order is
                // loaded.
                pnlColored.Enabled = false;                
               
                pnlSearchCustomerEnabled = true;
                
                cboNinNum.Focus();
                cboNinNum.Select(0, cboNinNum.Text.Length);
                config.strXMLSelectedNin = "";

                cboSymbel.Enabled = true;
                cboShare.Enabled = true;

                lblSellAmountV.ForeColor = Color.Black;
                lblSellPriceV.ForeColor = Color.Black;

                lblBuyAmountV.ForeColor = Color.Black;
                lblBuyPriceV.ForeColor = Color.Black;

                lblTotalAmountV.ForeColor = Color.Black;

                btnMultyOrder.Enabled = true;                
                btnSearch.Enabled = true;

                // Clears the credit returned by a funded order selected earlier.
                UpdateCreditValue = 0;               
                
                txtRiskFees.Text = "0.00";
                txtRiskFees.Visible = false;
                lblRiskFees.Visible = false;

                discloseV.Value = 0;

                btnSearch.Focus();

                pnlCompanies.Enabled = true;
            }
            catch (Exception)
            {
            }
        }
        private List<String> clearNonExistingOrders(List<string> existing, List<string> newList)
        {
            return null;
        }
        /// <summary>
        /// Stores a copy, so later changes to the caller's object do not reach the shared orders.
        /// The lock pairs with the one in getSharedOrders.
        /// </summary>
        private void setSharedOrders(XMLOrders orders)
        {

            lock (sharedOrders)
            {
                sharedOrders = (XMLOrders)orders.Copy();
            }
        }

        /// <summary>
        /// Returns a copy taken under the lock, so callers can filter or bind it without touching
        /// the shared instance.
        /// </summary>
        private XMLOrders getSharedOrders()
        {
            XMLOrders output = new XMLOrders();
            lock (sharedOrders)
            {
                output = (XMLOrders)sharedOrders.Copy();
            }
            return output;
        }
        /// <summary>
        /// Fetches the current client's orders, either active ones or those of the date in
        /// dateTimePicker1, depending on chkActiveOrders. It stores them as shared orders and
        /// rebinds lstOrders, keeping the user's sort and selected row. With no current NIN it
        /// returns before any request.
        /// </summary>
        private void funFillOrdersDgd()
        {
            try
            {


               
                    clsOrders objOrders = new clsOrders();
                    string strResult = "";
                    ArrayList listShrdRD = new ArrayList();
                    string NIN = "";

                    

                    NIN = config.strCurrentNIN;
                    if (NIN == "")
                    {
                        return;
                    }
                    if (chkActiveOrders.Checked)
                    {
                        listShrdRD = objOrders.GetOrder(config, config.MSG_GET_ORDERS, config.MSG_GET_DAY_TOM_ORDERS, "", "", NIN, config._VERSION_NUMBER,_LOGIN_DATE, true);
                    }
                    else
                    {
                        listShrdRD = objOrders.GetOrder(config, config.MSG_GET_ORDERS, config.MSG_BY_DATE, dateTimePicker1.Value.ToString("yyyy-MM-dd"), "", NIN, config._VERSION_NUMBER,_LOGIN_DATE, true);
                    }
                    // The returned list holds a status string at index 0 and the XMLOrders at
                    // index 1.
                    strResult = (string)listShrdRD[0];

                    // The orders are stored before the status is checked, so a "-1" result still
                    // replaces the shared orders.
                    setSharedOrders((XMLOrders)listShrdRD[1]);
                    // On "-1" the form hides while frmDisconnect runs modally with the same query
                    // arguments. Afterwards config.HTTP.Runing is set to false and the form is
                    // shown and focused again.
                    if (strResult == "-1")
                    {
                        Visible = false;
                        frmDisconnect disc = new frmDisconnect(config, chkActiveOrders.Checked, cboNinNum.SelectedValue.ToString(), dateTimePicker1.Value.ToString("yyyy-MM-dd"),_LOGIN_DATE);
                        disc.ShowDialog();
                        config.HTTP.Runing = false;
                       
                        Visible = true;
                        Select();
                    }
                  
                    

                    XMLOrders dgOrders = getSharedOrders();


                    List<string> slnoList = new List<string>();
                    List<string> sortedSLNoList = new List<string>();
                    for (int i = 0; i < dgOrders.Tables["Orders"].Rows.Count; i++)
                    {
                        slnoList.Add(dgOrders.Tables["Orders"].Rows[i]["SL_NO"].ToString());
                    }
                    // Each order row is wrapped in a dgvOrder, which supplies the grid fields and
                    // the row back color.
                    List<dgvOrder> dataSource = new List<dgvOrder>();
                    foreach (DataRow row in dgOrders.Tables["Orders"].Rows)
                    {
                        dgvOrder item = new dgvOrder(row,config);
                    dataSource.Add(item);
                    }
 
                    
                    // The selected serial is kept before rebinding, because the new data source
                    // discards the grid's current selection.
                    string selectedSLNOCash = selectedSlNo;


                    lstOrders.AutoGenerateColumns = false;                    
                    // The sort column and direction are captured first, because assigning a new
                    // DataSource loses the grid's sort; they are reapplied below.
                    DataGridViewColumn column = lstOrders.SortedColumn;
                    SortOrder sorOrder = lstOrders.SortOrder;
                    lstOrders.DataSource = new SortableBindingList<dgvOrder>(dataSource);
                    // Binding selects the first row; clearing it lets formatListOrders select only
                    // the remembered order.
                    lstOrders.ClearSelection();

                    if (column != null && sorOrder != SortOrder.None)
                    {
                        lstOrders.Sort(column, sorOrder == SortOrder.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending);
                    }

                    formatListOrders(lstOrders, selectedSLNOCash);

              
                
                // The first tab's caption shows the current client's name.
                tabControl1.TabPages[0].Text = config.OutLangData("TabPage1") + " - " + config.strCurrentNINName;
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message+"\n\r"+exp.StackTrace);
            }
        }

        /// <summary>
        /// Selects the row whose SL_NO matches selectedSLNO and paints every row with its order's
        /// BackColor. An empty serial selects nothing, and only matching rows are selected.
        /// </summary>
        private void formatListOrders(DataGridView lst,string selectedSLNO)
        {
            foreach (DataGridViewRow item in lst.Rows)
            {

                dgvOrder order = (dgvOrder)item.DataBoundItem;
                if (!string.IsNullOrEmpty(selectedSLNO))
                {
                    if (selectedSLNO == order.SL_NO)
                    {
                        item.Selected = true;
                    }
                }
                item.DefaultCellStyle.BackColor = order.BackColor;
            }
        }
        /// <summary>
        /// Same refresh as funFillOrdersDgd, but for the orders of the logged-in user across
        /// clients, shown in lstOrdersByUser. The remembered selection comes from
        /// agentSelectedSLNo.
        /// </summary>
        private void funFillSecondOrdersDgd()
        {
            XMLOrders xmldtOrders = new XMLOrders();
            ArrayList listShrdRD = new ArrayList();
            try
            {
                clsOrders objOrders = new clsOrders();
                try
                {
                   
                    if (chkActiveOrders.Checked)
                    {
                        listShrdRD = objOrders.GetOrderByUser(config, config.MSG_GET_ORDERS_BY_USER, config.MSG_GET_DAY_TOM_ORDERS, "", "", config._VERSION_NUMBER,_LOGIN_DATE);
                    }
                    else
                    {
                        listShrdRD = objOrders.GetOrderByUser(config, config.MSG_GET_ORDERS_BY_USER, config.MSG_BY_DATE, dateTimePicker1.Value.ToString("yyyy-MM-dd"), "", config._VERSION_NUMBER,_LOGIN_DATE);
                    }

                    setSharedOrders((XMLOrders)listShrdRD[1]);
                    
                }
                catch (Exception errorEx)
                {
                    // Only a "CONNECTIONLOST" message, in any letter case, is reported here; other
                    // fetch errors are swallowed at this level.
                    if (errorEx.Message.ToUpper() == "CONNECTIONLOST")
                    {
                        MessageBox.Show(config.OutLangData("ConnectionLost"));
                    }
                }
                // After a failed fetch listShrdRD is still the empty list, so this index throws
                // and the outer handler shows the stack trace.
                xmldtOrders = (XMLOrders)listShrdRD[1];

                List<dgvOrder> dataSource = new List<dgvOrder>();
                foreach (DataRow row in xmldtOrders.Tables["Orders"].Rows)
                {
                    dataSource.Add(new dgvOrder(row, config));
                }

                string selectedSLNOCash = agentSelectedSLNo;


                lstOrdersByUser.AutoGenerateColumns = false;
                DataGridViewColumn column = lstOrdersByUser.SortedColumn;
                SortOrder sorOrder = lstOrdersByUser.SortOrder;
                lstOrdersByUser.DataSource = new SortableBindingList<dgvOrder>(dataSource);
                lstOrdersByUser.ClearSelection();

                if (column != null && sorOrder != SortOrder.None)
                {
                    lstOrdersByUser.Sort(column, sorOrder == SortOrder.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending);
                }

                formatListOrders(lstOrdersByUser, selectedSLNOCash);


            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.StackTrace);
            }
        }
         

        #region . NewOrder Functions .

        /// <summary>
        /// Sets the price coloring style and creates the matching color scheme. ThreeColors gets
        /// PriceColorStyleThree; every other value gets PriceColorStyleTwo. The choice is saved as
        /// "TWO" or "THREE" under the current user's registry key Group\VIPOrders.
        /// </summary>
        public void setActivePriceColors(enumPriceColorStyle style)
        {
            ActivePriceColoringStyle = style;


            if (style == enumPriceColorStyle.ThreeColors)
            {
                ActivePriceColors = new PriceColorStyleThree();
            }
            else
            {
                ActivePriceColors = new PriceColorStyleTwo();
            }
            // OpenSubKey returns null when the key is missing, in which case SetValue throws.
            RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Group\VIPOrders", true);
            key.SetValue("PriceClrStyle", style == enumPriceColorStyle.TwoColors ? "TWO" : "THREE");

        }
        
        /// <summary>
        /// Points the symbol and share combos at the company row at intIndex, using the English or
        /// Arabic name column by language. An index outside the table throws and is swallowed by
        /// the empty catch.
        /// </summary>
        private void funSelectCompany(int intIndex)
        {
            try
            {
                if (config.g_Companies.Tables["Companies"].Rows.Count > 0)
                {

                    cboSymbel.SelectedValue = config.g_Companies.Tables["Companies"].Rows[intIndex]["CompCode"].ToString();
                    if (config.CurrentLanguage == 2)
                    {
                        cboShare.Text = config.g_Companies.Tables["Companies"].Rows[intIndex]["CMPEngName"].ToString();
                        cboShare.SelectedText = cboShare.Text;
                    }
                    else
                    {
                        cboShare.Text = config.g_Companies.Tables["Companies"].Rows[intIndex]["CMPArabCode"].ToString();
                        cboShare.SelectedText =cboShare.Text;
                    }
                    // The share combo's index is set only when intIndex is within its item count.
                    if (intIndex < cboShare.Items.Count)
                    {
                        cboShare.SelectedIndex = intIndex;
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Text that cannot be parsed becomes 0, which the decimal overload treats as no price: 2
        /// decimals required, 2 entered.
        /// </summary>
        private ExpressionEvalResult checkPriceFractionLength(string price)
        {
            decimal decPrice = 0;
            try
            {
                decPrice = decimal.Parse(price);
            }
            catch { }


            return checkPriceFractionLength(decPrice);
        }
        /// <summary>
        /// Works out how many decimals a price may have and how many were entered. A price of 0 or
        /// less gives 2 for both. For a positive price, 3 decimals are allowed when no symbol is
        /// selected or the price is below 10. At 10 and above, 3 are allowed only for companies
        /// whose isetf is "Y"; others get 2.
        /// </summary>
        private ExpressionEvalResult checkPriceFractionLength(decimal price)
        {
                
            int priceControlLength = 2;

            int enteredLenght = 2;
            int dot;
            
            if (price > 0)
            {
                dot = price.ToString().IndexOf(".");
                // The decimal's own text keeps its scale, so 12.50 gives "50". A culture that does
                // not use "." as the separator finds no dot, and the count is then 0.
                string strTemp = dot > 0 ? price.ToString().Substring(dot + 1) : "";
                // Only one trailing zero is dropped: "50" becomes "5" (one decimal entered), while
                // "500" becomes "50" (two).
                if (strTemp.Length > 0 && strTemp[strTemp.Length - 1] == '0')
                {
                    strTemp = strTemp.Substring(0, strTemp.Length - 1);
                }
                enteredLenght = strTemp.Length;

                if (cboSymbel.SelectedValue != null)
                {
                    DataRow companyData = getCompanyRow(cboSymbel.SelectedValue.ToString());
                    if (price >= 10)
                    {
                        if (companyData["isetf"].ToString() == "Y")
                        {
                            priceControlLength = 3;
                        }
                        else
                        {
                            priceControlLength = 2;

                        }
                    }
                    else
                    {
                        priceControlLength = 3;

                    }
                }
                else
                {
                    priceControlLength = 3;
                }

            }


            // EvaluationResult carries the required decimal count as text;
            // controlPriceDecimalPlaces parses it back.
            ExpressionEvalResult result = new ExpressionEvalResult();
            result.EvaluationResult = priceControlLength.ToString();
            result.IsExpressionValid = true;
            result.requiredFractionLength = priceControlLength;
            result.parameterFractionlength = enteredLenght;
            return result;
        }     





        /// <summary>
        /// Sets the control to 3 decimal places when checkPriceFractionLength allows 3, otherwise
        /// 2, based on the control's current text.
        /// </summary>
        private void controlPriceDecimalPlaces(NumericUpDownEx pricControl)
        {
            ExpressionEvalResult rslt = checkPriceFractionLength(pricControl.Text);
            int lenghtRequired = int.Parse(rslt.EvaluationResult);
            if (lenghtRequired == 3)
            {
                pricControl.DecimalPlaces = 3;
            }
            else
            {
                pricControl.DecimalPlaces = 2;
            }
           
        }
        /// <summary>
        /// Same as the text overload, but checks a given value, so decimals can be set before or
        /// apart from the displayed text.
        /// </summary>
        private void controlPriceDecimalPlaces(NumericUpDownEx pricControl, decimal value)
        {
            ExpressionEvalResult rslt = checkPriceFractionLength(value);
            int lenghtRequired = int.Parse(rslt.EvaluationResult);
            if (lenghtRequired == 3)
            {
                pricControl.DecimalPlaces = 3;
            }
            else
            {
                pricControl.DecimalPlaces = 2;
            }
        }

        /// <summary>
        /// Loads the order at intIndex from the grid of the active tab into the entry panel for
        /// updating. Returns true only when the panel was filled. Monitor users, and cancelled,
        /// completed or closed orders, get a message and false; any exception shows its message and
        /// stack trace and returns false.
        /// </summary>
        private bool funSelectOrder(int intIndex)
        {
            if (MONITOR_USER)
            {
                MessageBox.Show(config.OutLangData("MSG9"));
                return false;
            }

            bool show = false;
            try
            {
                DataGridView dgOrders = null;
                

                    // Tab 0 shows the current client's orders; any other tab uses the per-user
                    // grid.
                    dgOrders = tabControl1.SelectedIndex == 0 ? lstOrders : lstOrdersByUser;

                if (dgOrders.Rows.Count > 0 && intIndex <= dgOrders.Rows.Count)
                {

                    
                    dgvOrder selectedOrder = (dgvOrder)dgOrders.Rows[intIndex].DataBoundItem;

                    string nin = selectedOrder.NIN;

                    string strState = selectedOrder.StateDesc;
                    // The state is matched both by the escaped markers and by English substrings,
                    // so descriptions in either language are recognized.
                    if (strState.IndexOf("\u0645\u0644\u063A\u064A") > -1 || strState.ToLower().IndexOf("cancel") > -1)
                    {
                        
                        MessageBox.Show(config.OutLangData("MSG1"));
                        return false;
                    }
                    // Because && binds tighter than ||, this rejects states with the first marker
                    // but not the second, states with both the first and third markers, or any
                    // state whose lowercase text contains "com".
                    if (strState.IndexOf("\u0645\u0646\u0641\u0630") > -1 && strState.IndexOf("\u0645\u0646\u0641\u0630 \u062c\u0632") < 0 || (strState.IndexOf("\u0645\u0646\u0641\u0630") > -1 && strState.IndexOf("\u062A\u0645 \u0633\u062D\u0628\u0647") > -1) || strState.ToLower().IndexOf("com") > -1)
                    {
                        MessageBox.Show(config.OutLangData("MSG2"));
                        return false;
                    }
                    if (strState.IndexOf("\u0645\u063A\u0644\u0642") > -1 || strState.ToLower().IndexOf("close") > -1)
                    {
                        MessageBox.Show(config.OutLangData("MSG3"));
                        return false;
                    }

                    // Thousands separators are removed so the remaining shares parse as a decimal.
                    string remShare = selectedOrder.RemShrs;

                    remShare = remShare.Replace(",", "");

                    cboNinNum.SelectedValue = nin;                    

                    // If the order's NIN is not among the combo's items, SelectedValue stays null
                    // and this line throws into the outer handler.
                    config.strCurrentNIN = cboNinNum.SelectedValue.ToString();
                    config.strCurrentNINName = cboName.Text ;

                    if (config.strCurrentNINName != "")
                    {
                        this.lblClientNameVV.Text = config.strCurrentNINName;
                    }

                    this.intExeShares = decimal.Parse(selectedOrder.ExeShrs);
                    disclosureExecutedVolume = intExeShares;

                    // This status check comes after the client switch above, so a rejected order
                    // still changes the current NIN and name.
                    if (selectedOrder.Status == "WIT" || selectedOrder.Status == "CAN" || selectedOrder.Status == "PRE_CANS" || selectedOrder.Status == "COMP" || selectedOrder.Status == "CLO")
                    {
                        MessageBox.Show(config.OutLangData("MSG4"));
                        return false;
                    }

                    // The balance is refreshed first, because the buy branch below adds the
                    // order's parked amount back onto the refreshed label.
                    funGetBalance();

                    // Clearing the index first makes the following SelectedValue assignments
                    // register as a change even when the symbol is the same.
                    cboShare.SelectedIndex = -1;


                    string strSymbol = selectedOrder.Symbol;

                    cboShare.SelectedValue = selectedOrder.Symbol;
                    cboSymbel.SelectedValue = selectedOrder.Symbol;
                    if (config.CurrentLanguage == 2)
                    {
                        cboSymbel.Text = cboShare.SelectedValue.ToString();
                    }
                    fillLables(cboSymbel.Text);

                    string strOrdType = selectedOrder.OrdType;

                    double accrudValue= 0;
                    // A sell is recognized by the escaped marker or the "sel" substring, and needs
                    // no amount returned to the balance.
                    if (strOrdType.IndexOf("\u0628") > -1 || strOrdType.ToLower().IndexOf("sel") > -1)
                    {
                        rdoSell.Checked = true;
                        accrudValue = 0;
                    }
                    else
                    {
                        DataRow companyRow = getCompanyRow(cboSymbel.SelectedValue.ToString());


                        double faceValue = 0;
                        double commissionRate = 0;
                        if (companyRow != null)
                        {
                            // For non-SHRS codes the face value is a percentage, e.g. 100 becomes
                            // 1. Accrued value and commission rate come from the company row; SHRS
                            // and unknown companies use a face value of 1 and the configured
                            // commission.
                            if (companyRow["CodeType"].ToString() != "SHRS")
                            {
                                faceValue = double.Parse(companyRow["FaceValue"].ToString()) / 100;
                                accrudValue = double.Parse(getAccruedValue(decimal.Parse(remShare), companyRow).ToString());
                                commissionRate = double.Parse(companyRow["CommPercentage"].ToString());
                            }
                            else
                            {
                                faceValue = 1;
                                accrudValue = 0;
                                commissionRate = double.Parse(config.strComession);
                            }
                        }
                        else
                        {
                            faceValue = 1;
                            accrudValue = 0;
                            commissionRate = double.Parse(config.strComession);
                        }

                        // Parked amount = remaining shares * price * face value. The price is the
                        // order's price when it starts with a digit, else the limit-up label when
                        // that does, else 1. Example: 200 * 12.5 * 1 = 2500.
                        decimal ParkShrAmount = -1;

                        if (selectedOrder.Price != "")
                        {
                            string tmpStrPrice = selectedOrder.Price;
                            if (char.IsNumber(tmpStrPrice, 0))
                            {
                                ParkShrAmount = decimal.Parse(remShare) * decimal.Parse(tmpStrPrice.Replace(",", "")) * decimal.Parse(faceValue.ToString());
                            }
                            else if (char.IsNumber(lblLimitUp.Text, 0))
                            {
                                ParkShrAmount = decimal.Parse(remShare) * decimal.Parse(lblLimitUp.Text) * decimal.Parse(faceValue.ToString());
                            }
                            else
                            {
                                ParkShrAmount = decimal.Parse(remShare) * 1 * decimal.Parse(faceValue.ToString());
                            }
                        }
                        else if (char.IsNumber(lblLimitUp.Text, 0))
                        {
                            ParkShrAmount = decimal.Parse(remShare) * decimal.Parse(lblLimitUp.Text) * decimal.Parse(faceValue.ToString());
                        }
                        else
                        {
                            ParkShrAmount = decimal.Parse(remShare) * 1 * decimal.Parse(faceValue.ToString());
                        }

                        // Commission on the parked amount, rounded to cents, e.g. 2500 * 0.0015 =
                        // 3.75.
                        decimal commissionValue = ParkShrAmount * decimal.Parse(commissionRate.ToString());
                        commissionValue = decimal.Parse(commissionValue.ToString("0.00"));

                        // The amount this order holds is added back so it can be reused in the
                        // update. Example: 2500 + 3.75 + 1000 balance + 0 accrued = 3503.75, then
                        // truncated (not rounded) to cents.
                        decimal marginValue = ParkShrAmount + commissionValue + decimal.Parse(lblBalanceV.Text) + decimal.Parse(accrudValue.ToString());

                        double marginValueTemp = Math.Floor(double.Parse(marginValue.ToString()) * 100) / 100;

                        // Funded orders skip this add-back; the funded block below adjusts their
                        // balance differently.
                        if (selectedOrder.IsFundedOrder != "Y")
                        {
                            lblBalanceV.Text = marginValueTemp.ToString("###,###,###.00");
                        }
                        rdoBuy.Checked = true;
                    }

                    // A non-empty serial switches calculateShareCredit to the update path.
                    _SERIAL_NUMBER = selectedOrder.SL_NO;

                    cboSharesAmount.Value = decimal.Parse(remShare);
                    decimal triggerPrice = 0;

                    string strFixType = "";

                    if (selectedOrder.FixType != "")
                    {
                        strFixType = selectedOrder.FixType;
                        // The fix type chooses the price-type index and which prices are restored;
                        // fix type "4" restores both the trigger price and the limit price.
                        switch (strFixType)
                        {
                            case "3":
                            case "4":
                                    //stop loss
                                if (strFixType == "3")
                                {
                                    cboPriceType.SelectedIndex = 2;
                                }
                                else
                                {
                                    cboPriceType.SelectedIndex = 3;
                                }
                                // A missing or unparsable stop price leaves the trigger control
                                // unchanged.
                                try
                                {
                                    triggerPrice = decimal.Parse(selectedOrder.StopPrice);
                                    
                                    cboTriggerPrice.Value = triggerPrice;
                                    controlPriceDecimalPlaces(cboTriggerPrice, triggerPrice);
                                    

                                }
                                catch
                                {
                                }
                                if (strFixType == "4")
                                {
                                    cboPrice.Value = decimal.Parse(selectedOrder.Price);
                                    controlPriceDecimalPlaces(cboPrice, decimal.Parse(selectedOrder.Price));
                                }
                                break;
                            case "2":
                                //Flexible
                                cboPriceType.SelectedIndex = 0;
                                cboPrice.Value=decimal.Parse(selectedOrder.Price);
                                
                                controlPriceDecimalPlaces(cboPrice, decimal.Parse(selectedOrder.Price));

                                break;
                            case "1":
                                //Market
                                cboPriceType.SelectedIndex = 1;
                                cboPrice.Value = 0;
                                break;
                        }
                    }
                    // Decimals are applied again: fix types 2 and 4 use the order's own price, and
                    // other types use the limit-down label for sells and the limit-up label for
                    // buys.
                    if (selectedOrder.FixType == "2" || selectedOrder.FixType == "4")
                    {
                        controlPriceDecimalPlaces(cboPrice, decimal.Parse(selectedOrder.Price));
                    }
                    else
                    {
                        if (rdoSell.Checked)
                        {
                            controlPriceDecimalPlaces(cboPrice, decimal.Parse(lblLimitDown.Text));
                        }
                        else
                        {
                            controlPriceDecimalPlaces(cboPrice, decimal.Parse(lblLimitUp.Text));
                        }
                    }


                    string strOrderValidity = selectedOrder.OrderValidity;


                   

                    // Any validity containing "DC" maps to the "0" entry of the validity combo.
                    if (strOrderValidity.ToUpper().IndexOf("DC") >= 0)
                    {
                        strOrderValidity = "0";
                    }

                    cbOrderValidity.SelectedValue = strOrderValidity;

                    DateTime extraTermTemp = new DateTime();

                    #region . expiration date setting.

                    // Validity "6" reads ExpirationDateTime as day-month-year separated by "-",
                    // i.e. parts[0] is the day and parts[2] the year. Without three parts the date
                    // stays DateTime's default, which is below the picker's MinDate, so the
                    // assignment throws and is ignored.
                    if (strOrderValidity == "6")
                    {
                        try
                        {
                            string []arParts=selectedOrder.ExpirationDateTime.Split(new string[] { "-" }, StringSplitOptions.None);
                            if (arParts.Length == 3)
                            {
                                extraTermTemp = new DateTime(int.Parse(arParts[2]), int.Parse(arParts[1]), int.Parse(arParts[0]));
                            }
                            
                            dtpExpirationDate.Value = extraTermTemp;
                        }
                        catch
                        {
                        }
                    }


                    #endregion
                    //Funded  Checking
                    UpdateCreditValue = 0;
                    // For a funded buy the remaining order is returned to the client's funds.
                    // Example: price 12.5 * 200 shares * 0.0015 = 3.75, raised to the floor of 30,
                    // giving a fund value of 2500 + 30 = 2530.
                    if (strOrdType.ToUpper().IndexOf("BUY") != -1 || strOrdType.IndexOf("ش") != -1)
                    {
                        if (selectedOrder.IsFundedOrder == "Y")
                        {
                            
                            string remainingV_strShrPrc = selectedOrder.ShrPrc;

                            decimal remainingV_dShrPrc = decimal.Parse(remainingV_strShrPrc.Replace(",", ""));

                            decimal remainingV_fee = remainingV_dShrPrc * decimal.Parse(remShare) * decimal.Parse(config.strComession);

                            if (remainingV_fee < 30)
                            {
                                remainingV_fee = 30;
                            }

                            decimal remainingV_fundValue = remainingV_dShrPrc * decimal.Parse(remShare) + remainingV_fee;

                            decimal avCredit = decimal.Parse(txtAvCredit.Text);
                            decimal debt = decimal.Parse(txtDebt.Text);
                            // These two values steer calculateFundAmount: the order's risk-fee
                            // type replaces the client's, and executed shares make the full credit
                            // count.
                            UpdateFundRiskFeesType = selectedOrder.RiskFeesType;
                                
                            ExecutedSharesNumber =double.Parse(selectedOrder.ExeShrs);

                            decimal remainingRiskFees = decimal.Parse(selectedOrder.RemainingRiskFees);
                            decimal remainingFund = decimal.Parse(selectedOrder.RemainingFund);
                            // Example: 2530 fund value + 50 remaining risk fees - 2000 remaining
                            // fund = 580 added to the balance.
                            decimal amountToAdd = (remainingV_fundValue) + remainingRiskFees - (remainingFund);

                            UpdateCreditValue = double.Parse(selectedOrder.RemainingFund);
                                

                            // The balance grows by amountToAdd, while the remaining fund moves
                            // from debt back into available credit: +2000 credit and -2000 debt.
                            lblBalanceV.Text = (decimal.Parse(lblBalanceV.Text) + amountToAdd).ToString("#,#0.00");
                            txtAvCredit.Text = (double.Parse(txtAvCredit.Text) + UpdateCreditValue).ToString("#,#0.00");
                            txtDebt.Text = (double.Parse(txtDebt.Text) - UpdateCreditValue).ToString("#,#0.00");
                        }
                    }

                    // A disclosed volume that is not an integer is ignored, and the control keeps
                    // its previous value.
                    var discloseVolume=selectedOrder.DisclosedVolume;
                    if (discloseVolume != null)
                    {
                        
                        try
                        {
                            this.discloseV.Value = int.Parse(discloseVolume.ToString());
                        }
                        catch
                        {
                        }
                    }
                   

                    // set limit up and down visibile 
                    lblLimitDown.Visible = true;
                    lblLimitUp.Visible = true;

                    show = true;

                    // A first layout row of height 10 or less means the entry area is collapsed,
                    // so it is expanded to show the loaded order.
                    if(tblPanelNewOrderMarketAndOrdersGrid.RowStyles[0].Height <=10)
                    {
                        ChangePnlView();
                    }

                    pnlColored.Text = config.OutLangData("pnlColored") + " - " + config.OutLangData("Update");

                    // Company and buy/sell side are locked, so an update can change quantity,
                    // price and validity but not the symbol or direction.
                    pnlCompanies.Enabled = false;
                    cboSymbel.Enabled = false;
                    cboShare.Enabled = false;

                    rdoSell.Enabled = false;
                    rdoBuy.Enabled = false;

                    pnlColored.Enabled = true;
                    changeOrderType(false);
                    cboSharesAmount.Focus();

                    Update();
                    Refresh();
   
                }
            }
            catch (Exception exp)
            {

                MessageBox.Show(exp.Message +"\n\n"+exp.StackTrace);
            }

            return show;
        }

        #endregion

        #endregion

        #region . Market Data Functions .

        #endregion

        #region . Customer Functions .

        /// <summary>
        /// Enter runs the client search, or LoginNoPass when btnChangeUser is visible. Other keys
        /// autocomplete the NIN combo by prefix, only while btnChangeUser is hidden; exceptions are
        /// swallowed.
        /// </summary>
        private void cboNinNum_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (btnChangeUser.Visible == false)
                    {
                        funSearchClient();
                    }
                    else
                    {
                        LoginNoPass();
                    }
                }
                else
                {
                    if (btnChangeUser.Visible == false)
                    {
                        int index;
                        string strRequest;
                        string matchntext;

                        Boolean foundSymbo = false;
                        if (cboNinNum.Text != "")
                        {
                            if (e.KeyCode == Keys.Back)
                            {
                                // Backspace drops one more trailing character before the prefix
                                // search runs.
                                cboNinNum.Text = cboNinNum.Text.Substring(0, cboNinNum.Text.Length - 1);
                            }

                            // Navigation keys keep the current text and selection untouched.
                            if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.PageUp || e.KeyCode == Keys.PageDown || e.KeyCode == Keys.Home || e.KeyCode == Keys.End)
                            {
                                return;
                            }

                            config.ordersSLNO = new List<string>();
                            // Tries the typed text as a prefix and, on a match, selects that item
                            // and highlights the completed part. Otherwise it trims one character
                            // and retries. Example: "12x" with no match becomes "12", which
                            // matches. The loop ends because the text shrinks until a match is
                            // found or its length is 1 or less.
                            do
                            {
                                matchntext = cboNinNum.Text;
                                index = cboNinNum.FindString(matchntext);
                                if (index > -1)
                                {
                                    strRequest = cboNinNum.Items[index].ToString();
                                    cboNinNum.SelectedIndex = index;
                                    cboNinNum.SelectionStart = matchntext.Length;
                                    cboNinNum.SelectionLength = strRequest.Length;
                                    foundSymbo = true;
                                }
                                else if (matchntext.Length == 1 | matchntext.Length == 0)
                                {
                                    // When even a single character matches nothing, the first item
                                    // is selected; an empty item list makes this throw into the
                                    // empty catch.
                                    cboNinNum.SelectedIndex = 0;
                                    cboNinNum.SelectionStart = 0;
                                    cboNinNum.SelectionLength = cboNinNum.Text.Length;
                                    foundSymbo = true;
                                }
                                else
                                {
                                    cboNinNum.SelectionStart = matchntext.Length - 1;
                                    cboNinNum.SelectionLength = matchntext.Length - 1;
                                    cboNinNum.Text = cboNinNum.Text.Substring(0, cboNinNum.Text.Length - 1);
                                }
                            } while (!foundSymbo);

                        }
                    }
                }
            }
            catch
            {
            }
        }




        #endregion
    }
}
