namespace Garvevio.GUI
{
    partial class frmCustomerDetailsNew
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCustomerDetailsNew));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblNATIONALITY = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblNinNum = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblNATIONALITYV = new System.Windows.Forms.Label();
            this.lblCustomerName = new System.Windows.Forms.Label();
            this.lblNINv = new System.Windows.Forms.Label();
            this.lblTitleV = new System.Windows.Forms.Label();
            this.lblHomeTel = new System.Windows.Forms.Label();
            this.lblPersonalId = new System.Windows.Forms.Label();
            this.lblMobile = new System.Windows.Forms.Label();
            this.lblWorkTel = new System.Windows.Forms.Label();
            this.lblHomeTelV = new System.Windows.Forms.Label();
            this.lblPersonalIdV = new System.Windows.Forms.Label();
            this.lblMobileV = new System.Windows.Forms.Label();
            this.lblWorkTelV = new System.Windows.Forms.Label();
            this.lblPOBOX = new System.Windows.Forms.Label();
            this.lblFaxTel = new System.Windows.Forms.Label();
            this.lblPOBOXV = new System.Windows.Forms.Label();
            this.lblFaxTelV = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.btnClose, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.lblNATIONALITY, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblNinNum, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblName, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblTitle, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblNATIONALITYV, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblNINv, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblCustomerName, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblTitleV, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblPersonalId, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblWorkTel, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblMobile, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblHomeTel, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblPersonalIdV, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblHomeTelV, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblMobileV, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblWorkTelV, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblFaxTel, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.lblPOBOX, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.lblFaxTelV, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.lblPOBOXV, 1, 9);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblNATIONALITY
            // 
            resources.ApplyResources(this.lblNATIONALITY, "lblNATIONALITY");
            this.lblNATIONALITY.Name = "lblNATIONALITY";
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // lblNinNum
            // 
            resources.ApplyResources(this.lblNinNum, "lblNinNum");
            this.lblNinNum.Name = "lblNinNum";
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            // 
            // lblNATIONALITYV
            // 
            resources.ApplyResources(this.lblNATIONALITYV, "lblNATIONALITYV");
            this.lblNATIONALITYV.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblNATIONALITYV.Name = "lblNATIONALITYV";
            // 
            // lblCustomerName
            // 
            resources.ApplyResources(this.lblCustomerName, "lblCustomerName");
            this.lblCustomerName.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblCustomerName.Name = "lblCustomerName";
            // 
            // lblNINv
            // 
            resources.ApplyResources(this.lblNINv, "lblNINv");
            this.lblNINv.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblNINv.Name = "lblNINv";
            // 
            // lblTitleV
            // 
            resources.ApplyResources(this.lblTitleV, "lblTitleV");
            this.lblTitleV.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblTitleV.Name = "lblTitleV";
            // 
            // lblHomeTel
            // 
            resources.ApplyResources(this.lblHomeTel, "lblHomeTel");
            this.lblHomeTel.Name = "lblHomeTel";
            // 
            // lblPersonalId
            // 
            resources.ApplyResources(this.lblPersonalId, "lblPersonalId");
            this.lblPersonalId.Name = "lblPersonalId";
            // 
            // lblMobile
            // 
            resources.ApplyResources(this.lblMobile, "lblMobile");
            this.lblMobile.Name = "lblMobile";
            // 
            // lblWorkTel
            // 
            resources.ApplyResources(this.lblWorkTel, "lblWorkTel");
            this.lblWorkTel.Name = "lblWorkTel";
            // 
            // lblHomeTelV
            // 
            resources.ApplyResources(this.lblHomeTelV, "lblHomeTelV");
            this.lblHomeTelV.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblHomeTelV.Name = "lblHomeTelV";
            // 
            // lblPersonalIdV
            // 
            resources.ApplyResources(this.lblPersonalIdV, "lblPersonalIdV");
            this.lblPersonalIdV.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblPersonalIdV.Name = "lblPersonalIdV";
            // 
            // lblMobileV
            // 
            resources.ApplyResources(this.lblMobileV, "lblMobileV");
            this.lblMobileV.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblMobileV.Name = "lblMobileV";
            // 
            // lblWorkTelV
            // 
            resources.ApplyResources(this.lblWorkTelV, "lblWorkTelV");
            this.lblWorkTelV.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblWorkTelV.Name = "lblWorkTelV";
            // 
            // lblPOBOX
            // 
            resources.ApplyResources(this.lblPOBOX, "lblPOBOX");
            this.lblPOBOX.Name = "lblPOBOX";
            // 
            // lblFaxTel
            // 
            resources.ApplyResources(this.lblFaxTel, "lblFaxTel");
            this.lblFaxTel.Name = "lblFaxTel";
            // 
            // lblPOBOXV
            // 
            resources.ApplyResources(this.lblPOBOXV, "lblPOBOXV");
            this.lblPOBOXV.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblPOBOXV.Name = "lblPOBOXV";
            // 
            // lblFaxTelV
            // 
            resources.ApplyResources(this.lblFaxTelV, "lblFaxTelV");
            this.lblFaxTelV.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblFaxTelV.Name = "lblFaxTelV";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmCustomerDetailsNew
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmCustomerDetailsNew";
            this.Load += new System.EventHandler(this.frmCustomerDetailsNew_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblNATIONALITY;
        private System.Windows.Forms.Label lblNinNum;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblNATIONALITYV;
        private System.Windows.Forms.Label lblNINv;
        private System.Windows.Forms.Label lblCustomerName;
        private System.Windows.Forms.Label lblTitleV;
        private System.Windows.Forms.Label lblHomeTel;
        private System.Windows.Forms.Label lblPersonalId;
        private System.Windows.Forms.Label lblMobile;
        private System.Windows.Forms.Label lblWorkTel;
        private System.Windows.Forms.Label lblPersonalIdV;
        private System.Windows.Forms.Label lblHomeTelV;
        private System.Windows.Forms.Label lblMobileV;
        private System.Windows.Forms.Label lblWorkTelV;
        private System.Windows.Forms.Label lblFaxTel;
        private System.Windows.Forms.Label lblPOBOX;
        private System.Windows.Forms.Label lblFaxTelV;
        private System.Windows.Forms.Label lblPOBOXV;
        private System.Windows.Forms.Button btnClose;
    }
}
