/*
 * Shows a summary of one order that will be placed for several clients at once and, once the user
 * confirms, saves it through clsOrders.SaveMultyOrders. The constructor stores the order details,
 * which all arrive as strings, in fields and fills the value labels. The Load handler fills the
 * client list from the configuration's selected-name and selected-number strings. Continue sends
 * the stored fields together with login data from the configuration, keeps element 1 of the
 * returned array in ordersResult, and closes the form. Cancel only closes it.
 */
#region Using Directives
using System;
using System.Windows.Forms;
using System.Drawing;
using Garvevio.Common;
using Garvevio.BAL;
#endregion
namespace Garvevio.GUI
{
    /// <summary>
    /// <para>Form name : frmMultyConfirm.cs ،</para> 
    /// </summary>
    public class frmMultyConfirm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblSharesAmount;
        private System.Windows.Forms.Label lblShare;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.Label lblSharesPrice;
        private System.Windows.Forms.Label lblTotalPrice;
        private System.Windows.Forms.Label lblCommission;
        private System.Windows.Forms.Label lblOrderType;
        private System.Windows.Forms.Label lblTotalPriceV;
        private System.Windows.Forms.Label lblCommisionV;
        private System.Windows.Forms.Label lblSharesPriceV;
        private System.Windows.Forms.Label lblSymbeleV;
        private System.Windows.Forms.Label lblShareV;
        private System.Windows.Forms.Label lblOrderTypeV;
        private System.Windows.Forms.ListView lstOrder;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.Button btnContinue;
        private System.Windows.Forms.Button btnCancel;
        private System.ComponentModel.Container components;
        private clsConfiguration config;
        private System.Windows.Forms.Label lblSharesAmmV;
        private System.Windows.Forms.Label lblSharePriceV;
        private System.Windows.Forms.Label lblSharePrice;
        private string strType = "";
        private string strCom = "";
        private string strTot = "";
        private string SharesPrice = "";
        private string strSym = "";
        private string srShare = "";
        private string strCount = "";
        /// <summary>
        /// These defaults are always overwritten by the constructor. The values are passed
        /// unchanged to SaveMultyOrders.
        /// </summary>
        private string strFixType40 = "2";
        private string strStopPrice99 = "0";
        private string strOrderValidty = "";
        private DateTime dtExpirationDate;
        private string strSharePrice = "";
        private string strMKPrice = "";
        public string strReturn = "";
        // The per-client results of the save, for the result window.
        public XML.XMLOrders ordersResult = new XML.XMLOrders();
        private string _LOGIN_DATE = "";
        private System.Windows.Forms.Label lblValidity;
        private System.Windows.Forms.Label lblValidityValue;
        private System.Windows.Forms.Label lblExpirationDateValue;
        private System.Windows.Forms.Label lblExpirationDate;

