/*
 * Shows the balance breakdown for one customer account, identified by the NIN passed in. The
 * constructor stores the configuration, login date and NIN, then swaps in localized captions. On
 * load the form posts an XML balance request to the order server, fills the value labels from the
 * reply, and starts a timer (4000 ms interval, set in the designer) that repeats the same request
 * on every tick until the form closes. Any failure while requesting or parsing is swallowed, so
 * the labels keep whatever they last showed.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace Garvevio.GUI
{
    public partial class frmCustomerBalanceDetailsNew : Form
    {


        public frmCustomerBalanceDetailsNew(Garvevio.Common.clsConfiguration tmpConfig, string tmpLoginDate, string NIN)
        {
            InitializeComponent();
            config = tmpConfig;
            _LOGIN_DATE = tmpLoginDate;
            strNIN = NIN;
            // setLanguage must come after InitializeComponent, because the labels it writes to
            // exist only once that has run.
            setLanguage();
        }

        private void frmCustomerBalanceDetailsNew_Load(object sender, EventArgs e)
        {
            GetBalanceDetails();
            // The first fetch runs before the timer starts, so the first automatic refresh comes
            // one full interval after load.
            timer1.Start();

        }

        private void setLanguage()
        {

            // When CurrentLanguage is 0 or below, the captions from the form's resources stay as
            // they are; only caption labels are replaced here, since the value labels are filled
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
                
                // The title key has no "New" suffix, so this form shares its title text with the
                // key "frmCustomerBalanceDetails".
                this.Text = config.OutLangData("frmCustomerBalanceDetails");
            }
        }

        private void GetBalanceDetails()
        {
            try
            {
                string _REQUEST = "";
                string _RESPONSE = "";
                // The request is built by concatenation: a Srv service code, a BalDlsRequest
                // carrying NIN, user id, user type and language, then version, last login date and
                // session id.
                _REQUEST += "<Request>";
                _REQUEST += "<Srv>";
                _REQUEST += config.MSG_GET_BALANCE_DETAILS;
                _REQUEST += "</Srv>";
                _REQUEST += "<Message>";
                _REQUEST += "<BalDlsRequest>";
                _REQUEST += "<NIN>" + strNIN + "</NIN>";
                _REQUEST += "<UserId>" + config.strLoginID + "</UserId>";
                // UserType and SessionID come from the first row of the LogResponse table; if that
                // table or row is missing, the outer catch ends the whole refresh.
                _REQUEST += "<UserType>" + config.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"].ToString() + "</UserType>";
                _REQUEST += "<Lang>";
                // Only language 2 sends the English code; any other value, including 0, sends the
                // Arabic one.
                if (config.CurrentLanguage == 2)
                    _REQUEST += config.LNG_ENGLISH;
                else
                    _REQUEST += config.LNG_ARABIC;
                _REQUEST += "</Lang>";
                _REQUEST += "</BalDlsRequest>";
                _REQUEST += "</Message>";
                _REQUEST += "<Version>";
                _REQUEST += config._VERSION_NUMBER;
                _REQUEST += "</Version>";
                _REQUEST += "<LstLogin>";
                _REQUEST += _LOGIN_DATE;
                _REQUEST += "</LstLogin>";
                _REQUEST += "<SessionID>";
                _REQUEST += config.g_loginResponse.Tables["LogResponse"].Rows[0]["SessionID"].ToString();
                _REQUEST += "</SessionID>";
                _REQUEST += "</Request>";

                _RESPONSE = config.HTTP.send(config.strURLOrder, _REQUEST, Garvevio.Common.clsHTTP.HTTPMethod.HTTP_POST, false);


                // A reply whose first character is a digit is not parsed and changes nothing. An
                // empty reply makes Char.IsNumber throw, which the outer catch absorbs.
                if (!Char.IsNumber(_RESPONSE, 0))
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.XmlResolver = null;
                    xmlDoc.LoadXml(_RESPONSE);
                    // Only the first BalDlsResponse element is read; with none, the labels stay
                    // unchanged.
                    if (xmlDoc.GetElementsByTagName("BalDlsResponse").Count > 0)
                    {
                        XmlNode node = xmlDoc.GetElementsByTagName("BalDlsResponse").Item(0);
                        // The account label shows the NIN that was sent, not a value from the
                        // reply.
                        lblCAcc.Text = strNIN;
                        // Name has no inner try, so a missing Name element gives a null node, and
                        // the resulting exception skips every amount label below.
                        lblCustomerName.Text = node["Name"].InnerText;

                        try
                        {
                            // Each amount is parsed as a decimal and reformatted with
                            // NumericTwoDecimal; if parsing fails the raw text is shown instead,
                            // so "n/a" appears as "n/a". If the element itself is missing, the
                            // fallback line throws too and the outer catch skips the remaining
                            // labels.
                            lblCurrentBalance.Text = decimal.Parse(node["CurrentBal"].InnerText).ToString(Garvevio.Common.clsServiceCaller.NumericTwoDecimal);
                        }
                        catch
                        {
                            lblCurrentBalance.Text = node["CurrentBal"].InnerText;
                        }

                        try
                        {
                            lblUCheck.Text = decimal.Parse(node["ChqColl"].InnerText).ToString(Garvevio.Common.clsServiceCaller.NumericTwoDecimal);
                        }
                        catch
                        {
                            lblUCheck.Text = node["ChqColl"].InnerText;
                        }

                        try
                        {
                            lblBuyOrders.Text = decimal.Parse(node["BUYBal"].InnerText).ToString(Garvevio.Common.clsServiceCaller.NumericTwoDecimal);
                        }
                        catch
                        {
                            lblBuyOrders.Text = node["BUYBal"].InnerText;
                        }

                        try
                        {
                            lblCheckBalance.Text = decimal.Parse(node["T3Bal"].InnerText).ToString(Garvevio.Common.clsServiceCaller.NumericTwoDecimal);
                        }
                        catch
                        {
                            lblCheckBalance.Text = node["T3Bal"].InnerText;
                        }
                        try
                        {
                            lblSellBuyU.Text = decimal.Parse(node["OnLineBal"].InnerText).ToString(Garvevio.Common.clsServiceCaller.NumericTwoDecimal);
                        }
                        catch
                        {
                            lblSellBuyU.Text = node["OnLineBal"].InnerText;
                        }
                        try
                        {
                            // TodayDepo fills lblCreditU, while the similarly named TodayDepos
                            // fills lblTodayCredit further down.
                            lblCreditU.Text = decimal.Parse(node["TodayDepo"].InnerText).ToString(Garvevio.Common.clsServiceCaller.NumericTwoDecimal);
                        }
                        catch
                        {
                            lblCreditU.Text = node["TodayDepo"].InnerText;
                        }

                        try
                        {
                            lblTradingCredit.Text = decimal.Parse(node["TradeBal"].InnerText).ToString(Garvevio.Common.clsServiceCaller.NumericTwoDecimal);
                        }
                        catch
                        {
                            lblTradingCredit.Text = node["TradeBal"].InnerText;
                        }

                        try
                        {
                            lblTodayCredit.Text = decimal.Parse(node["TodayDepos"].InnerText).ToString(Garvevio.Common.clsServiceCaller.NumericTwoDecimal);
                        }
                        catch
                        {
                            lblTodayCredit.Text = node["TodayDepos"].InnerText;
                        }

                        try
                        {
                            lblAbleBalance.Text = decimal.Parse(node["AllowedBal"].InnerText).ToString(Garvevio.Common.clsServiceCaller.NumericTwoDecimal);
                        }
                        catch
                        {
                            lblAbleBalance.Text = node["AllowedBal"].InnerText;
                        }

                    }
                }
            }
            catch { }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Each tick sends a complete new request and rewrites the labels from scratch.
            GetBalanceDetails();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The timer was created on the components container, so closing and disposing the form
            // also disposes it.
            this.Close();
        }



    }
}
