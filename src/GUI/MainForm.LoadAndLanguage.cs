/*
 * Handles the main trading form's price checks on the order panel, the order-validity list,
 * language texts, form start-up, the five-entry favourites list and the timers that refresh
 * prices, orders and market status. Main_Load returns at once when the user is not logged in.
 * Otherwise it sets the language, fills the companies grid and validity list, restores the price
 * colour style from the registry, starts the price and order timers and then loads the favourites.
 * Favourites live in a text file named after the current NIN in the startup folder. loadFavourites
 * reads that file into favList and lstSharesInfo, and refreshFavourites writes the list's column 9
 * back to the file. Sending an order and the timed balance refresh both read _SERIAL_NUMBER: when
 * it is empty the panel holds a new order, otherwise an existing one being edited.
 */
using System;
using System.IO;
using System.Threading;
using System.Diagnostics;
using System.Resources;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Text.RegularExpressions;
using System.Linq;
using Microsoft.Win32;
using Garvevio.Common;
using Garvevio.BAL;
using System.Resources;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using log4net;

namespace Garvevio.GUI
{
	public partial class MainForm : System.Windows.Forms.Form
	{

        #region Methods
        /// <summary>
        /// Reformats the price control's text to the precision that checkPriceFractionLength
        /// reports in EvaluationResult. A result of "2" selects NumericTwoDecimal, and any other
        /// number selects threeDecimalFormats. Empty text is left alone. If a parse fails, either
        /// of the precision or of the price, the error is logged and the text stays as the user
        /// typed it.
        /// </summary>
        private void DoRoundingThePrice(CoolSoft.UI.NumericUpDownEx prcControl)
        {
            string originalPrice =prcControl.Text;
            try
            {
                if (!string.IsNullOrEmpty(originalPrice))
                {
                    // The precision comes back as a string and must parse as an integer, so a
                    // non-numeric result lands in the catch below.
                    ExpressionEvalResult precResult = checkPriceFractionLength(originalPrice);
                    int prcPrecision = int.Parse(precResult.EvaluationResult);
                    prcControl.Text = decimal.Parse(originalPrice).ToString((prcPrecision == 2 ? clsServiceCaller.NumericTwoDecimal : clsServiceCaller.threeDecimalFormats));
                }

            }
            catch (Exception ex)
            {
                Logger.Debug("Error roundingPrice:" + originalPrice);
                Logger.Error(ex.Message + Environment.NewLine + ex.StackTrace);
            }

        }        
        /// <summary>
        /// Checks the entered price against the limits shown in lblLimitUp and lblLimitDown, and
        /// only then rounds it and recalculates the order prices. Any rejection shows MSG26 and
        /// returns before DoRoundingThePrice and funCalculateOrderPrices, so the rejected value is
        /// left unrounded and the totals are not updated. Nothing runs at all while executeLeave is
        /// false.
        /// </summary>
        private void priceLeave()
        {
            if (!executeLeave)
            {
                return;
            }
            string prcMax = lblLimitUp.Text;
            string prcMin = lblLimitDown.Text;
            // Limits apply only when both labels have text and the price type is neither market
            // nor stop-loss. Those two types skip straight to rounding.
            if ((prcMax != "") && (prcMin != "")
                && (cboPriceType.SelectedIndex != (int)Garvevio.Common.clsServiceCaller.e_PriceOrderTypes.MARKET_ORDER)
                && (cboPriceType.SelectedIndex != (int)Garvevio.Common.clsServiceCaller.e_PriceOrderTypes.STOPLOSS_ORDER))
            {
                // The labels count as numeric when their first character is a digit. Above the
                // upper limit, the company row decides: NoLimit "N" or a missing row rejects the
                // price, and any other NoLimit value lets the price through to the lower-limit
                // check. For example, with limits 10.00 and 8.00 and NoLimit "Y", a price of 10.50
                // passes both checks.
                if (char.IsNumber(prcMax, 0) && (cboPrice.Value > decimal.Parse(prcMax)))
                {
                    DataRow compDetails= getCompanyRow(cboSymbel.Text);
                    if (compDetails != null)
                    {
                        string marketNoLimit=compDetails["NoLimit"].ToString();
                        Logger.Debug("Company:" + cboSymbel.Text + ", marketNoLimit=" + marketNoLimit);
                        if (marketNoLimit == "N")
                        {
                            MessageBox.Show(config.OutLangData("MSG26"));
                            return;
                        }
                    }
                    else
                    {
                        Logger.Debug("Company:" + cboSymbel.Text + " is null");
                        MessageBox.Show(config.OutLangData("MSG26"));
                        return;
                    }
                }
                
                // The lower limit has no company exception: any price below it is rejected.
                if (char.IsNumber(prcMin, 0) && (cboPrice.Value < decimal.Parse(prcMin)))
                {
                    MessageBox.Show(config.OutLangData("MSG26"));
                    return;
                }
            }
            DoRoundingThePrice(cboPrice);
            funCalculateOrderPrices();
        }
        #endregion

        #region Event Handlers

        private void cboPrice_ValueChanged(object sender, System.EventArgs e)
        {
            priceValueChanged();
        }

