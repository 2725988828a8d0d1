/*
 * Shows the program name and version in a small fixed dialog whose texts come from the language
 * file through the passed configuration. Its one button is both accept and cancel button, so Enter
 * and Escape both close it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Garvevio.Common
{
	/// <summary>
	/// The about box of both main windows: the program name and its version. It lives in
	/// Garvevio.Common because frmMain.PriceEvents.cs (namespace Garvevio) sees only that namespace.
	/// </summary>
	public class About : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Button btnClose;

		public About(clsConfiguration config)
		{
			InitializeComponent();
			// A key missing from the language file shows as the key itself.
			this.Text = config.OutLangData("mnuAbout");
			this.btnClose.Text = config.OutLangData("btnClose");
			this.lblTitle.Text = config.AppName + "  " + config._VERSION_NUMBER;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblTitle = new System.Windows.Forms.Label();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.lblTitle.Location = new System.Drawing.Point(8, 16);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(264, 32);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.Gainsboro;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(96, 64);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(88, 28);
			this.btnClose.TabIndex = 1;
			// 
			// About
			// 
			this.AcceptButton = this.btnClose;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(280, 104);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "About";
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);

		}
		#endregion
	}
}
