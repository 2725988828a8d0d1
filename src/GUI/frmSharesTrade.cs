/*
 * Lets the user pick a company and optional time, price and volume ranges, then shows that share's
 * trades in a report window. On load, the combo box is rebound to the companies table held by the
 * shared configuration, and the captions are localized. Each "use" checkbox turns its pair of
 * range controls on or off, and an unused range is sent as two empty strings. Submitting clears
 * and refills the ShareTrades table on config.g_Reports through ClsReport.GetShareTrades, then
 * binds that table to a report chosen by language. Choosing a share copies its limit values into
 * the price boxes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Garvevio.BAL;

using Garvevio.Common;

namespace Garvevio.GUI
{
	public class frmSharesTrade : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnSubmit;
		private System.Windows.Forms.Label lblShare;
		private System.Windows.Forms.ComboBox cboShare;
		private Garvevio.Common.clsConfiguration config;
		private Garvevio.XML.XMLCompany xmlCompany1;
		private System.Windows.Forms.CheckBox chkUseTime;
		private System.Windows.Forms.DateTimePicker timTimeFrom;
		private System.Windows.Forms.CheckBox chkPrice;
		private System.Windows.Forms.Label lblTime;
		private System.Windows.Forms.Label lblPrice;
		private System.Windows.Forms.Label lblVolum;
		private System.Windows.Forms.Label lblFromTime;
		private System.Windows.Forms.Label lblToTime;
		private System.Windows.Forms.Label lblToPrice;
		private System.Windows.Forms.Label lblFromPrice;
		private System.Windows.Forms.Label lblFromVolum;
		private System.Windows.Forms.Label lblVolumTo;
		private System.Windows.Forms.DateTimePicker timTimeTo;
		private System.Windows.Forms.NumericUpDown nudPriceFrom;
		private System.Windows.Forms.NumericUpDown nudPriceTo;
		private System.Windows.Forms.NumericUpDown nudVolumTo;
		private System.Windows.Forms.NumericUpDown nudVolumFrom;
		private System.Windows.Forms.CheckBox chkVolum;
		/// <summary>
		/// Login date received by the constructor and passed unchanged to GetShareTrades on every
		/// submit.
		/// </summary>
		private string _LOGIN_DATE = "";

		private System.ComponentModel.Container components = null;

		public frmSharesTrade(clsConfiguration inConfig , string strLoginDate)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Load reads config through fillShares and SetLanguage, so it must be set here before
			// the form is shown.
			config = inConfig;
			_LOGIN_DATE = strLoginDate;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSharesTrade));
			this.btnClose = new System.Windows.Forms.Button();
			this.btnSubmit = new System.Windows.Forms.Button();
			this.lblShare = new System.Windows.Forms.Label();
			this.cboShare = new System.Windows.Forms.ComboBox();
			this.xmlCompany1 = new Garvevio.XML.XMLCompany();
			this.lblTime = new System.Windows.Forms.Label();
			this.lblPrice = new System.Windows.Forms.Label();
			this.lblVolum = new System.Windows.Forms.Label();
			this.lblFromTime = new System.Windows.Forms.Label();
			this.lblToTime = new System.Windows.Forms.Label();
			this.lblToPrice = new System.Windows.Forms.Label();
			this.lblFromPrice = new System.Windows.Forms.Label();
			this.lblFromVolum = new System.Windows.Forms.Label();
			this.lblVolumTo = new System.Windows.Forms.Label();
			this.chkUseTime = new System.Windows.Forms.CheckBox();
			this.timTimeFrom = new System.Windows.Forms.DateTimePicker();
			this.timTimeTo = new System.Windows.Forms.DateTimePicker();
			this.chkPrice = new System.Windows.Forms.CheckBox();
			this.nudPriceFrom = new System.Windows.Forms.NumericUpDown();
			this.nudPriceTo = new System.Windows.Forms.NumericUpDown();
			this.nudVolumTo = new System.Windows.Forms.NumericUpDown();
			this.nudVolumFrom = new System.Windows.Forms.NumericUpDown();
			this.chkVolum = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.xmlCompany1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudPriceFrom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudPriceTo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudVolumTo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudVolumFrom)).BeginInit();
			this.SuspendLayout();
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.Gainsboro;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.btnClose.Location = new System.Drawing.Point(64, 323);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 97;
			this.btnClose.Text = "خـروج";
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnSubmit
			// 
			this.btnSubmit.BackColor = System.Drawing.Color.Gainsboro;
			this.btnSubmit.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.btnSubmit.Location = new System.Drawing.Point(165, 323);
			this.btnSubmit.Name = "btnSubmit";
			this.btnSubmit.Size = new System.Drawing.Size(75, 23);
			this.btnSubmit.TabIndex = 96;
			this.btnSubmit.Text = "عـرض";
			this.btnSubmit.UseVisualStyleBackColor = false;
			this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
			// 
			// lblShare
			// 
			this.lblShare.BackColor = System.Drawing.Color.Transparent;
			this.lblShare.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.lblShare.Location = new System.Drawing.Point(264, 24);
			this.lblShare.Name = "lblShare";
			this.lblShare.Size = new System.Drawing.Size(88, 16);
			this.lblShare.TabIndex = 98;
			this.lblShare.Text = "الـسهـم";
			// 
			// cboShare
			// 
			this.cboShare.BackColor = System.Drawing.Color.White;
			this.cboShare.DataSource = this.xmlCompany1.Companies;
			this.cboShare.DisplayMember = "CMPArabCode";
			this.cboShare.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.cboShare.Location = new System.Drawing.Point(45, 16);
			this.cboShare.Name = "cboShare";
			this.cboShare.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboShare.Size = new System.Drawing.Size(208, 24);
			this.cboShare.TabIndex = 101;
			this.cboShare.ValueMember = "CompCode";
			this.cboShare.SelectedIndexChanged += new System.EventHandler(this.cboShare_SelectedIndexChanged);
			// 
			// xmlCompany1
			// 
			this.xmlCompany1.DataSetName = "XMLCompany";
			this.xmlCompany1.Locale = new System.Globalization.CultureInfo("en-US");
			this.xmlCompany1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// lblTime
			// 
			this.lblTime.BackColor = System.Drawing.Color.Transparent;
			this.lblTime.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.lblTime.Location = new System.Drawing.Point(296, 56);
			this.lblTime.Name = "lblTime";
			this.lblTime.Size = new System.Drawing.Size(56, 16);
			this.lblTime.TabIndex = 98;
			this.lblTime.Text = "الوقـت";
			// 
			// lblPrice
			// 
			this.lblPrice.BackColor = System.Drawing.Color.Transparent;
			this.lblPrice.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.lblPrice.Location = new System.Drawing.Point(264, 151);
			this.lblPrice.Name = "lblPrice";
			this.lblPrice.Size = new System.Drawing.Size(88, 16);
			this.lblPrice.TabIndex = 98;
			this.lblPrice.Text = "السـعـر";
			// 
			// lblVolum
			// 
			this.lblVolum.BackColor = System.Drawing.Color.Transparent;
			this.lblVolum.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.lblVolum.Location = new System.Drawing.Point(264, 247);
			this.lblVolum.Name = "lblVolum";
			this.lblVolum.Size = new System.Drawing.Size(88, 16);
			this.lblVolum.TabIndex = 98;
			this.lblVolum.Text = "الحـجـم";
			// 
			// lblFromTime
			// 
			this.lblFromTime.BackColor = System.Drawing.Color.Transparent;
			this.lblFromTime.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.lblFromTime.Location = new System.Drawing.Point(264, 84);
			this.lblFromTime.Name = "lblFromTime";
			this.lblFromTime.Size = new System.Drawing.Size(88, 16);
			this.lblFromTime.TabIndex = 98;
			this.lblFromTime.Text = "مـن";
			// 
			// lblToTime
			// 
			this.lblToTime.BackColor = System.Drawing.Color.Transparent;
			this.lblToTime.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.lblToTime.Location = new System.Drawing.Point(264, 108);
			this.lblToTime.Name = "lblToTime";
			this.lblToTime.Size = new System.Drawing.Size(88, 16);
			this.lblToTime.TabIndex = 98;
			this.lblToTime.Text = "الى";
			// 
			// lblToPrice
			// 
			this.lblToPrice.BackColor = System.Drawing.Color.Transparent;
			this.lblToPrice.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.lblToPrice.Location = new System.Drawing.Point(264, 201);
			this.lblToPrice.Name = "lblToPrice";
			this.lblToPrice.Size = new System.Drawing.Size(88, 16);
			this.lblToPrice.TabIndex = 98;
			this.lblToPrice.Text = "الى";
			// 
			// lblFromPrice
			// 
			this.lblFromPrice.BackColor = System.Drawing.Color.Transparent;
			this.lblFromPrice.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.lblFromPrice.Location = new System.Drawing.Point(264, 176);
			this.lblFromPrice.Name = "lblFromPrice";
			this.lblFromPrice.Size = new System.Drawing.Size(88, 16);
			this.lblFromPrice.TabIndex = 98;
			this.lblFromPrice.Text = "مـن";
			// 
			// lblFromVolum
			// 
			this.lblFromVolum.BackColor = System.Drawing.Color.Transparent;
			this.lblFromVolum.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.lblFromVolum.Location = new System.Drawing.Point(264, 268);
			this.lblFromVolum.Name = "lblFromVolum";
			this.lblFromVolum.Size = new System.Drawing.Size(88, 16);
			this.lblFromVolum.TabIndex = 98;
			this.lblFromVolum.Text = "مـن";
			// 
			// lblVolumTo
			// 
			this.lblVolumTo.BackColor = System.Drawing.Color.Transparent;
			this.lblVolumTo.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.lblVolumTo.Location = new System.Drawing.Point(264, 292);
			this.lblVolumTo.Name = "lblVolumTo";
			this.lblVolumTo.Size = new System.Drawing.Size(88, 16);
			this.lblVolumTo.TabIndex = 98;
			this.lblVolumTo.Text = "الى";
			// 
			// chkUseTime
			// 
			this.chkUseTime.Location = new System.Drawing.Point(136, 56);
			this.chkUseTime.Name = "chkUseTime";
			this.chkUseTime.Size = new System.Drawing.Size(104, 16);
			this.chkUseTime.TabIndex = 102;
			this.chkUseTime.Text = "اسـتـخـدام";
			this.chkUseTime.CheckedChanged += new System.EventHandler(this.chkUseTime_CheckedChanged);
			// 
			// timTimeFrom
			// 
			this.timTimeFrom.CustomFormat = "hh:mm:ss tt";
			this.timTimeFrom.Enabled = false;
			this.timTimeFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.timTimeFrom.Location = new System.Drawing.Point(128, 80);
			this.timTimeFrom.Name = "timTimeFrom";
			this.timTimeFrom.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.timTimeFrom.ShowUpDown = true;
			this.timTimeFrom.Size = new System.Drawing.Size(112, 20);
			this.timTimeFrom.TabIndex = 103;
			this.timTimeFrom.Value = new System.DateTime(2007, 4, 15, 10, 0, 0, 0);
			// 
			// timTimeTo
			// 
			this.timTimeTo.CustomFormat = "hh:mm:ss tt";
			this.timTimeTo.Enabled = false;
			this.timTimeTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.timTimeTo.Location = new System.Drawing.Point(128, 104);
			this.timTimeTo.Name = "timTimeTo";
			this.timTimeTo.ShowUpDown = true;
			this.timTimeTo.Size = new System.Drawing.Size(112, 20);
			this.timTimeTo.TabIndex = 103;
			this.timTimeTo.Value = new System.DateTime(2007, 4, 16, 12, 45, 0, 0);
			// 
			// chkPrice
			// 
			this.chkPrice.Location = new System.Drawing.Point(136, 152);
			this.chkPrice.Name = "chkPrice";
			this.chkPrice.Size = new System.Drawing.Size(104, 16);
			this.chkPrice.TabIndex = 102;
			this.chkPrice.Text = "اسـتـخـدام";
			this.chkPrice.CheckedChanged += new System.EventHandler(this.chkPrice_CheckedChanged);
			// 
			// nudPriceFrom
			// 
			this.nudPriceFrom.DecimalPlaces = 2;
			this.nudPriceFrom.Enabled = false;
			this.nudPriceFrom.Increment = new decimal(new int[] {
																	1,
																	0,
																	0,
																	131072});
			this.nudPriceFrom.Location = new System.Drawing.Point(120, 172);
			this.nudPriceFrom.Maximum = new decimal(new int[] {
																  1000,
																  0,
																  0,
																  0});
			this.nudPriceFrom.Minimum = new decimal(new int[] {
																  1,
																  0,
																  0,
																  65536});
			this.nudPriceFrom.Name = "nudPriceFrom";
			this.nudPriceFrom.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.nudPriceFrom.Size = new System.Drawing.Size(120, 20);
			this.nudPriceFrom.TabIndex = 104;
			this.nudPriceFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudPriceFrom.ThousandsSeparator = true;
			this.nudPriceFrom.Value = new decimal(new int[] {
																1,
																0,
																0,
																65536});
			// 
			// nudPriceTo
			// 
			this.nudPriceTo.DecimalPlaces = 1;
			this.nudPriceTo.Enabled = false;
			this.nudPriceTo.Increment = new decimal(new int[] {
																  1,
																  0,
																  0,
																  65536});
			this.nudPriceTo.Location = new System.Drawing.Point(120, 197);
			this.nudPriceTo.Maximum = new decimal(new int[] {
																1000,
																0,
																0,
																0});
			this.nudPriceTo.Minimum = new decimal(new int[] {
																1,
																0,
																0,
																65536});
			this.nudPriceTo.Name = "nudPriceTo";
			this.nudPriceTo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.nudPriceTo.Size = new System.Drawing.Size(120, 20);
			this.nudPriceTo.TabIndex = 104;
			this.nudPriceTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudPriceTo.ThousandsSeparator = true;
			this.nudPriceTo.Value = new decimal(new int[] {
															  1,
															  0,
															  0,
															  65536});
			// 
			// nudVolumTo
			// 
			this.nudVolumTo.Enabled = false;
			this.nudVolumTo.Location = new System.Drawing.Point(120, 288);
			this.nudVolumTo.Maximum = new decimal(new int[] {
																10000000,
																0,
																0,
																0});
			this.nudVolumTo.Minimum = new decimal(new int[] {
																1,
																0,
																0,
																0});
			this.nudVolumTo.Name = "nudVolumTo";
			this.nudVolumTo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.nudVolumTo.Size = new System.Drawing.Size(120, 20);
			this.nudVolumTo.TabIndex = 104;
			this.nudVolumTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudVolumTo.ThousandsSeparator = true;
			this.nudVolumTo.Value = new decimal(new int[] {
															  1,
															  0,
															  0,
															  0});
			// 
			// nudVolumFrom
			// 
			this.nudVolumFrom.Enabled = false;
			this.nudVolumFrom.Location = new System.Drawing.Point(120, 264);
			this.nudVolumFrom.Maximum = new decimal(new int[] {
																  10000000,
																  0,
																  0,
																  0});
			this.nudVolumFrom.Minimum = new decimal(new int[] {
																  1,
																  0,
																  0,
																  0});
			this.nudVolumFrom.Name = "nudVolumFrom";
			this.nudVolumFrom.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.nudVolumFrom.Size = new System.Drawing.Size(120, 20);
			this.nudVolumFrom.TabIndex = 104;
			this.nudVolumFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudVolumFrom.ThousandsSeparator = true;
			this.nudVolumFrom.Value = new decimal(new int[] {
																1,
																0,
																0,
																0});
			// 
			// chkVolum
			// 
			this.chkVolum.Location = new System.Drawing.Point(136, 247);
			this.chkVolum.Name = "chkVolum";
			this.chkVolum.Size = new System.Drawing.Size(104, 16);
			this.chkVolum.TabIndex = 102;
			this.chkVolum.Text = "اسـتـخـدام";
			this.chkVolum.CheckedChanged += new System.EventHandler(this.chkVolum_CheckedChanged);
			// 
			// frmSharesTrade
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(370, 354);
			this.Controls.Add(this.nudPriceFrom);
			this.Controls.Add(this.timTimeFrom);
			this.Controls.Add(this.chkUseTime);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnSubmit);
			this.Controls.Add(this.lblShare);
			this.Controls.Add(this.cboShare);
			this.Controls.Add(this.lblTime);
			this.Controls.Add(this.lblPrice);
			this.Controls.Add(this.lblVolum);
			this.Controls.Add(this.lblFromTime);
			this.Controls.Add(this.lblToTime);
			this.Controls.Add(this.lblToPrice);
			this.Controls.Add(this.lblFromPrice);
			this.Controls.Add(this.lblFromVolum);
			this.Controls.Add(this.lblVolumTo);
			this.Controls.Add(this.timTimeTo);
			this.Controls.Add(this.chkPrice);
			this.Controls.Add(this.nudPriceTo);
			this.Controls.Add(this.nudVolumTo);
			this.Controls.Add(this.nudVolumFrom);
			this.Controls.Add(this.chkVolum);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmSharesTrade";
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.Text = "الصـفـقـات اليـومـية للـسـهـم";
			this.Load += new System.EventHandler(this.frmSharesTrade_Load);
			((System.ComponentModel.ISupportInitialize)(this.xmlCompany1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudPriceFrom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudPriceTo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudVolumTo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudVolumFrom)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/*    ======= PRIVATE FUNCTIONS ======  */
		private void SetLanguage()
		{	
			// A language value of zero keeps the designer captions, and any value above zero
			// replaces them with lookups. The three From labels, the three To labels and the three
			// checkboxes each share one key.
			if(config.CurrentLanguage > 0)
			{
				lblShare.Text		= config.OutLangData("lblShare");
				lblTime.Text		= config.OutLangData("lblTime");
				lblFromTime.Text	= config.OutLangData("From");
				lblToTime.Text		= config.OutLangData("To");
				chkUseTime.Text		= config.OutLangData("Use");
				
				lblPrice.Text		= config.OutLangData("lblPrice");
				chkPrice.Text		= config.OutLangData("Use");
				lblFromPrice.Text	= config.OutLangData("From");
				lblToPrice.Text		= config.OutLangData("To");

				lblVolum.Text		= config.OutLangData("lblVolum");
				chkVolum.Text		= config.OutLangData("Use");
				lblFromVolum.Text	= config.OutLangData("From");
				lblVolumTo.Text		= config.OutLangData("To");
				
				btnSubmit.Text		= config.OutLangData("btnShow");
				btnClose.Text		= config.OutLangData("btnClose");

				this.Text		= config.OutLangData("frmSharesTrade");
				
			}
			
		}

		/// <summary>
		/// Both pickers start disabled in the designer, so the time filter is off until this box is
		/// checked.
		/// </summary>
		private void chkUseTime_CheckedChanged(object sender, System.EventArgs e)
		{
			timTimeFrom.Enabled = chkUseTime.Checked;
			timTimeTo.Enabled = chkUseTime.Checked;
		}

		private void chkPrice_CheckedChanged(object sender, System.EventArgs e)
		{
			nudPriceFrom.Enabled = chkPrice.Checked;
			nudPriceTo.Enabled = chkPrice.Checked;
		}

		private void chkVolum_CheckedChanged(object sender, System.EventArgs e)
		{
			nudVolumFrom.Enabled = chkVolum.Checked;
			nudVolumTo.Enabled = chkVolum.Checked;
 
		}

		private void btnSubmit_Click(object sender, System.EventArgs e)
		{
			try
			{
				// With no share selected, SelectedValue is null and the exception ends the handler
				// with a message.
				string		CompCode= cboShare.SelectedValue.ToString();
				string		CompName   = cboShare.Text; 
				string		StrPriceFrom = "";	
				string		StrPriceTo = ""; 
				string		StrVolumFrom = ""; 
				string		StrVolumTo = ""; 
				string		StrTimeFrom = ""; 
				string		StrTimeTo = ""; 


				// While the box is unchecked, both price bounds stay empty strings, and that is
				// what GetShareTrades receives.
				if(chkPrice.Checked)
				{
					StrPriceFrom = nudPriceFrom.Value.ToString();
					StrPriceTo   = nudPriceTo.Value.ToString();

				}

				if(chkUseTime.Checked)
				{

					// Only the time of day is sent, so the date part of the pickers is ignored.
					// For example, a picker showing 10:00:00 AM gives "10:00:00".
					StrTimeFrom = timTimeFrom.Value.TimeOfDay.ToString();
					StrTimeTo = timTimeTo.Value.TimeOfDay.ToString();
				}
 
				if(chkVolum.Checked)
				{
					StrVolumFrom = nudVolumFrom.Value.ToString();
					StrVolumTo   = nudVolumTo.Value.ToString();
					
				}

				// The table lives on the shared config object, so clearing it first keeps rows
				// from an earlier submit out of this result.
				config.g_Reports.Tables["ShareTrades"].Rows.Clear();

				ClsReport TheRep = new ClsReport();
				TheRep.GetShareTrades(config,CompCode , CompName ,StrTimeFrom ,StrTimeTo ,StrPriceFrom ,StrPriceTo ,StrVolumFrom ,StrVolumTo
					, _LOGIN_DATE);

				// An empty result still opens the report, after the message.
				if(config.g_Reports.Tables["ShareTrades"].Rows.Count == 0)
				{
					MessageBox.Show(config.OutLangData("MSG17"));
				}
				
				// here we will call the report 
				frmRepPortfolio frm = new frmRepPortfolio();
				frm.Text	= config.OutLangData("frmSharesTrade");
				// select the report 
				if(config.CurrentLanguage == 2 )
				{
					Garvevio.ReportsEnglish.cryShareTrades rpt1 = new Garvevio.ReportsEnglish.cryShareTrades();
					rpt1.SetDataSource( config.g_Reports.Tables["ShareTrades"] );
					frm.cryPortfolios.ReportSource = rpt1;
				}
				else
				{
					Garvevio.Reports.cryShareTrades rpt = new Garvevio.Reports.cryShareTrades();
					rpt.SetDataSource( config.g_Reports.Tables["ShareTrades"] );
					frm.cryPortfolios.ReportSource = rpt;
				}


				frm.Show();
			}
			catch (Exception ex)
			{
				// An exception at any step ends the handler here, before frm.Show, so no report
				// window opens.
				MessageBox.Show(ex.Message);
			}
		}

		private void frmSharesTrade_Load(object sender, System.EventArgs e)
		{
			// Filling the shares first replaces the designer's data source before the captions are
			// localized.
			fillShares();
			SetLanguage();
		}

		private void fillShares()
		{
			cboShare.DataSource = config.g_Companies.Tables["Companies"];
			// Only the displayed column changes. ValueMember stays CompCode, so SelectedValue is
			// the company code in both languages.
			if(config.CurrentLanguage == 2)
			{
				cboShare.DisplayMember = "CompCode";
			}
			else
			{
				cboShare.DisplayMember = "CMPArabCode";
			}

		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			base.Dispose();
		}

		private void cboShare_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string		strCode = cboShare.SelectedValue.ToString(); 
			// Single quotes are doubled so that a code containing one cannot break the Select
			// filter expression.
			DataRow[] drComp = config.g_Companies.Tables["Companies"].Select("compcode='" + strCode.Replace("'", "''") + "'");
			if(drComp.Length > 0)
			{
				try 
				{
					// limmitDown goes to the From box and limmitUp to the To box. A parse failure,
					// or a value outside the controls' 0.1 to 1000 range, throws and is swallowed,
					// so the previous values stay.
					string strMaxPrice  = drComp [0]["limmitUp"].ToString();
					string strMinPrice  = drComp [0]["limmitDown"].ToString();
					nudPriceFrom.Value  = decimal.Parse(strMinPrice);
					nudPriceTo.Value    = decimal.Parse(strMaxPrice);
				}
				catch
				{
				}
			}
		}
	}
}
