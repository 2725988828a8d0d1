/*
 * Shows the per-client outcome of one order placed for several clients, built once in the
 * constructor from the MultyOrders table of the XMLOrders passed in. Nothing is requested here;
 * the window only lists rows that are already there.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Garvevio.Common;
using Garvevio.XML;

namespace Garvevio.GUI
{
	/// <summary>
	/// The per-client result of one order placed for several clients: one line per row of the
	/// MultyOrders table that clsOrders.SaveMultyOrders fills (NIN, State, NewSLNO, RejRes).
	/// </summary>
	public class frmMultyOrdersResult : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView lstResult;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.Button btnClose;

		public frmMultyOrdersResult(Garvevio.Common.clsConfiguration config, XMLOrders orders)
		{
			InitializeComponent();
			this.columnHeader1.Text = config.OutLangData("ConColumnHeader13");
			this.btnClose.Text = config.OutLangData("btnClose");
			// Columns 2 to 4 and the title keep their designer texts unless CurrentLanguage is
			// above 0. Column 1 is always set from OutLangData.
			if (config.CurrentLanguage > 0)
			{
				this.columnHeader2.Text = config.OutLangData("columnHeader3");
				this.columnHeader3.Text = config.OutLangData("columnHeader10");
				this.columnHeader4.Text = config.OutLangData("RejectReasonHeader");
				this.Text = config.OutLangData("SendToMarket");
			}
			// Language value 2 switches the window to left-to-right.
			if (config.CurrentLanguage == 2)
			{
				this.RightToLeft = System.Windows.Forms.RightToLeft.No;
			}
			// One line per row, with subitems in the same order as the four columns: NIN, State,
			// NewSLNO, RejRes. An empty table gives an empty list. A DataSet returns null for a
			// missing table name, so the loop then throws.
			foreach (DataRow row in orders.Tables["MultyOrders"].Rows)
			{
				ListViewItem lstItem = new ListViewItem(row["NIN"].ToString());
				lstItem.SubItems.Add(row["State"].ToString());
				lstItem.SubItems.Add(row["NewSLNO"].ToString());
				lstItem.SubItems.Add(row["RejRes"].ToString());
				lstResult.Items.Add(lstItem);
			}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lstResult = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lstResult
			// 
			this.lstResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																					  this.columnHeader1,
																					  this.columnHeader2,
																					  this.columnHeader3,
																					  this.columnHeader4});
			this.lstResult.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.lstResult.FullRowSelect = true;
			this.lstResult.GridLines = true;
			this.lstResult.Location = new System.Drawing.Point(8, 8);
			this.lstResult.Name = "lstResult";
			this.lstResult.Size = new System.Drawing.Size(424, 216);
			this.lstResult.TabIndex = 0;
			this.lstResult.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Width = 110;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "الـحـالـة";
			this.columnHeader2.Width = 90;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "رقـم الامـر";
			this.columnHeader3.Width = 90;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "سـبـب الـرفـض";
			this.columnHeader4.Width = 130;
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.Gainsboro;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(8, 232);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(88, 28);
			this.btnClose.TabIndex = 1;
			// 
			// frmMultyOrdersResult
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(440, 268);
			this.Controls.Add(this.lstResult);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "frmMultyOrdersResult";
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ارسال الامر الى السوق";
			this.ResumeLayout(false);

		}
		#endregion
	}

	/// <summary>The result window under the name MainForm uses.</summary>
	public class frmMultyOrdersResultNew : frmMultyOrdersResult
	{
		public frmMultyOrdersResultNew(Garvevio.Common.clsConfiguration config, XMLOrders orders) : base(config, orders) { }
	}
}
