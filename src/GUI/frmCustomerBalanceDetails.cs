/*
 * Shows the balance breakdown for one account, identified by the NIN passed to the constructor. On
 * load it builds an XML request from the configuration, the login session and that account number.
 * It posts the request over HTTP and writes each returned amount into a value label. A four-second
 * timer then repeats the same request for as long as the form stays open. Any failure during a
 * refresh is swallowed, so the labels keep whatever they last showed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using Garvevio.Common;


namespace Garvevio.GUI
{
	public class frmCustomerBalanceDetails : System.Windows.Forms.Form
	{
		#region "Variables"
		private System.Windows.Forms.Label lblCAcc;
		private System.Windows.Forms.Label lblInvestName;
		private System.Windows.Forms.Label lblCustomerName;
		private System.Windows.Forms.Label lblUCheck;
		private System.Windows.Forms.Label lblCurrentBalance;
		private System.Windows.Forms.Label lblCheckBalance;
		private System.Windows.Forms.Label lblBuyOrders;
		private System.Windows.Forms.Label lblCreditU;
		private System.Windows.Forms.Label lblSellBuyU;
		private System.Windows.Forms.Label lblTodayCredit;
		private System.Windows.Forms.Label lblTradingCredit;
		private System.Windows.Forms.Label lblAbleBalance;
		private System.Windows.Forms.Button btnClose;
		private System.ComponentModel.IContainer components;
		clsConfiguration config;
	
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblBalance;
		
		private System.Windows.Forms.Label lblBuyOrdersIn;
		private System.Windows.Forms.Label lblBalanceUn;

		private System.Windows.Forms.Label lblAllowdBalance;
		private System.Windows.Forms.Label lblAllowedwithdrawelBalance;
		private System.Windows.Forms.Label lblnotClearedshake;
		private System.Windows.Forms.Label lblNotPostedDeposites;
		private System.Windows.Forms.Label lblTodayPostedDeposites;
		private System.Windows.Forms.Label lblUrgentCheck;
		private System.Windows.Forms.Timer timer1;
		#endregion

		/// <summary>
		/// Sent as LstLogin in every balance request.
		/// </summary>
		private string _LOGIN_DATE = ""; 
		/// <summary>
		/// Account number, sent as NIN in each request and displayed as-is in lblCAcc.
		/// </summary>
		private string strNIN = "";
		/// <summary>
		/// InitializeComponent must run before setLanguage, because setLanguage writes into the
		/// labels it creates. config must also be assigned first, since setLanguage reads it.
		/// </summary>
		public frmCustomerBalanceDetails(clsConfiguration tmpConfig,string tmpLoginDate,string NIN)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			config = tmpConfig;
			_LOGIN_DATE = tmpLoginDate;
			strNIN = NIN;
			setLanguage();           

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
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmCustomerBalanceDetails));
			this.lblCAcc = new System.Windows.Forms.Label();
			this.lblInvestName = new System.Windows.Forms.Label();
			this.lblCustomerName = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.lblCurrentBalance = new System.Windows.Forms.Label();
			this.lblBalance = new System.Windows.Forms.Label();
			this.lblUCheck = new System.Windows.Forms.Label();
			this.lblnotClearedshake = new System.Windows.Forms.Label();
			this.lblCheckBalance = new System.Windows.Forms.Label();
			this.lblUrgentCheck = new System.Windows.Forms.Label();
			this.lblBuyOrders = new System.Windows.Forms.Label();
			this.lblBuyOrdersIn = new System.Windows.Forms.Label();
			this.lblCreditU = new System.Windows.Forms.Label();
			this.lblNotPostedDeposites = new System.Windows.Forms.Label();
			this.lblSellBuyU = new System.Windows.Forms.Label();
			this.lblBalanceUn = new System.Windows.Forms.Label();
			this.lblTodayCredit = new System.Windows.Forms.Label();
			this.lblTodayPostedDeposites = new System.Windows.Forms.Label();
			this.lblTradingCredit = new System.Windows.Forms.Label();
			this.lblAllowdBalance = new System.Windows.Forms.Label();
			this.lblAbleBalance = new System.Windows.Forms.Label();
			this.lblAllowedwithdrawelBalance = new System.Windows.Forms.Label();
			this.btnClose = new System.Windows.Forms.Button();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// lblCAcc
			// 
			this.lblCAcc.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.lblCAcc.ForeColor = System.Drawing.Color.SteelBlue;
			this.lblCAcc.Location = new System.Drawing.Point(32, 24);
			this.lblCAcc.Name = "lblCAcc";
			this.lblCAcc.Size = new System.Drawing.Size(408, 16);
			this.lblCAcc.TabIndex = 47;
			this.lblCAcc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblInvestName
			// 
			this.lblInvestName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(229)), ((System.Byte)(229)), ((System.Byte)(229)));
			this.lblInvestName.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.lblInvestName.Location = new System.Drawing.Point(468, 24);
			this.lblInvestName.Name = "lblInvestName";
			this.lblInvestName.Size = new System.Drawing.Size(176, 16);
			this.lblInvestName.TabIndex = 46;
			this.lblInvestName.Text = "رقـم الـحـسـاب :";
			// 
			// lblCustomerName
			// 
			this.lblCustomerName.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.lblCustomerName.ForeColor = System.Drawing.Color.SteelBlue;
			this.lblCustomerName.Location = new System.Drawing.Point(32, 48);
			this.lblCustomerName.Name = "lblCustomerName";
			this.lblCustomerName.Size = new System.Drawing.Size(408, 16);
			this.lblCustomerName.TabIndex = 49;
			this.lblCustomerName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblName
			// 
			this.lblName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(229)), ((System.Byte)(229)), ((System.Byte)(229)));
			this.lblName.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.lblName.Location = new System.Drawing.Point(468, 48);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(176, 16);
			this.lblName.TabIndex = 48;
			this.lblName.Text = "اسـم الـمـسـاهـم :";
			// 
			// lblCurrentBalance
			// 
			this.lblCurrentBalance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.lblCurrentBalance.ForeColor = System.Drawing.Color.SteelBlue;
			this.lblCurrentBalance.Location = new System.Drawing.Point(314, 88);
			this.lblCurrentBalance.Name = "lblCurrentBalance";
			this.lblCurrentBalance.Size = new System.Drawing.Size(134, 16);
			this.lblCurrentBalance.TabIndex = 51;
			this.lblCurrentBalance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblBalance
			// 
			this.lblBalance.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(229)), ((System.Byte)(229)), ((System.Byte)(229)));
			this.lblBalance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.lblBalance.Location = new System.Drawing.Point(468, 88);
			this.lblBalance.Name = "lblBalance";
			this.lblBalance.Size = new System.Drawing.Size(176, 16);
			this.lblBalance.TabIndex = 50;
			this.lblBalance.Text = "الـرصــيــد الـحـالـي :";
			// 
			// lblUCheck
			// 
			this.lblUCheck.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.lblUCheck.ForeColor = System.Drawing.Color.SteelBlue;
			this.lblUCheck.Location = new System.Drawing.Point(32, 88);
			this.lblUCheck.Name = "lblUCheck";
			this.lblUCheck.Size = new System.Drawing.Size(96, 16);
			this.lblUCheck.TabIndex = 69;
			this.lblUCheck.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblnotClearedshake
			// 
			this.lblnotClearedshake.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(229)), ((System.Byte)(229)), ((System.Byte)(229)));
			this.lblnotClearedshake.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.lblnotClearedshake.Location = new System.Drawing.Point(144, 88);
			this.lblnotClearedshake.Name = "lblnotClearedshake";
			this.lblnotClearedshake.Size = new System.Drawing.Size(152, 16);
			this.lblnotClearedshake.TabIndex = 68;
			this.lblnotClearedshake.Text = "شـيـكـات لـم تـحـصـل :";
			// 
			// lblCheckBalance
			// 
			this.lblCheckBalance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.lblCheckBalance.ForeColor = System.Drawing.Color.SteelBlue;
			this.lblCheckBalance.Location = new System.Drawing.Point(32, 110);
			this.lblCheckBalance.Name = "lblCheckBalance";
			this.lblCheckBalance.Size = new System.Drawing.Size(96, 16);
			this.lblCheckBalance.TabIndex = 73;
			this.lblCheckBalance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblUrgentCheck
			// 
			this.lblUrgentCheck.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(229)), ((System.Byte)(229)), ((System.Byte)(229)));
			this.lblUrgentCheck.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.lblUrgentCheck.Location = new System.Drawing.Point(144, 110);
			this.lblUrgentCheck.Name = "lblUrgentCheck";
			this.lblUrgentCheck.Size = new System.Drawing.Size(152, 16);
			this.lblUrgentCheck.TabIndex = 72;
			this.lblUrgentCheck.Text = "رصـيـد شـيـك مـسـتـعجـل :";
			// 
			// lblBuyOrders
			// 
			this.lblBuyOrders.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.lblBuyOrders.ForeColor = System.Drawing.Color.SteelBlue;
			this.lblBuyOrders.Location = new System.Drawing.Point(314, 110);
			this.lblBuyOrders.Name = "lblBuyOrders";
			this.lblBuyOrders.Size = new System.Drawing.Size(134, 16);
			this.lblBuyOrders.TabIndex = 71;
			this.lblBuyOrders.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblBuyOrdersIn
			// 
			this.lblBuyOrdersIn.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(229)), ((System.Byte)(229)), ((System.Byte)(229)));
			this.lblBuyOrdersIn.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.lblBuyOrdersIn.Location = new System.Drawing.Point(468, 110);
			this.lblBuyOrdersIn.Name = "lblBuyOrdersIn";
			this.lblBuyOrdersIn.Size = new System.Drawing.Size(176, 16);
			this.lblBuyOrdersIn.TabIndex = 70;
			this.lblBuyOrdersIn.Text = "اوامر شراء في السوق :";
			// 
			// lblCreditU
			// 
			this.lblCreditU.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.lblCreditU.ForeColor = System.Drawing.Color.SteelBlue;
			this.lblCreditU.Location = new System.Drawing.Point(32, 132);
			this.lblCreditU.Name = "lblCreditU";
			this.lblCreditU.Size = new System.Drawing.Size(96, 16);
			this.lblCreditU.TabIndex = 77;
			this.lblCreditU.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblNotPostedDeposites
			// 
			this.lblNotPostedDeposites.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(229)), ((System.Byte)(229)), ((System.Byte)(229)));
			this.lblNotPostedDeposites.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.lblNotPostedDeposites.Location = new System.Drawing.Point(144, 132);
			this.lblNotPostedDeposites.Name = "lblNotPostedDeposites";
			this.lblNotPostedDeposites.Size = new System.Drawing.Size(152, 16);
			this.lblNotPostedDeposites.TabIndex = 76;
			this.lblNotPostedDeposites.Text = "ايـداعـات لـم تـرحـل :";
			// 
			// lblSellBuyU
			// 
			this.lblSellBuyU.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.lblSellBuyU.ForeColor = System.Drawing.Color.SteelBlue;
			this.lblSellBuyU.Location = new System.Drawing.Point(314, 132);
			this.lblSellBuyU.Name = "lblSellBuyU";
			this.lblSellBuyU.Size = new System.Drawing.Size(134, 16);
			this.lblSellBuyU.TabIndex = 75;
			this.lblSellBuyU.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblBalanceUn
			// 
			this.lblBalanceUn.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(229)), ((System.Byte)(229)), ((System.Byte)(229)));
			this.lblBalanceUn.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.lblBalanceUn.Location = new System.Drawing.Point(468, 132);
			this.lblBalanceUn.Name = "lblBalanceUn";
			this.lblBalanceUn.Size = new System.Drawing.Size(176, 16);
			this.lblBalanceUn.TabIndex = 74;
			this.lblBalanceUn.Text = "رصيـد بـيـع/شراء غـيـر مـرحـل :";
			// 
			// lblTodayCredit
			// 
			this.lblTodayCredit.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.lblTodayCredit.ForeColor = System.Drawing.Color.SteelBlue;
			this.lblTodayCredit.Location = new System.Drawing.Point(32, 154);
			this.lblTodayCredit.Name = "lblTodayCredit";
			this.lblTodayCredit.Size = new System.Drawing.Size(96, 16);
			this.lblTodayCredit.TabIndex = 81;
			this.lblTodayCredit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTodayPostedDeposites
			// 
			this.lblTodayPostedDeposites.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(229)), ((System.Byte)(229)), ((System.Byte)(229)));
			this.lblTodayPostedDeposites.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.lblTodayPostedDeposites.Location = new System.Drawing.Point(144, 154);
			this.lblTodayPostedDeposites.Name = "lblTodayPostedDeposites";
			this.lblTodayPostedDeposites.Size = new System.Drawing.Size(152, 16);
			this.lblTodayPostedDeposites.TabIndex = 80;
			this.lblTodayPostedDeposites.Text = "ايـداعـات الـيـوم الـمـرحـلـة :";
			// 
			// lblTradingCredit
			// 
			this.lblTradingCredit.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.lblTradingCredit.ForeColor = System.Drawing.Color.SteelBlue;
			this.lblTradingCredit.Location = new System.Drawing.Point(314, 154);
			this.lblTradingCredit.Name = "lblTradingCredit";
			this.lblTradingCredit.Size = new System.Drawing.Size(134, 16);
			this.lblTradingCredit.TabIndex = 79;
			this.lblTradingCredit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblAllowdBalance
			// 
			this.lblAllowdBalance.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(229)), ((System.Byte)(229)), ((System.Byte)(229)));
			this.lblAllowdBalance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.lblAllowdBalance.Location = new System.Drawing.Point(468, 154);
			this.lblAllowdBalance.Name = "lblAllowdBalance";
			this.lblAllowdBalance.Size = new System.Drawing.Size(176, 16);
			this.lblAllowdBalance.TabIndex = 78;
			this.lblAllowdBalance.Text = "الرصـيـد الـمـسـمـوح :";
			// 
			// lblAbleBalance
			// 
			this.lblAbleBalance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.lblAbleBalance.ForeColor = System.Drawing.Color.SteelBlue;
			this.lblAbleBalance.Location = new System.Drawing.Point(314, 192);
			this.lblAbleBalance.Name = "lblAbleBalance";
			this.lblAbleBalance.Size = new System.Drawing.Size(134, 16);
			this.lblAbleBalance.TabIndex = 83;
			this.lblAbleBalance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblAllowedwithdrawelBalance
			// 
			this.lblAllowedwithdrawelBalance.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(229)), ((System.Byte)(229)), ((System.Byte)(229)));
			this.lblAllowedwithdrawelBalance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.lblAllowedwithdrawelBalance.Location = new System.Drawing.Point(468, 192);
			this.lblAllowedwithdrawelBalance.Name = "lblAllowedwithdrawelBalance";
			this.lblAllowedwithdrawelBalance.Size = new System.Drawing.Size(176, 16);
			this.lblAllowedwithdrawelBalance.TabIndex = 82;
			this.lblAllowedwithdrawelBalance.Text = "رصـيـد قـابـل لـلـسـحـب :";
			// 
			// btnClose
			// 
			this.btnClose.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.btnClose.Location = new System.Drawing.Point(32, 232);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 84;
			this.btnClose.Text = "خـروج";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// timer1
			// 
			this.timer1.Interval = 4000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// frmCustomerBalanceDetails
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(658, 273);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.lblAbleBalance);
			this.Controls.Add(this.lblAllowedwithdrawelBalance);
			this.Controls.Add(this.lblTodayCredit);
			this.Controls.Add(this.lblTodayPostedDeposites);
			this.Controls.Add(this.lblTradingCredit);
			this.Controls.Add(this.lblAllowdBalance);
			this.Controls.Add(this.lblCreditU);
			this.Controls.Add(this.lblNotPostedDeposites);
			this.Controls.Add(this.lblSellBuyU);
			this.Controls.Add(this.lblBalanceUn);
			this.Controls.Add(this.lblCheckBalance);
			this.Controls.Add(this.lblUrgentCheck);
			this.Controls.Add(this.lblBuyOrders);
			this.Controls.Add(this.lblBuyOrdersIn);
			this.Controls.Add(this.lblUCheck);
			this.Controls.Add(this.lblnotClearedshake);
			this.Controls.Add(this.lblCurrentBalance);
			this.Controls.Add(this.lblBalance);
			this.Controls.Add(this.lblCustomerName);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.lblCAcc);
			this.Controls.Add(this.lblInvestName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmCustomerBalanceDetails";
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "تـفـاصـيـل  رصـيـد الـعـمـيـل";
			this.Load += new System.EventHandler(this.frmCustomerBalanceDetails_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Disposing the form also disposes components, which stops and releases timer1.
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
			this.Dispose();
		}

		/// <summary>
		/// Rebuilds and resends the whole request on every call, from both Load and each timer
		/// tick. Nothing from an earlier reply is kept, apart from what is already in the labels.
		/// </summary>
		private void GetBalanceDetails()
		{
			try
			{
				string msg = "";
				string reply = "";
				msg =msg + "<Request>";
				msg =msg + "<Srv>"; 
				msg =msg + config.MSG_GET_BALANCE_DETAILS;
				msg =msg + "</Srv>";
				msg =msg + "<Message>";
				msg =msg + "<BalDlsRequest>"; 
				msg =msg + "<NIN>";
				msg =msg + strNIN;
				msg =msg + "</NIN>";
				msg =msg + "<UserId>";
				msg =msg + config.strLoginID;
				msg =msg + "</UserId>"; 
				msg =msg + "<UserType>";
				// Reads the first row of the LogResponse table from the stored login reply. If
				// that table or column is absent, the exception ends the refresh silently.
				msg =msg + config.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"].ToString();
				msg =msg + "</UserType>"; 
				msg =msg + "<Lang>";
				// Only language 2 sends the English code; every other value, including 0, sends
				// the Arabic one.
				if (config.CurrentLanguage == 2)
				{
					msg =msg + config.LNG_ENGLISH;
				}
				else
				{
					msg =msg + config.LNG_ARABIC;
				}
				
				msg =msg + "</Lang>";
				msg =msg + "</BalDlsRequest>"; 
				msg =msg + "</Message>"; 
				msg =msg + "<Version>"; 
				msg =msg + config._VERSION_NUMBER;
				msg =msg + "</Version>";
				msg =msg + "<LstLogin>";
				msg =msg + _LOGIN_DATE;
				msg =msg + "</LstLogin>";
				msg = msg + "<SessionID>";
				msg = msg + config.g_loginResponse.Tables["LogResponse"].Rows[0]["SessionID"].ToString();
				msg = msg + "</SessionID>";
				msg =msg + "</Request>"; 

				reply = config.HTTP.send(config.strURLOrder,msg,clsHTTP.HTTPMethod.HTTP_POST,false);
				// A reply whose first character is a digit is not parsed, and the labels stay
				// unchanged. An empty reply throws here and is absorbed by the outer catch.
				if (!Char.IsNumber(reply,0))
				{
					XmlDocument xtmp = new XmlDocument();
					// With a null resolver, LoadXml does not fetch any external DTDs or entities
					// the reply refers to.
					xtmp.XmlResolver = null;
					xtmp.LoadXml(reply);
					// A well-formed reply without a BalDlsResponse element updates nothing.
					if (xtmp.GetElementsByTagName("BalDlsResponse").Count > 0) 
					{
						XmlNode Response = xtmp.GetElementsByTagName("BalDlsResponse").Item(0);
						lblCAcc.Text = strNIN;
						// The XmlNode indexer returns the first child element with that name, or
						// null. A missing element therefore throws, and the outer catch stops the
						// refresh at that point, leaving later labels stale.
						lblCustomerName.Text = Response["Name"].InnerText;

						try
						{
							// Each amount is parsed as a decimal and reformatted with
							// clsServiceCaller.NumericTwoDecimal. If parsing fails, for example on
							// "n/a", the raw text is shown instead. If the element is missing, the
							// catch throws again and the outer catch ends the refresh.
							lblCurrentBalance.Text = decimal.Parse(Response["CurrentBal"].InnerText).ToString(clsServiceCaller.NumericTwoDecimal);
						}
						catch
						{
							lblCurrentBalance.Text =Response["CurrentBal"].InnerText;
						}

						try
						{
							lblUCheck.Text = decimal.Parse(Response["ChqColl"].InnerText).ToString(clsServiceCaller.NumericTwoDecimal);
						}
						catch
						{
							lblUCheck.Text =Response["ChqColl"].InnerText;
						}
						try
						{
							lblBuyOrders.Text = decimal.Parse(Response["BUYBal"].InnerText).ToString(clsServiceCaller.NumericTwoDecimal);
						}
						catch
						{
							lblBuyOrders.Text =Response["BUYBal"].InnerText;
						}
						try
						{
							lblCheckBalance.Text = decimal.Parse(Response["T3Bal"].InnerText).ToString(clsServiceCaller.NumericTwoDecimal);
						}
						catch
						{
							lblCheckBalance.Text =Response["T3Bal"].InnerText;
						}
						try
						{
							lblSellBuyU.Text = decimal.Parse(Response["OnLineBal"].InnerText).ToString(clsServiceCaller.NumericTwoDecimal);
						}
						catch
						{
							lblSellBuyU.Text =Response["OnLineBal"].InnerText;
						}

						try
						{
							lblCreditU.Text = decimal.Parse(Response["TodayDepo"].InnerText).ToString(clsServiceCaller.NumericTwoDecimal);
						}
						catch
						{
							lblCreditU.Text =Response["TodayDepo"].InnerText;
						}

						try
						{
							lblTradingCredit.Text = decimal.Parse(Response["TradeBal"].InnerText).ToString(clsServiceCaller.NumericTwoDecimal);
						}
						catch
						{
							lblTradingCredit.Text =Response["TradeBal"].InnerText;
						}
						try
						{
							// TodayDepos is a separate element from TodayDepo, which fills
							// lblCreditU; the two must not be swapped.
							lblTodayCredit.Text = decimal.Parse(Response["TodayDepos"].InnerText).ToString(clsServiceCaller.NumericTwoDecimal);
						}
						catch
						{
							lblTodayCredit.Text =Response["TodayDepos"].InnerText;
						}
						try
						{
							lblAbleBalance.Text = decimal.Parse(Response["AllowedBal"].InnerText).ToString(clsServiceCaller.NumericTwoDecimal);
						}
						catch
						{
							lblAbleBalance.Text =Response["AllowedBal"].InnerText;
						}

					
					}
				}
			}
			catch
			{
			}
		}

		private void frmCustomerBalanceDetails_Load(object sender, System.EventArgs e)
		{
			// The first fetch runs before the timer starts, so the form opens already filled. Each
			// later tick of this Windows Forms timer runs on the UI thread, one after another.
			GetBalanceDetails();	
			timer1.Start();		
		}
		
		private void setLanguage()
		{
			// At 0 or below, the Arabic captions set in InitializeComponent remain. Only the
			// caption labels, the button and the title are translated; the value labels are filled
			// by GetBalanceDetails.
			if (config.CurrentLanguage > 0)
			{
				lblInvestName.Text = config.OutLangData("lblInvestName");
				lblName.Text = config.OutLangData("lblName");
				lblBalance.Text = config.OutLangData("lblBalance");
				lblBuyOrdersIn.Text = config.OutLangData("lblBuyOrdersIn");
				lblBalanceUn.Text = config.OutLangData("lblBalanceUn");
				lblAllowdBalance.Text = config.OutLangData("lblAllowdBalance");
				lblAllowedwithdrawelBalance.Text = config.OutLangData("lblAllowedwithdrawelBalance");
				lblnotClearedshake.Text = config.OutLangData("lblnotClearedshake");
				lblUrgentCheck.Text = config.OutLangData("lblUrgentCheck");
				lblNotPostedDeposites.Text = config.OutLangData("lblNotPostedDeposites");
				lblTodayPostedDeposites.Text = config.OutLangData("lblTodayPostedDeposites");
				btnClose.Text = config.OutLangData("btnClose");
				this.Text = config.OutLangData("frmCustomerBalanceDetails");

			}
		
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// Repeats the full request every 4000 ms until the form is closed and disposed.
			GetBalanceDetails();
		}
	}
}