        /// <summary>
        /// Value "6" is the GTD row built in PopulateOrderValidtyList, the only choice that needs
        /// an end date. The picker is shown and set to one day after the server date, the same
        /// earliest date Main_Load gives it as MinDate. Every other choice hides the date controls.
        /// </summary>
        private void cbOrderValidity_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The cast holds because the combo box is bound to a DataTable, so each item is a
            // DataRowView.
            DataRowView row = (DataRowView)cbOrderValidity.SelectedItem;
            if (row["Value"].ToString()=="6")
            {
                lblExpirationDate.Visible = true;
                dtpExpirationDate.Visible = true;
                dtpExpirationDate.Value = ServerDate.AddDays(1);
                dtpExpirationDate.Update();
            }
            else
            {
                lblExpirationDate.Visible = false;
                dtpExpirationDate.Visible = false;
            }
        }

        private void btnButAllAmount_Click(object sender, System.EventArgs e)
        {
            funChkAllBalance();
            // The flag records the checkbox state as it stands after funChkAllBalance has run.
            buyByAllBalance = chkBuyAllBalance.Checked;
        }

        private void btnSend_Click(object sender, System.EventArgs e)
        {
            saveOrder();            
        }

        private void btnOrderExit_Click(object sender, System.EventArgs e)
        {
            // The exit button does not close anything; it starts a fresh order through
            // funNewOrder.
            funNewOrder();
        }

