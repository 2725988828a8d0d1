/*
 * Result window that, on load, shows one list row per record in the Responce table of the shared
 * config.g_Register data set. The constructor only stores that configuration, so the table must
 * already be filled before the form is shown. The close button carries DialogResult.Cancel, which
 * ends the dialog when it is shown modally.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;

using System.Xml.Schema ;
using log4net ; //For logging in to Log4Net
using log4net.Config ; // for log4
using log4net.Appender ;
using System.Xml.Xsl ;
using System.Security.Cryptography ;
using System.Resources ;
using System.Globalization ;
using System.Net.Sockets ;
using System.Runtime.CompilerServices ;
using Garvevio.Common;
using Garvevio.XML;

namespace Garvevio.GUI
{
	/// <summary>
	/// Summary description for frmRegisterResponce.
	/// </summary>
	public class frmRegisterResponce : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnClose;
		private Garvevio.XML.XMLRegister xmlRegister1;
		private System.ComponentModel.Container components = null;
		private  System.Windows.Forms.ListView lstResponce;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private Garvevio.Common.clsConfiguration config ;
		public frmRegisterResponce(Garvevio.Common.clsConfiguration inConfig)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			config = inConfig;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmRegisterResponce));
			this.btnClose = new System.Windows.Forms.Button();
			this.xmlRegister1 = new Garvevio.XML.XMLRegister();
			this.lstResponce = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			((System.ComponentModel.ISupportInitialize)(this.xmlRegister1)).BeginInit();
			this.SuspendLayout();
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.Gainsboro;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.btnClose.Location = new System.Drawing.Point(293, 8);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 4;
			this.btnClose.Text = "خـروج";
			// 
			// xmlRegister1
			// 
			this.xmlRegister1.DataSetName = "XMLRegister";
			this.xmlRegister1.Locale = new System.Globalization.CultureInfo("en-US");
			// 
			// lstResponce
			// 
			this.lstResponce.AutoArrange = false;
			this.lstResponce.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						  this.columnHeader1,
																						  this.columnHeader2,
																						  this.columnHeader3,
																						  this.columnHeader4});
			this.lstResponce.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.lstResponce.FullRowSelect = true;
			this.lstResponce.GridLines = true;
			this.lstResponce.Location = new System.Drawing.Point(16, 40);
			this.lstResponce.Name = "lstResponce";
			this.lstResponce.Size = new System.Drawing.Size(352, 216);
			this.lstResponce.TabIndex = 5;
			this.lstResponce.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Width = 0;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "سـبـب الـرفـض";
			this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader2.Width = 120;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "الـحـالـة";
			this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader3.Width = 100;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "رقـم الـمـستـثـمـر";
			this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader4.Width = 120;
			// 
			// frmRegisterResponce
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(378, 273);
			this.Controls.Add(this.lstResponce);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmRegisterResponce";
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "تسجيل عميل";
			this.Load += new System.EventHandler(this.frmRegisterResponce_Load);
			((System.ComponentModel.ISupportInitialize)(this.xmlRegister1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void frmRegisterResponce_Load(object sender, System.EventArgs e)
		{
			// Each load adds rows to the list and never clears it.
			for(short i=0;i<config.g_Register.Tables["Responce"].Rows.Count;i++)
			{
				// The item text goes into the first column, which has zero width. The visible
				// columns therefore hold the sub items: RejRes, State and NIN in that order, laid
				// out right to left.
				ListViewItem lstItem = new ListViewItem("");
				lstItem.SubItems.Add(config.g_Register.Tables["Responce"].Rows[i]["RejRes"].ToString());
				lstItem.SubItems.Add(config.g_Register.Tables["Responce"].Rows[i]["State"].ToString());
				lstItem.SubItems.Add(config.g_Register.Tables["Responce"].Rows[i]["NIN"].ToString());
				lstResponce.Items.Add(lstItem);
			}
		}

	}
}
