/*
 * Dialog that takes an investor number and password, posts them as an XML request to the order URL
 * held in the shared configuration, and loads the investor lists in the reply into the Active,
 * InActive and AllNins tables of config.g_Register. The constructor stores the configuration, the
 * last-login text that is echoed in the request, and a sign-up flag that only decides whether a
 * warning is shown. On a successful reply the form sets ok to "true", copies the entered number
 * into NIN and closes itself, so the code that opened it can read those two public fields and the
 * refilled tables.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;

using System.Data ;
using System.Xml ;
using System.Xml.Schema ;
using log4net ; //For logging in to Log4Net
using log4net.Config ; // for log4
using log4net.Appender ;
using System.Xml.Xsl ;
using System.Security.Cryptography ;
using System.Resources ;
using System.Net.Sockets ;
using System.Runtime.CompilerServices ;
using Garvevio.Common;
using Garvevio.XML;


namespace Garvevio.GUI
{
	/// <summary>
	/// Summary description for frmRegisterMulty.
	/// </summary>
	public class frmRegisterMulty : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblNinNum;
		private System.Windows.Forms.TextBox txtNIN;
		private System.Windows.Forms.TextBox txtPAssword;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.Button btnCont;
		private System.Windows.Forms.Button btnExit;
		private System.ComponentModel.Container components = null;
		private Garvevio.Common.clsConfiguration config ;
		/// <summary>
		/// When true, a reply whose InvStatus is "0" also shows a warning message; the tables are
		/// still filled and the form still closes.
		/// </summary>
		private bool blnSignUp;
		private string lstLogin = "";
		/// <summary>
		/// String flag rather than bool: it stays "false" unless btnCont_Click reaches the end of a
		/// successful reply, where it becomes "true".
		/// </summary>
		public string ok = "false";
		/// <summary>
		/// Holds the entered investor number only after a successful reply; otherwise it stays
		/// empty.
		/// </summary>
		public string NIN = "";
		public frmRegisterMulty(Garvevio.Common.clsConfiguration InConfig,string inlstLogin,bool InblnSignUp)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			config = InConfig;
			lstLogin = inlstLogin;
			blnSignUp = InblnSignUp;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmRegisterMulty));
			this.lblNinNum = new System.Windows.Forms.Label();
			this.txtNIN = new System.Windows.Forms.TextBox();
			this.txtPAssword = new System.Windows.Forms.TextBox();
			this.lblPassword = new System.Windows.Forms.Label();
			this.btnCont = new System.Windows.Forms.Button();
			this.btnExit = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblNinNum
			// 
			this.lblNinNum.BackColor = System.Drawing.Color.Transparent;
			this.lblNinNum.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.lblNinNum.ForeColor = System.Drawing.Color.Black;
			this.lblNinNum.Location = new System.Drawing.Point(216, 24);
			this.lblNinNum.Name = "lblNinNum";
			this.lblNinNum.Size = new System.Drawing.Size(96, 16);
			this.lblNinNum.TabIndex = 51;
			this.lblNinNum.Text = "رقـم الـمـسـاهـم :";
			this.lblNinNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtNIN
			// 
			this.txtNIN.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.txtNIN.Location = new System.Drawing.Point(32, 24);
			this.txtNIN.Name = "txtNIN";
			this.txtNIN.Size = new System.Drawing.Size(168, 25);
			this.txtNIN.TabIndex = 0;
			this.txtNIN.Text = "";
			// 
			// txtPAssword
			// 
			this.txtPAssword.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.txtPAssword.Location = new System.Drawing.Point(32, 48);
			this.txtPAssword.Name = "txtPAssword";
			this.txtPAssword.PasswordChar = '*';
			this.txtPAssword.Size = new System.Drawing.Size(168, 25);
			this.txtPAssword.TabIndex = 1;
			this.txtPAssword.Text = "";
			// 
			// lblPassword
			// 
			this.lblPassword.BackColor = System.Drawing.Color.Transparent;
			this.lblPassword.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.lblPassword.ForeColor = System.Drawing.Color.Black;
			this.lblPassword.Location = new System.Drawing.Point(216, 48);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(96, 16);
			this.lblPassword.TabIndex = 53;
			this.lblPassword.Text = "رمـز الـمـرور :";
			this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnCont
			// 
			this.btnCont.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.btnCont.Location = new System.Drawing.Point(125, 88);
			this.btnCont.Name = "btnCont";
			this.btnCont.TabIndex = 2;
			this.btnCont.Text = "الاستـمـرار";
			this.btnCont.Click += new System.EventHandler(this.btnCont_Click);
			// 
			// btnExit
			// 
			this.btnExit.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.btnExit.Location = new System.Drawing.Point(32, 88);
			this.btnExit.Name = "btnExit";
			this.btnExit.TabIndex = 3;
			this.btnExit.Text = "الـخـروج";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// frmRegisterMulty
			// 
			this.AcceptButton = this.btnCont;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(338, 114);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.btnCont);
			this.Controls.Add(this.txtPAssword);
			this.Controls.Add(this.lblPassword);
			this.Controls.Add(this.txtNIN);
			this.Controls.Add(this.lblNinNum);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmRegisterMulty";
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "تسجيل مساهم";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Closes without changing ok or NIN, so the caller sees them as they were before.
		/// </summary>
		private void btnExit_Click(object sender, System.EventArgs e)
		{
			base.Close();
			base.Dispose();
		}

		private void btnCont_Click(object sender, System.EventArgs e)
		{
			// Any exception, whether from the network call, the parsing or a missing table or
			// child element, is swallowed and leaves the form open for another try.
			try
			{ 
				// The three tables are emptied before sending, so a reply never adds to rows from
				// an earlier attempt; they stay empty if this attempt fails.
				config.g_Register.Tables["Active"].Rows.Clear();
				config.g_Register.Tables["InActive"].Rows.Clear();
				config.g_Register.Tables["AllNins"].Rows.Clear();
				string strRequest = "";
				string xml = "";
				strRequest += "<Request>";
				strRequest += "<Srv>";
				strRequest += config.MSG_GET_INV_REG;
				strRequest += "</Srv>";
				strRequest += "<Message>";
				strRequest += "<GetMultiInvRequest>";
				strRequest += "<NIN>";
				// Escape turns characters such as < and & into XML entities, so typed text cannot
				// break the request markup.
				strRequest += System.Security.SecurityElement.Escape(txtNIN.Text);
				strRequest += "</NIN>";
				strRequest += "<EtradePass>";
				strRequest += System.Security.SecurityElement.Escape(txtPAssword.Text);
				strRequest += "</EtradePass>";
				strRequest += "<Lang>";
				// Language 2 selects the English code; any other value falls back to Arabic.
				if(config.CurrentLanguage == 2)
				{
					strRequest += config.LNG_ENGLISH;
				}
				else
				{
					strRequest += config.LNG_ARABIC;
				}
				strRequest += "</Lang>";
				strRequest += "</GetMultiInvRequest>"; 
				strRequest += "</Message>";
				strRequest += "<Version>";
				strRequest += config._VERSION_NUMBER;
				strRequest += "</Version>";
				strRequest += "<LstLogin>";
				strRequest += lstLogin;
				strRequest += "</LstLogin>";
				strRequest += "</Request>";
				// Sends the built request by POST and waits for the reply text, which drives
				// everything that follows.
				xml = config.HTTP.send(config.strURLOrder, strRequest, Garvevio.Common.clsHTTP.HTTPMethod.HTTP_POST, false);

				// A reply whose first character is a digit is not parsed, and the form stays open
				// with ok unchanged. An empty reply throws here and ends in the catch.
				if (! Char.IsNumber(xml,0))
				{	
					XmlDocument doc = new XmlDocument();
					doc.LoadXml(xml);
					// A missing ResCode counts as success. Any code other than "0" returns here,
					// so code "29" shows its message and then also returns, leaving the form open.
					if(doc.GetElementsByTagName("ResCode").Count > 0)
					{
						if(doc.GetElementsByTagName("ResCode").Item(0).InnerText.ToString() == "29")
						{
							MessageBox.Show("رمز مرور غير صحيح");
						}
						if(doc.GetElementsByTagName("ResCode").Item(0).InnerText.ToString() != "0")
						{
							return;
						}
					}
					// The password is kept in the shared configuration only after the server has
					// accepted it.
					config.strPassword = txtPAssword.Text;
					if(doc.GetElementsByTagName("InvStatus").Count > 0)
					{
						XmlNode InvStatus = doc.GetElementsByTagName("InvStatus").Item(0);
						if(InvStatus.InnerText=="0" && blnSignUp)
						{
							MessageBox.Show("رقم المساهم مسج مسبقا,للتعديل ,يجب الدخول الى النظام");
						}
					}
					if(doc.GetElementsByTagName("Active").Count > 0)
					{
						XmlNode Active = doc.GetElementsByTagName("Active").Item(0);
						XmlDocument docActive = new XmlDocument();
						// Reloading the section's outer XML as its own document limits the
						// Investor search to that section, because the same tag also appears under
						// InActive and AllNins.
						docActive.LoadXml(Active.OuterXml);
						// Each Investor element becomes one row from its NIN and Name child texts.
						// If a child is missing, the indexer returns null and the access throws
						// into the catch.
						for(short i = 0; i < docActive.GetElementsByTagName("Investor").Count;i++)
						{
							XmlNode Investor = docActive.GetElementsByTagName("Investor").Item(i);
							DataRow dr= config.g_Register.Tables["Active"].NewRow();
							dr["NIN"] = Investor["NIN"].InnerText;
							dr["Name"] = Investor["Name"].InnerText;
							config.g_Register.Tables["Active"].Rows.Add(dr);
						}
					}
					if(doc.GetElementsByTagName("InActive").Count > 0)
					{
						XmlNode Active = doc.GetElementsByTagName("InActive").Item(0);
						XmlDocument docActive = new XmlDocument();
						docActive.LoadXml(Active.OuterXml);
						for(short i = 0; i < docActive.GetElementsByTagName("Investor").Count;i++)
						{
							XmlNode Investor = docActive.GetElementsByTagName("Investor").Item(i);
							DataRow dr= config.g_Register.Tables["InActive"].NewRow();
							dr["NIN"] = Investor["NIN"].InnerText;
							dr["Name"] = Investor["Name"].InnerText;
							config.g_Register.Tables["InActive"].Rows.Add(dr);
						}
					}
					if(doc.GetElementsByTagName("AllNins").Count > 0)
					{
						XmlNode Active = doc.GetElementsByTagName("AllNins").Item(0);
						XmlDocument docActive = new XmlDocument();
						docActive.LoadXml(Active.OuterXml);
						for(short i = 0; i < docActive.GetElementsByTagName("Investor").Count;i++)
						{
							XmlNode Investor = docActive.GetElementsByTagName("Investor").Item(i);
							DataRow dr= config.g_Register.Tables["AllNins"].NewRow();
							dr["NIN"] = Investor["NIN"].InnerText;
							dr["Name"] = Investor["Name"].InnerText;
							config.g_Register.Tables["AllNins"].Rows.Add(dr);
						}
					}
					// Reached only when every present section has been copied, so the caller can
					// now read ok, NIN and the tables.
					ok = "true";
					NIN = txtNIN.Text;
					base.Close();
					base.Dispose();
				}
			}
			catch
			{
			}
		}

	}
}
