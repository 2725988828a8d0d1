/*
 * Part of the main trading window: it holds the form's session state and control fields, and a set
 * of helpers for order entry, the favourites list and market status. The constructor forces the
 * ar-QA culture before the controls are built. It then turns on double buffering for three grids,
 * hides the form and hands control to the login routine. The helpers share the form-level config
 * object, which supplies language strings, service URLs, the HTTP sender and the current
 * selection. They write their results straight into controls, such as the share quantity, the
 * price step and the status label, rather than returning them. The price tick helpers and the
 * buy-with-whole-balance helper feed the order price recalculation, and the market status poll
 * keeps currentMarketStatus in step with the colored status label.
 */
namespace Garvevio.GUI
{
	using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using log4net;
    using log4net.Config;
    using System.Reflection;
    using Garvevio.Common;
    using System.Data;
    using System.Xml;
    using System.Globalization;
    using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.Win32;
	using Garvevio.XML;
    using System.Management;
    using CoolSoft.UI;
    using System.Threading;
    using Garvevio.Properties;

	public partial class MainForm : System.Windows.Forms.Form
	{
        bool IsFundClient;
        bool IsActiveFundClient;
        bool ClientCanHaveFund;
        bool IsFundFinancierActive;
        bool IsOrdersEnabled;
        double FundRiskFees;
        double ExecutedSharesNumber;
        string FundRiskFeesType = "";
        string UpdateFundRiskFeesType = "";
        decimal disclosureExecutedVolume;
        string UnCollectedBalance = "";
        string CollectedBalance = "";
        string CreditRatio = "";
        double UpdateCreditValue;
        string BuyOrdersInMarket = "";
        decimal intExeShares;
        /// <summary>
        /// Logger is scoped to the MainForm type; every catch block in this file writes the
        /// exception message followed by its stack trace, and does not rethrow.
        /// </summary>
        private log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(MainForm));
        /// <summary>
        /// Holds the last market status code that GetMarketStatus stored, one of 601, 602, 604, 606
        /// or 607; it starts as 604, the code whose label text key is lblColorClose, until the
        /// first successful poll replaces it.
        /// </summary>
        string currentMarketStatus = "604";
        /// <summary>
        /// Set once in the constructor, after login returns, as the local date in dd/MM/yyyy form;
        /// GetMarketStatus sends it in the LstLogin element, and it stays empty until the
        /// constructor has finished.
        /// </summary>
        string _LOGIN_DATE = "";
        string _SERIAL_NUMBER = "";
        string GetCMDF = "false";
        /// <summary>
        /// Per-form configuration object that the helpers here share: it supplies the selected NIN,
        /// the commission rate, language strings through OutLangData, service codes, the version
        /// number, the order URL and the HTTP sender.
        /// </summary>
        clsConfiguration config = new clsConfiguration();

        /// <summary>
        /// Static, so one lock object is shared by every MainForm instance and by any other code in
        /// the assembly.
        /// </summary>
        internal static object OrderCalc_LockObject = new object();

        /// <summary>
        /// Initialised once, when the type is first used, from the local machine clock; being
        /// static, it is shared across instances.
        /// </summary>
        public static DateTime ServerDate = DateTime.Now;

        /// <summary>
        /// Static defaults: two-color price coloring, with the matching PriceColorStyleTwo palette
        /// object; the style enum and the palette instance are separate fields, so changing one
        /// does not change the other.
        /// </summary>
        public static enumPriceColorStyle ActivePriceColoringStyle = enumPriceColorStyle.TwoColors;
        public static PriceColorStyle ActivePriceColors = new PriceColorStyleTwo();


        private XML.XMLOrders xmlOrders1;
        /// <summary>
        /// Created eagerly with the form, unlike xmlOrders1, which is one of the designer-managed
        /// component fields.
        /// </summary>
        private XML.XMLOrders sharedOrders = new XMLOrders();

        private bool executeLeave = true;
        private bool executeStopPriceLeave = true;
        private bool priceObjectEnterReturn = false;
        
       
        /// <summary>
        /// Public, so code outside the form can read or set whether an order is meant to spend the
        /// whole balance.
        /// </summary>
        public bool buyByAllBalance = false;

        private bool numPriceDecimalInputExceeded = false;
        private bool numActvPriceDecimalPointsExceeded = false;
        private float ordersInitialHeight;
        private int favLastPriceIndex = 0;
        private int favClosePriceIndex = 0;
        private int favTotalVolumeIndex = 0;

