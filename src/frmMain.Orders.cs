/*
 * Keeps the order-entry screen in sync with the server: it loads the company list into the symbol
 * and share pickers, resets the form for a new order, works out a fund amount from a credit and a
 * risk fee, and fills the orders list view for the selected customer. The orders refresh gets the
 * server's reply, stores it with setSharedOrders, and reads it back as a private copy with
 * getSharedOrders. It then uses clearNonExistingOrders to remove rows whose serial number is gone.
 * Rows that remain are updated cell by cell, and unseen serials are added as new rows whose
 * subitem names the update path later uses.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Globalization;
using System.Data;
using System.Security.Cryptography;
using System.Diagnostics;
using Garvevio.Common;
using Garvevio.BAL;
using Garvevio.GUI;
using Garvevio.XML;
using System.Management;
using static Garvevio.GUI.MainForm;

namespace Garvevio
{
    public partial class frmMain : System.Windows.Forms.Form
    {

        /// <summary>
        /// Works out the fund amount left from a credit once the risk fee is taken off, either as a
        /// percentage or as a flat amount.
        /// </summary>
        private double calculateFundAmount(double shareCredit, double balance)
        {
            // A non-empty UpdateFundRiskFeesType replaces the FundRiskFeesType field itself, not
            // just a local, so the override stays in force for later calls as well.
            FundRiskFeesType = UpdateFundRiskFeesType != "" ? UpdateFundRiskFeesType : FundRiskFeesType;
            double FundAmount = 0; double maxAmount = 0;
            // Goes through ToString and double.Parse, so FundRiskFees must hold text that parses
            // as a number in the current culture; otherwise this throws.
            maxAmount = double.Parse(FundRiskFees.ToString());
            // Type "0" treats the fee as a percentage already included in the credit: a credit of
            // 10500 with a fee of 5 gives 100 * 10500 / 105 = 10000. Any other type uses a flat
            // fee. When shares have already been executed the full credit is returned, otherwise
            // 10500 - 5 = 10495.
            if (FundRiskFeesType == "0")
                FundAmount = ((100 * shareCredit) / (100 + maxAmount));
            else if (ExecutedSharesNumber > 0)
                FundAmount = shareCredit;
            else
                FundAmount = shareCredit - maxAmount;
            return FundAmount;
        }

        #region FillCompanies
        //========================================================================
        private void funFillCompaniesDgd()
        {
            // Loads the companies for the login date into config.g_Companies and binds that same
            // table to the symbol combo, the share-name combo and the companies grid. Any
            // exception shows the reopen message and leaves the controls as they are.
            try
            {
                
                //------------------------------
                clsCompanies CMP_Cls = new clsCompanies();
                // Fills config.g_Companies, which the code below reads as its Companies table.
                // Every binding in this method depends on this call running first.
                CMP_Cls.getCompanies(config, _LOGIN_DATE);
                //------------------------------
                if (config.g_Companies.Tables["Companies"].Rows.Count == 0)
                {
                    // With no companies an order cannot be entered, so the user is told to reopen
                    // and the application is asked to exit. Application.Exit returns to this
                    // method, so the bindings below still run on the empty table.
                    MessageBox.Show(config.OutLangData("ReopenApplication"));
                    Application.Exit();
                }
                //------------------------------
                cboSymbel.DataSource = config.g_Companies.Tables["Companies"];
                // Both combos use the same table as their DataSource on the same form, so in
                // WinForms they share one currency manager. Picking a symbol therefore moves the
                // share-name combo to the same company, and the reverse also holds.
                cboSymbel.DisplayMember = "CompCode";
                //------------------------------
                cboShare.DataSource = config.g_Companies.Tables["Companies"];
                // Language 2 shows English names in the share combo and the company code in the
                // grid column. Every other language shows the Arabic code in both.
                if (config.CurrentLanguage == 2)
                {
                    cboShare.DisplayMember = "CMPEngName";
                    dataGridTextBoxColumn1.MappingName = "CompCode";
                }
                else
                {
                    cboShare.DisplayMember = "CMPArabCode";
                    dataGridTextBoxColumn1.MappingName = "CMPArabCode";
                }
                //------------------------------
                // Mono binds the column to its new MappingName only when the grid's source changes.
                dgdCompanies.DataSource = null;
                dgdCompanies.DataSource = config.g_Companies.Tables["Companies"];
                // Binding selects the first company, so the selection is cleared here and no
                // symbol appears picked until the user chooses one.
                cboSymbel.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(config.OutLangData("ReopenApplication"));
            }
        }
        //========================================================================
        #endregion
        #region New Order
        
        #region FUNCTION New Order
        //========================================================================
        private void funNewOrder()
        {
            // Resets the order panel for a new order: it clears the serial number, the selected
            // customer list, the risk fees and the disclosed volume, sets colours and enables the
            // search controls. Exceptions are ignored.
            try
            {
                // Monitor users may only watch, so they get a message and the form is left as it
                // was.
                if (this.MONITOR_USER)
                {
                    MessageBox.Show(config.OutLangData("MSG9"));
                    return;
                }
                //------------------------------
                cbOrderValidity.SelectedIndex = 0;
                //------------------------------
                errorProvider1.Dispose();
                // An empty serial number marks the panel as holding no existing order.
                _SERIAL_NUMBER = "";
                //------------------------------
                dtpExpirationDate.MinDate = ServerDate.AddDays(1);
                // Sets the earliest expiration date to the day after the server date, so the date
                // picker cannot accept today or an earlier day.
                lstSelectedNins.Visible = false;
                //------------------------------
                funSetOrderPanel();
                // The order details panel stays disabled while the customer search panel is
                // enabled, so a customer has to be found before order fields can be edited.
                pnlColored.Enabled = false;
                pnlSearchCustomer.Enabled = true;
                cboNinNum.Focus();
                cboNinNum.Select(0, cboNinNum.Text.Length);
                //------------------------------
                config.strXMLSelectedNin = "";
                // Clears the XML of selected customers that this new order would otherwise use.
                pnlOrder.BackColor = System.Drawing.Color.WhiteSmoke;
                cboSymbel.Enabled = true;
                cboShare.Enabled = true;
                //------------------
                lblSellAmountV.ForeColor = System.Drawing.Color.Black;
                lblSellPriceV.ForeColor = System.Drawing.Color.Black;
                lblBuyAmountV.ForeColor = System.Drawing.Color.Black;
                lblBuyPriceV.ForeColor = System.Drawing.Color.Black;
                lblTotalAmountV.ForeColor = System.Drawing.Color.Black;
                //------------------------------
                btnMultyOrder.Enabled = true;
                //------------------------------
                btnSearch.Enabled = true;
                //------------------------------
                UpdateCreditValue = 0;
                // The risk fee is reset to zero and hidden, along with its label, until later code
                // shows it again.
                txtRiskFees.Text = "0.00";
                txtRiskFees.Visible = false;
                lblRiskFees.Visible = false;
                //------------------------

                discloseV.Value = (Decimal)0;
                //------------------------------
                btnSearch.Focus();
                // Focus ends on the search button, because this btnSearch.Focus call comes after
                // the earlier focus on cboNinNum.
                pnlCompanies.Enabled = true;
            }
            catch (Exception ex)
            {
            }
        }


        #endregion
        //========================================================================
        #endregion
        #region FillOrders
        //========================================================================
        
        #region function - clearNonExistingOrders
        /// <summary>
        /// This function is called to remove orders that are no longer valid from the orders list (by comparing all of them to the newly fetched data from the server)
        /// </summary>
        /// <param name="existing">List of the SERIAL_NUMBER of previously existing orders (before updating/fetching the data from the server</param>
        /// <param name="newList">List of the SERIAL_NUMBER of the new orders list (just updated)</param>
        /// <returns></returns>
        private List<string> clearNonExistingOrders(List<string> existing, List<string> newList)
        {
            // Returns the serials that remain, in the same order as the items left in lstOrders.
            // Index i in the result therefore matches lstOrders.Items[i], which funFillOrdersDgd
            // relies on. Precondition: existing[i] is the Tag of lstOrders.Items[i].
            List<string> updatedNewList = new List<string>();
            // Walks from the end so that RemoveAt(i) shifts only items already visited and indices
            // still to be visited stay valid. Example: existing [A,B,C] and newList [A,C]. C is
            // kept, giving [C]. B is removed at index 1. A is inserted at the front, giving [A,C],
            // which matches the list view.
            for (int i = existing.Count - 1; i >= 0; i--)
            {
                // Surviving serials go in at the front because the loop runs backwards, which
                // restores the original top-to-bottom order. The Count == 0 branch gives the same
                // result as the Insert.
                if (newList.IndexOf(existing[i]) == -1)
                    lstOrders.Items.RemoveAt(i);
                else if (updatedNewList.Count == 0)
                    updatedNewList.Add(existing[i]);
                else
                    updatedNewList.Insert(0, existing[i]);
            }

            return updatedNewList;
        }
        #endregion

        #region setSharedOrders
        
        /// <summary>
        /// Used to set the currently displayed customer orders so that the various threads are not affected by each other's reordering of the data
        /// </summary>
        /// <param name="orders">Orders list returned from the server</param>
        private void setSharedOrders(XMLOrders orders)
        {
            // Replaces the shared snapshot with a copy of the server reply, so later changes to
            // the caller's object do not reach readers of sharedOrders.
            lock (sharedOrders)
            {
                sharedOrders = (XMLOrders)orders.Copy();
            }
        }
        #endregion

        #region getSharedOrders
        /// <summary>
        /// Used to fetch the currently displayed customer orders so that the various threads are not affected by each other's new orders list returned from the server and therefore ordering of the data
        /// </summary>
        /// <returns>COpy of the currently displayed customer orders</returns>
        private XMLOrders getSharedOrders()
        {
            // Gives each caller its own copy of the snapshot, taken under the same lock as
            // setSharedOrders, so it can be read and reordered without affecting other users of
            // sharedOrders.
            XMLOrders ord = new XMLOrders();
            lock (sharedOrders)
            {
                ord = (XMLOrders)sharedOrders.Copy();
            }

            return ord;
        }
        #endregion
        #region funFillOrdersDgd
        /// <summary>
        /// This function is called when a user switches the orders he/she is viewing
        /// </summary>
        private void funFillOrdersDgd()
        {
            // Refreshes lstOrders for config.strCurrentNIN. It removes rows the server no longer
            // returns, updates the cells of rows whose SL_NO is already shown, and adds rows for
            // new serials. The list view's Tag on each item is the SL_NO and drives all the
            // matching.
            try
            {


                clsOrders ODp = new clsOrders();
                string OrdResult = "";
                ArrayList OCo_ = new ArrayList();
                string ChosenNIN = "";

                ChosenNIN = config.strCurrentNIN;

                // With no customer chosen, nothing is requested and the list is left unchanged.
                if (ChosenNIN == "") return;

                //------------------------------
                if (chkActiveOrders.Checked == true)
                    OCo_ = ODp.GetOrder(config, config.MSG_GET_ORDERS, config.MSG_GET_DAY_TOM_ORDERS, "", "", ChosenNIN, config._VERSION_NUMBER, this._LOGIN_DATE, true);
                else
                    OCo_ = ODp.GetOrder(config, config.MSG_GET_ORDERS, config.MSG_BY_DATE, dateTimePicker1.Value.ToString("yyyy-MM-dd"), "", ChosenNIN, config._VERSION_NUMBER, this._LOGIN_DATE, true);
                
                //------------------------------
                OrdResult = (string)OCo_[0];
                // GetOrder returns an ArrayList whose first element is a result code string and
                // whose second is the XMLOrders data. The data is stored even when the code is
                // "-1".
                setSharedOrders((XMLOrders)OCo_[1]);
                // A "-1" result hides the main form and shows the disconnect dialog modally with
                // the current filter. It then stops the HTTP loop flag, and the form is shown
                // again before the list is filled.
                if (OrdResult == "-1")
                {
                    this.Visible = false;
                    frmDisconnect disc = new frmDisconnect(config, chkActiveOrders.Checked, cboNinNum.SelectedValue.ToString(),dateTimePicker1.Value.ToString("yyyy-MM-dd"),_LOGIN_DATE);
                    disc.ShowDialog();
                    config.HTTP.Runing = false;
                    this.Visible = true;
                    this.Select();
                }
                //------------------------
                XMLOrders Ords = getSharedOrders();
                //------------------------
                lstOrders.BeginUpdate();

                // Serial numbers in the server reply, used to find which existing rows should be
                // removed.
                List<string> contSerNo = new List<string>();
                for (int i = 0; i < Ords.Tables["Orders"].Rows.Count; i++)
                {
                    contSerNo.Add(Ords.Tables["Orders"].Rows[i]["SL_NO"].ToString());
                }

                // Serial numbers currently shown, read from each item's Tag in display order, so
                // their index equals the item index.
                List<string> previousOrders = new List<string>();

                for (int i = 0; i < lstOrders.Items.Count; i++)
                {
                    previousOrders.Add(lstOrders.Items[i].Tag.ToString());
                }

                //Remove orders that are no longer relevant
                previousOrders = clearNonExistingOrders(previousOrders, contSerNo);
                
                //Order List
                for(short i = 0; i < Ords.Tables["Orders"].Rows.Count; i++) 
                {
                    // Set when an existing row was updated, so the add branch below is skipped for
                    // that serial.
                    bool UpdateOnly = false;
                    DataRow row = Ords.Tables["Orders"].Rows[i];
                    string currentSerNo = row["SL_NO"].ToString();
                    // After clearNonExistingOrders this index is also the position in
                    // lstOrders.Items, which is why the item is taken directly by it. Serials
                    // added in this pass are not in previousOrders.
                    int currentOrderIndex = previousOrders.IndexOf(currentSerNo);
                    
                    //Order Already exists
                    if (currentOrderIndex != -1)
                    {
                        
                        ListViewItem currentOrder = lstOrders.Items[currentOrderIndex];

                        // Each cell is found by the Index of the named column. The cell is written
                        // only when its text differs from the server value, so columns missing
                        // from lstOrders would throw here and be caught below.
                        if (currentOrder.SubItems[lstOrders.Columns["RemShares"].Index].Text != row["RemShrs"].ToString())
                            currentOrder.SubItems[lstOrders.Columns["RemShares"].Index].Text = int.Parse(row["RemShrs"].ToString()).ToString("###,###,##0");

                        if (currentOrder.SubItems[lstOrders.Columns["ExecShares"].Index].Text != row["ExeShrs"].ToString())
                            currentOrder.SubItems[lstOrders.Columns["ExecShares"].Index].Text = int.Parse(row["ExeShrs"].ToString()).ToString("###,###,##0");

                        if (currentOrder.SubItems[lstOrders.Columns["Status"].Index].Text != row["StateDesc"].ToString())
                            currentOrder.SubItems[lstOrders.Columns["Status"].Index].Text = row["StateDesc"].ToString();
                        // The expiration cell depends on validity: "0" or "DC" shows the order
                        // date; "6" shows the expiration date, changed from dd-MM-yyyy to
                        // dd/MM/yyyy; any other value shows "-".
                        if (row["OrderValidity"].ToString() == "0" || row["OrderValidity"].ToString() == "DC")
                        {
                            if (currentOrder.SubItems[lstOrders.Columns["ExpirationDateTime"].Index].Text != row["OrdDate"].ToString())
                                currentOrder.SubItems[lstOrders.Columns["ExpirationDateTime"].Index].Text = row["OrdDate"].ToString();
                        }
                        else if (row["OrderValidity"].ToString() == "6")
                        {
                            if (currentOrder.SubItems[lstOrders.Columns["ExpirationDateTime"].Index].Text != row["ExpirationDateTime"].ToString().Replace("-", "/"))
                                currentOrder.SubItems[lstOrders.Columns["ExpirationDateTime"].Index].Text = DateTime.ParseExact(row["ExpirationDateTime"].ToString(), "dd-MM-yyyy",
                                                    new CultureInfo("ar-QA")).ToString("dd/MM/yyyy");
                        }
                        else
                        {
                            if (currentOrder.SubItems[lstOrders.Columns["ExpirationDateTime"].Index].Text != row["ExpirationDateTime"].ToString())
                                currentOrder.SubItems[lstOrders.Columns["ExpirationDateTime"].Index].Text = "-";
                        }

                        if (currentOrder.SubItems[lstOrders.Columns["Time"].Index].Text != row["EntryTime"].ToString())
                            currentOrder.SubItems[lstOrders.Columns["Time"].Index].Text = row["EntryTime"].ToString();

                        double ExsistingShares = System.Convert.ToDouble(row["ExeShrs"]);
                        string ExsistingState = row["Status"].ToString();
                        double ExsistingSharesNo = System.Convert.ToDouble(row["ShrsNo"]);
                        double ExsistingAvgPrice = System.Convert.ToDouble(row["AvgPrice"]);
                        double ExsistingShrPrice = System.Convert.ToDouble(row["ShrPrc"]);
                        Double ExsistingShrStopPrice = System.Convert.ToDouble(row["StopPrice"]);
                        String ExsistingFixType = row["FixType"].ToString();

                        // A non-empty FixType of "1" to "4" picks the market, limit, stop-loss or
                        // stop-limit label. Any other non-empty value leaves the cell as it is. An
                        // empty FixType falls back to MarketPrice: "Y" means market, anything else
                        // means limit.
                        if (ExsistingFixType != null && ExsistingFixType != "")
                        {
                            switch (ExsistingFixType)
                            {
                                case "1":
                                    currentOrder.SubItems[lstOrders.Columns["FixTypeDesc"].Index].Text = config.OutLangData("CBOMarketOrder");
                                   break;
                                case "2":
                                    currentOrder.SubItems[lstOrders.Columns["FixTypeDesc"].Index].Text = config.OutLangData("CBOLimitOrder");
                                    break;
                                case "3":
                                    currentOrder.SubItems[lstOrders.Columns["FixTypeDesc"].Index].Text = config.OutLangData("CBOStopLossOrder");
                                    break;
                                case "4":
                                    currentOrder.SubItems[lstOrders.Columns["FixTypeDesc"].Index].Text = config.OutLangData("CBOStopLimitOrder");
                                    break; 
                            }
                        }
                        else if (row["MarketPrice"].ToString().ToUpper() == "Y")
                        {
                            currentOrder.SubItems[lstOrders.Columns["FixTypeDesc"].Index].Text = config.OutLangData("CBOMarketOrder");
                        }
                        else
                        {
                            currentOrder.SubItems[lstOrders.Columns["FixTypeDesc"].Index].Text = config.OutLangData("CBOLimitOrder");
                        }

                        // The Price cell is rewritten when it differs from the price that should
                        // show. Fully executed orders, cancelled orders with some executions, and
                        // orders whose status contains "CLO" with some executions show the average
                        // fill price. Other orders show the order price. Cancelled orders with no
                        // executions are always rewritten.
                        if ((ExsistingShares == ExsistingSharesNo && currentOrder.SubItems[lstOrders.Columns["Price"].Index].Text != ExsistingAvgPrice.ToString())
                            || (ExsistingState == "CAN" && ExsistingShares > 0 && currentOrder.SubItems[lstOrders.Columns["Price"].Index].Text != ExsistingAvgPrice.ToString())
                            || (ExsistingState.IndexOf("CLO") != -1 && ExsistingShares > 0 && currentOrder.SubItems[lstOrders.Columns["Price"].Index].Text != ExsistingAvgPrice.ToString())
                            || (ExsistingShares != ExsistingSharesNo && ExsistingState != "CAN" && ExsistingState.IndexOf("CLO") == -1 && currentOrder.SubItems[lstOrders.Columns["Price"].Index].Text != ExsistingShrPrice.ToString())
                            || (ExsistingState == "CAN" && ExsistingShares == 0))
                        {

                            // A share price of "-1" or a MarketPrice of "Y" shows the localized
                            // market-price text. Otherwise prices of 1 or more get two decimals
                            // (1234.5 gives "1,234.50"), and prices below 1 get up to three (0.125
                            // gives "0.125").
                            if (row["ShrPrc"].ToString() == "-1" || row["MarketPrice"].ToString().ToUpper() == "Y")
                                currentOrder.SubItems[lstOrders.Columns["Price"].Index].Text = config.OutLangData("MarketPrice");
                            else if (ExsistingShares == ExsistingSharesNo)
                                if (ExsistingAvgPrice >= 1)
                                    currentOrder.SubItems[lstOrders.Columns["Price"].Index].Text = ExsistingAvgPrice.ToString("###,###,##0.00");
                                else
                                    currentOrder.SubItems[lstOrders.Columns["Price"].Index].Text = ExsistingAvgPrice.ToString("###,###,##0.00#");
                            else if (ExsistingState == "CAN" && ExsistingShares > 0)
                                if (ExsistingAvgPrice >= 1)
                                    currentOrder.SubItems[lstOrders.Columns["Price"].Index].Text = ExsistingAvgPrice.ToString("###,###,##0.00");
                                else
                                    currentOrder.SubItems[lstOrders.Columns["Price"].Index].Text = ExsistingAvgPrice.ToString("###,###,##0.00#"); 
                            else if (ExsistingState.IndexOf("CLO") != -1 && ExsistingShares > 0)
                                if (ExsistingAvgPrice >= 1)
                                    currentOrder.SubItems[lstOrders.Columns["Price"].Index].Text = ExsistingAvgPrice.ToString("###,###,##0.00");
                                else
                                    currentOrder.SubItems[lstOrders.Columns["Price"].Index].Text = ExsistingAvgPrice.ToString("###,###,##0.00#"); 
                            else
                                if (ExsistingShrPrice >= 1)
                                    currentOrder.SubItems[lstOrders.Columns["Price"].Index].Text = ExsistingShrPrice.ToString("###,###,##0.00");
                                else
                                    currentOrder.SubItems[lstOrders.Columns["Price"].Index].Text = ExsistingShrPrice.ToString("###,###,##0.00#"); 
                                    
                        }

                        // The "###,###,###" format has no zero placeholder, so a share count of 0
                        // is shown as an empty cell, while 1500 shows as "1,500".
                        if (currentOrder.SubItems[lstOrders.Columns["SharesNo"].Index].Text != row["ShrsNo"].ToString())
                            currentOrder.SubItems[lstOrders.Columns["SharesNo"].Index].Text = int.Parse(row["ShrsNo"].ToString()).ToString("###,###,###");

                        if (currentOrder.SubItems[lstOrders.Columns["Type"].Index].Text != row["OrdType"].ToString())
                            currentOrder.SubItems[lstOrders.Columns["Type"].Index].Text = row["OrdType"].ToString();

                        if (currentOrder.SubItems[lstOrders.Columns["OrderValidityDesc"].Index].Text != row["OrderValidityDesc"].ToString())
                            currentOrder.SubItems[lstOrders.Columns["OrderValidityDesc"].Index].Text = row["OrderValidityDesc"].ToString();

                        if (currentOrder.SubItems[lstOrders.Columns["OrderValidity"].Index].Text != row["OrderValidity"].ToString())
                            currentOrder.SubItems[lstOrders.Columns["OrderValidity"].Index].Text = row["OrderValidity"].ToString();

                        // If no column is named DisclosedVolume, the column whose Tag is
                        // "DisclosedVolume" is found from the right and given that Name. Later
                        // refreshes can then use the name lookup. If no such column exists, the
                        // cell is left alone.
                        if (lstOrders.Columns["DisclosedVolume"] != null)
                        {
                            if (currentOrder.SubItems[lstOrders.Columns["DisclosedVolume"].Index].Text != row["DisclosedVolume"].ToString())
                                currentOrder.SubItems[lstOrders.Columns["DisclosedVolume"].Index].Text = row["DisclosedVolume"].ToString();
                        }
                        else
                        {
                            bool columnFound = false;
                            int columnIndex = -1;
                            for (int c = lstOrders.Columns.Count - 1; c >= 0 && !columnFound; c--)
                            {
                                if (lstOrders.Columns[c].Tag != null && lstOrders.Columns[c].Tag.ToString() == "DisclosedVolume")
                                {
                                    lstOrders.Columns[c].Name = "DisclosedVolume";
                                    columnIndex = c;
                                    columnFound = true;
                                }
                            }
                            if (columnIndex != -1)
                            {
                                if (columnFound && currentOrder.SubItems[columnIndex].Text != row["DisclosedVolume"].ToString())
                                    currentOrder.SubItems[columnIndex].Text = row["DisclosedVolume"].ToString();
                            }
                        }

                        try
                        {
                            DateTime expirationDate = DateTime.ParseExact(row["ExpirationDateTime"].ToString(), "dd-MM-yyyy",
                                                new CultureInfo("ar-QA"));
                            string expirationText = expirationDate.ToString("dd/MM/yyyy");
                            // The subitem named ExpirationDateTime is the cell built by the add
                            // branch below. The cell is cleared when the date is empty or cannot
                            // be parsed.
                            if (currentOrder.SubItems["ExpirationDateTime"].Text != expirationText)
                                currentOrder.SubItems["ExpirationDateTime"].Text = expirationText;
                        }
                        catch
                        {
                            currentOrder.SubItems["ExpirationDateTime"].Text = "";
                        }

                        // Language 2 shows the company code as the symbol; other languages show
                        // the Arabic code, the same choice the add branch makes.
                        if (config.CurrentLanguage == 2)
                        {
                            if (currentOrder.SubItems[lstOrders.Columns["Symbol"].Index].Text != row["CmpCode"].ToString())
                                currentOrder.SubItems[lstOrders.Columns["Symbol"].Index].Text = row["CmpCode"].ToString();
                        }
                        else
                        {
                            if (currentOrder.SubItems[lstOrders.Columns["Symbol"].Index].Text != row["ArbCode"].ToString())
                                currentOrder.SubItems[lstOrders.Columns["Symbol"].Index].Text = row["ArbCode"].ToString();
                        }
                        if (currentOrder.SubItems[lstOrders.Columns["FixType"].Index].Text != row["FixType"].ToString())
                            currentOrder.SubItems[lstOrders.Columns["FixType"].Index].Text = row["FixType"].ToString();

                        if (currentOrder.SubItems[lstOrders.Columns["StopPrice"].Index].Text != row["StopPrice"].ToString())
                            currentOrder.SubItems[lstOrders.Columns["StopPrice"].Index].Text = row["StopPrice"].ToString();
                        

                        string orderState = row["StateDesc"].ToString();

                        // A status containing "CAN" in any case, or the Arabic text checked here,
                        // turns the row red.
                        if (orderState.ToUpper().IndexOf("CAN") >= 0 || orderState.IndexOf("ملغ") >= 0)
                        {
                            currentOrder.BackColor = System.Drawing.Color.Red;
                        }

                        UpdateOnly = true;
                        // The newest server row is stored on the DataRow subitem, so code that
                        // reads that Tag sees the refreshed values.
                        currentOrder.SubItems["DataRow"].Tag = row;
                    }


                    //Add a new order
                    //if Ord NOT Exists add the new order to the tabel
                    if (UpdateOnly == false)
                    {
                        // Records every serial added to the list in config.ordersSLNO.
                        config.ordersSLNO.Add(currentSerNo);
                        ListViewItem lsvItem = new ListViewItem(row["Name"].ToString());
                        // The Tag holds SL_NO; it is what previousOrders is built from on the next
                        // refresh, so the Tag must stay set.
                        lsvItem.Tag = currentSerNo;

                        // The order of SubItems.Add calls sets the column positions. The update
                        // branch finds the expiration date by its subitem name.
                        lsvItem.SubItems.Add(int.Parse(row["RemShrs"].ToString()).ToString("###,###,##0"));
                        lsvItem.SubItems[lsvItem.SubItems.Count - 1].Name = "RemShares";

                        lsvItem.SubItems.Add(int.Parse(row["ExeShrs"].ToString()).ToString("###,###,##0"));
                        lsvItem.SubItems[lsvItem.SubItems.Count - 1].Name = "ExecShares";

                        lsvItem.SubItems.Add(row["StateDesc"].ToString());
                        lsvItem.SubItems[lsvItem.SubItems.Count - 1].Name = "Status";

                        // This unnamed cell follows the same validity rule as the update branch:
                        // order date, reformatted expiration date, or "-".
                        if (row["OrderValidity"].ToString() == "0" || row["OrderValidity"].ToString() == "DC")
                        {
                            lsvItem.SubItems.Add(row["OrdDate"].ToString());
                        }
                        else if (row["OrderValidity"].ToString() == "6")
                        {
                            lsvItem.SubItems.Add(DateTime.ParseExact(row["ExpirationDateTime"].ToString(), "dd-MM-yyyy",
                                                new CultureInfo("ar-QA")).ToString("dd/MM/yyyy"));
                        }
                        else
                        {
                            lsvItem.SubItems.Add("-");
                        }

                        lsvItem.SubItems.Add(row["EntryTime"].ToString());

                        lsvItem.SubItems.Add(row["OrderValidityDesc"].ToString());

                        // The price rule matches the update branch. Here AvgPrice is replaced by
                        // "0" only when the row value is null.
                        if (row["ShrPrc"].ToString() == "-1" || row["MarketPrice"].ToString().ToUpper() == "Y")
                        {
                            lsvItem.SubItems.Add(config.OutLangData("MarketPrice"));
                        }
                        else
                        {
                            double ExsistingShares = System.Convert.ToDouble(row["ExeShrs"]);
                            string ExsistingState = row["Status"].ToString();
                            double ExsistingSharesNo = System.Convert.ToDouble(row["ShrsNo"]);
                            double ExsistingAvgPrice = System.Convert.ToDouble((row["AvgPrice"] == null ? "0" : row["AvgPrice"]));
                            double ExsistingShrPrice = System.Convert.ToDouble(row["ShrPrc"]);

                            if (ExsistingShares == ExsistingSharesNo)
                                if (ExsistingAvgPrice >= 1)
                                    lsvItem.SubItems.Add(ExsistingAvgPrice.ToString("###,###,##0.00"));
                                else
                                    lsvItem.SubItems.Add(ExsistingAvgPrice.ToString("###,###,##0.00#"));
                            else if (ExsistingState == "CAN" && ExsistingShares > 0)
                                if (ExsistingAvgPrice >= 1)
                                    lsvItem.SubItems.Add(ExsistingAvgPrice.ToString("###,###,##0.00"));
                                else
                                    lsvItem.SubItems.Add(ExsistingAvgPrice.ToString("###,###,##0.00#"));
                            else if (ExsistingState.IndexOf("CLO") != -1 && ExsistingShares > 0)
                                if (ExsistingAvgPrice >= 1)
                                    lsvItem.SubItems.Add(ExsistingAvgPrice.ToString("###,###,##0.00"));
                                else
                                    lsvItem.SubItems.Add(ExsistingAvgPrice.ToString("###,###,##0.00#"));
                            else
                                if (ExsistingShrPrice >= 1)
                                    lsvItem.SubItems.Add(ExsistingShrPrice.ToString("###,###,##0.00"));
                                else
                                    lsvItem.SubItems.Add(ExsistingShrPrice.ToString("###,###,##0.00#"));
                                
                        }

                        // Names the Price cell, whichever branch above added it, so the update
                        // branch and other code can find it by name.
                        lsvItem.SubItems[lsvItem.SubItems.Count - 1].Name = "Price";

                        // As in the update branch, a share count of 0 gives an empty cell under
                        // this format.
                        lsvItem.SubItems.Add(int.Parse(row["ShrsNo"].ToString()).ToString("###,###,###"));
                        if (config.CurrentLanguage == 2)
                        {
                            lsvItem.SubItems.Add(row["CmpCode"].ToString());
                        }
                        else
                        {
                            lsvItem.SubItems.Add(row["ArbCode"].ToString());
                        }
                        lsvItem.SubItems[lsvItem.SubItems.Count - 1].Name = "Symbol";

                        lsvItem.SubItems.Add(row["OrdType"].ToString());
                        lsvItem.SubItems[lsvItem.SubItems.Count - 1].Name = "Type";

                        // Stores SL_NO, NIN and the order name as named cells, so they can be read
                        // back by name without using the column layout.
                        lsvItem.SubItems.Add(row["SL_NO"].ToString());
                        lsvItem.SubItems[lsvItem.SubItems.Count - 1].Name = "Sl_No";

                        lsvItem.SubItems.Add(row["NIN"].ToString());
                        lsvItem.SubItems[lsvItem.SubItems.Count - 1].Name = "NIN";

                        lsvItem.SubItems.Add(row["Name"].ToString());
                        lsvItem.SubItems[lsvItem.SubItems.Count - 1].Name = "OrdName";

                        lsvItem.SubItems.Add(row["OrderValidity"].ToString());
                        lsvItem.SubItems[lsvItem.SubItems.Count - 1].Name = "OrderValidity";

                        lsvItem.SubItems.Add(row["FixType"].ToString());
                        lsvItem.SubItems[lsvItem.SubItems.Count - 1].Name = "FixType";
                        
                        Double ExsistingShrStopPrice= System.Convert.ToDouble(row["StopPrice"]);

                        String ExsistingFixType = row["FixType"].ToString();
                        string fixType = "";
                        // Uses the same fix-type label mapping as the update branch. Here an
                        // unknown non-empty value gives an empty label.
                        if (ExsistingFixType != null && ExsistingFixType != "")
                        {
                            switch (ExsistingFixType)
                            {
                                case "1":
                                    fixType = config.OutLangData("CBOMarketOrder");
                                    break;
                                case "2":
                                    fixType = config.OutLangData("CBOLimitOrder");
                                    break;
                                case "3":
                                    fixType = config.OutLangData("CBOStopLossOrder");
                                    break;
                                case "4":
                                    fixType = config.OutLangData("CBOStopLimitOrder");
                                    break;
                            }
                        }
                        else if (row["MarketPrice"].ToString().ToUpper() == "Y")
                        {
                            fixType = config.OutLangData("CBOMarketOrder");
                        }
                        else
                        {
                            fixType = config.OutLangData("CBOLimitOrder");
                        }

                        lsvItem.SubItems.Add(fixType);
                        lsvItem.SubItems[lsvItem.SubItems.Count - 1].Name = "FixTypeDesc";
                        
                        lsvItem.SubItems.Add(row["StopPrice"].ToString());
                        lsvItem.SubItems[lsvItem.SubItems.Count - 1].Name = "StopPrice";
                        
                        // This named cell is what the update branch looks for as
                        // ExpirationDateTime. An empty or unparsable date leaves it blank, so the
                        // cell always exists.
                        if (row["ExpirationDateTime"].ToString() != "")
                        {
                            try
                            {
                                lsvItem.SubItems.Add(DateTime.ParseExact(row["ExpirationDateTime"].ToString(), "dd-MM-yyyy",
                                                    new CultureInfo("ar-QA")).ToString("dd/MM/yyyy"));
                            }
                            catch
                            {
                                lsvItem.SubItems.Add("");
                            }
                        }
                        else
                        {
                            lsvItem.SubItems.Add("");
                        }
                        lsvItem.SubItems[lsvItem.SubItems.Count - 1].Name = "ExpirationDateTime";

                        // The Tag on this cell matches the Tag the update branch searches for
                        // among the columns when no column has the DisclosedVolume name.
                        lsvItem.SubItems.Add(row["DisclosedVolume"].ToString());
                        lsvItem.SubItems[lsvItem.SubItems.Count - 1].Name = "DisclosedVolume";
                        lsvItem.SubItems[lsvItem.SubItems.Count - 1].Tag = "DisclosedVolume";
                        //=================================


                        if (row["OrdType"].ToString().LastIndexOf("ب") > -1 || row["OrdType"].ToString().LastIndexOf("S") > -1)
                            //#FFE0C0
                            lsvItem.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
                        else
                            lsvItem.BackColor = System.Drawing.Color.Lavender;

                        // Red for cancelled orders is applied after the type colour, so it takes
                        // precedence over both the orange and the lavender.
                        string orderState = row["StateDesc"].ToString();

                        if (orderState.ToUpper().IndexOf("CAN") >= 0 || orderState.IndexOf("ملغ") >= 0)
                        {
                            lsvItem.BackColor = System.Drawing.Color.Red;
                        }


                        lstOrders.Items.Add(lsvItem);
                        // The DataRow cell is added as the last subitem, after the item is already
                        // in the list. It holds the raw server row in its Tag and the literal text
                        // "DataRow".
                        ListViewItem.ListViewSubItem LVIRow = lsvItem.SubItems.Add("DataRow");
                        LVIRow.Name = "DataRow";
                        LVIRow.Tag = row;
                    }


                }

                // Matches the BeginUpdate above, so the list view repaints once with all changes.
                lstOrders.EndUpdate();
                // The first tab's title shows the name of the customer whose orders are listed.
                tabControl1.TabPages[0].Text = config.OutLangData("TabPage1") + " - " + config.strCurrentNINName;
            }
            catch (Exception ex)
            {
                // Any error during the refresh is shown with its stack trace, and the list view
                // is allowed to repaint again.
                lstOrders.EndUpdate();
                MessageBox.Show(ex.Message + "\n\r" + ex.StackTrace);
            }
        }
        #endregion

        //========================================================================
        #endregion
    }
}
