/*
 * Shows an investor's share holdings in a Windows Forms window: a list of holdings with market
 * values, totals that add the cash balance, and a pie chart of each holding's fraction of holdings
 * plus balance. The constructor stores the shared configuration and the caller's values, and
 * starts a 4-second refresh timer when the market status text contains "open" or a second marker
 * string. Load fills the investor name, then either binds the account combos to the login
 * response's Accounts table (type "Multy") or locks the NIN combo to the passed NIN, and then
 * calls funFillPortfolio(true). funFillPortfolio calls clsPortfolio.GetShares and afterwards reads
 * the NINShrs table of TempConfig.g_Portfolio, so that shared table must be current once the call
 * returns. The report button calls funFillPortfolio(false) and opens a report window on the
 * returned configuration's rows, with the timer paused while it runs.
 */
using System;
using System.Globalization;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Garvevio.Reports;

namespace Garvevio.GUI
{
	/// <summary>
	/// Form whose list, total labels and chart are all rebuilt from TempConfig.g_Portfolio each
	/// time funFillPortfolio runs, whether from Load, a combo change, a timer tick or the report
	/// path.
	/// </summary>
	public class frmPortfolio : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Label lblInvestName;
        private System.Windows.Forms.Label lblInvestNameV;
        /// <summary>
        /// Shared configuration that supplies the language, the login response tables, the
        /// portfolio dataset and the text lookups; it is assigned in the constructor before
        /// SetLanguage reads it.
        /// </summary>
        Garvevio.Common.clsConfiguration TempConfig;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.ComboBox cboName;
        private System.Windows.Forms.Label lblNinNum;
        private System.Windows.Forms.ComboBox cboNinNum;
        private Garvevio.XML.XMLPortfolio xmlPortfolio1;
        private System.Windows.Forms.Button btnReport;
        private System.Windows.Forms.ListView lstPortfolio;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Button btnClose;


        /// <summary>
        /// Mode values passed to GetShares; OTHER_WISE is used only on the report path when no
        /// fixed NIN was passed in.
        /// </summary>
        String BY_NIN = "BYNIN";
        String OTHER_WISE = "OTHERWISE";

        /// <summary>
        /// The value "Multy" switches the form to multi-account mode, with both combos bound and
        /// the all-accounts checkbox shown.
        /// </summary>
        String strType = "";
        String strLastLogin = "";
        String strName = "";
        /// <summary>
        /// When empty, every fetch takes the NIN from cboNinNum.SelectedValue instead.
        /// </summary>
        String strNIN = "";
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Label lblPortfolioTotalV;
        private System.Windows.Forms.Label lblPortfolioTotal;
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// String flag that becomes "true" only after Load has bound the combos, so selection
        /// changes raised during data binding do not start a fetch.
        /// </summary>
        String strStart = "false";
        private System.Windows.Forms.Label lblBalance;
        private System.Windows.Forms.Label lblBalanceV;
        private System.Windows.Forms.Label lblTotalV;
        private System.Windows.Forms.Label lblTotal;
        /// <summary>
        /// Cash balance text from the caller; on the first grid fill an empty value is replaced
        /// with "0.0", so the later decimal.Parse and double.Parse calls get a number.
        /// </summary>
        string balance = ""; 
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox chkAll;
        private Dundas.Charting.WinControl.Chart PortPieChart;
        /// <summary>
        /// Denominator for the chart fractions: the sum of holding market values plus the balance
        /// when the balance is positive.
        /// </summary>
        double vtotalmktval = 0;

        /// <summary>
        /// InitializeComponent must run first because the timer and labels it creates are used
        /// below, and SetLanguage must come after TempConfig is assigned. The status text is
        /// lower-cased before the substring test, so "Open" and "OPEN" also start the timer.
        /// </summary>
        public frmPortfolio(Garvevio.Common.clsConfiguration InConfig, String InStrType, string NIN, String Name, String strLastLogin, String strMarketStatus, String inbalance)
		{
			InitializeComponent();

            if (strMarketStatus.ToLower().IndexOf("open")>-1 || strMarketStatus.ToLower().IndexOf("مفت") > -1)
            {
                timer1.Start();
            }
			TempConfig = InConfig;
            strType = InStrType;
            this.strLastLogin = strLastLogin;
            strNIN = NIN;
            strName = Name;
            balance = inbalance;
            
            SetLanguage();
		}
	