        /// <summary>
        /// Holds symbol numbers taken from column index 9 of lstSharesInfo; DeleteSelectedShareInfo
        /// removes an entry here at the same time as its row, so the list and the view stay in
        /// step.
        /// </summary>
        List<string> favList = new List<string>();

        private string selectedSlNo = "";
        private string agentSelectedSLNo = "";

        /// <summary>
        /// Built in the constructor after InitializeComponent.
        /// </summary>
        private ListViewColumnSorter lvwColumnSorter;

        #region Vars used in StatusBar

        #region Monitor User Changes
        private bool MONITOR_USER = false;

        #endregion
        #endregion

        #region Controls
        /// <summary>
        /// Designer container for the non-visual components; the control fields below are created
        /// and laid out by InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel pnlCustomerInfo;
        private System.Windows.Forms.Label lblNinNum;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.Label lblNin;
        private System.Windows.Forms.ComboBox cboNinNum;
        private System.Windows.Forms.ComboBox cboName;
        private System.Windows.Forms.Label lblNameV;
        private System.Windows.Forms.Label lblMob;
        private System.Windows.Forms.ComboBox cboPhone;
        private System.Windows.Forms.Button btnChangeUser;
        private System.Windows.Forms.TableLayoutPanel grpUserInfo;
        private System.Windows.Forms.Label lblCustomerName;
        private System.Windows.Forms.Label lblDebt;
        private System.Windows.Forms.Label txtDebt;
        private System.Windows.Forms.Label lblAvCredit;
        private System.Windows.Forms.Label txtAvCredit;
        private System.Windows.Forms.Label lblActualFunded;
        private System.Windows.Forms.Label lblQR1;
        private System.Windows.Forms.Label lblQR2;
        private System.Windows.Forms.Label lblBalance;
        private System.Windows.Forms.Label lblMarketValue;
        private System.Windows.Forms.Label lblBalanceV;
        private System.Windows.Forms.Label lblPortfolioValue;
        private System.Windows.Forms.Label lblClientNameVV;
        private System.Windows.Forms.Label lblNin2;
        private System.Windows.Forms.Label lblNinV;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.ListBox lstSelectedNins;
        private System.Windows.Forms.GroupBox grpMarketData;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lblChangePercent;
        private System.Windows.Forms.Label lblOrdersNum;
        private System.Windows.Forms.Label lblTotVal;
        private System.Windows.Forms.Label lblMArketStatus;
        private System.Windows.Forms.Label lblChanePerV;
        private System.Windows.Forms.Label lblChangePerSignV;
        private System.Windows.Forms.Label lblOrderNumV;
        private System.Windows.Forms.Label lblTotValV;
        private System.Windows.Forms.Label lblColor;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.LinkLabel lnkWebsite;
        private System.Windows.Forms.CheckBox chkBtnTwoClrs;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.CheckBox chkBtnThreeClrs;
        private System.Windows.Forms.TableLayoutPanel pnlButtons;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnCancelOrder;
        private System.Windows.Forms.Button btnMultyOrder;
        private System.Windows.Forms.LinkLabel lnkFundInfo;
        private System.Windows.Forms.TableLayoutPanel pnlLinks;
        private System.Windows.Forms.LinkLabel lblFollowedCustomer;
        private System.Windows.Forms.LinkLabel lnkPortfolio;
        private System.Windows.Forms.LinkLabel lnkChangePsw;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.TableLayoutPanel tblPanelNewOrderMarketAndOrdersGrid;
        private System.Windows.Forms.TableLayoutPanel tblNewOrderAndDepth;
        private System.Windows.Forms.GroupBox pnlColored;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.Label lblSharesNo;
        private System.Windows.Forms.Label lblOrderType;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rdoSell;
        private System.Windows.Forms.RadioButton rdoBuy;
        private System.Windows.Forms.Label lblSharesNoTitle;
        private System.Windows.Forms.Label lblShareCredit;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.ComboBox cboSymbel;
        private System.Windows.Forms.Label lblShare;
        private System.Windows.Forms.ComboBox cboShare;
        private System.Windows.Forms.ComboBox cboPriceType;
        private System.Windows.Forms.Label lblTotalPriceV;
        private System.Windows.Forms.Label lblCommisionV;
        private System.Windows.Forms.Label lblTotalPrice;
        private System.Windows.Forms.Label lblCommission;
        private System.Windows.Forms.Label lblSharesAmount;
        private System.Windows.Forms.Label lblMarketPrice;
        private System.Windows.Forms.Label lblSharesPriceV;
        private System.Windows.Forms.Label lblSplitVolume;
        private System.Windows.Forms.Label lblTriggerPrice;
        private System.Windows.Forms.CheckBox chkBuyAllBalance;
        private CoolSoft.UI.NumericUpDownEx cboTriggerPrice;
        private System.Windows.Forms.Label lblPrice;
        private CoolSoft.UI.NumericUpDownEx cboPrice;
        private System.Windows.Forms.Label lblValidity;
        private System.Windows.Forms.ComboBox cbOrderValidity;
        private System.Windows.Forms.Label lblAllBalance;
        private System.Windows.Forms.Button btnButAllAmount;
        private System.Windows.Forms.Label lblAccruedValue;
        private System.Windows.Forms.Label lblAccruedValueV;
        private System.Windows.Forms.Label lblSharesPrice;
        private System.Windows.Forms.Label lblQR3;
        private System.Windows.Forms.Label lblQR4;
        private System.Windows.Forms.Label lblQR5;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnOrderExit;
        private System.Windows.Forms.Label lblLimitUp;
        private System.Windows.Forms.Label lblLimitDown;
        private System.Windows.Forms.NumericUpDown discloseV;
        private System.Windows.Forms.NumericUpDown cboSharesAmount;
        private System.Windows.Forms.Label lblShareCreditTitle;
        private System.Windows.Forms.Label lblRiskFees;
        private System.Windows.Forms.Label txtRiskFees;
        private System.Windows.Forms.Label lblExpirationDate;
        private System.Windows.Forms.DateTimePicker dtpExpirationDate;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private System.Windows.Forms.GroupBox grpMarketDepth;
        private System.Windows.Forms.Label lblLowPrice;
        private System.Windows.Forms.Label lblMaxPriceV;
        private System.Windows.Forms.Label lblMaxPrice;
        private System.Windows.Forms.Label lblLowPriceV;
        private System.Windows.Forms.Panel pnlMarketOrderSell;
        private System.Windows.Forms.Label label4;
        private ListViewEx lstMarketOrderBid;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.Panel pnlMarketOrderBuy;
        private ListViewEx lstMarketOrderBuy;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdoGTC;
        private System.Windows.Forms.RadioButton rdoDC;
        private System.Windows.Forms.Panel pnlMarketPriceSell;
        private ListViewEx lstMarketPriceBid;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.ColumnHeader columnHeader19;
        private System.Windows.Forms.ColumnHeader columnHeader20;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel pnlMarketPriceBuy;
        private ListViewEx lstMarketPriceBuy;
        private System.Windows.Forms.ColumnHeader columnHeader21;
        private System.Windows.Forms.ColumnHeader columnHeader22;
        private System.Windows.Forms.ColumnHeader columnHeader23;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.GroupBox grpShareInfo;
        private System.Windows.Forms.ListView lstSharesInfo;
        private System.Windows.Forms.ColumnHeader columnHeader37;
        private System.Windows.Forms.ColumnHeader columnHeader38;
        private System.Windows.Forms.ColumnHeader columnHeader39;
        private System.Windows.Forms.ColumnHeader columnHeader40;
        private System.Windows.Forms.ColumnHeader columnHeader42;
        private System.Windows.Forms.ColumnHeader columnHeader41;
        private System.Windows.Forms.ColumnHeader columnHeader43;
        private System.Windows.Forms.ColumnHeader columnHeader44;
        private System.Windows.Forms.ColumnHeader columnHeader45;
        private System.Windows.Forms.ColumnHeader columnHeader48;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label lblLastPriceV;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblTotalAmountV;
        private System.Windows.Forms.Label lblSellAmountV;
        private System.Windows.Forms.Label lblLastClosedV;
        private System.Windows.Forms.Label lblBuyPriceV;
        private System.Windows.Forms.Label lblBuyAmountV;
        private System.Windows.Forms.Label lblSellPriceV;
        private System.Windows.Forms.Label lblCompanyName;
        private System.Windows.Forms.Label lblBuyPrice;
        private System.Windows.Forms.Label lblSellPrice;
        private System.Windows.Forms.Label lblSellAmount;
        private System.Windows.Forms.Label lblBuyAmount;
        private System.Windows.Forms.Label lblLastClose;
        private System.Windows.Forms.Label lblLaspPrice;
        private System.Windows.Forms.Label lblTotalAmount;
        private System.Windows.Forms.TableLayoutPanel tblMaxMinOrdersGrid;
        private System.Windows.Forms.Button btnAutoHideOrdersU;
        private System.Windows.Forms.CheckBox chkActiveOrders;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.CheckBox chkAutoRefresh;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private XML.XMLCompany xmlCompany1;
        internal System.Windows.Forms.MenuStrip MainMenu1;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem mnuOrders;
        private System.Windows.Forms.ToolStripMenuItem mnuNewOrder;
        private System.Windows.Forms.ToolStripMenuItem menuItem35;
        private System.Windows.Forms.ToolStripMenuItem mnuCancelOrder;
        private System.Windows.Forms.ToolStripMenuItem mnuOrderStatus;
        private System.Windows.Forms.ToolStripMenuItem mnuSendOrder;
        private System.Windows.Forms.ToolStripMenuItem mnuViewOrders;
        private System.Windows.Forms.ToolStripMenuItem mnuCustomer;
        private System.Windows.Forms.ToolStripMenuItem mnuAccDetails;
        private System.Windows.Forms.ToolStripMenuItem mnuCustDetails;
        private System.Windows.Forms.ToolStripMenuItem mnuChangePwd;
        private System.Windows.Forms.ToolStripMenuItem mnuRelogin;
        private System.Windows.Forms.ToolStripMenuItem menuItem36;
        private System.Windows.Forms.ToolStripMenuItem mnuTodayOrders;
        private System.Windows.Forms.ToolStripMenuItem mnuTodayTrades;
        private System.Windows.Forms.ToolStripMenuItem mnuShareTrades;
        private System.Windows.Forms.ToolStripMenuItem mnuAccStmnt;
        private System.Windows.Forms.ToolStripMenuItem mnuOperatiionalStmnt;
        private System.Windows.Forms.ToolStripMenuItem mnuLang;
        private System.Windows.Forms.ToolStripMenuItem mnuArabic;
        private System.Windows.Forms.ToolStripMenuItem mnuEnglish;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.ToolStripMenuItem mnuAbout;
        private System.Windows.Forms.ContextMenuStrip contextMenu1;
        private System.Windows.Forms.ToolStripMenuItem menuItem1;
        private System.Windows.Forms.ToolStripMenuItem menuItem2;
        private System.Windows.Forms.ToolStripMenuItem menuItem3;
        private System.Windows.Forms.ToolStripMenuItem menuItem4;
        private System.Windows.Forms.ToolStripMenuItem menuItem15;
        private System.Windows.Forms.ToolStripMenuItem menuItem5;
        private System.Windows.Forms.ToolStripMenuItem menuItem6;
        private System.Windows.Forms.ToolStripMenuItem menuItem7;
        private System.Windows.Forms.ToolStripMenuItem menuItem8;
        private System.Windows.Forms.ToolStripMenuItem menuItem16;
        private System.Windows.Forms.ContextMenuStrip ctxSharesInfo;
        private System.Windows.Forms.ToolStripMenuItem menuItem10;
        private System.Windows.Forms.ToolStripMenuItem menuItem11;
        private System.Windows.Forms.ContextMenuStrip ctxOrdersList;
        private System.Windows.Forms.ToolStripMenuItem mitModifyOrder;
        private System.Windows.Forms.ToolStripMenuItem mitCancelOrder;
        private System.Windows.Forms.ToolStripMenuItem mitOrderStatus;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenu ctxNotify;
        private System.Windows.Forms.MenuItem menuItem17;
        private System.Windows.Forms.MenuItem menuItem18;
        private System.Windows.Forms.MenuItem menuItem19;
        private System.Windows.Forms.MenuItem menuItem20;
        private System.Windows.Forms.MenuItem menuItem21;
        private System.Windows.Forms.Timer tmrMarketStatus;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Timer tmrRefreshOrders;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Timer tmrPrices;
        private System.Windows.Forms.Button btnAutoHideOrdersD;
        private System.Windows.Forms.LinkLabel lblUpdate;
        private System.Windows.Forms.StatusBar stsShortcut;
        private System.Windows.Forms.StatusBarPanel statusBarPanel2;
        private System.Windows.Forms.StatusBarPanel stsExit;
        private System.Windows.Forms.StatusBarPanel statusBarPanel10;
        private System.Windows.Forms.StatusBarPanel stsNewOrder;
        private System.Windows.Forms.StatusBarPanel statusBarPanel12;
        private System.Windows.Forms.StatusBarPanel stsOrderStatus;
        private System.Windows.Forms.StatusBarPanel statusBarPanel4;
        private System.Windows.Forms.StatusBarPanel stsSendOrder;
        private System.Windows.Forms.StatusBarPanel statusBarPanel8;
        private System.Windows.Forms.StatusBarPanel stsCancelOrder;
        private System.Windows.Forms.StatusBarPanel statusBarPanel6;
        private System.Windows.Forms.Panel pnlCompanies;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
        private System.Windows.Forms.ToolStrip tlbOperation;
        private System.Windows.Forms.ToolStripButton tlbAccStmnt;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tlbShareTrades;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tlbCustomerTrades;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tlbTodayOrders;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton tlbCusAccDetails;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton tlbCustDetails;
        private System.Windows.Forms.ToolStripButton tlbOperationalStat;
        private System.Windows.Forms.ToolStripSeparator tlbOpStmntSeparator;
        private System.Windows.Forms.ToolStripButton tlbBills;
        private System.Windows.Forms.ToolStripSeparator tlbBillsSeparator;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel14;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView lstOrders;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmSLNO;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmOrderType;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmShare;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmPriceType;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmSharesCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmStopPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmOrderValidity;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmOrderTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmOrderDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmOrderStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmExecShares;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRemShares;
        private System.Windows.Forms.DataGridView lstOrdersByUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmCustomerNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmCustomerSLNO;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmCustomerOrderType;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmCustomerShare;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmCustomerPriceType;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmCustomerShrsNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmCustomerPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmCustomerStopPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmCustomerOrderValidity;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmCustomerTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmCustomerDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmCustomerOrderStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmCustomerOrderExecShares;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmCustomerOrderRemShares;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmCustomerOrderCustomerName;
        private System.Windows.Forms.DataGridView dgdCompanies;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmCompany;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmCompanyCode;
        #endregion