        public frmMultyConfirm(clsConfiguration InConfig, string InstrType, string InstrTot, string InstrCom
            , string InSharesPrice, string InstrSym, string InsrShare, string InstrCount, string InstrSharePrice
            , string instrMKPrice, string in_LOGIN_DATE, string OrderValidty, DateTime ExpirationDate, string fixType, string stopPrice)
        {
            // Must run first, because it creates every control that SetLanguage and the label
            // assignments below write to.
            InitializeComponent();

            config = InConfig;

            // Replaces the designer's Arabic captions only when a non-default language is
            // selected. The value labels are filled afterwards, so the order of these steps does
            // not affect them.
            SetLanguage();

            strType = InstrType;
            strCom = InstrCom;
            strTot = InstrTot;
            SharesPrice = InSharesPrice;
            strSym = InstrSym;
            srShare = InsrShare;
            strCount = InstrCount;
            strFixType40 = fixType;
            strStopPrice99 = stopPrice;
            strSharePrice = InstrSharePrice;
            strMKPrice = instrMKPrice;
            this._LOGIN_DATE = in_LOGIN_DATE;
            strOrderValidty = OrderValidty;
            dtExpirationDate = ExpirationDate;

            lblOrderTypeV.Text = InstrType;
            lblSymbeleV.Text = InstrSym;
            lblShareV.Text = InsrShare;

            // Only the exact value "N" shows the entered share price. Any other value, including
            // an empty string, shows the localized market-price text.
            if (strMKPrice == "N")
            {
                lblSharePriceV.Text = InstrSharePrice;
            }
            else
            {
                lblSharePriceV.Text = config.OutLangData("lblMarketPrice");
            }

            // A count of "-1" shows the localized text stored under btnButAllAmount instead of a
            // number, and it blanks the price, commission and total labels. Any other count shows
            // all four values as they were passed in.
            if (strCount == "-1")
            {
                lblSharesAmmV.Text = config.OutLangData("btnButAllAmount");
                lblSharesPriceV.Text = "";
                lblCommisionV.Text = "";
                lblTotalPriceV.Text = "";
            }
            else
            {
                lblSharesAmmV.Text = InstrCount;
                lblSharesPriceV.Text = InSharesPrice;
                lblCommisionV.Text = InstrCom;
                lblTotalPriceV.Text = InstrTot;
            }

            // Only the codes "0", "1" and "6" set a validity caption. Any other code leaves the
            // label empty.
            switch (strOrderValidty)
            {
                case "0":
                    this.lblValidityValue.Text = config.OutLangData("DC");
                    break;
                case "1":
                    this.lblValidityValue.Text = config.OutLangData("GTC");
                    break;
                case "6":
                    this.lblValidityValue.Text = config.OutLangData("GTD");
                    break;
                default:
                    break;
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components is not set in InitializeComponent, so this check guards against
                // disposing a null container.
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMultyConfirm));
            this.lblSharesAmount = new System.Windows.Forms.Label();
            this.lblShare = new System.Windows.Forms.Label();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.lblSharesPrice = new System.Windows.Forms.Label();
            this.lblTotalPrice = new System.Windows.Forms.Label();
            this.lblCommission = new System.Windows.Forms.Label();
            this.lblOrderType = new System.Windows.Forms.Label();
            this.lblTotalPriceV = new System.Windows.Forms.Label();
            this.lblCommisionV = new System.Windows.Forms.Label();
            this.lblSharesPriceV = new System.Windows.Forms.Label();
            this.lblSharesAmmV = new System.Windows.Forms.Label();
            this.lblSymbeleV = new System.Windows.Forms.Label();
            this.lblShareV = new System.Windows.Forms.Label();
            this.lblOrderTypeV = new System.Windows.Forms.Label();
            this.lstOrder = new System.Windows.Forms.ListView();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.btnContinue = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblSharePriceV = new System.Windows.Forms.Label();
            this.lblSharePrice = new System.Windows.Forms.Label();
            this.lblValidity = new System.Windows.Forms.Label();
            this.lblValidityValue = new System.Windows.Forms.Label();
            this.lblExpirationDateValue = new System.Windows.Forms.Label();
            this.lblExpirationDate = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblSharesAmount
            // 
            this.lblSharesAmount.Anchor = ((AnchorStyles)(AnchorStyles.Top));
            this.lblSharesAmount.BackColor = System.Drawing.Color.Transparent;
            this.lblSharesAmount.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 178);
            this.lblSharesAmount.ForeColor = System.Drawing.Color.Black;
            this.lblSharesAmount.Location = new System.Drawing.Point(552, 60);
            this.lblSharesAmount.Name = "lblSharesAmount";
            this.lblSharesAmount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblSharesAmount.Size = new System.Drawing.Size(80, 16);
            this.lblSharesAmount.TabIndex = 57;
            this.lblSharesAmount.Text = "عـدد الاسهـم :";
            // 
            // lblShare
            // 
            this.lblShare.Anchor = ((AnchorStyles)(AnchorStyles.Top));
            this.lblShare.BackColor = System.Drawing.Color.Transparent;
            this.lblShare.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 178);
            this.lblShare.ForeColor = System.Drawing.Color.Black;
            this.lblShare.Location = new System.Drawing.Point(376, 36);
            this.lblShare.Name = "lblShare";
            this.lblShare.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblShare.Size = new System.Drawing.Size(80, 16);
            this.lblShare.TabIndex = 56;
            this.lblShare.Text = "الـسـهـم :";
            // 
            // lblSymbol
            // 
            this.lblSymbol.Anchor = ((AnchorStyles)(AnchorStyles.Top));
            this.lblSymbol.BackColor = System.Drawing.Color.Transparent;
            this.lblSymbol.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 178);
            this.lblSymbol.ForeColor = System.Drawing.Color.Black;
            this.lblSymbol.Location = new System.Drawing.Point(376, 12);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblSymbol.Size = new System.Drawing.Size(80, 16);
            this.lblSymbol.TabIndex = 55;
            this.lblSymbol.Text = "الـرمـز :";
            // 
            // lblSharesPrice
            // 
            this.lblSharesPrice.Anchor = ((AnchorStyles)(AnchorStyles.Top));
            this.lblSharesPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblSharesPrice.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 178);
            this.lblSharesPrice.ForeColor = System.Drawing.Color.Black;
            this.lblSharesPrice.Location = new System.Drawing.Point(100, 12);
            this.lblSharesPrice.Name = "lblSharesPrice";
            this.lblSharesPrice.Size = new System.Drawing.Size(104, 16);
            this.lblSharesPrice.TabIndex = 59;
            this.lblSharesPrice.Text = "سعـر الاسـهـم :";
            this.lblSharesPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTotalPrice
            // 
            this.lblTotalPrice.Anchor = ((AnchorStyles)(AnchorStyles.Top));
            this.lblTotalPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalPrice.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 178);
            this.lblTotalPrice.ForeColor = System.Drawing.Color.Black;
            this.lblTotalPrice.Location = new System.Drawing.Point(100, 60);
            this.lblTotalPrice.Name = "lblTotalPrice";
            this.lblTotalPrice.Size = new System.Drawing.Size(104, 16);
            this.lblTotalPrice.TabIndex = 62;
            this.lblTotalPrice.Text = "الـقـيـمـة الـكـلـيـة :";
            this.lblTotalPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCommission
            // 
            this.lblCommission.Anchor = ((AnchorStyles)(AnchorStyles.Top));
            this.lblCommission.BackColor = System.Drawing.Color.Transparent;
            this.lblCommission.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 178);
            this.lblCommission.ForeColor = System.Drawing.Color.Black;
            this.lblCommission.Location = new System.Drawing.Point(100, 36);
            this.lblCommission.Name = "lblCommission";
            this.lblCommission.Size = new System.Drawing.Size(104, 16);
            this.lblCommission.TabIndex = 61;
            this.lblCommission.Text = "قـيـمـة الـعـمـولـة :";
            this.lblCommission.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOrderType
            // 
            this.lblOrderType.Anchor = ((AnchorStyles)(AnchorStyles.Top));
            this.lblOrderType.BackColor = System.Drawing.Color.Transparent;
            this.lblOrderType.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 178);
            this.lblOrderType.ForeColor = System.Drawing.Color.Black;
            this.lblOrderType.Location = new System.Drawing.Point(548, 12);
            this.lblOrderType.Name = "lblOrderType";
            this.lblOrderType.Size = new System.Drawing.Size(84, 16);
            this.lblOrderType.TabIndex = 54;
            this.lblOrderType.Text = "نـوع الامـر :";
            // 
            // lblTotalPriceV
            // 
            this.lblTotalPriceV.Anchor = ((AnchorStyles)(AnchorStyles.Top));
            this.lblTotalPriceV.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalPriceV.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            this.lblTotalPriceV.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblTotalPriceV.Location = new System.Drawing.Point(13, 60);
            this.lblTotalPriceV.Name = "lblTotalPriceV";
            this.lblTotalPriceV.Size = new System.Drawing.Size(80, 16);
            this.lblTotalPriceV.TabIndex = 65;
            this.lblTotalPriceV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCommisionV
            // 
            this.lblCommisionV.Anchor = ((AnchorStyles)(AnchorStyles.Top));
            this.lblCommisionV.BackColor = System.Drawing.Color.Transparent;
            this.lblCommisionV.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            this.lblCommisionV.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblCommisionV.Location = new System.Drawing.Point(13, 36);
            this.lblCommisionV.Name = "lblCommisionV";
            this.lblCommisionV.Size = new System.Drawing.Size(80, 16);
            this.lblCommisionV.TabIndex = 64;
            this.lblCommisionV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSharesPriceV
            // 
            this.lblSharesPriceV.Anchor = ((AnchorStyles)(AnchorStyles.Top));
            this.lblSharesPriceV.BackColor = System.Drawing.Color.Transparent;
            this.lblSharesPriceV.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            this.lblSharesPriceV.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblSharesPriceV.Location = new System.Drawing.Point(13, 12);
            this.lblSharesPriceV.Name = "lblSharesPriceV";
            this.lblSharesPriceV.Size = new System.Drawing.Size(80, 16);
            this.lblSharesPriceV.TabIndex = 63;
            this.lblSharesPriceV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSharesAmmV
            // 
            this.lblSharesAmmV.Anchor = ((AnchorStyles)(AnchorStyles.Top));
            this.lblSharesAmmV.BackColor = System.Drawing.Color.Transparent;
            this.lblSharesAmmV.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            this.lblSharesAmmV.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblSharesAmmV.Location = new System.Drawing.Point(450, 60);
            this.lblSharesAmmV.Name = "lblSharesAmmV";
            this.lblSharesAmmV.Size = new System.Drawing.Size(90, 16);
            this.lblSharesAmmV.TabIndex = 68;
            this.lblSharesAmmV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSymbeleV
            // 
            this.lblSymbeleV.Anchor = ((AnchorStyles)(AnchorStyles.Top));
            this.lblSymbeleV.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            this.lblSymbeleV.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblSymbeleV.Location = new System.Drawing.Point(212, 12);
            this.lblSymbeleV.Name = "lblSymbeleV";
            this.lblSymbeleV.Size = new System.Drawing.Size(152, 16);
            this.lblSymbeleV.TabIndex = 71;
            this.lblSymbeleV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblShareV
            // 
            this.lblShareV.Anchor = ((AnchorStyles)(AnchorStyles.Top));
            this.lblShareV.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            this.lblShareV.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblShareV.Location = new System.Drawing.Point(212, 36);
            this.lblShareV.Name = "lblShareV";
            this.lblShareV.Size = new System.Drawing.Size(152, 16);
            this.lblShareV.TabIndex = 70;
            this.lblShareV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOrderTypeV
            // 
            this.lblOrderTypeV.Anchor = ((AnchorStyles)(AnchorStyles.Top));
            this.lblOrderTypeV.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            this.lblOrderTypeV.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblOrderTypeV.Location = new System.Drawing.Point(471, 12);
            this.lblOrderTypeV.Name = "lblOrderTypeV";
            this.lblOrderTypeV.Size = new System.Drawing.Size(72, 16);
            this.lblOrderTypeV.TabIndex = 69;
            this.lblOrderTypeV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lstOrder
            // 
            this.lstOrder.Alignment = System.Windows.Forms.ListViewAlignment.Default;
            this.lstOrder.AllowColumnReorder = true;
            this.lstOrder.Anchor = ((AnchorStyles)(AnchorStyles.Top));
            this.lstOrder.AutoArrange = false;
            this.lstOrder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstOrder.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader13});
            this.lstOrder.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            this.lstOrder.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lstOrder.FullRowSelect = true;
            this.lstOrder.GridLines = true;
            this.lstOrder.Location = new System.Drawing.Point(208, 135);
            this.lstOrder.MultiSelect = false;
            this.lstOrder.Name = "lstOrder";
            this.lstOrder.Size = new System.Drawing.Size(360, 224);
            this.lstOrder.TabIndex = 72;
            this.lstOrder.UseCompatibleStateImageBehavior = false;
            this.lstOrder.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader11
            // 
            this.columnHeader11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader11.Width = 0;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "اسم الـمـساهـم";
            this.columnHeader12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader12.Width = 240;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "رقـم الـمساهـم";
            this.columnHeader13.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader13.Width = 100;
            // 
            // btnContinue
            // 
            this.btnContinue.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 178);
            this.btnContinue.Location = new System.Drawing.Point(96, 336);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(75, 23);
            this.btnContinue.TabIndex = 73;
            this.btnContinue.Text = "الاستمرار";
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 178);
            this.btnCancel.Location = new System.Drawing.Point(10, 336);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 74;
            this.btnCancel.Text = "خـروج";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblSharePriceV
            // 
            this.lblSharePriceV.Anchor = ((AnchorStyles)(AnchorStyles.Top));
            this.lblSharePriceV.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            this.lblSharePriceV.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblSharePriceV.Location = new System.Drawing.Point(471, 36);
            this.lblSharePriceV.Name = "lblSharePriceV";
            this.lblSharePriceV.Size = new System.Drawing.Size(72, 16);
            this.lblSharePriceV.TabIndex = 76;
            this.lblSharePriceV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSharePrice
            // 
            this.lblSharePrice.Anchor = ((AnchorStyles)(AnchorStyles.Top));
            this.lblSharePrice.BackColor = System.Drawing.Color.Transparent;
            this.lblSharePrice.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 178);
            this.lblSharePrice.ForeColor = System.Drawing.Color.Black;
            this.lblSharePrice.Location = new System.Drawing.Point(548, 36);
            this.lblSharePrice.Name = "lblSharePrice";
            this.lblSharePrice.Size = new System.Drawing.Size(84, 16);
            this.lblSharePrice.TabIndex = 75;
            this.lblSharePrice.Text = "سعـر الـسـهـم :";
            // 
            // lblValidity
            // 
            this.lblValidity.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblValidity.BackColor = System.Drawing.Color.Transparent;
            this.lblValidity.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 178);
            this.lblValidity.ForeColor = System.Drawing.Color.Black;
            this.lblValidity.Location = new System.Drawing.Point(536, 91);
            this.lblValidity.Name = "lblValidity";
            this.lblValidity.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblValidity.Size = new System.Drawing.Size(96, 16);
            this.lblValidity.TabIndex = 77;
            this.lblValidity.Text = "الصلاحية:";
            this.lblValidity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblValidityValue
            // 
            this.lblValidityValue.Anchor = ((AnchorStyles)(AnchorStyles.Top));
            this.lblValidityValue.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            this.lblValidityValue.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblValidityValue.Location = new System.Drawing.Point(393, 90);
            this.lblValidityValue.Name = "lblValidityValue";
            this.lblValidityValue.Size = new System.Drawing.Size(122, 16);
            this.lblValidityValue.TabIndex = 78;
            this.lblValidityValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblExpirationDateValue
            // 
            this.lblExpirationDateValue.Anchor = ((AnchorStyles)(AnchorStyles.Top));
            this.lblExpirationDateValue.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            this.lblExpirationDateValue.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblExpirationDateValue.Location = new System.Drawing.Point(164, 90);
            this.lblExpirationDateValue.Name = "lblExpirationDateValue";
            this.lblExpirationDateValue.Size = new System.Drawing.Size(108, 16);
            this.lblExpirationDateValue.TabIndex = 80;
            this.lblExpirationDateValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblExpirationDate
            // 
            this.lblExpirationDate.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblExpirationDate.BackColor = System.Drawing.Color.Transparent;
            this.lblExpirationDate.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 178);
            this.lblExpirationDate.ForeColor = System.Drawing.Color.Black;
            this.lblExpirationDate.Location = new System.Drawing.Point(293, 90);
            this.lblExpirationDate.Name = "lblExpirationDate";
            this.lblExpirationDate.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblExpirationDate.Size = new System.Drawing.Size(80, 16);
            this.lblExpirationDate.TabIndex = 79;
            this.lblExpirationDate.Text = "التاريخ:";
            this.lblExpirationDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmMultyConfirm
            // 
            this.AcceptButton = this.btnContinue;
            this.AutoScaleBaseSize = new System.Drawing.Size(8, 18);
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(658, 374);
            this.Controls.Add(this.lblExpirationDateValue);
            this.Controls.Add(this.lblExpirationDate);
            this.Controls.Add(this.lblValidityValue);
            this.Controls.Add(this.lblValidity);
            this.Controls.Add(this.lblSharePriceV);
            this.Controls.Add(this.lblSharePrice);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnContinue);
            this.Controls.Add(this.lstOrder);
            this.Controls.Add(this.lblSymbeleV);
            this.Controls.Add(this.lblShareV);
            this.Controls.Add(this.lblOrderTypeV);
            this.Controls.Add(this.lblSharesAmmV);
            this.Controls.Add(this.lblTotalPriceV);
            this.Controls.Add(this.lblCommisionV);
            this.Controls.Add(this.lblSharesPriceV);
            this.Controls.Add(this.lblSharesAmount);
            this.Controls.Add(this.lblShare);
            this.Controls.Add(this.lblSymbol);
            this.Controls.Add(this.lblSharesPrice);
            this.Controls.Add(this.lblTotalPrice);
            this.Controls.Add(this.lblCommission);
            this.Controls.Add(this.lblOrderType);
            this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 178);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMultyConfirm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تاكيد عملية ادخال امر مجمع";
            this.Load += new System.EventHandler(this.frmMultyConfirm_Load);
            this.ResumeLayout(false);

        }
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Closes without saving, so ordersResult stays as the empty XMLOrders created by its
            // initializer.
            this.Close();
            this.Dispose();
        }
        private void frmMultyConfirm_Load(object sender, System.EventArgs e)
        {
            // Turns the tagged lists into ';'-separated lists. For example,
            // "<NAME>A</NAME><NAME>B</NAME>" becomes "A;B;", which splits into "A", "B" and "", so
            // the loop runs three times. The NIN string must split into at least as many parts as
            // the name string, or indexing it throws.
            String strNames = config.strXMLSelectedName.Replace("<NAME>", "");
            strNames = strNames.Replace("</NAME>", ";");
            String strNins = config.strXMLSelectedNin.Replace("<NIN>", "");
            strNins = strNins.Replace("</NIN>", ";");

            // Split is recomputed on every pass. The counter is a short, so the loop stays valid
            // only while the list has fewer than 32768 parts.
            for (short iCounter = 0; iCounter < strNames.Split(';').Length; iCounter++)
            {
                // The first column has zero width, so its text is left empty; the name and the
                // client number go into the two visible subitems.
                ListViewItem lstTmp = new ListViewItem("");
                lstTmp.SubItems.Add(strNames.Split(';')[iCounter]);
                lstTmp.SubItems.Add(strNins.Split(';')[iCounter]);
                lstOrder.Items.Add(lstTmp);
            }
        }
        private void SetLanguage()
        {
            // A language value of 0 or less keeps the Arabic texts set in InitializeComponent.
            if (config.CurrentLanguage > 0)
            {
                lblOrderType.Text = config.OutLangData("lblOrderType");
                lblSharePrice.Text = config.OutLangData("lblSharePrice");
                lblSymbol.Text = config.OutLangData("lblSymbol");
                lblShare.Text = config.OutLangData("lblShare");
                lblSharesAmount.Text = config.OutLangData("lblSharesAmount");
                lblSharesPrice.Text = config.OutLangData("lblSharesPrice");
                lblCommission.Text = config.OutLangData("lblCommission");
                lblTotalPrice.Text = config.OutLangData("lblTotalPrice");
                columnHeader12.Text = config.OutLangData("ConColumnHeader12");
                columnHeader13.Text = config.OutLangData("ConColumnHeader13");
                lblValidity.Text = config.OutLangData("lblValidity");
                lblExpirationDate.Text = config.OutLangData("lblValidityDate");
                btnContinue.Text = config.OutLangData("btnContinue");
                btnCancel.Text = config.OutLangData("btnClose");
                this.Text = config.OutLangData("frmMultyConfirm");
            }
        }

        private void btnContinue_Click(object sender, System.EventArgs e)
        {
            // The wait cursor stays on while the save call blocks the UI thread.
            Cursor = Cursors.WaitCursor;
            //add order in a multy order
            clsOrders objTmpOrd = new clsOrders();
            try
            {
                // InvestorType is read from the first row of the LogResponse table, so that table
                // must hold at least one row or an exception is thrown and reported below. Only
                // element 1 of the returned array is kept, cast to XMLOrders.
                ordersResult = (XML.XMLOrders)objTmpOrd.SaveMultyOrders(
                      config.MSG_SAVE_MULTIPLE_ORDER
                    , strType
                    , strSym
                    , strCount
                    , strSharePrice
                    , strMKPrice
                    , config.strLoginID
                    , config.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"].ToString()
                    , config._VERSION_NUMBER
                    , _LOGIN_DATE
                    , config
                    , strOrderValidty
                    , dtExpirationDate
                    , strFixType40
                    , strStopPrice99)[1];
            }
            catch (System.Exception ex)
            {
                // A CONNECTIONLOST message, compared case-insensitively, is shown as the localized
                // connection-lost text. Any other exception shows its own message.
                if (ex.Message.ToUpper() == "CONNECTIONLOST")
                {
                    // The branch depends only on the exception message, so any exception type
                    // carrying that text is handled the same way.
                    MessageBox.Show(config.OutLangData("ConnectionLost"));
                }
                else
                {
                    MessageBox.Show(ex.Message);
                }
            }
            // Runs whether or not the save threw. After a failure, ordersResult keeps its previous
            // value.
            this.Close();
            this.Dispose();
            Cursor = Cursors.Default;
        }
    }
}
