/*
 * Shows an investor's funding figures as read-only text, in a form whose layout and default texts
 * come from its resource file. The constructor builds the controls, stores the configuration,
 * relabels the form for the configured language, and then fetches the figures once through the
 * service caller. Nothing refreshes them afterwards. The order matters: SetLanguage and FillLabels
 * write into controls that exist only after InitializeComponent, and both read the configuration
 * field.
 */
using System;
using System.Windows.Forms;
using Garvevio.Common;

namespace Garvevio.GUI
{
    public partial class frmFundInfoNew : System.Windows.Forms.Form
    {
        /// <summary>
        /// Configuration passed to the constructor; it supplies the language choice, the translated
        /// texts, the current NIN and the context for the service call.
        /// </summary>
        private clsConfiguration TempConfig;
        /// <summary>
        /// InitializeComponent creates these controls on a four-column grid. Labels sit in columns
        /// 0 and 2, their read-only text boxes in columns 1 and 3, and the close button in the last
        /// cell of row 4.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel1;
        private Label lblAvCredit;
        private Label lblBuyOrdersInMarket;
        private Label lblCollectedBalance;
        private Label lblInvName;
        private Label lblCreditRatio;
        private TextBox txtCreditRatio;
        private TextBox txtAvCredit;
        private TextBox txtBuyOrdersInMarket;
        private TextBox txtCollectedBalance;
        private TextBox txtInvName;
        private Label lblNIN;
        private Label lblUnCollectedBalance;
        private Label lblCreditLimit;
        private Label lblDebit;
        private TextBox txtDebit;
        private TextBox txtUnCollectedBalance;
        private TextBox txtNIN;
        private TextBox txtCreditLimit;
        private Button btnClose;

        public frmFundInfoNew(clsConfiguration pConfig, string pName, decimal updateCreditValue, string symbol, string serialNo, string logingDate)
        {
            InitializeComponent();
            TempConfig = pConfig;
            SetLanguage();
            FillLabels(pName, updateCreditValue, symbol, serialNo, logingDate);
        }



        private void FillLabels(string pName, decimal updateCreditValue, string symbol, string serialNo, string logingDate)
        {
            const string format = "###,##0.00";
            var fundingParams = clsServiceCaller.funFundingParameters(TempConfig, symbol, serialNo, logingDate);
            txtNIN.Text = TempConfig.strCurrentNIN;
            txtInvName.Text = pName;
            txtCollectedBalance.Text = fundingParams.CollectedBalanceV.ToString(format);
            txtUnCollectedBalance.Text = fundingParams.UnCollectedBalanceV.ToString(format);
            txtCreditRatio.Text = fundingParams.CreditRatioV.ToString(format);
            txtDebit.Text = fundingParams.DebitV.ToString(format);
            txtAvCredit.Text = fundingParams.AvailableCreditV.ToString(format);
            // The credit limit is derived rather than fetched, e.g. available credit 3000 plus
            // debit 2000 shows 5,000.00.
            txtCreditLimit.Text = (fundingParams.AvailableCreditV + fundingParams.DebitV).ToString(format);
            txtBuyOrdersInMarket.Text = fundingParams.BuyOrdersInMarketV.ToString(format);
        }

        private void SetLanguage()
        {
            // Language 0 keeps the resource texts; language 1 also mirrors the form right to left,
            // and any other positive value sets left to right.
            if (TempConfig.CurrentLanguage > 0)
            {
                lblInvName.Text = TempConfig.OutLangData("FundInfo_Name");
                lblNIN.Text = TempConfig.OutLangData("FundInfo_NIN");
                lblCollectedBalance.Text = TempConfig.OutLangData("FundInfo_CollectedBalance");
                lblUnCollectedBalance.Text = TempConfig.OutLangData("FundInfo_UnCollectedBalance");
                lblCreditLimit.Text = TempConfig.OutLangData("FundInfo_CreditLimit");
                lblAvCredit.Text = TempConfig.OutLangData("FundInfo_AvCredit");
                lblDebit.Text = TempConfig.OutLangData("FundInfo_Debit");
                lblCreditRatio.Text = TempConfig.OutLangData("FundInfo_CreditRatio");
                lblBuyOrdersInMarket.Text = TempConfig.OutLangData("FundInfo_BuyOrdersInMarket");
                btnClose.Text = TempConfig.OutLangData("FundInfo_btnClose");
                Text = TempConfig.OutLangData("FundInfo_FormTitle");
                RightToLeft = TempConfig.CurrentLanguage == 1 ? RightToLeft.Yes : RightToLeft.No;
                RightToLeftLayout = TempConfig.CurrentLanguage == 1 ? true : false;
            }
        }


        private void btnClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }
    }
}