        #region General Methods

        #region Construction and Init
        /// <summary>
        /// Sets the application culture and both thread cultures to ar-QA before
        /// InitializeComponent, so controls are created and text is parsed and formatted under that
        /// culture, including the decimal.Parse calls on label text in funChkAllBalance.
        /// </summary>
        public MainForm()
        {
            System.Windows.Forms.Application.CurrentCulture = new CultureInfo("ar-QA");
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("ar-QA");
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("ar-QA");
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // DoubleBuffered is a protected property, so it is reached through reflection with the
            // non-public flag; turning it on for the two order grids and the shares list makes
            // them paint off-screen, which reduces flicker when they are refreshed often.
            lstOrders.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(lstOrders, true, null);
            lstSharesInfo.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(lstSharesInfo, true, null);
            lstOrdersByUser.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(lstOrdersByUser, true, null);

            
            // Created here but not attached to any ListView in this constructor.
            lvwColumnSorter = new ListViewColumnSorter();
            //
            // Hide form while working on it
            //
            this.Hide();
            // Turns off, process-wide, the Windows Forms check that throws when a control is
            // touched from a thread other than the one that created it.
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
            
            //

            config.CurrentLanguage = 1;
            // The language is set to 1 on config before this call, so the login flow runs with
            // that language already chosen; the form stays hidden while it runs.
            funCallLogin();
            // Recorded only after funCallLogin returns, so anything that runs during login sees
            // _LOGIN_DATE as empty; the date format is applied under the ar-QA thread culture set
            // above.
            _LOGIN_DATE = DateTime.Now.Date.ToString("dd/MM/yyyy");
        }
        #endregion
     




