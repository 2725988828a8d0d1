using System;
using System.Data;
using System.Xml;
using Garvevio.Common;

namespace Garvevio.GUI
{
	/// <summary>
	/// Account statement: the cash movements of one account between two dates with the running
	/// balance, between an opening and a closing balance row. When the account is the main window's
	/// current client and can be funded, the title also carries its actual funded amount.
	/// </summary>
	public class frmStatementAccountReport : frmStatementAccountReport2
	{
		private MainForm main;

		public frmStatementAccountReport(clsConfiguration inConfig, string strLoginDate, MainForm inMain, bool isBroker, string nin)
			: base(inConfig, strLoginDate, "menuItem33", nin)
		{
			main = inMain;
			// Only a broker picks the account; an investor's statement is of the NIN given.
			cboNinNum.Enabled = isBroker;
			dtpFrom.Value = DateTime.Now.AddMonths(-1);
		}

		private frmMain classic;

		/// <summary>The statement opened from the classic main window, which has the same funding figures.</summary>
		public frmStatementAccountReport(clsConfiguration inConfig, string strLoginDate, frmMain inMain, bool isBroker, string nin)
			: this(inConfig, strLoginDate, (MainForm)null, isBroker, nin)
		{
			classic = inMain;
		}

		protected override void funShowReport()
		{
			XmlDocument resultDoc = funSend(config.MSG_GET_ACCOUNT_STATEMENT, "AccStmtRequest", "<NIN>" + cboNinNum.Text + "</NIN><FromDate>" + dtpFrom.Value.ToString("yyyy-MM-dd") + "</FromDate><ToDate>" + dtpTo.Value.ToString("yyyy-MM-dd") + "</ToDate>");
			if (resultDoc == null)
				return;
			bool english = config.CurrentLanguage == 2;
			DataTable tbl = funRows(resultDoc, "Stmt", "Date,Desc,Debit,Credit,Balance", english ? "Date,Description,Debit,Credit,Balance" : "التاريخ,البيان,مدين,دائن,الرصيد");
			DataRow R = tbl.NewRow();
			R[1] = english ? "Opening balance" : "الرصيد الافتتاحي";
			R[4] = resultDoc.GetElementsByTagName("OpenBal").Item(0).InnerText;
			tbl.Rows.InsertAt(R, 0);
			R = tbl.NewRow();
			R[1] = english ? "Closing balance" : "الرصيد الختامي";
			R[4] = resultDoc.GetElementsByTagName("CloseBal").Item(0).InnerText;
			tbl.Rows.Add(R);

			string strTitle = this.Text + " - " + cboNinNum.Text;
			// The main window's funding figures are those of its current client.
			if (cboNinNum.Text == config.strCurrentNIN && (main != null ? main.isClientCanHaveFund() : classic.isClientCanHaveFund()))
				strTitle += (english ? " - Actual funded: " : " - التمويل الفعلي: ") + (main != null ? main.getActualFunded() : classic.getActualFunded());
			funOpenReport(tbl, strTitle);
		}
	}
}
