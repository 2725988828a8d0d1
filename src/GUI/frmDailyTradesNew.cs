/*
 * Lets the user pick one customer account or all accounts, an optional date and a full or brief
 * layout, then requests the daily trades and shows them in a report window. On load both combo
 * boxes are bound to the same Accounts table from the login response, so picking by number or by
 * name moves the other list too, and the number box's text is what gets sent. Typing in either box
 * runs a prefix search that completes the text. On submit the check boxes become a mode and a date
 * flag, the shared DialyReport table is cleared and refilled by the report request, and the result
 * is bound to an English or an Arabic report class according to the current language.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Garvevio.BAL;
using Garvevio.Common;
using Garvevio.Reports;
using Garvevio.ReportsEnglish;

namespace Garvevio.GUI
{
    public class frmDailyTradesNew : Form
    {
        /// <summary>
        /// Shared configuration that supplies language texts, the login response tables, the report
        /// DataSet, message codes and the version number.
        /// </summary>
        Garvevio.Common.clsConfiguration config;
        /// <summary>
        /// Login date given by the caller, passed unchanged to both report requests.
        /// </summary>
        string _LOGIN_DATE = "";
        private bool _isBroker;
        /// <summary>
        /// Account number to preselect in the number box on load; an empty value means no
        /// preselection.
        /// </summary>
        private string defaultNin = "";

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox grbMode;
        public System.Windows.Forms.CheckBox chkAllNins;
        private System.Windows.Forms.RadioButton rdoFull;
        private System.Windows.Forms.RadioButton rdoBreife;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lblCustomerNumber;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblByDate;
        private System.Windows.Forms.CheckBox chkByDate;
        private System.Windows.Forms.ComboBox cboNinNum;
        private System.Windows.Forms.ComboBox cboName;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Button btnClose;
        private Garvevio.XML.XMLLoginData xmlLoginData1;

        /// <summary>
        /// InitializeComponent must run before SetLanguage because SetLanguage writes the controls'
        /// text, and config must be set first because SetLanguage reads it; nin is applied later,
        /// when the form loads.
        /// </summary>
        public frmDailyTradesNew(Garvevio.Common.clsConfiguration inConfig, string in_LOGIN_DATE,bool isBroker,string nin)
        {
            InitializeComponent();
            config = inConfig;
            _LOGIN_DATE = in_LOGIN_DATE;
            SetLanguage();
            _isBroker = isBroker;
            defaultNin = nin;
        }

        private void frmDailyTradesNew_Load(object sender, EventArgs e)
        {
            // Caps the picker at the current moment, so no future date can be chosen.
            this.dateTimePicker1.MaxDate = System.DateTime.Now;
            // Binding runs on Load, after the constructor has stored defaultNin, which the fill
            // step applies.
            funFillCustomerNINandName();
        }

        private void SetLanguage()
        {
            // Language 0 keeps the texts from the form's resources; any other value replaces them
            // with entries looked up by key. The submit button is looked up under btnShow, not
            // under its own name.
            if (config.CurrentLanguage > 0)
            {
                this.rdoFull.Text = config.OutLangData("rdoFull");
                this.rdoBreife.Text = config.OutLangData("rdoBreife");
                this.chkAllNins.Text = config.OutLangData("chkAllNins");
                this.lblCustomerNumber.Text = config.OutLangData("lblCustomerNumber");
                this.lblName.Text = config.OutLangData("lblName");
                this.lblByDate.Text = config.OutLangData("lblByDate");
                this.btnSubmit.Text = config.OutLangData("btnShow");
                this.btnClose.Text = config.OutLangData("btnClose");
                this.Text = config.OutLangData("frmDailyTrades");
            }

        }

        private void funFillCustomerNINandName()
        {
            // Any exception while binding or preselecting is swallowed, leaving the lists as they
            // were.
            try
            {

                // Both combos use the same DataTable instance, so on one form they share one
                // currency manager from the BindingContext and selecting a row in either moves the
                // other. NIN is the value member of both.
                cboNinNum.DataSource = config.g_loginResponse.Tables["Accounts"];
                cboNinNum.DisplayMember = "NIN";
                cboNinNum.ValueMember = "NIN";

                cboName.DataSource = config.g_loginResponse.Tables["Accounts"];
                // Language 2 shows the English name column; every other language shows Name.
                if (config.CurrentLanguage == 2)
                {
                    cboName.DisplayMember = "Name_Eng";
                }
                else
                {
                    cboName.DisplayMember = "Name";
                }
                cboName.ValueMember = "NIN";

                // Preselects the caller's account. Through the shared binding, this also selects
                // the matching name.
                if (!string.IsNullOrEmpty(defaultNin))
                {
                    cboNinNum.SelectedValue = defaultNin;
                }
            }
            catch { }
        }

        /// <summary>
        /// With all accounts chosen both lists are disabled, matching the BYUSER mode that submit
        /// sends; the number box's text is still passed to the request.
        /// </summary>
        private void chkAllNins_CheckedChanged(object sender, EventArgs e)
        {
            cboName.Enabled = !chkAllNins.Checked;
            cboNinNum.Enabled = !chkAllNins.Checked;
        }

        private void cboNinNum_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter leaves the text as it is, and an empty box is not searched.
                if (e.KeyCode != Keys.Enter)
                {
                    int index;
                    string FoundText, SelectText;
                    bool breakLoop = false;
                    if (cboNinNum.Text != "")
                    {
                        // Backspace cuts one more character from the end before the search below
                        // runs.
                        if (e.KeyCode == Keys.Back)
                        {
                            cboNinNum.Text = cboNinNum.Text.Substring(0, cboNinNum.Text.Length - 1);
                        }
                        // Navigation keys only move the caret or the selection, so they skip the
                        // search.
                        if (e.KeyCode == Keys.Left | e.KeyCode == Keys.Right | e.KeyCode == Keys.Up | e.KeyCode == Keys.Down | e.KeyCode == Keys.PageUp | e.KeyCode == Keys.PageDown | e.KeyCode == Keys.Home | e.KeyCode == Keys.End)
                        {
                        }
                        else
                        {
                            // Each unmatched pass drops the last character, so the text shrinks
                            // by one per pass. The loop ends at a match, or once one character or
                            // none is left. Example: "123X" with no match becomes "123" on the
                            // next pass.
                            do
                            {
                                FoundText = cboNinNum.Text;
                                // FindString returns the index of the first item whose text starts
                                // with the given text, ignoring case, or -1.
                                index = cboNinNum.FindString(FoundText);
                                if (index > -1)
                                {
                                    // On a match the item is selected and the completed tail is
                                    // highlighted from the typed length on, so the next keystroke
                                    // replaces it. Example: typing 12 against the item 12345
                                    // selects that item and highlights 345.
                                    SelectText = cboNinNum.Items[index].ToString();
                                    cboNinNum.SelectedIndex = index;
                                    cboNinNum.SelectionStart = FoundText.Length;
                                    cboNinNum.SelectionLength = SelectText.Length;
                                    breakLoop = true;
                                }
                                else if (FoundText.Length == 1 | FoundText.Length == 0)
                                {
                                    cboNinNum.SelectedIndex = 0;
                                    cboNinNum.SelectionStart = 0;
                                    cboNinNum.SelectionLength = cboNinNum.Text.Length;
                                    breakLoop = true;
                                }
                                else
                                {
                                    cboNinNum.SelectionStart = FoundText.Length - 1;
                                    cboNinNum.SelectionLength = FoundText.Length - 1;
                                    cboNinNum.Text = cboNinNum.Text.Substring(0, cboNinNum.Text.Length - 1);
                                }
                            } while (!(breakLoop));
                        }
                    }
                }
            }
            catch { }
            
        }

        /// <summary>
        /// Same prefix completion as the number box, run on names. Because both lists share one
        /// currency manager, a match here also changes the NIN that submit sends.
        /// </summary>
        private void cboName_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode != Keys.Enter)
                {
                    int index;
                    string FoundText, SelectText;
                    bool breakLoop = false;
                    if (cboName.Text != "")
                    {
                        if (e.KeyCode == Keys.Back)
                        {
                            cboName.Text = cboName.Text.Substring(0, cboName.Text.Length - 1);
                        }
                        if (e.KeyCode == Keys.Left | e.KeyCode == Keys.Right | e.KeyCode == Keys.Up | e.KeyCode == Keys.Down | e.KeyCode == Keys.PageUp | e.KeyCode == Keys.PageDown | e.KeyCode == Keys.Home | e.KeyCode == Keys.End)
                        {
                        }
                        else
                        {
                            do
                            {
                                FoundText = cboName.Text;
                                index = cboName.FindString(FoundText);
                                if (index > -1)
                                {
                                    SelectText = cboName.Items[index].ToString();
                                    cboName.SelectedIndex = index;
                                    cboName.SelectionStart = FoundText.Length;
                                    cboName.SelectionLength = SelectText.Length;
                                    breakLoop = true;
                                }
                                else if (FoundText.Length == 1 | FoundText.Length == 0)
                                {
                                    cboName.SelectedIndex = 0;
                                    cboName.SelectionStart = 0;
                                    cboName.SelectionLength = cboName.Text.Length;
                                    breakLoop = true;
                                }
                                else
                                {
                                    cboName.SelectionStart = FoundText.Length - 1;
                                    cboName.SelectionLength = FoundText.Length - 1;
                                    cboName.Text = cboName.Text.Substring(0, cboName.Text.Length - 1);
                                }
                            } while (!(breakLoop));
                        }
                    }
                }
            }
            catch { }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The wait cursor covers both the request and the opening of the report window.
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            string Mode = "";
            string ByDate = "";

            // The Y or N flag goes to the request beside the picked date, which is sent in both
            // cases.
            if (chkByDate.Checked)
                ByDate = "Y";
            else
                ByDate = "N";

            // A checked all-accounts box sends BYUSER, otherwise BYNIN, and the number box's text
            // is sent either way.
            if (chkAllNins.Checked)
                Mode = "BYUSER";
            else
                Mode = "BYNIN";
            
            // rdoFull is checked by default in the designer, so the full layout is used unless the
            // brief option is picked.
            if (rdoFull.Checked)
                funDialyTrans(Mode, ByDate);
            else
                funDialyTransBreife(Mode, ByDate);

            this.Cursor = Cursors.Default;
        }

        private void funDialyTrans(string Mode, string ByDate)
        {
            // Clears the shared table first so rows from an earlier run don't carry into this
            // report. The request fills this table, and the code reads it back below.
            config.g_Reports.Tables["DialyReport"].Rows.Clear();
            Garvevio.BAL.ClsReport ObjReport = new ClsReport();
            // The date goes as yyyy-MM-dd text, so month 3 and day 9 give a string ending in
            // -03-09.
            ObjReport.GetDialyTrans(config, config.MSG_GET_DIALY_TRADES, cboNinNum.Text, Mode, ByDate, dateTimePicker1.Value.ToString("yyyy-MM-dd"), config._VERSION_NUMBER, _LOGIN_DATE);
            // An empty result shows message MSG17, but the report window still opens, bound to the
            // empty table.
            if (config.g_Reports.Tables["DialyReport"].Rows.Count == 0)
            {
                MessageBox.Show(config.OutLangData("MSG17"));
            }
            frmRepPortfolio frmrep = new frmRepPortfolio();
            // Language 2 picks the English report class and title; any other language picks the
            // class from Garvevio.Reports and the Arabic title.
            if (config.CurrentLanguage == 2)
            {
                Garvevio.ReportsEnglish.cryDialy Cr = new Garvevio.ReportsEnglish.cryDialy();
                frmrep.Text = "Customer Trades";
                Cr.SetDataSource(config.g_Reports.Tables["DialyReport"]);
                frmrep.cryPortfolios.ReportSource = Cr;
            }
            else
            {
                Garvevio.Reports.cryDialy Cr = new Garvevio.Reports.cryDialy();
                frmrep.Text = "تقرير الصفقات الخاصة بالعميل";
                Cr.SetDataSource(config.g_Reports.Tables["DialyReport"]);
                frmrep.cryPortfolios.ReportSource = Cr;
            }
            // Show is not modal, so each submit opens another report window and this form stays
            // usable.
            frmrep.Show();
        }

        /// <summary>
        /// Same flow as funDialyTrans, but with the brief request and the brief report classes,
        /// writing into the same DialyReport table.
        /// </summary>
        private void funDialyTransBreife(string Mode, string ByDate)
        {
            config.g_Reports.Tables["DialyReport"].Rows.Clear();
            Garvevio.BAL.ClsReport ObjReport = new ClsReport();
            ObjReport.GetDialyTransBreife(config, config.MSG_GET_DIALY_TRADES, cboNinNum.Text, Mode, ByDate, dateTimePicker1.Value.ToString("yyyy-MM-dd"), config._VERSION_NUMBER, _LOGIN_DATE);
            if (config.g_Reports.Tables["DialyReport"].Rows.Count == 0)
            {
                MessageBox.Show(config.OutLangData("MSG17"));
            }
            frmRepPortfolio frmrep = new frmRepPortfolio();
            if (config.CurrentLanguage == 2)
            {
                Garvevio.ReportsEnglish.cryDialyBreife Cr = new Garvevio.ReportsEnglish.cryDialyBreife();
                frmrep.Text = "Customer Trades";
                Cr.SetDataSource(config.g_Reports.Tables["DialyReport"]);
                frmrep.cryPortfolios.ReportSource = Cr;
            }
            else
            {
                Garvevio.Reports.cryDialyBreife Cr = new Garvevio.Reports.cryDialyBreife();
                frmrep.Text = "تقرير الصفقات الخاصة بالعميل";
                Cr.SetDataSource(config.g_Reports.Tables["DialyReport"]);
                frmrep.cryPortfolios.ReportSource = Cr;
            }
            frmrep.Show();
        }

        private void chkByDate_Click(object sender, EventArgs e)
        {
            // Runs on Click, after the check state has flipped, so the picker is enabled exactly
            // while the by-date box is checked.
            dateTimePicker1.Enabled = chkByDate.Checked;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when managed resources are being released and the
            // container exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDailyTradesNew));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.grbMode = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.chkAllNins = new System.Windows.Forms.CheckBox();
            this.rdoFull = new System.Windows.Forms.RadioButton();
            this.rdoBreife = new System.Windows.Forms.RadioButton();
            this.lblCustomerNumber = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblByDate = new System.Windows.Forms.Label();
            this.chkByDate = new System.Windows.Forms.CheckBox();
            this.cboNinNum = new System.Windows.Forms.ComboBox();
            this.cboName = new System.Windows.Forms.ComboBox();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.xmlLoginData1 = new Garvevio.XML.XMLLoginData();
            this.tableLayoutPanel1.SuspendLayout();
            this.grbMode.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xmlLoginData1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.grbMode, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblCustomerNumber, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblName, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblByDate, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.chkByDate, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.cboNinNum, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.cboName, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.dateTimePicker1, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 2, 5);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // grbMode
            // 
            resources.ApplyResources(this.grbMode, "grbMode");
            this.tableLayoutPanel1.SetColumnSpan(this.grbMode, 4);
            this.grbMode.Controls.Add(this.tableLayoutPanel2);
            this.grbMode.Name = "grbMode";
            this.tableLayoutPanel1.SetRowSpan(this.grbMode, 2);
            this.grbMode.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.chkAllNins, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.rdoFull, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.rdoBreife, 0, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // chkAllNins
            // 
            resources.ApplyResources(this.chkAllNins, "chkAllNins");
            this.chkAllNins.Name = "chkAllNins";
            this.chkAllNins.CheckedChanged += new System.EventHandler(this.chkAllNins_CheckedChanged);
            // 
            // rdoFull
            // 
            resources.ApplyResources(this.rdoFull, "rdoFull");
            this.rdoFull.Checked = true;
            this.rdoFull.Name = "rdoFull";
            this.rdoFull.TabStop = true;
            // 
            // rdoBreife
            // 
            resources.ApplyResources(this.rdoBreife, "rdoBreife");
            this.rdoBreife.Name = "rdoBreife";
            // 
            // lblCustomerNumber
            // 
            resources.ApplyResources(this.lblCustomerNumber, "lblCustomerNumber");
            this.lblCustomerNumber.BackColor = System.Drawing.Color.Transparent;
            this.lblCustomerNumber.Name = "lblCustomerNumber";
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.ForeColor = System.Drawing.Color.Black;
            this.lblName.Name = "lblName";
            // 
            // lblByDate
            // 
            resources.ApplyResources(this.lblByDate, "lblByDate");
            this.lblByDate.BackColor = System.Drawing.Color.Transparent;
            this.lblByDate.Name = "lblByDate";
            // 
            // chkByDate
            // 
            resources.ApplyResources(this.chkByDate, "chkByDate");
            this.chkByDate.BackColor = System.Drawing.Color.Transparent;
            this.chkByDate.Name = "chkByDate";
            this.chkByDate.UseVisualStyleBackColor = false;
            this.chkByDate.Click += new System.EventHandler(this.chkByDate_Click);
            // 
            // cboNinNum
            // 
            resources.ApplyResources(this.cboNinNum, "cboNinNum");
            this.cboNinNum.BackColor = System.Drawing.Color.White;
            this.cboNinNum.Name = "cboNinNum";
            this.cboNinNum.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboNinNum_KeyUp);
            // 
            // cboName
            // 
            resources.ApplyResources(this.cboName, "cboName");
            this.cboName.BackColor = System.Drawing.Color.White;
            this.cboName.Name = "cboName";
            this.cboName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboName_KeyUp);
            // 
            // dateTimePicker1
            // 
            resources.ApplyResources(this.dateTimePicker1, "dateTimePicker1");
            this.dateTimePicker1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Name = "dateTimePicker1";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.btnClose, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnSubmit, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.BackColor = System.Drawing.Color.Gainsboro;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSubmit
            // 
            resources.ApplyResources(this.btnSubmit, "btnSubmit");
            this.btnSubmit.BackColor = System.Drawing.Color.Gainsboro;
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.UseVisualStyleBackColor = false;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // xmlLoginData1
            // 
            this.xmlLoginData1.DataSetName = "XMLLoginData";
            this.xmlLoginData1.Locale = new System.Globalization.CultureInfo("en-US");
            this.xmlLoginData1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // frmDailyTradesNew
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmDailyTradesNew";
            this.Load += new System.EventHandler(this.frmDailyTradesNew_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.grbMode.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xmlLoginData1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