        /// <summary>
        /// Fills cboSharesAmount with the largest whole quantity that the shown balance can buy at
        /// the current price when config.strXMLSelectedNin is empty; otherwise it just sets the
        /// quantity to 1. The amount 30 acts as a floor on the extra cost added to each order.
        /// Example: balance 10000, price 10, commission 0.0015 gives 10000/(10*1.0015) = 998.5,
        /// floored to 998; 998*0.0015*10 = 14.97 is under 30, so the loop tests 30 + 998*10 = 10010
        /// &gt; 10000, drops to 997, and then 30 + 9970 = 10000 passes.
        /// </summary>
        private void funChkAllBalance()
        {
            // Any parse failure, for example non-numeric balance text or commission text, ends
            // here with only a log entry; the quantity and the check box keep whatever values they
            // had.
            try
            {

                if (config.strXMLSelectedNin == "")
                {
                    //get execute value
                    decimal CurrentPrice = cboPrice.Value;
                    decimal Comession = decimal.Parse(config.strComession);
                    decimal Balance = decimal.Parse(lblBalanceV.Text);

                    // Rejects balances that cannot cover 30 plus a single share, for example
                    // balance 35 at price 10, shows message MSG13 and unticks the check box so the
                    // form does not stay in whole-balance mode.
                    if (Balance <= 30 || Balance < 30 + CurrentPrice)
                    {
                        MessageBox.Show(config.OutLangData("MSG13"));
                        chkBuyAllBalance.Checked = false;
                        return;
                    }

                    // First estimate: how many shares the balance covers when commission is
                    // charged as a proportional rate on top of the price; the decimal result goes
                    // through double and then string so it can be floored with Math.Floor.
                    decimal temp = Balance / (CurrentPrice * (1 + Comession));
                    double d = Math.Floor(double.Parse(temp.ToString()));

                    // When the proportional commission on this quantity is under 30, the flat 30
                    // is charged instead, so the quantity is reduced one share at a time until 30
                    // plus the share cost fits within the balance.
                    if (decimal.Parse(d.ToString()) * Comession * CurrentPrice < 30)
                    {
                        while (30 + decimal.Parse(d.ToString()) * CurrentPrice > Balance)
                        {
                            // Reaching a quantity of 1 that still does not fit counts as
                            // unaffordable: the same message is shown and whole-balance mode is
                            // cancelled.
                            if (d == 1)
                            {
                                MessageBox.Show(config.OutLangData("MSG13"));
                                chkBuyAllBalance.Checked = false;
                                return;
                            }
                            else
                            {
                                d = d - 1;
                            }
                        }
                    }

                    //check limit
                    if (decimal.Parse(d.ToString()) <= 9999999)
                    {
                        cboSharesAmount.Value = decimal.Parse(d.ToString());
                    }
                    else
                    {
                        cboSharesAmount.Value = 9999999;
                    }

                }
                else
                {
                    // When a NIN is selected the balance-based calculation is skipped entirely and
                    // the quantity is reset to 1.
                    cboSharesAmount.Value = 1;

                }
            }
            catch (System.Exception ex)
            {
                Logger.Error(ex.Message + Environment.NewLine + ex.StackTrace);

            }
        }

