/*
 * Shows the same read-only funding figures in a form laid out at fixed pixel positions, with
 * right-to-left designer texts. The constructor stores the configuration, builds the controls,
 * retranslates them when a language is configured, and fills the text boxes from a single service
 * call.
 */
using System;
using System.Windows.Forms;
using Garvevio.Common;

namespace Garvevio.GUI
{
    public partial class frmFundInfo : System.Windows.Forms.Form
    {
        private clsConfiguration TempConfig;

        public frmFundInfo(clsConfiguration pConfig, string pName, decimal updateCreditValue, string symbol, string serialNo, string logingDate)
        {
            TempConfig = pConfig;
            InitializeComponent();
            SetLanguage();
            FillLabels(pName, updateCreditValue, symbol, serialNo, logingDate);
        }



        private void FillLabels(string pName, decimal updateCreditValue, string symbol, string serialNo, string logingDate)
        {
            // Digit grouping with exactly two decimals: 1234567.5 shows as 1,234,567.50, 0 as 0.00
            // and -5 as -5.00.
            const string format = "###,##0.00";
            var fundingParams = clsServiceCaller.funFundingParameters(TempConfig, symbol, serialNo, logingDate);
            txtNIN.Text = TempConfig.strCurrentNIN;
            txtInvName.Text = pName;
            txtCollectedBalance.Text = fundingParams.CollectedBalanceV.ToString(format);
            txtUnCollectedBalance.Text = fundingParams.UnCollectedBalanceV.ToString(format);
            txtCreditRatio.Text = fundingParams.CreditRatioV.ToString(format);
            txtDebit.Text = fundingParams.DebitV.ToString(format);
            txtAvCredit.Text = fundingParams.AvailableCreditV.ToString(format);
            // The credit limit is computed as available credit plus debit, e.g. 3000 + 2000 gives
            // 5,000.00.
            txtCreditLimit.Text = (fundingParams.AvailableCreditV + fundingParams.DebitV).ToString(format);
            txtBuyOrdersInMarket.Text = fundingParams.BuyOrdersInMarketV.ToString(format);
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            Close();
            // Close alone only hides a form shown with ShowDialog, so Dispose releases its
            // controls here rather than leaving that to the caller.
            Dispose();
        }

        private void SetLanguage()
        {
            // With language 0 nothing here runs, so the form keeps the designer texts and the
            // designer's right-to-left layout.
            if (TempConfig.CurrentLanguage > 0)
            {
                this.lblInvName.Text = TempConfig.OutLangData("FundInfo_Name");
                this.lblNIN.Text = TempConfig.OutLangData("FundInfo_NIN");
                this.lblCollectedBalance.Text = TempConfig.OutLangData("FundInfo_CollectedBalance");
                this.lblUnCollectedBalance.Text = TempConfig.OutLangData("FundInfo_UnCollectedBalance");
                this.lblCreditLimit.Text = TempConfig.OutLangData("FundInfo_CreditLimit");
                this.lblAvCredit.Text = TempConfig.OutLangData("FundInfo_AvCredit");
                this.lblDebit.Text = TempConfig.OutLangData("FundInfo_Debit");
                this.lblCreditRatio.Text = TempConfig.OutLangData("FundInfo_CreditRatio");
                this.lblBuyOrdersInMarket.Text = TempConfig.OutLangData("FundInfo_BuyOrdersInMarket");
                this.btnClose.Text = TempConfig.OutLangData("FundInfo_btnClose");
                this.Text = TempConfig.OutLangData("FundInfo_FormTitle");
                // Only language 1 keeps right to left; any other positive language switches the
                // form and its mirrored layout to left to right.
                this.RightToLeft = TempConfig.CurrentLanguage == 1 ? System.Windows.Forms.RightToLeft.Yes : System.Windows.Forms.RightToLeft.No;
                this.RightToLeftLayout = TempConfig.CurrentLanguage == 1 ? true : false;
            }
        }

        private void frmFundInfo_Load(object sender, System.EventArgs e)
        {
        }
    }
}
