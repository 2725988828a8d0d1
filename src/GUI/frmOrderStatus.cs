/*
 * Loads and shows one order's state and executions when the window opens. The constructor only
 * stores the serial, login date and texts. The Load handler builds an OrdStatusRequest by string
 * concatenation and posts it to config.strURLOrder. It then reads ResCode, fills the state label
 * from the first Order element, and adds one list line per Exec element. Every failure in sending
 * or reading ends in a single ConnectionLost message.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Garvevio.Common;

namespace Garvevio.GUI
{
	/// <summary>
	/// The status history of one order: its state and quantities, then one line per execution,
	/// all from one MSG_GET_ORDER_STATUS request by serial number.
	/// </summary>
	public class frmOrderStatus : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblState;
		private System.Windows.Forms.ListView lstExecutions;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.Button btnClose;
		private Garvevio.Common.clsConfiguration config;
		private string strSL_NO = "";
		private string _LOGIN_DATE = "";

		/// <summary>
		/// No request is made here. The serial and login date wait in fields until Load uses them.
		/// </summary>
		public frmOrderStatus(Garvevio.Common.clsConfiguration inConfig, string SL_NO, string loginDate, string title)
		{
			InitializeComponent();
			config = inConfig;
			strSL_NO = SL_NO;
			_LOGIN_DATE = loginDate;
			// The title is the "order status" menu text followed by " <type> <symbol>".
			this.Text = config.OutLangData("menuItem28") + title;
			this.btnClose.Text = config.OutLangData("btnClose");
			if (config.CurrentLanguage > 0)
			{
				this.columnHeader1.Text = config.OutLangData("DateHeader");
				this.columnHeader2.Text = config.OutLangData("columnHeader5");
				this.columnHeader3.Text = config.OutLangData("columnHeader14");
				this.columnHeader4.Text = config.OutLangData("columnHeader6");
			}
			if (config.CurrentLanguage == 2)
			{
				this.RightToLeft = System.Windows.Forms.RightToLeft.No;
			}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblState = new System.Windows.Forms.Label();
			this.lstExecutions = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblState
			// 
			this.lblState.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.lblState.Location = new System.Drawing.Point(8, 8);
			this.lblState.Name = "lblState";
			this.lblState.Size = new System.Drawing.Size(384, 48);
			this.lblState.TabIndex = 0;
			// 
			// lstExecutions
			// 
			this.lstExecutions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						  this.columnHeader1,
																						  this.columnHeader2,
																						  this.columnHeader3,
																						  this.columnHeader4});
			this.lstExecutions.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.lstExecutions.FullRowSelect = true;
			this.lstExecutions.GridLines = true;
			this.lstExecutions.Location = new System.Drawing.Point(8, 64);
			this.lstExecutions.Name = "lstExecutions";
			this.lstExecutions.Size = new System.Drawing.Size(384, 192);
			this.lstExecutions.TabIndex = 1;
			this.lstExecutions.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "الـتـاريـخ";
			this.columnHeader1.Width = 100;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "الـوقـت";
			this.columnHeader2.Width = 90;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "الـكـمـيـة";
			this.columnHeader3.Width = 90;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "الـسـعـر";
			this.columnHeader4.Width = 90;
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.Gainsboro;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(8, 264);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(88, 28);
			this.btnClose.TabIndex = 2;
			// 
			// frmOrderStatus
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(400, 300);
			this.Controls.Add(this.lblState);
			this.Controls.Add(this.lstExecutions);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "frmOrderStatus";
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.frmOrderStatus_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The request carries the serial, user id and user type, language, version, login date and
		/// session id. The last three sit outside Message. Both user type and session come from row
		/// 0 of LogResponse, so that row must exist.
		/// </summary>
		private void frmOrderStatus_Load(object sender, System.EventArgs e)
		{
			string CurrentRequest = "";
			string strRes = "";
			CurrentRequest += "<Request>";
			CurrentRequest += "<Srv>";
			CurrentRequest += config.MSG_GET_ORDER_STATUS;
			CurrentRequest += "</Srv>";
			CurrentRequest += "<Message>";
			CurrentRequest += "<OrdStatusRequest>";
			CurrentRequest += "<SL_NO>";
			CurrentRequest += strSL_NO;
			CurrentRequest += "</SL_NO>";
			CurrentRequest += "<UserId>";
			CurrentRequest += config.strLoginID;
			CurrentRequest += "</UserId>";
			CurrentRequest += "<UserType>";
			CurrentRequest += config.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"].ToString();
			CurrentRequest += "</UserType>";
			CurrentRequest += "<Lang>";
			// Any language value other than ENGLISH sends the Arabic code.
			if (config.CurrentLanguage == clsConfiguration.enuLanguage.ENGLISH)
				CurrentRequest += config.LNG_ENGLISH;
			else
				CurrentRequest += config.LNG_ARABIC;
			CurrentRequest += "</Lang>";
			CurrentRequest += "</OrdStatusRequest>";
			CurrentRequest += "</Message>";
			CurrentRequest += "<Version>";
			CurrentRequest += config._VERSION_NUMBER;
			CurrentRequest += "</Version>";
			CurrentRequest += "<LstLogin>";
			CurrentRequest += _LOGIN_DATE;
			CurrentRequest += "</LstLogin>";
			CurrentRequest += "<SessionID>";
			CurrentRequest += config.g_loginResponse.Tables["LogResponse"].Rows[0]["SessionID"].ToString();
			CurrentRequest += "</SessionID>";
			CurrentRequest += "</Request>";

			try
			{
				strRes = config.HTTP.send(config.strURLOrder, CurrentRequest, clsHTTP.HTTPMethod.HTTP_POST, false);
				XmlDocument myDoc = new XmlDocument();
				// A null resolver keeps LoadXml from fetching any external DTD or entity the reply
				// names.
				myDoc.XmlResolver = null;
				myDoc.LoadXml(strRes);
				XmlNode nodeRes = myDoc.GetElementsByTagName("ResCode").Item(0);
				// A non-zero ResCode shows ResDesc and stops, leaving the label blank and the list
				// empty. A reply without ResCode makes nodeRes null, and the catch handles it.
				if (int.Parse(nodeRes.InnerText) != 0)
				{
					MessageBox.Show(myDoc.GetElementsByTagName("ResDesc").Item(0).InnerText);
					return;
				}
				// The order as in the orders lists, then one Exec element per execution.
				XmlNode order = myDoc.GetElementsByTagName("Order").Item(0);
				// Two lines: the state, then four values four spaces apart. For example, ShrsNo
				// 100, ExeShrs 40, RemShrs 60 and AvgPrice 10.5 appear in that order after their
				// captions. A missing child element makes the indexer return null, so the catch
				// shows ConnectionLost.
				lblState.Text = config.OutLangData("columnHeader3") + " : " + order["StateDesc"].InnerText + "\n"
					+ config.OutLangData("ShareNO") + " : " + order["ShrsNo"].InnerText
					+ "    " + config.OutLangData("columnHeader2") + " : " + order["ExeShrs"].InnerText
					+ "    " + config.OutLangData("columnHeader1") + " : " + order["RemShrs"].InnerText
					+ "    " + config.OutLangData("Average") + " : " + order["AvgPrice"].InnerText;
				// Exec elements are taken from anywhere in the reply, in document order. A reply
				// with none leaves the list empty.
				foreach (XmlNode exec in myDoc.GetElementsByTagName("Exec"))
				{
					ListViewItem lstItem = new ListViewItem(exec["TradeDate"].InnerText);
					lstItem.SubItems.Add(exec["TradeTime"].InnerText);
					lstItem.SubItems.Add(exec["Qty"].InnerText);
					lstItem.SubItems.Add(exec["Price"].InnerText);
					lstExecutions.Items.Add(lstItem);
				}
			}
			catch
			{
				// "-1" (server not reached) is not XML, so it ends here too.
				MessageBox.Show(config.OutLangData("ConnectionLost"));
			}
		}
	}
}
