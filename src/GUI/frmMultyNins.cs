using System;
using System.Data;
using System.Drawing;
using System.Security;
using System.Windows.Forms;
using Garvevio.Common;

namespace Garvevio.GUI
{
	/// <summary>
	/// The broker's picker of the clients one order is placed for. Continue writes the checked
	/// accounts to config.strXMLSelectedNin as &lt;NIN&gt;n&lt;/NIN&gt;… and to
	/// config.strXMLSelectedName as &lt;NAME&gt;x&lt;/NAME&gt;…, in the same order; it does
	/// nothing while no client is checked. Close leaves both as they were, so the caller's order
	/// panel stays as it was.
	/// </summary>
	public class frmMultyNins : System.Windows.Forms.Form
	{
		private System.Windows.Forms.CheckedListBox lstNins;
		private System.Windows.Forms.Button btnContinue;
		private System.Windows.Forms.Button btnClose;
		private Garvevio.Common.clsConfiguration config;

		public frmMultyNins(Garvevio.Common.clsConfiguration inConfig)
		{
			InitializeComponent();
			config = inConfig;
			this.btnContinue.Text = config.OutLangData("btnContinue");
			this.btnClose.Text = config.OutLangData("btnClose");
			// One line per account of the login, in the Accounts order, so a checked index is
			// also the row index.
			string strName = (config.CurrentLanguage == clsConfiguration.enuLanguage.ENGLISH ? "Name_Eng" : "Name");
			foreach (DataRow row in config.g_loginResponse.Accounts.Rows)
			{
				lstNins.Items.Add(row["NIN"].ToString() + "  " + row[strName].ToString());
			}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lstNins = new System.Windows.Forms.CheckedListBox();
			this.btnContinue = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lstNins
			// 
			this.lstNins.CheckOnClick = true;
			this.lstNins.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.lstNins.Location = new System.Drawing.Point(8, 8);
			this.lstNins.Name = "lstNins";
			this.lstNins.Size = new System.Drawing.Size(304, 244);
			this.lstNins.TabIndex = 0;
			// 
			// btnContinue
			// 
			this.btnContinue.BackColor = System.Drawing.Color.Gainsboro;
			this.btnContinue.Location = new System.Drawing.Point(224, 264);
			this.btnContinue.Name = "btnContinue";
			this.btnContinue.Size = new System.Drawing.Size(88, 28);
			this.btnContinue.TabIndex = 1;
			this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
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
			// frmMultyNins
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(320, 300);
			this.Controls.Add(this.lstNins);
			this.Controls.Add(this.btnContinue);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "frmMultyNins";
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "اخـتـيـار الـمـسـاهـمـيـن";
			this.ResumeLayout(false);

		}
		#endregion

		private void btnContinue_Click(object sender, System.EventArgs e)
		{
			if (lstNins.CheckedIndices.Count == 0)
			{
				return;
			}
			string strNins = "";
			string strNames = "";
			string strName = (config.CurrentLanguage == clsConfiguration.enuLanguage.ENGLISH ? "Name_Eng" : "Name");
			foreach (int i in lstNins.CheckedIndices)
			{
				DataRow row = config.g_loginResponse.Accounts.Rows[i];
				// The NINs go into the multi-order request as they are, so they are escaped. The
				// names are only shown, after the callers split them on ';'.
				strNins += "<NIN>" + SecurityElement.Escape(row["NIN"].ToString()) + "</NIN>";
				strNames += "<NAME>" + row[strName].ToString().Replace(";", " ") + "</NAME>";
			}
			config.strXMLSelectedNin = strNins;
			config.strXMLSelectedName = strNames;
			this.Close();
		}
	}

	/// <summary>The picker under the name MainForm uses.</summary>
	public class frmMultyNinsNew : frmMultyNins
	{
		public frmMultyNinsNew(Garvevio.Common.clsConfiguration inConfig) : base(inConfig) { }
	}
}