		/// <summary>
		/// Disposing the components container also disposes timer1, which was created with that
		/// container.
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
		/// Key wiring: the chart is bound to xmlPortfolio1 with X from Cmp_arb and Y from MkVal,
		/// the timer interval is 4000 ms, btnReport is the AcceptButton, columnHeader1 has zero
		/// width so each item's own text is hidden, and chkAll stays hidden until multi-account
		/// mode.
		/// </summary>
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            Dundas.Charting.WinControl.ChartArea chartArea3D1 = new Dundas.Charting.WinControl.ChartArea();
            Dundas.Charting.WinControl.Legend legend1 = new Dundas.Charting.WinControl.Legend();
            Dundas.Charting.WinControl.Series series1 = new Dundas.Charting.WinControl.Series();
            Dundas.Charting.WinControl.Title title1 = new Dundas.Charting.WinControl.Title();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPortfolio));
            this.lblInvestNameV = new System.Windows.Forms.Label();
            this.lblInvestName = new System.Windows.Forms.Label();
            this.xmlPortfolio1 = new Garvevio.XML.XMLPortfolio();
            this.lblName = new System.Windows.Forms.Label();
            this.cboName = new System.Windows.Forms.ComboBox();
            this.lblNinNum = new System.Windows.Forms.Label();
            this.cboNinNum = new System.Windows.Forms.ComboBox();
            this.btnReport = new System.Windows.Forms.Button();
            this.lstPortfolio = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblPortfolioTotalV = new System.Windows.Forms.Label();
            this.lblPortfolioTotal = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblBalance = new System.Windows.Forms.Label();
            this.lblBalanceV = new System.Windows.Forms.Label();
            this.lblTotalV = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.PortPieChart = new Dundas.Charting.WinControl.Chart();
            ((System.ComponentModel.ISupportInitialize)(this.xmlPortfolio1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PortPieChart)).BeginInit();
            this.SuspendLayout();
            // 
            // lblInvestNameV
            // 
            this.lblInvestNameV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblInvestNameV.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblInvestNameV.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblInvestNameV.Location = new System.Drawing.Point(454, 23);
            this.lblInvestNameV.Name = "lblInvestNameV";
            this.lblInvestNameV.Size = new System.Drawing.Size(232, 24);
            this.lblInvestNameV.TabIndex = 45;
            this.lblInvestNameV.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblInvestName
            // 
            this.lblInvestName.BackColor = System.Drawing.Color.Transparent;
            this.lblInvestName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblInvestName.Location = new System.Drawing.Point(736, 27);
            this.lblInvestName.Name = "lblInvestName";
            this.lblInvestName.Size = new System.Drawing.Size(96, 16);
            this.lblInvestName.TabIndex = 44;
            this.lblInvestName.Text = "اسـم الـمـساهـم :";
            // 
            // xmlPortfolio1
            // 
            this.xmlPortfolio1.DataSetName = "XMLPortfolio";
            this.xmlPortfolio1.Locale = new System.Globalization.CultureInfo("en-US");
            this.xmlPortfolio1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // lblName
            // 
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblName.ForeColor = System.Drawing.Color.Black;
            this.lblName.Location = new System.Drawing.Point(736, 94);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(96, 16);
            this.lblName.TabIndex = 51;
            this.lblName.Text = "اسـم الـمـساهـم :";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboName
            // 
            this.cboName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cboName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cboName.Location = new System.Drawing.Point(454, 86);
            this.cboName.Name = "cboName";
            this.cboName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboName.Size = new System.Drawing.Size(232, 24);
            this.cboName.TabIndex = 49;
            this.cboName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboName_KeyUp);
            // 
            // lblNinNum
            // 
            this.lblNinNum.BackColor = System.Drawing.Color.Transparent;
            this.lblNinNum.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblNinNum.ForeColor = System.Drawing.Color.Black;
            this.lblNinNum.Location = new System.Drawing.Point(736, 62);
            this.lblNinNum.Name = "lblNinNum";
            this.lblNinNum.Size = new System.Drawing.Size(96, 16);
            this.lblNinNum.TabIndex = 50;
            this.lblNinNum.Text = "رقـم الـمـساهـم :";
            this.lblNinNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboNinNum
            // 
            this.cboNinNum.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cboNinNum.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cboNinNum.Location = new System.Drawing.Point(454, 54);
            this.cboNinNum.Name = "cboNinNum";
            this.cboNinNum.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboNinNum.Size = new System.Drawing.Size(232, 24);
            this.cboNinNum.TabIndex = 48;
            this.cboNinNum.SelectedValueChanged += new System.EventHandler(this.cboNinNum_SelectedValueChanged);
            this.cboNinNum.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboNinNum_KeyUp);
            // 
            // btnReport
            // 
            this.btnReport.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnReport.Location = new System.Drawing.Point(173, 458);
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new System.Drawing.Size(75, 23);
            this.btnReport.TabIndex = 52;
            this.btnReport.Text = "عـرض";
            this.btnReport.Click += new System.EventHandler(this.button1_Click);
            // 
            // lstPortfolio
            // 
            this.lstPortfolio.AutoArrange = false;
            this.lstPortfolio.CheckBoxes = true;
            this.lstPortfolio.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader4,
            this.columnHeader2,
            this.columnHeader3});
            this.lstPortfolio.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lstPortfolio.FullRowSelect = true;
            this.lstPortfolio.GridLines = true;
            this.lstPortfolio.Location = new System.Drawing.Point(454, 118);
            this.lstPortfolio.Name = "lstPortfolio";
            this.lstPortfolio.Size = new System.Drawing.Size(378, 232);
            this.lstPortfolio.TabIndex = 53;
            this.lstPortfolio.UseCompatibleStateImageBehavior = false;
            this.lstPortfolio.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 0;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "الـقـيـمـة الـسـوقـيـة";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader4.Width = 110;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "عـدد الاسـهـم";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader2.Width = 90;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "اسـم الـشـركـة";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader3.Width = 170;
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnClose.Location = new System.Drawing.Point(24, 458);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 54;
            this.btnClose.Text = "خـروج";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblPortfolioTotalV
            // 
            this.lblPortfolioTotalV.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblPortfolioTotalV.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblPortfolioTotalV.Location = new System.Drawing.Point(410, 360);
            this.lblPortfolioTotalV.Name = "lblPortfolioTotalV";
            this.lblPortfolioTotalV.Size = new System.Drawing.Size(224, 16);
            this.lblPortfolioTotalV.TabIndex = 56;
            this.lblPortfolioTotalV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPortfolioTotal
            // 
            this.lblPortfolioTotal.BackColor = System.Drawing.Color.Transparent;
            this.lblPortfolioTotal.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblPortfolioTotal.Location = new System.Drawing.Point(656, 356);
            this.lblPortfolioTotal.Name = "lblPortfolioTotal";
            this.lblPortfolioTotal.Size = new System.Drawing.Size(176, 24);
            this.lblPortfolioTotal.TabIndex = 55;
            this.lblPortfolioTotal.Text = "مـجـمـوع الـقـيـمـة الـسـوقـيـة  :";
            this.lblPortfolioTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // timer1
            // 
            this.timer1.Interval = 4000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lblBalance
            // 
            this.lblBalance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBalance.BackColor = System.Drawing.Color.Transparent;
            this.lblBalance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblBalance.ForeColor = System.Drawing.Color.Black;
            this.lblBalance.Location = new System.Drawing.Point(684, 381);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Size = new System.Drawing.Size(152, 16);
            this.lblBalance.TabIndex = 57;
            this.lblBalance.Text = "رصـيـد الـعـمـيـل :";
            this.lblBalance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBalanceV
            // 
            this.lblBalanceV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBalanceV.BackColor = System.Drawing.Color.Transparent;
            this.lblBalanceV.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblBalanceV.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblBalanceV.Location = new System.Drawing.Point(52, 381);
            this.lblBalanceV.Name = "lblBalanceV";
            this.lblBalanceV.Size = new System.Drawing.Size(586, 16);
            this.lblBalanceV.TabIndex = 58;
            this.lblBalanceV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTotalV
            // 
            this.lblTotalV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalV.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalV.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblTotalV.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblTotalV.Location = new System.Drawing.Point(52, 404);
            this.lblTotalV.Name = "lblTotalV";
            this.lblTotalV.Size = new System.Drawing.Size(586, 16);
            this.lblTotalV.TabIndex = 58;
            this.lblTotalV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTotalV.Click += new System.EventHandler(this.lblTotalV_Click);
            // 
            // lblTotal
            // 
            this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotal.BackColor = System.Drawing.Color.Transparent;
            this.lblTotal.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblTotal.ForeColor = System.Drawing.Color.Black;
            this.lblTotal.Location = new System.Drawing.Point(684, 404);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(152, 16);
            this.lblTotal.TabIndex = 57;
            this.lblTotal.Text = "المجموع";
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkAll
            // 
            this.chkAll.Location = new System.Drawing.Point(24, 432);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(224, 25);
            this.chkAll.TabIndex = 59;
            this.chkAll.Text = "عـرض التقرير لكاغة المساهمين";
            this.chkAll.Visible = false;
            // 
            // PortPieChart
            // 
            this.PortPieChart.BorderSkin.PageColor = System.Drawing.Color.AliceBlue;
            chartArea3D1.Area3DStyle.Enable3D = true;
            chartArea3D1.Area3DStyle.Light = Dundas.Charting.WinControl.LightStyle.Realistic;
            chartArea3D1.Area3DStyle.XAngle = 35;
            chartArea3D1.Area3DStyle.YAngle = 130;
            chartArea3D1.AxisY.LabelsAutoFitMaxFontSize = 15;
            chartArea3D1.BorderColor = System.Drawing.Color.Empty;
            chartArea3D1.Name = "Default";
            this.PortPieChart.ChartAreas.Add(chartArea3D1);
            this.PortPieChart.DataSource = this.xmlPortfolio1;
            this.PortPieChart.Enabled = false;
            legend1.Enabled = false;
            legend1.Name = "Default";
            this.PortPieChart.Legends.Add(legend1);
            this.PortPieChart.Location = new System.Drawing.Point(12, 23);
            this.PortPieChart.Name = "PortPieChart";
            this.PortPieChart.Palette = Dundas.Charting.WinControl.ChartColorPalette.Pastel;
            series1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            series1.ChartType = "Pie";
            series1.CustomAttributes = "PieLabelStyle=Outside";
            series1.Label = "#VALY{P2}  #AXISLABEL";
            series1.LabelFormat = "#0.## %";
            series1.LegendText = "#VALX";
            series1.MarkerSize = 9;
            series1.Name = "Series1";
            series1.PaletteCustomColors = new System.Drawing.Color[0];
            series1.ShadowOffset = 1;
            series1.ShowInLegend = false;
            series1.ValueMembersY = "MkVal";
            series1.ValueMemberX = "Cmp_arb";
            this.PortPieChart.Series.Add(series1);
            this.PortPieChart.Size = new System.Drawing.Size(432, 327);
            this.PortPieChart.TabIndex = 60;
            this.PortPieChart.Text = "chart1";
            title1.Name = "Title1";
            this.PortPieChart.Titles.Add(title1);
            // 
            // frmPortfolio
            // 
            this.AcceptButton = this.btnReport;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(844, 490);
            this.Controls.Add(this.PortPieChart);
            this.Controls.Add(this.chkAll);
            this.Controls.Add(this.lblBalance);
            this.Controls.Add(this.lblBalanceV);
            this.Controls.Add(this.lblPortfolioTotalV);
            this.Controls.Add(this.lblPortfolioTotal);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lstPortfolio);
            this.Controls.Add(this.btnReport);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.cboName);
            this.Controls.Add(this.lblNinNum);
            this.Controls.Add(this.cboNinNum);
            this.Controls.Add(this.lblInvestNameV);
            this.Controls.Add(this.lblInvestName);
            this.Controls.Add(this.lblTotalV);
            this.Controls.Add(this.lblTotal);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPortfolio";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "مـحـفـظـة عـمـيـل";
            this.Load += new System.EventHandler(this.frmPortfolio_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xmlPortfolio1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PortPieChart)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

        #region methods

        /// <summary>
        /// Order matters here. The name label is filled first. In multi mode the combos are bound
        /// before strStart turns "true", so binding does not trigger a fetch. Single mode hides the
        /// name combo and fixes the NIN text. Each path ends with one full fill.
        /// </summary>
        private void frmPortfolio_Load(object sender, System.EventArgs e)
        {
            funFillInvName();
            if(strType == "Multy")
            {
                funFillCustomerNINandName();
                strStart = "true";
                chkAll.Visible = true;
            }
            else
            { 
                lblName.Visible = false;
                cboName.Visible = false;

                cboNinNum.Text = strNIN;
                cboNinNum.Enabled = false;
            }

            funFillPortfolio(true);
        }

        /// <summary>
        /// Replaces the designer texts only when CurrentLanguage is above 0, looking up each text
        /// by key. lblInvestName gets the lblName text here, but in multi mode funFillInvName
        /// overwrites it during Load.
        /// </summary>
        private void SetLanguage()
        {
            if (TempConfig.CurrentLanguage > 0)
            {
                lblName.Text = TempConfig.OutLangData("lblName");
                lblInvestName.Text = TempConfig.OutLangData("lblName");
                lblNinNum.Text = TempConfig.OutLangData("lblCustomerNumber");
                lblPortfolioTotal.Text = TempConfig.OutLangData("lblPortfolioTotal");
                btnReport.Text = TempConfig.OutLangData("btnShow");
                btnClose.Text = TempConfig.OutLangData("btnClose");
                lblTotal.Text = TempConfig.OutLangData("lblTotal");
                lblBalance.Text = TempConfig.OutLangData("lblBalance");
                chkAll.Text = TempConfig.OutLangData("chkAll");

                columnHeader4.Text = TempConfig.OutLangData("MarketValue");
                columnHeader3.Text = TempConfig.OutLangData("PortfoliocolumnHeader3");
                columnHeader2.Text = TempConfig.OutLangData("ShareNO");
             
                this.Text = TempConfig.OutLangData("frmPortfolio");
             
            }
        }

        /// <summary>
        /// Both combos share one DataTable with NIN as the value member, and both show a row per
        /// account. The name combo shows English names when CurrentLanguage is 2. Any exception,
        /// for example a missing Accounts table, is swallowed and leaves the combos unbound.
        /// </summary>
        private void funFillCustomerNINandName()
        {
            try
            {
                cboNinNum.DataSource = TempConfig.g_loginResponse.Tables["Accounts"];
                cboNinNum.DisplayMember = "NIN";
                cboNinNum.ValueMember = "NIN";

                cboName.DataSource = TempConfig.g_loginResponse.Tables["Accounts"];

                if (TempConfig.CurrentLanguage == 2)
                {
                    cboName.DisplayMember = "Name_Eng";
                }
                else
                {
                    cboName.DisplayMember = "Name";
                }
                cboName.ValueMember = "NIN";

                if (string.IsNullOrEmpty(strNIN) == false)
                {
                    cboNinNum.SelectedValue = strNIN;
                }
            }
            catch
            { 
            }
        }

        /// <summary>
        /// Returns the configuration from GetShares, or null if anything throws. With FillGrid true
        /// it fetches with BY_NIN and an empty extra argument, then rebuilds the list and the three
        /// total labels. With FillGrid false it passes lblTotalV.Text instead and leaves the list
        /// alone. Both paths then rebuild the chart dataset.
        /// </summary>
        private Garvevio.Common.clsConfiguration funFillPortfolio(Boolean FillGrid)
        {
            Garvevio.Common.clsConfiguration TempConfigportfolio = null;
            try
            {
                if (cboNinNum.SelectedText != null)
                {
                    Garvevio.BAL.clsPortfolio portfolio = new Garvevio.BAL.clsPortfolio();

                    decimal totalpor = 0;

                    if (FillGrid == true)
                    {
                        // A fixed en-US format makes "N" give comma thousands and two decimals
                        // whatever the machine culture; 1234.5 shows as "1,234.50".
                        NumberFormatInfo nmberFormat = new CultureInfo("en-US", false).NumberFormat;

                        // With no fixed NIN the combo selection is used; a null SelectedValue
                        // throws here and ends in the empty catch, which returns null.
                        if (strNIN == "")
                        {
                            TempConfigportfolio = portfolio.GetShares(TempConfig, TempConfig.MSG_GET_PORTFOLIO, BY_NIN, TempConfig.strLoginID, TempConfig.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"].ToString(), cboNinNum.SelectedValue.ToString(), TempConfig._VERSION_NUMBER, strLastLogin, "", chkAll.Checked);
                        }
                        else
                        {
                            TempConfigportfolio = portfolio.GetShares(TempConfig, TempConfig.MSG_GET_PORTFOLIO, BY_NIN, TempConfig.strLoginID, TempConfig.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"].ToString(), strNIN, TempConfig._VERSION_NUMBER, strLastLogin, "",chkAll.Checked);
                        }

                        // The list and the running total are reset before every refill, so
                        // repeated timer ticks do not add duplicate rows.
                        lstPortfolio.Items.Clear();
                        totalpor = 0;
                        
                        for (Int16 IntCount = 0; IntCount < TempConfig.g_Portfolio.Tables["NINShrs"].Rows.Count; IntCount++)
                        {
                            // The item's own empty text sits in the zero-width first column, and
                            // the sub-items follow the visible column order: market value, share
                            // count, company.
                            ListViewItem lstitem = new ListViewItem("");
                            
                            // MkVal is parsed with the current culture and summed for the market
                            // value total label.
                            totalpor += decimal.Parse(TempConfig.g_Portfolio.Tables["NINShrs"].Rows[IntCount]["MkVal"].ToString());
                            
                            decimal s= decimal.Parse(TempConfig.g_Portfolio.Tables["NINShrs"].Rows[IntCount]["MkVal"].ToString());
                            lstitem.SubItems.Add(s.ToString("N",nmberFormat));
                            lstitem.SubItems.Add(TempConfig.g_Portfolio.Tables["NINShrs"].Rows[IntCount]["ShrsNo"].ToString());
                            // Language 2 shows the Cmp company name, and any other language shows
                            // Cmp_arb.
                            if (TempConfig.CurrentLanguage == 2)
                            {
                                lstitem.SubItems.Add(TempConfig.g_Portfolio.Tables["NINShrs"].Rows[IntCount]["Cmp"].ToString());
                            }
                            else
                            {
                                lstitem.SubItems.Add(TempConfig.g_Portfolio.Tables["NINShrs"].Rows[IntCount]["Cmp_arb"].ToString());
                            }

                            lstPortfolio.Items.Add(lstitem);
                        }
                        lblPortfolioTotalV.Text = totalpor.ToString("N", nmberFormat);
                        // Writing "0.0" back into the field keeps the value for the chart code
                        // below and for later timer refreshes.
                        if (balance == "")
                        { 
                        balance = "0.0"; 
                        }
                        lblBalanceV.Text = balance;
                        // The grand total is balance plus holdings; a balance of "1000" with
                        // holdings of 2500 shows "3,500.00".
                        lblTotalV.Text = (decimal.Parse(balance) + totalpor).ToString("N", nmberFormat);
                    }
                    else
                    {
                        // Report path: with a fixed NIN it still sends BY_NIN; only the
                        // combo-selected case sends OTHER_WISE.
                        if (strNIN == "")
                        {
                            TempConfigportfolio = portfolio.GetShares(TempConfig, TempConfig.MSG_GET_PORTFOLIO, OTHER_WISE, TempConfig.strLoginID, TempConfig.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"].ToString(), cboNinNum.SelectedValue.ToString(), TempConfig._VERSION_NUMBER, strLastLogin, lblTotalV.Text, chkAll.Checked);
                        }
                        else
                        {
                            TempConfigportfolio = portfolio.GetShares(TempConfig, TempConfig.MSG_GET_PORTFOLIO, BY_NIN, TempConfig.strLoginID, TempConfig.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"].ToString(), strNIN, TempConfig._VERSION_NUMBER, strLastLogin, lblTotalV.Text,chkAll.Checked);
                        }
                    }
                    // The chart dataset is cleared and refilled from g_Portfolio. Its Cmp_arb
                    // column holds whichever company name the current language picks, because the
                    // chart reads its labels from that column.
                    xmlPortfolio1.Clear();
                    for (int IntCount = 0; IntCount < TempConfig.g_Portfolio.Tables["NINShrs"].Rows.Count; IntCount++)
                    {
                        DataRow dr = xmlPortfolio1.Tables["NINShrs"].NewRow();
                        
                        dr["MKVal"] = TempConfig.g_Portfolio.Tables["NINShrs"].Rows[IntCount]["MKVal"].ToString();
                        dr["Cmp_arb"] = TempConfig.CurrentLanguage == 2 ? TempConfig.g_Portfolio.Tables["NINShrs"].Rows[IntCount]["Cmp"].ToString() : TempConfig.g_Portfolio.Tables["NINShrs"].Rows[IntCount]["Cmp_arb"].ToString();
                        
                        xmlPortfolio1.Tables["NINShrs"].Rows.Add(dr);
                        
                    }

                    // Reset before summing so each refresh starts from zero instead of adding to
                    // the previous total.
                    vtotalmktval = 0;

                    for (int i = 0; i < xmlPortfolio1.Tables["NINShrs"].Rows.Count; i++)
                    {
                        vtotalmktval += double.Parse(xmlPortfolio1.Tables["NINShrs"].Rows[i]["MkVal"].ToString());
                    }
                    // Only a positive balance joins the denominator; a zero or negative balance
                    // leaves the holdings to share the whole pie.
                    if (double.Parse(balance) > 0)
                    {
                        vtotalmktval = vtotalmktval + double.Parse(balance);
                    }

                    for (int i = 0; i < xmlPortfolio1.Tables["NINShrs"].Rows.Count; i++)
                    {
                        // Each holding becomes its fraction of vtotalmktval, rounded to 4
                        // places. For example, holdings 300 and 700 with balance 1000 give 0.15 and
                        // 0.35, and the balance slice below gets 0.5.
                        xmlPortfolio1.Tables["NINShrs"].Rows[i]["MkVal"] = System.Math.Round(double.Parse(xmlPortfolio1.Tables["NINShrs"].Rows[i]["MkVal"].ToString()) / vtotalmktval, 4);
                    }

                    // The balance slice is added after the division loop, so it is not divided a
                    // second time. Its label depends on the language.
                    DataRow drBalance = xmlPortfolio1.Tables["NINShrs"].NewRow();
                    
                    drBalance["Cmp_arb"] = TempConfig.CurrentLanguage == 2 ? "Balance" : "رصيد العميل";
                    // Same rule as above: a balance of zero or less gets a zero slice.
                    if (double.Parse(balance) > 0)
                    {
                        drBalance["MkVal"] = System.Math.Round(double.Parse(balance) / vtotalmktval, 4);
                    }
                    else
                    {
                        drBalance["MkVal"] = 0;
                    }

                    xmlPortfolio1.Tables["NINShrs"].Rows.Add(drBalance);

                    // Redraws the pie from xmlPortfolio1; the series label format shows each
                    // fraction as a percentage with two decimals next to the company name.
                    PortPieChart.DataBind();
                }
                // On success this returns GetShares' result, which GetReport uses as the report
                // source.
                return TempConfigportfolio;
           }
            catch
            { 
            }
            return TempConfigportfolio;
        }

        /// <summary>
        /// Multi mode shows the first AgentInfo row's name under the AgentName caption when that
        /// table has rows, and otherwise the logged-in user's name under the AccountName caption.
        /// Single mode shows the name passed to the constructor. Errors leave the label as it was.
        /// </summary>
        private void funFillInvName()
        {
            try
            {
                if (strType == "Multy")
                {
                    if (TempConfig.g_loginResponse.Tables["AgentInfo"].Rows.Count > 0)
                    {
                        if (TempConfig.CurrentLanguage == 2)
                        {
                            lblInvestNameV.Text = TempConfig.g_loginResponse.Tables["AgentInfo"].Rows[0]["Name_Eng"].ToString();
                        }
                        else
                        {
                            lblInvestNameV.Text = TempConfig.g_loginResponse.Tables["AgentInfo"].Rows[0]["Name"].ToString();
                        }
                        lblInvestName.Text = TempConfig.OutLangData("AgentName");
                    }
                    else
                    {
                        if (TempConfig.CurrentLanguage == 2)
                        {
                            lblInvestNameV.Text = TempConfig.strLoginNameEng;
                        }
                        else
                        {
                            lblInvestNameV.Text = TempConfig.strLoginName;
                        }
                        lblInvestName.Text = TempConfig.OutLangData("AccountName");
                    }
                }
                else
                {
                    lblInvestNameV.Text = strName;
                }
            }
            catch
            { 
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Gated by strStart, so this only refetches in multi mode after Load has finished binding.
        /// </summary>
        private void cboNinNum_SelectedValueChanged(object sender, System.EventArgs e)
        {
            if (strStart == "true")
            {
                funFillPortfolio(true);
            }
        }

        /// <summary>
        /// Records whether the timer was running and stops it, so a refresh tick cannot rebuild the
        /// chart while the report is being prepared. When reports are disabled (the exact string
        /// "False"), it shows a message and restarts the timer only if it had been running.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
          bool timerWasRunning = timer1.Enabled;
          timer1.Stop();
          this.Cursor = Cursors.WaitCursor;
          if (TempConfig.strEnableReport == "False")
          {
              System.Windows.Forms.MessageBox.Show(TempConfig.OutLangData("MSG22"));
              this.Cursor = Cursors.Default;
              if (timerWasRunning)
              {
                  timer1.Start();
              }
              return;
          }
          GetReport();
          this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// A message is shown when there are no rows and at most one account, but the method still
        /// goes on to fetch.
        /// </summary>
        private void GetReport()
        {
            if (TempConfig.g_Portfolio.Tables["NINShrs"].Rows.Count == 0 && this.cboNinNum.Items.Count <= 1)
            {
                System.Windows.Forms.MessageBox.Show(TempConfig.OutLangData("MSG17"));
            }
            // Refetches in report mode. This also rebuilds the chart but leaves the list and
            // labels unchanged.
            Garvevio.Common.clsConfiguration tempConfigportfolio = funFillPortfolio(false);

            // A null result means the fetch threw inside funFillPortfolio. On this exit and on the
            // normal exit the timer is started again whether or not it was running before.
            if (tempConfigportfolio == null || tempConfigportfolio.g_Portfolio.Tables["NINShrs"].Rows.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show(TempConfig.OutLangData("MSG17"));
                timer1.Start();
                return;
            }
            // The local variable reuses the class name. Language 2 selects the English report
            // type, and every other language selects the default report type; both take the
            // NINShrs table as their data source.
            frmRepPortfolio frmPortfolio = new frmRepPortfolio();
            if (TempConfig.CurrentLanguage == 2)
            {
                Garvevio.ReportsEnglish.cryPortfolio cryPortfolio = new Garvevio.ReportsEnglish.cryPortfolio();
                cryPortfolio.SetDataSource(tempConfigportfolio.g_Portfolio.Tables["NINShrs"]);
                frmPortfolio.cryPortfolios.ReportSource = cryPortfolio;
                frmPortfolio.Text = "Customer Portfolio Report";
            }
            else
            {
                Garvevio.Reports.cryPortfolio cryPortfolio = new Garvevio.Reports.cryPortfolio();
                cryPortfolio.SetDataSource(tempConfigportfolio.g_Portfolio.Tables["NINShrs"]);
                frmPortfolio.cryPortfolios.ReportSource = cryPortfolio;
                frmPortfolio.Text = "تقرير محفظة عميل";
            }
            
            // Show is modeless, so the timer restarts at once while the report window stays open.
            frmPortfolio.Show();

            timer1.Start();
        }

        /// <summary>
        /// Type-ahead completion for the NIN combo. Navigation keys return early, and any
        /// exception, such as selecting index 0 on an empty list, is swallowed.
        /// </summary>
        private void cboNinNum_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter does what the report button does, instead of completing text.
                if (e.KeyCode == Keys.Return)
                {
                    // Passes the key event on as the click arguments; button1_Click ignores both
                    // arguments.
                    button1_Click(sender, e);
                }
                else
                {
                    // Locals for the trimming loop below: the current text, the first item found
                    // for it and a flag that ends the loop.
                    int index;
                    string selectedData;
                    string searchedData;
                    Boolean bFind = false;
                    if (this.cboNinNum.Text != "")
                    {
                        // back key pressed, cutout last item to match available item.
                        if (e.KeyCode == Keys.Back)
                        {
                            // Backspace trims one more character, which removes the highlighted
                            // completed tail before the search runs again.
                            this.cboNinNum.Text = this.cboNinNum.Text.Substring(0, this.cboNinNum.Text.Length - 1);
                        }
                        // The single | operators still give an ordinary true or false result here,
                        // because every operand is a bool.
                        if (e.KeyCode == Keys.Left | e.KeyCode == Keys.Right | e.KeyCode == Keys.Up | e.KeyCode == Keys.Down | e.KeyCode == Keys.PageUp | e.KeyCode == Keys.PageDown | e.KeyCode == Keys.Home | e.KeyCode == Keys.End)
                        { return; }
                        // The text is trimmed one character at a time until some item starts with
                        // it. With items "1234" and "1250", typing "129" finds no match, is
                        // trimmed to "12", then FindString picks the first prefix match "1234" and
                        // places the caret after "12".
                        do
                        {
                            // get text in combobox
                            selectedData = this.cboNinNum.Text;
                            // find index with data in combobox
                            index = this.cboNinNum.FindString(selectedData);
                            // if found , get bFind variable to set true to break loop
                            if (index > -1)
                            {
                                // get matched available item to be displayed in combobox
                                searchedData = this.cboNinNum.Items[index].ToString();
                                // select index to be present in combobox
                                this.cboNinNum.SelectedIndex = index;
                                // ser the cursor position to last text
                                this.cboNinNum.SelectionStart = selectedData.Length;
                                // select the text which is autocompleted available item as per text types
                                this.cboNinNum.SelectionLength = searchedData.Length;
                                // set break loop
                                bFind = true;
                            }
                            // if no matched text then always select first item
                            else if (selectedData.Length == 1 | selectedData.Length == 0)
                            {
                                // With at most one character left and still no match, the first
                                // item is chosen and its whole text is highlighted.
                                this.cboNinNum.SelectedIndex = 0;
                                this.cboNinNum.SelectionStart = 0;
                                this.cboNinNum.SelectionLength = this.cboNinNum.Text.Length;
                                // set break for loop
                                bFind = true;
                            }
                                // ony last issue when nothing is found still loop by cutout out last item to loop in combobox as per available item.
                            else
                            {
                                // set the search object object is on end always
                                this.cboNinNum.SelectionStart = selectedData.Length - 1;
                                // After this trim the loop runs again with the shorter text.
                                this.cboNinNum.SelectionLength = selectedData.Length - 1;
                                // remove the last text in combobox because item is not found.
                                this.cboNinNum.Text = this.cboNinNum.Text.Substring(0, this.cboNinNum.Text.Length - 1);
                                // no brake for LOOP
                            }
                        } while (!bFind);
                    }
                }
            }
            catch
            { 
            }
        }
        /// <summary>
        /// Same type-ahead logic as the NIN combo, applied to names. Because both combos are bound
        /// to the same table, a match here can also move the NIN combo's selection.
        /// </summary>
        private void cboName_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return )
                {
                    button1_Click(sender, e);
                }
                else
                {
                    // Locals for the same trimming loop as in the NIN handler.
                    int index;
                    string selectedData;
                    string searchedData;
                    Boolean bFind = false;
                    if (this.cboName.Text != "")
                    {
                        // back key pressed, cutout last item to match available item.
                        if (e.KeyCode == Keys.Back)
                        {
                            // Removes the highlighted completed tail, as in the NIN handler.
                            this.cboName.Text = this.cboName.Text.Substring(0, this.cboName.Text.Length - 1);
                        }
                        // The same navigation keys as in the NIN handler return before any search.
                        if (e.KeyCode == Keys.Left | e.KeyCode == Keys.Right | e.KeyCode == Keys.Up | e.KeyCode == Keys.Down | e.KeyCode == Keys.PageUp | e.KeyCode == Keys.PageDown | e.KeyCode == Keys.Home | e.KeyCode == Keys.End)
                        { return; }
                        // The search repeats with one character fewer each time until a prefix
                        // matches or only one character is left.
                        do
                        {
                            // get text in combobox
                            selectedData = this.cboName.Text;
                            // find index with data in combobox
                            index = this.cboName.FindString(selectedData);
                            // if found , get bFind variable to set true to break loop
                            if (index > -1)
                            {
                                // get matched available item to be displayed in combobox
                                searchedData = this.cboName.Items[index].ToString();
                                // select index to be present in combobox
                                this.cboName.SelectedIndex = index;
                                // ser the cursor position to last text
                                this.cboName.SelectionStart = selectedData.Length;
                                // select the text which is autocompleted available item as per text types
                                this.cboName.SelectionLength = searchedData.Length;
                                // set break loop
                                bFind = true;
                            }
                            // if no matched text then always select first item
                            else if (selectedData.Length == 1 | selectedData.Length == 0)
                            {
                                // Falls back to the first name when nothing matches.
                                this.cboName.SelectedIndex = 0;
                                this.cboName.SelectionStart = 0;
                                this.cboName.SelectionLength = this.cboName.Text.Length;
                                // set break for loop
                                bFind = true;
                            }
                                // ony last issue when nothing is found still loop by cutout out last item to loop in combobox as per available item.
                            else
                            {
                                // set the search object object is on end always
                                this.cboName.SelectionStart = selectedData.Length - 1;
                                // The loop then runs again on the shortened name text.
                                this.cboName.SelectionLength = selectedData.Length - 1;
                                // remove the last text in combobox because item is not found.
                                this.cboName.Text = this.cboName.Text.Substring(0, this.cboName.Text.Length - 1);
                                // no brake for LOOP
                            }
                        } while (!bFind);
                    }
                }
            }
            catch { }
        }

        #endregion

        /// <summary>
        /// Dispose after Close also disposes the components container and stops the refresh timer.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// Every 4000 ms this refetches and rebuilds the list, totals and chart. Any failure is
        /// swallowed inside funFillPortfolio, so a failing tick leaves the previous display in
        /// place.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            funFillPortfolio(true);
        }

        private void lblTotalV_Click(object sender, EventArgs e)
        {

        }
	}
}
