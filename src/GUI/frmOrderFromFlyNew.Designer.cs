namespace Garvevio.GUI
{
    partial class frmOrderFromFlyNew
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOrderFromFlyNew));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblValidity = new System.Windows.Forms.Label();
            this.lblSharesAmount = new System.Windows.Forms.Label();
            this.lblPriceMarket = new System.Windows.Forms.Label();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.lblOrderType = new System.Windows.Forms.Label();
            this.lblShare = new System.Windows.Forms.Label();
            this.lblSymbeleV = new System.Windows.Forms.Label();
            this.lblShareV = new System.Windows.Forms.Label();
            this.lblOrderTypeV = new System.Windows.Forms.Label();
            this.cboSharesAmount = new System.Windows.Forms.NumericUpDown();
            this.lblSharesPrice = new System.Windows.Forms.Label();
            this.lblCommission = new System.Windows.Forms.Label();
            this.lblTotalPrice = new System.Windows.Forms.Label();
            this.lblCommisionV = new System.Windows.Forms.Label();
            this.lblTotalPriceV = new System.Windows.Forms.Label();
            this.lblSharesPriceV = new System.Windows.Forms.Label();
            this.cboPrice = new System.Windows.Forms.NumericUpDown();
            this.chkMarketPrise = new System.Windows.Forms.CheckBox();
            this.cbOrderValidity = new System.Windows.Forms.ComboBox();
            this.lblExpirationDate = new System.Windows.Forms.Label();
            this.dtpExpirationDate = new System.Windows.Forms.DateTimePicker();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblLimitDown = new System.Windows.Forms.Label();
            this.lblLimitUp = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboSharesAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPrice)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblValidity, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblSharesAmount, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblPriceMarket, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblSymbol, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblPrice, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblOrderType, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblShare, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblSymbeleV, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblShareV, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblOrderTypeV, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.cboSharesAmount, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblSharesPrice, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblCommission, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblTotalPrice, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblCommisionV, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblTotalPriceV, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblSharesPriceV, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.cboPrice, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.chkMarketPrise, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.cbOrderValidity, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblExpirationDate, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.dtpExpirationDate, 3, 6);
            this.tableLayoutPanel1.Controls.Add(this.btnSubmit, 3, 7);
            this.tableLayoutPanel1.Controls.Add(this.btnClose, 4, 7);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 3, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblValidity
            // 
            resources.ApplyResources(this.lblValidity, "lblValidity");
            this.lblValidity.BackColor = System.Drawing.Color.Transparent;
            this.lblValidity.ForeColor = System.Drawing.Color.Black;
            this.lblValidity.Name = "lblValidity";
            // 
            // lblSharesAmount
            // 
            resources.ApplyResources(this.lblSharesAmount, "lblSharesAmount");
            this.lblSharesAmount.BackColor = System.Drawing.Color.Transparent;
            this.lblSharesAmount.Name = "lblSharesAmount";
            // 
            // lblPriceMarket
            // 
            resources.ApplyResources(this.lblPriceMarket, "lblPriceMarket");
            this.lblPriceMarket.BackColor = System.Drawing.Color.Transparent;
            this.lblPriceMarket.Name = "lblPriceMarket";
            // 
            // lblSymbol
            // 
            resources.ApplyResources(this.lblSymbol, "lblSymbol");
            this.lblSymbol.BackColor = System.Drawing.Color.Transparent;
            this.lblSymbol.Name = "lblSymbol";
            // 
            // lblPrice
            // 
            resources.ApplyResources(this.lblPrice, "lblPrice");
            this.lblPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblPrice.Name = "lblPrice";
            // 
            // lblOrderType
            // 
            resources.ApplyResources(this.lblOrderType, "lblOrderType");
            this.lblOrderType.BackColor = System.Drawing.Color.Transparent;
            this.lblOrderType.Name = "lblOrderType";
            // 
            // lblShare
            // 
            resources.ApplyResources(this.lblShare, "lblShare");
            this.lblShare.BackColor = System.Drawing.Color.Transparent;
            this.lblShare.Name = "lblShare";
            // 
            // lblSymbeleV
            // 
            resources.ApplyResources(this.lblSymbeleV, "lblSymbeleV");
            this.lblSymbeleV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tableLayoutPanel1.SetColumnSpan(this.lblSymbeleV, 2);
            this.lblSymbeleV.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblSymbeleV.Name = "lblSymbeleV";
            // 
            // lblShareV
            // 
            resources.ApplyResources(this.lblShareV, "lblShareV");
            this.lblShareV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tableLayoutPanel1.SetColumnSpan(this.lblShareV, 2);
            this.lblShareV.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblShareV.Name = "lblShareV";
            // 
            // lblOrderTypeV
            // 
            resources.ApplyResources(this.lblOrderTypeV, "lblOrderTypeV");
            this.lblOrderTypeV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tableLayoutPanel1.SetColumnSpan(this.lblOrderTypeV, 2);
            this.lblOrderTypeV.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblOrderTypeV.Name = "lblOrderTypeV";
            // 
            // cboSharesAmount
            // 
            resources.ApplyResources(this.cboSharesAmount, "cboSharesAmount");
            this.tableLayoutPanel1.SetColumnSpan(this.cboSharesAmount, 2);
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
            this.cboSharesAmount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.cboSharesAmount.ValueChanged += new System.EventHandler(this.cboSharesAmount_ValueChanged);
            this.cboSharesAmount.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboSharesAmount_KeyUp);
            this.cboSharesAmount.Leave += new System.EventHandler(this.cboSharesAmount_Leave);
            // 
            // lblSharesPrice
            // 
            resources.ApplyResources(this.lblSharesPrice, "lblSharesPrice");
            this.lblSharesPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblSharesPrice.ForeColor = System.Drawing.Color.Black;
            this.lblSharesPrice.Name = "lblSharesPrice";
            // 
            // lblCommission
            // 
            resources.ApplyResources(this.lblCommission, "lblCommission");
            this.lblCommission.BackColor = System.Drawing.Color.Transparent;
            this.lblCommission.ForeColor = System.Drawing.Color.Black;
            this.lblCommission.Name = "lblCommission";
            // 
            // lblTotalPrice
            // 
            resources.ApplyResources(this.lblTotalPrice, "lblTotalPrice");
            this.lblTotalPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalPrice.ForeColor = System.Drawing.Color.Black;
            this.lblTotalPrice.Name = "lblTotalPrice";
            // 
            // lblCommisionV
            // 
            resources.ApplyResources(this.lblCommisionV, "lblCommisionV");
            this.lblCommisionV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCommisionV.ForeColor = System.Drawing.Color.Black;
            this.lblCommisionV.Name = "lblCommisionV";
            // 
            // lblTotalPriceV
            // 
            resources.ApplyResources(this.lblTotalPriceV, "lblTotalPriceV");
            this.lblTotalPriceV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTotalPriceV.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblTotalPriceV.Name = "lblTotalPriceV";
            // 
            // lblSharesPriceV
            // 
            resources.ApplyResources(this.lblSharesPriceV, "lblSharesPriceV");
            this.lblSharesPriceV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSharesPriceV.ForeColor = System.Drawing.Color.Black;
            this.lblSharesPriceV.Name = "lblSharesPriceV";
            // 
            // cboPrice
            // 
            resources.ApplyResources(this.cboPrice, "cboPrice");
            this.tableLayoutPanel1.SetColumnSpan(this.cboPrice, 2);
            this.cboPrice.DecimalPlaces = 1;
            this.cboPrice.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.cboPrice.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.cboPrice.Name = "cboPrice";
            this.cboPrice.ValueChanged += new System.EventHandler(this.cboPrice_ValueChanged);
            this.cboPrice.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboPrice_KeyUp);
            this.cboPrice.Leave += new System.EventHandler(this.cboPrice_Leave);
            // 
            // chkMarketPrise
            // 
            resources.ApplyResources(this.chkMarketPrise, "chkMarketPrise");
            this.chkMarketPrise.BackColor = System.Drawing.Color.Transparent;
            this.chkMarketPrise.Name = "chkMarketPrise";
            this.chkMarketPrise.UseVisualStyleBackColor = false;
            this.chkMarketPrise.CheckedChanged += new System.EventHandler(this.chkMarketPrise_CheckedChanged);
            // 
            // cbOrderValidity
            // 
            resources.ApplyResources(this.cbOrderValidity, "cbOrderValidity");
            this.cbOrderValidity.FormattingEnabled = true;
            this.cbOrderValidity.Name = "cbOrderValidity";
            // 
            // lblExpirationDate
            // 
            resources.ApplyResources(this.lblExpirationDate, "lblExpirationDate");
            this.lblExpirationDate.Name = "lblExpirationDate";
            // 
            // dtpExpirationDate
            // 
            resources.ApplyResources(this.dtpExpirationDate, "dtpExpirationDate");
            this.dtpExpirationDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpExpirationDate.Name = "dtpExpirationDate";
            // 
            // btnSubmit
            // 
            resources.ApplyResources(this.btnSubmit, "btnSubmit");
            this.btnSubmit.BackColor = System.Drawing.Color.Gainsboro;
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.UseVisualStyleBackColor = false;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.BackColor = System.Drawing.Color.Gainsboro;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.lblLimitDown, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblLimitUp, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // lblLimitDown
            // 
            resources.ApplyResources(this.lblLimitDown, "lblLimitDown");
            this.lblLimitDown.BackColor = System.Drawing.Color.Transparent;
            this.lblLimitDown.ForeColor = System.Drawing.Color.Red;
            this.lblLimitDown.Name = "lblLimitDown";
            // 
            // lblLimitUp
            // 
            resources.ApplyResources(this.lblLimitUp, "lblLimitUp");
            this.lblLimitUp.BackColor = System.Drawing.Color.Transparent;
            this.lblLimitUp.ForeColor = System.Drawing.Color.Green;
            this.lblLimitUp.Name = "lblLimitUp";
            // 
            // frmOrderFromFlyNew
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmOrderFromFlyNew";
            this.Load += new System.EventHandler(this.frmOrderFromFlyNew_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboSharesAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPrice)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblSharesAmount;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.Label lblOrderType;
        private System.Windows.Forms.Label lblShare;
        private System.Windows.Forms.Label lblSymbeleV;
        private System.Windows.Forms.Label lblShareV;
        private System.Windows.Forms.Label lblOrderTypeV;
        private System.Windows.Forms.NumericUpDown cboSharesAmount;
        private System.Windows.Forms.Label lblSharesPrice;
        private System.Windows.Forms.Label lblCommission;
        private System.Windows.Forms.Label lblTotalPrice;
        private System.Windows.Forms.Label lblSharesPriceV;
        private System.Windows.Forms.Label lblTotalPriceV;
        private System.Windows.Forms.Label lblCommisionV;
        private System.Windows.Forms.Label lblValidity;
        private System.Windows.Forms.Label lblPriceMarket;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.NumericUpDown cboPrice;
        private System.Windows.Forms.CheckBox chkMarketPrise;
        private System.Windows.Forms.ComboBox cbOrderValidity;
        private System.Windows.Forms.Label lblExpirationDate;
        private System.Windows.Forms.DateTimePicker dtpExpirationDate;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblLimitUp;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lblLimitDown;
    }
}
