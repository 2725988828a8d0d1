/*
 * Localizes the main trading form, switches it between English and Arabic, logs in again without a
 * password, polls the market status, saves the favourites list and tunes the step size of the
 * price spin boxes. The two language menu handlers set the thread culture, layout direction and
 * config.CurrentLanguage, refill the symbol and validity lists, and then call setLanguage, which
 * reads every caption from config.OutLangData. The passwordless login and market status poll both
 * post XML to config.strURLOrder and parse the reply. The shared config object carries the
 * language, the login state and the response DataSets. Hiding the form pauses the two refresh
 * timers and showing it starts them again.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Data.SqlTypes;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Net.Sockets;
using System.Xml;
using System.IO;
using System.Data.OleDb;
using System.Globalization;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Net.NetworkInformation;
using System.Drawing.Printing;
using System.Management;
using System.Linq;
using Garvevio.Common;
using Garvevio.GUI;
using System.Security.Cryptography;
using static Garvevio.GUI.MainForm;

namespace Garvevio
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Sets the text of every captioned control, menu item, column header and tooltip by
        /// looking up a key in config.OutLangData. Some keys differ from the control names, and
        /// several controls share one key. The language handlers call it after the culture and data
        /// sources have been reset, so that refilled lists and the combo items rebuilt here match
        /// the chosen language.
        /// </summary>
        void setLanguage()
        {
            // The menu handlers set 1 for Arabic and 2 for English; zero or less means no language
            // is chosen yet, so the designer captions stay as they are.
            if (config.CurrentLanguage <= 0)
            {
                return;
            }
            lblNinNum.Text = config.OutLangData("lblNinNum");
            lblName.Text = config.OutLangData("lblName");
            lblNin2.Text = config.OutLangData("lblNin2");
            lblPhone.Text = config.OutLangData("lblPhone");
            btnSearch.Text = config.OutLangData("btnSearch");
            btnCancelOrder.Text = config.OutLangData("btnCancelOrder");
            btnMultyOrder.Text = config.OutLangData("btnMultyOrder");
            lblFollowedCustomer.Text = config.OutLangData("lblFollowedCustomer");
            lnkChangePsw.Text = config.OutLangData("lnkChangePsw");
            lblCustomerName.Text = config.OutLangData("lblCustomerName");
            grpMarketData.Text = config.OutLangData("grpMarketData");
            lblChangePercent.Text = config.OutLangData("lblChangePercent");
            lblOrdersNum.Text = config.OutLangData("lblOrdersNum");
            lblTotVal.Text = config.OutLangData("lblTotVal");
            lblMArketStatus.Text = config.OutLangData("lblMArketStatus");
            lnkWebsite.Text = config.OutLangData("lnkWebsite");

            // Renamed menu items still look up their text under the old menuItemNN keys, so the
            // language data must keep those key names.
            menuItem9.Text = config.OutLangData("menuItem9");
            mnuExist.Text = config.OutLangData("menuItem12");
            menuItem13.Text = config.OutLangData("menuItem13");
            mnuNewOrder.Text = config.OutLangData("menuItem25");
            mnuCancelOrder.Text = config.OutLangData("menuItem27");
            mnuOrderStatus.Text = config.OutLangData("menuItem28");
            mnuSendOrder.Text = config.OutLangData("menuItem26");
            mnuShowOrders.Text = config.OutLangData("menuItem43");
            menuItem14.Text = config.OutLangData("menuItem14");
            mnuAccDetails.Text = config.OutLangData("menuItem29");
            mnuShareTrades.Text = config.OutLangData("menuItem41");
            ShareTrade.Text = config.OutLangData("ShareTrade");
            mnuCustDetails.Text = config.OutLangData("CustomerDetails");
            mnuChangePwd.Text = config.OutLangData("menuItem30");
            mnuTodayOrders.Text = config.OutLangData("menuItem31");
            mnuTodayTrades.Text = config.OutLangData("menuItem32");
            mnuAccStmnt.Text = config.OutLangData("menuItem33");
            mnuOperationalStmnt.Text = config.OutLangData("menuItem34");
            menuItem44.Text = config.OutLangData("menuItem44");
            mnuAbout.Text = config.OutLangData("menuItem45");
            menuItem37.Text = config.OutLangData("menuItem37");
            mnuArabic.Text = config.OutLangData("menuItem38");
            mnuEnglish.Text = config.OutLangData("menuItem39");
            mnuRelogin.Text = config.OutLangData("menuItem42");

            lblBalance.Text = config.OutLangData("lblBalance");
            lblMarketValue.Text = config.OutLangData("lblMarketValue");
            // Needs at least one row in the LogResponse table of the login response; an empty
            // table makes Rows[0] throw, and the exception goes to the caller, which in the
            // language handlers logs it and shows the form again.
            string investorType = config.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"].ToString();
            // The comparison ignores case because the value is lowered first; "broker" and
            // "credit_broker" both get the broker title, and every other investor type gets the
            // plain one.
            if (investorType.ToLower() == "broker" || investorType.ToLower() == "credit_broker")
            {
                this.Text = config.OutLangData("frmMain_Broker");
            }
            else
            {
                this.Text = config.OutLangData("frmMain");
            }
            lblDebt.Text = config.OutLangData("lblDebt");
            lblAvCredit.Text = config.OutLangData("lblAvCredit");
            lnkPortfolio.Text = config.OutLangData("lnkPortfolio");

            lnkFundInfo.Text = config.OutLangData("FundInfo_LinkTitle");

            // All five QR labels show the same text under one key.
            lblQR1.Text = config.OutLangData("QR");
            lblQR2.Text = config.OutLangData("QR");
            lblQR3.Text = config.OutLangData("QR");
            lblQR4.Text = config.OutLangData("QR");
            lblQR5.Text = config.OutLangData("QR");
            lblAccruedValue.Text = config.OutLangData("AccruedValue");

            // SetToolTip replaces any earlier tooltip text on the same control, so calling
            // setLanguage again does not stack tooltips.
            toolTip1.SetToolTip(pictureBox1, config.OutLangData("ToolTibWebSite"));
            toolTip1.SetToolTip(btnCancelOrder, config.OutLangData("ToolTibCancelOrder"));
            toolTip1.SetToolTip(btnMultyOrder, config.OutLangData("ToolTibMultiOrder"));
            toolTip1.SetToolTip(btnSearch, config.OutLangData("ToolTibNewOrder"));
            toolTip1.SetToolTip(btnSend, config.OutLangData("ToolTibSendOrder"));


            lblShareCreditTitle.Text = config.OutLangData("ShareCredit");
            lblSharesNoTitle.Text = config.OutLangData("SharesNoForCredit");

            toolTip1.SetToolTip(btnAutoHideOrdersU, config.OutLangData("btnAutoHideOrdersTolTibbig"));
            toolTip1.SetToolTip(btnAutoHideOrdersD, config.OutLangData("btnAutoHideOrdersTolTibSmal"));

            lblMaxPrice.Text = config.OutLangData("lblMaxPrice");
            lblLowPrice.Text = config.OutLangData("lblLowPrice");

            menuItem10.Text = config.OutLangData("menuItem10");
            menuItem11.Text = config.OutLangData("menuItem11");
            menuItem22.Text = config.OutLangData("menuItem22");
            menuItem23.Text = config.OutLangData("menuItem23");
            menuItem24.Text = config.OutLangData("menuItem24");
            menuItem18.Text = config.OutLangData("menuItem18");
            menuItem19.Text = config.OutLangData("menuItem19");
            menuItem20.Text = config.OutLangData("menuItem20");
            menuItem21.Text = config.OutLangData("menuItem21");


            pnlColored.Text = config.OutLangData("pnlColored");

            lblOrderType.Text = config.OutLangData("lblOrderType");
            rdoSell.Text = config.OutLangData("rdoSell");
            rdoBuy.Text = config.OutLangData("rdoBuy");

            lblSymbol.Text = config.OutLangData("lblSymbol");
            lblShare.Text = config.OutLangData("lblShare");
            lblSharesAmount.Text = config.OutLangData("lblSharesAmount");
            lblPrice.Text = config.OutLangData("lblPrice");
            lblMarketPrice.Text = config.OutLangData("lblMarketPrice");
            lblTriggerPrice.Text = config.OutLangData("lblTriggerPrice");

            // The four price types are rebuilt in a fixed order: index 0 limit, 1 market, 2 stop
            // loss, 3 stop limit. priceLeave relies on indexes 1 and 2, so this order must not
            // change. Clearing the items also drops the current selection.
            cboPriceType.Items.Clear();
            cboPriceType.Items.Add(config.OutLangData("CBOLimitOrder"));
            cboPriceType.Items.Add(config.OutLangData("CBOMarketOrder"));
            cboPriceType.Items.Add(config.OutLangData("CBOStopLossOrder"));
            cboPriceType.Items.Add(config.OutLangData("CBOStopLimitOrder"));

            lblValidity.Text = config.OutLangData("lblValidity");
            lblExpirationDate.Text = config.OutLangData("lblValidityDate");
            rdoGTC.Text = config.OutLangData("GTC");
            rdoDC.Text = config.OutLangData("DC");

            lblAllBalance.Text = config.OutLangData("lblAllBalance");
            btnButAllAmount.Text = config.OutLangData("btnButAllAmount");
            lblSharesPrice.Text = config.OutLangData("lblSharesPrice");
            lblCommission.Text = config.OutLangData("lblCommission");
            lblTotalPrice.Text = config.OutLangData("lblTotalPrice");

            btnSend.Text = config.OutLangData("btnSend");
            btnOrderExit.Text = config.OutLangData("btnOrderExit");

            grpMarketDepth.Text = config.OutLangData("grpMarketDepth");
            label4.Text = config.OutLangData("label4");
            label5.Text = config.OutLangData("label5");
            label6.Text = config.OutLangData("label6");
            label8.Text = config.OutLangData("label8");
            // The four pairs of market depth column headers all reuse the columnHeader13 and
            // columnHeader14 keys.
            columnHeader13.Text = config.OutLangData("columnHeader13");
            columnHeader14.Text = config.OutLangData("columnHeader14");
            columnHeader16.Text = config.OutLangData("columnHeader13");
            columnHeader17.Text = config.OutLangData("columnHeader14");
            columnHeader19.Text = config.OutLangData("columnHeader13");
            columnHeader20.Text = config.OutLangData("columnHeader14");
            columnHeader22.Text = config.OutLangData("columnHeader13");
            columnHeader23.Text = config.OutLangData("columnHeader14");


            grpShareInfo.Text = config.OutLangData("grpShareInfo");
            columnHeader45.Text = config.OutLangData("columnHeader45");
            columnHeader41.Text = config.OutLangData("columnHeader41");//Open Price
            columnHeader44.Text = config.OutLangData("columnHeader44");
            columnHeader43.Text = config.OutLangData("columnHeader43");
            columnHeader42.Text = config.OutLangData("columnHeader42");
            columnHeader40.Text = config.OutLangData("columnHeader40");
            // The two validity columns share the lblValidity key with the validity label.
            OrderValidityDesc.Text = config.OutLangData("lblValidity");
            ordValidity.Text = config.OutLangData("lblValidity");
            columnHeader39.Text = config.OutLangData("columnHeader39");
            columnHeader38.Text = config.OutLangData("columnHeader38");


            chkActiveOrders.Text = config.OutLangData("chkActiveOrders");
            chkAutoRefresh.Text = config.OutLangData("chkAutoRefresh");

            tabPage1.Text = config.OutLangData("tabPage1");
            tabPage2.Text = config.OutLangData("tabPage2");
            Sl_No.Text = config.OutLangData("columnHeader10");
            Type.Text = config.OutLangData("columnHeader9");
            Symbol.Text = config.OutLangData("columnHeader8");
            SharesNo.Text = config.OutLangData("columnHeader7");
            Price.Text = config.OutLangData("columnHeader6");
            Time.Text = config.OutLangData("columnHeader5");
            ExpirationDateTime.Text = config.OutLangData("columnHeader4");
            ordValidityDate.Text = config.OutLangData("columnHeader4");
            Status.Text = config.OutLangData("columnHeader3");
            ExecShares.Text = config.OutLangData("columnHeader2");
            StopPrice.Text = config.OutLangData("StopPriceHeader");
            FixTypeDesc.Text = config.OutLangData("FixPriceTypeHeader");

            // Blanks the displayed text so that no caption from the old language stays in the box
            // once the items are rebuilt.
            cboPriceType.Text = "";
            RemShares.Text = config.OutLangData("columnHeader1");


            toolBarButton13.Text = config.OutLangData("toolBarButton13");
            toolBarButton2.Text = config.OutLangData("CustomerDetails");
            TodayOrders.Text = config.OutLangData("TodayOrders");
            TodayFinished.Text = config.OutLangData("TodayFinished");
            toolBarButton3.Text = config.OutLangData("toolBarButton3");
            OperationalStatement.Text = config.OutLangData("OperationalStatement");
            toolBarButton1.Text = config.OutLangData("toolBarButton1");

            stsCancelOrder.Text = config.OutLangData("statusBarPanel9");
            stsShowOrders.Text = config.OutLangData("statusBarPanel7");
            stsSendOrder.Text = config.OutLangData("statusBarPanel5");
            stsOrderStatus.Text = config.OutLangData("statusBarPanel3");
            stsNewOrder.Text = config.OutLangData("statusBarPanel1");
            stsExit.Text = config.OutLangData("statusBarPanel11");


            remVol.Text = config.OutLangData("columnHeader25");
            execVol.Text = config.OutLangData("columnHeader26");
            OrdStatus.Text = config.OutLangData("columnHeader27");
            ordTime.Text = config.OutLangData("columnHeader29");
            ordPrc.Text = config.OutLangData("columnHeader30");
            ordVol.Text = config.OutLangData("columnHeader31");
            ordComp.Text = config.OutLangData("columnHeader32");
            ordType.Text = config.OutLangData("columnHeader33");
            ordSLNO.Text = config.OutLangData("columnHeader34");
            ordNIN.Text = config.OutLangData("columnHeader35");
            ordCustName.Text = config.OutLangData("columnHeader36");

            lblSplitVolume.Text = config.OutLangData("SPLITLABEL");
            lblRiskFees.Text = config.OutLangData("LBLRISKFEES");

            toolTip1.SetToolTip(chkBtnThreeClrs, config.OutLangData("PriceColorStyleThree"));
            toolTip1.SetToolTip(chkBtnTwoClrs, config.OutLangData("PriceColorStyleTwo"));

            // Relies on the three DataRowView items bound by PopulateOrderValidtyList, in the
            // order DC, GTC, GTD. If the list is not bound yet, the cast or the index throws, the
            // catch ignores it, and the old names stay.
            try
            {
                //Order Validity ComboBoex
                ((DataRowView)cbOrderValidity.Items[0])["Name"] = config.OutLangData("DC");//DC
                ((DataRowView)cbOrderValidity.Items[1])["Name"] = config.OutLangData("GTC");//GTC
                ((DataRowView)cbOrderValidity.Items[2])["Name"] = config.OutLangData("GTD");//GTD
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Switches the UI to English. The form is hidden first so the refresh timers pause, then
        /// the culture, layout direction, menu checks and CurrentLanguage are set before the lists
        /// are refilled and setLanguage runs. The selected symbol is saved as a string before
        /// funFillCompaniesDgd refills the list and is put back afterwards. Any exception is logged
        /// and the form is shown again, so it is not left hidden.
        /// </summary>
        private void menuItem39_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.Hide();//hide
                // Only the UI thread's culture changes here, and decimal.Parse in the price
                // handlers then follows this culture.
                Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("en-US");
                Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("en-US");
                this.RightToLeft = RightToLeft.No;
                mnuEnglish.Checked = true;
                mnuArabic.Checked = false;
                // funLoginStatusNoPass maps 2 to LNG_ENGLISH and every other value to LNG_ARABIC.
                config.CurrentLanguage = 2;
                string selectedValue = "";
                if (cboSymbel.SelectedIndex > -1)
                {
                    selectedValue = cboSymbel.SelectedValue.ToString();
                }
                funFillCompaniesDgd();
                // The validity list is rebuilt with localized names and reset to index 0, so an
                // earlier GTD choice and its date picker are cleared.
                PopulateOrderValidtyList();
                // Customer combos are filled on a worker thread while the form is shown again at
                // once, so the combos can change after the form is already visible.
                Thread oThread = new Thread(new ThreadStart(funFillCustomerCombos));
                oThread.Start();
                // The saved value is put back only when a symbol was selected before the refill.
                if (selectedValue != "")
                {
                    cboSymbel.SelectedValue = selectedValue;
                }

                // setLanguage sets control properties on the UI thread.
                setLanguage();

                this.Show();//show
                this.Select();

            }
            catch (Exception ex)
            {
                // Logs the message with its stack trace; Show makes sure the form does not stay
                // hidden after the Hide at the start.
                Logger.Error(ex.Message + "\r\n" + ex.StackTrace);
                this.Show();
            }
        }
        /// <summary>
        /// Binds cbOrderValidity to a new three-row table whose Name column is localized and whose
        /// Value column holds "0" (DC), "1" (GTC) and "6" (GTD).
        /// cbOrderValidity_SelectedIndexChanged compares the value with "6" to show the expiration
        /// date, and setLanguage edits these same rows by index.
        /// </summary>
        private void PopulateOrderValidtyList()
        {
            DataTable dtValidity = new DataTable();
            dtValidity.Columns.Add("Name");
            dtValidity.Columns.Add("Value");
            dtValidity.Rows.Add(dtValidity.NewRow());
            dtValidity.Rows.Add(dtValidity.NewRow());
            dtValidity.Rows.Add(dtValidity.NewRow());
            dtValidity.Rows[0]["Name"] = config.OutLangData("DC");//DC
            dtValidity.Rows[0]["Value"] = "0";

            dtValidity.Rows[1]["Name"] = config.OutLangData("GTC");//GTC
            dtValidity.Rows[1]["Value"] = "1";

            dtValidity.Rows[2]["Name"] = config.OutLangData("GTD");//GTD
            dtValidity.Rows[2]["Value"] = "6";

            cbOrderValidity.DataSource = dtValidity;
            cbOrderValidity.DisplayMember = "Name";
            cbOrderValidity.ValueMember = "Value";
            // Selecting index 0 raises SelectedIndexChanged, which hides the expiration date
            // controls because DC's value is "0".
            cbOrderValidity.SelectedIndex = 0;
        }

        /// <summary>
        /// Switches the UI to Arabic with culture ar-QA, right-to-left layout and CurrentLanguage
        /// 1. It follows the same steps as the English handler, except that the culture is set
        /// before the form is hidden. Both set it before any list is refilled.
        /// </summary>
        private void menuItem38_Click_1(object sender, System.EventArgs e)
        {
            try
            {
                Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("ar-QA");
                Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("ar-QA");
                this.Hide();//hide
                this.RightToLeft = RightToLeft.Yes;
                mnuEnglish.Checked = false;
                mnuArabic.Checked = true;
                config.CurrentLanguage = 1;
                string selectedValue = "";
                if (cboSymbel.SelectedIndex > -1)
                {
                    selectedValue = cboSymbel.SelectedValue.ToString();
                }
                funFillCompaniesDgd();
                PopulateOrderValidtyList();
                // As in the English handler, the customer combos are filled on a worker thread
                // while the form is shown again.
                Thread oThread = new Thread(new ThreadStart(funFillCustomerCombos));
                oThread.Start();
                if (selectedValue != "")
                {
                    cboSymbel.SelectedValue = selectedValue;
                }

                setLanguage();

                this.Show();//show
                this.Select();
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message + "\r\n" + ex.StackTrace);
                this.Show();
            }
        }

        /// <summary>
        /// Keeps the price and order refresh timers running only while the form is visible and the
        /// login flag is not the text "false". This is why the Hide calls in the language, login
        /// and relogin handlers pause polling and the Show calls resume it.
        /// </summary>
        private void frmMain_VisibleChanged(object sender, System.EventArgs e)
        {
            if (this.Visible == true && config.strLoged != "false")
            {
                tmrPrices.Start();
                tmrRefreshOrders.Start();
            }
            else
            {
                tmrPrices.Stop();
                tmrRefreshOrders.Stop();
            }

        }

        /// <summary>
        /// Restarts the orders refresh timer on demand, for example after the timers were stopped
        /// while the form was hidden.
        /// </summary>
        private void button1_Click_2(object sender, System.EventArgs e)
        {
            tmrRefreshOrders.Enabled = true;
            tmrRefreshOrders.Start();
        }

        private void menuItem40_Click(object sender, System.EventArgs e)
        {
            // Opens a separate customer details window for the text now in cboNinNum; this form
            // keeps running beside it.
            frmCustomerDetailsNew frmCustDetails = new frmCustomerDetailsNew(config, cboNinNum.Text);
            frmCustDetails.Show();
        }


        /// <summary>
        /// Hides the form while the passwordless login runs, so the timers pause through
        /// VisibleChanged, then shows it again; errors are ignored.
        /// </summary>
        private void btnChangeUser_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.Hide();
                LoginNoPass();
                this.Show();
            }
            catch
            {
                ;
            }
        }

        /// <summary>
        /// Runs the passwordless login for the name in cboNinNum under a wait cursor. Only a result
        /// of "0" marks the session as logged in and resets the customer search panel and the order
        /// entry. Any other result puts the old cursor back and changes nothing else.
        /// </summary>
        private void LoginNoPass()
        {
            try
            {
                //Login
                Cursor oldCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                if (funLoginStatusNoPass() == "0")
                {
                    // frmMain_VisibleChanged checks this flag before it starts the timers.
                    config.strLoged = "true";
                    funSetCustomerSearchPanel();
                    funNewOrder();
                }
                else
                {
                    Cursor.Current = oldCursor;
                }

            }
            catch
            {
                ;
            }
        }
        /// <summary>
        /// Builds a LoginNoPass row with the trimmed user name and a language code, serializes it,
        /// and wraps it as the Message of a Request row that also carries the service code,
        /// version, today's date and application id. It posts the result to strURLOrder. It returns
        /// the raw reply when the reply's second character is a digit, "0" when the account's
        /// investor type is "investor", and "-1" for other types or any failure, including an error
        /// code after its description has been shown.
        /// </summary>
        public string funLoginStatusNoPass()
        {
            string strLoginStatus = "";
            try
            {
                //prepare the XML used in the login page
                config.g_loginRequest.Tables["LoginNoPass"].Rows.Clear();
                config.g_XMLRequest.Tables["Request"].Rows.Clear();

                DataRow row = config.g_loginRequest.Tables["LoginNoPass"].NewRow();

                row["UserName"] = cboNinNum.Text.Trim();
                if (config.CurrentLanguage == 2)
                {
                    row["Lang"] = config.LNG_ENGLISH;
                }
                else
                {
                    row["Lang"] = config.LNG_ARABIC;
                }

                config.g_loginRequest.Tables["LoginNoPass"].Rows.Add(row);

                string strXML = config.HTTP.strXML(config.g_loginRequest, config._TEMP_FILE);


                //create the request xml and sent it 
                DataRow row1 = config.g_XMLRequest.Tables["Request"].NewRow();

                row1["Srv"] = config.MSG_LOGIN_NO_PASS;
                row1["Version"] = config._VERSION_NUMBER;
                // The date is formatted as two-digit day, two-digit month and four-digit year,
                // joined by dashes.
                row1["LstLogin"] = DateTime.Now.Date.ToString("dd-MM-yyyy");
                row1["Message"] = strXML;
                row1["AppId"] = config._PAGE_CODE;

                config.g_XMLRequest.Request.Rows.Add(row1);

                string strRequest = config.HTTP.strXML(config.g_XMLRequest, config._TEMP_FILE);

                string strSendOrderResult = config.HTTP.send(config.strURLOrder, strRequest, clsHTTP.HTTPMethod.HTTP_POST, false);
                // Tests the character at index 1, not 0; a reply whose second character is a digit
                // is handed back to the caller as is. A reply shorter than two characters throws
                // here and ends in "-1".
                if (!char.IsNumber(strSendOrderResult, 1))
                {
                    //check that there is no error message within the success
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.LoadXml(strSendOrderResult);
                    // If the reply has no ResCode element, Item(0) is null and reading InnerText
                    // throws, which also ends in "-1".
                    XmlNode nd = doc.GetElementsByTagName("ResCode").Item(0);
                    if (nd.InnerText != "0")
                    {
                        nd = doc.GetElementsByTagName("ResDesc").Item(0);
                        MessageBox.Show(nd.InnerText);
                        // The empty exception only leaves for the catch, so the method returns
                        // "-1" after the server's message is shown.
                        throw new Exception("");
                    }

                    //Get the Login params string
                    int idxStart = strSendOrderResult.IndexOf("<Message>");
                    int idxEnd = strSendOrderResult.IndexOf("</Message>");
                    if (idxStart > 0 && idxEnd > 0 && idxEnd > idxStart)
                    { //remove it from the response because it can be multiple by multiple agents
                        // 9 is the length of "<Message>". For "<Message>ABC</Message>" at index 5,
                        // x is "ABC".
                        string x = strSendOrderResult.Substring(idxStart + 9, idxEnd - idxStart - 9);
                        // Replace removes every copy of the Message body from the reply, not just
                        // the first. The body alone is then passed to XMLstrLogin with config.
                        // After the tags are stripped, the rest is read into g_XMLResponse.
                        strSendOrderResult = strSendOrderResult.Replace(x, "");
                        config.HTTP.XMLstrLogin(x, config);
                        strSendOrderResult = strSendOrderResult.Replace("<Message>", "");
                        strSendOrderResult = strSendOrderResult.Replace("</Message>", "");
                        // This interim status is overwritten by the investor type check below
                        // unless an exception comes first.
                        strLoginStatus = config.HTTP.XMLstr(strSendOrderResult, config.g_XMLResponse);
                    }
                    else
                    {
                        throw new Exception("");
                    }

                    config.strLoginID = cboNinNum.Text.Trim();
                    // With exactly one AgentInfo row, the agent's name fills both the Arabic and
                    // English name fields. Otherwise the first account's Name and Name_Eng are
                    // used. With neither, the earlier names stay.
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
                    // Only the investor type "investor", in any casing, yields "0"; broker
                    // accounts get "-1" even after a successful reply.
                    if (config.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"].ToString().ToLower() == "investor")
                    {
                        strLoginStatus = "0";
                    }
                    else
                    {
                        strLoginStatus = "-1";
                    }
                }
                else
                {
                    return strSendOrderResult;
                }

            }
            catch (Exception ex)
            {
                strLoginStatus = "-1";
            }
            return strLoginStatus;
        }

        #region "Marketl Status"
        /// <summary>
        /// Any error in the poll is ignored, so the label keeps its last state until a later tick
        /// succeeds.
        /// </summary>
        private void tmrMarketStatus_Tick(object sender, System.EventArgs e)
        {
            try
            {
                GetMarketStatus();
            }
            catch { ;}
        }
        /// <summary>
        /// Builds the market status request by plain string joining, with the service code, an
        /// empty Message, the version and _LOGIN_DATE. It posts the request and reads the Status
        /// child of the first MarketStatus element. The status code then picks the label colour,
        /// the localized text and the value stored in currentMarketStatus.
        /// </summary>
        private void GetMarketStatus()
        {
            try
            {
                string strXML = "";
                string strMarketStatusResult = "";
                strXML = strXML + "<Request>";
                strXML = strXML + "<Srv>";
                strXML = strXML + config.MSG_MARKET_STATUS;
                strXML = strXML + "</Srv>";
                strXML = strXML + "<Message/>";
                strXML = strXML + "<Version>";
                strXML = strXML + config._VERSION_NUMBER;
                strXML = strXML + "</Version>";
                strXML = strXML + "<LstLogin>";
                strXML = strXML + _LOGIN_DATE;
                strXML = strXML + "</LstLogin>";
                strXML = strXML + "</Request>";

                //Send Request
                strMarketStatusResult = config.HTTP.send(config.strURLOrder, strXML, clsHTTP.HTTPMethod.HTTP_POST, false);
                string MarketStatus = "";
                // Unlike the login reply, this one is treated as an error when its first character
                // is a digit; MarketStatus then stays unset and the last branch below is taken.
                if (!char.IsNumber(strMarketStatusResult, 0))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.LoadXml(strMarketStatusResult);
                    if (doc.GetElementsByTagName("MarketStatus").Count > 0)
                    {
                        XmlNode node = doc.GetElementsByTagName("MarketStatus").Item(0);
                        // A MarketStatus element without a Status child makes node["Status"] null,
                        // and the exception is swallowed, leaving the label unchanged.
                        MarketStatus = node["Status"].InnerText;
                    }
                }

                // Codes are compared as exact text; lowering has no effect on digits.
                if (MarketStatus.ToLower() == "602")
                {
                    this.lblColor.BackColor = Color.Green;
                    this.lblColor.Text = config.OutLangData("lblColorOpen");
                    currentMarketStatus = "602";
                }
                else if (MarketStatus.ToLower() == "604")
                {
                    this.lblColor.BackColor = Color.Red;
                    this.lblColor.Text = config.OutLangData("lblColorClose");
                    currentMarketStatus = "604";
                }
                else if (MarketStatus.ToLower() == "606")
                {//"launched shares resumption"
                    this.lblColor.BackColor = Color.Green;
                    this.lblColor.Text = config.OutLangData("lblColorTal");
                    currentMarketStatus = "606";
                }
                else if (MarketStatus.ToLower() == "607")
                {//"closing auction"
                    this.lblColor.BackColor = Color.GreenYellow;
                    this.lblColor.Text = config.OutLangData("lblColorCLCA");
                    currentMarketStatus = "607";
                }
                else
                {//"pre-open"
                    // Any code other than 602, 604, 606 and 607, including no status at all, ends
                    // here and stores "601". A received "603", for example, shows the pre-open
                    // text and sets currentMarketStatus to "601".
                    this.lblColor.BackColor = Color.GreenYellow;
                    this.lblColor.Text = config.OutLangData("lblColorPreOpen");
                    currentMarketStatus = "601";
                }

            }
            catch { ;}
        }
        #endregion

        #region "Favourites"
        //refresh the favourites
        private void refreshFavourites(string compCode, bool isNew, int itemIndex, bool isDelete)
        {
            // Rewrites the favourites file from scratch and rebuilds favList to match. There is
            // one file per current NIN, named "<NIN>_favourites.txt", in the application's startup
            // folder. Each row of lstSharesInfo contributes the text of its tenth subitem as one
            // line, in list order.
            try
            {
                favList.Clear();
                string strFilename = System.Windows.Forms.Application.StartupPath;
                // Adds the separator when the startup path lacks one, so the file name is joined
                // onto the folder and not onto its last name part.
                if (!strFilename.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                {
                    strFilename += System.IO.Path.DirectorySeparatorChar;
                }
                strFilename += config.strCurrentNIN + "_favourites.txt";
                if (System.IO.File.Exists(strFilename))
                {
                    System.IO.File.Delete(strFilename);
                }

                // Append mode has no effect here because the file was just deleted. AutoFlush
                // writes each line at once, so if a later row fails, the lines already written
                // stay in the file and favList holds the same leading entries.
                System.IO.StreamWriter strWriter = new System.IO.StreamWriter(strFilename, true);
                strWriter.AutoFlush = true;
                for (int i = 0; i < this.lstSharesInfo.Items.Count; i++)
                {
                    // A row with fewer than ten subitems throws here; the exception is logged and
                    // the remaining rows are not saved.
                    string line = this.lstSharesInfo.Items[i].SubItems[9].Text;
                    strWriter.WriteLine(line);
                    favList.Add(line);
                }

                strWriter.Close();
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        #endregion
        /// <summary>
        /// When config.strEnableReport is exactly "False", MSG9 is shown and the window is not
        /// opened; any other value opens the share trades window with the login date.
        /// </summary>
        private void menuItem41_Click(object sender, System.EventArgs e)
        {
            if (config.strEnableReport == "False")
            {
                MessageBox.Show(config.OutLangData("MSG9"));
                return;
            }
            frmSharesTrade frmTrade = new frmSharesTrade(config, _LOGIN_DATE);
            frmTrade.Show();
        }

        /// <summary>
        /// Hides the form while logging in again and searching, so the timers pause through
        /// VisibleChanged until Show.
        /// </summary>
        private void menuItem42_Click(object sender, System.EventArgs e)
        {
            this.Hide();//hide
            funCallLogin();
            search();
            this.Show();
        }

        /// <summary>
        /// The button and the menu item both toggle the orders panel through ChangePnlView.
        /// </summary>
        private void btnAutoHideOrdersD_Click(object sender, System.EventArgs e)
        {
            ChangePnlView();
        }

        /// <summary>
        /// Shows the expiration date controls only for the GTD value "6" and hides them for DC and
        /// GTC. The selected item is the DataRowView bound by PopulateOrderValidtyList.
        /// </summary>
        private void cbOrderValidity_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            System.Data.DataRowView row = (DataRowView)cbOrderValidity.SelectedItem;
            if (row["Value"].ToString() == "6")//GTD
            {
                lblExpirationDate.Visible = true;
                dtpExpirationDate.Visible = true;
                // The default expiry is one day after ServerDate, not the local clock; a
                // ServerDate of any day gives the following day.
                dtpExpirationDate.Value = ServerDate.AddDays(1);
                dtpExpirationDate.Update();
            }
            else
            {
                lblExpirationDate.Visible = false;
                dtpExpirationDate.Visible = false;
            }
        }

        private void menuItem43_Click(object sender, System.EventArgs e)
        {
            ChangePnlView();
        }

        private void lstOrders_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        private void frmMain_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

        }

        /// <summary>
        /// Keeps cboShare on the same index as cboSymbel, so both lists must share one order. A
        /// SelectedIndex of -1 also passes the test and clears cboShare's selection.
        /// </summary>
        private void cboSymbel_TextChanged(object sender, System.EventArgs e)
        {
            if (cboSymbel.SelectedIndex < cboShare.Items.Count)
            {
                cboShare.SelectedIndex = cboSymbel.SelectedIndex;
            }
        }

        private void ctxOrdersList_Popup(object sender, System.EventArgs e)
        {

        }
        /// <summary>
        /// Rounds the price box text to the fraction length that checkPriceFractionLength reports:
        /// a result of 2 uses the two-decimal format, and any other number uses the optional
        /// three-decimal format. Non-numeric text makes int.Parse or decimal.Parse throw to the
        /// caller, and parsing follows the culture set by the language handlers.
        /// </summary>
        private void DoRoundingThePrice(CoolSoft.UI.NumericUpDownEx prcControl)
        {
            string strVal = prcControl.Text;
            Garvevio.Common.ExpressionEvalResult result = checkPriceFractionLength(strVal);
            int rounding = int.Parse(result.EvaluationResult);
            prcControl.Text = decimal.Parse(strVal).ToString(rounding == 2 ? Garvevio.Common.clsServiceCaller.NumericTwoDecimal : Garvevio.Common.clsServiceCaller.FavouritePriceOptionalThreeDecimal);
        }
        /// <summary>
        /// Runs only while executeLeave is set. For price types other than market (index 1) and
        /// stop loss (index 2), a price above lblLimitUp or below lblLimitDown shows MSG26 and
        /// returns without rounding or recalculating. For example, with an upper limit of 10.50, a
        /// price of 11 stops here. Otherwise the price is rounded first and funCalculateOrderPrices
        /// then works from the rounded value.
        /// </summary>
        private void priceLeave()
        {
            if (!executeLeave)
                return;

            string strUP = lblLimitUp.Text;
            string strDW = lblLimitDown.Text;

            // An empty limit label skips the check, which also keeps char.IsNumber from reading
            // index 0 of an empty string.
            if (strUP != "" && strDW != "" && (this.cboPriceType.SelectedIndex != 1 && this.cboPriceType.SelectedIndex != 2))
            {
                // A limit label whose text does not start with a digit is skipped by both tests.
                if (char.IsNumber(strUP, 0) && cboPrice.Value > decimal.Parse(strUP))
                {
                    MessageBox.Show(config.OutLangData("MSG26"));
                    return;
                }
                else if (char.IsNumber(strDW, 0) && cboPrice.Value < decimal.Parse(strDW))
                {
                    MessageBox.Show(config.OutLangData("MSG26"));
                    return;
                }

            }

            DoRoundingThePrice(cboPrice);

            funCalculateOrderPrices();
        }

        /// <summary>
        /// Runs only while executeStopPriceLeave is set; the trigger price gets no limit check or
        /// rounding, only a recalculation of the order totals.
        /// </summary>
        private void stopPriceLeave()
        {
            if (!executeStopPriceLeave)
                return;

            funCalculateOrderPrices();
        }


        private void cboPrice_Leave_1(object sender, System.EventArgs e)
        {

        }

        private void cboPrice_TextChanged(object sender, System.EventArgs e)
        {

        }
        /// <summary>
        /// Leaves the trigger price box with three decimal places and a 0.01 step, the same values
        /// the non-share branch in stopPriceValueChanged sets.
        /// </summary>
        private void applyStopPriceValueChangedForShares()
        {
            string strUP = lblLimitUp.Text;
            string strDW = lblLimitDown.Text;
            decimal priceLimit = decimal.Parse("50");

            cboTriggerPrice.DecimalPlaces = 3;
            cboTriggerPrice.Increment = decimal.Parse("0.01");
        }
        /// <summary>
        /// Sets the trigger price step from the selected symbol's company row, with CodeType "SHRS"
        /// taking the share path. A missing row also takes the share path. A null SelectedValue
        /// throws, the catch ignores it, and the step is left as it was.
        /// </summary>
        private void stopPriceValueChanged()
        {
            try
            {
                DataRow dr = getCompanyRow(cboSymbel.SelectedValue.ToString());
                if (dr != null)
                {
                    if (dr["CodeType"].ToString() != "SHRS")
                    {
                        decimal inc = decimal.Parse("0.01");
                        cboTriggerPrice.Increment = inc;                        
                        cboTriggerPrice.DecimalPlaces = 3;//to adjust for the new increment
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
            catch { }
        }

        /// <summary>
        /// Sets the price step from the current price for shares: below 10 the step is 0.001, and
        /// from 10 up it is 0.01. A price of 9.5 gets 0.001, while 12 and 75 both get 0.01.
        /// </summary>
        private void applyPriceValueChangedForShares()
        {
            string strUP = lblLimitUp.Text;
            string strDW = lblLimitDown.Text;
            decimal priceLimit = decimal.Parse("50");
            if (cboPrice.Value < 10)
            {
                cboPrice.Increment = decimal.Parse("0.001");
            }
            else if (cboPrice.Value < priceLimit)
            {
                cboPrice.Increment = decimal.Parse("0.01");
            }
            else
            {
                cboPrice.Increment = decimal.Parse("0.01");
            }
        }
        /// <summary>
        /// Runs on every price change. Non-share codes always get a 0.01 step, while shares and
        /// unknown companies follow the price bands, so the step adapts as the price crosses 10.
        /// Errors, such as no symbol being selected, are ignored and the step stays as it was.
        /// </summary>
        private void priceValueChanged()
        {
            try
            {
                DataRow dr = getCompanyRow(cboSymbel.SelectedValue.ToString());
                if (dr != null)
                {
                    if (dr["CodeType"].ToString() != "SHRS")
                    {
                        decimal inc = decimal.Parse("0.01");
                        cboPrice.Increment = inc;
                    }
                    else
                    {
                        applyPriceValueChangedForShares();
                    }
                }
                else
                {
                    applyPriceValueChangedForShares();
                }
            }
            catch { }
        }
        /// <summary>
        /// Chooses the step for the decrement about to happen, using a threshold of 1 rather than
        /// 10: above 1 the step is 0.01, at 1 or below it is 0.001. Non-share codes always use
        /// 0.01. The ValueChanged handler then resets the step by its own bands, so a share at 5.00
        /// goes down by 0.01 to 4.99 and then has a 0.001 step until the next decrement.
        /// </summary>
        private void beforePriceDecrement(CoolSoft.UI.NumericUpDownEx source)
        {
            // Unlike the value-changed handlers this has no try block; a null SelectedValue is
            // treated like a missing company row.
            DataRow dr = cboSymbel.SelectedValue == null ? null : getCompanyRow(cboSymbel.SelectedValue.ToString());
            if (dr != null)
            {
                if (dr["CodeType"].ToString() != "SHRS")
                {
                    source.Increment = (decimal)0.01;
                }
                else
                {
                    decimal val = source.Value;
                    if (val > 1)
                    {
                        source.Increment = (decimal)0.01;
                    }
                    else
                    {
                        source.Increment = (decimal)0.001;
                    }
                }
            }
            else
            {
                decimal val = source.Value;
                if (val > 1)
                {
                    source.Increment = (decimal)0.01;
                }
                else
                {
                    source.Increment = (decimal)0.001;
                }
            }
        }
        /// <summary>
        /// The CancelEventArgs is never cancelled, so the decrement always goes ahead with the step
        /// chosen here.
        /// </summary>
        private void cboPrice_BeforeValueDecrement_1(object sender, System.ComponentModel.CancelEventArgs e)
        {
            beforePriceDecrement(cboPrice);
        }

        private void cboPrice_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Key presses in the price box are handled by priceKeyUp.
            priceKeyUp(e);
        }

        private void cboPrice_Leave(object sender, System.EventArgs e)
        {
            // Leaving the price box runs the limit check, rounding and recalculation in
            // priceLeave.
            priceLeave();
        }

        private void cboPrice_ValueChanged(object sender, System.EventArgs e)
        {
            // Every value change updates the step size through priceValueChanged.
            priceValueChanged();
        }

        private void cboPrice_BeforeValueIncrement(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Increments get their step from beforePriceIncrement before the value changes, just
            // as decrements get theirs from beforePriceDecrement.
            beforePriceIncrement(cboPrice);
        }
    }
}
