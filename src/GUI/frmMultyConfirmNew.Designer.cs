namespace Garvevio.GUI
{
    partial class frmMultyConfirmNew
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMultyConfirmNew));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblOrderType = new System.Windows.Forms.Label();
            this.lblSharePrice = new System.Windows.Forms.Label();
            this.lblSharesAmount = new System.Windows.Forms.Label();
            this.lblValidity = new System.Windows.Forms.Label();
            this.lblSharePriceV = new System.Windows.Forms.Label();
            this.lblValidityValue = new System.Windows.Forms.Label();
            this.lblOrderTypeV = new System.Windows.Forms.Label();
            this.lblSharesAmmV = new System.Windows.Forms.Label();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.lblShare = new System.Windows.Forms.Label();
            this.lblSymbeleV = new System.Windows.Forms.Label();
            this.lblShareV = new System.Windows.Forms.Label();
            this.lblExpirationDate = new System.Windows.Forms.Label();
            this.lblExpirationDateValue = new System.Windows.Forms.Label();
            this.lblSharesPrice = new System.Windows.Forms.Label();
            this.lblCommission = new System.Windows.Forms.Label();
            this.lblTotalPrice = new System.Windows.Forms.Label();
            this.lstOrder = new System.Windows.Forms.DataGridView();
            this.lblCommisionV = new System.Windows.Forms.Label();
            this.lblSharesPriceV = new System.Windows.Forms.Label();
            this.lblTotalPriceV = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnContinue = new System.Windows.Forms.Button();
            this.clmNin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstOrder)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblOrderType, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblSharePrice, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblSharesAmount, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblValidity, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblSharePriceV, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblValidityValue, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblOrderTypeV, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblSharesAmmV, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblSymbol, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblShare, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblSymbeleV, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblShareV, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblExpirationDate, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblExpirationDateValue, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblSharesPrice, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblCommission, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblTotalPrice, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.lstOrder, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblCommisionV, 6, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblSharesPriceV, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblTotalPriceV, 6, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnCancel, 5, 6);
            this.tableLayoutPanel1.Controls.Add(this.btnContinue, 4, 6);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblOrderType
            // 
            resources.ApplyResources(this.lblOrderType, "lblOrderType");
            this.lblOrderType.BackColor = System.Drawing.Color.Transparent;
            this.lblOrderType.ForeColor = System.Drawing.Color.Black;
            this.lblOrderType.Name = "lblOrderType";
            // 
            // lblSharePrice
            // 
            resources.ApplyResources(this.lblSharePrice, "lblSharePrice");
            this.lblSharePrice.BackColor = System.Drawing.Color.Transparent;
            this.lblSharePrice.ForeColor = System.Drawing.Color.Black;
            this.lblSharePrice.Name = "lblSharePrice";
            // 
            // lblSharesAmount
            // 
            resources.ApplyResources(this.lblSharesAmount, "lblSharesAmount");
            this.lblSharesAmount.BackColor = System.Drawing.Color.Transparent;
            this.lblSharesAmount.ForeColor = System.Drawing.Color.Black;
            this.lblSharesAmount.Name = "lblSharesAmount";
            // 
            // lblValidity
            // 
            resources.ApplyResources(this.lblValidity, "lblValidity");
            this.lblValidity.BackColor = System.Drawing.Color.Transparent;
            this.lblValidity.ForeColor = System.Drawing.Color.Black;
            this.lblValidity.Name = "lblValidity";
            // 
            // lblSharePriceV
            // 
            resources.ApplyResources(this.lblSharePriceV, "lblSharePriceV");
            this.lblSharePriceV.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblSharePriceV.Name = "lblSharePriceV";
            // 
            // lblValidityValue
            // 
            resources.ApplyResources(this.lblValidityValue, "lblValidityValue");
            this.lblValidityValue.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblValidityValue.Name = "lblValidityValue";
            // 
            // lblOrderTypeV
            // 
            resources.ApplyResources(this.lblOrderTypeV, "lblOrderTypeV");
            this.lblOrderTypeV.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblOrderTypeV.Name = "lblOrderTypeV";
            // 
            // lblSharesAmmV
            // 
            resources.ApplyResources(this.lblSharesAmmV, "lblSharesAmmV");
            this.lblSharesAmmV.BackColor = System.Drawing.Color.Transparent;
            this.lblSharesAmmV.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblSharesAmmV.Name = "lblSharesAmmV";
            // 
            // lblSymbol
            // 
            resources.ApplyResources(this.lblSymbol, "lblSymbol");
            this.lblSymbol.BackColor = System.Drawing.Color.Transparent;
            this.lblSymbol.ForeColor = System.Drawing.Color.Black;
            this.lblSymbol.Name = "lblSymbol";
            // 
            // lblShare
            // 
            resources.ApplyResources(this.lblShare, "lblShare");
            this.lblShare.BackColor = System.Drawing.Color.Transparent;
            this.lblShare.ForeColor = System.Drawing.Color.Black;
            this.lblShare.Name = "lblShare";
            // 
            // lblSymbeleV
            // 
            resources.ApplyResources(this.lblSymbeleV, "lblSymbeleV");
            this.tableLayoutPanel1.SetColumnSpan(this.lblSymbeleV, 2);
            this.lblSymbeleV.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblSymbeleV.Name = "lblSymbeleV";
            // 
            // lblShareV
            // 
            resources.ApplyResources(this.lblShareV, "lblShareV");
            this.tableLayoutPanel1.SetColumnSpan(this.lblShareV, 2);
            this.lblShareV.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblShareV.Name = "lblShareV";
            // 
            // lblExpirationDate
            // 
            resources.ApplyResources(this.lblExpirationDate, "lblExpirationDate");
            this.lblExpirationDate.BackColor = System.Drawing.Color.Transparent;
            this.lblExpirationDate.ForeColor = System.Drawing.Color.Black;
            this.lblExpirationDate.Name = "lblExpirationDate";
            // 
            // lblExpirationDateValue
            // 
            resources.ApplyResources(this.lblExpirationDateValue, "lblExpirationDateValue");
            this.lblExpirationDateValue.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblExpirationDateValue.Name = "lblExpirationDateValue";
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
            // lstOrder
            // 
            resources.ApplyResources(this.lstOrder, "lstOrder");
            this.lstOrder.AllowUserToAddRows = false;
            this.lstOrder.AllowUserToDeleteRows = false;
            this.lstOrder.AllowUserToResizeColumns = false;
            this.lstOrder.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.lstOrder.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.lstOrder.BackgroundColor = System.Drawing.Color.White;
            this.lstOrder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.lstOrder.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmNin,
            this.clmName});
            this.tableLayoutPanel1.SetColumnSpan(this.lstOrder, 5);
            this.lstOrder.MultiSelect = false;
            this.lstOrder.Name = "lstOrder";
            this.lstOrder.ReadOnly = true;
            this.lstOrder.RowHeadersVisible = false;
            this.tableLayoutPanel1.SetRowSpan(this.lstOrder, 2);
            // 
            // lblCommisionV
            // 
            resources.ApplyResources(this.lblCommisionV, "lblCommisionV");
            this.lblCommisionV.BackColor = System.Drawing.Color.Transparent;
            this.lblCommisionV.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblCommisionV.Name = "lblCommisionV";
            // 
            // lblSharesPriceV
            // 
            resources.ApplyResources(this.lblSharesPriceV, "lblSharesPriceV");
            this.lblSharesPriceV.BackColor = System.Drawing.Color.Transparent;
            this.lblSharesPriceV.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblSharesPriceV.Name = "lblSharesPriceV";
            // 
            // lblTotalPriceV
            // 
            resources.ApplyResources(this.lblTotalPriceV, "lblTotalPriceV");
            this.lblTotalPriceV.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalPriceV.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblTotalPriceV.Name = "lblTotalPriceV";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnContinue
            // 
            resources.ApplyResources(this.btnContinue, "btnContinue");
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // clmNin
            // 
            this.clmNin.DataPropertyName = "Nin";
            resources.ApplyResources(this.clmNin, "clmNin");
            this.clmNin.Name = "clmNin";
            this.clmNin.ReadOnly = true;
            // 
            // clmName
            // 
            this.clmName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clmName.DataPropertyName = "Name";
            resources.ApplyResources(this.clmName, "clmName");
            this.clmName.Name = "clmName";
            this.clmName.ReadOnly = true;
            // 
            // frmMultyConfirmNew
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmMultyConfirmNew";
            this.Load += new System.EventHandler(this.frmMultyConfirmNew_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstOrder)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblOrderType;
        private System.Windows.Forms.Label lblSharePrice;
        private System.Windows.Forms.Label lblSharesAmount;
        private System.Windows.Forms.Label lblValidity;
        private System.Windows.Forms.Label lblSharePriceV;
        private System.Windows.Forms.Label lblValidityValue;
        private System.Windows.Forms.Label lblOrderTypeV;
        private System.Windows.Forms.Label lblSharesAmmV;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.Label lblShare;
        private System.Windows.Forms.Label lblSymbeleV;
        private System.Windows.Forms.Label lblShareV;
        private System.Windows.Forms.Label lblExpirationDate;
        private System.Windows.Forms.Label lblExpirationDateValue;
        private System.Windows.Forms.Label lblSharesPrice;
        private System.Windows.Forms.Label lblCommission;
        private System.Windows.Forms.Label lblTotalPrice;
        private System.Windows.Forms.DataGridView lstOrder;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmNin;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmName;
        private System.Windows.Forms.Label lblCommisionV;
        private System.Windows.Forms.Label lblSharesPriceV;
        private System.Windows.Forms.Label lblTotalPriceV;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnContinue;
    }
}
