namespace Garvevio.GUI
{
    partial class frmPortfolioNew
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPortfolioNew));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            Dundas.Charting.WinControl.ChartArea chartArea1 = new Dundas.Charting.WinControl.ChartArea();
            Dundas.Charting.WinControl.Legend legend1 = new Dundas.Charting.WinControl.Legend();
            Dundas.Charting.WinControl.Series series1 = new Dundas.Charting.WinControl.Series();
            Dundas.Charting.WinControl.Title title1 = new Dundas.Charting.WinControl.Title();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblInvestNameV = new System.Windows.Forms.Label();
            this.lblInvestName = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.cboName = new System.Windows.Forms.ComboBox();
            this.lblNinNum = new System.Windows.Forms.Label();
            this.cboNinNum = new System.Windows.Forms.ComboBox();
            this.btnReport = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblPortfolioTotalV = new System.Windows.Forms.Label();
            this.lblPortfolioTotal = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblBalance = new System.Windows.Forms.Label();
            this.lblBalanceV = new System.Windows.Forms.Label();
            this.lblTotalV = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lstPortfolio = new System.Windows.Forms.DataGridView();
            this.PortPieChart = new Dundas.Charting.WinControl.Chart();
            this.xmlPortfolio1 = new Garvevio.XML.XMLPortfolio();
            this.clmCompany = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmSharesCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmMarketValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstPortfolio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PortPieChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xmlPortfolio1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblInvestNameV
            // 
            resources.ApplyResources(this.lblInvestNameV, "lblInvestNameV");
            this.lblInvestNameV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblInvestNameV.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblInvestNameV.Name = "lblInvestNameV";
            // 
            // lblInvestName
            // 
            resources.ApplyResources(this.lblInvestName, "lblInvestName");
            this.lblInvestName.BackColor = System.Drawing.Color.Transparent;
            this.lblInvestName.Name = "lblInvestName";
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.ForeColor = System.Drawing.Color.Black;
            this.lblName.Name = "lblName";
            // 
            // cboName
            // 
            resources.ApplyResources(this.cboName, "cboName");
            this.cboName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cboName.Name = "cboName";
            this.cboName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboName_KeyUp);
            // 
            // lblNinNum
            // 
            resources.ApplyResources(this.lblNinNum, "lblNinNum");
            this.lblNinNum.BackColor = System.Drawing.Color.Transparent;
            this.lblNinNum.ForeColor = System.Drawing.Color.Black;
            this.lblNinNum.Name = "lblNinNum";
            // 
            // cboNinNum
            // 
            resources.ApplyResources(this.cboNinNum, "cboNinNum");
            this.cboNinNum.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cboNinNum.Name = "cboNinNum";
            this.cboNinNum.SelectedValueChanged += new System.EventHandler(this.cboNinNum_SelectedValueChanged);
            this.cboNinNum.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboNinNum_KeyUp);
            // 
            // btnReport
            // 
            resources.ApplyResources(this.btnReport, "btnReport");
            this.btnReport.Name = "btnReport";
            this.btnReport.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblPortfolioTotalV
            // 
            resources.ApplyResources(this.lblPortfolioTotalV, "lblPortfolioTotalV");
            this.lblPortfolioTotalV.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblPortfolioTotalV.Name = "lblPortfolioTotalV";
            // 
            // lblPortfolioTotal
            // 
            resources.ApplyResources(this.lblPortfolioTotal, "lblPortfolioTotal");
            this.lblPortfolioTotal.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.SetColumnSpan(this.lblPortfolioTotal, 2);
            this.lblPortfolioTotal.Name = "lblPortfolioTotal";
            // 
            // timer1
            // 
            this.timer1.Interval = 4000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lblBalance
            // 
            resources.ApplyResources(this.lblBalance, "lblBalance");
            this.lblBalance.BackColor = System.Drawing.Color.Transparent;
            this.lblBalance.ForeColor = System.Drawing.Color.Black;
            this.lblBalance.Name = "lblBalance";
            // 
            // lblBalanceV
            // 
            resources.ApplyResources(this.lblBalanceV, "lblBalanceV");
            this.lblBalanceV.BackColor = System.Drawing.Color.Transparent;
            this.lblBalanceV.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblBalanceV.Name = "lblBalanceV";
            // 
            // lblTotalV
            // 
            resources.ApplyResources(this.lblTotalV, "lblTotalV");
            this.lblTotalV.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalV.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblTotalV.Name = "lblTotalV";
            this.lblTotalV.Click += new System.EventHandler(this.lblTotalV_Click);
            // 
            // lblTotal
            // 
            resources.ApplyResources(this.lblTotal, "lblTotal");
            this.lblTotal.BackColor = System.Drawing.Color.Transparent;
            this.lblTotal.ForeColor = System.Drawing.Color.Black;
            this.lblTotal.Name = "lblTotal";
            // 
            // chkAll
            // 
            resources.ApplyResources(this.chkAll, "chkAll");
            this.chkAll.Name = "chkAll";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblInvestName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblPortfolioTotalV, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblBalanceV, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.chkAll, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblInvestNameV, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblTotalV, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblBalance, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.cboNinNum, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblNinNum, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cboName, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblPortfolioTotal, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblTotal, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblName, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.PortPieChart, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.lstPortfolio, 0, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.btnReport, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnClose, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // lstPortfolio
            // 
            resources.ApplyResources(this.lstPortfolio, "lstPortfolio");
            this.lstPortfolio.AllowUserToAddRows = false;
            this.lstPortfolio.AllowUserToDeleteRows = false;
            this.lstPortfolio.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.lstPortfolio.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.lstPortfolio.BackgroundColor = System.Drawing.Color.White;
            this.lstPortfolio.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.lstPortfolio.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmCompany,
            this.clmSharesCount,
            this.clmMarketValue});
            this.tableLayoutPanel1.SetColumnSpan(this.lstPortfolio, 3);
            this.lstPortfolio.MultiSelect = false;
            this.lstPortfolio.Name = "lstPortfolio";
            this.lstPortfolio.ReadOnly = true;
            this.lstPortfolio.RowHeadersVisible = false;
            // 
            // PortPieChart
            // 
            resources.ApplyResources(this.PortPieChart, "PortPieChart");
            this.PortPieChart.BorderSkin.PageColor = System.Drawing.Color.AliceBlue;
            chartArea1.Area3DStyle.Enable3D = true;
            chartArea1.Area3DStyle.Light = Dundas.Charting.WinControl.LightStyle.Realistic;
            chartArea1.Area3DStyle.XAngle = 35;
            chartArea1.Area3DStyle.YAngle = 130;
            chartArea1.AxisY.LabelsAutoFitMaxFontSize = 15;
            chartArea1.BorderColor = System.Drawing.Color.Empty;
            chartArea1.Name = "Default";
            this.PortPieChart.ChartAreas.Add(chartArea1);
            this.PortPieChart.DataSource = this.xmlPortfolio1;
            legend1.Enabled = false;
            legend1.Name = "Default";
            this.PortPieChart.Legends.Add(legend1);
            this.PortPieChart.Name = "PortPieChart";
            this.PortPieChart.Palette = Dundas.Charting.WinControl.ChartColorPalette.Pastel;
            this.tableLayoutPanel1.SetRowSpan(this.PortPieChart, 4);
            series1.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            series1.ChartType = "Pie";
            series1.CustomAttributes = "PieLabelStyle=Outside";
            series1.Label = "#VALY{0.##} %  #AXISLABEL";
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
            title1.Name = "Title1";
            this.PortPieChart.Titles.Add(title1);
            // 
            // xmlPortfolio1
            // 
            this.xmlPortfolio1.DataSetName = "XMLPortfolio";
            this.xmlPortfolio1.Locale = new System.Globalization.CultureInfo("en-US");
            this.xmlPortfolio1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // clmCompany
            // 
            this.clmCompany.DataPropertyName = "CompanyDesc";
            resources.ApplyResources(this.clmCompany, "clmCompany");
            this.clmCompany.Name = "clmCompany";
            this.clmCompany.ReadOnly = true;
            // 
            // clmSharesCount
            // 
            this.clmSharesCount.DataPropertyName = "SharesCount";
            dataGridViewCellStyle2.Format = "N0";
            this.clmSharesCount.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.clmSharesCount, "clmSharesCount");
            this.clmSharesCount.Name = "clmSharesCount";
            this.clmSharesCount.ReadOnly = true;
            // 
            // clmMarketValue
            // 
            this.clmMarketValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clmMarketValue.DataPropertyName = "MarketValue";
            dataGridViewCellStyle3.Format = "N2";
            this.clmMarketValue.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.clmMarketValue, "clmMarketValue");
            this.clmMarketValue.Name = "clmMarketValue";
            this.clmMarketValue.ReadOnly = true;
            // 
            // frmPortfolioNew
            // 
            this.AcceptButton = this.btnReport;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPortfolioNew";
            this.Load += new System.EventHandler(this.frmPortfolio_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstPortfolio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PortPieChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xmlPortfolio1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblInvestName;
        private System.Windows.Forms.Label lblInvestNameV;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.ComboBox cboName;
        private System.Windows.Forms.Label lblNinNum;
        private System.Windows.Forms.ComboBox cboNinNum;
        private Garvevio.XML.XMLPortfolio xmlPortfolio1;
        private System.Windows.Forms.Button btnReport;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblPortfolioTotalV;
        private System.Windows.Forms.Label lblPortfolioTotal;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblBalance;
        private System.Windows.Forms.Label lblBalanceV;
        private System.Windows.Forms.Label lblTotalV;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.CheckBox chkAll;
        private Dundas.Charting.WinControl.Chart PortPieChart;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.DataGridView lstPortfolio;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmCompany;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmSharesCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmMarketValue;
    }
}
