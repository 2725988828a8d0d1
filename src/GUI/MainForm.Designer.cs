#pragma warning disable 1591

namespace Garvevio.GUI {
    using System;
    
    /// <summary>
    ///    Represents the main container for the application's user interface.
    /// </summary>
    public partial class MainForm {
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.grpUserInfo = new System.Windows.Forms.TableLayoutPanel();
            this.lblUpdate = new System.Windows.Forms.LinkLabel();
            this.lstSelectedNins = new System.Windows.Forms.ListBox();
            this.lblNinV = new System.Windows.Forms.Label();
            this.lblNin2 = new System.Windows.Forms.Label();
            this.lblClientNameVV = new System.Windows.Forms.Label();
            this.lblMarketValue = new System.Windows.Forms.Label();
            this.lblQR2 = new System.Windows.Forms.Label();
            this.lblCustomerName = new System.Windows.Forms.Label();
            this.lblDebt = new System.Windows.Forms.Label();
            this.txtDebt = new System.Windows.Forms.Label();
            this.lblAvCredit = new System.Windows.Forms.Label();
            this.txtAvCredit = new System.Windows.Forms.Label();
            this.lblActualFunded = new System.Windows.Forms.Label();
            this.lblQR1 = new System.Windows.Forms.Label();
            this.lblBalance = new System.Windows.Forms.Label();
            this.lblBalanceV = new System.Windows.Forms.Label();
            this.lblPortfolioValue = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.grpMarketData = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblColor = new System.Windows.Forms.Label();
            this.lblTotValV = new System.Windows.Forms.Label();
            this.lblOrderNumV = new System.Windows.Forms.Label();
            this.lblChangePerSignV = new System.Windows.Forms.Label();
            this.lblChanePerV = new System.Windows.Forms.Label();
            this.lblMArketStatus = new System.Windows.Forms.Label();
            this.lblChangePercent = new System.Windows.Forms.Label();
            this.lblOrdersNum = new System.Windows.Forms.Label();
            this.lblTotVal = new System.Windows.Forms.Label();
            this.pnlLinks = new System.Windows.Forms.TableLayoutPanel();
            this.lnkChangePsw = new System.Windows.Forms.LinkLabel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.chkBtnThreeClrs = new System.Windows.Forms.CheckBox();
            this.chkBtnTwoClrs = new System.Windows.Forms.CheckBox();
            this.lnkPortfolio = new System.Windows.Forms.LinkLabel();
            this.pnlButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btnMultyOrder = new System.Windows.Forms.Button();
            this.btnCancelOrder = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblFollowedCustomer = new System.Windows.Forms.LinkLabel();
            this.lnkFundInfo = new System.Windows.Forms.LinkLabel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlCompanies = new System.Windows.Forms.Panel();
            this.dgdCompanies = new System.Windows.Forms.DataGridView();
            this.clmCompany = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmCompanyCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenu1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem15 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem16 = new System.Windows.Forms.ToolStripMenuItem();
            this.tblPanelNewOrderMarketAndOrdersGrid = new System.Windows.Forms.TableLayoutPanel();
            this.stsShortcut = new System.Windows.Forms.StatusBar();
            this.statusBarPanel2 = new System.Windows.Forms.StatusBarPanel();
            this.stsExit = new System.Windows.Forms.StatusBarPanel();
            this.statusBarPanel10 = new System.Windows.Forms.StatusBarPanel();
            this.stsNewOrder = new System.Windows.Forms.StatusBarPanel();
            this.statusBarPanel12 = new System.Windows.Forms.StatusBarPanel();
            this.stsOrderStatus = new System.Windows.Forms.StatusBarPanel();
            this.statusBarPanel4 = new System.Windows.Forms.StatusBarPanel();
            this.stsSendOrder = new System.Windows.Forms.StatusBarPanel();
            this.statusBarPanel8 = new System.Windows.Forms.StatusBarPanel();
            this.stsCancelOrder = new System.Windows.Forms.StatusBarPanel();
            this.statusBarPanel6 = new System.Windows.Forms.StatusBarPanel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lstOrders = new System.Windows.Forms.DataGridView();
            this.clmSLNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmOrderType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmShare = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmPriceType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmSharesCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmStopPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmOrderValidity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmOrderTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmOrderDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmOrderStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmExecShares = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmRemShares = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ctxOrdersList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mitModifyOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.mitCancelOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.mitOrderStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.lstOrdersByUser = new System.Windows.Forms.DataGridView();
            this.clmCustomerNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmCustomerSLNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmCustomerOrderType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmCustomerShare = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmCustomerPriceType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmCustomerShrsNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmCustomerPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmCustomerStopPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmCustomerOrderValidity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmCustomerTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmCustomerDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmCustomerOrderStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmCustomerOrderExecShares = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmCustomerOrderRemShares = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmCustomerOrderCustomerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tblNewOrderAndDepth = new System.Windows.Forms.TableLayoutPanel();
            this.pnlColored = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.lblSharesNo = new System.Windows.Forms.Label();
            this.lblOrderType = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdoSell = new System.Windows.Forms.RadioButton();
            this.rdoBuy = new System.Windows.Forms.RadioButton();
            this.lblSharesNoTitle = new System.Windows.Forms.Label();
            this.lblShareCredit = new System.Windows.Forms.Label();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.cboSymbel = new System.Windows.Forms.ComboBox();
            this.lblShare = new System.Windows.Forms.Label();
            this.cboShare = new System.Windows.Forms.ComboBox();
            this.cboPriceType = new System.Windows.Forms.ComboBox();
            this.lblTotalPriceV = new System.Windows.Forms.Label();
            this.lblCommisionV = new System.Windows.Forms.Label();
            this.lblTotalPrice = new System.Windows.Forms.Label();
            this.lblCommission = new System.Windows.Forms.Label();
            this.lblSharesAmount = new System.Windows.Forms.Label();
            this.lblMarketPrice = new System.Windows.Forms.Label();
            this.lblSharesPriceV = new System.Windows.Forms.Label();
            this.lblSplitVolume = new System.Windows.Forms.Label();
            this.lblTriggerPrice = new System.Windows.Forms.Label();
            this.chkBuyAllBalance = new System.Windows.Forms.CheckBox();
            this.cboTriggerPrice = new CoolSoft.UI.NumericUpDownEx();
            this.lblPrice = new System.Windows.Forms.Label();
            this.cboPrice = new CoolSoft.UI.NumericUpDownEx();
            this.lblValidity = new System.Windows.Forms.Label();
            this.cbOrderValidity = new System.Windows.Forms.ComboBox();
            this.lblAllBalance = new System.Windows.Forms.Label();
            this.btnButAllAmount = new System.Windows.Forms.Button();
            this.lblAccruedValue = new System.Windows.Forms.Label();
            this.lblAccruedValueV = new System.Windows.Forms.Label();
            this.lblSharesPrice = new System.Windows.Forms.Label();
            this.lblQR3 = new System.Windows.Forms.Label();
            this.lblQR4 = new System.Windows.Forms.Label();
            this.lblQR5 = new System.Windows.Forms.Label();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnOrderExit = new System.Windows.Forms.Button();
            this.lblLimitUp = new System.Windows.Forms.Label();
            this.lblLimitDown = new System.Windows.Forms.Label();
            this.discloseV = new System.Windows.Forms.NumericUpDown();
            this.cboSharesAmount = new System.Windows.Forms.NumericUpDown();
            this.lblShareCreditTitle = new System.Windows.Forms.Label();
            this.lblRiskFees = new System.Windows.Forms.Label();
            this.txtRiskFees = new System.Windows.Forms.Label();
            this.lblExpirationDate = new System.Windows.Forms.Label();
            this.dtpExpirationDate = new System.Windows.Forms.DateTimePicker();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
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
            this.columnHeader48 = new System.Windows.Forms.ColumnHeader();
            this.ctxSharesInfo = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lblLastPriceV = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblTotalAmountV = new System.Windows.Forms.Label();
            this.lblSellAmountV = new System.Windows.Forms.Label();
            this.lblLastClosedV = new System.Windows.Forms.Label();
            this.lblBuyPriceV = new System.Windows.Forms.Label();
            this.lblBuyAmountV = new System.Windows.Forms.Label();
            this.lblSellPriceV = new System.Windows.Forms.Label();
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.lblBuyPrice = new System.Windows.Forms.Label();
            this.lblSellPrice = new System.Windows.Forms.Label();
            this.lblSellAmount = new System.Windows.Forms.Label();
            this.lblBuyAmount = new System.Windows.Forms.Label();
            this.lblLastClose = new System.Windows.Forms.Label();
            this.lblLaspPrice = new System.Windows.Forms.Label();
            this.lblTotalAmount = new System.Windows.Forms.Label();
            this.grpMarketDepth = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlMarketOrderSell = new System.Windows.Forms.Panel();
            this.lstMarketPriceBuy = new ListViewEx();
            this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader22 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader23 = new System.Windows.Forms.ColumnHeader();
            this.lblLowPriceV = new System.Windows.Forms.Label();
            this.pnlMarketPriceBuy = new System.Windows.Forms.Panel();
            this.lstMarketOrderBid = new ListViewEx();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.pnlMarketOrderBuy = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoGTC = new System.Windows.Forms.RadioButton();
            this.rdoDC = new System.Windows.Forms.RadioButton();
            this.lstMarketPriceBid = new ListViewEx();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.pnlMarketPriceSell = new System.Windows.Forms.Panel();
            this.lstMarketOrderBuy = new ListViewEx();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.lblMaxPriceV = new System.Windows.Forms.Label();
            this.lblLowPrice = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblMaxPrice = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tblMaxMinOrdersGrid = new System.Windows.Forms.TableLayoutPanel();
            this.btnAutoHideOrdersD = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.chkAutoRefresh = new System.Windows.Forms.CheckBox();
            this.chkActiveOrders = new System.Windows.Forms.CheckBox();
            this.btnAutoHideOrdersU = new System.Windows.Forms.Button();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.tlbOperation = new System.Windows.Forms.ToolStrip();
            this.tlbBills = new System.Windows.Forms.ToolStripButton();
            this.tlbBillsSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.tlbOperationalStat = new System.Windows.Forms.ToolStripButton();
            this.tlbOpStmntSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.tlbAccStmnt = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tlbShareTrades = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tlbCustomerTrades = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tlbTodayOrders = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tlbCusAccDetails = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tlbCustDetails = new System.Windows.Forms.ToolStripButton();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlCustomerInfo = new System.Windows.Forms.TableLayoutPanel();
            this.lblPhone = new System.Windows.Forms.Label();
            this.lblNinNum = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblNin = new System.Windows.Forms.Label();
            this.cboNinNum = new System.Windows.Forms.ComboBox();
            this.cboName = new System.Windows.Forms.ComboBox();
            this.lblNameV = new System.Windows.Forms.Label();
            this.lblMob = new System.Windows.Forms.Label();
            this.cboPhone = new System.Windows.Forms.ComboBox();
            this.btnChangeUser = new System.Windows.Forms.Button();
            this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
            this.lnkWebsite = new System.Windows.Forms.LinkLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.MainMenu1 = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOrders = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNewOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem35 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCancelOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOrderStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSendOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewOrders = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCustomer = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAccDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCustDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuChangePwd = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRelogin = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem36 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTodayOrders = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTodayTrades = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShareTrades = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAccStmnt = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOperatiionalStmnt = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLang = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuArabic = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEnglish = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.ctxNotify = new System.Windows.Forms.ContextMenu();
            this.menuItem17 = new System.Windows.Forms.MenuItem();
            this.menuItem18 = new System.Windows.Forms.MenuItem();
            this.menuItem19 = new System.Windows.Forms.MenuItem();
            this.menuItem20 = new System.Windows.Forms.MenuItem();
            this.menuItem21 = new System.Windows.Forms.MenuItem();
            this.tmrMarketStatus = new System.Windows.Forms.Timer(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tmrRefreshOrders = new System.Windows.Forms.Timer(this.components);
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.tmrPrices = new System.Windows.Forms.Timer(this.components);
            this.xmlCompany1 = new Garvevio.XML.XMLCompany();
            this.tableLayoutPanel1.SuspendLayout();
            this.grpUserInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.grpMarketData.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.pnlLinks.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.pnlCompanies.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgdCompanies)).BeginInit();
            this.contextMenu1.SuspendLayout();
            this.tblPanelNewOrderMarketAndOrdersGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stsExit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stsNewOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stsOrderStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stsSendOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stsCancelOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel6)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstOrders)).BeginInit();
            this.ctxOrdersList.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstOrdersByUser)).BeginInit();
            this.tblNewOrderAndDepth.SuspendLayout();
            this.pnlColored.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboTriggerPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.discloseV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSharesAmount)).BeginInit();
            this.tableLayoutPanel10.SuspendLayout();
            this.grpShareInfo.SuspendLayout();
            this.ctxSharesInfo.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.grpMarketDepth.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.pnlMarketOrderSell.SuspendLayout();
            this.pnlMarketPriceBuy.SuspendLayout();
            this.pnlMarketOrderBuy.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlMarketPriceSell.SuspendLayout();
            this.tblMaxMinOrdersGrid.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel13.SuspendLayout();
            this.tlbOperation.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.pnlCustomerInfo.SuspendLayout();
            this.tableLayoutPanel14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.MainMenu1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xmlCompany1)).BeginInit();
            this.SuspendLayout();
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.grpUserInfo, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.grpMarketData, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlLinks, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel6, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel14, 3, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // grpUserInfo
            // 
            this.grpUserInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            resources.ApplyResources(this.grpUserInfo, "grpUserInfo");
            this.grpUserInfo.Controls.Add(this.lblUpdate, 6, 2);
            this.grpUserInfo.Controls.Add(this.lstSelectedNins, 3, 1);
            this.grpUserInfo.Controls.Add(this.lblNinV, 1, 2);
            this.grpUserInfo.Controls.Add(this.lblNin2, 0, 2);
            this.grpUserInfo.Controls.Add(this.lblClientNameVV, 1, 1);
            this.grpUserInfo.Controls.Add(this.lblMarketValue, 0, 4);
            this.grpUserInfo.Controls.Add(this.lblQR2, 6, 4);
            this.grpUserInfo.Controls.Add(this.lblCustomerName, 0, 1);
            this.grpUserInfo.Controls.Add(this.lblDebt, 4, 3);
            this.grpUserInfo.Controls.Add(this.txtDebt, 5, 3);
            this.grpUserInfo.Controls.Add(this.lblAvCredit, 4, 4);
            this.grpUserInfo.Controls.Add(this.txtAvCredit, 5, 4);
            this.grpUserInfo.Controls.Add(this.lblActualFunded, 5, 2);
            this.grpUserInfo.Controls.Add(this.lblQR1, 6, 3);
            this.grpUserInfo.Controls.Add(this.lblBalance, 0, 3);
            this.grpUserInfo.Controls.Add(this.lblBalanceV, 1, 3);
            this.grpUserInfo.Controls.Add(this.lblPortfolioValue, 1, 4);
            this.grpUserInfo.Controls.Add(this.pictureBox2, 1, 0);
            this.grpUserInfo.Controls.Add(this.label2, 2, 4);
            this.grpUserInfo.Controls.Add(this.label1, 2, 3);
            this.grpUserInfo.Name = "grpUserInfo";
            // 
            // lblUpdate
            // 
            this.lblUpdate.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblUpdate, "lblUpdate");
            this.lblUpdate.ForeColor = System.Drawing.SystemColors.Window;
            this.lblUpdate.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.lblUpdate.LinkColor = System.Drawing.Color.MidnightBlue;
            this.lblUpdate.Name = "lblUpdate";
            this.lblUpdate.TabStop = true;
            this.lblUpdate.VisitedLinkColor = System.Drawing.SystemColors.WindowText;
            this.lblUpdate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblUpdate_LinkClicked);
            // 
            // lstSelectedNins
            // 
            resources.ApplyResources(this.lstSelectedNins, "lstSelectedNins");
            this.lstSelectedNins.Name = "lstSelectedNins";
            this.grpUserInfo.SetRowSpan(this.lstSelectedNins, 4);
            this.lstSelectedNins.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.lstSelectedNins.TabStop = false;
            // 
            // lblNinV
            // 
            this.lblNinV.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblNinV, "lblNinV");
            this.lblNinV.ForeColor = System.Drawing.Color.Maroon;
            this.lblNinV.Name = "lblNinV";
            // 
            // lblNin2
            // 
            this.lblNin2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblNin2, "lblNin2");
            this.lblNin2.ForeColor = System.Drawing.Color.Black;
            this.lblNin2.Name = "lblNin2";
            // 
            // lblClientNameVV
            // 
            this.lblClientNameVV.BackColor = System.Drawing.Color.Transparent;
            this.grpUserInfo.SetColumnSpan(this.lblClientNameVV, 2);
            resources.ApplyResources(this.lblClientNameVV, "lblClientNameVV");
            this.lblClientNameVV.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblClientNameVV.Name = "lblClientNameVV";
            // 
            // lblMarketValue
            // 
            this.lblMarketValue.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblMarketValue, "lblMarketValue");
            this.lblMarketValue.ForeColor = System.Drawing.Color.Black;
            this.lblMarketValue.Name = "lblMarketValue";
            // 
            // lblQR2
            // 
            this.lblQR2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblQR2, "lblQR2");
            this.lblQR2.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblQR2.Name = "lblQR2";
            // 
            // lblCustomerName
            // 
            this.lblCustomerName.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblCustomerName, "lblCustomerName");
            this.lblCustomerName.ForeColor = System.Drawing.Color.Black;
            this.lblCustomerName.Name = "lblCustomerName";
            // 
            // lblDebt
            // 
            this.lblDebt.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblDebt, "lblDebt");
            this.lblDebt.ForeColor = System.Drawing.Color.Black;
            this.lblDebt.Name = "lblDebt";
            // 
            // txtDebt
            // 
            this.txtDebt.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.txtDebt, "txtDebt");
            this.txtDebt.ForeColor = System.Drawing.Color.SteelBlue;
            this.txtDebt.Name = "txtDebt";
            // 
            // lblAvCredit
            // 
            this.lblAvCredit.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblAvCredit, "lblAvCredit");
            this.lblAvCredit.ForeColor = System.Drawing.Color.Black;
            this.lblAvCredit.Name = "lblAvCredit";
            // 
            // txtAvCredit
            // 
            this.txtAvCredit.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.txtAvCredit, "txtAvCredit");
            this.txtAvCredit.ForeColor = System.Drawing.Color.SteelBlue;
            this.txtAvCredit.Name = "txtAvCredit";
            // 
            // lblActualFunded
            // 
            resources.ApplyResources(this.lblActualFunded, "lblActualFunded");
            this.lblActualFunded.Name = "lblActualFunded";
            // 
            // lblQR1
            // 
            this.lblQR1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblQR1, "lblQR1");
            this.lblQR1.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblQR1.Name = "lblQR1";
            // 
            // lblBalance
            // 
            this.lblBalance.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblBalance, "lblBalance");
            this.lblBalance.ForeColor = System.Drawing.Color.Black;
            this.lblBalance.Name = "lblBalance";
            // 
            // lblBalanceV
            // 
            this.lblBalanceV.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblBalanceV, "lblBalanceV");
            this.lblBalanceV.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblBalanceV.Name = "lblBalanceV";
            // 
            // lblPortfolioValue
            // 
            this.lblPortfolioValue.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblPortfolioValue, "lblPortfolioValue");
            this.lblPortfolioValue.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblPortfolioValue.Name = "lblPortfolioValue";
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grpUserInfo.SetColumnSpan(this.pictureBox2, 4);
            this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.SteelBlue;
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.SteelBlue;
            this.label1.Name = "label1";
            // 
            // grpMarketData
            // 
            this.grpMarketData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.grpMarketData.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.grpMarketData, "grpMarketData");
            this.grpMarketData.Name = "grpMarketData";
            this.grpMarketData.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.lblColor, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.lblTotValV, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblOrderNumV, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblChangePerSignV, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblChanePerV, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblMArketStatus, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.lblChangePercent, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblOrdersNum, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblTotVal, 0, 2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // lblColor
            // 
            this.lblColor.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel2.SetColumnSpan(this.lblColor, 2);
            resources.ApplyResources(this.lblColor, "lblColor");
            this.lblColor.ForeColor = System.Drawing.Color.White;
            this.lblColor.Name = "lblColor";
            this.lblColor.TextChanged += new System.EventHandler(this.lblColor_TextChanged);
            // 
            // lblTotValV
            // 
            this.lblTotValV.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel2.SetColumnSpan(this.lblTotValV, 2);
            resources.ApplyResources(this.lblTotValV, "lblTotValV");
            this.lblTotValV.Name = "lblTotValV";
            // 
            // lblOrderNumV
            // 
            this.lblOrderNumV.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel2.SetColumnSpan(this.lblOrderNumV, 2);
            resources.ApplyResources(this.lblOrderNumV, "lblOrderNumV");
            this.lblOrderNumV.Name = "lblOrderNumV";
            // 
            // lblChangePerSignV
            // 
            this.lblChangePerSignV.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblChangePerSignV, "lblChangePerSignV");
            this.lblChangePerSignV.Name = "lblChangePerSignV";
            // 
            // lblChanePerV
            // 
            this.lblChanePerV.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblChanePerV, "lblChanePerV");
            this.lblChanePerV.Name = "lblChanePerV";
            // 
            // lblMArketStatus
            // 
            this.lblMArketStatus.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblMArketStatus, "lblMArketStatus");
            this.lblMArketStatus.ForeColor = System.Drawing.Color.Black;
            this.lblMArketStatus.Name = "lblMArketStatus";
            // 
            // lblChangePercent
            // 
            this.lblChangePercent.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblChangePercent, "lblChangePercent");
            this.lblChangePercent.ForeColor = System.Drawing.Color.Black;
            this.lblChangePercent.Name = "lblChangePercent";
            // 
            // lblOrdersNum
            // 
            this.lblOrdersNum.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblOrdersNum, "lblOrdersNum");
            this.lblOrdersNum.ForeColor = System.Drawing.Color.Black;
            this.lblOrdersNum.Name = "lblOrdersNum";
            // 
            // lblTotVal
            // 
            this.lblTotVal.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblTotVal, "lblTotVal");
            this.lblTotVal.ForeColor = System.Drawing.Color.Black;
            this.lblTotVal.Name = "lblTotVal";
            // 
            // pnlLinks
            // 
            this.pnlLinks.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            resources.ApplyResources(this.pnlLinks, "pnlLinks");
            this.tableLayoutPanel1.SetColumnSpan(this.pnlLinks, 4);
            this.pnlLinks.Controls.Add(this.lnkChangePsw, 5, 0);
            this.pnlLinks.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.pnlLinks.Controls.Add(this.lnkPortfolio, 2, 0);
            this.pnlLinks.Controls.Add(this.pnlButtons, 1, 0);
            this.pnlLinks.Controls.Add(this.lblFollowedCustomer, 4, 0);
            this.pnlLinks.Controls.Add(this.lnkFundInfo, 3, 0);
            this.pnlLinks.Name = "pnlLinks";
            // 
            // lnkChangePsw
            // 
            this.lnkChangePsw.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lnkChangePsw, "lnkChangePsw");
            this.lnkChangePsw.ForeColor = System.Drawing.Color.Black;
            this.lnkChangePsw.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.lnkChangePsw.LinkColor = System.Drawing.Color.MidnightBlue;
            this.lnkChangePsw.Name = "lnkChangePsw";
            this.lnkChangePsw.TabStop = true;
            this.lnkChangePsw.VisitedLinkColor = System.Drawing.SystemColors.WindowText;
            this.lnkChangePsw.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkChangePsw_LinkClicked);
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.chkBtnThreeClrs, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.chkBtnTwoClrs, 0, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // chkBtnThreeClrs
            // 
            this.chkBtnThreeClrs.BackgroundImage = global::Garvevio.Properties.Resources.ThreeColors;
            resources.ApplyResources(this.chkBtnThreeClrs, "chkBtnThreeClrs");
            this.chkBtnThreeClrs.Name = "chkBtnThreeClrs";
            this.chkBtnThreeClrs.UseVisualStyleBackColor = true;
            this.chkBtnThreeClrs.Click += new System.EventHandler(this.chkBtnThreeClrs_Click);
            // 
            // chkBtnTwoClrs
            // 
            this.chkBtnTwoClrs.BackgroundImage = global::Garvevio.Properties.Resources.TwoColors;
            resources.ApplyResources(this.chkBtnTwoClrs, "chkBtnTwoClrs");
            this.chkBtnTwoClrs.Name = "chkBtnTwoClrs";
            this.chkBtnTwoClrs.UseVisualStyleBackColor = true;
            this.chkBtnTwoClrs.Click += new System.EventHandler(this.chkBtnTwoClrs_Click);
            // 
            // lnkPortfolio
            // 
            this.lnkPortfolio.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lnkPortfolio, "lnkPortfolio");
            this.lnkPortfolio.ForeColor = System.Drawing.Color.Black;
            this.lnkPortfolio.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.lnkPortfolio.LinkColor = System.Drawing.Color.MidnightBlue;
            this.lnkPortfolio.Name = "lnkPortfolio";
            this.lnkPortfolio.TabStop = true;
            this.lnkPortfolio.VisitedLinkColor = System.Drawing.SystemColors.WindowText;
            this.lnkPortfolio.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkPortfolio_LinkClicked);
            // 
            // pnlButtons
            // 
            this.pnlButtons.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            resources.ApplyResources(this.pnlButtons, "pnlButtons");
            this.pnlButtons.Controls.Add(this.btnMultyOrder, 3, 0);
            this.pnlButtons.Controls.Add(this.btnCancelOrder, 2, 0);
            this.pnlButtons.Controls.Add(this.btnSearch, 1, 0);
            this.pnlButtons.Name = "pnlButtons";
            // 
            // btnMultyOrder
            // 
            this.btnMultyOrder.BackColor = System.Drawing.Color.Olive;
            this.btnMultyOrder.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnMultyOrder, "btnMultyOrder");
            this.btnMultyOrder.ForeColor = System.Drawing.Color.LemonChiffon;
            this.btnMultyOrder.Name = "btnMultyOrder";
            this.btnMultyOrder.TabStop = false;
            this.btnMultyOrder.UseVisualStyleBackColor = false;
            this.btnMultyOrder.Click += new System.EventHandler(this.btnMultyOrder_Click);
            // 
            // btnCancelOrder
            // 
            this.btnCancelOrder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnCancelOrder.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnCancelOrder, "btnCancelOrder");
            this.btnCancelOrder.ForeColor = System.Drawing.Color.White;
            this.btnCancelOrder.Name = "btnCancelOrder";
            this.btnCancelOrder.TabStop = false;
            this.btnCancelOrder.UseVisualStyleBackColor = false;
            this.btnCancelOrder.Click += new System.EventHandler(this.btnCancelOrder_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Olive;
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.ForeColor = System.Drawing.Color.PaleGoldenrod;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.TabStop = false;
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.btnSearch.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnSearch_MouseDown);
            // 
            // lblFollowedCustomer
            // 
            this.lblFollowedCustomer.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblFollowedCustomer, "lblFollowedCustomer");
            this.lblFollowedCustomer.ForeColor = System.Drawing.Color.Black;
            this.lblFollowedCustomer.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.lblFollowedCustomer.LinkColor = System.Drawing.Color.MidnightBlue;
            this.lblFollowedCustomer.Name = "lblFollowedCustomer";
            this.lblFollowedCustomer.TabStop = true;
            this.lblFollowedCustomer.VisitedLinkColor = System.Drawing.SystemColors.WindowText;
            this.lblFollowedCustomer.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblFollowedCustomer_LinkClicked);
            // 
            // lnkFundInfo
            // 
            this.lnkFundInfo.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lnkFundInfo, "lnkFundInfo");
            this.lnkFundInfo.ForeColor = System.Drawing.Color.Black;
            this.lnkFundInfo.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.lnkFundInfo.LinkColor = System.Drawing.Color.MidnightBlue;
            this.lnkFundInfo.Name = "lnkFundInfo";
            this.lnkFundInfo.TabStop = true;
            this.lnkFundInfo.VisitedLinkColor = System.Drawing.SystemColors.WindowText;
            this.lnkFundInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkFundInfo_LinkClicked);
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel6, 4);
            this.tableLayoutPanel6.Controls.Add(this.pnlCompanies, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.tblPanelNewOrderMarketAndOrdersGrid, 1, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // pnlCompanies
            // 
            this.pnlCompanies.Controls.Add(this.dgdCompanies);
            resources.ApplyResources(this.pnlCompanies, "pnlCompanies");
            this.pnlCompanies.Name = "pnlCompanies";
            // 
            // dgdCompanies
            // 
            this.dgdCompanies.AllowUserToAddRows = false;
            this.dgdCompanies.AllowUserToDeleteRows = false;
            this.dgdCompanies.AllowUserToResizeColumns = false;
            this.dgdCompanies.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgdCompanies.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgdCompanies.BackgroundColor = System.Drawing.Color.White;
            this.dgdCompanies.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdCompanies.ColumnHeadersVisible = false;
            this.dgdCompanies.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmCompany,
            this.clmCompanyCode});
            this.dgdCompanies.ContextMenuStrip = this.contextMenu1;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.SteelBlue;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgdCompanies.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.dgdCompanies, "dgdCompanies");
            this.dgdCompanies.Name = "dgdCompanies";
            this.dgdCompanies.ReadOnly = true;
            this.dgdCompanies.RowHeadersVisible = false;
            this.dgdCompanies.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgdCompanies.ShowCellErrors = false;
            this.dgdCompanies.ShowCellToolTips = false;
            this.dgdCompanies.ShowEditingIcon = false;
            this.dgdCompanies.ShowRowErrors = false;
            this.dgdCompanies.TabStop = false;
            this.dgdCompanies.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgdCompanies_MouseDown);
            // 
            // clmCompany
            // 
            resources.ApplyResources(this.clmCompany, "clmCompany");
            this.clmCompany.Name = "clmCompany";
            this.clmCompany.ReadOnly = true;
            // 
            // clmCompanyCode
            // 
            resources.ApplyResources(this.clmCompanyCode, "clmCompanyCode");
            this.clmCompanyCode.Name = "clmCompanyCode";
            this.clmCompanyCode.ReadOnly = true;
            // 
            // contextMenu1
            // 
            this.contextMenu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem1,
            this.menuItem5});
            this.contextMenu1.Name = "contextMenu1";
            resources.ApplyResources(this.contextMenu1, "contextMenu1");
            // 
            // menuItem1
            // 
            this.menuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem2,
            this.menuItem3,
            this.menuItem4,
            this.menuItem15});
            this.menuItem1.Name = "menuItem1";
            resources.ApplyResources(this.menuItem1, "menuItem1");
            // 
            // menuItem2
            // 
            this.menuItem2.Name = "menuItem2";
            resources.ApplyResources(this.menuItem2, "menuItem2");
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Name = "menuItem3";
            resources.ApplyResources(this.menuItem3, "menuItem3");
            this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Name = "menuItem4";
            resources.ApplyResources(this.menuItem4, "menuItem4");
            this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
            // 
            // menuItem15
            // 
            this.menuItem15.Name = "menuItem15";
            resources.ApplyResources(this.menuItem15, "menuItem15");
            this.menuItem15.Click += new System.EventHandler(this.menuItem15_Click);
            // 
            // menuItem5
            // 
            this.menuItem5.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem6,
            this.menuItem7,
            this.menuItem8,
            this.menuItem16});
            this.menuItem5.Name = "menuItem5";
            resources.ApplyResources(this.menuItem5, "menuItem5");
            // 
            // menuItem6
            // 
            this.menuItem6.Name = "menuItem6";
            resources.ApplyResources(this.menuItem6, "menuItem6");
            this.menuItem6.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // menuItem7
            // 
            this.menuItem7.Name = "menuItem7";
            resources.ApplyResources(this.menuItem7, "menuItem7");
            this.menuItem7.Click += new System.EventHandler(this.menuItem3_Click);
            // 
            // menuItem8
            // 
            this.menuItem8.Name = "menuItem8";
            resources.ApplyResources(this.menuItem8, "menuItem8");
            this.menuItem8.Click += new System.EventHandler(this.menuItem4_Click);
            // 
            // menuItem16
            // 
            this.menuItem16.Name = "menuItem16";
            resources.ApplyResources(this.menuItem16, "menuItem16");
            this.menuItem16.Click += new System.EventHandler(this.menuItem15_Click);
            // 
            // tblPanelNewOrderMarketAndOrdersGrid
            // 
            resources.ApplyResources(this.tblPanelNewOrderMarketAndOrdersGrid, "tblPanelNewOrderMarketAndOrdersGrid");
            this.tblPanelNewOrderMarketAndOrdersGrid.Controls.Add(this.stsShortcut, 0, 4);
            this.tblPanelNewOrderMarketAndOrdersGrid.Controls.Add(this.tabControl1, 0, 2);
            this.tblPanelNewOrderMarketAndOrdersGrid.Controls.Add(this.tblNewOrderAndDepth, 0, 0);
            this.tblPanelNewOrderMarketAndOrdersGrid.Controls.Add(this.tblMaxMinOrdersGrid, 0, 1);
            this.tblPanelNewOrderMarketAndOrdersGrid.Controls.Add(this.tableLayoutPanel5, 0, 3);
            this.tblPanelNewOrderMarketAndOrdersGrid.Name = "tblPanelNewOrderMarketAndOrdersGrid";
            // 
            // stsShortcut
            // 
            resources.ApplyResources(this.stsShortcut, "stsShortcut");
            this.stsShortcut.Name = "stsShortcut";
            this.stsShortcut.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.statusBarPanel2,
            this.stsExit,
            this.statusBarPanel10,
            this.stsNewOrder,
            this.statusBarPanel12,
            this.stsOrderStatus,
            this.statusBarPanel4,
            this.stsSendOrder,
            this.statusBarPanel8,
            this.stsCancelOrder,
            this.statusBarPanel6});
            this.stsShortcut.ShowPanels = true;
            // 
            // statusBarPanel2
            // 
            resources.ApplyResources(this.statusBarPanel2, "statusBarPanel2");
            this.statusBarPanel2.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
            this.statusBarPanel2.Style = System.Windows.Forms.StatusBarPanelStyle.OwnerDraw;
            // 
            // stsExit
            // 
            this.stsExit.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
            resources.ApplyResources(this.stsExit, "stsExit");
            // 
            // statusBarPanel10
            // 
            resources.ApplyResources(this.statusBarPanel10, "statusBarPanel10");
            this.statusBarPanel10.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
            this.statusBarPanel10.Style = System.Windows.Forms.StatusBarPanelStyle.OwnerDraw;
            // 
            // stsNewOrder
            // 
            this.stsNewOrder.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.stsNewOrder.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
            resources.ApplyResources(this.stsNewOrder, "stsNewOrder");
            // 
            // statusBarPanel12
            // 
            this.statusBarPanel12.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
            resources.ApplyResources(this.statusBarPanel12, "statusBarPanel12");
            this.statusBarPanel12.Style = System.Windows.Forms.StatusBarPanelStyle.OwnerDraw;
            // 
            // stsOrderStatus
            // 
            this.stsOrderStatus.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.stsOrderStatus.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
            resources.ApplyResources(this.stsOrderStatus, "stsOrderStatus");
            // 
            // statusBarPanel4
            // 
            resources.ApplyResources(this.statusBarPanel4, "statusBarPanel4");
            this.statusBarPanel4.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
            this.statusBarPanel4.Style = System.Windows.Forms.StatusBarPanelStyle.OwnerDraw;
            // 
            // stsSendOrder
            // 
            this.stsSendOrder.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.stsSendOrder.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
            resources.ApplyResources(this.stsSendOrder, "stsSendOrder");
            // 
            // statusBarPanel8
            // 
            resources.ApplyResources(this.statusBarPanel8, "statusBarPanel8");
            this.statusBarPanel8.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
            this.statusBarPanel8.Style = System.Windows.Forms.StatusBarPanelStyle.OwnerDraw;
            // 
            // stsCancelOrder
            // 
            this.stsCancelOrder.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.stsCancelOrder.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
            resources.ApplyResources(this.stsCancelOrder, "stsCancelOrder");
            // 
            // statusBarPanel6
            // 
            resources.ApplyResources(this.statusBarPanel6, "statusBarPanel6");
            this.statusBarPanel6.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
            this.statusBarPanel6.Style = System.Windows.Forms.StatusBarPanelStyle.OwnerDraw;
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.HotTrack = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.TabStop = false;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage1.Controls.Add(this.lstOrders);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Tag = "basic";
            // 
            // lstOrders
            // 
            this.lstOrders.AllowUserToAddRows = false;
            this.lstOrders.AllowUserToDeleteRows = false;
            this.lstOrders.AllowUserToResizeRows = false;
            this.lstOrders.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.lstOrders.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmSLNO,
            this.clmOrderType,
            this.clmShare,
            this.clmPriceType,
            this.clmSharesCount,
            this.clmPrice,
            this.clmStopPrice,
            this.clmOrderValidity,
            this.clmOrderTime,
            this.clmOrderDate,
            this.clmOrderStatus,
            this.clmExecShares,
            this.clmRemShares});
            this.lstOrders.ContextMenuStrip = this.ctxOrdersList;
            resources.ApplyResources(this.lstOrders, "lstOrders");
            this.lstOrders.MultiSelect = false;
            this.lstOrders.Name = "lstOrders";
            this.lstOrders.ReadOnly = true;
            this.lstOrders.RowHeadersVisible = false;
            this.lstOrders.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.lstOrders.ShowCellErrors = false;
            this.lstOrders.ShowEditingIcon = false;
            this.lstOrders.ShowRowErrors = false;
            this.lstOrders.TabStop = false;
            this.lstOrders.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.lstOrders_CellDoubleClick);
            this.lstOrders.SelectionChanged += new System.EventHandler(this.lstOrders_SelectionChanged);
            this.lstOrders.Sorted += new System.EventHandler(this.lstOrders_Sorted);
            // 
            // clmSLNO
            // 
            this.clmSLNO.DataPropertyName = "SL_NO";
            resources.ApplyResources(this.clmSLNO, "clmSLNO");
            this.clmSLNO.Name = "clmSLNO";
            this.clmSLNO.ReadOnly = true;
            // 
            // clmOrderType
            // 
            this.clmOrderType.DataPropertyName = "OrdType";
            resources.ApplyResources(this.clmOrderType, "clmOrderType");
            this.clmOrderType.Name = "clmOrderType";
            this.clmOrderType.ReadOnly = true;
            // 
            // clmShare
            // 
            this.clmShare.DataPropertyName = "CompanyDesc";
            resources.ApplyResources(this.clmShare, "clmShare");
            this.clmShare.Name = "clmShare";
            this.clmShare.ReadOnly = true;
            // 
            // clmPriceType
            // 
            this.clmPriceType.DataPropertyName = "FixTypeDesc";
            resources.ApplyResources(this.clmPriceType, "clmPriceType");
            this.clmPriceType.Name = "clmPriceType";
            this.clmPriceType.ReadOnly = true;
            // 
            // clmSharesCount
            // 
            this.clmSharesCount.DataPropertyName = "ShrsNo";
            resources.ApplyResources(this.clmSharesCount, "clmSharesCount");
            this.clmSharesCount.Name = "clmSharesCount";
            this.clmSharesCount.ReadOnly = true;
            // 
            // clmPrice
            // 
            this.clmPrice.DataPropertyName = "Price";
            resources.ApplyResources(this.clmPrice, "clmPrice");
            this.clmPrice.Name = "clmPrice";
            this.clmPrice.ReadOnly = true;
            // 
            // clmStopPrice
            // 
            this.clmStopPrice.DataPropertyName = "StopPrice";
            resources.ApplyResources(this.clmStopPrice, "clmStopPrice");
            this.clmStopPrice.Name = "clmStopPrice";
            this.clmStopPrice.ReadOnly = true;
            // 
            // clmOrderValidity
            // 
            this.clmOrderValidity.DataPropertyName = "OrderValidityDesc";
            resources.ApplyResources(this.clmOrderValidity, "clmOrderValidity");
            this.clmOrderValidity.Name = "clmOrderValidity";
            this.clmOrderValidity.ReadOnly = true;
            // 
            // clmOrderTime
            // 
            this.clmOrderTime.DataPropertyName = "EntryTime";
            resources.ApplyResources(this.clmOrderTime, "clmOrderTime");
            this.clmOrderTime.Name = "clmOrderTime";
            this.clmOrderTime.ReadOnly = true;
            // 
            // clmOrderDate
            // 
            this.clmOrderDate.DataPropertyName = "ExpirationDateTime";
            resources.ApplyResources(this.clmOrderDate, "clmOrderDate");
            this.clmOrderDate.Name = "clmOrderDate";
            this.clmOrderDate.ReadOnly = true;
            // 
            // clmOrderStatus
            // 
            this.clmOrderStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clmOrderStatus.DataPropertyName = "StateDesc";
            resources.ApplyResources(this.clmOrderStatus, "clmOrderStatus");
            this.clmOrderStatus.Name = "clmOrderStatus";
            this.clmOrderStatus.ReadOnly = true;
            // 
            // clmExecShares
            // 
            this.clmExecShares.DataPropertyName = "ExeShrs";
            resources.ApplyResources(this.clmExecShares, "clmExecShares");
            this.clmExecShares.Name = "clmExecShares";
            this.clmExecShares.ReadOnly = true;
            // 
            // clmRemShares
            // 
            this.clmRemShares.DataPropertyName = "RemShrs";
            resources.ApplyResources(this.clmRemShares, "clmRemShares");
            this.clmRemShares.Name = "clmRemShares";
            this.clmRemShares.ReadOnly = true;
            // 
            // ctxOrdersList
            // 
            this.ctxOrdersList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitModifyOrder,
            this.mitCancelOrder,
            this.mitOrderStatus});
            this.ctxOrdersList.Name = "ctxOrdersList";
            resources.ApplyResources(this.ctxOrdersList, "ctxOrdersList");
            // 
            // mitModifyOrder
            // 
            this.mitModifyOrder.Name = "mitModifyOrder";
            resources.ApplyResources(this.mitModifyOrder, "mitModifyOrder");
            this.mitModifyOrder.Click += new System.EventHandler(this.menuItem22_Click);
            // 
            // mitCancelOrder
            // 
            this.mitCancelOrder.Name = "mitCancelOrder";
            resources.ApplyResources(this.mitCancelOrder, "mitCancelOrder");
            this.mitCancelOrder.Click += new System.EventHandler(this.menuItem23_Click);
            // 
            // mitOrderStatus
            // 
            this.mitOrderStatus.Name = "mitOrderStatus";
            resources.ApplyResources(this.mitOrderStatus, "mitOrderStatus");
            this.mitOrderStatus.Click += new System.EventHandler(this.menuItem24_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage2.Controls.Add(this.lstOrdersByUser);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Tag = "secondary";
            // 
            // lstOrdersByUser
            // 
            this.lstOrdersByUser.AllowUserToAddRows = false;
            this.lstOrdersByUser.AllowUserToDeleteRows = false;
            this.lstOrdersByUser.AllowUserToResizeRows = false;
            this.lstOrdersByUser.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.lstOrdersByUser.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmCustomerNo,
            this.clmCustomerSLNO,
            this.clmCustomerOrderType,
            this.clmCustomerShare,
            this.clmCustomerPriceType,
            this.clmCustomerShrsNo,
            this.clmCustomerPrice,
            this.clmCustomerStopPrice,
            this.clmCustomerOrderValidity,
            this.clmCustomerTime,
            this.clmCustomerDate,
            this.clmCustomerOrderStatus,
            this.clmCustomerOrderExecShares,
            this.clmCustomerOrderRemShares,
            this.clmCustomerOrderCustomerName});
            this.lstOrdersByUser.ContextMenuStrip = this.ctxOrdersList;
            resources.ApplyResources(this.lstOrdersByUser, "lstOrdersByUser");
            this.lstOrdersByUser.Name = "lstOrdersByUser";
            this.lstOrdersByUser.ReadOnly = true;
            this.lstOrdersByUser.RowHeadersVisible = false;
            this.lstOrdersByUser.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.lstOrdersByUser.ShowCellErrors = false;
            this.lstOrdersByUser.ShowEditingIcon = false;
            this.lstOrdersByUser.ShowRowErrors = false;
            this.lstOrdersByUser.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.lstOrdersByUser_CellDoubleClick);
            this.lstOrdersByUser.SelectionChanged += new System.EventHandler(this.lstOrdersByUser_SelectionChanged);
            this.lstOrdersByUser.Sorted += new System.EventHandler(this.lstOrdersByUser_Sorted);
            // 
            // clmCustomerNo
            // 
            this.clmCustomerNo.DataPropertyName = "NIN";
            resources.ApplyResources(this.clmCustomerNo, "clmCustomerNo");
            this.clmCustomerNo.Name = "clmCustomerNo";
            this.clmCustomerNo.ReadOnly = true;
            // 
            // clmCustomerSLNO
            // 
            this.clmCustomerSLNO.DataPropertyName = "SL_NO";
            resources.ApplyResources(this.clmCustomerSLNO, "clmCustomerSLNO");
            this.clmCustomerSLNO.Name = "clmCustomerSLNO";
            this.clmCustomerSLNO.ReadOnly = true;
            // 
            // clmCustomerOrderType
            // 
            this.clmCustomerOrderType.DataPropertyName = "OrdType";
            resources.ApplyResources(this.clmCustomerOrderType, "clmCustomerOrderType");
            this.clmCustomerOrderType.Name = "clmCustomerOrderType";
            this.clmCustomerOrderType.ReadOnly = true;
            // 
            // clmCustomerShare
            // 
            this.clmCustomerShare.DataPropertyName = "CompanyDesc";
            resources.ApplyResources(this.clmCustomerShare, "clmCustomerShare");
            this.clmCustomerShare.Name = "clmCustomerShare";
            this.clmCustomerShare.ReadOnly = true;
            // 
            // clmCustomerPriceType
            // 
            this.clmCustomerPriceType.DataPropertyName = "FixTypeDesc";
            resources.ApplyResources(this.clmCustomerPriceType, "clmCustomerPriceType");
            this.clmCustomerPriceType.Name = "clmCustomerPriceType";
            this.clmCustomerPriceType.ReadOnly = true;
            // 
            // clmCustomerShrsNo
            // 
            this.clmCustomerShrsNo.DataPropertyName = "ShrsNo";
            resources.ApplyResources(this.clmCustomerShrsNo, "clmCustomerShrsNo");
            this.clmCustomerShrsNo.Name = "clmCustomerShrsNo";
            this.clmCustomerShrsNo.ReadOnly = true;
            // 
            // clmCustomerPrice
            // 
            this.clmCustomerPrice.DataPropertyName = "Price";
            resources.ApplyResources(this.clmCustomerPrice, "clmCustomerPrice");
            this.clmCustomerPrice.Name = "clmCustomerPrice";
            this.clmCustomerPrice.ReadOnly = true;
            // 
            // clmCustomerStopPrice
            // 
            this.clmCustomerStopPrice.DataPropertyName = "StopPrice";
            resources.ApplyResources(this.clmCustomerStopPrice, "clmCustomerStopPrice");
            this.clmCustomerStopPrice.Name = "clmCustomerStopPrice";
            this.clmCustomerStopPrice.ReadOnly = true;
            // 
            // clmCustomerOrderValidity
            // 
            this.clmCustomerOrderValidity.DataPropertyName = "OrderValidityDesc";
            resources.ApplyResources(this.clmCustomerOrderValidity, "clmCustomerOrderValidity");
            this.clmCustomerOrderValidity.Name = "clmCustomerOrderValidity";
            this.clmCustomerOrderValidity.ReadOnly = true;
            // 
            // clmCustomerTime
            // 
            this.clmCustomerTime.DataPropertyName = "EntryTime";
            resources.ApplyResources(this.clmCustomerTime, "clmCustomerTime");
            this.clmCustomerTime.Name = "clmCustomerTime";
            this.clmCustomerTime.ReadOnly = true;
            // 
            // clmCustomerDate
            // 
            this.clmCustomerDate.DataPropertyName = "ExpirationDateTime";
            resources.ApplyResources(this.clmCustomerDate, "clmCustomerDate");
            this.clmCustomerDate.Name = "clmCustomerDate";
            this.clmCustomerDate.ReadOnly = true;
            // 
            // clmCustomerOrderStatus
            // 
            this.clmCustomerOrderStatus.DataPropertyName = "StateDesc";
            resources.ApplyResources(this.clmCustomerOrderStatus, "clmCustomerOrderStatus");
            this.clmCustomerOrderStatus.Name = "clmCustomerOrderStatus";
            this.clmCustomerOrderStatus.ReadOnly = true;
            // 
            // clmCustomerOrderExecShares
            // 
            this.clmCustomerOrderExecShares.DataPropertyName = "ExeShrs";
            resources.ApplyResources(this.clmCustomerOrderExecShares, "clmCustomerOrderExecShares");
            this.clmCustomerOrderExecShares.Name = "clmCustomerOrderExecShares";
            this.clmCustomerOrderExecShares.ReadOnly = true;
            // 
            // clmCustomerOrderRemShares
            // 
            this.clmCustomerOrderRemShares.DataPropertyName = "RemShrs";
            resources.ApplyResources(this.clmCustomerOrderRemShares, "clmCustomerOrderRemShares");
            this.clmCustomerOrderRemShares.Name = "clmCustomerOrderRemShares";
            this.clmCustomerOrderRemShares.ReadOnly = true;
            // 
            // clmCustomerOrderCustomerName
            // 
            this.clmCustomerOrderCustomerName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clmCustomerOrderCustomerName.DataPropertyName = "OrdName";
            resources.ApplyResources(this.clmCustomerOrderCustomerName, "clmCustomerOrderCustomerName");
            this.clmCustomerOrderCustomerName.Name = "clmCustomerOrderCustomerName";
            this.clmCustomerOrderCustomerName.ReadOnly = true;
            // 
            // tblNewOrderAndDepth
            // 
            this.tblNewOrderAndDepth.Controls.Add(this.pnlColored, 0, 0);
            this.tblNewOrderAndDepth.Controls.Add(this.tableLayoutPanel10, 1, 0);
            resources.ApplyResources(this.tblNewOrderAndDepth, "tblNewOrderAndDepth");
            this.tblNewOrderAndDepth.Name = "tblNewOrderAndDepth";
            // 
            // pnlColored
            // 
            this.pnlColored.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.pnlColored.Controls.Add(this.tableLayoutPanel9);
            resources.ApplyResources(this.pnlColored, "pnlColored");
            this.pnlColored.ForeColor = System.Drawing.Color.MidnightBlue;
            this.pnlColored.Name = "pnlColored";
            this.pnlColored.TabStop = false;
            // 
            // tableLayoutPanel9
            // 
            resources.ApplyResources(this.tableLayoutPanel9, "tableLayoutPanel9");
            this.tableLayoutPanel9.Controls.Add(this.lblSharesNo, 1, 12);
            this.tableLayoutPanel9.Controls.Add(this.lblOrderType, 7, 0);
            this.tableLayoutPanel9.Controls.Add(this.groupBox2, 1, 0);
            this.tableLayoutPanel9.Controls.Add(this.lblSharesNoTitle, 2, 12);
            this.tableLayoutPanel9.Controls.Add(this.lblShareCredit, 1, 11);
            this.tableLayoutPanel9.Controls.Add(this.lblSymbol, 8, 1);
            this.tableLayoutPanel9.Controls.Add(this.cboSymbel, 1, 1);
            this.tableLayoutPanel9.Controls.Add(this.lblShare, 8, 2);
            this.tableLayoutPanel9.Controls.Add(this.cboShare, 1, 2);
            this.tableLayoutPanel9.Controls.Add(this.cboPriceType, 1, 4);
            this.tableLayoutPanel9.Controls.Add(this.lblTotalPriceV, 5, 12);
            this.tableLayoutPanel9.Controls.Add(this.lblCommisionV, 5, 11);
            this.tableLayoutPanel9.Controls.Add(this.lblTotalPrice, 7, 12);
            this.tableLayoutPanel9.Controls.Add(this.lblCommission, 7, 11);
            this.tableLayoutPanel9.Controls.Add(this.lblSharesAmount, 7, 3);
            this.tableLayoutPanel9.Controls.Add(this.lblMarketPrice, 7, 4);
            this.tableLayoutPanel9.Controls.Add(this.lblSharesPriceV, 5, 10);
            this.tableLayoutPanel9.Controls.Add(this.lblSplitVolume, 2, 3);
            this.tableLayoutPanel9.Controls.Add(this.lblTriggerPrice, 7, 5);
            this.tableLayoutPanel9.Controls.Add(this.chkBuyAllBalance, 0, 2);
            this.tableLayoutPanel9.Controls.Add(this.cboTriggerPrice, 1, 5);
            this.tableLayoutPanel9.Controls.Add(this.lblPrice, 8, 6);
            this.tableLayoutPanel9.Controls.Add(this.cboPrice, 1, 6);
            this.tableLayoutPanel9.Controls.Add(this.lblValidity, 7, 8);
            this.tableLayoutPanel9.Controls.Add(this.cbOrderValidity, 5, 8);
            this.tableLayoutPanel9.Controls.Add(this.lblAllBalance, 7, 9);
            this.tableLayoutPanel9.Controls.Add(this.btnButAllAmount, 5, 9);
            this.tableLayoutPanel9.Controls.Add(this.lblAccruedValue, 4, 9);
            this.tableLayoutPanel9.Controls.Add(this.lblAccruedValueV, 3, 9);
            this.tableLayoutPanel9.Controls.Add(this.lblSharesPrice, 7, 10);
            this.tableLayoutPanel9.Controls.Add(this.lblQR3, 4, 10);
            this.tableLayoutPanel9.Controls.Add(this.lblQR4, 4, 11);
            this.tableLayoutPanel9.Controls.Add(this.lblQR5, 4, 12);
            this.tableLayoutPanel9.Controls.Add(this.btnSend, 5, 13);
            this.tableLayoutPanel9.Controls.Add(this.btnOrderExit, 3, 13);
            this.tableLayoutPanel9.Controls.Add(this.lblLimitUp, 7, 6);
            this.tableLayoutPanel9.Controls.Add(this.lblLimitDown, 7, 7);
            this.tableLayoutPanel9.Controls.Add(this.discloseV, 1, 3);
            this.tableLayoutPanel9.Controls.Add(this.cboSharesAmount, 4, 3);
            this.tableLayoutPanel9.Controls.Add(this.lblShareCreditTitle, 2, 11);
            this.tableLayoutPanel9.Controls.Add(this.lblRiskFees, 2, 10);
            this.tableLayoutPanel9.Controls.Add(this.txtRiskFees, 1, 10);
            this.tableLayoutPanel9.Controls.Add(this.lblExpirationDate, 4, 8);
            this.tableLayoutPanel9.Controls.Add(this.dtpExpirationDate, 2, 8);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            // 
            // lblSharesNo
            // 
            resources.ApplyResources(this.lblSharesNo, "lblSharesNo");
            this.lblSharesNo.BackColor = System.Drawing.Color.Transparent;
            this.lblSharesNo.ForeColor = System.Drawing.Color.Black;
            this.lblSharesNo.Name = "lblSharesNo";
            // 
            // lblOrderType
            // 
            this.lblOrderType.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel9.SetColumnSpan(this.lblOrderType, 2);
            resources.ApplyResources(this.lblOrderType, "lblOrderType");
            this.lblOrderType.ForeColor = System.Drawing.Color.Black;
            this.lblOrderType.Name = "lblOrderType";
            // 
            // groupBox2
            // 
            this.tableLayoutPanel9.SetColumnSpan(this.groupBox2, 3);
            this.groupBox2.Controls.Add(this.rdoSell);
            this.groupBox2.Controls.Add(this.rdoBuy);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // rdoSell
            // 
            resources.ApplyResources(this.rdoSell, "rdoSell");
            this.rdoSell.Checked = true;
            this.rdoSell.Name = "rdoSell";
            this.rdoSell.TabStop = true;
            this.rdoSell.CheckedChanged += new System.EventHandler(this.rdoSell_CheckedChanged);
            this.rdoSell.KeyUp += new System.Windows.Forms.KeyEventHandler(this.rdoSell_KeyUp);
            // 
            // rdoBuy
            // 
            resources.ApplyResources(this.rdoBuy, "rdoBuy");
            this.rdoBuy.Name = "rdoBuy";
            this.rdoBuy.CheckedChanged += new System.EventHandler(this.rdoBuy_CheckedChanged);
            this.rdoBuy.KeyUp += new System.Windows.Forms.KeyEventHandler(this.rdoBuy_KeyUp);
            // 
            // lblSharesNoTitle
            // 
            resources.ApplyResources(this.lblSharesNoTitle, "lblSharesNoTitle");
            this.tableLayoutPanel9.SetColumnSpan(this.lblSharesNoTitle, 2);
            this.lblSharesNoTitle.ForeColor = System.Drawing.Color.Black;
            this.lblSharesNoTitle.Name = "lblSharesNoTitle";
            // 
            // lblShareCredit
            // 
            this.lblShareCredit.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblShareCredit, "lblShareCredit");
            this.lblShareCredit.ForeColor = System.Drawing.Color.Black;
            this.lblShareCredit.Name = "lblShareCredit";
            // 
            // lblSymbol
            // 
            this.lblSymbol.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblSymbol, "lblSymbol");
            this.lblSymbol.ForeColor = System.Drawing.Color.Black;
            this.lblSymbol.Name = "lblSymbol";
            // 
            // cboSymbel
            // 
            resources.ApplyResources(this.cboSymbel, "cboSymbel");
            this.tableLayoutPanel9.SetColumnSpan(this.cboSymbel, 6);
            this.cboSymbel.DisplayMember = "CompCode";
            this.cboSymbel.Name = "cboSymbel";
            this.cboSymbel.ValueMember = "CompCode";
            this.cboSymbel.SelectedIndexChanged += new System.EventHandler(this.cboSymbel_SelectedIndexChanged);
            this.cboSymbel.TextChanged += new System.EventHandler(this.cboSymbel_TextChanged);
            this.cboSymbel.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboSymbel_KeyUp);
            // 
            // lblShare
            // 
            this.lblShare.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblShare, "lblShare");
            this.lblShare.ForeColor = System.Drawing.Color.Black;
            this.lblShare.Name = "lblShare";
            // 
            // cboShare
            // 
            resources.ApplyResources(this.cboShare, "cboShare");
            this.tableLayoutPanel9.SetColumnSpan(this.cboShare, 6);
            this.cboShare.DisplayMember = "CMPArabCode";
            this.cboShare.Name = "cboShare";
            this.cboShare.ValueMember = "CompCode";
            this.cboShare.SelectedIndexChanged += new System.EventHandler(this.cboShare_SelectedIndexChanged);
            this.cboShare.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboShare_KeyUp);
            // 
            // cboPriceType
            // 
            resources.ApplyResources(this.cboPriceType, "cboPriceType");
            this.tableLayoutPanel9.SetColumnSpan(this.cboPriceType, 6);
            this.cboPriceType.DisplayMember = "CompCode";
            this.cboPriceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPriceType.Items.AddRange(new object[] {
            resources.GetString("cboPriceType.Items"),
            resources.GetString("cboPriceType.Items1"),
            resources.GetString("cboPriceType.Items2"),
            resources.GetString("cboPriceType.Items3")});
            this.cboPriceType.Name = "cboPriceType";
            this.cboPriceType.ValueMember = "CompCode";
            this.cboPriceType.SelectedIndexChanged += new System.EventHandler(this.cboPriceType_SelectedIndexChanged);
            this.cboPriceType.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboPriceType_KeyUp);
            // 
            // lblTotalPriceV
            // 
            this.lblTotalPriceV.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel9.SetColumnSpan(this.lblTotalPriceV, 2);
            resources.ApplyResources(this.lblTotalPriceV, "lblTotalPriceV");
            this.lblTotalPriceV.ForeColor = System.Drawing.Color.Black;
            this.lblTotalPriceV.Name = "lblTotalPriceV";
            // 
            // lblCommisionV
            // 
            this.lblCommisionV.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel9.SetColumnSpan(this.lblCommisionV, 2);
            resources.ApplyResources(this.lblCommisionV, "lblCommisionV");
            this.lblCommisionV.ForeColor = System.Drawing.Color.Black;
            this.lblCommisionV.Name = "lblCommisionV";
            // 
            // lblTotalPrice
            // 
            this.lblTotalPrice.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel9.SetColumnSpan(this.lblTotalPrice, 2);
            resources.ApplyResources(this.lblTotalPrice, "lblTotalPrice");
            this.lblTotalPrice.ForeColor = System.Drawing.Color.Black;
            this.lblTotalPrice.Name = "lblTotalPrice";
            // 
            // lblCommission
            // 
            this.lblCommission.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel9.SetColumnSpan(this.lblCommission, 2);
            resources.ApplyResources(this.lblCommission, "lblCommission");
            this.lblCommission.ForeColor = System.Drawing.Color.Black;
            this.lblCommission.Name = "lblCommission";
            // 
            // lblSharesAmount
            // 
            this.lblSharesAmount.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel9.SetColumnSpan(this.lblSharesAmount, 2);
            resources.ApplyResources(this.lblSharesAmount, "lblSharesAmount");
            this.lblSharesAmount.ForeColor = System.Drawing.Color.Black;
            this.lblSharesAmount.Name = "lblSharesAmount";
            // 
            // lblMarketPrice
            // 
            this.lblMarketPrice.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel9.SetColumnSpan(this.lblMarketPrice, 2);
            resources.ApplyResources(this.lblMarketPrice, "lblMarketPrice");
            this.lblMarketPrice.ForeColor = System.Drawing.Color.Black;
            this.lblMarketPrice.Name = "lblMarketPrice";
            // 
            // lblSharesPriceV
            // 
            this.lblSharesPriceV.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel9.SetColumnSpan(this.lblSharesPriceV, 2);
            resources.ApplyResources(this.lblSharesPriceV, "lblSharesPriceV");
            this.lblSharesPriceV.ForeColor = System.Drawing.Color.Black;
            this.lblSharesPriceV.Name = "lblSharesPriceV";
            // 
            // lblSplitVolume
            // 
            resources.ApplyResources(this.lblSplitVolume, "lblSplitVolume");
            this.lblSplitVolume.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel9.SetColumnSpan(this.lblSplitVolume, 2);
            this.lblSplitVolume.ForeColor = System.Drawing.Color.Black;
            this.lblSplitVolume.Name = "lblSplitVolume";
            // 
            // lblTriggerPrice
            // 
            this.lblTriggerPrice.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel9.SetColumnSpan(this.lblTriggerPrice, 2);
            resources.ApplyResources(this.lblTriggerPrice, "lblTriggerPrice");
            this.lblTriggerPrice.ForeColor = System.Drawing.Color.Black;
            this.lblTriggerPrice.Name = "lblTriggerPrice";
            // 
            // chkBuyAllBalance
            // 
            resources.ApplyResources(this.chkBuyAllBalance, "chkBuyAllBalance");
            this.chkBuyAllBalance.BackColor = System.Drawing.Color.Transparent;
            this.chkBuyAllBalance.Name = "chkBuyAllBalance";
            this.chkBuyAllBalance.TabStop = false;
            this.chkBuyAllBalance.UseVisualStyleBackColor = false;
            // 
            // cboTriggerPrice
            // 
            resources.ApplyResources(this.cboTriggerPrice, "cboTriggerPrice");
            this.tableLayoutPanel9.SetColumnSpan(this.cboTriggerPrice, 6);
            this.cboTriggerPrice.DecimalPlaces = 3;
            this.cboTriggerPrice.InterceptArrowKeys = false;
            this.cboTriggerPrice.InterceptMouseWheel = CoolSoft.UI.NumericUpDownEx.InterceptMouseWheelMode.Never;
            this.cboTriggerPrice.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.cboTriggerPrice.Name = "cboTriggerPrice";
            this.cboTriggerPrice.BeforeValueDecrement += new System.ComponentModel.CancelEventHandler(this.cboTriggerPrice_BeforeValueDecrement);
            this.cboTriggerPrice.BeforeValueIncrement += new System.ComponentModel.CancelEventHandler(this.cboTriggerPrice_BeforeValueIncrement);
            this.cboTriggerPrice.ValueChanged += new System.EventHandler(this.cboTriggerPrice_ValueChanged);
            this.cboTriggerPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboTriggerPrice_KeyDown);
            this.cboTriggerPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboTriggerPrice_KeyPress);
            this.cboTriggerPrice.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboTriggerPrice_KeyUp);
            this.cboTriggerPrice.Leave += new System.EventHandler(this.cboTriggerPrice_Leave);
            // 
            // lblPrice
            // 
            this.lblPrice.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblPrice, "lblPrice");
            this.lblPrice.ForeColor = System.Drawing.Color.Black;
            this.lblPrice.Name = "lblPrice";
            this.tableLayoutPanel9.SetRowSpan(this.lblPrice, 2);
            // 
            // cboPrice
            // 
            resources.ApplyResources(this.cboPrice, "cboPrice");
            this.tableLayoutPanel9.SetColumnSpan(this.cboPrice, 6);
            this.cboPrice.DecimalPlaces = 3;
            this.cboPrice.InterceptArrowKeys = false;
            this.cboPrice.InterceptMouseWheel = CoolSoft.UI.NumericUpDownEx.InterceptMouseWheelMode.Never;
            this.cboPrice.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.cboPrice.Name = "cboPrice";
            this.tableLayoutPanel9.SetRowSpan(this.cboPrice, 2);
            this.cboPrice.BeforeValueDecrement += new System.ComponentModel.CancelEventHandler(this.cboPrice_BeforeValueDecrement);
            this.cboPrice.BeforeValueIncrement += new System.ComponentModel.CancelEventHandler(this.cboPrice_BeforeValueIncrement);
            this.cboPrice.ValueChanged += new System.EventHandler(this.cboPrice_ValueChanged);
            this.cboPrice.Enter += new System.EventHandler(this.cboPrice_Enter);
            this.cboPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboPrice_KeyDown);
            this.cboPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboPrice_KeyPress);
            this.cboPrice.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboPrice_KeyUp);
            this.cboPrice.Leave += new System.EventHandler(this.cboPrice_Leave);
            this.cboPrice.Validated += new System.EventHandler(this.cboPrice_Validated);
            // 
            // lblValidity
            // 
            this.lblValidity.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel9.SetColumnSpan(this.lblValidity, 2);
            resources.ApplyResources(this.lblValidity, "lblValidity");
            this.lblValidity.ForeColor = System.Drawing.Color.Black;
            this.lblValidity.Name = "lblValidity";
            // 
            // cbOrderValidity
            // 
            resources.ApplyResources(this.cbOrderValidity, "cbOrderValidity");
            this.tableLayoutPanel9.SetColumnSpan(this.cbOrderValidity, 2);
            this.cbOrderValidity.FormattingEnabled = true;
            this.cbOrderValidity.Name = "cbOrderValidity";
            this.cbOrderValidity.SelectedIndexChanged += new System.EventHandler(this.cbOrderValidity_SelectedIndexChanged);
            // 
            // lblAllBalance
            // 
            this.lblAllBalance.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel9.SetColumnSpan(this.lblAllBalance, 2);
            resources.ApplyResources(this.lblAllBalance, "lblAllBalance");
            this.lblAllBalance.ForeColor = System.Drawing.Color.Black;
            this.lblAllBalance.Name = "lblAllBalance";
            // 
            // btnButAllAmount
            // 
            this.btnButAllAmount.BackColor = System.Drawing.Color.Gray;
            this.tableLayoutPanel9.SetColumnSpan(this.btnButAllAmount, 2);
            this.btnButAllAmount.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnButAllAmount, "btnButAllAmount");
            this.btnButAllAmount.ForeColor = System.Drawing.Color.White;
            this.btnButAllAmount.Name = "btnButAllAmount";
            this.btnButAllAmount.TabStop = false;
            this.btnButAllAmount.UseVisualStyleBackColor = false;
            this.btnButAllAmount.Click += new System.EventHandler(this.btnButAllAmount_Click);
            // 
            // lblAccruedValue
            // 
            resources.ApplyResources(this.lblAccruedValue, "lblAccruedValue");
            this.lblAccruedValue.ForeColor = System.Drawing.Color.Black;
            this.lblAccruedValue.Name = "lblAccruedValue";
            // 
            // lblAccruedValueV
            // 
            resources.ApplyResources(this.lblAccruedValueV, "lblAccruedValueV");
            this.lblAccruedValueV.ForeColor = System.Drawing.Color.Black;
            this.lblAccruedValueV.Name = "lblAccruedValueV";
            // 
            // lblSharesPrice
            // 
            this.lblSharesPrice.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel9.SetColumnSpan(this.lblSharesPrice, 2);
            resources.ApplyResources(this.lblSharesPrice, "lblSharesPrice");
            this.lblSharesPrice.ForeColor = System.Drawing.Color.Black;
            this.lblSharesPrice.Name = "lblSharesPrice";
            // 
            // lblQR3
            // 
            resources.ApplyResources(this.lblQR3, "lblQR3");
            this.lblQR3.BackColor = System.Drawing.Color.Transparent;
            this.lblQR3.ForeColor = System.Drawing.Color.Black;
            this.lblQR3.Name = "lblQR3";
            // 
            // lblQR4
            // 
            resources.ApplyResources(this.lblQR4, "lblQR4");
            this.lblQR4.BackColor = System.Drawing.Color.Transparent;
            this.lblQR4.ForeColor = System.Drawing.Color.Black;
            this.lblQR4.Name = "lblQR4";
            // 
            // lblQR5
            // 
            resources.ApplyResources(this.lblQR5, "lblQR5");
            this.lblQR5.BackColor = System.Drawing.Color.Transparent;
            this.lblQR5.ForeColor = System.Drawing.Color.Black;
            this.lblQR5.Name = "lblQR5";
            // 
            // btnSend
            // 
            resources.ApplyResources(this.btnSend, "btnSend");
            this.btnSend.BackColor = System.Drawing.Color.Green;
            this.tableLayoutPanel9.SetColumnSpan(this.btnSend, 2);
            this.btnSend.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSend.ForeColor = System.Drawing.Color.Yellow;
            this.btnSend.Name = "btnSend";
            this.btnSend.UseVisualStyleBackColor = false;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnOrderExit
            // 
            resources.ApplyResources(this.btnOrderExit, "btnOrderExit");
            this.btnOrderExit.BackColor = System.Drawing.Color.Gray;
            this.tableLayoutPanel9.SetColumnSpan(this.btnOrderExit, 2);
            this.btnOrderExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOrderExit.ForeColor = System.Drawing.Color.White;
            this.btnOrderExit.Name = "btnOrderExit";
            this.btnOrderExit.TabStop = false;
            this.btnOrderExit.UseVisualStyleBackColor = false;
            this.btnOrderExit.Click += new System.EventHandler(this.btnOrderExit_Click);
            // 
            // lblLimitUp
            // 
            this.lblLimitUp.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblLimitUp, "lblLimitUp");
            this.lblLimitUp.ForeColor = System.Drawing.Color.Green;
            this.lblLimitUp.Name = "lblLimitUp";
            this.lblLimitUp.Click += new System.EventHandler(this.lblLimitUp_Click);
            // 
            // lblLimitDown
            // 
            this.lblLimitDown.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblLimitDown, "lblLimitDown");
            this.lblLimitDown.ForeColor = System.Drawing.Color.Red;
            this.lblLimitDown.Name = "lblLimitDown";
            this.lblLimitDown.Click += new System.EventHandler(this.lblLimitDown_Click);
            // 
            // discloseV
            // 
            resources.ApplyResources(this.discloseV, "discloseV");
            this.discloseV.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.discloseV.Name = "discloseV";
            // 
            // cboSharesAmount
            // 
            resources.ApplyResources(this.cboSharesAmount, "cboSharesAmount");
            this.cboSharesAmount.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.cboSharesAmount.Name = "cboSharesAmount";
            this.cboSharesAmount.ValueChanged += new System.EventHandler(this.cboSharesAmount_ValueChanged);
            this.cboSharesAmount.Enter += new System.EventHandler(this.cboSharesAmount_Enter);
            this.cboSharesAmount.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboSharesAmount_KeyUp);
            this.cboSharesAmount.Leave += new System.EventHandler(this.cboSharesAmount_Leave);
            // 
            // lblShareCreditTitle
            // 
            resources.ApplyResources(this.lblShareCreditTitle, "lblShareCreditTitle");
            this.tableLayoutPanel9.SetColumnSpan(this.lblShareCreditTitle, 2);
            this.lblShareCreditTitle.ForeColor = System.Drawing.Color.Black;
            this.lblShareCreditTitle.Name = "lblShareCreditTitle";
            // 
            // lblRiskFees
            // 
            resources.ApplyResources(this.lblRiskFees, "lblRiskFees");
            this.lblRiskFees.ForeColor = System.Drawing.Color.Black;
            this.lblRiskFees.Name = "lblRiskFees";
            // 
            // txtRiskFees
            // 
            this.txtRiskFees.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.txtRiskFees, "txtRiskFees");
            this.txtRiskFees.ForeColor = System.Drawing.Color.Black;
            this.txtRiskFees.Name = "txtRiskFees";
            // 
            // lblExpirationDate
            // 
            resources.ApplyResources(this.lblExpirationDate, "lblExpirationDate");
            this.lblExpirationDate.Name = "lblExpirationDate";
            // 
            // dtpExpirationDate
            // 
            resources.ApplyResources(this.dtpExpirationDate, "dtpExpirationDate");
            this.tableLayoutPanel9.SetColumnSpan(this.dtpExpirationDate, 2);
            this.dtpExpirationDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpExpirationDate.Name = "dtpExpirationDate";
            // 
            // tableLayoutPanel10
            // 
            resources.ApplyResources(this.tableLayoutPanel10, "tableLayoutPanel10");
            this.tableLayoutPanel10.Controls.Add(this.grpShareInfo, 0, 1);
            this.tableLayoutPanel10.Controls.Add(this.grpMarketDepth, 0, 0);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            // 
            // grpShareInfo
            // 
            this.grpShareInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.grpShareInfo.Controls.Add(this.lstSharesInfo);
            this.grpShareInfo.Controls.Add(this.groupBox4);
            resources.ApplyResources(this.grpShareInfo, "grpShareInfo");
            this.grpShareInfo.ForeColor = System.Drawing.Color.MidnightBlue;
            this.grpShareInfo.Name = "grpShareInfo";
            this.tableLayoutPanel10.SetRowSpan(this.grpShareInfo, 3);
            this.grpShareInfo.TabStop = false;
            // 
            // lstSharesInfo
            // 
            this.lstSharesInfo.AllowColumnReorder = true;
            this.lstSharesInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader37,
            this.columnHeader38,
            this.columnHeader39,
            this.columnHeader40,
            this.columnHeader42,
            this.columnHeader41,
            this.columnHeader43,
            this.columnHeader44,
            this.columnHeader45,
            this.columnHeader48});
            this.lstSharesInfo.ContextMenuStrip = this.ctxSharesInfo;
            resources.ApplyResources(this.lstSharesInfo, "lstSharesInfo");
            this.lstSharesInfo.FullRowSelect = true;
            this.lstSharesInfo.GridLines = true;
            this.lstSharesInfo.MultiSelect = false;
            this.lstSharesInfo.Name = "lstSharesInfo";
            this.lstSharesInfo.TabStop = false;
            this.lstSharesInfo.UseCompatibleStateImageBehavior = false;
            this.lstSharesInfo.View = System.Windows.Forms.View.Details;
            this.lstSharesInfo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstSharesInfo_KeyDown);
            this.lstSharesInfo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstSharesInfo_MouseDown);
            // 
            // columnHeader37
            // 
            resources.ApplyResources(this.columnHeader37, "columnHeader37");
            // 
            // columnHeader38
            // 
            resources.ApplyResources(this.columnHeader38, "columnHeader38");
            // 
            // columnHeader39
            // 
            resources.ApplyResources(this.columnHeader39, "columnHeader39");
            // 
            // columnHeader40
            // 
            resources.ApplyResources(this.columnHeader40, "columnHeader40");
            // 
            // columnHeader42
            // 
            resources.ApplyResources(this.columnHeader42, "columnHeader42");
            // 
            // columnHeader41
            // 
            resources.ApplyResources(this.columnHeader41, "columnHeader41");
            // 
            // columnHeader43
            // 
            resources.ApplyResources(this.columnHeader43, "columnHeader43");
            // 
            // columnHeader44
            // 
            resources.ApplyResources(this.columnHeader44, "columnHeader44");
            // 
            // columnHeader45
            // 
            resources.ApplyResources(this.columnHeader45, "columnHeader45");
            // 
            // columnHeader48
            // 
            resources.ApplyResources(this.columnHeader48, "columnHeader48");
            // 
            // ctxSharesInfo
            // 
            this.ctxSharesInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem10,
            this.menuItem11});
            this.ctxSharesInfo.Name = "ctxSharesInfo";
            resources.ApplyResources(this.ctxSharesInfo, "ctxSharesInfo");
            // 
            // menuItem10
            // 
            this.menuItem10.Name = "menuItem10";
            resources.ApplyResources(this.menuItem10, "menuItem10");
            this.menuItem10.Click += new System.EventHandler(this.menuItem10_Click);
            // 
            // menuItem11
            // 
            this.menuItem11.Name = "menuItem11";
            resources.ApplyResources(this.menuItem11, "menuItem11");
            this.menuItem11.Click += new System.EventHandler(this.menuItem11_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(239)))));
            this.groupBox4.Controls.Add(this.lblLastPriceV);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.lblTotalAmountV);
            this.groupBox4.Controls.Add(this.lblSellAmountV);
            this.groupBox4.Controls.Add(this.lblLastClosedV);
            this.groupBox4.Controls.Add(this.lblBuyPriceV);
            this.groupBox4.Controls.Add(this.lblBuyAmountV);
            this.groupBox4.Controls.Add(this.lblSellPriceV);
            this.groupBox4.Controls.Add(this.lblCompanyName);
            this.groupBox4.Controls.Add(this.lblBuyPrice);
            this.groupBox4.Controls.Add(this.lblSellPrice);
            this.groupBox4.Controls.Add(this.lblSellAmount);
            this.groupBox4.Controls.Add(this.lblBuyAmount);
            this.groupBox4.Controls.Add(this.lblLastClose);
            this.groupBox4.Controls.Add(this.lblLaspPrice);
            this.groupBox4.Controls.Add(this.lblTotalAmount);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // lblLastPriceV
            // 
            this.lblLastPriceV.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.lblLastPriceV, "lblLastPriceV");
            this.lblLastPriceV.ForeColor = System.Drawing.Color.Black;
            this.lblLastPriceV.Name = "lblLastPriceV";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.SteelBlue;
            this.label3.Name = "label3";
            // 
            // lblTotalAmountV
            // 
            this.lblTotalAmountV.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.lblTotalAmountV, "lblTotalAmountV");
            this.lblTotalAmountV.ForeColor = System.Drawing.Color.Black;
            this.lblTotalAmountV.Name = "lblTotalAmountV";
            // 
            // lblSellAmountV
            // 
            this.lblSellAmountV.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.lblSellAmountV, "lblSellAmountV");
            this.lblSellAmountV.ForeColor = System.Drawing.Color.Black;
            this.lblSellAmountV.Name = "lblSellAmountV";
            // 
            // lblLastClosedV
            // 
            this.lblLastClosedV.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.lblLastClosedV, "lblLastClosedV");
            this.lblLastClosedV.ForeColor = System.Drawing.Color.Black;
            this.lblLastClosedV.Name = "lblLastClosedV";
            // 
            // lblBuyPriceV
            // 
            this.lblBuyPriceV.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.lblBuyPriceV, "lblBuyPriceV");
            this.lblBuyPriceV.ForeColor = System.Drawing.Color.Black;
            this.lblBuyPriceV.Name = "lblBuyPriceV";
            // 
            // lblBuyAmountV
            // 
            this.lblBuyAmountV.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.lblBuyAmountV, "lblBuyAmountV");
            this.lblBuyAmountV.ForeColor = System.Drawing.Color.Black;
            this.lblBuyAmountV.Name = "lblBuyAmountV";
            // 
            // lblSellPriceV
            // 
            this.lblSellPriceV.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.lblSellPriceV, "lblSellPriceV");
            this.lblSellPriceV.ForeColor = System.Drawing.Color.Black;
            this.lblSellPriceV.Name = "lblSellPriceV";
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblCompanyName, "lblCompanyName");
            this.lblCompanyName.ForeColor = System.Drawing.Color.Black;
            this.lblCompanyName.Name = "lblCompanyName";
            // 
            // lblBuyPrice
            // 
            this.lblBuyPrice.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblBuyPrice, "lblBuyPrice");
            this.lblBuyPrice.ForeColor = System.Drawing.Color.Black;
            this.lblBuyPrice.Name = "lblBuyPrice";
            // 
            // lblSellPrice
            // 
            this.lblSellPrice.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblSellPrice, "lblSellPrice");
            this.lblSellPrice.ForeColor = System.Drawing.Color.Black;
            this.lblSellPrice.Name = "lblSellPrice";
            // 
            // lblSellAmount
            // 
            this.lblSellAmount.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblSellAmount, "lblSellAmount");
            this.lblSellAmount.ForeColor = System.Drawing.Color.Black;
            this.lblSellAmount.Name = "lblSellAmount";
            // 
            // lblBuyAmount
            // 
            resources.ApplyResources(this.lblBuyAmount, "lblBuyAmount");
            this.lblBuyAmount.BackColor = System.Drawing.Color.Transparent;
            this.lblBuyAmount.ForeColor = System.Drawing.Color.Black;
            this.lblBuyAmount.Name = "lblBuyAmount";
            // 
            // lblLastClose
            // 
            this.lblLastClose.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblLastClose, "lblLastClose");
            this.lblLastClose.ForeColor = System.Drawing.Color.Black;
            this.lblLastClose.Name = "lblLastClose";
            // 
            // lblLaspPrice
            // 
            this.lblLaspPrice.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblLaspPrice, "lblLaspPrice");
            this.lblLaspPrice.ForeColor = System.Drawing.Color.Black;
            this.lblLaspPrice.Name = "lblLaspPrice";
            // 
            // lblTotalAmount
            // 
            this.lblTotalAmount.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblTotalAmount, "lblTotalAmount");
            this.lblTotalAmount.ForeColor = System.Drawing.Color.Black;
            this.lblTotalAmount.Name = "lblTotalAmount";
            // 
            // grpMarketDepth
            // 
            this.grpMarketDepth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.grpMarketDepth.Controls.Add(this.tableLayoutPanel11);
            resources.ApplyResources(this.grpMarketDepth, "grpMarketDepth");
            this.grpMarketDepth.ForeColor = System.Drawing.Color.MidnightBlue;
            this.grpMarketDepth.Name = "grpMarketDepth";
            this.grpMarketDepth.TabStop = false;
            // 
            // tableLayoutPanel11
            // 
            resources.ApplyResources(this.tableLayoutPanel11, "tableLayoutPanel11");
            this.tableLayoutPanel11.Controls.Add(this.pnlMarketOrderSell, 3, 1);
            this.tableLayoutPanel11.Controls.Add(this.lblLowPriceV, 3, 3);
            this.tableLayoutPanel11.Controls.Add(this.pnlMarketPriceBuy, 0, 1);
            this.tableLayoutPanel11.Controls.Add(this.pnlMarketOrderBuy, 2, 1);
            this.tableLayoutPanel11.Controls.Add(this.pnlMarketPriceSell, 1, 1);
            this.tableLayoutPanel11.Controls.Add(this.lblMaxPriceV, 3, 2);
            this.tableLayoutPanel11.Controls.Add(this.lblLowPrice, 2, 3);
            this.tableLayoutPanel11.Controls.Add(this.label8, 3, 0);
            this.tableLayoutPanel11.Controls.Add(this.lblMaxPrice, 2, 2);
            this.tableLayoutPanel11.Controls.Add(this.label6, 2, 0);
            this.tableLayoutPanel11.Controls.Add(this.label5, 1, 0);
            this.tableLayoutPanel11.Controls.Add(this.label4, 0, 0);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            // 
            // pnlMarketOrderSell
            // 
            this.pnlMarketOrderSell.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlMarketOrderSell.Controls.Add(this.lstMarketPriceBuy);
            resources.ApplyResources(this.pnlMarketOrderSell, "pnlMarketOrderSell");
            this.pnlMarketOrderSell.Name = "pnlMarketOrderSell";
            // 
            // lstMarketPriceBuy
            // 
            this.lstMarketPriceBuy.BackColor = System.Drawing.Color.Lavender;
            this.lstMarketPriceBuy.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader21,
            this.columnHeader22,
            this.columnHeader23});
            resources.ApplyResources(this.lstMarketPriceBuy, "lstMarketPriceBuy");
            this.lstMarketPriceBuy.FullRowSelect = true;
            this.lstMarketPriceBuy.GridLines = true;
            this.lstMarketPriceBuy.MultiSelect = false;
            this.lstMarketPriceBuy.Name = "lstMarketPriceBuy";
            this.lstMarketPriceBuy.RowHeight = 14;
            this.lstMarketPriceBuy.TabStop = false;
            this.lstMarketPriceBuy.UseCompatibleStateImageBehavior = false;
            this.lstMarketPriceBuy.View = System.Windows.Forms.View.Details;
            this.lstMarketPriceBuy.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstMarketOrderBuy_MouseDown);
            // 
            // columnHeader21
            // 
            resources.ApplyResources(this.columnHeader21, "columnHeader21");
            // 
            // columnHeader22
            // 
            resources.ApplyResources(this.columnHeader22, "columnHeader22");
            // 
            // columnHeader23
            // 
            resources.ApplyResources(this.columnHeader23, "columnHeader23");
            // 
            // lblLowPriceV
            // 
            this.lblLowPriceV.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblLowPriceV, "lblLowPriceV");
            this.lblLowPriceV.Name = "lblLowPriceV";
            // 
            // pnlMarketPriceBuy
            // 
            this.pnlMarketPriceBuy.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlMarketPriceBuy.Controls.Add(this.lstMarketOrderBid);
            resources.ApplyResources(this.pnlMarketPriceBuy, "pnlMarketPriceBuy");
            this.pnlMarketPriceBuy.Name = "pnlMarketPriceBuy";
            this.tableLayoutPanel11.SetRowSpan(this.pnlMarketPriceBuy, 3);
            // 
            // lstMarketOrderBid
            // 
            this.lstMarketOrderBid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.lstMarketOrderBid.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader14});
            resources.ApplyResources(this.lstMarketOrderBid, "lstMarketOrderBid");
            this.lstMarketOrderBid.FullRowSelect = true;
            this.lstMarketOrderBid.GridLines = true;
            this.lstMarketOrderBid.MultiSelect = false;
            this.lstMarketOrderBid.Name = "lstMarketOrderBid";
            this.lstMarketOrderBid.RowHeight = 14;
            this.lstMarketOrderBid.TabStop = false;
            this.lstMarketOrderBid.UseCompatibleStateImageBehavior = false;
            this.lstMarketOrderBid.View = System.Windows.Forms.View.Details;
            this.lstMarketOrderBid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstMarketOrderBuy_MouseDown);
            // 
            // columnHeader12
            // 
            resources.ApplyResources(this.columnHeader12, "columnHeader12");
            // 
            // columnHeader13
            // 
            resources.ApplyResources(this.columnHeader13, "columnHeader13");
            // 
            // columnHeader14
            // 
            resources.ApplyResources(this.columnHeader14, "columnHeader14");
            // 
            // pnlMarketOrderBuy
            // 
            this.pnlMarketOrderBuy.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlMarketOrderBuy.Controls.Add(this.groupBox1);
            this.pnlMarketOrderBuy.Controls.Add(this.lstMarketPriceBid);
            resources.ApplyResources(this.pnlMarketOrderBuy, "pnlMarketOrderBuy");
            this.pnlMarketOrderBuy.Name = "pnlMarketOrderBuy";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdoGTC);
            this.groupBox1.Controls.Add(this.rdoDC);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // rdoGTC
            // 
            resources.ApplyResources(this.rdoGTC, "rdoGTC");
            this.rdoGTC.Name = "rdoGTC";
            this.rdoGTC.UseVisualStyleBackColor = false;
            // 
            // rdoDC
            // 
            resources.ApplyResources(this.rdoDC, "rdoDC");
            this.rdoDC.Checked = true;
            this.rdoDC.Name = "rdoDC";
            this.rdoDC.TabStop = true;
            this.rdoDC.UseVisualStyleBackColor = true;
            // 
            // lstMarketPriceBid
            // 
            this.lstMarketPriceBid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.lstMarketPriceBid.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader18,
            this.columnHeader19,
            this.columnHeader20});
            resources.ApplyResources(this.lstMarketPriceBid, "lstMarketPriceBid");
            this.lstMarketPriceBid.FullRowSelect = true;
            this.lstMarketPriceBid.GridLines = true;
            this.lstMarketPriceBid.MultiSelect = false;
            this.lstMarketPriceBid.Name = "lstMarketPriceBid";
            this.lstMarketPriceBid.RowHeight = 14;
            this.lstMarketPriceBid.TabStop = false;
            this.lstMarketPriceBid.UseCompatibleStateImageBehavior = false;
            this.lstMarketPriceBid.View = System.Windows.Forms.View.Details;
            this.lstMarketPriceBid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstMarketOrderBuy_MouseDown);
            // 
            // columnHeader18
            // 
            resources.ApplyResources(this.columnHeader18, "columnHeader18");
            // 
            // columnHeader19
            // 
            resources.ApplyResources(this.columnHeader19, "columnHeader19");
            // 
            // columnHeader20
            // 
            resources.ApplyResources(this.columnHeader20, "columnHeader20");
            // 
            // pnlMarketPriceSell
            // 
            this.pnlMarketPriceSell.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlMarketPriceSell.Controls.Add(this.lstMarketOrderBuy);
            resources.ApplyResources(this.pnlMarketPriceSell, "pnlMarketPriceSell");
            this.pnlMarketPriceSell.Name = "pnlMarketPriceSell";
            this.tableLayoutPanel11.SetRowSpan(this.pnlMarketPriceSell, 3);
            // 
            // lstMarketOrderBuy
            // 
            this.lstMarketOrderBuy.BackColor = System.Drawing.Color.Lavender;
            this.lstMarketOrderBuy.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader15,
            this.columnHeader16,
            this.columnHeader17});
            resources.ApplyResources(this.lstMarketOrderBuy, "lstMarketOrderBuy");
            this.lstMarketOrderBuy.FullRowSelect = true;
            this.lstMarketOrderBuy.GridLines = true;
            this.lstMarketOrderBuy.MultiSelect = false;
            this.lstMarketOrderBuy.Name = "lstMarketOrderBuy";
            this.lstMarketOrderBuy.RowHeight = 14;
            this.lstMarketOrderBuy.TabStop = false;
            this.lstMarketOrderBuy.UseCompatibleStateImageBehavior = false;
            this.lstMarketOrderBuy.View = System.Windows.Forms.View.Details;
            this.lstMarketOrderBuy.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstMarketOrderBuy_MouseDown);
            // 
            // columnHeader15
            // 
            resources.ApplyResources(this.columnHeader15, "columnHeader15");
            // 
            // columnHeader16
            // 
            resources.ApplyResources(this.columnHeader16, "columnHeader16");
            // 
            // columnHeader17
            // 
            resources.ApplyResources(this.columnHeader17, "columnHeader17");
            // 
            // lblMaxPriceV
            // 
            this.lblMaxPriceV.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblMaxPriceV, "lblMaxPriceV");
            this.lblMaxPriceV.Name = "lblMaxPriceV";
            // 
            // lblLowPrice
            // 
            this.lblLowPrice.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblLowPrice, "lblLowPrice");
            this.lblLowPrice.ForeColor = System.Drawing.Color.Black;
            this.lblLowPrice.Name = "lblLowPrice";
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // lblMaxPrice
            // 
            this.lblMaxPrice.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblMaxPrice, "lblMaxPrice");
            this.lblMaxPrice.ForeColor = System.Drawing.Color.Black;
            this.lblMaxPrice.Name = "lblMaxPrice";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // tblMaxMinOrdersGrid
            // 
            resources.ApplyResources(this.tblMaxMinOrdersGrid, "tblMaxMinOrdersGrid");
            this.tblMaxMinOrdersGrid.Controls.Add(this.btnAutoHideOrdersD, 1, 0);
            this.tblMaxMinOrdersGrid.Controls.Add(this.btnRefresh, 6, 0);
            this.tblMaxMinOrdersGrid.Controls.Add(this.chkAutoRefresh, 7, 0);
            this.tblMaxMinOrdersGrid.Controls.Add(this.chkActiveOrders, 3, 0);
            this.tblMaxMinOrdersGrid.Controls.Add(this.btnAutoHideOrdersU, 0, 0);
            this.tblMaxMinOrdersGrid.Controls.Add(this.dateTimePicker1, 4, 0);
            this.tblMaxMinOrdersGrid.Name = "tblMaxMinOrdersGrid";
            // 
            // btnAutoHideOrdersD
            // 
            resources.ApplyResources(this.btnAutoHideOrdersD, "btnAutoHideOrdersD");
            this.btnAutoHideOrdersD.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnAutoHideOrdersD.CausesValidation = false;
            this.btnAutoHideOrdersD.Name = "btnAutoHideOrdersD";
            this.btnAutoHideOrdersD.TabStop = false;
            this.toolTip1.SetToolTip(this.btnAutoHideOrdersD, resources.GetString("btnAutoHideOrdersD.ToolTip"));
            this.btnAutoHideOrdersD.UseVisualStyleBackColor = false;
            this.btnAutoHideOrdersD.Click += new System.EventHandler(this.btnAutoHideOrdersD_Click);
            // 
            // btnRefresh
            // 
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.BackColor = System.Drawing.Color.Transparent;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.TabStop = false;
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // chkAutoRefresh
            // 
            resources.ApplyResources(this.chkAutoRefresh, "chkAutoRefresh");
            this.chkAutoRefresh.Name = "chkAutoRefresh";
            this.chkAutoRefresh.TabStop = false;
            this.chkAutoRefresh.CheckedChanged += new System.EventHandler(this.chkAutoRefresh_CheckedChanged);
            // 
            // chkActiveOrders
            // 
            this.chkActiveOrders.Checked = true;
            this.chkActiveOrders.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.chkActiveOrders, "chkActiveOrders");
            this.chkActiveOrders.Name = "chkActiveOrders";
            this.chkActiveOrders.TabStop = false;
            this.chkActiveOrders.CheckedChanged += new System.EventHandler(this.chkActiveOrders_CheckedChanged);
            // 
            // btnAutoHideOrdersU
            // 
            resources.ApplyResources(this.btnAutoHideOrdersU, "btnAutoHideOrdersU");
            this.btnAutoHideOrdersU.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnAutoHideOrdersU.CausesValidation = false;
            this.btnAutoHideOrdersU.Name = "btnAutoHideOrdersU";
            this.btnAutoHideOrdersU.TabStop = false;
            this.btnAutoHideOrdersU.UseVisualStyleBackColor = false;
            this.btnAutoHideOrdersU.Click += new System.EventHandler(this.btnAutoHideOrdersU_Click);
            // 
            // dateTimePicker1
            // 
            resources.ApplyResources(this.dateTimePicker1, "dateTimePicker1");
            this.dateTimePicker1.CausesValidation = false;
            this.tblMaxMinOrdersGrid.SetColumnSpan(this.dateTimePicker1, 2);
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.TabStop = false;
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.tableLayoutPanel13);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // tableLayoutPanel13
            // 
            resources.ApplyResources(this.tableLayoutPanel13, "tableLayoutPanel13");
            this.tableLayoutPanel13.Controls.Add(this.tlbOperation, 0, 0);
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            this.tableLayoutPanel13.SetColumnSpan(this.tlbOperation, 6);
            // 
            // tlbOperation
            // 
            resources.ApplyResources(this.tlbOperation, "tlbOperation");
            this.tlbOperation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlbBills,
            this.tlbBillsSeparator,
            this.tlbOperationalStat,
            this.tlbOpStmntSeparator,
            this.tlbAccStmnt,
            this.toolStripSeparator1,
            this.tlbShareTrades,
            this.toolStripSeparator2,
            this.tlbCustomerTrades,
            this.toolStripSeparator3,
            this.tlbTodayOrders,
            this.toolStripSeparator4,
            this.tlbCusAccDetails,
            this.toolStripSeparator5,
            this.tlbCustDetails});
            this.tlbOperation.Name = "tlbOperation";
            this.tlbOperation.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tlbOperation_ItemClicked);
            // 
            // tlbBills
            // 
            this.tlbBills.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tlbBills, "tlbBills");
            this.tlbBills.Name = "tlbBills";
            // 
            // tlbBillsSeparator
            // 
            this.tlbBillsSeparator.Name = "tlbBillsSeparator";
            resources.ApplyResources(this.tlbBillsSeparator, "tlbBillsSeparator");
            // 
            // tlbOperationalStat
            // 
            this.tlbOperationalStat.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tlbOperationalStat, "tlbOperationalStat");
            this.tlbOperationalStat.Name = "tlbOperationalStat";
            // 
            // tlbOpStmntSeparator
            // 
            this.tlbOpStmntSeparator.Name = "tlbOpStmntSeparator";
            resources.ApplyResources(this.tlbOpStmntSeparator, "tlbOpStmntSeparator");
            // 
            // tlbAccStmnt
            // 
            this.tlbAccStmnt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tlbAccStmnt, "tlbAccStmnt");
            this.tlbAccStmnt.Name = "tlbAccStmnt";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tlbShareTrades
            // 
            this.tlbShareTrades.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tlbShareTrades, "tlbShareTrades");
            this.tlbShareTrades.Name = "tlbShareTrades";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tlbCustomerTrades
            // 
            this.tlbCustomerTrades.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tlbCustomerTrades, "tlbCustomerTrades");
            this.tlbCustomerTrades.Name = "tlbCustomerTrades";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tlbTodayOrders
            // 
            this.tlbTodayOrders.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tlbTodayOrders, "tlbTodayOrders");
            this.tlbTodayOrders.Name = "tlbTodayOrders";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // tlbCusAccDetails
            // 
            this.tlbCusAccDetails.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tlbCusAccDetails, "tlbCusAccDetails");
            this.tlbCusAccDetails.Name = "tlbCusAccDetails";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // tlbCustDetails
            // 
            this.tlbCustDetails.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tlbCustDetails, "tlbCustDetails");
            this.tlbCustDetails.Name = "tlbCustDetails";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.tableLayoutPanel4.Controls.Add(this.pnlCustomerInfo, 0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // pnlCustomerInfo
            // 
            resources.ApplyResources(this.pnlCustomerInfo, "pnlCustomerInfo");
            this.pnlCustomerInfo.Name = "pnlCustomerInfo";
            this.pnlCustomerInfo.Controls.Add(this.lblPhone, 0, 2);
            this.pnlCustomerInfo.Controls.Add(this.lblNinNum, 0, 0);
            this.pnlCustomerInfo.Controls.Add(this.lblName, 0, 1);
            this.pnlCustomerInfo.Controls.Add(this.lblNin, 1, 0);
            this.pnlCustomerInfo.Controls.Add(this.cboNinNum, 2, 0);
            this.pnlCustomerInfo.Controls.Add(this.cboName, 2, 1);
            this.pnlCustomerInfo.Controls.Add(this.lblNameV, 1, 1);
            this.pnlCustomerInfo.Controls.Add(this.lblMob, 1, 2);
            this.pnlCustomerInfo.Controls.Add(this.cboPhone, 2, 2);
            this.pnlCustomerInfo.Controls.Add(this.btnChangeUser, 3, 0);
            // 
            // lblPhone
            // 
            resources.ApplyResources(this.lblPhone, "lblPhone");
            this.lblPhone.BackColor = System.Drawing.Color.Transparent;
            this.lblPhone.ForeColor = System.Drawing.Color.Black;
            this.lblPhone.Name = "lblPhone";
            // 
            // lblNinNum
            // 
            resources.ApplyResources(this.lblNinNum, "lblNinNum");
            this.lblNinNum.BackColor = System.Drawing.Color.Transparent;
            this.lblNinNum.ForeColor = System.Drawing.Color.Black;
            this.lblNinNum.Name = "lblNinNum";
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.ForeColor = System.Drawing.Color.Black;
            this.lblName.Name = "lblName";
            // 
            // lblNin
            // 
            resources.ApplyResources(this.lblNin, "lblNin");
            this.lblNin.BackColor = System.Drawing.Color.Transparent;
            this.lblNin.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblNin.Name = "lblNin";
            // 
            // cboNinNum
            // 
            resources.ApplyResources(this.cboNinNum, "cboNinNum");
            this.cboNinNum.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cboNinNum.Name = "cboNinNum";
            this.cboNinNum.TabStop = false;
            this.cboNinNum.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboNinNum_KeyUp);
            // 
            // cboName
            // 
            resources.ApplyResources(this.cboName, "cboName");
            this.cboName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cboName.Name = "cboName";
            this.cboName.TabStop = false;
            this.cboName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboName_KeyUp);
            // 
            // lblNameV
            // 
            resources.ApplyResources(this.lblNameV, "lblNameV");
            this.lblNameV.BackColor = System.Drawing.Color.Transparent;
            this.lblNameV.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblNameV.Name = "lblNameV";
            // 
            // lblMob
            // 
            resources.ApplyResources(this.lblMob, "lblMob");
            this.lblMob.BackColor = System.Drawing.Color.Transparent;
            this.lblMob.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblMob.Name = "lblMob";
            // 
            // cboPhone
            // 
            resources.ApplyResources(this.cboPhone, "cboPhone");
            this.cboPhone.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cboPhone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPhone.Name = "cboPhone";
            this.cboPhone.TabStop = false;
            // 
            // btnChangeUser
            // 
            resources.ApplyResources(this.btnChangeUser, "btnChangeUser");
            this.btnChangeUser.Name = "btnChangeUser";
            this.btnChangeUser.TabStop = false;
            this.btnChangeUser.Click += new System.EventHandler(this.btnChangeUser_Click);
            // 
            // tableLayoutPanel14
            // 
            resources.ApplyResources(this.tableLayoutPanel14, "tableLayoutPanel14");
            this.tableLayoutPanel14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.tableLayoutPanel14.Controls.Add(this.lnkWebsite, 0, 1);
            this.tableLayoutPanel14.Controls.Add(this.pictureBox1, 0, 0);
            this.tableLayoutPanel14.Name = "tableLayoutPanel14";
            // 
            // lnkWebsite
            // 
            this.lnkWebsite.ActiveLinkColor = System.Drawing.Color.Maroon;
            this.lnkWebsite.BackColor = System.Drawing.Color.Transparent;
            this.lnkWebsite.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lnkWebsite, "lnkWebsite");
            this.lnkWebsite.ForeColor = System.Drawing.SystemColors.Window;
            this.lnkWebsite.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.lnkWebsite.LinkColor = System.Drawing.Color.Maroon;
            this.lnkWebsite.Name = "lnkWebsite";
            this.lnkWebsite.TabStop = true;
            this.lnkWebsite.VisitedLinkColor = System.Drawing.SystemColors.WindowText;
            this.lnkWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkWebsite_LinkClicked);
            this.lnkWebsite.MouseEnter += new System.EventHandler(this.lnkWebsite_MouseEnter);
            this.lnkWebsite.MouseLeave += new System.EventHandler(this.lnkWebsite_MouseLeave);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // MainMenu1
            // 
            this.MainMenu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuOrders,
            this.mnuCustomer,
            this.mnuLang,
            this.mnuHelp});
            resources.ApplyResources(this.MainMenu1, "MainMenu1");
            this.MainMenu1.Name = "MainMenu1";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExit});
            this.mnuFile.Name = "mnuFile";
            resources.ApplyResources(this.mnuFile, "mnuFile");
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            resources.ApplyResources(this.mnuExit, "mnuExit");
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnuOrders
            // 
            this.mnuOrders.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNewOrder,
            this.menuItem35,
            this.mnuCancelOrder,
            this.mnuOrderStatus,
            this.mnuSendOrder,
            this.mnuViewOrders});
            this.mnuOrders.Name = "mnuOrders";
            resources.ApplyResources(this.mnuOrders, "mnuOrders");
            // 
            // mnuNewOrder
            // 
            this.mnuNewOrder.Name = "mnuNewOrder";
            resources.ApplyResources(this.mnuNewOrder, "mnuNewOrder");
            this.mnuNewOrder.Click += new System.EventHandler(this.mnuNewOrder_Click);
            // 
            // menuItem35
            // 
            this.menuItem35.Name = "menuItem35";
            resources.ApplyResources(this.menuItem35, "menuItem35");
            // 
            // mnuCancelOrder
            // 
            this.mnuCancelOrder.Name = "mnuCancelOrder";
            resources.ApplyResources(this.mnuCancelOrder, "mnuCancelOrder");
            this.mnuCancelOrder.Click += new System.EventHandler(this.mnuCancelOrder_Click);
            // 
            // mnuOrderStatus
            // 
            this.mnuOrderStatus.Name = "mnuOrderStatus";
            resources.ApplyResources(this.mnuOrderStatus, "mnuOrderStatus");
            this.mnuOrderStatus.Click += new System.EventHandler(this.mnuOrderStatus_Click);
            // 
            // mnuSendOrder
            // 
            this.mnuSendOrder.Name = "mnuSendOrder";
            resources.ApplyResources(this.mnuSendOrder, "mnuSendOrder");
            this.mnuSendOrder.Click += new System.EventHandler(this.mnuSendOrder_Click);
            // 
            // mnuViewOrders
            // 
            this.mnuViewOrders.Name = "mnuViewOrders";
            resources.ApplyResources(this.mnuViewOrders, "mnuViewOrders");
            this.mnuViewOrders.Click += new System.EventHandler(this.mnuViewOrders_Click);
            // 
            // mnuCustomer
            // 
            this.mnuCustomer.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAccDetails,
            this.mnuCustDetails,
            this.mnuChangePwd,
            this.mnuRelogin,
            this.menuItem36,
            this.mnuTodayOrders,
            this.mnuTodayTrades,
            this.mnuShareTrades,
            this.mnuAccStmnt,
            this.mnuOperatiionalStmnt});
            this.mnuCustomer.Name = "mnuCustomer";
            resources.ApplyResources(this.mnuCustomer, "mnuCustomer");
            // 
            // mnuAccDetails
            // 
            this.mnuAccDetails.Name = "mnuAccDetails";
            resources.ApplyResources(this.mnuAccDetails, "mnuAccDetails");
            this.mnuAccDetails.Click += new System.EventHandler(this.mnuAccDetails_Click);
            // 
            // mnuCustDetails
            // 
            this.mnuCustDetails.Name = "mnuCustDetails";
            resources.ApplyResources(this.mnuCustDetails, "mnuCustDetails");
            this.mnuCustDetails.Click += new System.EventHandler(this.mnuCustDetails_Click);
            // 
            // mnuChangePwd
            // 
            this.mnuChangePwd.Name = "mnuChangePwd";
            resources.ApplyResources(this.mnuChangePwd, "mnuChangePwd");
            this.mnuChangePwd.Click += new System.EventHandler(this.mnuChangePwd_Click);
            // 
            // mnuRelogin
            // 
            this.mnuRelogin.Name = "mnuRelogin";
            resources.ApplyResources(this.mnuRelogin, "mnuRelogin");
            this.mnuRelogin.Click += new System.EventHandler(this.mnuRelogin_Click);
            // 
            // menuItem36
            // 
            this.menuItem36.Name = "menuItem36";
            resources.ApplyResources(this.menuItem36, "menuItem36");
            // 
            // mnuTodayOrders
            // 
            this.mnuTodayOrders.Name = "mnuTodayOrders";
            resources.ApplyResources(this.mnuTodayOrders, "mnuTodayOrders");
            this.mnuTodayOrders.Click += new System.EventHandler(this.mnuTodayOrders_Click);
            // 
            // mnuTodayTrades
            // 
            this.mnuTodayTrades.Name = "mnuTodayTrades";
            resources.ApplyResources(this.mnuTodayTrades, "mnuTodayTrades");
            this.mnuTodayTrades.Click += new System.EventHandler(this.mnuTodayTrades_Click);
            // 
            // mnuShareTrades
            // 
            this.mnuShareTrades.Name = "mnuShareTrades";
            resources.ApplyResources(this.mnuShareTrades, "mnuShareTrades");
            this.mnuShareTrades.Click += new System.EventHandler(this.mnuShareTrades_Click);
            // 
            // mnuAccStmnt
            // 
            this.mnuAccStmnt.Name = "mnuAccStmnt";
            resources.ApplyResources(this.mnuAccStmnt, "mnuAccStmnt");
            this.mnuAccStmnt.Click += new System.EventHandler(this.mnuAccStmnt_Click);
            // 
            // mnuOperatiionalStmnt
            // 
            this.mnuOperatiionalStmnt.Name = "mnuOperatiionalStmnt";
            resources.ApplyResources(this.mnuOperatiionalStmnt, "mnuOperatiionalStmnt");
            this.mnuOperatiionalStmnt.Click += new System.EventHandler(this.mnuOperatiionalStmnt_Click);
            // 
            // mnuLang
            // 
            this.mnuLang.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuArabic,
            this.mnuEnglish});
            this.mnuLang.Name = "mnuLang";
            resources.ApplyResources(this.mnuLang, "mnuLang");
            // 
            // mnuArabic
            // 
            this.mnuArabic.Name = "mnuArabic";
            resources.ApplyResources(this.mnuArabic, "mnuArabic");
            this.mnuArabic.Click += new System.EventHandler(this.mnuArabic_Click);
            // 
            // mnuEnglish
            // 
            this.mnuEnglish.Name = "mnuEnglish";
            resources.ApplyResources(this.mnuEnglish, "mnuEnglish");
            this.mnuEnglish.Click += new System.EventHandler(this.mnuEnglish_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAbout});
            this.mnuHelp.Name = "mnuHelp";
            resources.ApplyResources(this.mnuHelp, "mnuHelp");
            // 
            // mnuAbout
            // 
            this.mnuAbout.Name = "mnuAbout";
            resources.ApplyResources(this.mnuAbout, "mnuAbout");
            this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenu = this.ctxNotify;
            resources.ApplyResources(this.notifyIcon1, "notifyIcon1");
            this.notifyIcon1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDown);
            // 
            // ctxNotify
            // 
            this.ctxNotify.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem17,
            this.menuItem18,
            this.menuItem19,
            this.menuItem20,
            this.menuItem21});
            // 
            // menuItem17
            // 
            this.menuItem17.Index = 0;
            resources.ApplyResources(this.menuItem17, "menuItem17");
            // 
            // menuItem18
            // 
            this.menuItem18.Index = 1;
            resources.ApplyResources(this.menuItem18, "menuItem18");
            // 
            // menuItem19
            // 
            this.menuItem19.Index = 2;
            resources.ApplyResources(this.menuItem19, "menuItem19");
            // 
            // menuItem20
            // 
            this.menuItem20.Index = 3;
            resources.ApplyResources(this.menuItem20, "menuItem20");
            // 
            // menuItem21
            // 
            this.menuItem21.Index = 4;
            resources.ApplyResources(this.menuItem21, "menuItem21");
            // 
            // tmrMarketStatus
            // 
            this.tmrMarketStatus.Interval = 4000;
            this.tmrMarketStatus.Tick += new System.EventHandler(this.tmrMarketStatus_Tick);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageList1, "imageList1");
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tmrRefreshOrders
            // 
            this.tmrRefreshOrders.Interval = 4000;
            this.tmrRefreshOrders.Tick += new System.EventHandler(this.tmrRefreshOrders_Tick);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // tmrPrices
            // 
            this.tmrPrices.Interval = 4000;
            this.tmrPrices.Tick += new System.EventHandler(this.tmrPrices_Tick);
            // 
            // xmlCompany1
            // 
            this.xmlCompany1.DataSetName = "XMLCompany";
            this.xmlCompany1.Locale = new System.Globalization.CultureInfo("en-US");
            this.xmlCompany1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(this.tableLayoutPanel1);
            Controls.Add(this.MainMenu1);
            KeyPreview = true;
            MainMenuStrip = this.MainMenu1;
            Name = "MainForm";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            Load += new System.EventHandler(this.Main_Load);
            VisibleChanged += new System.EventHandler(this.MainForm_VisibleChanged);
            KeyUp += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyUp);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.grpUserInfo.ResumeLayout(false);
            this.grpUserInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.grpMarketData.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.pnlLinks.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.pnlCompanies.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgdCompanies)).EndInit();
            this.contextMenu1.ResumeLayout(false);
            this.tblPanelNewOrderMarketAndOrdersGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stsExit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stsNewOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stsOrderStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stsSendOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stsCancelOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel6)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstOrders)).EndInit();
            this.ctxOrdersList.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstOrdersByUser)).EndInit();
            this.tblNewOrderAndDepth.ResumeLayout(false);
            this.pnlColored.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cboTriggerPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.discloseV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSharesAmount)).EndInit();
            this.tableLayoutPanel10.ResumeLayout(false);
            this.grpShareInfo.ResumeLayout(false);
            this.ctxSharesInfo.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.grpMarketDepth.ResumeLayout(false);
            this.tableLayoutPanel11.ResumeLayout(false);
            this.pnlMarketOrderSell.ResumeLayout(false);
            this.pnlMarketPriceBuy.ResumeLayout(false);
            this.pnlMarketOrderBuy.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.pnlMarketPriceSell.ResumeLayout(false);
            this.tblMaxMinOrdersGrid.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel13.ResumeLayout(false);
            this.tableLayoutPanel13.PerformLayout();
            this.tlbOperation.ResumeLayout(false);
            this.tlbOperation.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.pnlCustomerInfo.ResumeLayout(false);
            this.tableLayoutPanel14.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.MainMenu1.ResumeLayout(false);
            this.MainMenu1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xmlCompany1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

#pragma warning restore 1591
