namespace Garvevio
{
    partial class frmMain
    {
        #region State
        bool ClientCanHaveFund;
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
        private log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(frmMain));
        /// <summary>
        /// Starts as 604, the closed status, until the first status response arrives.
        /// </summary>
        string currentMarketStatus = "604";
        string _LOGIN_DATE = "";
        string _SERIAL_NUMBER = "";
        string GetCMDF = "false";
        Garvevio.Common.clsConfiguration config = new Garvevio.Common.clsConfiguration();

        private Garvevio.XML.XMLOrders sharedOrders = new Garvevio.XML.XMLOrders();

        private bool executeLeave = true;
        private bool executeStopPriceLeave = true;
        private bool priceObjectEnterReturn = false;
        private bool buyByAllBalance = false;
        private bool numPriceDecimalInputExceeded = false;
        private int ordersInitialHeight;
        private int favLastPriceIndex = 0;
        private int favClosePriceIndex = 0;
        private int favTotalVolumeIndex = 0;
        private string favPriceDecimalFormat = Garvevio.Common.clsServiceCaller.FavouritePriceOptionalThreeDecimal;

        System.Collections.Generic.List<string> favList = new System.Collections.Generic.List<string>();

        private ListViewColumnSorter lvwColumnSorter;
        private bool MONITOR_USER = false;
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItem9;
        private System.Windows.Forms.MenuItem mnuExist;
        private System.Windows.Forms.MenuItem menuItem13;
        private System.Windows.Forms.MenuItem mnuNewOrder;
        private System.Windows.Forms.MenuItem mnuCancelOrder;
        private System.Windows.Forms.MenuItem mnuOrderStatus;
        private System.Windows.Forms.MenuItem mnuSendOrder;
        private System.Windows.Forms.MenuItem mnuShowOrders;
        private System.Windows.Forms.MenuItem menuItem14;
        private System.Windows.Forms.MenuItem mnuAccDetails;
        private System.Windows.Forms.MenuItem mnuCustDetails;
        private System.Windows.Forms.MenuItem mnuChangePwd;
        private System.Windows.Forms.MenuItem mnuRelogin;
        private System.Windows.Forms.MenuItem mnuTodayOrders;
        private System.Windows.Forms.MenuItem mnuTodayTrades;
        private System.Windows.Forms.MenuItem mnuShareTrades;
        private System.Windows.Forms.MenuItem mnuAccStmnt;
        private System.Windows.Forms.MenuItem mnuOperationalStmnt;
        private System.Windows.Forms.MenuItem menuItem37;
        private System.Windows.Forms.MenuItem mnuArabic;
        private System.Windows.Forms.MenuItem mnuEnglish;
        private System.Windows.Forms.MenuItem menuItem44;
        private System.Windows.Forms.MenuItem mnuAbout;
        private System.Windows.Forms.ContextMenu contextMenu1;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.MenuItem menuItem15;
        private System.Windows.Forms.MenuItem menuItem5;
        private System.Windows.Forms.MenuItem menuItem6;
        private System.Windows.Forms.MenuItem menuItem7;
        private System.Windows.Forms.MenuItem menuItem8;
        private System.Windows.Forms.MenuItem menuItem16;
        private System.Windows.Forms.ContextMenu ctxSharesInfo;
        private System.Windows.Forms.MenuItem menuItem10;
        private System.Windows.Forms.MenuItem menuItem11;
        private System.Windows.Forms.ContextMenu ctxOrdersList;
        private System.Windows.Forms.MenuItem menuItem22;
        private System.Windows.Forms.MenuItem menuItem23;
        private System.Windows.Forms.MenuItem menuItem24;
        private System.Windows.Forms.ContextMenu ctxNotify;
        private System.Windows.Forms.MenuItem menuItem17;
        private System.Windows.Forms.MenuItem menuItem18;
        private System.Windows.Forms.MenuItem menuItem19;
        private System.Windows.Forms.MenuItem menuItem20;
        private System.Windows.Forms.MenuItem menuItem21;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Timer tmrPrices;
        private System.Windows.Forms.Timer tmrRefreshOrders;
        private System.Windows.Forms.Timer tmrMarketStatus;

        private System.Windows.Forms.ToolBar tlbOperations;
        private System.Windows.Forms.ToolBarButton toolBarButton2;
        private System.Windows.Forms.ToolBarButton toolBarButton13;
        private System.Windows.Forms.ToolBarButton TodayOrders;
        private System.Windows.Forms.ToolBarButton TodayFinished;
        private System.Windows.Forms.ToolBarButton ShareTrade;
        private System.Windows.Forms.ToolBarButton toolBarButton3;
        private System.Windows.Forms.ToolBarButton OperationalStatement;
        private System.Windows.Forms.ToolBarButton toolBarButton1;
        private System.Windows.Forms.StatusBar statusBar1;
        private System.Windows.Forms.StatusBarPanel stsNewOrder;
        private System.Windows.Forms.StatusBarPanel stsOrderStatus;
        private System.Windows.Forms.StatusBarPanel stsSendOrder;
        private System.Windows.Forms.StatusBarPanel stsShowOrders;
        private System.Windows.Forms.StatusBarPanel stsCancelOrder;
        private System.Windows.Forms.StatusBarPanel stsExit;

        private System.Windows.Forms.Panel pnlSearchCustomer;
        private System.Windows.Forms.GroupBox grpUserInfo;
        private System.Windows.Forms.Label lblCustomerName;
        private System.Windows.Forms.Label lblClientNameVV;
        private System.Windows.Forms.Label lblNin2;
        private System.Windows.Forms.Label lblNinV;
        private System.Windows.Forms.Label lblBalance;
        private System.Windows.Forms.Label lblBalanceV;
        private System.Windows.Forms.Label lblQR1;
        private System.Windows.Forms.Label lblMarketValue;
        private System.Windows.Forms.Label lblPortfolioValue;
        private System.Windows.Forms.Label lblQR2;
        private System.Windows.Forms.Label lblDebt;
        private System.Windows.Forms.Label txtDebt;
        private System.Windows.Forms.Label lblAvCredit;
        private System.Windows.Forms.Label txtAvCredit;
        private System.Windows.Forms.Label lblActualFunded;
        private System.Windows.Forms.ListBox lstSelectedNins;
        private System.Windows.Forms.Panel pnlCustomerInfo;
        private System.Windows.Forms.Label lblNinNum;
        private System.Windows.Forms.ComboBox cboNinNum;
        private System.Windows.Forms.Label lblNin;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.ComboBox cboName;
        private System.Windows.Forms.Label lblNameV;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.ComboBox cboPhone;
        private System.Windows.Forms.Label lblMob;
        private System.Windows.Forms.Button btnChangeUser;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.CheckBox chkBtnThreeClrs;
        private System.Windows.Forms.CheckBox chkBtnTwoClrs;
        private System.Windows.Forms.Button btnCancelOrder;
        private System.Windows.Forms.Button btnMultyOrder;
        private System.Windows.Forms.LinkLabel lnkChangePsw;
        private System.Windows.Forms.LinkLabel lblFollowedCustomer;
        private System.Windows.Forms.LinkLabel lnkPortfolio;
        private System.Windows.Forms.LinkLabel lnkFundInfo;
        private System.Windows.Forms.LinkLabel lnkCustomerBalanceDetails;
        private System.Windows.Forms.LinkLabel lblUpdate;
        private System.Windows.Forms.LinkLabel lnkWebsite;
        private System.Windows.Forms.PictureBox pictureBox1;

        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlCompanies;
        private System.Windows.Forms.DataGrid dgdCompanies;
        private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn1;

        private System.Windows.Forms.Panel pnlOrder;
        private System.Windows.Forms.GroupBox pnlColored;
        private System.Windows.Forms.Label lblOrderType;
        private System.Windows.Forms.RadioButton rdoBuy;
        private System.Windows.Forms.RadioButton rdoSell;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.ComboBox cboSymbel;
        private System.Windows.Forms.Label lblShare;
        private System.Windows.Forms.ComboBox cboShare;
        private System.Windows.Forms.Label lblSharesAmount;
        private System.Windows.Forms.NumericUpDown cboSharesAmount;
        private System.Windows.Forms.Label lblSplitVolume;
        private System.Windows.Forms.NumericUpDown discloseV;
        private System.Windows.Forms.Label lblMarketPrice;
        private System.Windows.Forms.ComboBox cboPriceType;
        private System.Windows.Forms.Label lblTriggerPrice;
        private CoolSoft.UI.NumericUpDownEx cboTriggerPrice;
        private System.Windows.Forms.Label lblPrice;
        private CoolSoft.UI.NumericUpDownEx cboPrice;
        private System.Windows.Forms.Label lblLimitUp;
        private System.Windows.Forms.Label lblLimitDown;
        private System.Windows.Forms.Label lblValidity;
        private System.Windows.Forms.ComboBox cbOrderValidity;
        private System.Windows.Forms.Label lblExpirationDate;
        private System.Windows.Forms.DateTimePicker dtpExpirationDate;
        private System.Windows.Forms.Label lblAllBalance;
        private System.Windows.Forms.CheckBox chkBuyAllBalance;
        private System.Windows.Forms.Button btnButAllAmount;
        private System.Windows.Forms.Label lblAccruedValue;
        private System.Windows.Forms.Label lblAccruedValueV;
        private System.Windows.Forms.Label lblSharesPrice;
        private System.Windows.Forms.Label lblSharesPriceV;
        private System.Windows.Forms.Label lblQR3;
        private System.Windows.Forms.Label lblRiskFees;
        private System.Windows.Forms.Label txtRiskFees;
        private System.Windows.Forms.Label lblCommission;
        private System.Windows.Forms.Label lblCommisionV;
        private System.Windows.Forms.Label lblQR4;
        private System.Windows.Forms.Label lblShareCreditTitle;
        private System.Windows.Forms.Label lblShareCredit;
        private System.Windows.Forms.Label lblTotalPrice;
        private System.Windows.Forms.Label lblTotalPriceV;
        private System.Windows.Forms.Label lblQR5;
        private System.Windows.Forms.Label lblSharesNoTitle;
        private System.Windows.Forms.Label lblSharesNo;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnOrderExit;

        private System.Windows.Forms.GroupBox grpMarketData;
        private System.Windows.Forms.Label lblChangePercent;
        private System.Windows.Forms.Label lblChanePerV;
        private System.Windows.Forms.Label lblChangePerSignV;
        private System.Windows.Forms.Label lblOrdersNum;
        private System.Windows.Forms.Label lblOrderNumV;
        private System.Windows.Forms.Label lblTotVal;
        private System.Windows.Forms.Label lblTotValV;
        private System.Windows.Forms.Label lblMArketStatus;
        private System.Windows.Forms.Label lblColor;
        private System.Windows.Forms.Label lblLastPriceV;
        private System.Windows.Forms.Label lblLastClosedV;
        private System.Windows.Forms.Label lblTotalAmountV;
        private System.Windows.Forms.Label lblBuyPriceV;
        private System.Windows.Forms.Label lblSellPriceV;
        private System.Windows.Forms.Label lblBuyAmountV;
        private System.Windows.Forms.Label lblSellAmountV;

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

        private System.Windows.Forms.GroupBox grpMarketDepth;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ListView lstMarketOrderBid;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ListView lstMarketOrderBuy;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ListView lstMarketPriceBid;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.ColumnHeader columnHeader19;
        private System.Windows.Forms.ColumnHeader columnHeader20;
        private System.Windows.Forms.ListView lstMarketPriceBuy;
        private System.Windows.Forms.ColumnHeader columnHeader21;
        private System.Windows.Forms.ColumnHeader columnHeader22;
        private System.Windows.Forms.ColumnHeader columnHeader23;
        private System.Windows.Forms.Label lblMaxPrice;
        private System.Windows.Forms.Label lblMaxPriceV;
        private System.Windows.Forms.Label lblLowPrice;
        private System.Windows.Forms.Label lblLowPriceV;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdoGTC;
        private System.Windows.Forms.RadioButton rdoDC;