        #region Methods related to shares favourits

        /// <summary>
        /// Removes the single selected row of the shares list and its symbol from favList, then
        /// rebuilds favourites through refreshFavourites; nothing happens when no row or more than
        /// one row is selected.
        /// </summary>
        private void DeleteSelectedShareInfo()
        {
            if (lstSharesInfo.SelectedIndices.Count == 1)
            {
                // Locks on the ListView instance itself, so this removal is serialised with any
                // other code that locks lstSharesInfo.
                lock (lstSharesInfo)
                {
                    lstSharesInfo.BeginUpdate();
                    // The symbol number is read from column index 9 before the row is removed,
                    // because SelectedItems is empty once the item has left the list.
                    string sSymbolNo = lstSharesInfo.SelectedItems[0].SubItems[9].Text;
                    lstSharesInfo.Items.Remove(lstSharesInfo.SelectedItems[0]);
                    lstSharesInfo.EndUpdate();

                    // List.Remove drops only the first matching entry and returns false, without
                    // throwing, when the symbol is not present.
                    favList.Remove(sSymbolNo);
                    refreshFavourites("", false, -1, true);
                }
            }
        }



        #endregion

        #region Get Garvevio Today Real Time
        /// <summary>
        /// Polls the order service for the market status, updates lblColor's color and localized
        /// text, and records the code in currentMarketStatus. Codes 602 and 606 show green, 604
        /// red, and 607 or anything else green-yellow. Any other value, an empty value included, is
        /// treated as the lblColorPreOpen state and stored as 601.
        /// </summary>
        private void GetMarketStatus()
        {
            try
            {
                string strRequest = "";
                string Response = "";

                // The request is plain XML built by string concatenation: the service code, an
                // empty Message element, the client version and the login date. The values are
                // inserted without escaping.
                strRequest += "<Request>";
                strRequest += "<Srv>";
                strRequest += config.MSG_MARKET_STATUS;
                strRequest += "</Srv>";
                strRequest += "<Message/>";
                strRequest += "<Version>";
                strRequest += config._VERSION_NUMBER;
                strRequest += "</Version>";
                strRequest += "<LstLogin>";
                strRequest += _LOGIN_DATE;
                strRequest += "</LstLogin>";
                strRequest += "</Request>";

                // Synchronous HTTP POST, so the calling thread waits until the service answers or
                // the call throws.
                Response = config.HTTP.send(config.strURLOrder, strRequest, clsHTTP.HTTPMethod.HTTP_POST, false);


                string MarketStatus = "";
                // A reply that begins with a digit is not parsed as XML, so MarketStatus stays
                // empty and control falls through to the pre-open branch. An empty or null reply
                // throws in Char.IsNumber instead, and the catch block leaves the label unchanged.
                if (Char.IsNumber(Response, 0) == false)
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(Response);
                    // Only the first MarketStatus element is read, and its Status child supplies
                    // the code. A MarketStatus element without a Status child throws
                    // NullReferenceException, which is caught and logged, and the label is not
                    // updated.
                    if (doc.GetElementsByTagName("MarketStatus").Count > 0)
                    {
                        XmlNode node = doc.GetElementsByTagName("MarketStatus").Item(0);
                        MarketStatus = node["Status"].InnerText;
                    }
                }

                // The codes are numeric strings, so ToLower does not change them; matching is
                // exact string comparison.
                if (MarketStatus.ToLower() == "602")
                {
                    lblColor.BackColor = Color.Green;
                    lblColor.Text = config.OutLangData("lblColorOpen");
                    currentMarketStatus = "602";
                }
                else if (MarketStatus.ToLower() == "604")
                {
                    lblColor.BackColor = Color.Red;
                    lblColor.Text = config.OutLangData("lblColorClose");
                    currentMarketStatus = "604";
                }
                else if (MarketStatus.ToLower() == "606")
                {
                    lblColor.BackColor = Color.Green;
                    lblColor.Text = config.OutLangData("lblColorTal");
                    currentMarketStatus = "606";
                }
                else if (MarketStatus.ToLower() == "607")
                {
                    lblColor.BackColor = Color.GreenYellow;
                    lblColor.Text = config.OutLangData("lblColorCLCA");
                    currentMarketStatus = "607";
                }
                else
                {
                    lblColor.BackColor = Color.GreenYellow;
                    lblColor.Text = config.OutLangData("lblColorPreOpen");
                    currentMarketStatus = "601";
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }
        #endregion

        #region Others

        /// <summary>
        /// Copies the symbol of the selected shares-list row into the order symbol combo and
        /// refreshes the labels for it; it does nothing while the companies grid is disabled, or
        /// unless exactly one row is selected.
        /// </summary>
        private void SelectFromSharesInfo()
        {
            if (dgdCompanies.Enabled == false)
                return;

            if (lstSharesInfo.SelectedIndices.Count == 1)
            {
                // Column index 9 holds the symbol number, the same column DeleteSelectedShareInfo
                // reads; setting SelectedValue changes the combo's selection, and the displayed
                // Text is then what is passed to fillLables.
                cboSymbel.SelectedValue = lstSharesInfo.SelectedItems[0].SubItems[9].Text;
                fillLables(cboSymbel.Text);
            }
        }

        // Expands/collapses the new order panel
        private void ChangePnlView()
        {
            // Any row height over 10 counts as expanded, so the collapsed height of 1 and the
            // expanded height of 410 sit safely on either side of the test.
            if (tblPanelNewOrderMarketAndOrdersGrid.RowStyles[0].Height > 10)
            {
                tblPanelNewOrderMarketAndOrdersGrid.RowStyles[0].Height = 1f;
                // The two columns of tblMaxMinOrdersGrid swap widths of 1 and 30, so only one
                // auto-hide column is effectively visible in each state; btnAutoHideOrdersD is
                // shown only while the panel is collapsed.
                tblMaxMinOrdersGrid.ColumnStyles[0].Width = 1f;
                tblMaxMinOrdersGrid.ColumnStyles[1].Width = 30f;
                btnAutoHideOrdersD.Visible = true;
            }
            else
            {
                tblPanelNewOrderMarketAndOrdersGrid.RowStyles[0].Height = 410f;
                tblMaxMinOrdersGrid.ColumnStyles[0].Width = 30f;
                tblMaxMinOrdersGrid.ColumnStyles[1].Width = 1f;
                btnAutoHideOrdersD.Visible = false;
            }
        }
        #endregion

        #endregion

        #region Price Object Methods

        /// <summary>
        /// Lowers the price in the given control by one tick and then reprices the order. Above 10
        /// the tick is 0.01, or 0.001 for a company whose ISETF column is "Y"; at 10 or below it is
        /// 0.001. Example: 10.00 steps down to 9.999, with three decimal places, because exactly 10
        /// uses the fine tick. A symbol must be selected in cboSymbel, since its SelectedValue is
        /// converted to text before the lookup.
        /// </summary>
        private void executePriceTickDown(NumericUpDownEx priceControl)
        {
            decimal temp = priceControl.Value;

            decimal newValue = 0;

            DataRow comp = getCompanyRow(cboSymbel.SelectedValue.ToString());

            if (temp > 10)
            {
                if (comp["ISETF"].ToString() == "Y")
                    newValue = (decimal)0.001;
                else
                    newValue = (decimal)0.01;
            }
            else if (temp <= 10)
            {
                newValue = (decimal)0.001;
            }

            // Display precision follows the tick: a 0.001 tick needs three decimals and a 0.01
            // tick two, otherwise the control would round the stepped value away.
            if (newValue < (decimal)0.01)
            {
                priceControl.DecimalPlaces = 3;
            }
            else
            {
                priceControl.DecimalPlaces = 2;
            }

            // Increment is also updated so that the control's own spin buttons step by the same
            // tick as this method.
            priceControl.Increment = newValue;

            decimal temp1 = temp - newValue;

            // The result is clamped at 0, so a price of 0.0005 goes to 0 rather than below it.
            if (temp1 < 0)
                temp1 = 0;

            priceControl.Value = temp1;

            // Recomputes the order totals from the new price; funCalculateOrderPrices is also
            // called after a tick up.
            funCalculateOrderPrices();

        }

        /// <summary>
        /// Raises the price by one tick and then reprices the order. The boundary is the mirror of
        /// the tick-down one: at exactly 10 the coarser tick is used, 0.01 unless the ISETF column
        /// is "Y". Example: 9.999 + 0.001 = 10.000, and 10.00 + 0.01 = 10.01. Unlike the tick-down
        /// helper, there is no clamp here, so the new value is assigned as computed.
        /// </summary>
        private void executePriceTickUp(NumericUpDownEx priceControl)
        {
            decimal temp = priceControl.Value;

            decimal newValue = 0;

            DataRow comp = getCompanyRow(cboSymbel.SelectedValue.ToString());

            if (temp >= 10)
            {
                if (comp["ISETF"].ToString() == "Y")
                    newValue = (decimal)0.001;
                else
                    newValue = (decimal)0.01;
            }
            else if (temp < 10)
            {
                newValue = (decimal)0.001;
            }


            if (newValue < (decimal)0.01)
            {
                priceControl.DecimalPlaces = 3;
            }
            else
            {
                priceControl.DecimalPlaces = 2;
            }


            priceControl.Increment = newValue;

            priceControl.Value = temp + newValue;

            funCalculateOrderPrices();
        }

        /// <summary>
        /// Returns simple accrued interest for a volume: FaceValue times ProfitPercentage/100 times
        /// AccruedDays/365 times volume, on a 365-day year. Example: face value 100, profit 5, 73
        /// days and volume 10 gives 100 * 0.05 * 0.2 * 10 = 10.
        /// </summary>
        private decimal getAccruedValue(decimal volume, DataRow comp)
        {
            decimal temp = 0;
            // Each column is parsed from its text form under the current culture, and there is no
            // catch here, so a null or non-numeric cell throws to the caller.
            temp = (decimal.Parse(comp["FaceValue"].ToString()) * (decimal.Parse(comp["ProfitPercentage"].ToString()) / 100) * (decimal.Parse(comp["AccruedDays"].ToString()) / 365) * volume);
            return temp;
        }

        #endregion

       
    }
}
