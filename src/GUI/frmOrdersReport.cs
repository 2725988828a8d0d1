/*
 * Collects the orders chosen by account and date, and opens them as a Crystal report in a separate
 * frmRepPortfolio window. The choices are the account combo or all accounts, and today's orders or
 * those of one date. The submit handler picks between two clsOrders calls. It then projects ten
 * columns from the Orders table, renames them by position to captions from OutLangData, and binds
 * the table to a ReportDocument. Any failure, including a "-1" reply, ends in the ConnectionLost
 * message, and this window stays open.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Garvevio.BAL;
using Garvevio.Common;
using Garvevio.XML;

namespace Garvevio.GUI
{
	/// <summary>
	/// Today's orders report: the orders of one account, or of all the user's accounts, as the main
	/// window's order lists load them (today's and live orders, or those of a chosen date), opened in
	/// the report window.
	/// </summary>
	public class frmOrdersReport : System.Windows.Forms.Form
	{
		private Garvevio.Common.clsConfiguration config;
		private string _LOGIN_DATE = "";
		/// <summary>
		/// An empty string means no account is preselected.
		/// </summary>
		private string defaultNin = "";
		private System.Windows.Forms.Label lblCustomerNumber;
		private System.Windows.Forms.ComboBox cboNinNum;
		public System.Windows.Forms.CheckBox chkAllNins;
		private System.Windows.Forms.CheckBox chkByDate;
		private System.Windows.Forms.DateTimePicker dateTimePicker1;
		private System.Windows.Forms.Button btnSubmit;
		private System.Windows.Forms.Button btnClose;

		public frmOrdersReport(clsConfiguration inConfig, string strLoginDate, bool isBroker, string nin)
		{
			InitializeComponent();
			config = inConfig;
			_LOGIN_DATE = strLoginDate;
			defaultNin = nin;
			// Only a broker picks the account; an investor's report is of the NIN given.
			cboNinNum.Enabled = isBroker;
			SetLanguage();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblCustomerNumber = new System.Windows.Forms.Label();
			this.cboNinNum = new System.Windows.Forms.ComboBox();
			this.chkAllNins = new System.Windows.Forms.CheckBox();
			this.chkByDate = new System.Windows.Forms.CheckBox();
			this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
			this.btnSubmit = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblCustomerNumber
			// 
			this.lblCustomerNumber.Location = new System.Drawing.Point(200, 20);
			this.lblCustomerNumber.Name = "lblCustomerNumber";
			this.lblCustomerNumber.Size = new System.Drawing.Size(120, 20);
			this.lblCustomerNumber.Text = "رقـم الـمـساهـم :";
			// 
			// cboNinNum
			// 
			this.cboNinNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboNinNum.Location = new System.Drawing.Point(20, 18);
			this.cboNinNum.Name = "cboNinNum";
			this.cboNinNum.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboNinNum.Size = new System.Drawing.Size(170, 24);
			this.cboNinNum.TabIndex = 1;
			// 
			// chkAllNins
			// 
			this.chkAllNins.Location = new System.Drawing.Point(20, 53);
			this.chkAllNins.Name = "chkAllNins";
			this.chkAllNins.Size = new System.Drawing.Size(170, 20);
			this.chkAllNins.TabIndex = 2;
			this.chkAllNins.Text = "جميع المساهمين";
			this.chkAllNins.CheckedChanged += new System.EventHandler(this.chkAllNins_CheckedChanged);
			// 
			// chkByDate
			// 
			this.chkByDate.Location = new System.Drawing.Point(200, 88);
			this.chkByDate.Name = "chkByDate";
			this.chkByDate.Size = new System.Drawing.Size(120, 20);
			this.chkByDate.TabIndex = 3;
			this.chkByDate.Text = "حسب التاريخ";
			this.chkByDate.CheckedChanged += new System.EventHandler(this.chkByDate_CheckedChanged);
			// 
			// dateTimePicker1
			// 
			this.dateTimePicker1.Enabled = false;
			this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePicker1.Location = new System.Drawing.Point(20, 86);
			this.dateTimePicker1.Name = "dateTimePicker1";
			this.dateTimePicker1.Size = new System.Drawing.Size(170, 24);
			this.dateTimePicker1.TabIndex = 4;
			// 
			// btnSubmit
			// 
			this.btnSubmit.BackColor = System.Drawing.Color.Gainsboro;
			this.btnSubmit.Location = new System.Drawing.Point(170, 125);
			this.btnSubmit.Name = "btnSubmit";
			this.btnSubmit.Size = new System.Drawing.Size(75, 30);
			this.btnSubmit.TabIndex = 5;
			this.btnSubmit.Text = "عـرض";
			this.btnSubmit.UseVisualStyleBackColor = false;
			this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.Gainsboro;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(64, 125);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 30);
			this.btnClose.TabIndex = 6;
			this.btnClose.Text = "خـروج";
			this.btnClose.UseVisualStyleBackColor = false;
			// 
			// frmOrdersReport
			// 
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(330, 167);
			this.Controls.Add(this.lblCustomerNumber);
			this.Controls.Add(this.cboNinNum);
			this.Controls.Add(this.chkAllNins);
			this.Controls.Add(this.chkByDate);
			this.Controls.Add(this.dateTimePicker1);
			this.Controls.Add(this.btnSubmit);
			this.Controls.Add(this.btnClose);
			this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "frmOrdersReport";
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "أوامر اليوم";
			this.Load += new System.EventHandler(this.frmOrdersReport_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void SetLanguage()
		{
			if (config.CurrentLanguage > 0)
			{
				lblCustomerNumber.Text = config.OutLangData("lblCustomerNumber");
				chkAllNins.Text = config.OutLangData("chkAllNins");
				chkByDate.Text = config.OutLangData("lblByDate");
				btnSubmit.Text = config.OutLangData("btnShow");
				btnClose.Text = config.OutLangData("btnClose");
				this.Text = config.OutLangData("menuItem31");
			}
		}

		private void frmOrdersReport_Load(object sender, System.EventArgs e)
		{
			// The combo is bound to the Accounts table, showing and returning NIN. The text it
			// shows is what btnSubmit_Click sends.
			cboNinNum.DataSource = config.g_loginResponse.Tables["Accounts"];
			cboNinNum.DisplayMember = "NIN";
			cboNinNum.ValueMember = "NIN";
			if (defaultNin != "")
				cboNinNum.SelectedValue = defaultNin;
		}

		private void chkAllNins_CheckedChanged(object sender, System.EventArgs e)
		{
			cboNinNum.Enabled = !chkAllNins.Checked;
		}

		private void chkByDate_CheckedChanged(object sender, System.EventArgs e)
		{
			dateTimePicker1.Enabled = chkByDate.Checked;
		}

		/// <summary>
		/// Loads the orders with the same two requests and search ways as the main window's order
		/// lists, and shows some of their columns under the lists' headers.
		/// </summary>
		private void btnSubmit_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			try
			{
				clsOrders objOrders = new clsOrders();
				// The by-date way sends the picker's date as yyyy-MM-dd. The other way sends an
				// empty date.
				string strSearchWay = chkByDate.Checked ? config.MSG_BY_DATE : config.MSG_GET_DAY_TOM_ORDERS;
				string strDate = chkByDate.Checked ? dateTimePicker1.Value.ToString("yyyy-MM-dd") : "";
				ArrayList res;
				// All accounts goes through GetOrderByUser with no NIN. Otherwise GetOrder is
				// given the combo's text.
				if (chkAllNins.Checked)
					res = objOrders.GetOrderByUser(config, config.MSG_GET_ORDERS_BY_USER, strSearchWay, strDate, "", config._VERSION_NUMBER, _LOGIN_DATE);
				else
					res = objOrders.GetOrder(config, config.MSG_GET_ORDERS, strSearchWay, strDate, "", cboNinNum.Text, config._VERSION_NUMBER, _LOGIN_DATE, false);
				// Element 0 is the raw reply, and "-1" is turned into an exception so the single
				// catch handles it.
				if ((string)res[0] == "-1")
					throw new Exception("ConnectionLost");

				// ToTable keeps only these ten columns, in this order, and throws if any is
				// missing. The next loop renames them by position, so heads[i] must stay aligned.
				// For example, column 0 (NIN) takes the text for columnHeader35.
				DataTable tbl = ((XMLOrders)res[1]).Tables["Orders"].DefaultView.ToTable(false, "NIN", "SL_NO", "OrdType", "CmpCode", "ShrsNo", "ShrPrc", "ExeShrs", "RemShrs", "StateDesc", "EntryTime");
				string[] heads = { "columnHeader35", "columnHeader10", "columnHeader9", "columnHeader8", "columnHeader7", "columnHeader6", "columnHeader2", "columnHeader1", "columnHeader3", "columnHeader5" };
				for (int i = 0; i < heads.Length; i++)
					tbl.Columns[i].ColumnName = config.OutLangData(heads[i]);
				// An empty result still opens the report after the message.
				if (tbl.Rows.Count == 0)
					MessageBox.Show(config.OutLangData("MSG17"));

				ReportDocument rpt = new ReportDocument();
				rpt.ReportTitle = this.Text;
				rpt.SetDataSource(tbl);
				frmRepPortfolio frmrep = new frmRepPortfolio();
				frmrep.Text = this.Text;
				frmrep.cryPortfolios.ReportSource = rpt;
				frmrep.Show();
			}
			catch
			{
				// Any exception lands here, not only connection loss, and the window stays open
				// for another try.
				MessageBox.Show(config.OutLangData("ConnectionLost"));
			}
			this.Cursor = Cursors.Default;
		}
	}
}
