/*
 * Shows one investor's holdings as a grid, a set of totals and a pie chart of each holding's share
 * of holdings plus cash balance, and can open a report of the same holdings. The constructor
 * stores the configuration, account number, name and balance, starts the four-second refresh timer
 * when the market status text matches, and applies translated captions; Load then fills the
 * investor name, binds the account pickers in multi-account mode and does the first fill.
 * funFillPortfolio is the central routine: it calls clsPortfolio.GetShares, then reads the
 * "NINShrs" table from TempConfig.g_Portfolio to build grid rows, the total labels and the chart's
 * percentage dataset. Timer ticks, account changes and the report button all re-enter it, and
 * GetReport feeds the report from the configuration object it returns.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Dundas.Charting.WinControl;
using log4net;
using Garvevio.BAL;
using Garvevio.Common;
using Garvevio.Reports;
using Garvevio.XML;

#endregion

namespace Garvevio.GUI
{
    public partial class frmPortfolioNew : Form
    {
        /// <summary>
        /// Mode strings handed to GetShares; the grid refresh passes BY_NIN, while the report fetch
        /// passes OTHER_WISE only when no fixed account number is set.
        /// </summary>
        private readonly string BY_NIN = "BYNIN";
        private readonly string OTHER_WISE = "OTHERWISE";
        /// <summary>
        /// Cash balance text from the constructor; funFillPortfolio parses it with decimal.Parse
        /// and double.Parse and rewrites an empty value as "0.0" so those parses get a number on
        /// later calls too.
        /// </summary>
        private string balance = "";
        private clsConfiguration TempConfig;
        /// <summary>
        /// Holdings total plus any positive balance; the denominator for every chart percentage.
        /// </summary>
        private double vtotalmktval;
        /// <summary>
        /// "Multy" selects multi-account mode in Load and funFillInvName; any other value is
        /// single-account mode.
        /// </summary>
        private string strType = "";
        private string strLastLogin = string.Empty;
        private string strName = "";
        /// <summary>
        /// Fixed account number in single-account mode; Load clears it in multi-account mode so
        /// fetches use cboNinNum.SelectedValue instead.
        /// </summary>
        private string strNIN = "";
        /// <summary>
        /// Gate for cboNinNum_SelectedValueChanged: stays "false" until Load has bound the account
        /// combos, so selection changes raised while binding and preselecting do not start a fetch.
        /// </summary>
        private string strStart = "false";

        public frmPortfolioNew(clsConfiguration InConfig, string InStrType, string NIN, string Name, string strLastLogin,
                               string strMarketStatus, string inbalance)
        {
            InitializeComponent();
            // Lower-cases the status and looks for either marker substring; with any other status
            // the timer stays stopped and figures reload only on account changes or the report
            // path.
            if (strMarketStatus.ToLower().IndexOf("open") > -1 || strMarketStatus.ToLower().IndexOf("مفت") > -1)
            {
                timer1.Start();
            }

            TempConfig = InConfig;
            strType = InStrType;
            this.strLastLogin = strLastLogin;
            strNIN = NIN;
            strName = Name;
            balance = inbalance;
            // Must follow the TempConfig assignment, since every caption is looked up through it.
            SetLanguage();
        }

        /// <summary>
        /// Order matters: the name label first, then the account pickers (which clears strNIN and
        /// opens the strStart gate in multi mode), then the first fill with the grid.
        /// </summary>
        private void frmPortfolio_Load(object sender, EventArgs e)
        {
            funFillInvName();

            if (strType == "Multy")
            {
                funFillCustomerNINandName();
                strNIN = "";
                strStart = "true";
                chkAll.Visible = true;
            }
            else
            {
                // Single-account mode hides the name picker and shows the fixed account number in
                // a disabled combo, so every fetch goes through strNIN.
                lblName.Visible = false;
                cboName.Visible = false;
                cboNinNum.Text = strNIN;
                cboNinNum.Enabled = false;
            }

            funFillPortfolio(true);
        }

        #region Set Language

        /// <summary>
        /// Captions are replaced only when CurrentLanguage is above 0; otherwise the resource texts
        /// stay. lblInvestName gets the same key as lblName here, and funFillInvName may overwrite
        /// it in multi mode.
        /// </summary>
        private void SetLanguage()
        {
            if (TempConfig.CurrentLanguage > 0)
            {
                lblName.Text = TempConfig.OutLangData("lblName");
                lblInvestName.Text = TempConfig.OutLangData("lblName");
                lblNinNum.Text = TempConfig.OutLangData(("lblCustomerNumber"));
                lblPortfolioTotal.Text = TempConfig.OutLangData("lblPortfolioTotal");
                btnReport.Text = TempConfig.OutLangData("btnShow");
                btnClose.Text = TempConfig.OutLangData("btnClose");
                lblTotal.Text = TempConfig.OutLangData("lblTotal");
                lblBalance.Text = TempConfig.OutLangData("lblBalance");
                chkAll.Text = TempConfig.OutLangData("chkAll");
                clmMarketValue.HeaderText = TempConfig.OutLangData("MarketValue");
                clmCompany.HeaderText = TempConfig.OutLangData("PortfoliocolumnHeader3");
                clmSharesCount.HeaderText = TempConfig.OutLangData("ShareNO");
                Text = TempConfig.OutLangData("frmPortfolio");
            }
        }

        #endregion

        #region Funtions

        private void funFillCustomerNINandName()
        {
            try
            {

                // Both combos bind the same "Accounts" table with "NIN" as value, so they share
                // the form's binding position and picking a name also picks that name's account
                // number.
                cboNinNum.DataSource = TempConfig.g_loginResponse.Tables["Accounts"];
                cboNinNum.DisplayMember = "NIN";
                cboNinNum.ValueMember = "NIN";

                cboName.DataSource = TempConfig.g_loginResponse.Tables["Accounts"];

                // Language 2 shows the English name column; every other language shows "Name".
                if (TempConfig.CurrentLanguage == 2)
                {
                    cboName.DisplayMember = "Name_Eng";
                }
                else
                {
                    cboName.DisplayMember = "Name";
                }
                cboName.ValueMember = "NIN";
                // Preselects the incoming account only when one was passed; strNIN is cleared by
                // Load only after this call returns.
                if (!string.IsNullOrEmpty(strNIN))
                {
                    cboNinNum.SelectedValue = strNIN;
                }


            }
            catch
            {
            }
        }

        /// <summary>
        /// FillGrid true fetches BY_NIN and rebuilds the grid and total labels; false fetches
        /// passing the displayed total text and leaves the grid alone. Both paths then rebuild the
        /// chart. Returns the GetShares result, or null when the fetch throws, because every
        /// exception is swallowed.
        /// </summary>
        private clsConfiguration funFillPortfolio(bool FillGrid)
        {
            clsConfiguration TempPortConfig = null;
            try
            {
                if (cboNinNum.SelectedText != null)
                {
                    var objPortfolio = new clsPortfolio();
                    var dblMktValue = new decimal(0);

                    if (FillGrid)
                    {
                        var provider = CultureInfo.GetCultureInfo("en-US").NumberFormat;
                        // Empty strNIN means multi-account mode, so the account comes from the
                        // combo's selected value; otherwise the fixed number is used.
                        if (strNIN == "")
                            TempPortConfig =
                                objPortfolio.GetShares(TempConfig, TempConfig.MSG_GET_PORTFOLIO, BY_NIN,
                                                       TempConfig.strLoginID,
                                                       TempConfig.g_loginResponse.Tables["LogResponse"].Rows[0][
                                                           "InvestorType"].ToString(),
                                                       cboNinNum.SelectedValue.ToString(), TempConfig._VERSION_NUMBER,
                                                       strLastLogin, "", chkAll.Checked);
                        else
                            TempPortConfig =
                                objPortfolio.GetShares(TempConfig, TempConfig.MSG_GET_PORTFOLIO, BY_NIN,
                                                       TempConfig.strLoginID,
                                                       TempConfig.g_loginResponse.Tables["LogResponse"].Rows[0][
                                                           "InvestorType"].ToString(), strNIN,
                                                       TempConfig._VERSION_NUMBER, strLastLogin, "", chkAll.Checked);

                        // Clearing the source and turning off AutoGenerateColumns keeps only the
                        // three designer columns, which bind by DataPropertyName to CompanyDesc,
                        // SharesCount and MarketValue.
                        lstPortfolio.DataSource = null;
                        lstPortfolio.AutoGenerateColumns = false;
                        dblMktValue = new decimal(0);
                        var lstPortfolios = new List<portfolioItem>();
                        for (short h = 0; h < TempConfig.g_Portfolio.Tables["NINShrs"].Rows.Count; h++)
                        {
                            var portitem = new portfolioItem();
                            // A value that fails to parse leaves MarketValue at 0 and out of the
                            // sum; rows "100.5" and "" give a total of 100.5. decimal.Parse here
                            // uses the current culture.
                            try
                            {
                                portitem.MarketValue =
                                    decimal.Parse(
                                        TempConfig.g_Portfolio.Tables["NINShrs"].Rows[h]["MkVal"].ToString());
                                dblMktValue = dblMktValue + portitem.MarketValue;
                            }
                            catch
                            {
                            }
                            // Same rule for the share count: a failed parse leaves 0 in the grid.
                            try
                            {
                                portitem.SharesCount = int.Parse(
                                        TempConfig.g_Portfolio.Tables["NINShrs"].Rows[h]["ShrsNo"].ToString());
                            }
                            catch
                            {
                            }

                            portitem.CompanyCode = TempConfig.g_Portfolio.Tables["NINShrs"].Rows[h]["Cmp"].ToString();

                            // Language 2 shows the "Cmp" column as the description; other
                            // languages show "Cmp_arb".
                            if (TempConfig.CurrentLanguage == 2)
                            {
                                portitem.CompanyDesc =
                                    TempConfig.g_Portfolio.Tables["NINShrs"].Rows[h]["Cmp"].ToString();
                            }
                            else
                            {
                                portitem.CompanyDesc =
                                   TempConfig.g_Portfolio.Tables["NINShrs"].Rows[h]["Cmp_arb"].ToString();
                            }

                            lstPortfolios.Add(portitem);

                        }
                        // en-US "N" gives two decimals with comma grouping, so 12345.6 shows as
                        // "12,345.60".
                        lblPortfolioTotalV.Text = dblMktValue.ToString("N", provider);


                        // Stored back into the field so the double.Parse calls below and on later
                        // refreshes get a number.
                        if (balance == "")
                        {
                            balance = "0.0";
                        }
                        lblBalanceV.Text = balance;
                        // Overall total is balance plus holdings; balance "500" and holdings
                        // 12345.60 show "12,845.60", while lblBalanceV shows the balance text
                        // unformatted.
                        lblTotalV.Text = (decimal.Parse(balance) + dblMktValue).ToString("N", provider);
                        lstPortfolio.DataSource = new SortableBindingList<portfolioItem>(lstPortfolios);

                    }

                    else
                    {
                        // The report fetch passes the displayed overall total text as an extra
                        // argument and keeps the grid as it is.
                        if (strNIN == "")
                            TempPortConfig =
                                objPortfolio.GetShares(TempConfig, TempConfig.MSG_GET_PORTFOLIO, OTHER_WISE,
                                                       TempConfig.strLoginID,
                                                       TempConfig.g_loginResponse.Tables["LogResponse"].Rows[0][
                                                           "InvestorType"].ToString(),
                                                       cboNinNum.SelectedValue.ToString(), TempConfig._VERSION_NUMBER,
                                                       strLastLogin, lblTotalV.Text, chkAll.Checked);
                        else
                            TempPortConfig =
                                objPortfolio.GetShares(TempConfig, TempConfig.MSG_GET_PORTFOLIO, BY_NIN,
                                                       TempConfig.strLoginID,
                                                       TempConfig.g_loginResponse.Tables["LogResponse"].Rows[0][
                                                           "InvestorType"].ToString(), strNIN,
                                                       TempConfig._VERSION_NUMBER, strLastLogin, lblTotalV.Text, chkAll.Checked);
                    }

                    // The chart dataset is rebuilt from scratch on each call: one row per holding
                    // with its market value as text and a company label picked by language.
                    xmlPortfolio1.Clear();
                    for (int h = 0; h < TempConfig.g_Portfolio.Tables["NINShrs"].Rows.Count; h++)
                    {
                        DataRow RowPort = xmlPortfolio1.Tables["NINShrs"].NewRow();
                        RowPort["MKVal"] = TempConfig.g_Portfolio.Tables["NINShrs"].Rows[h]["MKVal"].ToString();

                        if (TempConfig.CurrentLanguage == 2)
                        {
                            RowPort["Cmp_arb"] = TempConfig.g_Portfolio.Tables["NINShrs"].Rows[h]["Cmp"].ToString();
                        }
                        else
                        {
                            RowPort["Cmp_arb"] = TempConfig.g_Portfolio.Tables["NINShrs"].Rows[h]["Cmp_arb"].ToString();
                        }

                        xmlPortfolio1.Tables["NINShrs"].Rows.Add(RowPort);
                    }
                    // Example: holdings 300 and 200 with balance 500 give a total of 1000, so the
                    // slices become 30, 20 and a balance slice of 50. A zero or negative balance
                    // adds nothing.
                    vtotalmktval = 0;
                    for (int i = 0; i < xmlPortfolio1.Tables["NINShrs"].Rows.Count; i++)
                    {
                        vtotalmktval = vtotalmktval +
                                       double.Parse(xmlPortfolio1.Tables["NINShrs"].Rows[i]["MkVal"].ToString());
                    }

                    if (double.Parse(balance) > 0)
                    {
                        vtotalmktval = vtotalmktval + double.Parse(balance);
                    }


                    // Each row's market value is overwritten in place by its percentage of the
                    // total, rounded to two places.
                    for (int i = 0; i < xmlPortfolio1.Tables["NINShrs"].Rows.Count; i++)
                    {
                        xmlPortfolio1.Tables["NINShrs"].Rows[i]["MkVal"] =
                            Math.Round(
                                (double.Parse(xmlPortfolio1.Tables["NINShrs"].Rows[i]["MkVal"].ToString()) /
                                 vtotalmktval) * 100, 2);
                    }

                    // The balance slice is labelled "Balance" for language 2 and with the
                    // other-language text otherwise; its value is 0 unless the balance is
                    // positive.
                    DataRow drBalance = xmlPortfolio1.Tables["NINShrs"].NewRow();
                    drBalance["Cmp_arb"] = TempConfig.CurrentLanguage == 2 ? "Balance" : "رصيد العميل";

                    if (double.Parse(balance) > 0)
                    {
                        drBalance["MkVal"] = Math.Round((double.Parse(balance) / vtotalmktval) * 100, 2);
                    }
                    else
                    {
                        drBalance["MkVal"] = 0;
                    }
                    xmlPortfolio1.Tables["NINShrs"].Rows.Add(drBalance);
                    // The designer set xmlPortfolio1 as the chart's data source, with Cmp_arb as
                    // the X member and MkVal as the Y member, so binding draws the rows just
                    // built.
                    PortPieChart.DataBind();
                    return TempPortConfig;
                }
            }
            catch
            {
            }
            return TempPortConfig;
        }

        /// <summary>
        /// Multi mode shows the agent's name from "AgentInfo" when that table has a row, captioned
        /// "AgentName"; otherwise it shows the logged-in name, captioned "AccountName". Single mode
        /// shows the name passed to the constructor. Runs in Load, after SetLanguage, so its
        /// caption wins.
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
                            lblInvestNameV.Text =
                                TempConfig.g_loginResponse.Tables["AgentInfo"].Rows[0]["Name_Eng"].ToString();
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

        private void cboNinNum_SelectedValueChanged(object sender, EventArgs e)
        {
            // Only after Load has opened the gate; each account change then refetches and redraws
            // everything.
            if (strStart == "true")
            {
                funFillPortfolio(true);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The timer is stopped so a tick cannot refill the grid and chart while the report is
            // built; it is restarted here when reports are off, and by GetReport on both of its
            // exits.
            timer1.Stop();
            Cursor = Cursors.WaitCursor;
            // Compared as exact, case-sensitive text; any other value lets the report run.
            if (TempConfig.strEnableReport == "False")
            {
                MessageBox.Show(TempConfig.OutLangData("MSG22"));
                Cursor = Cursors.Default;
                timer1.Start();
                return;
            }
            GetReport();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Refetches through funFillPortfolio(false); a null result or an empty "NINShrs" table
        /// shows MSG17 and stops. Otherwise the language-specific report object is fed that table
        /// and shown in a report window.
        /// </summary>
        private void GetReport()
        {
            if (TempConfig.g_Portfolio.Tables["NINShrs"].Rows.Count == 0 && cboNinNum.Items.Count <= 1)
            {
                MessageBox.Show(TempConfig.OutLangData("MSG17"));
            }
            clsConfiguration port = funFillPortfolio(false);
            if (port == null || port.g_Portfolio.Tables["NINShrs"].Rows.Count == 0)
            {
                MessageBox.Show(TempConfig.OutLangData("MSG17"));
                timer1.Start();
                return;
            }
            var FrmPortfolioReport = new frmRepPortfolio();
            
            // The English report class comes from the Garvevio.ReportsEnglish namespace, and the
            // Arabic one from Garvevio.Reports.
            if (TempConfig.CurrentLanguage == 2)
            {
                Garvevio.ReportsEnglish.cryPortfolio CryPortfolioInstance = new Garvevio.ReportsEnglish.cryPortfolio();
                CryPortfolioInstance.SetDataSource(port.g_Portfolio.Tables["NINShrs"]);
                FrmPortfolioReport.cryPortfolios.ReportSource = CryPortfolioInstance;
                FrmPortfolioReport.Text = "Customer Portfolio Report";
            }
            else
            {
                var CryPortfolioInstance = new cryPortfolio();
                CryPortfolioInstance.SetDataSource(port.g_Portfolio.Tables["NINShrs"]);
                FrmPortfolioReport.cryPortfolios.ReportSource = CryPortfolioInstance;
                FrmPortfolioReport.Text = "تقرير محفظة عميل";
            }
            // Show opens the report window without blocking, so the portfolio form stays usable
            // and its timer resumes at once.
            FrmPortfolioReport.Show();
            timer1.Start();
        }

        private void cboNinNum_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter goes through the report button's handler. AcceptButton is btnReport as well.
                if (e.KeyCode == Keys.Return)
                {
                    button1_Click(sender, e);
                }
                else
                {
                    if (cboNinNum.Text != "")
                    {
                        // Backspace trims the last character before the search below runs on the
                        // shorter text.
                        if (e.KeyCode == Keys.Back)
                        {
                            cboNinNum.Text = cboNinNum.Text.Substring(0, cboNinNum.Text.Length - 1);
                        }

                        // Navigation keys return before the search, so moving through items does
                        // not have the text rewritten.
                        if (e.KeyCode == Keys.Left | e.KeyCode == Keys.Right | e.KeyCode == Keys.Up |
                            e.KeyCode == Keys.Down | e.KeyCode == Keys.Prior | e.KeyCode == Keys.Next |
                            e.KeyCode == Keys.Home | e.KeyCode == Keys.End)
                        {
                            return;
                        }

                        // If the typed text prefixes an item, that item is selected and the
                        // completed remainder is highlighted. If not, the last character is
                        // dropped and the search repeated. Each pass shortens the text by one, so
                        // the loop ends on a match or at one character or fewer, which falls back
                        // to item 0.
                        bool bool_empty = false;
                        do
                        {
                            string src_source = cboNinNum.Text;
                            // Example with items "1020" and "1035": typing "103" finds "1035",
                            // selects it and highlights from position 3 onward; typing "109" finds
                            // nothing, drops to "10" and selects "1020".
                            int FindedIndex = cboNinNum.FindString(src_source);
                            if (FindedIndex > -1)
                            {
                                string finded_Text = cboNinNum.Items[FindedIndex].ToString();
                                cboNinNum.SelectedIndex = FindedIndex;
                                cboNinNum.SelectionStart = src_source.Length;
                                cboNinNum.SelectionLength = finded_Text.Length;
                                bool_empty = true;
                            }
                            else if (src_source.Length == 1 | src_source.Length == 0)
                            {
                                // No match on one character or none selects the first item and
                                // highlights its whole text.
                                cboNinNum.SelectedIndex = 0;
                                cboNinNum.SelectionStart = 0;
                                cboNinNum.SelectionLength = cboNinNum.Text.Length;
                                bool_empty = true;
                            }
                            else
                            {
                                cboNinNum.SelectionStart = src_source.Length - 1;
                                cboNinNum.SelectionLength = src_source.Length - 1;
                                cboNinNum.Text = cboNinNum.Text.Substring(0, cboNinNum.Text.Length - 1);
                            }
                        } while (!bool_empty);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same autocomplete as cboNinNum_KeyUp but over names; as both combos share the "Accounts"
        /// table binding, a match here also moves the account selection.
        /// </summary>
        private void cboName_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    button1_Click(sender, e);
                }
                else
                {
                    if (cboName.Text != "")
                    {
                        if (e.KeyCode == Keys.Back)
                        {
                            cboName.Text = cboName.Text.Substring(0, cboName.Text.Length - 1);
                        }

                        if (e.KeyCode == Keys.Left | e.KeyCode == Keys.Right | e.KeyCode == Keys.Up |
                            e.KeyCode == Keys.Down | e.KeyCode == Keys.Prior | e.KeyCode == Keys.Next |
                            e.KeyCode == Keys.Home | e.KeyCode == Keys.End)
                        {
                            return;
                        }

                        bool bool_empty = false;
                        do
                        {
                            string src_source = cboName.Text;
                            int FindedIndex = cboName.FindString(src_source);
                            if (FindedIndex > -1)
                            {
                                string finded_Text = cboName.Items[FindedIndex].ToString();
                                cboName.SelectedIndex = FindedIndex;
                                cboName.SelectionStart = src_source.Length;
                                cboName.SelectionLength = finded_Text.Length;
                                bool_empty = true;
                            }
                            else if (src_source.Length == 1 | src_source.Length == 0)
                            {
                                cboName.SelectedIndex = 0;
                                cboName.SelectionStart = 0;
                                cboName.SelectionLength = cboName.Text.Length;
                                bool_empty = true;
                            }
                            else
                            {
                                cboName.SelectionStart = src_source.Length - 1;
                                cboName.SelectionLength = src_source.Length - 1;
                                cboName.Text = cboName.Text.Substring(0, cboName.Text.Length - 1);
                            }
                        } while (!bool_empty);
                    }
                }
            }
            catch
            {
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Dispose follows Close to release the form's controls, timer included.
            Close();
            Dispose();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Each tick while the timer runs does a full refresh with the grid, for the account
            // currently selected.
            funFillPortfolio(true);
        }

        private void lblTotalV_Click(object sender, EventArgs e)
        {
        }

        #endregion

        #region Nested type: portfolioItem

        /// <summary>
        /// One grid row. The grid columns bind these property names through DataPropertyName, so
        /// renaming CompanyDesc, SharesCount or MarketValue breaks the binding.
        /// </summary>
        private class portfolioItem
        {
            public int SharesCount { get; set; }
            public decimal MarketValue { get; set; }
            public string CompanyCode { get; set; }
            public string CompanyDesc { get; set; }
        }

        #endregion
    }
}
