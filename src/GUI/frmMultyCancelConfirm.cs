using System;
using System.Drawing;
using System.Windows.Forms;
using Garvevio.BAL;
using Garvevio.Common;

namespace Garvevio.GUI
{
	/// <summary>
	/// Confirms a bulk cancel in the classic window: the ListView twin of frmMultyCancelConfirmNew.
	/// The selected list items are shown under copies of their list's columns; the cancel request
	/// names the orders through the multi serial passed in.
	/// </summary>
	public class frmMultyCancelConfirm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView lstOrders;
		private System.Windows.Forms.Button btnContinue;
		private System.Windows.Forms.Button btnClose;
		private Garvevio.Common.clsConfiguration config;
		private string _LOGIN_DATE = "";
		private string strMultySerial = "";

		public frmMultyCancelConfirm(Garvevio.Common.clsConfiguration inConfig, string strLoginDate, ListViewItem[] inSelectedItems, string InstrMultySerial)
		{
			InitializeComponent();
			config = inConfig;
			_LOGIN_DATE = strLoginDate;
			strMultySerial = InstrMultySerial;
			this.Text = config.OutLangData("frmMultyCancelConfirm");
			this.btnContinue.Text = config.OutLangData("btnContinue");
			this.btnClose.Text = config.OutLangData("btnClose");
			if (config.CurrentLanguage == 2)
			{
				this.RightToLeft = System.Windows.Forms.RightToLeft.No;
			}
			// An item belongs to one list only, so the columns and the items are copied.
			if (inSelectedItems.Length > 0 && inSelectedItems[0].ListView != null)
			{
				foreach (ColumnHeader col in inSelectedItems[0].ListView.Columns)
				{
					lstOrders.Columns.Add(col.Text, col.Width, col.TextAlign);
				}
			}
			foreach (ListViewItem item in inSelectedItems)
			{
				lstOrders.Items.Add((ListViewItem)item.Clone());
			}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lstOrders = new System.Windows.Forms.ListView();
			this.btnContinue = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lstOrders
			// 
			this.lstOrders.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.lstOrders.FullRowSelect = true;
			this.lstOrders.GridLines = true;
			this.lstOrders.Location = new System.Drawing.Point(8, 8);
			this.lstOrders.Name = "lstOrders";
			this.lstOrders.Size = new System.Drawing.Size(584, 216);
			this.lstOrders.TabIndex = 0;
			this.lstOrders.View = System.Windows.Forms.View.Details;
			// 
			// btnContinue
			// 
			this.btnContinue.BackColor = System.Drawing.Color.Gainsboro;
			this.btnContinue.Location = new System.Drawing.Point(504, 232);
			this.btnContinue.Name = "btnContinue";
			this.btnContinue.Size = new System.Drawing.Size(88, 28);
			this.btnContinue.TabIndex = 1;
			this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.Gainsboro;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(8, 232);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(88, 28);
			this.btnClose.TabIndex = 2;
			// 
			// frmMultyCancelConfirm
			// 
			this.AcceptButton = this.btnContinue;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(600, 268);
			this.Controls.Add(this.lstOrders);
			this.Controls.Add(this.btnContinue);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "frmMultyCancelConfirm";
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);

		}
		#endregion

		private void btnContinue_Click(object sender, System.EventArgs e)
		{
			// As in frmMultyCancelConfirmNew: nothing is sent unless cancelling is enabled.
			if (config.strEnableCancel != "True")
			{
				return;
			}
			this.Cursor = Cursors.WaitCursor;
			try
			{
				// One request covers every listed order.
				string strResult = new clsOrders().CancelOrders(config, config.MSG_CANCEL_ORDERS, strMultySerial, config.strLoginID, config._VERSION_NUMBER, _LOGIN_DATE);
				MessageBox.Show(strResult, config.OutLangData("SendToMarket"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			catch
			{
				// A lost connection, or a reply that is not the expected XML.
				MessageBox.Show(config.OutLangData("ConnectionLost"));
			}
			this.Cursor = Cursors.Default;
			this.Close();
		}
	}
}