        private void dgdCompanies_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The grid shares its position with cboSymbel, which starts with no selection: a
            // click on the row already current (the first) would otherwise select nothing.
            int row = dgdCompanies.HitTest(e.X, e.Y).RowIndex;
            // HitTest reports RowIndex -1 for clicks on headers or empty grid space, and those are
            // ignored.
            if (row >= 0)
                funSelectCompany(row);
        }
        

        #endregion

        #region Populating Controls
        /// <summary>
        /// Builds the validity choices as an in-memory table with localized names and the value
        /// codes 0 (DC), 1 (GTC) and 6 (GTD). setLanguage later renames items 0 to 2 by position,
        /// and cbOrderValidity_SelectedIndexChanged tests for "6", so the row order and codes must
        /// stay as they are. The default selection is DC, which keeps the expiration date hidden.
        /// </summary>
        private void PopulateOrderValidtyList()
        {
            // Create orders validity types datasource
            DataTable orderValidtys = new DataTable();
            orderValidtys.Columns.Add("Name");
            orderValidtys.Columns.Add("Value");

            orderValidtys.Rows.Add(orderValidtys.NewRow());
            orderValidtys.Rows.Add(orderValidtys.NewRow());
            orderValidtys.Rows.Add(orderValidtys.NewRow());
            orderValidtys.Rows[0]["Name"] = config.OutLangData("DC");
            orderValidtys.Rows[0]["Value"] = "0";
            orderValidtys.Rows[1]["Name"] = config.OutLangData("GTC");
            orderValidtys.Rows[1]["Value"] = "1";
            orderValidtys.Rows[2]["Name"] = config.OutLangData("GTD");
            orderValidtys.Rows[2]["Value"] = "6";
            cbOrderValidity.DataSource = orderValidtys;
            cbOrderValidity.DisplayMember = "Name";
            cbOrderValidity.ValueMember = "Value";
            cbOrderValidity.SelectedIndex = 0;
        }
        #endregion

        #region Language
        /// <summary>
        /// Retitles the form and relabels tooltips, combo items, grid and list headers, toolbar
        /// buttons, menus and status panels from config.OutLangData. It runs only when
        /// CurrentLanguage is above zero. The whole body sits in one try with an empty catch. A
        /// missing login table or column therefore stops the relabelling at that point, and the
        /// remaining controls keep their old texts.
        /// </summary>
        private void setLanguage()
        {
            if (config.CurrentLanguage>0)
            {
            try
            {
                string invType = config.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"].ToString();
                // The investor type is compared in lower case. Brokers and credit brokers get the
                // broker title; every other type gets the plain one.
                if ((invType.ToLower() == "broker") || (invType.ToLower() == "credit_broker"))
                {
                    this.Text = config.OutLangData("frmMain_Broker");
                }
                else
                {
                    this.Text = config.OutLangData("frmMain");
                }
                toolTip1.SetToolTip(pictureBox1, config.OutLangData("ToolTibWebSite"));
                toolTip1.SetToolTip(btnCancelOrder, config.OutLangData("ToolTibCancelOrder"));
                toolTip1.SetToolTip(btnMultyOrder, config.OutLangData("ToolTibMultiOrder"));
                toolTip1.SetToolTip(btnSearch, config.OutLangData("ToolTibNewOrder"));
                toolTip1.SetToolTip(btnSend, config.OutLangData("ToolTibSendOrder"));
                toolTip1.SetToolTip(btnAutoHideOrdersU, config.OutLangData("btnAutoHideOrdersTolTibbig"));
                toolTip1.SetToolTip(btnAutoHideOrdersD, config.OutLangData("btnAutoHideOrdersTolTibSmal"));
                
                // The price types are re-added in a fixed order: limit, market, stop-loss,
                // stop-limit. priceLeave compares SelectedIndex with e_PriceOrderTypes values, so
                // this order decides which entries those checks match. Clearing the text
                // afterwards leaves no type shown.
                cboPriceType.Items.Clear();
                cboPriceType.Items.Add(config.OutLangData("CBOLimitOrder"));
                cboPriceType.Items.Add(config.OutLangData("CBOMarketOrder"));
                cboPriceType.Items.Add(config.OutLangData("CBOStopLossOrder"));
                cboPriceType.Items.Add(config.OutLangData("CBOStopLimitOrder"));
                rdoGTC.Text = config.OutLangData("GTC");
                rdoDC.Text = config.OutLangData("DC");
                cboPriceType.Text = "";

                toolTip1.SetToolTip(chkBtnThreeClrs, config.OutLangData("PriceColorStyleThree"));
                toolTip1.SetToolTip(chkBtnTwoClrs, config.OutLangData("PriceColorStyleTwo"));


                // Matching columns in the two order grids (the clm and clmCustomer pairs) share
                // one language key each, so both grids show the same heading.
                clmRemShares.HeaderText = config.OutLangData("columnHeader1");
                clmCustomerOrderRemShares.HeaderText = config.OutLangData("columnHeader1");
                clmExecShares.HeaderText = config.OutLangData("columnHeader2");
                clmCustomerOrderExecShares.HeaderText = config.OutLangData("columnHeader2");
                clmOrderStatus.HeaderText = config.OutLangData("columnHeader3");
                clmCustomerOrderStatus.HeaderText = config.OutLangData("columnHeader3");
                clmOrderDate.HeaderText = config.OutLangData("columnHeader4");
                clmCustomerOrderValidity.HeaderText = config.OutLangData("columnHeader4");
                clmOrderTime.HeaderText = config.OutLangData("columnHeader5");
                clmOrderValidity.HeaderText = config.OutLangData("lblValidity");
                clmSharesCount.HeaderText = config.OutLangData("columnHeader7");
                clmPrice.HeaderText = config.OutLangData("columnHeader6");
                clmSLNO.HeaderText = config.OutLangData("columnHeader10");
                clmOrderType.HeaderText = config.OutLangData("columnHeader9");
                clmShare.HeaderText = config.OutLangData("columnHeader8");
                clmPriceType.HeaderText = config.OutLangData("FixPriceTypeHeader");
                clmCustomerPriceType.HeaderText = config.OutLangData("FixPriceTypeHeader");
                clmCustomerTime.HeaderText = config.OutLangData("columnHeader29");
                clmCustomerPrice.HeaderText = config.OutLangData("columnHeader30");
                clmCustomerShrsNo.HeaderText = config.OutLangData("columnHeader31");
                clmCustomerShare.HeaderText = config.OutLangData("columnHeader32");
                clmCustomerOrderType.HeaderText = config.OutLangData("columnHeader33");
                clmCustomerSLNO.HeaderText = config.OutLangData("columnHeader34");
                clmCustomerNo.HeaderText = config.OutLangData("columnHeader35");
                clmCustomerOrderCustomerName.HeaderText = config.OutLangData("columnHeader36");
                clmStopPrice.HeaderText = config.OutLangData("StopPriceHeader");
                clmCustomerStopPrice.HeaderText = config.OutLangData("StopPriceHeader");

                this.columnHeader45.Text = config.OutLangData("columnHeader45");
                this.columnHeader41.Text = config.OutLangData("columnHeader41");
                this.columnHeader44.Text = config.OutLangData("columnHeader44");
                this.columnHeader43.Text = config.OutLangData("columnHeader43");
                this.columnHeader42.Text = config.OutLangData("columnHeader42");
                this.columnHeader40.Text = config.OutLangData("columnHeader40");
                this.columnHeader39.Text = config.OutLangData("columnHeader39");
                this.columnHeader38.Text = config.OutLangData("columnHeader38");
                this.columnHeader13.Text = config.OutLangData("columnHeader13");
                this.columnHeader14.Text = config.OutLangData("columnHeader14");
                // columnHeader16, 19 and 22 reuse the keys of columnHeader13, and 17, 20 and 23
                // reuse those of columnHeader14.
                this.columnHeader16.Text = config.OutLangData("columnHeader13");
                this.columnHeader17.Text = config.OutLangData("columnHeader14");
                this.columnHeader19.Text = config.OutLangData("columnHeader13");
                this.columnHeader20.Text = config.OutLangData("columnHeader14");
                this.columnHeader22.Text = config.OutLangData("columnHeader13");
                this.columnHeader23.Text = config.OutLangData("columnHeader14");
                this.tlbBills.Text = config.OutLangData("toolBarButton1");
                this.tlbAccStmnt.Text = config.OutLangData("toolBarButton3");
                this.tlbOperation.Text = config.OutLangData("OperationalStatement");
                this.tlbCustomerTrades.Text = config.OutLangData("TodayFinished");
                this.tlbTodayOrders.Text = config.OutLangData("TodayOrders");
                this.tlbShareTrades.Text = config.OutLangData("ShareTrade");
                this.tlbCusAccDetails.Text = config.OutLangData("toolBarButton13");
                this.tlbCustDetails.Text = config.OutLangData("CustomerDetails");
                this.mnuFile.Text = config.OutLangData("menuItem9");
                this.mnuOrders.Text = config.OutLangData("menuItem13");
                this.mnuCustomer.Text = config.OutLangData("menuItem14");
                this.mnuHelp.Text = config.OutLangData("menuItem44");
                this.mnuLang.Text = config.OutLangData("menuItem37");
                this.mnuExit.Text = config.OutLangData("menuItem12");
                this.mnuNewOrder.Text = config.OutLangData("menuItem25");
                this.mnuCancelOrder.Text = config.OutLangData("menuItem27");
                this.mnuOrderStatus.Text = config.OutLangData("menuItem28");
                this.mnuSendOrder.Text = config.OutLangData("menuItem26");
                this.mnuViewOrders.Text = config.OutLangData("menuItem43");
                this.mnuAccDetails.Text = config.OutLangData("menuItem29");
                this.mnuShareTrades.Text = config.OutLangData("menuItem41");
                this.mnuCustDetails.Text = config.OutLangData("CustomerDetails");
                this.mnuChangePwd.Text = config.OutLangData("menuItem30");
                this.mnuTodayOrders.Text = config.OutLangData("menuItem31");
                this.mnuTodayTrades.Text = config.OutLangData("menuItem32");
                this.mnuAccStmnt.Text = config.OutLangData("menuItem33");
                this.mnuOperatiionalStmnt.Text = config.OutLangData("menuItem34");
                this.mnuAbout.Text = config.OutLangData("mnuAbout");
                this.mnuRelogin.Text = config.OutLangData("menuItem42");
                this.stsCancelOrder.Text = config.OutLangData("statusBarPanel9");
                this.stsSendOrder.Text = config.OutLangData("statusBarPanel5");
                this.stsOrderStatus.Text = config.OutLangData("statusBarPanel3");
                this.stsNewOrder.Text = config.OutLangData("statusBarPanel1");
                this.stsExit.Text = config.OutLangData("statusBarPanel11");
                // The validity rows are renamed in place through their DataRowViews. This inner
                // catch lets the rest of the relabelling go on if the list has fewer than three
                // items, for example before PopulateOrderValidtyList has run.
                try
                {
                    ((DataRowView)cbOrderValidity.Items[0])["Name"] = config.OutLangData("DC");
                    ((DataRowView)cbOrderValidity.Items[1])["Name"] = config.OutLangData("GTC");
                    ((DataRowView)cbOrderValidity.Items[2])["Name"] = config.OutLangData("GTD");
                }
                catch (Exception) { }
                this.menuItem10.Text = config.OutLangData("menuItem10");
                this.menuItem11.Text = config.OutLangData("menuItem11");
                this.menuItem18.Text = config.OutLangData("menuItem18");
                this.menuItem19.Text = config.OutLangData("menuItem19");
                this.menuItem20.Text = config.OutLangData("menuItem20");
                this.menuItem21.Text = config.OutLangData("menuItem21");
                this.mitModifyOrder.Text = config.OutLangData("menuItem22");
                this.mitCancelOrder.Text = config.OutLangData("menuItem23");
                this.mitOrderStatus.Text = config.OutLangData("menuItem24");

               
            }
            catch{}
            }
        }
        #endregion

        #region Load

        // main form load
        /// <summary>
        /// Main form load, it loads data controls
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Main_Load(object sender, System.EventArgs e)
        {
            // The early return for a logged-out user sits inside this try, so it also skips
            // everything after the catch: the TextChanged hookup, focus and favourites. An
            // exception shows MSG12 and calls Application.Exit, and execution then still falls
            // through to the lines after the catch.
            try
            {
                // the user is NOT logged in 
                if (config.strLoged == "false")
                {
                    return;
                }
                // Each load starts with an empty list of order serial numbers.
                config.ordersSLNO = new List<string>();                
                // Every language value other than English, including negative ones, takes the
                // Arabic path.
                if (config.CurrentLanguage != (int)Garvevio.Common.GarvevioConfiguration.enuLangauge.English)
                {
                    setLangToArabic();
                }
                else
                {
                    setLangToEnglish();
                }
                // These two tooltips are set here whatever the language, because setLanguage only
                // sets them when CurrentLanguage is above zero.
                toolTip1.SetToolTip(chkBtnThreeClrs, config.OutLangData("PriceColorStyleThree"));
                toolTip1.SetToolTip(chkBtnTwoClrs, config.OutLangData("PriceColorStyleTwo"));

                // populate compnays list
                funFillCompaniesDgd();
                // create and populate order validity type list
                PopulateOrderValidtyList();
                // The value is set first and MinDate one day later. A DateTimePicker moves its
                // value up to a MinDate placed above it, so the picker ends up on the next day.
                dtpExpirationDate.Value = ServerDate;
                dtpExpirationDate.MinDate = ServerDate.AddDays(1);
                // A negative language value hides the language menu altogether. Otherwise exactly
                // one of the Arabic or English menu items is checked.
                if (config.CurrentLanguage < 0)
                {
                    mnuLang.Visible = false;
                }
                else
                {
                    // set language check box 
                    if (config.CurrentLanguage == (int)Garvevio.Common.GarvevioConfiguration.enuLangauge.Arabic)
                        mnuArabic.Checked = true;
                    else
                        mnuEnglish.Checked = true;
                }
                // adjust search control panel
                funSetCustomerSearchPanel();

                // On the UI thread: Mono's controls, changed from another thread while the form is
                // being shown, fail at random.
                funNewOrder();

                //Start: Change enuPriceColorStyle style
                RegistryKey aKey = Registry.CurrentUser.OpenSubKey(@"Group\VIPOrders");
                // The style is read only when the key exists under the current user. "TWO" selects
                // two colours, and a missing or different value selects three. Without the key,
                // ActivePriceColoringStyle keeps its current value.
                if (aKey != null)
                {
                    object temp = aKey.GetValue("PriceClrStyle");
                    setActivePriceColors((temp != null && temp.ToString() == "TWO") ? enumPriceColorStyle.TwoColors : enumPriceColorStyle.ThreeColors);
                }
                // The matching toggle button is checked before handlePriceColorClicked applies the
                // style, so the buttons and the active colours agree.
                if (ActivePriceColoringStyle == enumPriceColorStyle.ThreeColors)
                {
                    chkBtnThreeClrs.Checked = true;
                }
                else
                {
                    chkBtnTwoClrs.Checked = true;
                }
                handlePriceColorClicked();
                //End: Change enuPriceColorStyle style

                tmrPrices.Start();
                tmrRefreshOrders.Start();

                // The form is shown only after both timers have started and the funding parameters
                // have loaded.
                funFundingParameters();
                this.Show();                
            }
            catch
            {
                MessageBox.Show(config.OutLangData("MSG12"));
                Application.Exit();
            }
            // This line runs even after a failed load, because the catch above does not return.
            this.cboPrice.TextChanged += new EventHandler(this.cboPrice_TextChanged);
            this.cboPrice.Focus();
            GetCMDF = "true";
            loadFavourites();
            // The orders panel height is reset, ready for the first resize by ChangePnlView.
            ordersInitialHeight = 0.0F;
            notifyIcon1.ContextMenu = ctxNotify;
        }

        /// <summary>
        /// Fills lstSharesInfo from the favourites file, at most five companies. Each row holds
        /// total volume, last price, close price, change percent, change value, best bid, best ask,
        /// display symbol and raw code. These are subitems 1 to 9, with subitem 0 left empty. The
        /// three fav indexes below point at volume, last price and close price in that layout.
        /// </summary>
        private void loadFavourites()
        {
            favLastPriceIndex = 2;
            favClosePriceIndex = 3;
            favTotalVolumeIndex = 1;
            try
            {
                // The NIN selected in the combo box becomes the current one. The English name is
                // stored only while English is active. With nothing selected, the file name uses
                // whatever strCurrentNIN already holds.
                int ninIndex = cboNinNum.SelectedIndex;
                if (ninIndex != -1)
                {
                    config.strCurrentNIN = cboNinNum.Text;
                    config.strCurrentNINName = cboName.Text;
                    if (config.CurrentLanguage == (int)Common.GarvevioConfiguration.enuLangauge.English)
                    {
                        config.strCurrentNINNameEnglish = cboName.Text;
                    }
                }
                // Builds the file path in the startup folder, adding a directory separator if it
                // is missing. For example, NIN "123" gives a file named 123_favourites.txt.
                string path = Application.StartupPath; ;
                if (!path.EndsWith(Path.DirectorySeparatorChar.ToString())) { path += Path.DirectorySeparatorChar; }
                path += config.strCurrentNIN + "_favourites.txt";
                if (File.Exists(path))
                {
                    clsCompanies comps = new clsCompanies();
                    Logger.Debug("File favourites found");
                    string[] allFavourites = System.IO.File.ReadAllLines(path);
                    // favList is replaced only when the file exists. Otherwise it keeps its
                    // previous contents and the list view is left untouched.
                    favList = new List<string>();

                    // Locking lstSharesInfo keeps this fill from running at the same time as any
                    // other code that locks the same list. BeginUpdate and the EndUpdate in
                    // finally hold off repainting until the fill is done.
                    lock (lstSharesInfo)
                    {
                        int cnt = 0;
                        bool addLast = false;
                        lstSharesInfo.BeginUpdate();
                        string totalVol = "", lastPrice = "", changeValue = "", changePrc = "", trend = "", bestAsk = "", bestBid = "", cLosePrice = "";
                        try
                        {
                        foreach (string comp in allFavourites)
                        {
                            Logger.Debug("File favourites company:" + comp);
                            // cnt counts rows already added. Once five are in, every further new
                            // symbol replaces favList[4] and the last list row. For example, a
                            // file holding A to G gives A, B, C, D and then G.
                            if (cnt > 4)
                            {
                                addLast = true;
                            }
                            // Lines that repeat a symbol already in favList are skipped entirely,
                            // so they do not count toward the five.
                            if (!favList.Contains(comp))
                            {
                                if (addLast)
                                {
                                    favList[4] = comp;
                                }
                                else
                                {
                                    favList.Add(comp);
                                }
                                try
                                {
                                    // The details land in config.g_Companies table CMPDetails, and
                                    // every value below is read from its first row.
                                    comps.getCompaniesDetails(config, comp, true);
                                }
                                catch (Exception ex)
                                {
                                    Logger.Error("No company info for symbol:" + comp + " :" + ex.Message+"\r\n"+ex.StackTrace);
                                    // The previous company's details are not read for this one.
                                    config.g_Companies.Tables["CMPDetails"].Rows.Clear();
                                }
                                ListViewItem item = new ListViewItem("");
                                // A company without details shows empty figures, not the previous one's.
                                totalVol = lastPrice = changeValue = changePrc = trend = bestAsk = bestBid = cLosePrice = "";
                                
                                try
                                {
                                    // A failure anywhere in this block, such as an empty
                                    // CMPDetails table, is logged. The row is still added with
                                    // whichever values were read before the failure and empty
                                    // strings for the rest.
                                    totalVol = config.g_Companies.Tables["CMPDetails"].Rows[0]["TotVol"].ToString();
                                    
                                    try
                                    {
                                        decimal LastVal = decimal.Parse(config.g_Companies.Tables["CMPDetails"].Rows[0]["LstTrd"].ToString());
                                        // doUseThreeDigit picks three or two decimals from the
                                        // value itself. If parsing fails, the raw text is shown
                                        // instead of a formatted number.
                                        bool doUseThreeDigit = clsServiceCaller.doUseThreeDigit(LastVal, PriceTickDirection.NONE);
                                        lastPrice = LastVal.ToString((doUseThreeDigit ? clsServiceCaller.threeDecimalFormats : clsServiceCaller.NumericTwoDecimal));
                                    }
                                    catch 
                                    {
                                        lastPrice = config.g_Companies.Tables["CMPDetails"].Rows[0]["LstTrd"].ToString();
                                    }

                                    changeValue = config.g_Companies.Tables["CMPDetails"].Rows[0]["ChangeValue"].ToString();
                                    changePrc = config.g_Companies.Tables["CMPDetails"].Rows[0]["ChangePerc"].ToString();
                                    try
                                    {
                                        decimal vHigh = decimal.Parse(config.g_Companies.Tables["CMPDetails"].Rows[0]["HighPrice"].ToString());
                                        bool doUseThreeDigit = clsServiceCaller.doUseThreeDigit(vHigh, PriceTickDirection.NONE);
                                        vHigh.ToString((doUseThreeDigit ? clsServiceCaller.threeDecimalFormats : clsServiceCaller.NumericTwoDecimal));
                                    }
                                    catch 
                                    {
                                        config.g_Companies.Tables["CMPDetails"].Rows[0]["HighPrice"].ToString();
                                    }
                                    try
                                    {
                                        decimal vLow = decimal.Parse(config.g_Companies.Tables["CMPDetails"].Rows[0]["LowPrice"].ToString());
                                        bool doUseThreeDigit = clsServiceCaller.doUseThreeDigit(vLow, PriceTickDirection.NONE);
                                        vLow.ToString((doUseThreeDigit ? clsServiceCaller.threeDecimalFormats : clsServiceCaller.NumericTwoDecimal));
                                    }
                                    catch 
                                    {
                                        config.g_Companies.Tables["CMPDetails"].Rows[0]["LowPrice"].ToString();
                                    }
                                    trend = config.g_Companies.Tables["CMPDetails"].Rows[0]["COLOR"].ToString();
                                    try
                                    {
                                        decimal vPrice = decimal.Parse(config.g_Companies.Tables["CMPDetails"].Rows[0]["AskPrc"].ToString());
                                        bool doUseThreeDigit = clsServiceCaller.doUseThreeDigit(vPrice, PriceTickDirection.NONE);
                                        bestAsk =   vPrice.ToString((doUseThreeDigit ? clsServiceCaller.threeDecimalFormats : clsServiceCaller.NumericTwoDecimal));
                                    }
                                    catch 
                                    {
                                        bestAsk = config.g_Companies.Tables["CMPDetails"].Rows[0]["AskPrc"].ToString();
                                    }
                                    try
                                    {
                                        decimal vPrice = decimal.Parse(config.g_Companies.Tables["CMPDetails"].Rows[0]["BPrc"].ToString());
                                        bool doUseThreeDigit = clsServiceCaller.doUseThreeDigit(vPrice, PriceTickDirection.NONE);
                                        bestBid = vPrice.ToString((doUseThreeDigit ? clsServiceCaller.threeDecimalFormats : clsServiceCaller.NumericTwoDecimal));
                                    }
                                    catch 
                                    {
                                        bestBid = config.g_Companies.Tables["CMPDetails"].Rows[0]["BPrc"].ToString();
                                    }
                                    try
                                    {
                                        decimal vPrice = decimal.Parse(config.g_Companies.Tables["CMPDetails"].Rows[0]["CloPrc"].ToString());
                                        bool doUseThreeDigit = clsServiceCaller.doUseThreeDigit(vPrice, PriceTickDirection.NONE);
                                        cLosePrice = vPrice.ToString((doUseThreeDigit ? clsServiceCaller.threeDecimalFormats : clsServiceCaller.NumericTwoDecimal));
                                    }
                                    catch 
                                    {
                                        cLosePrice = config.g_Companies.Tables["CMPDetails"].Rows[0]["CloPrc"].ToString();
                                    }
                                }
                                catch (Exception ex) { Logger.Error(ex.Message + "\r\n" + ex.StackTrace); }

                                // Single quotes in the code are doubled so that the DataTable
                                // filter expression still parses. Exactly one match gives the
                                // English or Arabic code for the current language. No match, or
                                // several matches, shows the raw code from the file.
                                DataRow[] dr = config.g_Companies.Tables["Companies"].Select("CompCode='" + comp.Replace("'", "''") + "'");
                                string symbolName;
                                if (dr.Length == 1)
                                {
                                    if (config.CurrentLanguage == (int)GarvevioConfiguration.enuLangauge.English)
                                    {
                                        symbolName = dr[0]["CompCode"].ToString();
                                    }
                                    else
                                    {
                                        symbolName = dr[0]["CMPArabCode"].ToString();
                                    }
                                }
                                else
                                {
                                    symbolName = comp;
                                }

                                item.SubItems.Add(totalVol);
                                item.SubItems.Add(lastPrice);
                                item.SubItems.Add(cLosePrice);
                                item.SubItems.Add(changePrc);
                                item.SubItems.Add(changeValue);

                                // Empty bid or ask counts as 0. A negative value is shown as a
                                // market-price marker: "MP" in English and its Arabic abbreviation
                                // otherwise. A non-empty value that is not a number throws out to
                                // the outer catch, which ends loading for the remaining lines.
                                double a = double.Parse(bestAsk == "" ? "0" : bestAsk), b = double.Parse(bestBid == "" ? "0" : bestBid);
                                if (b < 0)
                                {
                                    if (config.CurrentLanguage == (int)GarvevioConfiguration.enuLangauge.English)
                                    {
                                        item.SubItems.Add("MP");
                                    }
                                    else
                                    {
                                        item.SubItems.Add("س.س");
                                    }
                                }
                                else
                                {
                                    item.SubItems.Add(b.ToString());
                                }
                                if (a < 0)
                                {
                                    if (config.CurrentLanguage == (int)GarvevioConfiguration.enuLangauge.English)
                                    {
                                        item.SubItems.Add("MP");
                                    }
                                    else
                                    {
                                        item.SubItems.Add("س.س");
                                    }
                                }
                                else
                                {
                                    item.SubItems.Add(a.ToString());
                                }
                                // Subitem 9 holds the raw code, and refreshFavourites reads that
                                // column back when it saves the file.
                                item.SubItems.Add(symbolName);
                                item.SubItems.Add(comp);
                                // The row colour follows the sign in COLOR. "-" is tested first,
                                // so a value containing both signs shows as down, and a value with
                                // neither sign uses the equal colour.
                                if (trend.ToLower().IndexOf("-") > -1)
                                {
                                    item.BackColor = ColorTranslator.FromHtml(ActivePriceColors.TickDirectionDown);
                                }
                                else if (trend.ToLower().IndexOf("+") > -1)
                                {
                                    item.BackColor = ColorTranslator.FromHtml(ActivePriceColors.TickDirectionUp);
                                }
                                else
                                {
                                    item.BackColor = ColorTranslator.FromHtml(ActivePriceColors.TickDirectionEqual);
                                }

                                // In replace mode the last row is removed before the new one is
                                // added, keeping the list at five rows.
                                if (addLast)
                                {
                                    if (lstSharesInfo.Items.Count > 0)
                                    {
                                        lstSharesInfo.Items.RemoveAt(lstSharesInfo.Items.Count - 1);
                                    }
                                }
                                lstSharesInfo.Items.Add(item);
                                cnt++;
                            }
                        }
                        }
                        finally
                        {
                            lstSharesInfo.EndUpdate();
                        }
                    }
                }
            }
            catch (Exception ex) { Logger.Error(ex.Message + "\r\n" + ex.StackTrace); }

        }
        private void cboPrice_TextChanged(object sender, EventArgs e)
        {
        }
        #endregion

        #region Favourites
        /// <summary>
        /// Delete removes the selected favourite and Enter selects it on the order panel.
        /// </summary>
        private void lstSharesInfo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                DeleteSelectedShareInfo();
            }
            else if (e.KeyCode == Keys.Return)
            {
                SelectFromSharesInfo();
            }
        }

        private void lstSharesInfo_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {           
            // Only a double click, a Clicks count of 2, selects the company.
            if (e.Clicks == 2)
            {
                SelectFromSharesInfo();
            }
        }

        private void btnAutoHideOrdersU_Click(object sender, System.EventArgs e)
        {
            ChangePnlView();
        }        

        private void chkActiveOrders_CheckedChanged(object sender, EventArgs e)
        {
            // The date picker can be used only while the box is unchecked.
            dateTimePicker1.Enabled = !chkActiveOrders.Checked;
        }

        private void chkAutoRefresh_CheckedChanged(object sender, EventArgs e)
        {
            // This checkbox starts and stops the same timer that Main_Load starts unconditionally.
            if (chkAutoRefresh.Checked)
            {
                tmrRefreshOrders.Start();
            }
            else
            {
                tmrRefreshOrders.Stop();
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // Order grids refresh only while the order panel is enabled, which search does.
                // Tab 0 uses funFillOrdersDgd and every other tab uses funFillSecondOrdersDgd. Any
                // error is swallowed.
                if (pnlColored.Enabled)
                {
                    if (tabControl1.SelectedIndex == 0)
                    {
                        funFillOrdersDgd();
                    }
                    else
                    {
                        funFillSecondOrdersDgd();
                    }
                }
            }
            catch { }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching tabs reloads the newly selected grid under the same panel rule as the
            // refresh button, but errors here are not caught.
            if (pnlColored.Enabled)
            {
                if (tabControl1.SelectedIndex == 0)
                {
                    funFillOrdersDgd();
                }
                else
                {
                    funFillSecondOrdersDgd();
                }
            }
        }

        private void lstOrdersByUser_MouseDown(object sender, MouseEventArgs e)
        {
        }
        private void notifyIcon1_MouseDown(object sender, MouseEventArgs e)
        {
            // A double click or more on the tray icon toggles the form between shown and hidden.
            if (e.Clicks >= 2)
            {
                if (!this.Visible)
                {
                    this.Show();
                }
                else
                {
                    this.Hide();
                }
            }
        }
        private void menuItem19_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void menuItem20_Click(object sender, EventArgs e)
        {
            this.Show();
        }

        private void tmrPrices_Tick(object sender, EventArgs e)
        {
            try
            {
                // The timer is stopped while refreshFavouriteCompanies runs and restarted in
                // finally, even after an error. The next interval therefore counts from the end of
                // the refresh.
                tmrPrices.Stop();
                refreshFavouriteCompanies();
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message + "\r\n" + ex.StackTrace);
            }
            finally
            {
                tmrPrices.Start();
            }            
        }
        #endregion

        private void tmrRefreshOrders_Tick(object sender, EventArgs e)
        {
            try
            {

                // The grid of the selected tab is reloaded on every tick, regardless of
                // pnlColored.
                if (tabControl1.SelectedIndex == 0)
                {
                    funFillOrdersDgd();
                }
                else
                {
                    funFillSecondOrdersDgd();
                }
                // The balance is refreshed only while no existing order is being edited, that is
                // while _SERIAL_NUMBER is empty. Any error is shown in a message box, which can
                // appear again on each tick.
                if (_SERIAL_NUMBER == "")
                {
                    funGetBalance();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void tmrMarketStatus_Tick(object sender, EventArgs e)
        {
            // Market-status errors are ignored, so a failed request simply waits for the next
            // tick.
            try
            {
                GetMarketStatus();
            }
            catch { }
        }

        private void btnAutoHideOrdersD_Click(object sender, EventArgs e)
        {
            ChangePnlView();
        }

        private void lblUpdate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The first dialog picks a NIN. The update dialog opens only when that dialog's ok
                // field is "true", and it receives the chosen NIN, the mode "UPDATE", the login
                // date and getSharedOrders(). Errors from either dialog are swallowed.
                frmRegisterMulty registerMulty = new frmRegisterMulty(config, _LOGIN_DATE,false);
                registerMulty.ShowDialog();
                if (registerMulty.ok == "true")
                {
                    frmRegisterSelect registerSelect = new frmRegisterSelect(config, registerMulty.NIN, "UPDATE", _LOGIN_DATE,getSharedOrders());
                    registerSelect.ShowDialog();
                    registerSelect.Dispose();
                }
                registerMulty.Dispose();
            }
            catch { }
        }

        /// <summary>
        /// Saves the current list view as the favourites file and rebuilds favList from it, one
        /// code per line taken from subitem 9. The file is deleted and then opened for appending,
        /// so each save writes it from scratch. favList is cleared first, so after a failure it
        /// holds only the codes written before the error.
        /// </summary>
        private void refreshFavourites(string compCode, bool isNew, int itemIndex, bool isDelete)
        {
            try
            {
                favList.Clear();
                string path = Application.StartupPath; ;
                if (!path.EndsWith(Path.DirectorySeparatorChar.ToString())) { path += Path.DirectorySeparatorChar; }
                path += config.strCurrentNIN + "_favourites.txt";
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
                System.IO.StreamWriter writer = new System.IO.StreamWriter(path, true);
                writer.AutoFlush = true;
                for (int i = 0; i < lstSharesInfo.Items.Count; i++)
                {
                    string comp = lstSharesInfo.Items[i].SubItems[9].Text;
                    writer.WriteLine(comp);
                    favList.Add(comp);
                }
                writer.Close();
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        private void saveOrder()
        {
            // Orders are sent only while the panel is enabled. An empty _SERIAL_NUMBER sends a new
            // order, and any other value updates the order with that serial number. The balance is
            // refreshed afterwards in both cases.
            if (pnlColored.Enabled)
            {
                if (_SERIAL_NUMBER == "")
                {                   
                    funSendOrder();
                }
                else
                {
                    funUpdateOrder();
                }
                funGetBalance();
            }
        }

        private void search()
        {
            // Monitor users get MSG9 and cannot open the order panel.
            if (MONITOR_USER)
            {
                MessageBox.Show(config.OutLangData("MSG9"));
                return;
            }
            try
            {
                // With no NINs loaded there is no client to search, so nothing changes.
                if (cboNinNum.Items.Count == 0)
                {
                    return;
                }
                funNewOrder();
                funSearchClient();
                pnlColored.Enabled = true;

                // funCalculateOrderPrices is queued with BeginInvoke, so it runs after this
                // handler finishes: after the focus change, the order type switch and the panel
                // title update.
                BeginInvoke(new MethodInvoker(funCalculateOrderPrices));
                
                rdoSell.Focus();
                changeOrderType(true);
                pnlColored.Text = config.OutLangData("pnlColored") + " - " + config.OutLangData("NewOrder");
            }
            catch { }
        }

        #region Close
        /// <summary>
        /// To close the main form and all its childs
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the main form ends the whole application, including any other open forms.
            Application.Exit();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Application.Exit is called only when the close did not already come from
            // Application.Exit, so it is not called again from within its own closing pass.
            if (e.CloseReason != CloseReason.ApplicationExitCall)
            Application.Exit();
        }
        #endregion

	}
}
