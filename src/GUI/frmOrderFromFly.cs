/*
 * Shows a single buy or sell order for one symbol, lets the user set a share count and price,
 * keeps the value, commission and total labels current, and sends the order after a confirmation.
 * The caller passes the order type, symbol, name, price text, limits, balance and client number.
 * The constructor fills the read-only labels and chooses between a fixed and a market price. Edits
 * to quantity, price or the market-price box funnel into funCalculateOrderPrices, whose labels the
 * credit check and the confirmation text then read. funSendOrder sends one order through
 * clsOrders.SaveOrder, or a batch through SaveMultyOrders when config.strXMLSelectedNin is set,
 * then closes the form unless it stopped early.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using log4net;
using Garvevio;
using Garvevio.Common;
using Garvevio.BAL;
using Garvevio.XML;
namespace Garvevio.GUI
{
	public class frmOrderFromFly : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblPrice;
		private System.Windows.Forms.Label lblSharesAmount;
		private System.Windows.Forms.Label lblShare;
		private System.Windows.Forms.Label lblSymbol;
		private System.Windows.Forms.Label lblOrderType;
		private System.Windows.Forms.Button btnSubmit;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Label lblOrderTypeV;
		private System.Windows.Forms.Label lblShareV;
		private System.Windows.Forms.Label lblSymbeleV;
		private System.Windows.Forms.NumericUpDown cboSharesAmount;
		private System.Windows.Forms.NumericUpDown cboPrice;
		private System.Windows.Forms.Label lblPriceMarket;
		private System.Windows.Forms.CheckBox chkMarketPrise;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Supplies localized texts by key, the commission rate, the save and credit switches,
        /// login data and the batch-client flag; every send and every price calculation reads it.
        /// </summary>
        private clsConfiguration config;
        private XMLOrders ordersBag;

        

		/// <summary>
		/// The text "-----" means no balance is known and turns off the credit check in
		/// funSendOrder; any other value must parse as a decimal there.
		/// </summary>
		private string strBalance = "";
		/// <summary>
		/// Client number shown in the confirmation and sent with single orders; the batch call does
		/// not take it.
		/// </summary>
		private string strNIN = "";
		/// <summary>
		/// Passed unchanged to both save calls.
		/// </summary>
		private string _LOGIN_DATE = "";

		private System.Windows.Forms.Label lblTotalPriceV;
		private System.Windows.Forms.Label lblTotalPrice;
		private System.Windows.Forms.Label lblCommisionV;
		private System.Windows.Forms.Label lblCommission;
		private System.Windows.Forms.Label lblSharesPriceV;
		private System.Windows.Forms.Label lblSharesPrice;
		private System.Windows.Forms.Label lblLimitDown;
		private System.Windows.Forms.Label lblLimitUp;
		private System.Windows.Forms.DateTimePicker dtpExpirationDate;
		private System.Windows.Forms.Label lblExpirationDate;
		private System.Windows.Forms.ComboBox cbOrderValidity;
		private System.Windows.Forms.Label lblValidity;
        public frmOrderFromFly(string strOrderType, string strSymbyle, string strCompanyName, string strPrice, string strLimitUp, string strLimitDown, string Balance, string NIN, clsConfiguration InConfig, string LoginDate, string LimitDown, string LimitUp, XMLOrders ords)
		{
            config = InConfig;
            ordersBag = ords;

			strBalance = Balance;
			strNIN = NIN;
			_LOGIN_DATE = LoginDate;

			InitializeComponent();

			// The limit labels must be set before the market-price branch below, because checking
			// chkMarketPrise fires chkMarketPrise_CheckedChanged, which reads them and
			// recalculates.
			lblLimitUp.Text = LimitUp;
			lblLimitDown.Text = LimitDown;
			lblOrderTypeV.Text = strOrderType;
			lblSymbeleV.Text = strSymbyle;
			lblShareV.Text = strCompanyName;

			// A digit as the first or second character of strPrice (a price, or "-1") means a fixed
			// price, which locks the price box when it parses above zero; anything else switches
			// to market price.
			if (char.IsNumber(strPrice,0) || char.IsNumber(strPrice,1))
			{
				// A value such as "-1" parses to zero or less and leaves the price box editable
				// and unchanged.
				if (double.Parse(strPrice) > 0)
				{
					this.cboPrice.Text = strPrice;
					this.cboPrice.Enabled = false;
				}
			}
			else 
			{
				this.chkMarketPrise.Checked = true;
				// Disabled again here because CheckedChanged re-enables the box when either limit
				// label is empty.
				this.cboPrice.Enabled = false;
			}	

		
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOrderFromFly));
            this.btnSubmit = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblPrice = new System.Windows.Forms.Label();
            this.lblSharesAmount = new System.Windows.Forms.Label();
            this.lblShare = new System.Windows.Forms.Label();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.lblOrderType = new System.Windows.Forms.Label();
            this.lblOrderTypeV = new System.Windows.Forms.Label();
            this.lblShareV = new System.Windows.Forms.Label();
            this.lblSymbeleV = new System.Windows.Forms.Label();
            this.cboSharesAmount = new System.Windows.Forms.NumericUpDown();
            this.cboPrice = new System.Windows.Forms.NumericUpDown();
            this.lblPriceMarket = new System.Windows.Forms.Label();
            this.chkMarketPrise = new System.Windows.Forms.CheckBox();
            this.lblTotalPriceV = new System.Windows.Forms.Label();
            this.lblTotalPrice = new System.Windows.Forms.Label();
            this.lblCommisionV = new System.Windows.Forms.Label();
            this.lblCommission = new System.Windows.Forms.Label();
            this.lblSharesPriceV = new System.Windows.Forms.Label();
            this.lblSharesPrice = new System.Windows.Forms.Label();
            this.lblLimitDown = new System.Windows.Forms.Label();
            this.lblLimitUp = new System.Windows.Forms.Label();
            this.dtpExpirationDate = new System.Windows.Forms.DateTimePicker();
            this.lblExpirationDate = new System.Windows.Forms.Label();
            this.cbOrderValidity = new System.Windows.Forms.ComboBox();
            this.lblValidity = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.cboSharesAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPrice)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSubmit
            // 
            this.btnSubmit.BackColor = System.Drawing.Color.Gainsboro;
            this.btnSubmit.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnSubmit.Location = new System.Drawing.Point(118, 213);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(75, 23);
            this.btnSubmit.TabIndex = 0;
            this.btnSubmit.Text = "تـنـفـيـذ";
            this.btnSubmit.UseVisualStyleBackColor = false;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Gainsboro;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnClose.Location = new System.Drawing.Point(9, 213);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "خـروج";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblPrice
            // 
            this.lblPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblPrice.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblPrice.Location = new System.Drawing.Point(369, 119);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(96, 14);
            this.lblPrice.TabIndex = 41;
            this.lblPrice.Text = "السـعـر : ";
            // 
            // lblSharesAmount
            // 
            this.lblSharesAmount.BackColor = System.Drawing.Color.Transparent;
            this.lblSharesAmount.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblSharesAmount.Location = new System.Drawing.Point(369, 88);
            this.lblSharesAmount.Name = "lblSharesAmount";
            this.lblSharesAmount.Size = new System.Drawing.Size(96, 16);
            this.lblSharesAmount.TabIndex = 34;
            this.lblSharesAmount.Text = "عـدد الاسهـم :";
            // 
            // lblShare
            // 
            this.lblShare.BackColor = System.Drawing.Color.Transparent;
            this.lblShare.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblShare.Location = new System.Drawing.Point(369, 61);
            this.lblShare.Name = "lblShare";
            this.lblShare.Size = new System.Drawing.Size(96, 16);
            this.lblShare.TabIndex = 33;
            this.lblShare.Text = "الـسـهـم :";
            // 
            // lblSymbol
            // 
            this.lblSymbol.BackColor = System.Drawing.Color.Transparent;
            this.lblSymbol.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblSymbol.Location = new System.Drawing.Point(369, 34);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(96, 16);
            this.lblSymbol.TabIndex = 32;
            this.lblSymbol.Text = "الـرمـز :";
            // 
            // lblOrderType
            // 
            this.lblOrderType.BackColor = System.Drawing.Color.Transparent;
            this.lblOrderType.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblOrderType.Location = new System.Drawing.Point(369, 7);
            this.lblOrderType.Name = "lblOrderType";
            this.lblOrderType.Size = new System.Drawing.Size(96, 16);
            this.lblOrderType.TabIndex = 31;
            this.lblOrderType.Text = "نـوع الامـر :";
            // 
            // lblOrderTypeV
            // 
            this.lblOrderTypeV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblOrderTypeV.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblOrderTypeV.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblOrderTypeV.Location = new System.Drawing.Point(223, 7);
            this.lblOrderTypeV.Name = "lblOrderTypeV";
            this.lblOrderTypeV.Size = new System.Drawing.Size(120, 16);
            this.lblOrderTypeV.TabIndex = 43;
            this.lblOrderTypeV.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblShareV
            // 
            this.lblShareV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblShareV.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblShareV.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblShareV.Location = new System.Drawing.Point(223, 61);
            this.lblShareV.Name = "lblShareV";
            this.lblShareV.Size = new System.Drawing.Size(120, 16);
            this.lblShareV.TabIndex = 44;
            this.lblShareV.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSymbeleV
            // 
            this.lblSymbeleV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSymbeleV.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblSymbeleV.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblSymbeleV.Location = new System.Drawing.Point(223, 34);
            this.lblSymbeleV.Name = "lblSymbeleV";
            this.lblSymbeleV.Size = new System.Drawing.Size(120, 16);
            this.lblSymbeleV.TabIndex = 45;
            this.lblSymbeleV.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboSharesAmount
            // 
            this.cboSharesAmount.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cboSharesAmount.Location = new System.Drawing.Point(223, 84);
            this.cboSharesAmount.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.cboSharesAmount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.cboSharesAmount.Name = "cboSharesAmount";
            this.cboSharesAmount.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboSharesAmount.Size = new System.Drawing.Size(120, 25);
            this.cboSharesAmount.TabIndex = 46;
            this.cboSharesAmount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.cboSharesAmount.ValueChanged += new System.EventHandler(this.cboSharesAmount_ValueChanged);
            this.cboSharesAmount.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboSharesAmount_KeyPressed);
            this.cboSharesAmount.Leave += new System.EventHandler(this.cboSharesAmount_Leave);
            // 
            // cboPrice
            // 
            this.cboPrice.DecimalPlaces = 1;
            this.cboPrice.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cboPrice.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.cboPrice.Location = new System.Drawing.Point(223, 116);
            this.cboPrice.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.cboPrice.Name = "cboPrice";
            this.cboPrice.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboPrice.Size = new System.Drawing.Size(120, 25);
            this.cboPrice.TabIndex = 47;
            this.cboPrice.Visible = false;
            this.cboPrice.ValueChanged += new System.EventHandler(this.cboPrice_ValueChanged);
            this.cboPrice.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboPrice_KeyUp);
            this.cboPrice.Leave += new System.EventHandler(this.cboPrice_Leave);
            // 
            // lblPriceMarket
            // 
            this.lblPriceMarket.BackColor = System.Drawing.Color.Transparent;
            this.lblPriceMarket.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblPriceMarket.Location = new System.Drawing.Point(365, 150);
            this.lblPriceMarket.Name = "lblPriceMarket";
            this.lblPriceMarket.Size = new System.Drawing.Size(96, 16);
            this.lblPriceMarket.TabIndex = 48;
            this.lblPriceMarket.Text = "سعر السـوق :";
            // 
            // chkMarketPrise
            // 
            this.chkMarketPrise.BackColor = System.Drawing.Color.Transparent;
            this.chkMarketPrise.Enabled = false;
            this.chkMarketPrise.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.chkMarketPrise.Location = new System.Drawing.Point(239, 152);
            this.chkMarketPrise.Name = "chkMarketPrise";
            this.chkMarketPrise.Size = new System.Drawing.Size(104, 16);
            this.chkMarketPrise.TabIndex = 49;
            this.chkMarketPrise.UseVisualStyleBackColor = false;
            this.chkMarketPrise.CheckedChanged += new System.EventHandler(this.chkMarketPrise_CheckedChanged);
            // 
            // lblTotalPriceV
            // 
            this.lblTotalPriceV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTotalPriceV.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblTotalPriceV.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblTotalPriceV.Location = new System.Drawing.Point(14, 56);
            this.lblTotalPriceV.Name = "lblTotalPriceV";
            this.lblTotalPriceV.Size = new System.Drawing.Size(80, 16);
            this.lblTotalPriceV.TabIndex = 61;
            this.lblTotalPriceV.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTotalPrice
            // 
            this.lblTotalPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalPrice.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblTotalPrice.ForeColor = System.Drawing.Color.Black;
            this.lblTotalPrice.Location = new System.Drawing.Point(118, 56);
            this.lblTotalPrice.Name = "lblTotalPrice";
            this.lblTotalPrice.Size = new System.Drawing.Size(80, 16);
            this.lblTotalPrice.TabIndex = 60;
            this.lblTotalPrice.Text = "الـقـيـمـة الـكـلـيـة :";
            // 
            // lblCommisionV
            // 
            this.lblCommisionV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCommisionV.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblCommisionV.ForeColor = System.Drawing.Color.Black;
            this.lblCommisionV.Location = new System.Drawing.Point(14, 32);
            this.lblCommisionV.Name = "lblCommisionV";
            this.lblCommisionV.Size = new System.Drawing.Size(80, 16);
            this.lblCommisionV.TabIndex = 59;
            this.lblCommisionV.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCommission
            // 
            this.lblCommission.BackColor = System.Drawing.Color.Transparent;
            this.lblCommission.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblCommission.ForeColor = System.Drawing.Color.Black;
            this.lblCommission.Location = new System.Drawing.Point(118, 32);
            this.lblCommission.Name = "lblCommission";
            this.lblCommission.Size = new System.Drawing.Size(80, 16);
            this.lblCommission.TabIndex = 58;
            this.lblCommission.Text = "قـيـمـة الـعـمـولـة :";
            // 
            // lblSharesPriceV
            // 
            this.lblSharesPriceV.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblSharesPriceV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSharesPriceV.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblSharesPriceV.ForeColor = System.Drawing.Color.Black;
            this.lblSharesPriceV.Location = new System.Drawing.Point(14, 8);
            this.lblSharesPriceV.Name = "lblSharesPriceV";
            this.lblSharesPriceV.Size = new System.Drawing.Size(80, 16);
            this.lblSharesPriceV.TabIndex = 57;
            this.lblSharesPriceV.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSharesPrice
            // 
            this.lblSharesPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblSharesPrice.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblSharesPrice.ForeColor = System.Drawing.Color.Black;
            this.lblSharesPrice.Location = new System.Drawing.Point(118, 8);
            this.lblSharesPrice.Name = "lblSharesPrice";
            this.lblSharesPrice.Size = new System.Drawing.Size(80, 16);
            this.lblSharesPrice.TabIndex = 56;
            this.lblSharesPrice.Text = "سـعـر الاسـهـم :";
            // 
            // lblLimitDown
            // 
            this.lblLimitDown.BackColor = System.Drawing.Color.Transparent;
            this.lblLimitDown.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblLimitDown.ForeColor = System.Drawing.Color.Red;
            this.lblLimitDown.Location = new System.Drawing.Point(171, 119);
            this.lblLimitDown.Name = "lblLimitDown";
            this.lblLimitDown.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblLimitDown.Size = new System.Drawing.Size(40, 11);
            this.lblLimitDown.TabIndex = 63;
            this.lblLimitDown.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblLimitUp
            // 
            this.lblLimitUp.BackColor = System.Drawing.Color.Transparent;
            this.lblLimitUp.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblLimitUp.ForeColor = System.Drawing.Color.Green;
            this.lblLimitUp.Location = new System.Drawing.Point(171, 104);
            this.lblLimitUp.Name = "lblLimitUp";
            this.lblLimitUp.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblLimitUp.Size = new System.Drawing.Size(40, 16);
            this.lblLimitUp.TabIndex = 62;
            this.lblLimitUp.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // dtpExpirationDate
            // 
            this.dtpExpirationDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.dtpExpirationDate.CalendarFont = new System.Drawing.Font("Arial", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.dtpExpirationDate.CustomFormat = "yyyy-MM-dd";
            this.dtpExpirationDate.Font = new System.Drawing.Font("Arial", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(179)));
            this.dtpExpirationDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpExpirationDate.Location = new System.Drawing.Point(95, 178);
            this.dtpExpirationDate.Margin = new System.Windows.Forms.Padding(1);
            this.dtpExpirationDate.Name = "dtpExpirationDate";
            this.dtpExpirationDate.Size = new System.Drawing.Size(100, 23);
            this.dtpExpirationDate.TabIndex = 74;
            this.dtpExpirationDate.Visible = false;
            // 
            // lblExpirationDate
            // 
            this.lblExpirationDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblExpirationDate.AutoSize = true;
            this.lblExpirationDate.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblExpirationDate.Location = new System.Drawing.Point(199, 178);
            this.lblExpirationDate.Name = "lblExpirationDate";
            this.lblExpirationDate.Size = new System.Drawing.Size(46, 18);
            this.lblExpirationDate.TabIndex = 75;
            this.lblExpirationDate.Text = "التاريخ:";
            this.lblExpirationDate.Visible = false;
            // 
            // cbOrderValidity
            // 
            this.cbOrderValidity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbOrderValidity.FormattingEnabled = true;
            this.cbOrderValidity.Location = new System.Drawing.Point(251, 178);
            this.cbOrderValidity.Name = "cbOrderValidity";
            this.cbOrderValidity.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbOrderValidity.Size = new System.Drawing.Size(87, 21);
            this.cbOrderValidity.TabIndex = 73;
            // 
            // lblValidity
            // 
            this.lblValidity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblValidity.BackColor = System.Drawing.Color.Transparent;
            this.lblValidity.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblValidity.ForeColor = System.Drawing.Color.Black;
            this.lblValidity.Location = new System.Drawing.Point(363, 183);
            this.lblValidity.Name = "lblValidity";
            this.lblValidity.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblValidity.Size = new System.Drawing.Size(96, 16);
            this.lblValidity.TabIndex = 76;
            this.lblValidity.Text = "الصلاحية";
            this.lblValidity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmOrderFromFly
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(482, 326);
            this.Controls.Add(this.dtpExpirationDate);
            this.Controls.Add(this.lblExpirationDate);
            this.Controls.Add(this.cbOrderValidity);
            this.Controls.Add(this.lblValidity);
            this.Controls.Add(this.lblLimitDown);
            this.Controls.Add(this.lblLimitUp);
            this.Controls.Add(this.lblTotalPriceV);
            this.Controls.Add(this.lblTotalPrice);
            this.Controls.Add(this.lblCommisionV);
            this.Controls.Add(this.lblCommission);
            this.Controls.Add(this.lblSharesPriceV);
            this.Controls.Add(this.lblSharesPrice);
            this.Controls.Add(this.chkMarketPrise);
            this.Controls.Add(this.lblPriceMarket);
            this.Controls.Add(this.cboPrice);
            this.Controls.Add(this.cboSharesAmount);
            this.Controls.Add(this.lblSymbeleV);
            this.Controls.Add(this.lblShareV);
            this.Controls.Add(this.lblOrderTypeV);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.lblSharesAmount);
            this.Controls.Add(this.lblShare);
            this.Controls.Add(this.lblSymbol);
            this.Controls.Add(this.lblOrderType);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSubmit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmOrderFromFly";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ادخال امر";
            this.Load += new System.EventHandler(this.frmOrderFromFly_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cboSharesAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPrice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Dispose after Close also covers a form shown with ShowDialog, which Close alone does not
		/// dispose.
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
			this.Dispose();
		}

		private void frmOrderFromFly_Load(object sender, System.EventArgs e)
		{
			// Focus plus a full selection lets the user type over the default quantity of 1 at
			// once.
			cboSharesAmount.Focus();
			cboSharesAmount.Select(0,cboSharesAmount.Value.ToString().Length);
			PopulateOrderValidtyList();
			// Value starts from the server clock, but MinDate makes the next day the earliest date
			// the picker accepts.
			dtpExpirationDate.Value = MainForm.ServerDate;
			dtpExpirationDate.MinDate = MainForm.ServerDate.AddDays(1);
		} 

		/// <summary>
		/// Builds the validity choices as a name/value table; the Value column ("0", "1", "6") is
		/// what funSendOrder sends as the validity code, and the first row is the default.
		/// </summary>
		private void PopulateOrderValidtyList()
		{
			DataTable dt = new DataTable();
			dt.Columns.Add("Name");
			dt.Columns.Add("Value");
			dt.Rows.Add(dt.NewRow());
			dt.Rows.Add(dt.NewRow());
			dt.Rows.Add(dt.NewRow());
			dt.Rows[0]["Name"] = config.OutLangData("DC");
			dt.Rows[0]["Value"] = "0";
			dt.Rows[1]["Name"] = config.OutLangData("GTC");
			dt.Rows[1]["Value"] = "1";
			dt.Rows[2]["Name"] = config.OutLangData("GTD");
			dt.Rows[2]["Value"] = "6";
			cbOrderValidity.DataSource = dt;
			cbOrderValidity.DisplayMember = "Name";
			cbOrderValidity.ValueMember = "Value";
			cbOrderValidity.SelectedIndex = 0;
		}

		/// <summary>
		/// Bound to KeyUp: Enter moves to the price box when it is editable, otherwise it calls
		/// funSaveOrder, which only shows a notice; every other key recalculates.
		/// </summary>
		private void cboSharesAmount_KeyPressed(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				if (cboPrice.Enabled)
				{
					cboPrice.Focus();
					cboPrice.Select(0,(cboPrice.Value.ToString().Length + 2));
				}
				else
				{
					funSaveOrder();
				}
			}
			else
			{
				funCalculateOrderPrices();
			}
		}

		private void funSaveOrder()
		{
			MessageBox.Show("Order Going to saved");
		}

		private void btnSubmit_Click(object sender, System.EventArgs e)
		{
			funSendOrder();
		}

		private void funSendOrder()
		{
			// With saving switched off, the message is shown and the form stays open.
			if (config.strEnableSave == "False")
			{
				MessageBox.Show(config.OutLangData("MSG22"));
				return;
			}
			try
			{
				if (funCheckFields())
				{
					string strOrderType = "";
					// The label holds the caller's order type text; only the sell word maps to
					// SELL, and any other text is sent as BUY.
					if (lblOrderTypeV.Text == "بيع")
					{
						strOrderType = "SELL";					}
					else
					{
						strOrderType = "BUY";
					}

					string strMarketPrice= "";
					if (chkMarketPrise.Checked)
					{
						strMarketPrice = "Y";
					}
					else
					{
						strMarketPrice = "N";
					}

					// Credit check for buys only: a total above the balance stops the send with
					// MSG23 and leaves the form open. lblTotalPriceV must hold a number here; an
					// empty label after a failed calculation throws into the outer catch, which
					// closes the form.
					if ((config.strCredit == "true") && (strBalance != "-----" ))
					{
						if ((decimal.Parse(lblTotalPriceV.Text) > decimal.Parse(strBalance)) && (strOrderType == "BUY"))
						{
							MessageBox.Show(config.OutLangData("MSG23"));
							return;
						}
					}


					string strConfirm = "نوع الامر : " + lblOrderTypeV.Text +"\n\n";
					// With a batch client selection, the single client number is masked in the
					// confirmation.
					if(config.strXMLSelectedNin == "")
					{
						strConfirm = strConfirm + "العميل : "+ strNIN + "\n\n";
					}
					else
					{
						strConfirm = strConfirm +"العميل : -----\n\n";
					}
					strConfirm = strConfirm + "السهم : " +
						lblShareV.Text +"\n\n" ;

					strConfirm = strConfirm + "عدد الاسهم : " + 
						this.cboSharesAmount.Text +"\n\n";

					if (chkMarketPrise.Checked)
					{
						strConfirm = strConfirm + "سعر السهم : سعر السوق\n\n";
					}
					else
					{
						strConfirm = strConfirm +"سعر السهم : " + cboPrice.Text +"\n\n";
					}
				
					strConfirm = strConfirm + "قيمة الاسهم : " +	
						lblSharesPriceV.Text +"\n\n";

					strConfirm = strConfirm + "قيمة العمولة : " + 
						lblCommisionV.Text +"\n\n";

					strConfirm = strConfirm + "القيمة الكلية : " +	
						lblTotalPriceV.Text +"\n\n";

					strConfirm = strConfirm +" هل تريد الاستمرار؟  ";
					if (MessageBox.Show(strConfirm,"هل تريد الاستمرار؟",MessageBoxButtons.YesNo,
						MessageBoxIcon.Question,MessageBoxDefaultButton.Button1,
						MessageBoxOptions.RightAlign) == DialogResult.No)
					{
						// Declining returns before the Close at the end, so the form stays open
						// for edits.
						return;
					}
					else
					{
						string Result="";
						clsOrders pClsOrder = new clsOrders();
						ArrayList arlistResult = new ArrayList();
						
						
						if(config.strXMLSelectedNin == "")
						{	try				
							{
							// The price box value is sent even for market orders, and the market
							// flag travels twice: as "Y"/"N" and as "1" for market or "2"
							// otherwise.
							arlistResult =
								pClsOrder.SaveOrder(config,config.MSG_SAVE_ORDER,strOrderType,
								strNIN,this.lblSymbeleV.Text, 
								this.cboSharesAmount.Value.ToString(),
								this.cboPrice.Value.ToString(),strMarketPrice,config.strLoginID,
								config.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"].ToString(),config._VERSION_NUMBER, _LOGIN_DATE,
								cbOrderValidity.SelectedValue.ToString(),dtpExpirationDate.Value,(chkMarketPrise.Checked ? "1":"2"),"0");
							}
							catch(Exception ex)
							{
								// Only a lost connection gets its own notice. Any other failure
								// leaves arlistResult empty, and its message is the reply shown.
								if(ex.Message.ToUpper() == "CONNECTIONLOST")
								{
									MessageBox.Show(config.OutLangData("ConnectionLost"));  
								}
								else
								{
									Result = ex.Message;
								}
							}
						}
						else
						{
							try
							{
							arlistResult =
								pClsOrder.SaveMultyOrders(
								config.MSG_SAVE_MULTIPLE_ORDER,strOrderType, 
								this.lblSymbeleV.Text,
								this.cboSharesAmount.Value.ToString(),
								this.cboPrice.Value.ToString(),
								strMarketPrice,config.strLoginID,
								config.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"].ToString(),config._VERSION_NUMBER,_LOGIN_DATE,config,
					cbOrderValidity.SelectedValue.ToString(),dtpExpirationDate.Value,(chkMarketPrise.Checked ? "1":"2"),"0");							}
							catch(Exception ex)
							{
								if(ex.Message.ToUpper() == "CONNECTIONLOST")
								{
									MessageBox.Show(config.OutLangData("ConnectionLost"));  
								}
								else
								{
									Result = ex.Message;
								}
							}
							
						}
						
						// On success, the first entry of the result list is the reply text shown
						// to the user.
						if(arlistResult.Count > 0)
						{
							Result = (string)arlistResult[0];
						}	

						MessageBox.Show(Result,"ارسال الامر الى السوق",MessageBoxButtons.OK,MessageBoxIcon.Information);

						if(config.strXMLSelectedNin != "")
						{
							// For batch sends, the second entry of the result list holds the
							// per-order results shown in a separate dialog.
							frmMultyOrdersResult frmMultyOrdersResult = new frmMultyOrdersResult(config, (XMLOrders)arlistResult[1]);
							frmMultyOrdersResult.ShowDialog();
						}

					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			// Reached after a send attempt or after any exception caught above.
			this.Close();
			this.Dispose();
		}

		/// <summary>
		/// Recomputes the three summary labels. A market order is priced at the lower limit when
		/// selling and at the upper limit when buying; otherwise the price box is used. Example:
		/// price 12.5, 100 shares and rate 0.0015 give a value of 1250 and a commission of 1.875,
		/// which rounds to 1.9 and is raised to the 30 minimum, so the total is 1280 for a buy or
		/// 1220 for a sell.
		/// </summary>
		private void funCalculateOrderPrices()
		{			
			try
			{
				decimal decimalPrice;
				if (this.chkMarketPrise.Checked)
				{
					if (this.lblOrderTypeV.Text == "بيع")
					{
						decimalPrice = decimal.Parse(this.lblLimitDown.Text);
					}
					else
					{
						decimalPrice = decimal.Parse(this.lblLimitUp.Text);
					}

				}
				else
				{
					decimalPrice = this.cboPrice.Value;
				}

				// Math.Round on a decimal to one place rounds half to even, so 12.25 becomes 12.2.
				lblSharesPriceV.Text = Math.Round((decimalPrice * this.cboSharesAmount.Value),1).ToString();

				lblCommisionV.Text = Math.Round((decimalPrice * this.cboSharesAmount.Value * decimal.Parse(config.strComession)),1).ToString();
				// The minimum commission of 30 is applied after rounding.
				if (double.Parse(lblCommisionV.Text) < 30)
				{
					lblCommisionV.Text = "30";
				}

				if (this.lblOrderTypeV.Text == "بيع")
				{
					// The sell total is the value less commission, so a value of 20 gives 20 - 30
					// = -10.
					lblTotalPriceV.Text = Math.Round((double.Parse(lblSharesPriceV.Text) - double.Parse(lblCommisionV.Text)),1).ToString();
				}
				else
				{
					lblTotalPriceV.Text = Math.Round((double.Parse(lblSharesPriceV.Text) + double.Parse(lblCommisionV.Text)),1).ToString();
				}
			}	
			catch
			{
				// Any parse error clears all three labels.
				lblSharesPriceV.Text = "";
				lblCommisionV.Text = "";
				lblTotalPriceV.Text = "";
			}
		}

		private bool funCheckFields()
		{

			bool retValue = true;
			return retValue;
		}

		private void chkMarketPrise_CheckedChanged(object sender, System.EventArgs e)
		{
			// The price box is locked only for a market order with both limits known, since the
			// calculation then takes its price from a limit label.
			if (this.chkMarketPrise.Checked && this.lblLimitDown.Text != "" && this.lblLimitUp.Text != "")
			{
				cboPrice.Enabled = false;
			}
			else
			{
				cboPrice.Enabled = true;
			}
			funCalculateOrderPrices();

		}

		private void cboSharesAmount_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Recalculates only when the value prints as a whole number; any failure is
				// ignored.
				long.Parse(cboSharesAmount.Value.ToString());
				funCalculateOrderPrices();

			}
			catch{}
		}

		private void cboPrice_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				funCalculateOrderPrices();
			}
			catch{}
		}

		/// <summary>
		/// Recalculates once more as focus moves on, so the labels match the final entry.
		/// </summary>
		private void cboPrice_Leave(object sender, System.EventArgs e)
		{
			funCalculateOrderPrices();
		}

		private void cboSharesAmount_Leave(object sender, System.EventArgs e)
		{
			funCalculateOrderPrices();
		}

		/// <summary>
		/// Enter moves focus to the market-price box only when it is enabled; the designer creates
		/// it disabled.
		/// </summary>
		private void cboPrice_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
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
	}
}
