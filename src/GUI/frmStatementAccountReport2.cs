/*
 * Collects the request fields, sends one statement request to the order server and shows the reply
 * as a Crystal report. Submit calls the virtual funShowReport, which builds its fields and passes
 * them to funSend. funSend wraps them in the session envelope, posts them, and returns the parsed
 * reply or null. funRows turns the reply's repeated elements into a DataTable, and funOpenReport
 * opens that table in a new report window. The public constructor builds the one-day operational
 * statement, and the protected one gives derived statements their own title and preselected
 * account.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using Garvevio.Common;

namespace Garvevio.GUI
{
	/// <summary>
	/// Operational statement: the order operations (new, amend, cancel, execution) of all the
	/// user's accounts on one day, opened in the report window. Its layout (account, two dates) and
	/// its request and report helpers also serve frmStatementAccountReport and frmBills.
	/// </summary>
	public class frmStatementAccountReport2 : System.Windows.Forms.Form
	{
		protected Garvevio.Common.clsConfiguration config;
		protected string _LOGIN_DATE = "";
		private string defaultNin = "";
		protected System.Windows.Forms.Label lblCustomerNumber;
		protected System.Windows.Forms.ComboBox cboNinNum;
		protected System.Windows.Forms.Label lblFrom;
		protected System.Windows.Forms.DateTimePicker dtpFrom;
		protected System.Windows.Forms.Label lblTo;
		protected System.Windows.Forms.DateTimePicker dtpTo;
		private System.Windows.Forms.Button btnSubmit;
		private System.Windows.Forms.Button btnClose;

		public frmStatementAccountReport2(clsConfiguration inConfig, string strLoginDate)
			: this(inConfig, strLoginDate, "OperationalStatement", "")
		{
			// All the user's accounts on one day: no account and no end date to pick.
			lblCustomerNumber.Visible = cboNinNum.Visible = false;
			lblTo.Visible = dtpTo.Visible = false;
			lblFrom.Top = lblCustomerNumber.Top;
			dtpFrom.Top = cboNinNum.Top;
			// This runs after the chained constructor's SetLanguage, so it replaces the "From"
			// text that SetLanguage wrote.
			lblFrom.Text = config.OutLangData("lblValidityDate");
		}

		/// <summary>
		/// strTitleKey is the language key of the window and report title; a non-empty nin is
		/// preselected once the accounts are bound on load.
		/// </summary>
		protected frmStatementAccountReport2(clsConfiguration inConfig, string strLoginDate, string strTitleKey, string nin)
		{
			// The controls must exist before SetLanguage and the title write to them.
			InitializeComponent();
			config = inConfig;
			_LOGIN_DATE = strLoginDate;
			defaultNin = nin;
			SetLanguage();
			this.Text = config.OutLangData(strTitleKey);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblCustomerNumber = new System.Windows.Forms.Label();
			this.cboNinNum = new System.Windows.Forms.ComboBox();
			this.lblFrom = new System.Windows.Forms.Label();
			this.dtpFrom = new System.Windows.Forms.DateTimePicker();
			this.lblTo = new System.Windows.Forms.Label();
			this.dtpTo = new System.Windows.Forms.DateTimePicker();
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
			// lblFrom
			// 
			this.lblFrom.Location = new System.Drawing.Point(200, 55);
			this.lblFrom.Name = "lblFrom";
			this.lblFrom.Size = new System.Drawing.Size(120, 20);
			this.lblFrom.Text = "مـن";
			// 
			// dtpFrom
			// 
			this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpFrom.Location = new System.Drawing.Point(20, 53);
			this.dtpFrom.Name = "dtpFrom";
			this.dtpFrom.Size = new System.Drawing.Size(170, 24);
			this.dtpFrom.TabIndex = 2;
			// 
			// lblTo
			// 
			this.lblTo.Location = new System.Drawing.Point(200, 90);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(120, 20);
			this.lblTo.Text = "الى";
			// 
			// dtpTo
			// 
			this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpTo.Location = new System.Drawing.Point(20, 88);
			this.dtpTo.Name = "dtpTo";
			this.dtpTo.Size = new System.Drawing.Size(170, 24);
			this.dtpTo.TabIndex = 3;
			// 
			// btnSubmit
			// 
			this.btnSubmit.BackColor = System.Drawing.Color.Gainsboro;
			this.btnSubmit.Location = new System.Drawing.Point(170, 125);
			this.btnSubmit.Name = "btnSubmit";
			this.btnSubmit.Size = new System.Drawing.Size(75, 30);
			this.btnSubmit.TabIndex = 4;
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
			this.btnClose.TabIndex = 5;
			this.btnClose.Text = "خـروج";
			this.btnClose.UseVisualStyleBackColor = false;
			// 
			// frmStatementAccountReport2
			// 
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(330, 167);
			this.Controls.Add(this.lblCustomerNumber);
			this.Controls.Add(this.cboNinNum);
			this.Controls.Add(this.lblFrom);
			this.Controls.Add(this.dtpFrom);
			this.Controls.Add(this.lblTo);
			this.Controls.Add(this.dtpTo);
			this.Controls.Add(this.btnSubmit);
			this.Controls.Add(this.btnClose);
			this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "frmStatementAccountReport2";
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.frmStatementAccountReport2_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void SetLanguage()
		{
			// Language 0 keeps the Arabic texts set in the designer.
			if (config.CurrentLanguage > 0)
			{
				lblCustomerNumber.Text = config.OutLangData("lblCustomerNumber");
				lblFrom.Text = config.OutLangData("From");
				lblTo.Text = config.OutLangData("To");
				btnSubmit.Text = config.OutLangData("btnShow");
				btnClose.Text = config.OutLangData("btnClose");
			}
		}

		private void frmStatementAccountReport2_Load(object sender, System.EventArgs e)
		{
			// This reads the Accounts table of the login reply, so the user must be logged in
			// before the form loads.
			cboNinNum.DataSource = config.g_loginResponse.Tables["Accounts"];
			cboNinNum.DisplayMember = "NIN";
			cboNinNum.ValueMember = "NIN";
			if (defaultNin != "")
				cboNinNum.SelectedValue = defaultNin;
		}

		/// <summary>
		/// Any exception from the report code is swallowed with no message. The cursor is reset
		/// after the catch, so it is restored either way.
		/// </summary>
		private void btnSubmit_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			try
			{
				funShowReport();
			}
			catch
			{
			}
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Requests the statement of the chosen day and opens it. The reply has one Op element
		/// per operation.
		/// </summary>
		protected virtual void funShowReport()
		{
			XmlDocument resultDoc = funSend(config.MSG_GET_OPERATIONAL_STATEMENT, "OpStmtRequest", "<Date>" + dtpFrom.Value.ToString("yyyy-MM-dd") + "</Date>");
			if (resultDoc == null)
				return;
			// funRows fills columns by position, so these headings must follow the field order on
			// the next line and have the same count.
			string strHeads = config.CurrentLanguage == 2 ? "Investor no.,Investor name,Time,Order no.,Operation,Share,Order type,Shares,Price" : "رقم المساهم,اسم المساهم,الوقت,رقم الأمر,العملية,السهم,نوع الأمر,عدد الأسهم,السعر";
			funOpenReport(funRows(resultDoc, "Op", "NIN,Name,Time,SL_NO,Operation,CompCode,OrdType,Qty,Price", strHeads), this.Text + " - " + dtpFrom.Value.ToString("yyyy-MM-dd"));
		}

		/// <summary>
		/// Sends one request in clsOrders' envelope, strFields being the fields before Lang, UserId
		/// and UserType. Returns the reply, or null after showing its ResDesc or the lost
		/// connection.
		/// </summary>
		protected XmlDocument funSend(string strSrv, string strRequest, string strFields)
		{
			string strXMLRequest = "";
			strXMLRequest += "<Request>";
			strXMLRequest += "<Srv>" + strSrv + "</Srv>";
			strXMLRequest += "<Message>";
			strXMLRequest += "<" + strRequest + ">";
			// strFields is inserted as is, so the caller must pass well-formed XML with any
			// special characters already escaped.
			strXMLRequest += strFields;
			strXMLRequest += "<Lang>" + (config.CurrentLanguage == clsConfiguration.enuLanguage.ENGLISH ? config.LNG_ENGLISH : config.LNG_ARABIC) + "</Lang>";
			strXMLRequest += "<UserId>" + config.strLoginID + "</UserId>";
			// Both this and the SessionID read row 0 of LogResponse, which exists only after a
			// login.
			strXMLRequest += "<UserType>" + config.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"].ToString() + "</UserType>";
			strXMLRequest += "</" + strRequest + ">";
			strXMLRequest += "</Message>";
			strXMLRequest += "<Version>" + config._VERSION_NUMBER + "</Version>";
			strXMLRequest += "<LstLogin>" + _LOGIN_DATE + "</LstLogin>";
			strXMLRequest += "<SessionID>" + config.g_loginResponse.Tables["LogResponse"].Rows[0]["SessionID"].ToString() + "</SessionID>";
			strXMLRequest += "</Request>";

			XmlDocument resultDoc = new XmlDocument();
			// With no resolver, the reply cannot pull in external entities or DTDs.
			resultDoc.XmlResolver = null;
			try
			{
				resultDoc.LoadXml(config.HTTP.send(config.strURLOrder, strXMLRequest, clsHTTP.HTTPMethod.HTTP_POST, false));
			}
			catch
			{
				// "-1" (no connection) or any other reply that is not XML.
				MessageBox.Show(config.OutLangData("ConnectionLost"));
				return null;
			}
			// A reply without ResCode makes Item(0) null and throws out of funSend to the caller,
			// where btnSubmit_Click swallows it.
			if (resultDoc.GetElementsByTagName("ResCode").Item(0).InnerText != "0")
			{
				MessageBox.Show(resultDoc.GetElementsByTagName("ResDesc").Item(0).InnerText);
				return null;
			}
			return resultDoc;
		}

		/// <summary>
		/// One row per reply element named strRowTag, holding its children named in strFields
		/// (comma-separated) under the comma-separated strHeads.
		/// </summary>
		protected DataTable funRows(XmlDocument resultDoc, string strRowTag, string strFields, string strHeads)
		{
			// Field i is written to column i. A field list longer than the headings throws, and a
			// shorter one leaves the trailing columns empty.
			string[] fields = strFields.Split(',');
			DataTable tbl = new DataTable(strRowTag);
			foreach (string head in strHeads.Split(','))
				tbl.Columns.Add(head);
			foreach (XmlNode node in resultDoc.GetElementsByTagName(strRowTag))
			{
				DataRow R = tbl.NewRow();
				for (int i = 0; i < fields.Length; i++)
					R[i] = node[fields[i]] == null ? "" : node[fields[i]].InnerText;
				tbl.Rows.Add(R);
			}
			return tbl;
		}

		protected void funOpenReport(DataTable tbl, string strTitle)
		{
			// An empty result shows the message, but the empty report still opens afterwards.
			if (tbl.Rows.Count == 0)
				MessageBox.Show(config.OutLangData("MSG17"));
			ReportDocument rpt = new ReportDocument();
			rpt.ReportTitle = strTitle;
			rpt.SetDataSource(tbl);
			frmRepPortfolio frmrep = new frmRepPortfolio();
			// The window takes this form's title, while strTitle, with its account or date,
			// becomes the report's own title.
			frmrep.Text = this.Text;
			frmrep.cryPortfolios.ReportSource = rpt;
			// The report window is modeless, so the statement form stays open and each submit
			// opens another report.
			frmrep.Show();
		}
	}
}
