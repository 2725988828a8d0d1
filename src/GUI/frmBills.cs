using System.Xml;
using Garvevio.Common;

namespace Garvevio.GUI
{
	/// <summary>
	/// Bills of one account on one day (credit brokers): one row per trade with its value,
	/// commission and net amount.
	/// </summary>
	public class frmBills : frmStatementAccountReport2
	{
		public frmBills(clsConfiguration inConfig, string strLoginDate)
			: base(inConfig, strLoginDate, "toolBarButton1", inConfig.strCurrentNIN)
		{
			lblTo.Visible = dtpTo.Visible = false;
			lblFrom.Text = config.OutLangData("lblValidityDate");
		}

		protected override void funShowReport()
		{
			XmlDocument resultDoc = funSend(config.MSG_GET_BILLS, "BillsRequest", "<NIN>" + cboNinNum.Text + "</NIN><Date>" + dtpFrom.Value.ToString("yyyy-MM-dd") + "</Date>");
			if (resultDoc == null)
				return;
			string strHeads = config.CurrentLanguage == 2 ? "Order no.,Trade no.,Time,Share,Order type,Shares,Price,Value,Commission,Net" : "رقم الأمر,رقم الصفقة,الوقت,السهم,نوع الأمر,عدد الأسهم,السعر,القيمة,العمولة,الصافي";
			funOpenReport(funRows(resultDoc, "Bill", "SL_NO,TradeNo,TradeTime,CompCode,OrdType,Qty,Price,Value,Commission,Net", strHeads), this.Text + " - " + cboNinNum.Text + " - " + dtpFrom.Value.ToString("yyyy-MM-dd"));
		}
	}
}
