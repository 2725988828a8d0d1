using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Garvevio.Common;
using Garvevio.XML;

namespace Garvevio.GUI
{
	/// <summary>
	/// Second step of the multi-account registration, opened after frmRegisterMulty has filled
	/// config.g_Register. Lists AllNins with the Active ones checked, sends the checked set to the
	/// server in one request, fills g_Register's Responce table from the reply and shows it in
	/// frmRegisterResponce.
	/// </summary>
	public class frmRegisterSelect : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblNIN;
		private System.Windows.Forms.CheckedListBox chkNins;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnExit;
		private Garvevio.Common.clsConfiguration config ;
		private string NIN = "";
		/// <summary>
		/// "REGISTER" from the login window, "UPDATE" from the main window. Sent as is.
		/// </summary>
		private string mode = "";
		private string lstLogin = "";
		/// <summary>
		/// The main window's orders in UPDATE mode, empty in REGISTER mode.
		/// </summary>
		private XMLOrders xmlOrders;
		public frmRegisterSelect(Garvevio.Common.clsConfiguration InConfig,string InNIN,string InMode,string inlstLogin,XMLOrders InOrders)
		{
			InitializeComponent();
			config = InConfig;
			NIN = InNIN;
			mode = InMode;
			lstLogin = inlstLogin;
			xmlOrders = InOrders;
			lblNIN.Text = "رقـم الـمـسـاهـم : " + NIN;
			// Item i stands for row i of AllNins.
			DataTable Active = config.g_Register.Tables["Active"];
			foreach(DataRow dr in config.g_Register.Tables["AllNins"].Rows)
			{
				bool blnActive = false;
				foreach(DataRow drActive in Active.Rows)
				{
					if(drActive["NIN"].ToString() == dr["NIN"].ToString())
					{
						blnActive = true;
					}
				}
				chkNins.Items.Add(dr["NIN"].ToString() + " - " + dr["Name"].ToString(), blnActive);
			}
		}

		private void InitializeComponent()
		{
			this.lblNIN = new System.Windows.Forms.Label();
			this.chkNins = new System.Windows.Forms.CheckedListBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnExit = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblNIN
			// 
			this.lblNIN.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.lblNIN.Location = new System.Drawing.Point(16, 8);
			this.lblNIN.Name = "lblNIN";
			this.lblNIN.Size = new System.Drawing.Size(352, 24);
			this.lblNIN.TabIndex = 3;
			// 
			// chkNins
			// 
			this.chkNins.CheckOnClick = true;
			this.chkNins.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.chkNins.Location = new System.Drawing.Point(16, 40);
			this.chkNins.Name = "chkNins";
			this.chkNins.Size = new System.Drawing.Size(352, 196);
			this.chkNins.TabIndex = 0;
			// 
			// btnSave
			// 
			this.btnSave.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.btnSave.Location = new System.Drawing.Point(112, 244);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(88, 26);
			this.btnSave.TabIndex = 1;
			this.btnSave.Text = "حـفـظ";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnExit
			// 
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.btnExit.Location = new System.Drawing.Point(16, 244);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(88, 26);
			this.btnExit.TabIndex = 2;
			this.btnExit.Text = "الـخـروج";
			// 
			// frmRegisterSelect
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.CancelButton = this.btnExit;
			this.ClientSize = new System.Drawing.Size(384, 280);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.chkNins);
			this.Controls.Add(this.lblNIN);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "frmRegisterSelect";
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "تسجيل مساهم";
			this.ResumeLayout(false);
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strActive = "";
				for(int i = 0; i < chkNins.Items.Count; i++)
				{
					string strNin = config.g_Register.Tables["AllNins"].Rows[i]["NIN"].ToString();
					if(chkNins.GetItemChecked(i))
					{
						strActive += "<SelNIN>" + System.Security.SecurityElement.Escape(strNin) + "</SelNIN>";
					}
					// An unchecked account that still has orders in the main window is deactivated
					// only when the user confirms.
					else if(xmlOrders.Tables["Orders"].Select("NIN='" + strNin.Replace("'", "''") + "'").Length > 0
						&& MessageBox.Show("للمساهم " + strNin + " اوامر اليوم, هل تريد الاستمرار؟", this.Text, MessageBoxButtons.YesNo) != DialogResult.Yes)
					{
						return;
					}
				}
				string strRequest = "";
				strRequest += "<Request>";
				strRequest += "<Srv>";
				strRequest += config.MSG_SAVE_INV_REG;
				strRequest += "</Srv>";
				strRequest += "<Message>";
				strRequest += "<SaveInvRegRequest>";
				strRequest += "<NIN>";
				strRequest += System.Security.SecurityElement.Escape(NIN);
				strRequest += "</NIN>";
				strRequest += "<EtradePass>";
				// Stored by frmRegisterMulty: in REGISTER mode there is no session to go by.
				strRequest += System.Security.SecurityElement.Escape(config.strPassword);
				strRequest += "</EtradePass>";
				strRequest += "<Mode>";
				strRequest += mode;
				strRequest += "</Mode>";
				strRequest += strActive;
				strRequest += "<Lang>";
				if(config.CurrentLanguage == 2)
				{
					strRequest += config.LNG_ENGLISH;
				}
				else
				{
					strRequest += config.LNG_ARABIC;
				}
				strRequest += "</Lang>";
				strRequest += "</SaveInvRegRequest>";
				strRequest += "</Message>";
				strRequest += "<Version>";
				strRequest += config._VERSION_NUMBER;
				strRequest += "</Version>";
				strRequest += "<LstLogin>";
				strRequest += lstLogin;
				strRequest += "</LstLogin>";
				strRequest += "</Request>";
				string xml = config.HTTP.send(config.strURLOrder, strRequest, Garvevio.Common.clsHTTP.HTTPMethod.HTTP_POST, false);
				// "-1" (no connection) or a reply without ResCode or ResDesc throws and ends in the catch.
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.LoadXml(xml);
				if(doc.GetElementsByTagName("ResCode").Item(0).InnerText != "0")
				{
					MessageBox.Show(doc.GetElementsByTagName("ResDesc").Item(0).InnerText);
					return;
				}
				// One Responce per account the server acted on, each with its own State and RejRes.
				config.g_Register.Tables["Responce"].Rows.Clear();
				foreach(XmlNode node in doc.GetElementsByTagName("Responce"))
				{
					DataRow dr = config.g_Register.Tables["Responce"].NewRow();
					dr["NIN"] = node["NIN"].InnerText;
					dr["State"] = node["State"].InnerText;
					dr["RejRes"] = node["RejRes"].InnerText;
					config.g_Register.Tables["Responce"].Rows.Add(dr);
				}
				frmRegisterResponce frmResponce = new frmRegisterResponce(config);
				frmResponce.ShowDialog();
				frmResponce.Dispose();
				this.Close();
			}
			catch
			{
				MessageBox.Show("تعذر الاتصال بالخادم");
			}
		}

	}
}