        private System.Windows.Forms.Panel pnlOrders;
        private System.Windows.Forms.Button btnAutoHideOrdersU;
        private System.Windows.Forms.Button btnAutoHideOrdersD;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.CheckBox chkAutoRefresh;
        private System.Windows.Forms.CheckBox chkActiveOrders;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.ListView lstOrders;
        private System.Windows.Forms.ColumnHeader clmOrderName;
        private System.Windows.Forms.ColumnHeader RemShares;
        private System.Windows.Forms.ColumnHeader ExecShares;
        private System.Windows.Forms.ColumnHeader Status;
        private System.Windows.Forms.ColumnHeader ExpirationDateTime;
        private System.Windows.Forms.ColumnHeader Time;
        private System.Windows.Forms.ColumnHeader OrderValidityDesc;
        private System.Windows.Forms.ColumnHeader Price;
        private System.Windows.Forms.ColumnHeader SharesNo;
        private System.Windows.Forms.ColumnHeader Symbol;
        private System.Windows.Forms.ColumnHeader Type;
        private System.Windows.Forms.ColumnHeader Sl_No;
        private System.Windows.Forms.ColumnHeader clmOrderNIN;
        private System.Windows.Forms.ColumnHeader clmOrderCustName;
        private System.Windows.Forms.ColumnHeader OrderValidity;
        private System.Windows.Forms.ColumnHeader FixType;
        private System.Windows.Forms.ColumnHeader FixTypeDesc;
        private System.Windows.Forms.ColumnHeader StopPrice;
        private System.Windows.Forms.ColumnHeader clmOrderExpiration;
        private System.Windows.Forms.ColumnHeader DisclosedVolume;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ListView lstOrdersByUser;
        private System.Windows.Forms.ColumnHeader remVol;
        private System.Windows.Forms.ColumnHeader execVol;
        private System.Windows.Forms.ColumnHeader OrdStatus;
        private System.Windows.Forms.ColumnHeader ordValidityDate;
        private System.Windows.Forms.ColumnHeader ordTime;
        private System.Windows.Forms.ColumnHeader ordValidity;
        private System.Windows.Forms.ColumnHeader ordPrc;
        private System.Windows.Forms.ColumnHeader ordVol;
        private System.Windows.Forms.ColumnHeader ordComp;
        private System.Windows.Forms.ColumnHeader ordType;
        private System.Windows.Forms.ColumnHeader ordSLNO;
        private System.Windows.Forms.ColumnHeader ordNIN;
        private System.Windows.Forms.ColumnHeader ordCustName;
        #endregion

