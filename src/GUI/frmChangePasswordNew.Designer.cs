using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace Garvevio.GUI
{
    partial class frmChangePasswordNew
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChangePasswordNew));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblUserName = new System.Windows.Forms.Label();
            this.lblUserNameV = new System.Windows.Forms.Label();
            this.lblOldPas = new System.Windows.Forms.Label();
            this.lblNewPas = new System.Windows.Forms.Label();
            this.txtOldPsw = new System.Windows.Forms.TextBox();
            this.txtNewPas = new System.Windows.Forms.TextBox();
            this.lblConf = new System.Windows.Forms.Label();
            this.txtConf = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnExecute = new System.Windows.Forms.Button();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblUserName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblUserNameV, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblOldPas, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblNewPas, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtOldPsw, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtNewPas, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblConf, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtConf, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblUserName
            // 
            this.lblUserName.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblUserName, "lblUserName");
            this.lblUserName.Name = "lblUserName";
            // 
            // lblUserNameV
            // 
            this.lblUserNameV.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblUserNameV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblUserNameV, "lblUserNameV");
            this.lblUserNameV.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblUserNameV.Name = "lblUserNameV";
            // 
            // lblOldPas
            // 
            this.lblOldPas.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblOldPas, "lblOldPas");
            this.lblOldPas.Name = "lblOldPas";
            // 
            // lblNewPas
            // 
            this.lblNewPas.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblNewPas, "lblNewPas");
            this.lblNewPas.Name = "lblNewPas";
            // 
            // txtOldPsw
            // 
            resources.ApplyResources(this.txtOldPsw, "txtOldPsw");
            this.txtOldPsw.Name = "txtOldPsw";
            // 
            // txtNewPas
            // 
            resources.ApplyResources(this.txtNewPas, "txtNewPas");
            this.txtNewPas.Name = "txtNewPas";
            // 
            // lblConf
            // 
            this.lblConf.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblConf, "lblConf");
            this.lblConf.Name = "lblConf";
            // 
            // txtConf
            // 
            resources.ApplyResources(this.txtConf, "txtConf");
            this.txtConf.Name = "txtConf";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.btnClose, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnExecute, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Gainsboro;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnExecute
            // 
            this.btnExecute.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.btnExecute, "btnExecute");
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.UseVisualStyleBackColor = false;
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // frmChangePasswordNew
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmChangePasswordNew";
            this.Load += new System.EventHandler(this.frmChangePasswordNew_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }
       
       
        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Label lblUserNameV;
        private System.Windows.Forms.Label lblOldPas;
        private System.Windows.Forms.Label lblNewPas;
        private System.Windows.Forms.Label lblConf;
        private System.Windows.Forms.TextBox txtOldPsw;
        private System.Windows.Forms.TextBox txtNewPas;
        private System.Windows.Forms.TextBox txtConf;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button btnExecute;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ErrorProvider errorProvider1;


    }
}
