/*
 * Shows one customer's details, found by NIN in the "Accounts" table of the login response kept in
 * the shared configuration. The constructor stores the configuration and NIN, then sets captions
 * for the current language. The Load handler later fills the coloured value labels from the
 * matching row. The button closes the form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;

namespace Garvevio.GUI
{
    public partial class frmCustomerDetailsNew : Form
    {
        Common.clsConfiguration config;
        string strNIN = "";
        public frmCustomerDetailsNew(Common.clsConfiguration tmpConfig, string NIN)
        {
            InitializeComponent();
            config = tmpConfig;
            strNIN = NIN;
            // setLanguage reads config, so it must run after the assignment above.
            setLanguage();
        }

        private void frmCustomerDetailsNew_Load(object sender, EventArgs e)
        {
            // Any exception, such as a missing table or column, is swallowed, and the form may
            // stay partly filled.
            try
            {
                // Single quotes are doubled so the NIN stays one literal in the filter, and null
                // becomes empty: O'N gives NIN='O''N'.
                DataRow[] x = config.g_loginResponse.Tables["Accounts"].Select("NIN='" + (strNIN ?? "").Replace("'", "''") + "'");
                // With zero or several matches, no value label is changed.
                if (x.Length == 1)
                {
                    lblNINv.Text = x[0]["NIN"].ToString();
                    // Language 2 reads the English columns. Every other value reads the default
                    // columns.
                    if (config.CurrentLanguage == 2)
                    {
                        lblCustomerName.Text = x[0]["Name_Eng"].ToString();
                        lblNATIONALITYV.Text = x[0]["Nationality_Eng"].ToString();
                    }
                    else
                    {
                        lblCustomerName.Text = x[0]["Name"].ToString();
                        lblNATIONALITYV.Text = x[0]["NATIONALITY"].ToString();
                    }
                    lblMobileV.Text = x[0]["Mobile"].ToString();
                    lblPersonalIdV.Text = x[0]["PersonalId"].ToString();
                    lblHomeTelV.Text = x[0]["HomeTel"].ToString();
                    lblWorkTelV.Text = x[0]["WorkTel"].ToString();
                    lblFaxTelV.Text = x[0]["FaxTel"].ToString();
                    lblPOBOXV.Text = x[0]["POBOX"].ToString();
                    lblFaxTelV.Text = x[0]["FaxTel"].ToString();
                    lblTitleV.Text = x[0]["Title"].ToString();
                }

            }
            catch
            {

            }
        }
        private void setLanguage()
        {
            // Language 0 keeps the captions from the resources. Any positive value looks up each
            // caption by its control's name.
            if (config.CurrentLanguage > 0)
            {
                lblNinNum.Text = config.OutLangData("lblNinNum");
                lblTitle.Text = config.OutLangData("lblTitle");
                lblName.Text = config.OutLangData("lblName");
                lblNATIONALITY.Text = config.OutLangData("lblNATIONALITY");
                lblMobile.Text = config.OutLangData("lblMobile");
                lblPersonalId.Text = config.OutLangData("lblPersonalId");
                lblHomeTel.Text = config.OutLangData("lblHomeTel");
                lblWorkTel.Text = config.OutLangData("lblWorkTel");
                lblFaxTel.Text = config.OutLangData("lblFaxTel");
                lblPOBOX.Text = config.OutLangData("lblPOBOX");
                lblFaxTel.Text = config.OutLangData("lblFaxTel");
                btnClose.Text = config.OutLangData("btnClose");
                // The window title uses the key CustomerDetails, not the form's name.
                this.Text = config.OutLangData("CustomerDetails");
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