        /// <summary>
        /// Same order as MainForm: culture, controls, sorter, then the login dialog before the form
        /// is shown, and the login date once it returns.
        /// </summary>
        public frmMain()
        {
            System.Windows.Forms.Application.CurrentCulture = new System.Globalization.CultureInfo("ar-QA");
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ar-QA");
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("ar-QA");

            InitializeComponent();

            // The ColumnClick handlers only set SortColumn/Order; Sort() uses the lists' sorter.
            lvwColumnSorter = new ListViewColumnSorter();
            lstOrders.ListViewItemSorter = lvwColumnSorter;
            lstOrdersByUser.ListViewItemSorter = lvwColumnSorter;

            this.Hide();
            // setLanguage and funNewOrder touch controls from worker threads.
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;

            config.CurrentLanguage = 1;
            funCallLogin();
            _LOGIN_DATE = System.DateTime.Now.Date.ToString("dd/MM/yyyy");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fills the favourites list from the client's file (one company code a line, written by
        /// refreshFavourites); fillLables adds each code's row to lstSharesInfo and favList.
        /// </summary>
        private void loadFavourites()
        {
            favLastPriceIndex = 2;
            favClosePriceIndex = 3;
            favTotalVolumeIndex = 1;
            string path = System.Windows.Forms.Application.StartupPath;
            if (!path.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString())) { path += System.IO.Path.DirectorySeparatorChar; }
            path += config.strCurrentNIN + "_favourites.txt";
            if (System.IO.File.Exists(path))
            {
                foreach (string comp in System.IO.File.ReadAllLines(path))
                {
                    fillLables(comp);
                }
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem9 = new System.Windows.Forms.MenuItem();
            this.mnuExist = new System.Windows.Forms.MenuItem();
            this.menuItem13 = new System.Windows.Forms.MenuItem();
            this.mnuNewOrder = new System.Windows.Forms.MenuItem();
            this.mnuCancelOrder = new System.Windows.Forms.MenuItem();
            this.mnuOrderStatus = new System.Windows.Forms.MenuItem();
            this.mnuSendOrder = new System.Windows.Forms.MenuItem();
            this.mnuShowOrders = new System.Windows.Forms.MenuItem();
            this.menuItem14 = new System.Windows.Forms.MenuItem();
            this.mnuAccDetails = new System.Windows.Forms.MenuItem();
            this.mnuCustDetails = new System.Windows.Forms.MenuItem();
            this.mnuChangePwd = new System.Windows.Forms.MenuItem();
            this.mnuRelogin = new System.Windows.Forms.MenuItem();
            this.mnuTodayOrders = new System.Windows.Forms.MenuItem();
            this.mnuTodayTrades = new System.Windows.Forms.MenuItem();
            this.mnuShareTrades = new System.Windows.Forms.MenuItem();
            this.mnuAccStmnt = new System.Windows.Forms.MenuItem();
            this.mnuOperationalStmnt = new System.Windows.Forms.MenuItem();
            this.menuItem37 = new System.Windows.Forms.MenuItem();
            this.mnuArabic = new System.Windows.Forms.MenuItem();
            this.mnuEnglish = new System.Windows.Forms.MenuItem();
            this.menuItem44 = new System.Windows.Forms.MenuItem();
            this.mnuAbout = new System.Windows.Forms.MenuItem();
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menuItem15 = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.menuItem7 = new System.Windows.Forms.MenuItem();
            this.menuItem8 = new System.Windows.Forms.MenuItem();
            this.menuItem16 = new System.Windows.Forms.MenuItem();
            this.ctxSharesInfo = new System.Windows.Forms.ContextMenu();
            this.menuItem10 = new System.Windows.Forms.MenuItem();
            this.menuItem11 = new System.Windows.Forms.MenuItem();
            this.ctxOrdersList = new System.Windows.Forms.ContextMenu();
            this.menuItem22 = new System.Windows.Forms.MenuItem();
            this.menuItem23 = new System.Windows.Forms.MenuItem();
            this.menuItem24 = new System.Windows.Forms.MenuItem();
            this.ctxNotify = new System.Windows.Forms.ContextMenu();
            this.menuItem17 = new System.Windows.Forms.MenuItem();
            this.menuItem18 = new System.Windows.Forms.MenuItem();
            this.menuItem19 = new System.Windows.Forms.MenuItem();
            this.menuItem20 = new System.Windows.Forms.MenuItem();
            this.menuItem21 = new System.Windows.Forms.MenuItem();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.tmrPrices = new System.Windows.Forms.Timer(this.components);
            this.tmrRefreshOrders = new System.Windows.Forms.Timer(this.components);
            this.tmrMarketStatus = new System.Windows.Forms.Timer(this.components);
            this.tlbOperations = new System.Windows.Forms.ToolBar();
            this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton13 = new System.Windows.Forms.ToolBarButton();
            this.TodayOrders = new System.Windows.Forms.ToolBarButton();
            this.TodayFinished = new System.Windows.Forms.ToolBarButton();
            this.ShareTrade = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton3 = new System.Windows.Forms.ToolBarButton();
            this.OperationalStatement = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
            this.statusBar1 = new System.Windows.Forms.StatusBar();
            this.stsNewOrder = new System.Windows.Forms.StatusBarPanel();
            this.stsOrderStatus = new System.Windows.Forms.StatusBarPanel();
            this.stsSendOrder = new System.Windows.Forms.StatusBarPanel();
            this.stsShowOrders = new System.Windows.Forms.StatusBarPanel();
            this.stsCancelOrder = new System.Windows.Forms.StatusBarPanel();
            this.stsExit = new System.Windows.Forms.StatusBarPanel();
            this.pnlSearchCustomer = new System.Windows.Forms.Panel();
            this.grpUserInfo = new System.Windows.Forms.GroupBox();
            this.lblCustomerName = new System.Windows.Forms.Label();
            this.lblClientNameVV = new System.Windows.Forms.Label();
            this.lblNin2 = new System.Windows.Forms.Label();
            this.lblNinV = new System.Windows.Forms.Label();
            this.lblBalance = new System.Windows.Forms.Label();
            this.lblBalanceV = new System.Windows.Forms.Label();
            this.lblQR1 = new System.Windows.Forms.Label();
            this.lblMarketValue = new System.Windows.Forms.Label();
            this.lblPortfolioValue = new System.Windows.Forms.Label();
            this.lblQR2 = new System.Windows.Forms.Label();
            this.lblDebt = new System.Windows.Forms.Label();
            this.txtDebt = new System.Windows.Forms.Label();
            this.lblAvCredit = new System.Windows.Forms.Label();
            this.txtAvCredit = new System.Windows.Forms.Label();
            this.lblActualFunded = new System.Windows.Forms.Label();
            this.lstSelectedNins = new System.Windows.Forms.ListBox();
            this.pnlCustomerInfo = new System.Windows.Forms.Panel();
            this.lblNinNum = new System.Windows.Forms.Label();
            this.cboNinNum = new System.Windows.Forms.ComboBox();
            this.lblNin = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.cboName = new System.Windows.Forms.ComboBox();
            this.lblNameV = new System.Windows.Forms.Label();
            this.lblPhone = new System.Windows.Forms.Label();
            this.cboPhone = new System.Windows.Forms.ComboBox();
            this.lblMob = new System.Windows.Forms.Label();
            this.btnChangeUser = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.chkBtnThreeClrs = new System.Windows.Forms.CheckBox();
            this.chkBtnTwoClrs = new System.Windows.Forms.CheckBox();
            this.btnCancelOrder = new System.Windows.Forms.Button();
            this.btnMultyOrder = new System.Windows.Forms.Button();
            this.lnkChangePsw = new System.Windows.Forms.LinkLabel();
            this.lblFollowedCustomer = new System.Windows.Forms.LinkLabel();
            this.lnkPortfolio = new System.Windows.Forms.LinkLabel();
            this.lnkFundInfo = new System.Windows.Forms.LinkLabel();
            this.lnkCustomerBalanceDetails = new System.Windows.Forms.LinkLabel();
            this.lblUpdate = new System.Windows.Forms.LinkLabel();
            this.lnkWebsite = new System.Windows.Forms.LinkLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlCompanies = new System.Windows.Forms.Panel();
            this.dgdCompanies = new System.Windows.Forms.DataGrid();
            this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
            this.dataGridTextBoxColumn1 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.pnlOrder = new System.Windows.Forms.Panel();
            this.pnlColored = new System.Windows.Forms.GroupBox();
            this.lblOrderType = new System.Windows.Forms.Label();
            this.rdoBuy = new System.Windows.Forms.RadioButton();
            this.rdoSell = new System.Windows.Forms.RadioButton();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.cboSymbel = new System.Windows.Forms.ComboBox();
            this.lblShare = new System.Windows.Forms.Label();
            this.cboShare = new System.Windows.Forms.ComboBox();
            this.lblSharesAmount = new System.Windows.Forms.Label();
            this.cboSharesAmount = new System.Windows.Forms.NumericUpDown();
            this.lblSplitVolume = new System.Windows.Forms.Label();
            this.discloseV = new System.Windows.Forms.NumericUpDown();
            this.lblMarketPrice = new System.Windows.Forms.Label();
            this.cboPriceType = new System.Windows.Forms.ComboBox();
            this.lblTriggerPrice = new System.Windows.Forms.Label();
            this.cboTriggerPrice = new CoolSoft.UI.NumericUpDownEx();
            this.lblPrice = new System.Windows.Forms.Label();
            this.cboPrice = new CoolSoft.UI.NumericUpDownEx();
            this.lblLimitUp = new System.Windows.Forms.Label();
            this.lblLimitDown = new System.Windows.Forms.Label();
            this.lblValidity = new System.Windows.Forms.Label();
            this.cbOrderValidity = new System.Windows.Forms.ComboBox();
            this.lblExpirationDate = new System.Windows.Forms.Label();
            this.dtpExpirationDate = new System.Windows.Forms.DateTimePicker();
            this.lblAllBalance = new System.Windows.Forms.Label();
            this.chkBuyAllBalance = new System.Windows.Forms.CheckBox();
            this.btnButAllAmount = new System.Windows.Forms.Button();
            this.lblAccruedValue = new System.Windows.Forms.Label();
            this.lblAccruedValueV = new System.Windows.Forms.Label();
            this.lblSharesPrice = new System.Windows.Forms.Label();
            this.lblSharesPriceV = new System.Windows.Forms.Label();
            this.lblQR3 = new System.Windows.Forms.Label();
            this.lblRiskFees = new System.Windows.Forms.Label();
            this.txtRiskFees = new System.Windows.Forms.Label();
            this.lblCommission = new System.Windows.Forms.Label();
            this.lblCommisionV = new System.Windows.Forms.Label();
            this.lblQR4 = new System.Windows.Forms.Label();
            this.lblShareCreditTitle = new System.Windows.Forms.Label();
            this.lblShareCredit = new System.Windows.Forms.Label();
            this.lblTotalPrice = new System.Windows.Forms.Label();
            this.lblTotalPriceV = new System.Windows.Forms.Label();
            this.lblQR5 = new System.Windows.Forms.Label();
            this.lblSharesNoTitle = new System.Windows.Forms.Label();
            this.lblSharesNo = new System.Windows.Forms.Label();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnOrderExit = new System.Windows.Forms.Button();
            this.grpMarketData = new System.Windows.Forms.GroupBox();
            this.lblChangePercent = new System.Windows.Forms.Label();
            this.lblChanePerV = new System.Windows.Forms.Label();
            this.lblChangePerSignV = new System.Windows.Forms.Label();
            this.lblOrdersNum = new System.Windows.Forms.Label();
            this.lblOrderNumV = new System.Windows.Forms.Label();
            this.lblTotVal = new System.Windows.Forms.Label();
            this.lblTotValV = new System.Windows.Forms.Label();
            this.lblMArketStatus = new System.Windows.Forms.Label();
            this.lblColor = new System.Windows.Forms.Label();
            this.lblLastPriceV = new System.Windows.Forms.Label();
            this.lblLastClosedV = new System.Windows.Forms.Label();
            this.lblTotalAmountV = new System.Windows.Forms.Label();
            this.lblBuyPriceV = new System.Windows.Forms.Label();
            this.lblSellPriceV = new System.Windows.Forms.Label();
            this.lblBuyAmountV = new System.Windows.Forms.Label();
            this.lblSellAmountV = new System.Windows.Forms.Label();
            this.grpShareInfo = new System.Windows.Forms.GroupBox();
            this.lstSharesInfo = new System.Windows.Forms.ListView();
            this.columnHeader37 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader38 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader39 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader40 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader42 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader41 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader43 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader44 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader45 = new System.Windows.Forms.ColumnHeader();
            this.grpMarketDepth = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lstMarketOrderBid = new System.Windows.Forms.ListView();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.lstMarketOrderBuy = new System.Windows.Forms.ListView();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.lstMarketPriceBid = new System.Windows.Forms.ListView();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.lstMarketPriceBuy = new System.Windows.Forms.ListView();
            this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader22 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader23 = new System.Windows.Forms.ColumnHeader();
            this.lblMaxPrice = new System.Windows.Forms.Label();
            this.lblMaxPriceV = new System.Windows.Forms.Label();
            this.lblLowPrice = new System.Windows.Forms.Label();
            this.lblLowPriceV = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoGTC = new System.Windows.Forms.RadioButton();
            this.rdoDC = new System.Windows.Forms.RadioButton();
            this.pnlOrders = new System.Windows.Forms.Panel();
            this.btnAutoHideOrdersU = new System.Windows.Forms.Button();
            this.btnAutoHideOrdersD = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.chkAutoRefresh = new System.Windows.Forms.CheckBox();
            this.chkActiveOrders = new System.Windows.Forms.CheckBox();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lstOrders = new System.Windows.Forms.ListView();
            this.clmOrderName = new System.Windows.Forms.ColumnHeader();
            this.RemShares = new System.Windows.Forms.ColumnHeader();
            this.ExecShares = new System.Windows.Forms.ColumnHeader();
            this.Status = new System.Windows.Forms.ColumnHeader();
            this.ExpirationDateTime = new System.Windows.Forms.ColumnHeader();
            this.Time = new System.Windows.Forms.ColumnHeader();
            this.OrderValidityDesc = new System.Windows.Forms.ColumnHeader();
            this.Price = new System.Windows.Forms.ColumnHeader();
            this.SharesNo = new System.Windows.Forms.ColumnHeader();
            this.Symbol = new System.Windows.Forms.ColumnHeader();
            this.Type = new System.Windows.Forms.ColumnHeader();
            this.Sl_No = new System.Windows.Forms.ColumnHeader();
            this.clmOrderNIN = new System.Windows.Forms.ColumnHeader();
            this.clmOrderCustName = new System.Windows.Forms.ColumnHeader();
            this.OrderValidity = new System.Windows.Forms.ColumnHeader();
            this.FixType = new System.Windows.Forms.ColumnHeader();
            this.FixTypeDesc = new System.Windows.Forms.ColumnHeader();
            this.StopPrice = new System.Windows.Forms.ColumnHeader();
            this.clmOrderExpiration = new System.Windows.Forms.ColumnHeader();
            this.DisclosedVolume = new System.Windows.Forms.ColumnHeader();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.lstOrdersByUser = new System.Windows.Forms.ListView();
            this.remVol = new System.Windows.Forms.ColumnHeader();
            this.execVol = new System.Windows.Forms.ColumnHeader();
            this.OrdStatus = new System.Windows.Forms.ColumnHeader();
            this.ordValidityDate = new System.Windows.Forms.ColumnHeader();
            this.ordTime = new System.Windows.Forms.ColumnHeader();
            this.ordValidity = new System.Windows.Forms.ColumnHeader();
            this.ordPrc = new System.Windows.Forms.ColumnHeader();
            this.ordVol = new System.Windows.Forms.ColumnHeader();
            this.ordComp = new System.Windows.Forms.ColumnHeader();
            this.ordType = new System.Windows.Forms.ColumnHeader();
            this.ordSLNO = new System.Windows.Forms.ColumnHeader();
            this.ordNIN = new System.Windows.Forms.ColumnHeader();
            this.ordCustName = new System.Windows.Forms.ColumnHeader();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stsNewOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stsOrderStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stsSendOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stsShowOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stsCancelOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stsExit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgdCompanies)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSharesAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.discloseV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTriggerPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPrice)).BeginInit();
            this.pnlSearchCustomer.SuspendLayout();
            this.grpUserInfo.SuspendLayout();
            this.pnlCustomerInfo.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlCompanies.SuspendLayout();
            this.pnlOrder.SuspendLayout();
            this.pnlColored.SuspendLayout();
            this.grpMarketData.SuspendLayout();
            this.grpShareInfo.SuspendLayout();
            this.grpMarketDepth.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlOrders.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem9,
            this.menuItem13,
            this.menuItem14,
            this.menuItem37,
            this.menuItem44});
            this.menuItem9.Index = 0;
            this.menuItem9.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuExist});
            this.menuItem9.Text = "ملف";
            this.mnuExist.Index = 0;
            this.mnuExist.Text = "خروج";
            this.mnuExist.Click += new System.EventHandler(this.menuItem12_Click);
            this.menuItem13.Index = 1;
            this.menuItem13.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuNewOrder,
            this.mnuCancelOrder,
            this.mnuOrderStatus,
            this.mnuSendOrder,
            this.mnuShowOrders});
            this.menuItem13.Text = "الأوامر";
            this.mnuNewOrder.Index = 0;
            this.mnuNewOrder.Text = "أمر جديد";
            this.mnuNewOrder.Click += new System.EventHandler(this.menuItem25_Click);
            this.mnuCancelOrder.Index = 1;
            this.mnuCancelOrder.Text = "إلغاء أمر";
            this.mnuCancelOrder.Click += new System.EventHandler(this.menuItem27_Click);
            this.mnuOrderStatus.Index = 2;
            this.mnuOrderStatus.Text = "حالة الأمر";
            this.mnuOrderStatus.Click += new System.EventHandler(this.menuItem28_Click);
            this.mnuSendOrder.Index = 3;
            this.mnuSendOrder.Text = "إرسال الأمر";
            this.mnuSendOrder.Click += new System.EventHandler(this.menuItem26_Click);
            this.mnuShowOrders.Index = 4;
            this.mnuShowOrders.Text = "عرض الأوامر";
            this.mnuShowOrders.Click += new System.EventHandler(this.menuItem43_Click);
            this.menuItem14.Index = 2;
            this.menuItem14.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuAccDetails,
            this.mnuCustDetails,
            this.mnuChangePwd,
            this.mnuRelogin,
            this.mnuTodayOrders,
            this.mnuTodayTrades,
            this.mnuShareTrades,
            this.mnuAccStmnt,
            this.mnuOperationalStmnt});
            this.menuItem14.Text = "العميل";
            this.mnuAccDetails.Index = 0;
            this.mnuAccDetails.Text = "تفاصيل الحساب";
            this.mnuAccDetails.Click += new System.EventHandler(this.menuItem29_Click);
            this.mnuCustDetails.Index = 1;
            this.mnuCustDetails.Text = "بيانات العميل";
            this.mnuCustDetails.Click += new System.EventHandler(this.menuItem40_Click);
            this.mnuChangePwd.Index = 2;
            this.mnuChangePwd.Text = "تغيير كلمة المرور";
            this.mnuChangePwd.Click += new System.EventHandler(this.menuItem30_Click);
            this.mnuRelogin.Index = 3;
            this.mnuRelogin.Text = "إعادة الدخول";
            this.mnuRelogin.Visible = false;
            this.mnuRelogin.Click += new System.EventHandler(this.menuItem42_Click);
            this.mnuTodayOrders.Index = 4;
            this.mnuTodayOrders.Text = "أوامر اليوم";
            this.mnuTodayOrders.Click += new System.EventHandler(this.menuItem31_Click);
            this.mnuTodayTrades.Index = 5;
            this.mnuTodayTrades.Text = "صفقات اليوم";
            this.mnuTodayTrades.Click += new System.EventHandler(this.menuItem32_Click);
            this.mnuShareTrades.Index = 6;
            this.mnuShareTrades.Text = "تداولات سهم";
            this.mnuShareTrades.Click += new System.EventHandler(this.menuItem41_Click);
            this.mnuAccStmnt.Index = 7;
            this.mnuAccStmnt.Text = "كشف حساب";
            this.mnuAccStmnt.Click += new System.EventHandler(this.menuItem33_Click);
            this.mnuOperationalStmnt.Index = 8;
            this.mnuOperationalStmnt.Text = "كشف العمليات";
            this.mnuOperationalStmnt.Visible = false;
            this.mnuOperationalStmnt.Click += new System.EventHandler(this.menuItem34_Click);
            this.menuItem37.Index = 3;
            this.menuItem37.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuArabic,
            this.mnuEnglish});
            this.menuItem37.Text = "اللغة";
            this.mnuArabic.Index = 0;
            this.mnuArabic.Text = "عربي";
            this.mnuArabic.Click += new System.EventHandler(this.menuItem38_Click_1);
            this.mnuEnglish.Index = 1;
            this.mnuEnglish.Text = "English";
            this.mnuEnglish.Click += new System.EventHandler(this.menuItem39_Click);
            this.menuItem44.Index = 4;
            this.menuItem44.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuAbout});
            this.menuItem44.Text = "مساعدة";
            this.mnuAbout.Index = 0;
            this.mnuAbout.Text = "حول البرنامج";
            this.mnuAbout.Click += new System.EventHandler(this.menuItem45_Click);
            // 
            // contextMenu1 (companies grid: quick sell / buy)
            // 
            this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1,
            this.menuItem5});
            this.menuItem1.Index = 0;
            this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem2,
            this.menuItem3,
            this.menuItem4,
            this.menuItem15});
            this.menuItem1.Text = "بيع";
            this.menuItem2.Index = 0;
            this.menuItem2.Text = "بالحد الأعلى";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            this.menuItem3.Index = 1;
            this.menuItem3.Text = "بسعر السوق";
            this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click_1);
            this.menuItem4.Index = 2;
            this.menuItem4.Text = "بالحد الأدنى";
            this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
            this.menuItem15.Index = 3;
            this.menuItem15.Text = "بسعر محدد";
            this.menuItem15.Click += new System.EventHandler(this.menuItem15_Click_1);
            this.menuItem5.Index = 1;
            this.menuItem5.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem6,
            this.menuItem7,
            this.menuItem8,
            this.menuItem16});
            this.menuItem5.Text = "شراء";
            this.menuItem6.Index = 0;
            this.menuItem6.Text = "بالحد الأعلى";
            this.menuItem6.Click += new System.EventHandler(this.menuItem6_Click_1);
            this.menuItem7.Index = 1;
            this.menuItem7.Text = "بسعر السوق";
            this.menuItem7.Click += new System.EventHandler(this.menuItem7_Click_1);
            this.menuItem8.Index = 2;
            this.menuItem8.Text = "بالحد الأدنى";
            this.menuItem8.Click += new System.EventHandler(this.menuItem8_Click_1);
            this.menuItem16.Index = 3;
            this.menuItem16.Text = "بسعر محدد";
            this.menuItem16.Click += new System.EventHandler(this.menuItem16_Click_1);
            // 
            // ctxSharesInfo
            // 
            this.ctxSharesInfo.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem10,
            this.menuItem11});
            this.menuItem10.Index = 0;
            this.menuItem10.Text = "حذف";
            this.menuItem10.Click += new System.EventHandler(this.menuItem10_Click);
            this.menuItem11.Index = 1;
            this.menuItem11.Text = "اختيار";
            this.menuItem11.Click += new System.EventHandler(this.menuItem11_Click);
            // 
            // ctxOrdersList
            // 
            this.ctxOrdersList.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem22,
            this.menuItem23,
            this.menuItem24});
            this.ctxOrdersList.Popup += new System.EventHandler(this.ctxOrdersList_Popup);
            this.menuItem22.Index = 0;
            this.menuItem22.Text = "تعديل الأمر";
            this.menuItem22.Click += new System.EventHandler(this.menuItem22_Click_1);
            this.menuItem23.Index = 1;
            this.menuItem23.Text = "إلغاء الأمر";
            this.menuItem23.Click += new System.EventHandler(this.menuItem23_Click_1);
            this.menuItem24.Index = 2;
            this.menuItem24.Text = "حالة الأمر";
            this.menuItem24.Click += new System.EventHandler(this.menuItem24_Click_1);
            // 
            // ctxNotify
            // 
            this.ctxNotify.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem17,
            this.menuItem18,
            this.menuItem19,
            this.menuItem20,
            this.menuItem21});
            this.menuItem17.Index = 0;
            this.menuItem17.Text = "الموقع الإلكتروني";
            this.menuItem17.Click += new System.EventHandler(this.menuItem17_Click_1);
            this.menuItem18.Index = 1;
            this.menuItem18.Text = "شاشة الأسعار";
            this.menuItem18.Click += new System.EventHandler(this.menuItem18_Click_1);
            this.menuItem19.Index = 2;
            this.menuItem19.Text = "إخفاء";
            this.menuItem19.Click += new System.EventHandler(this.menuItem19_Click_1);
            this.menuItem20.Index = 3;
            this.menuItem20.Text = "إظهار";
            this.menuItem20.Click += new System.EventHandler(this.menuItem20_Click_1);
            this.menuItem21.Index = 4;
            this.menuItem21.Text = "خروج";
            this.menuItem21.Click += new System.EventHandler(this.menuItem21_Click_1);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenu = this.ctxNotify;
            this.notifyIcon1.Icon = System.Drawing.SystemIcons.Application;
            this.notifyIcon1.Text = "Garvevio";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDown);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // timers
            // 
            this.tmrPrices.Interval = 4000;
            this.tmrPrices.Tick += new System.EventHandler(this.tmrPrices_Tick);
            this.tmrRefreshOrders.Interval = 4000;
            this.tmrRefreshOrders.Tick += new System.EventHandler(this.tmrRefreshOrders_Tick_1);
            this.tmrMarketStatus.Interval = 4000;
            this.tmrMarketStatus.Tick += new System.EventHandler(this.tmrMarketStatus_Tick);
            // 
            // tlbOperations (the click handler dispatches on each button's Tag)
            // 
            this.tlbOperations.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tlbOperations.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.toolBarButton2,
            this.toolBarButton13,
            this.TodayOrders,
            this.TodayFinished,
            this.ShareTrade,
            this.toolBarButton3,
            this.OperationalStatement,
            this.toolBarButton1});
            this.tlbOperations.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlbOperations.ShowToolTips = true;
            this.tlbOperations.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.tlbOperations.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tlbOperations_ButtonClick);
            this.toolBarButton2.Tag = "customerdetails";
            this.toolBarButton2.Text = "بيانات العميل";
            this.toolBarButton13.Tag = "accountdetails";
            this.toolBarButton13.Text = "تفاصيل الحساب";
            this.TodayOrders.Tag = "todayorders";
            this.TodayOrders.Text = "أوامر اليوم";
            this.TodayFinished.Tag = "dialy";
            this.TodayFinished.Text = "صفقات اليوم";
            this.ShareTrade.Tag = "sharetrade";
            this.ShareTrade.Text = "تداولات سهم";
            this.toolBarButton3.Tag = "accountsheet";
            this.toolBarButton3.Text = "كشف حساب";
            this.OperationalStatement.Tag = "operationalstatement";
            this.OperationalStatement.Text = "كشف العمليات";
            this.OperationalStatement.Visible = false;
            this.toolBarButton1.Tag = "bills";
            this.toolBarButton1.Text = "الفواتير";
            this.toolBarButton1.Visible = false;
            // 
            // statusBar1
            // 
            this.statusBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.stsNewOrder,
            this.stsOrderStatus,
            this.stsSendOrder,
            this.stsShowOrders,
            this.stsCancelOrder,
            this.stsExit});
            this.statusBar1.ShowPanels = true;
            this.statusBar1.Size = new System.Drawing.Size(1016, 22);
            this.stsNewOrder.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.stsNewOrder.Text = "أمر جديد";
            this.stsOrderStatus.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.stsOrderStatus.Text = "حالة الأمر";
            this.stsSendOrder.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.stsSendOrder.Text = "إرسال الأمر";
            this.stsShowOrders.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.stsShowOrders.Text = "عرض الأوامر";
            this.stsCancelOrder.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.stsCancelOrder.Text = "إلغاء أمر";
            this.stsExit.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.stsExit.Text = "خروج";
            // 
            // pnlSearchCustomer
            // 
            this.pnlSearchCustomer.Controls.Add(this.grpUserInfo);
            this.pnlSearchCustomer.Controls.Add(this.pnlCustomerInfo);
            this.pnlSearchCustomer.Controls.Add(this.btnSearch);
            this.pnlSearchCustomer.Controls.Add(this.chkBtnThreeClrs);
            this.pnlSearchCustomer.Controls.Add(this.chkBtnTwoClrs);
            this.pnlSearchCustomer.Controls.Add(this.btnCancelOrder);
            this.pnlSearchCustomer.Controls.Add(this.btnMultyOrder);
            this.pnlSearchCustomer.Controls.Add(this.lnkChangePsw);
            this.pnlSearchCustomer.Controls.Add(this.lblFollowedCustomer);
            this.pnlSearchCustomer.Controls.Add(this.lnkPortfolio);
            this.pnlSearchCustomer.Controls.Add(this.lnkFundInfo);
            this.pnlSearchCustomer.Controls.Add(this.lnkCustomerBalanceDetails);
            this.pnlSearchCustomer.Controls.Add(this.lblUpdate);
            this.pnlSearchCustomer.Controls.Add(this.lnkWebsite);
            this.pnlSearchCustomer.Controls.Add(this.pictureBox1);
            this.pnlSearchCustomer.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSearchCustomer.Size = new System.Drawing.Size(1016, 126);
            // 
            // grpUserInfo (doubles its width over pnlCustomerInfo for a single investor)
            // 
            this.grpUserInfo.Controls.Add(this.lstSelectedNins);
            this.grpUserInfo.Controls.Add(this.lblCustomerName);
            this.grpUserInfo.Controls.Add(this.lblClientNameVV);
            this.grpUserInfo.Controls.Add(this.lblNin2);
            this.grpUserInfo.Controls.Add(this.lblNinV);
            this.grpUserInfo.Controls.Add(this.lblBalance);
            this.grpUserInfo.Controls.Add(this.lblBalanceV);
            this.grpUserInfo.Controls.Add(this.lblQR1);
            this.grpUserInfo.Controls.Add(this.lblMarketValue);
            this.grpUserInfo.Controls.Add(this.lblPortfolioValue);
            this.grpUserInfo.Controls.Add(this.lblQR2);
            this.grpUserInfo.Controls.Add(this.lblDebt);
            this.grpUserInfo.Controls.Add(this.txtDebt);
            this.grpUserInfo.Controls.Add(this.lblAvCredit);
            this.grpUserInfo.Controls.Add(this.txtAvCredit);
            this.grpUserInfo.Controls.Add(this.lblActualFunded);
            this.grpUserInfo.Location = new System.Drawing.Point(2, 0);
            this.grpUserInfo.Size = new System.Drawing.Size(330, 124);
            this.lblCustomerName.Location = new System.Drawing.Point(236, 14);
            this.lblCustomerName.Size = new System.Drawing.Size(90, 16);
            this.lblCustomerName.Text = "اسم العميل:";
            this.lblClientNameVV.Location = new System.Drawing.Point(6, 14);
            this.lblClientNameVV.Size = new System.Drawing.Size(228, 16);
            this.lblNin2.Location = new System.Drawing.Point(236, 32);
            this.lblNin2.Size = new System.Drawing.Size(90, 16);
            this.lblNin2.Text = "رقم المساهم:";
            this.lblNinV.Location = new System.Drawing.Point(110, 32);
            this.lblNinV.Size = new System.Drawing.Size(124, 16);
            this.lblBalance.Location = new System.Drawing.Point(236, 50);
            this.lblBalance.Size = new System.Drawing.Size(90, 16);
            this.lblBalance.Text = "الرصيد:";
            this.lblBalanceV.Location = new System.Drawing.Point(110, 50);
            this.lblBalanceV.Size = new System.Drawing.Size(124, 16);
            this.lblQR1.Location = new System.Drawing.Point(76, 50);
            this.lblQR1.Size = new System.Drawing.Size(32, 16);
            this.lblQR1.Text = "ر.ق";
            this.lblMarketValue.Location = new System.Drawing.Point(236, 68);
            this.lblMarketValue.Size = new System.Drawing.Size(90, 16);
            this.lblMarketValue.Text = "قيمة المحفظة:";
            this.lblPortfolioValue.Location = new System.Drawing.Point(110, 68);
            this.lblPortfolioValue.Size = new System.Drawing.Size(124, 16);
            this.lblQR2.Location = new System.Drawing.Point(76, 68);
            this.lblQR2.Size = new System.Drawing.Size(32, 16);
            this.lblQR2.Text = "ر.ق";
            this.lblDebt.Location = new System.Drawing.Point(236, 86);
            this.lblDebt.Size = new System.Drawing.Size(90, 16);
            this.lblDebt.Text = "المديونية:";
            this.txtDebt.Location = new System.Drawing.Point(110, 86);
            this.txtDebt.Size = new System.Drawing.Size(124, 16);
            this.lblAvCredit.Location = new System.Drawing.Point(236, 104);
            this.lblAvCredit.Size = new System.Drawing.Size(90, 16);
            this.lblAvCredit.Text = "الائتمان المتاح:";
            this.txtAvCredit.Location = new System.Drawing.Point(110, 104);
            this.txtAvCredit.Size = new System.Drawing.Size(124, 16);
            this.lblActualFunded.Location = new System.Drawing.Point(6, 104);
            this.lblActualFunded.Size = new System.Drawing.Size(100, 16);
            this.lstSelectedNins.Location = new System.Drawing.Point(6, 32);
            this.lstSelectedNins.Size = new System.Drawing.Size(100, 69);
            this.lstSelectedNins.Visible = false;
            // 
            // pnlCustomerInfo
            // 
            this.pnlCustomerInfo.Controls.Add(this.lblNinNum);
            this.pnlCustomerInfo.Controls.Add(this.cboNinNum);
            this.pnlCustomerInfo.Controls.Add(this.lblNin);
            this.pnlCustomerInfo.Controls.Add(this.lblName);
            this.pnlCustomerInfo.Controls.Add(this.cboName);
            this.pnlCustomerInfo.Controls.Add(this.lblNameV);
            this.pnlCustomerInfo.Controls.Add(this.lblPhone);
            this.pnlCustomerInfo.Controls.Add(this.cboPhone);
            this.pnlCustomerInfo.Controls.Add(this.lblMob);
            this.pnlCustomerInfo.Controls.Add(this.btnChangeUser);
            this.pnlCustomerInfo.Location = new System.Drawing.Point(336, 4);
            this.pnlCustomerInfo.Size = new System.Drawing.Size(330, 120);
            this.lblNinNum.Location = new System.Drawing.Point(236, 10);
            this.lblNinNum.Size = new System.Drawing.Size(90, 16);
            this.lblNinNum.Text = "رقم المساهم:";
            this.cboNinNum.Location = new System.Drawing.Point(86, 6);
            this.cboNinNum.Size = new System.Drawing.Size(146, 21);
            this.cboNinNum.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboNinNum_KeyPressed);
            this.cboNinNum.SelectedIndexChanged += new System.EventHandler(this.cboNinNum_SelectedIndexChanged);
            this.lblNin.Location = new System.Drawing.Point(86, 10);
            this.lblNin.Size = new System.Drawing.Size(146, 16);
            this.lblName.Location = new System.Drawing.Point(236, 38);
            this.lblName.Size = new System.Drawing.Size(90, 16);
            this.lblName.Text = "الاسم:";
            this.cboName.Location = new System.Drawing.Point(6, 34);
            this.cboName.Size = new System.Drawing.Size(226, 21);
            this.cboName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboName_KeyUp);
            this.lblNameV.Location = new System.Drawing.Point(6, 38);
            this.lblNameV.Size = new System.Drawing.Size(226, 16);
            this.lblPhone.Location = new System.Drawing.Point(236, 66);
            this.lblPhone.Size = new System.Drawing.Size(90, 16);
            this.lblPhone.Text = "الجوال:";
            this.cboPhone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPhone.Location = new System.Drawing.Point(86, 62);
            this.cboPhone.Size = new System.Drawing.Size(146, 21);
            this.lblMob.Location = new System.Drawing.Point(86, 66);
            this.lblMob.Size = new System.Drawing.Size(146, 16);
            this.btnChangeUser.Location = new System.Drawing.Point(132, 90);
            this.btnChangeUser.Size = new System.Drawing.Size(100, 24);
            this.btnChangeUser.Text = "تغيير المستخدم";
            this.btnChangeUser.Click += new System.EventHandler(this.btnChangeUser_Click);
            // 
            // search buttons and links (chkBtnThreeClrs/TwoClrs follow btnSearch on resize)
            // 
            this.btnSearch.Location = new System.Drawing.Point(672, 6);
            this.btnSearch.Size = new System.Drawing.Size(96, 26);
            this.btnSearch.Text = "أمر جديد";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.btnSearch.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnSearch_MouseDown);
            this.chkBtnThreeClrs.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkBtnThreeClrs.Location = new System.Drawing.Point(772, 6);
            this.chkBtnThreeClrs.Size = new System.Drawing.Size(26, 26);
            this.chkBtnThreeClrs.Text = "3";
            this.chkBtnThreeClrs.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkBtnThreeClrs.Click += new System.EventHandler(this.chkBtnThreeClrs_Click);
            this.chkBtnTwoClrs.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkBtnTwoClrs.Location = new System.Drawing.Point(800, 6);
            this.chkBtnTwoClrs.Size = new System.Drawing.Size(26, 26);
            this.chkBtnTwoClrs.Text = "2";
            this.chkBtnTwoClrs.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkBtnTwoClrs.Click += new System.EventHandler(this.chkBtnTwoClrs_Click);
            this.btnCancelOrder.Location = new System.Drawing.Point(672, 36);
            this.btnCancelOrder.Size = new System.Drawing.Size(96, 26);
            this.btnCancelOrder.Text = "إلغاء أمر";
            this.btnCancelOrder.Click += new System.EventHandler(this.btnCancelOrder_Click);
            this.btnMultyOrder.Location = new System.Drawing.Point(772, 36);
            this.btnMultyOrder.Size = new System.Drawing.Size(112, 26);
            this.btnMultyOrder.Text = "أمر لعدة عملاء";
            this.btnMultyOrder.Click += new System.EventHandler(this.btnMultyOrder_Click);
            this.lnkChangePsw.Location = new System.Drawing.Point(672, 68);
            this.lnkChangePsw.Size = new System.Drawing.Size(112, 16);
            this.lnkChangePsw.Text = "تغيير كلمة المرور";
            this.lnkChangePsw.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkChangePsw_LinkClicked);
            this.lblFollowedCustomer.Location = new System.Drawing.Point(788, 68);
            this.lblFollowedCustomer.Size = new System.Drawing.Size(112, 16);
            this.lblFollowedCustomer.Text = "العملاء المتابعون";
            this.lblFollowedCustomer.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblFollowedCustomer_LinkClicked);
            this.lnkPortfolio.Location = new System.Drawing.Point(788, 86);
            this.lnkPortfolio.Size = new System.Drawing.Size(112, 16);
            this.lnkPortfolio.Text = "المحفظة";
            this.lnkPortfolio.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkPortfolio_LinkClicked);
            this.lnkFundInfo.Location = new System.Drawing.Point(672, 86);
            this.lnkFundInfo.Size = new System.Drawing.Size(112, 16);
            this.lnkFundInfo.Text = "معلومات التمويل";
            this.lnkFundInfo.Visible = false;
            this.lnkFundInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnFundInfo_LinkClicked);
            this.lnkCustomerBalanceDetails.Location = new System.Drawing.Point(672, 104);
            this.lnkCustomerBalanceDetails.Size = new System.Drawing.Size(112, 16);
            this.lnkCustomerBalanceDetails.Text = "تفاصيل الرصيد";
            this.lnkCustomerBalanceDetails.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkCustomerBalanceDetails_LinkClicked);
            this.lblUpdate.Location = new System.Drawing.Point(788, 104);
            this.lblUpdate.Size = new System.Drawing.Size(112, 16);
            this.lblUpdate.Text = "تحديث";
            this.lblUpdate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblUpdate_LinkClicked);
            this.lnkWebsite.Location = new System.Drawing.Point(904, 6);
            this.lnkWebsite.Size = new System.Drawing.Size(108, 16);
            this.lnkWebsite.Text = "الموقع الإلكتروني";
            this.lnkWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkWebsite_LinkClicked);
            this.lnkWebsite.MouseEnter += new System.EventHandler(this.lnkWebsite_MouseEnter);
            this.lnkWebsite.MouseLeave += new System.EventHandler(this.lnkWebsite_MouseLeave);
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Location = new System.Drawing.Point(934, 28);
            this.pictureBox1.Size = new System.Drawing.Size(48, 48);
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            this.pictureBox1.MouseEnter += new System.EventHandler(this.pictureBox1_MouseEnter);
            this.pictureBox1.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave);
            // 
            // pnlMain (ChangePnlView puts pnlOrders back at (0, 408), pnlMain.Width - 5 wide)
            // 
            this.pnlMain.Controls.Add(this.pnlOrders);
            this.pnlMain.Controls.Add(this.pnlCompanies);
            this.pnlMain.Controls.Add(this.pnlOrder);
            this.pnlMain.Controls.Add(this.grpMarketData);
            this.pnlMain.Controls.Add(this.grpShareInfo);
            this.pnlMain.Controls.Add(this.grpMarketDepth);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Size = new System.Drawing.Size(1016, 600);
            // 
            // pnlCompanies
            // 
            this.pnlCompanies.Controls.Add(this.dgdCompanies);
            this.pnlCompanies.Location = new System.Drawing.Point(2, 0);
            this.pnlCompanies.Size = new System.Drawing.Size(150, 404);
            this.dgdCompanies.CaptionVisible = false;
            this.dgdCompanies.ContextMenu = this.contextMenu1;
            this.dgdCompanies.DataMember = "";
            this.dgdCompanies.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgdCompanies.ReadOnly = true;
            this.dgdCompanies.RowHeadersVisible = false;
            this.dgdCompanies.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle1});
            this.dgdCompanies.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgdCompanies_Navigate);
            this.dgdCompanies.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dgdCompanies_MouseUp);
            this.dataGridTableStyle1.DataGrid = this.dgdCompanies;
            this.dataGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dataGridTextBoxColumn1});
            this.dataGridTableStyle1.MappingName = "Companies";
            this.dataGridTableStyle1.ReadOnly = true;
            this.dataGridTableStyle1.RowHeadersVisible = false;
            this.dataGridTextBoxColumn1.HeaderText = "الشركة";
            this.dataGridTextBoxColumn1.MappingName = "CMPArabCode";
            this.dataGridTextBoxColumn1.ReadOnly = true;
            this.dataGridTextBoxColumn1.Width = 125;
            // 
            // pnlOrder / pnlColored (order entry)
            // 
            this.pnlOrder.Controls.Add(this.pnlColored);
            this.pnlOrder.Location = new System.Drawing.Point(156, 0);
            this.pnlOrder.Size = new System.Drawing.Size(428, 404);
            this.pnlColored.Controls.Add(this.lblOrderType);
            this.pnlColored.Controls.Add(this.rdoBuy);
            this.pnlColored.Controls.Add(this.rdoSell);
            this.pnlColored.Controls.Add(this.lblSymbol);
            this.pnlColored.Controls.Add(this.cboSymbel);
            this.pnlColored.Controls.Add(this.lblShare);
            this.pnlColored.Controls.Add(this.cboShare);
            this.pnlColored.Controls.Add(this.lblSharesAmount);
            this.pnlColored.Controls.Add(this.cboSharesAmount);
            this.pnlColored.Controls.Add(this.lblSplitVolume);
            this.pnlColored.Controls.Add(this.discloseV);
            this.pnlColored.Controls.Add(this.lblMarketPrice);
            this.pnlColored.Controls.Add(this.cboPriceType);
            this.pnlColored.Controls.Add(this.lblTriggerPrice);
            this.pnlColored.Controls.Add(this.cboTriggerPrice);
            this.pnlColored.Controls.Add(this.lblPrice);
            this.pnlColored.Controls.Add(this.cboPrice);
            this.pnlColored.Controls.Add(this.lblLimitUp);
            this.pnlColored.Controls.Add(this.lblLimitDown);
            this.pnlColored.Controls.Add(this.lblValidity);
            this.pnlColored.Controls.Add(this.cbOrderValidity);
            this.pnlColored.Controls.Add(this.lblExpirationDate);
            this.pnlColored.Controls.Add(this.dtpExpirationDate);
            this.pnlColored.Controls.Add(this.lblAllBalance);
            this.pnlColored.Controls.Add(this.chkBuyAllBalance);
            this.pnlColored.Controls.Add(this.btnButAllAmount);
            this.pnlColored.Controls.Add(this.lblAccruedValue);
            this.pnlColored.Controls.Add(this.lblAccruedValueV);
            this.pnlColored.Controls.Add(this.lblSharesPrice);
            this.pnlColored.Controls.Add(this.lblSharesPriceV);
            this.pnlColored.Controls.Add(this.lblQR3);
            this.pnlColored.Controls.Add(this.lblRiskFees);
            this.pnlColored.Controls.Add(this.txtRiskFees);
            this.pnlColored.Controls.Add(this.lblCommission);
            this.pnlColored.Controls.Add(this.lblCommisionV);
            this.pnlColored.Controls.Add(this.lblQR4);
            this.pnlColored.Controls.Add(this.lblShareCreditTitle);
            this.pnlColored.Controls.Add(this.lblShareCredit);
            this.pnlColored.Controls.Add(this.lblTotalPrice);
            this.pnlColored.Controls.Add(this.lblTotalPriceV);
            this.pnlColored.Controls.Add(this.lblQR5);
            this.pnlColored.Controls.Add(this.lblSharesNoTitle);
            this.pnlColored.Controls.Add(this.lblSharesNo);
            this.pnlColored.Controls.Add(this.btnSend);
            this.pnlColored.Controls.Add(this.btnOrderExit);
            this.pnlColored.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlColored.Enabled = false;
            this.pnlColored.Text = "الأمر";
            this.lblOrderType.Location = new System.Drawing.Point(330, 22);
            this.lblOrderType.Size = new System.Drawing.Size(92, 16);
            this.lblOrderType.Text = "نوع الأمر:";
            this.rdoBuy.Checked = true;
            this.rdoBuy.Location = new System.Drawing.Point(250, 20);
            this.rdoBuy.Size = new System.Drawing.Size(75, 20);
            this.rdoBuy.Text = "شراء";
            this.rdoBuy.CheckedChanged += new System.EventHandler(this.rdoBuy_CheckedChanged);
            this.rdoBuy.KeyUp += new System.Windows.Forms.KeyEventHandler(this.rdoBuy_KeyUp);
            this.rdoSell.Location = new System.Drawing.Point(170, 20);
            this.rdoSell.Size = new System.Drawing.Size(75, 20);
            this.rdoSell.Text = "بيع";
            this.rdoSell.CheckedChanged += new System.EventHandler(this.rdoSell_CheckedChanged);
            this.rdoSell.KeyUp += new System.Windows.Forms.KeyEventHandler(this.rdoSell_KeyUp);
            this.lblSymbol.Location = new System.Drawing.Point(330, 48);
            this.lblSymbol.Size = new System.Drawing.Size(92, 16);
            this.lblSymbol.Text = "الرمز:";
            this.cboSymbel.DisplayMember = "CompCode";
            this.cboSymbel.Location = new System.Drawing.Point(220, 46);
            this.cboSymbel.Size = new System.Drawing.Size(105, 21);
            this.cboSymbel.ValueMember = "CompCode";
            this.cboSymbel.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboSymbel_KeyPressed);
            this.cboSymbel.SelectedIndexChanged += new System.EventHandler(this.cboSymbel_SelectedIndexChanged_1);
            this.cboSymbel.TextChanged += new System.EventHandler(this.cboSymbel_TextChanged);
            this.lblShare.Location = new System.Drawing.Point(330, 74);
            this.lblShare.Size = new System.Drawing.Size(92, 16);
            this.lblShare.Text = "الشركة:";
            this.cboShare.DisplayMember = "CMPArabCode";
            this.cboShare.Location = new System.Drawing.Point(120, 72);
            this.cboShare.Size = new System.Drawing.Size(205, 21);
            this.cboShare.ValueMember = "CompCode";
            this.cboShare.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboShare_KeyPressed);
            this.cboShare.SelectedIndexChanged += new System.EventHandler(this.cboShare_SelectedIndexChanged);
            this.lblSharesAmount.Location = new System.Drawing.Point(330, 100);
            this.lblSharesAmount.Size = new System.Drawing.Size(92, 16);
            this.lblSharesAmount.Text = "عدد الأسهم:";
            this.cboSharesAmount.Location = new System.Drawing.Point(220, 98);
            this.cboSharesAmount.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.cboSharesAmount.Size = new System.Drawing.Size(105, 20);
            this.cboSharesAmount.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboSharesAmount_KeyUp);
            this.cboSharesAmount.Leave += new System.EventHandler(this.cboSharesAmount_Leave);
            this.cboSharesAmount.ValueChanged += new System.EventHandler(this.cboSharesAmount_ValueChanged);
            this.lblSplitVolume.Location = new System.Drawing.Point(120, 100);
            this.lblSplitVolume.Size = new System.Drawing.Size(95, 16);
            this.lblSplitVolume.Text = "الكمية المعلنة:";
            this.discloseV.Location = new System.Drawing.Point(10, 98);
            this.discloseV.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.discloseV.Size = new System.Drawing.Size(105, 20);
            this.lblMarketPrice.Location = new System.Drawing.Point(330, 126);
            this.lblMarketPrice.Size = new System.Drawing.Size(92, 16);
            this.lblMarketPrice.Text = "نوع السعر:";
            this.cboPriceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPriceType.Items.AddRange(new object[] {
            "أمر محدد السعر",
            "أمر بسعر السوق",
            "أمر إيقاف الخسارة",
            "أمر إيقاف محدد السعر"});
            this.cboPriceType.Location = new System.Drawing.Point(160, 124);
            this.cboPriceType.Size = new System.Drawing.Size(165, 21);
            this.cboPriceType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboPriceType_KeyPress);
            this.cboPriceType.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboPriceType_KeyUp);
            this.cboPriceType.SelectedIndexChanged += new System.EventHandler(this.cboPriceType_SelectedIndexChanged);
            this.lblTriggerPrice.Location = new System.Drawing.Point(330, 152);
            this.lblTriggerPrice.Size = new System.Drawing.Size(92, 16);
            this.lblTriggerPrice.Text = "سعر التفعيل:";
            this.cboTriggerPrice.DecimalPlaces = 3;
            this.cboTriggerPrice.InterceptArrowKeys = false;
            this.cboTriggerPrice.InterceptMouseWheel = CoolSoft.UI.NumericUpDownEx.InterceptMouseWheelMode.Never;
            this.cboTriggerPrice.Location = new System.Drawing.Point(220, 150);
            this.cboTriggerPrice.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.cboTriggerPrice.Size = new System.Drawing.Size(105, 20);
            this.cboTriggerPrice.BeforeValueDecrement += new System.ComponentModel.CancelEventHandler(this.cboTriggerPrice_BeforeValueDecrement);
            this.cboTriggerPrice.BeforeValueIncrement += new System.ComponentModel.CancelEventHandler(this.cboTriggerPrice_BeforeValueIncrement);
            this.cboTriggerPrice.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboTriggerPrice_KeyUp);
            this.cboTriggerPrice.Leave += new System.EventHandler(this.cboTriggerPrice_Leave);
            this.cboTriggerPrice.ValueChanged += new System.EventHandler(this.cboTriggerPrice_ValueChanged);
            this.lblPrice.Location = new System.Drawing.Point(330, 178);
            this.lblPrice.Size = new System.Drawing.Size(92, 16);
            this.lblPrice.Text = "السعر:";
            this.cboPrice.DecimalPlaces = 3;
            this.cboPrice.InterceptArrowKeys = false;
            this.cboPrice.InterceptMouseWheel = CoolSoft.UI.NumericUpDownEx.InterceptMouseWheelMode.Never;
            this.cboPrice.Location = new System.Drawing.Point(220, 176);
            this.cboPrice.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.cboPrice.Size = new System.Drawing.Size(105, 20);
            this.cboPrice.BeforeValueDecrement += new System.ComponentModel.CancelEventHandler(this.cboPrice_BeforeValueDecrement_1);
            this.cboPrice.BeforeValueIncrement += new System.ComponentModel.CancelEventHandler(this.cboPrice_BeforeValueIncrement);
            this.cboPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboPrice_KeyDown);
            this.cboPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboPrice_KeyPress);
            this.cboPrice.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboPrice_KeyUp);
            this.cboPrice.Leave += new System.EventHandler(this.cboPrice_Leave);
            this.cboPrice.ValueChanged += new System.EventHandler(this.cboPrice_ValueChanged);
            this.lblLimitUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLimitUp.ForeColor = System.Drawing.Color.Green;
            this.lblLimitUp.Location = new System.Drawing.Point(150, 178);
            this.lblLimitUp.Size = new System.Drawing.Size(65, 16);
            this.lblLimitUp.Click += new System.EventHandler(this.lblLimitUp_Click_1);
            this.lblLimitDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLimitDown.ForeColor = System.Drawing.Color.Red;
            this.lblLimitDown.Location = new System.Drawing.Point(80, 178);
            this.lblLimitDown.Size = new System.Drawing.Size(65, 16);
            this.lblLimitDown.Click += new System.EventHandler(this.lblLimitDown_Click_1);
            this.lblValidity.Location = new System.Drawing.Point(330, 204);
            this.lblValidity.Size = new System.Drawing.Size(92, 16);
            this.lblValidity.Text = "صلاحية الأمر:";
            this.cbOrderValidity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOrderValidity.Location = new System.Drawing.Point(220, 202);
            this.cbOrderValidity.Size = new System.Drawing.Size(105, 21);
            this.cbOrderValidity.SelectedIndexChanged += new System.EventHandler(this.cbOrderValidity_SelectedIndexChanged);
            this.lblExpirationDate.Location = new System.Drawing.Point(120, 204);
            this.lblExpirationDate.Size = new System.Drawing.Size(95, 16);
            this.lblExpirationDate.Text = "تاريخ الانتهاء:";
            this.lblExpirationDate.Visible = false;
            this.dtpExpirationDate.CustomFormat = "dd/MM/yyyy";
            this.dtpExpirationDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpExpirationDate.Location = new System.Drawing.Point(10, 202);
            this.dtpExpirationDate.Size = new System.Drawing.Size(105, 20);
            this.dtpExpirationDate.Visible = false;
            this.lblAllBalance.Location = new System.Drawing.Point(330, 232);
            this.lblAllBalance.Size = new System.Drawing.Size(92, 16);
            this.lblAllBalance.Text = "بكامل الرصيد:";
            this.chkBuyAllBalance.Location = new System.Drawing.Point(306, 230);
            this.chkBuyAllBalance.Size = new System.Drawing.Size(18, 18);
            this.chkBuyAllBalance.CheckedChanged += new System.EventHandler(this.chkBuyAllBalance_CheckedChanged);
            this.chkBuyAllBalance.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chkBuyAllBalance_KeyPressed);
            this.btnButAllAmount.Location = new System.Drawing.Point(220, 227);
            this.btnButAllAmount.Size = new System.Drawing.Size(82, 24);
            this.btnButAllAmount.Text = "كامل الكمية";
            this.btnButAllAmount.Click += new System.EventHandler(this.btnButAllAmount_Click);
            this.lblAccruedValue.Location = new System.Drawing.Point(120, 232);
            this.lblAccruedValue.Size = new System.Drawing.Size(95, 16);
            this.lblAccruedValue.Text = "القيمة المستحقة:";
            this.lblAccruedValueV.Location = new System.Drawing.Point(10, 232);
            this.lblAccruedValueV.Size = new System.Drawing.Size(105, 16);
            this.lblSharesPrice.Location = new System.Drawing.Point(330, 260);
            this.lblSharesPrice.Size = new System.Drawing.Size(92, 16);
            this.lblSharesPrice.Text = "قيمة الأسهم:";
            this.lblSharesPriceV.Location = new System.Drawing.Point(220, 260);
            this.lblSharesPriceV.Size = new System.Drawing.Size(105, 16);
            this.lblQR3.Location = new System.Drawing.Point(186, 260);
            this.lblQR3.Size = new System.Drawing.Size(32, 16);
            this.lblQR3.Text = "ر.ق";
            this.lblRiskFees.Location = new System.Drawing.Point(110, 260);
            this.lblRiskFees.Size = new System.Drawing.Size(74, 16);
            this.lblRiskFees.Text = "رسوم المخاطرة:";
            this.lblRiskFees.Visible = false;
            this.txtRiskFees.Location = new System.Drawing.Point(10, 260);
            this.txtRiskFees.Size = new System.Drawing.Size(98, 16);
            this.txtRiskFees.Visible = false;
            this.lblCommission.Location = new System.Drawing.Point(330, 284);
            this.lblCommission.Size = new System.Drawing.Size(92, 16);
            this.lblCommission.Text = "العمولة:";
            this.lblCommisionV.Location = new System.Drawing.Point(220, 284);
            this.lblCommisionV.Size = new System.Drawing.Size(105, 16);
            this.lblQR4.Location = new System.Drawing.Point(186, 284);
            this.lblQR4.Size = new System.Drawing.Size(32, 16);
            this.lblQR4.Text = "ر.ق";
            this.lblShareCreditTitle.Location = new System.Drawing.Point(110, 284);
            this.lblShareCreditTitle.Size = new System.Drawing.Size(74, 16);
            this.lblShareCreditTitle.Text = "ائتمان السهم:";
            this.lblShareCreditTitle.Visible = false;
            this.lblShareCredit.Location = new System.Drawing.Point(10, 284);
            this.lblShareCredit.Size = new System.Drawing.Size(98, 16);
            // calculateShareCredit parses it before the first funding reply for a symbol fills it.
            this.lblShareCredit.Text = "0.00";
            this.lblShareCredit.Visible = false;
            this.lblTotalPrice.Location = new System.Drawing.Point(330, 308);
            this.lblTotalPrice.Size = new System.Drawing.Size(92, 16);
            this.lblTotalPrice.Text = "الإجمالي:";
            this.lblTotalPriceV.Location = new System.Drawing.Point(220, 308);
            this.lblTotalPriceV.Size = new System.Drawing.Size(105, 16);
            this.lblQR5.Location = new System.Drawing.Point(186, 308);
            this.lblQR5.Size = new System.Drawing.Size(32, 16);
            this.lblQR5.Text = "ر.ق";
            this.lblSharesNoTitle.Location = new System.Drawing.Point(110, 308);
            this.lblSharesNoTitle.Size = new System.Drawing.Size(74, 16);
            this.lblSharesNoTitle.Text = "عدد الأسهم الممولة:";
            this.lblSharesNoTitle.Visible = false;
            this.lblSharesNo.Location = new System.Drawing.Point(10, 308);
            this.lblSharesNo.Size = new System.Drawing.Size(98, 16);
            this.lblSharesNo.Visible = false;
            this.btnSend.Location = new System.Drawing.Point(226, 340);
            this.btnSend.Size = new System.Drawing.Size(99, 30);
            this.btnSend.Text = "إرسال";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            this.btnOrderExit.Location = new System.Drawing.Point(120, 340);
            this.btnOrderExit.Size = new System.Drawing.Size(99, 30);
            this.btnOrderExit.Text = "إلغاء";
            this.btnOrderExit.Click += new System.EventHandler(this.btnOrderExit_Click);
            // 
            // grpMarketData
            // 
            this.grpMarketData.Controls.Add(this.lblChangePercent);
            this.grpMarketData.Controls.Add(this.lblChanePerV);
            this.grpMarketData.Controls.Add(this.lblChangePerSignV);
            this.grpMarketData.Controls.Add(this.lblOrdersNum);
            this.grpMarketData.Controls.Add(this.lblOrderNumV);
            this.grpMarketData.Controls.Add(this.lblTotVal);
            this.grpMarketData.Controls.Add(this.lblTotValV);
            this.grpMarketData.Controls.Add(this.lblMArketStatus);
            this.grpMarketData.Controls.Add(this.lblColor);
            this.grpMarketData.Controls.Add(this.lblLastPriceV);
            this.grpMarketData.Controls.Add(this.lblLastClosedV);
            this.grpMarketData.Controls.Add(this.lblTotalAmountV);
            this.grpMarketData.Controls.Add(this.lblBuyPriceV);
            this.grpMarketData.Controls.Add(this.lblSellPriceV);
            this.grpMarketData.Controls.Add(this.lblBuyAmountV);
            this.grpMarketData.Controls.Add(this.lblSellAmountV);
            this.grpMarketData.Location = new System.Drawing.Point(588, 0);
            this.grpMarketData.Size = new System.Drawing.Size(424, 96);
            this.grpMarketData.Text = "بيانات السوق";
            this.lblChangePercent.Location = new System.Drawing.Point(326, 16);
            this.lblChangePercent.Size = new System.Drawing.Size(92, 16);
            this.lblChangePercent.Text = "نسبة التغير:";
            this.lblChanePerV.Location = new System.Drawing.Point(236, 16);
            this.lblChanePerV.Size = new System.Drawing.Size(88, 16);
            this.lblChangePerSignV.Location = new System.Drawing.Point(214, 16);
            this.lblChangePerSignV.Size = new System.Drawing.Size(20, 16);
            this.lblOrdersNum.Location = new System.Drawing.Point(326, 34);
            this.lblOrdersNum.Size = new System.Drawing.Size(92, 16);
            this.lblOrdersNum.Text = "عدد الصفقات:";
            this.lblOrderNumV.Location = new System.Drawing.Point(214, 34);
            this.lblOrderNumV.Size = new System.Drawing.Size(110, 16);
            this.lblTotVal.Location = new System.Drawing.Point(326, 52);
            this.lblTotVal.Size = new System.Drawing.Size(92, 16);
            this.lblTotVal.Text = "قيمة التداول:";
            this.lblTotValV.Location = new System.Drawing.Point(214, 52);
            this.lblTotValV.Size = new System.Drawing.Size(110, 16);
            this.lblMArketStatus.Location = new System.Drawing.Point(326, 72);
            this.lblMArketStatus.Size = new System.Drawing.Size(92, 16);
            this.lblMArketStatus.Text = "حالة السوق:";
            this.lblColor.ForeColor = System.Drawing.Color.White;
            this.lblColor.Location = new System.Drawing.Point(214, 70);
            this.lblColor.Size = new System.Drawing.Size(110, 20);
            this.lblColor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblColor.TextChanged += new System.EventHandler(this.lblColor_TextChanged);
            this.lblLastPriceV.Location = new System.Drawing.Point(110, 16);
            this.lblLastPriceV.Size = new System.Drawing.Size(96, 16);
            this.lblLastPriceV.Click += new System.EventHandler(this.lblLastPriceV_Click);
            this.lblLastClosedV.Location = new System.Drawing.Point(110, 34);
            this.lblLastClosedV.Size = new System.Drawing.Size(96, 16);
            this.lblLastClosedV.Click += new System.EventHandler(this.lblLastClosedV_Click);
            this.lblTotalAmountV.Location = new System.Drawing.Point(110, 52);
            this.lblTotalAmountV.Size = new System.Drawing.Size(96, 16);
            this.lblBuyPriceV.Location = new System.Drawing.Point(6, 16);
            this.lblBuyPriceV.Size = new System.Drawing.Size(100, 16);
            this.lblSellPriceV.Location = new System.Drawing.Point(6, 34);
            this.lblSellPriceV.Size = new System.Drawing.Size(100, 16);
            this.lblBuyAmountV.Location = new System.Drawing.Point(6, 52);
            this.lblBuyAmountV.Size = new System.Drawing.Size(100, 16);
            this.lblSellAmountV.Location = new System.Drawing.Point(6, 70);
            this.lblSellAmountV.Size = new System.Drawing.Size(100, 16);
            // 
            // grpShareInfo (favourites; sub-item 9 holds the company code)
            // 
            this.grpShareInfo.Controls.Add(this.lstSharesInfo);
            this.grpShareInfo.Location = new System.Drawing.Point(588, 98);
            this.grpShareInfo.Size = new System.Drawing.Size(424, 132);
            this.grpShareInfo.Text = "الأسهم المفضلة";
            this.lstSharesInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader37,
            this.columnHeader38,
            this.columnHeader39,
            this.columnHeader40,
            this.columnHeader42,
            this.columnHeader41,
            this.columnHeader43,
            this.columnHeader44,
            this.columnHeader45});
            this.lstSharesInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstSharesInfo.ContextMenu = this.ctxSharesInfo;
            this.lstSharesInfo.Location = new System.Drawing.Point(4, 16);
            this.lstSharesInfo.Size = new System.Drawing.Size(416, 112);
            this.lstSharesInfo.FullRowSelect = true;
            this.lstSharesInfo.GridLines = true;
            this.lstSharesInfo.MultiSelect = false;
            this.lstSharesInfo.View = System.Windows.Forms.View.Details;
            this.lstSharesInfo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstSharesInfo_KeyDown);
            this.lstSharesInfo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstSharesInfo_MouseDown);
            this.columnHeader37.Width = 0;
            this.columnHeader38.Text = "الحجم";
            this.columnHeader38.Width = 60;
            this.columnHeader39.Text = "آخر سعر";
            this.columnHeader39.Width = 45;
            this.columnHeader40.Text = "الإغلاق";
            this.columnHeader40.Width = 45;
            this.columnHeader42.Text = "التغير %";
            this.columnHeader42.Width = 45;
            this.columnHeader41.Text = "التغير";
            this.columnHeader41.Width = 45;
            this.columnHeader43.Text = "الطلب";
            this.columnHeader43.Width = 45;
            this.columnHeader44.Text = "العرض";
            this.columnHeader44.Width = 45;
            this.columnHeader45.Text = "الرمز";
            this.columnHeader45.Width = 70;
            // 
            // grpMarketDepth (price in sub-item 1 of every depth list)
            // 
            this.grpMarketDepth.Controls.Add(this.label4);
            this.grpMarketDepth.Controls.Add(this.label5);
            this.grpMarketDepth.Controls.Add(this.label6);
            this.grpMarketDepth.Controls.Add(this.label8);
            this.grpMarketDepth.Controls.Add(this.lstMarketOrderBid);
            this.grpMarketDepth.Controls.Add(this.lstMarketOrderBuy);
            this.grpMarketDepth.Controls.Add(this.lstMarketPriceBid);
            this.grpMarketDepth.Controls.Add(this.lstMarketPriceBuy);
            this.grpMarketDepth.Controls.Add(this.lblMaxPrice);
            this.grpMarketDepth.Controls.Add(this.lblMaxPriceV);
            this.grpMarketDepth.Controls.Add(this.lblLowPrice);
            this.grpMarketDepth.Controls.Add(this.lblLowPriceV);
            this.grpMarketDepth.Controls.Add(this.groupBox1);
            this.grpMarketDepth.Location = new System.Drawing.Point(588, 230);
            this.grpMarketDepth.Size = new System.Drawing.Size(424, 174);
            this.grpMarketDepth.Text = "عمق السوق";
            this.label4.Location = new System.Drawing.Point(316, 16);
            this.label4.Size = new System.Drawing.Size(102, 16);
            this.label4.Text = "أوامر الشراء";
            this.label5.Location = new System.Drawing.Point(212, 16);
            this.label5.Size = new System.Drawing.Size(102, 16);
            this.label5.Text = "أوامر البيع";
            this.label6.Location = new System.Drawing.Point(108, 16);
            this.label6.Size = new System.Drawing.Size(102, 16);
            this.label6.Text = "أسعار الشراء";
            this.label8.Location = new System.Drawing.Point(4, 16);
            this.label8.Size = new System.Drawing.Size(102, 16);
            this.label8.Text = "أسعار البيع";
            this.lstMarketOrderBid.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader14});
            this.lstMarketOrderBid.FullRowSelect = true;
            this.lstMarketOrderBid.GridLines = true;
            this.lstMarketOrderBid.Location = new System.Drawing.Point(316, 34);
            this.lstMarketOrderBid.MultiSelect = false;
            this.lstMarketOrderBid.Size = new System.Drawing.Size(102, 100);
            this.lstMarketOrderBid.View = System.Windows.Forms.View.Details;
            this.lstMarketOrderBid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstMarketOrderBuy_MouseDown);
            this.columnHeader12.Width = 0;
            this.columnHeader13.Text = "السعر";
            this.columnHeader13.Width = 48;
            this.columnHeader14.Text = "الكمية";
            this.columnHeader14.Width = 48;
            this.lstMarketOrderBuy.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader15,
            this.columnHeader16,
            this.columnHeader17});
            this.lstMarketOrderBuy.FullRowSelect = true;
            this.lstMarketOrderBuy.GridLines = true;
            this.lstMarketOrderBuy.Location = new System.Drawing.Point(212, 34);
            this.lstMarketOrderBuy.MultiSelect = false;
            this.lstMarketOrderBuy.Size = new System.Drawing.Size(102, 100);
            this.lstMarketOrderBuy.View = System.Windows.Forms.View.Details;
            this.lstMarketOrderBuy.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstMarketOrderBuy_MouseDown);
            this.columnHeader15.Width = 0;
            this.columnHeader16.Text = "السعر";
            this.columnHeader16.Width = 48;
            this.columnHeader17.Text = "الكمية";
            this.columnHeader17.Width = 48;
            this.lstMarketPriceBid.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader18,
            this.columnHeader19,
            this.columnHeader20});
            this.lstMarketPriceBid.FullRowSelect = true;
            this.lstMarketPriceBid.GridLines = true;
            this.lstMarketPriceBid.Location = new System.Drawing.Point(108, 34);
            this.lstMarketPriceBid.MultiSelect = false;
            this.lstMarketPriceBid.Size = new System.Drawing.Size(102, 100);
            this.lstMarketPriceBid.View = System.Windows.Forms.View.Details;
            this.lstMarketPriceBid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstMarketOrderBuy_MouseDown);
            this.columnHeader18.Width = 0;
            this.columnHeader19.Text = "السعر";
            this.columnHeader19.Width = 48;
            this.columnHeader20.Text = "الكمية";
            this.columnHeader20.Width = 48;
            this.lstMarketPriceBuy.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader21,
            this.columnHeader22,
            this.columnHeader23});
            this.lstMarketPriceBuy.FullRowSelect = true;
            this.lstMarketPriceBuy.GridLines = true;
            this.lstMarketPriceBuy.Location = new System.Drawing.Point(4, 34);
            this.lstMarketPriceBuy.MultiSelect = false;
            this.lstMarketPriceBuy.Size = new System.Drawing.Size(102, 100);
            this.lstMarketPriceBuy.View = System.Windows.Forms.View.Details;
            this.lstMarketPriceBuy.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstMarketOrderBuy_MouseDown);
            this.columnHeader21.Width = 0;
            this.columnHeader22.Text = "السعر";
            this.columnHeader22.Width = 48;
            this.columnHeader23.Text = "الكمية";
            this.columnHeader23.Width = 48;
            this.lblMaxPrice.Location = new System.Drawing.Point(316, 140);
            this.lblMaxPrice.Size = new System.Drawing.Size(102, 16);
            this.lblMaxPrice.Text = "أعلى سعر:";
            this.lblMaxPriceV.Location = new System.Drawing.Point(212, 140);
            this.lblMaxPriceV.Size = new System.Drawing.Size(102, 16);
            this.lblLowPrice.Location = new System.Drawing.Point(108, 140);
            this.lblLowPrice.Size = new System.Drawing.Size(102, 16);
            this.lblLowPrice.Text = "أدنى سعر:";
            this.lblLowPriceV.Location = new System.Drawing.Point(4, 140);
            this.lblLowPriceV.Size = new System.Drawing.Size(102, 16);
            // 
            // groupBox1 (keeps rdoGTC/rdoDC apart from rdoBuy/rdoSell; not shown)
            // 
            this.groupBox1.Controls.Add(this.rdoGTC);
            this.groupBox1.Controls.Add(this.rdoDC);
            this.groupBox1.Location = new System.Drawing.Point(4, 134);
            this.groupBox1.Size = new System.Drawing.Size(200, 36);
            this.groupBox1.Visible = false;
            this.rdoGTC.Location = new System.Drawing.Point(100, 12);
            this.rdoGTC.Size = new System.Drawing.Size(90, 20);
            this.rdoGTC.Text = "حتى الإلغاء";
            this.rdoDC.Checked = true;
            this.rdoDC.Location = new System.Drawing.Point(6, 12);
            this.rdoDC.Size = new System.Drawing.Size(90, 20);
            this.rdoDC.Text = "يومي";
            // 
            // pnlOrders (docked at the top and doubled in height by ChangePnlView)
            // 
            this.pnlOrders.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlOrders.Controls.Add(this.tabControl1);
            this.pnlOrders.Controls.Add(this.btnAutoHideOrdersU);
            this.pnlOrders.Controls.Add(this.btnAutoHideOrdersD);
            this.pnlOrders.Controls.Add(this.btnRefresh);
            this.pnlOrders.Controls.Add(this.chkAutoRefresh);
            this.pnlOrders.Controls.Add(this.chkActiveOrders);
            this.pnlOrders.Controls.Add(this.dateTimePicker1);
            this.pnlOrders.Location = new System.Drawing.Point(0, 408);
            this.pnlOrders.Size = new System.Drawing.Size(1011, 190);
            this.btnAutoHideOrdersU.Location = new System.Drawing.Point(2, 2);
            this.btnAutoHideOrdersU.Size = new System.Drawing.Size(26, 22);
            this.btnAutoHideOrdersU.Text = "▲";
            this.btnAutoHideOrdersU.Click += new System.EventHandler(this.button1_Click_1);
            this.btnAutoHideOrdersD.Location = new System.Drawing.Point(2, 2);
            this.btnAutoHideOrdersD.Size = new System.Drawing.Size(26, 22);
            this.btnAutoHideOrdersD.Text = "▼";
            this.btnAutoHideOrdersD.Visible = false;
            this.btnAutoHideOrdersD.Click += new System.EventHandler(this.btnAutoHideOrdersD_Click);
            this.btnRefresh.Location = new System.Drawing.Point(32, 2);
            this.btnRefresh.Size = new System.Drawing.Size(75, 22);
            this.btnRefresh.Text = "تحديث";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            this.chkAutoRefresh.Checked = true;
            this.chkAutoRefresh.Location = new System.Drawing.Point(112, 4);
            this.chkAutoRefresh.Size = new System.Drawing.Size(110, 18);
            this.chkAutoRefresh.Text = "تحديث تلقائي";
            this.chkAutoRefresh.CheckedChanged += new System.EventHandler(this.chkAutoRefresh_CheckedChanged);
            this.chkActiveOrders.Checked = true;
            this.chkActiveOrders.Location = new System.Drawing.Point(226, 4);
            this.chkActiveOrders.Size = new System.Drawing.Size(110, 18);
            this.chkActiveOrders.Text = "الأوامر الفعالة";
            this.chkActiveOrders.CheckedChanged += new System.EventHandler(this.chkActiveOrders_CheckedChanged);
            this.dateTimePicker1.CustomFormat = "dd/MM/yyyy";
            this.dateTimePicker1.Enabled = false;
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(340, 2);
            this.dateTimePicker1.Size = new System.Drawing.Size(110, 20);
            this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(0, 26);
            this.tabControl1.Size = new System.Drawing.Size(1011, 164);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabPage1.Controls.Add(this.lstOrders);
            this.tabPage1.Tag = "basic";
            this.tabPage1.Text = "أوامر العميل";
            this.tabPage2.Controls.Add(this.lstOrdersByUser);
            this.tabPage2.Tag = "secondary";
            this.tabPage2.Text = "أوامر المستخدم";
            // 
            // lstOrders (column i holds sub-item i; the update path finds them by Name)
            // 
            this.lstOrders.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmOrderName,
            this.RemShares,
            this.ExecShares,
            this.Status,
            this.ExpirationDateTime,
            this.Time,
            this.OrderValidityDesc,
            this.Price,
            this.SharesNo,
            this.Symbol,
            this.Type,
            this.Sl_No,
            this.clmOrderNIN,
            this.clmOrderCustName,
            this.OrderValidity,
            this.FixType,
            this.FixTypeDesc,
            this.StopPrice,
            this.clmOrderExpiration,
            this.DisclosedVolume});
            this.lstOrders.ContextMenu = this.ctxOrdersList;
            this.lstOrders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstOrders.FullRowSelect = true;
            this.lstOrders.GridLines = true;
            this.lstOrders.HideSelection = false;
            this.lstOrders.View = System.Windows.Forms.View.Details;
            this.lstOrders.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lstOrders_ColumnClick);
            this.lstOrders.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstOrders_MouseDown);
            this.lstOrders.SelectedIndexChanged += new System.EventHandler(this.lstOrders_SelectedIndexChanged);
            this.clmOrderName.Name = "clmOrderName";
            this.clmOrderName.Text = "الاسم";
            this.clmOrderName.Width = 120;
            this.RemShares.Name = "RemShares";
            this.RemShares.Text = "المتبقي";
            this.RemShares.Width = 60;
            this.ExecShares.Name = "ExecShares";
            this.ExecShares.Text = "المنفذ";
            this.ExecShares.Width = 60;
            this.Status.Name = "Status";
            this.Status.Text = "الحالة";
            this.Status.Width = 80;
            this.ExpirationDateTime.Name = "ExpirationDateTime";
            this.ExpirationDateTime.Text = "التاريخ";
            this.ExpirationDateTime.Width = 75;
            this.Time.Name = "Time";
            this.Time.Text = "الوقت";
            this.Time.Width = 60;
            this.OrderValidityDesc.Name = "OrderValidityDesc";
            this.OrderValidityDesc.Text = "الصلاحية";
            this.OrderValidityDesc.Width = 70;
            this.Price.Name = "Price";
            this.Price.Text = "السعر";
            this.Price.Width = 60;
            this.SharesNo.Name = "SharesNo";
            this.SharesNo.Text = "الكمية";
            this.SharesNo.Width = 60;
            this.Symbol.Name = "Symbol";
            this.Symbol.Text = "الرمز";
            this.Symbol.Width = 60;
            this.Type.Name = "Type";
            this.Type.Text = "النوع";
            this.Type.Width = 45;
            this.Sl_No.Name = "Sl_No";
            this.Sl_No.Text = "رقم الأمر";
            this.Sl_No.Width = 70;
            this.clmOrderNIN.Name = "clmOrderNIN";
            this.clmOrderNIN.Text = "رقم المساهم";
            this.clmOrderNIN.Width = 75;
            this.clmOrderCustName.Name = "clmOrderCustName";
            this.clmOrderCustName.Width = 0;
            this.OrderValidity.Name = "OrderValidity";
            this.OrderValidity.Width = 0;
            this.FixType.Name = "FixType";
            this.FixType.Width = 0;
            this.FixTypeDesc.Name = "FixTypeDesc";
            this.FixTypeDesc.Text = "نوع السعر";
            this.FixTypeDesc.Width = 80;
            this.StopPrice.Name = "StopPrice";
            this.StopPrice.Text = "سعر التفعيل";
            this.StopPrice.Width = 70;
            this.clmOrderExpiration.Name = "clmOrderExpiration";
            this.clmOrderExpiration.Text = "تاريخ الانتهاء";
            this.clmOrderExpiration.Width = 75;
            this.DisclosedVolume.Name = "DisclosedVolume";
            this.DisclosedVolume.Tag = "DisclosedVolume";
            this.DisclosedVolume.Text = "الكمية المعلنة";
            this.DisclosedVolume.Width = 75;
            // 
            // lstOrdersByUser (status and cancel find ordSLNO/ordType/ordComp by Name)
            // 
            this.lstOrdersByUser.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.remVol,
            this.execVol,
            this.OrdStatus,
            this.ordValidityDate,
            this.ordTime,
            this.ordValidity,
            this.ordPrc,
            this.ordVol,
            this.ordComp,
            this.ordType,
            this.ordSLNO,
            this.ordNIN,
            this.ordCustName});
            this.lstOrdersByUser.ContextMenu = this.ctxOrdersList;
            this.lstOrdersByUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstOrdersByUser.FullRowSelect = true;
            this.lstOrdersByUser.GridLines = true;
            this.lstOrdersByUser.HideSelection = false;
            this.lstOrdersByUser.View = System.Windows.Forms.View.Details;
            this.lstOrdersByUser.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lstOrdersByUser_ColumnClick);
            this.lstOrdersByUser.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstOrders_MouseDown);
            this.remVol.Name = "remVol";
            this.remVol.Text = "المتبقي";
            this.remVol.Width = 60;
            this.execVol.Name = "execVol";
            this.execVol.Text = "المنفذ";
            this.execVol.Width = 60;
            this.OrdStatus.Name = "OrdStatus";
            this.OrdStatus.Text = "الحالة";
            this.OrdStatus.Width = 80;
            this.ordValidityDate.Name = "ordValidityDate";
            this.ordValidityDate.Text = "التاريخ";
            this.ordValidityDate.Width = 75;
            this.ordTime.Name = "ordTime";
            this.ordTime.Text = "الوقت";
            this.ordTime.Width = 60;
            this.ordValidity.Name = "ordValidity";
            this.ordValidity.Text = "الصلاحية";
            this.ordValidity.Width = 70;
            this.ordPrc.Name = "ordPrc";
            this.ordPrc.Text = "السعر";
            this.ordPrc.Width = 60;
            this.ordVol.Name = "ordVol";
            this.ordVol.Text = "الكمية";
            this.ordVol.Width = 60;
            this.ordComp.Name = "ordComp";
            this.ordComp.Text = "الرمز";
            this.ordComp.Width = 60;
            this.ordType.Name = "ordType";
            this.ordType.Text = "النوع";
            this.ordType.Width = 45;
            this.ordSLNO.Name = "ordSLNO";
            this.ordSLNO.Text = "رقم الأمر";
            this.ordSLNO.Width = 70;
            this.ordNIN.Name = "ordNIN";
            this.ordNIN.Text = "رقم المساهم";
            this.ordNIN.Width = 75;
            this.ordCustName.Name = "ordCustName";
            this.ordCustName.Text = "اسم العميل";
            this.ordCustName.Width = 120;
            // 
            // frmMain
            // 
            this.ClientSize = new System.Drawing.Size(1016, 740);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlSearchCustomer);
            this.Controls.Add(this.tlbOperations);
            this.Controls.Add(this.statusBar1);
            this.KeyPreview = true;
            this.Menu = this.mainMenu1;
            this.Name = "frmMain";
            this.Text = "نظام الأوامر";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            // frmMain_Closing, the twin of frmMain_Closed, is left unwired: Application.Exit while
            // the form is closing crashes Mono (SIGSEGV); from Closed it exits cleanly.
            this.Closed += new System.EventHandler(this.frmMain_Closed);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmMainKepPressed);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmMain_Paint);
            this.ResizeEnd += new System.EventHandler(this.frmMain_ResizeEnd);
            this.SizeChanged += new System.EventHandler(this.frmMain_SizeChanged);
            this.VisibleChanged += new System.EventHandler(this.frmMain_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stsNewOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stsOrderStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stsSendOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stsShowOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stsCancelOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stsExit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgdCompanies)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSharesAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.discloseV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTriggerPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPrice)).EndInit();
            this.pnlSearchCustomer.ResumeLayout(false);
            this.grpUserInfo.ResumeLayout(false);
            this.pnlCustomerInfo.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlCompanies.ResumeLayout(false);
            this.pnlOrder.ResumeLayout(false);
            this.pnlColored.ResumeLayout(false);
            this.grpMarketData.ResumeLayout(false);
            this.grpShareInfo.ResumeLayout(false);
            this.grpMarketDepth.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.pnlOrders.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
