using System;
using System.Drawing;
using System.Windows.Forms;
using Garvevio.Common;

namespace Garvevio.GUI
{
    public partial class frmFundInfoNew : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFundInfoNew));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblInvName = new System.Windows.Forms.Label();
            this.lblCollectedBalance = new System.Windows.Forms.Label();
            this.lblBuyOrdersInMarket = new System.Windows.Forms.Label();
            this.lblAvCredit = new System.Windows.Forms.Label();
            this.lblCreditRatio = new System.Windows.Forms.Label();
            this.txtCreditRatio = new System.Windows.Forms.TextBox();
            this.txtAvCredit = new System.Windows.Forms.TextBox();
            this.txtBuyOrdersInMarket = new System.Windows.Forms.TextBox();
            this.txtCollectedBalance = new System.Windows.Forms.TextBox();
            this.txtInvName = new System.Windows.Forms.TextBox();
            this.lblNIN = new System.Windows.Forms.Label();
            this.lblUnCollectedBalance = new System.Windows.Forms.Label();
            this.lblCreditLimit = new System.Windows.Forms.Label();
            this.lblDebit = new System.Windows.Forms.Label();
            this.txtDebit = new System.Windows.Forms.TextBox();
            this.txtUnCollectedBalance = new System.Windows.Forms.TextBox();
            this.txtNIN = new System.Windows.Forms.TextBox();
            this.txtCreditLimit = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblInvName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblCollectedBalance, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblBuyOrdersInMarket, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblAvCredit, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblCreditRatio, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtCreditRatio, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtAvCredit, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtBuyOrdersInMarket, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtCollectedBalance, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtInvName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblNIN, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblUnCollectedBalance, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblCreditLimit, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblDebit, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtDebit, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtUnCollectedBalance, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtNIN, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtCreditLimit, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnClose, 3, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblInvName
            // 
            resources.ApplyResources(this.lblInvName, "lblInvName");
            this.lblInvName.Name = "lblInvName";
            // 
            // lblCollectedBalance
            // 
            resources.ApplyResources(this.lblCollectedBalance, "lblCollectedBalance");
            this.lblCollectedBalance.Name = "lblCollectedBalance";
            // 
            // lblBuyOrdersInMarket
            // 
            resources.ApplyResources(this.lblBuyOrdersInMarket, "lblBuyOrdersInMarket");
            this.lblBuyOrdersInMarket.Name = "lblBuyOrdersInMarket";
            // 
            // lblAvCredit
            // 
            resources.ApplyResources(this.lblAvCredit, "lblAvCredit");
            this.lblAvCredit.Name = "lblAvCredit";
            // 
            // lblCreditRatio
            // 
            resources.ApplyResources(this.lblCreditRatio, "lblCreditRatio");
            this.lblCreditRatio.Name = "lblCreditRatio";
            // 
            // txtCreditRatio
            // 
            resources.ApplyResources(this.txtCreditRatio, "txtCreditRatio");
            this.txtCreditRatio.Name = "txtCreditRatio";
            this.txtCreditRatio.ReadOnly = true;
            // 
            // txtAvCredit
            // 
            resources.ApplyResources(this.txtAvCredit, "txtAvCredit");
            this.txtAvCredit.Name = "txtAvCredit";
            this.txtAvCredit.ReadOnly = true;
            // 
            // txtBuyOrdersInMarket
            // 
            resources.ApplyResources(this.txtBuyOrdersInMarket, "txtBuyOrdersInMarket");
            this.txtBuyOrdersInMarket.Name = "txtBuyOrdersInMarket";
            this.txtBuyOrdersInMarket.ReadOnly = true;
            // 
            // txtCollectedBalance
            // 
            resources.ApplyResources(this.txtCollectedBalance, "txtCollectedBalance");
            this.txtCollectedBalance.Name = "txtCollectedBalance";
            this.txtCollectedBalance.ReadOnly = true;
            // 
            // txtInvName
            // 
            resources.ApplyResources(this.txtInvName, "txtInvName");
            this.txtInvName.Name = "txtInvName";
            this.txtInvName.ReadOnly = true;
            // 
            // lblNIN
            // 
            resources.ApplyResources(this.lblNIN, "lblNIN");
            this.lblNIN.Name = "lblNIN";
            // 
            // lblUnCollectedBalance
            // 
            resources.ApplyResources(this.lblUnCollectedBalance, "lblUnCollectedBalance");
            this.lblUnCollectedBalance.Name = "lblUnCollectedBalance";
            // 
            // lblCreditLimit
            // 
            resources.ApplyResources(this.lblCreditLimit, "lblCreditLimit");
            this.lblCreditLimit.Name = "lblCreditLimit";
            // 
            // lblDebit
            // 
            resources.ApplyResources(this.lblDebit, "lblDebit");
            this.lblDebit.Name = "lblDebit";
            // 
            // txtDebit
            // 
            resources.ApplyResources(this.txtDebit, "txtDebit");
            this.txtDebit.Name = "txtDebit";
            this.txtDebit.ReadOnly = true;
            // 
            // txtUnCollectedBalance
            // 
            resources.ApplyResources(this.txtUnCollectedBalance, "txtUnCollectedBalance");
            this.txtUnCollectedBalance.Name = "txtUnCollectedBalance";
            this.txtUnCollectedBalance.ReadOnly = true;
            // 
            // txtNIN
            // 
            resources.ApplyResources(this.txtNIN, "txtNIN");
            this.txtNIN.Name = "txtNIN";
            this.txtNIN.ReadOnly = true;
            // 
            // txtCreditLimit
            // 
            resources.ApplyResources(this.txtCreditLimit, "txtCreditLimit");
            this.txtCreditLimit.Name = "txtCreditLimit";
            this.txtCreditLimit.ReadOnly = true;
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmFundInfoNew
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmFundInfoNew";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }

}
