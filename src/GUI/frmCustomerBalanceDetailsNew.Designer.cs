using System.Windows.Forms;

namespace Garvevio.GUI
{
    partial class frmCustomerBalanceDetailsNew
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCustomerBalanceDetailsNew));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblInvestName = new System.Windows.Forms.Label();
            this.lblCAcc = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblCustomerName = new System.Windows.Forms.Label();
            this.lblBalance = new System.Windows.Forms.Label();
            this.lblCurrentBalance = new System.Windows.Forms.Label();
            this.lblnotClearedshake = new System.Windows.Forms.Label();
            this.lblUCheck = new System.Windows.Forms.Label();
            this.lblBuyOrdersIn = new System.Windows.Forms.Label();
            this.lblBuyOrders = new System.Windows.Forms.Label();
            this.lblUrgentCheck = new System.Windows.Forms.Label();
            this.lblCheckBalance = new System.Windows.Forms.Label();
            this.lblBalanceUn = new System.Windows.Forms.Label();
            this.lblSellBuyU = new System.Windows.Forms.Label();
            this.lblNotPostedDeposites = new System.Windows.Forms.Label();
            this.lblCreditU = new System.Windows.Forms.Label();
            this.lblAllowdBalance = new System.Windows.Forms.Label();
            this.lblTradingCredit = new System.Windows.Forms.Label();
            this.lblTodayPostedDeposites = new System.Windows.Forms.Label();
            this.lblAllowedwithdrawelBalance = new System.Windows.Forms.Label();
            this.lblAbleBalance = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblTodayCredit = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblInvestName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblCAcc, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblName, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblCustomerName, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblBalance, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblCurrentBalance, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblnotClearedshake, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblUCheck, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblBuyOrdersIn, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblBuyOrders, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblUrgentCheck, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblCheckBalance, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblBalanceUn, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblSellBuyU, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblNotPostedDeposites, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblCreditU, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblAllowdBalance, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblTradingCredit, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblTodayPostedDeposites, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblAllowedwithdrawelBalance, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.lblAbleBalance, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.btnClose, 3, 9);
            this.tableLayoutPanel1.Controls.Add(this.lblTodayCredit, 3, 6);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblInvestName
            // 
            resources.ApplyResources(this.lblInvestName, "lblInvestName");
            this.lblInvestName.Name = "lblInvestName";
            // 
            // lblCAcc
            // 
            resources.ApplyResources(this.lblCAcc, "lblCAcc");
            this.lblCAcc.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblCAcc.Name = "lblCAcc";
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // lblCustomerName
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.lblCustomerName, 2);
            resources.ApplyResources(this.lblCustomerName, "lblCustomerName");
            this.lblCustomerName.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblCustomerName.Name = "lblCustomerName";
            // 
            // lblBalance
            // 
            resources.ApplyResources(this.lblBalance, "lblBalance");
            this.lblBalance.Name = "lblBalance";
            // 
            // lblCurrentBalance
            // 
            resources.ApplyResources(this.lblCurrentBalance, "lblCurrentBalance");
            this.lblCurrentBalance.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblCurrentBalance.Name = "lblCurrentBalance";
            // 
            // lblnotClearedshake
            // 
            resources.ApplyResources(this.lblnotClearedshake, "lblnotClearedshake");
            this.lblnotClearedshake.Name = "lblnotClearedshake";
            // 
            // lblUCheck
            // 
            resources.ApplyResources(this.lblUCheck, "lblUCheck");
            this.lblUCheck.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblUCheck.Name = "lblUCheck";
            // 
            // lblBuyOrdersIn
            // 
            resources.ApplyResources(this.lblBuyOrdersIn, "lblBuyOrdersIn");
            this.lblBuyOrdersIn.Name = "lblBuyOrdersIn";
            // 
            // lblBuyOrders
            // 
            resources.ApplyResources(this.lblBuyOrders, "lblBuyOrders");
            this.lblBuyOrders.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblBuyOrders.Name = "lblBuyOrders";
            // 
            // lblUrgentCheck
            // 
            resources.ApplyResources(this.lblUrgentCheck, "lblUrgentCheck");
            this.lblUrgentCheck.Name = "lblUrgentCheck";
            // 
            // lblCheckBalance
            // 
            resources.ApplyResources(this.lblCheckBalance, "lblCheckBalance");
            this.lblCheckBalance.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblCheckBalance.Name = "lblCheckBalance";
            // 
            // lblBalanceUn
            // 
            resources.ApplyResources(this.lblBalanceUn, "lblBalanceUn");
            this.lblBalanceUn.Name = "lblBalanceUn";
            // 
            // lblSellBuyU
            // 
            resources.ApplyResources(this.lblSellBuyU, "lblSellBuyU");
            this.lblSellBuyU.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblSellBuyU.Name = "lblSellBuyU";
            // 
            // lblNotPostedDeposites
            // 
            resources.ApplyResources(this.lblNotPostedDeposites, "lblNotPostedDeposites");
            this.lblNotPostedDeposites.Name = "lblNotPostedDeposites";
            // 
            // lblCreditU
            // 
            resources.ApplyResources(this.lblCreditU, "lblCreditU");
            this.lblCreditU.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblCreditU.Name = "lblCreditU";
            // 
            // lblAllowdBalance
            // 
            resources.ApplyResources(this.lblAllowdBalance, "lblAllowdBalance");
            this.lblAllowdBalance.Name = "lblAllowdBalance";
            // 
            // lblTradingCredit
            // 
            resources.ApplyResources(this.lblTradingCredit, "lblTradingCredit");
            this.lblTradingCredit.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblTradingCredit.Name = "lblTradingCredit";
            // 
            // lblTodayPostedDeposites
            // 
            resources.ApplyResources(this.lblTodayPostedDeposites, "lblTodayPostedDeposites");
            this.lblTodayPostedDeposites.Name = "lblTodayPostedDeposites";
            // 
            // lblAllowedwithdrawelBalance
            // 
            resources.ApplyResources(this.lblAllowedwithdrawelBalance, "lblAllowedwithdrawelBalance");
            this.lblAllowedwithdrawelBalance.Name = "lblAllowedwithdrawelBalance";
            // 
            // lblAbleBalance
            // 
            resources.ApplyResources(this.lblAbleBalance, "lblAbleBalance");
            this.lblAbleBalance.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblAbleBalance.Name = "lblAbleBalance";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 4000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lblTodayCredit
            // 
            resources.ApplyResources(this.lblTodayCredit, "lblTodayCredit");
            this.lblTodayCredit.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblTodayCredit.Name = "lblTodayCredit";
            // 
            // frmCustomerBalanceDetailsNew
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmCustomerBalanceDetailsNew";
            this.Load += new System.EventHandler(this.frmCustomerBalanceDetailsNew_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion


        private Garvevio.Common.clsConfiguration config;
        string strNIN = "";
        string _LOGIN_DATE = "";
        TableLayoutPanel tableLayoutPanel1;
        Label lblInvestName;
        Label lblCAcc;
        Label lblName;
        Label lblCustomerName;
        Label lblBalance;
        Label lblCurrentBalance;
        Label lblnotClearedshake;
        Label lblUCheck;
        Label lblBuyOrdersIn;
        Label lblBuyOrders;
        Label lblUrgentCheck;
        Label lblCheckBalance;
        Label lblBalanceUn;
        Label lblSellBuyU;
        Label lblNotPostedDeposites;
        Label lblCreditU;
        Label lblAllowdBalance;
        Label lblTradingCredit;
        Label lblTodayPostedDeposites;
        Label lblAllowedwithdrawelBalance;
        Label lblAbleBalance;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblTodayCredit;


    }
}
