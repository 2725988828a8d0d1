/*
 * Shows the login dialog that authenticates a user against the order server and records the
 * outcome in the shared clsConfiguration. On load it fills the login-type list (one entry, or
 * three when strInvestor is "false"), applies the language and restores the last login type from
 * the current user's registry. The GO button, or Enter in either text box, calls DoLogin. DoLogin
 * picks the password path (Login, funLoginStatus) or the password-less path (LoginNoPass,
 * funLoginStatusNoPass) from config.strChkPsword. Both paths post XML through config.HTTP and
 * store the parsed login response in config; on "0" they set config.strLoged to "true" and close
 * the form, and on a third failed attempt they exit the application, except when the password path
 * gets "-1". loadSystemParameters is a separate request that needs that stored login response.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using log4net;
using Microsoft.Win32;
using Garvevio.Common;
using Garvevio.XML;

namespace Garvevio.GUI
{
    public class frmLogin : Form
    {        
        /// <summary>
        /// Shows login failure text beside lblLogin, lblPassword or btnGO, chosen by the code in
        /// the server's reply.
        /// </summary>
        internal System.Windows.Forms.ErrorProvider ErrorProvider1;
        private IContainer components;
        /// <summary>
        /// Shared configuration passed in by the caller. The form reads language, URLs and flags
        /// from it and writes the login outcome (strLoged, strLoginID, strLoginName,
        /// strLoginNameEng) back into it.
        /// </summary>
        clsConfiguration config;
        /// <summary>
        /// Counts login attempts on both paths for the life of the form. It is incremented before
        /// each request, so the third attempt is the one whose failure exits instead of clearing
        /// the fields.
        /// </summary>
        private short clickCounter;
        private Panel panel1;
        internal TextBox txtPassword;
        internal TextBox txtUserName;
        internal Label lblPassword;
        internal Label lblLogin;
        ToolTip toolTip1;
        /// <summary>
        /// Used only for the XML helpers strXML, XMLstrLogin and XMLstr; the requests themselves go
        /// out through config.HTTP.
        /// </summary>
        private clsHTTP HTTP = new clsHTTP();
        private Button btnRegister;
        internal Button btnClose;
        internal Button btnGO;
        internal Label lblLanguage;
        private ComboBox cboLanguages;
        private ComboBox cboTypes;
        internal Label lblTypes;
        private Button proxySettings;


        public frmLogin(clsConfiguration configFromMain)
        {
            InitializeComponent();
            // config is assigned after InitializeComponent, so designer code must not use it; it
            // is first read in frmLogin_Load.
            config = configFromMain;
     
        }
        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer-built layout with every control on the right-to-left panel1. Both text boxes
        /// share txtPassword_KeyDown, so Enter in the user name box also logs in. btnRegister is
        /// created hidden, and cboTypes gets no items here because frmLogin_Load fills it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLogin));
            this.ErrorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.btnGO = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.proxySettings = new System.Windows.Forms.Button();
            this.cboLanguages = new System.Windows.Forms.ComboBox();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnRegister = new System.Windows.Forms.Button();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblLogin = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.cboTypes = new System.Windows.Forms.ComboBox();
            this.lblTypes = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProvider1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ErrorProvider1
            // 
            this.ErrorProvider1.ContainerControl = this;
            // 
            // btnGO
            // 
            this.btnGO.BackColor = System.Drawing.Color.Transparent;
            this.btnGO.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGO.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.ErrorProvider1.SetIconAlignment(this.btnGO, System.Windows.Forms.ErrorIconAlignment.BottomRight);
            this.ErrorProvider1.SetIconPadding(this.btnGO, 5);
            this.btnGO.Image = ((System.Drawing.Image)(resources.GetObject("btnGO.Image")));
            this.btnGO.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGO.Location = new System.Drawing.Point(104, 126);
            this.btnGO.Name = "btnGO";
            this.btnGO.Size = new System.Drawing.Size(80, 30);
            this.btnGO.TabIndex = 62;
            this.btnGO.Text = "الدخول";
            this.btnGO.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.btnGO, "الدخول");
            this.btnGO.UseVisualStyleBackColor = false;
            this.btnGO.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.proxySettings);
            this.panel1.Controls.Add(this.cboLanguages);
            this.panel1.Controls.Add(this.lblLanguage);
            this.panel1.Controls.Add(this.btnGO);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.btnRegister);
            this.panel1.Controls.Add(this.lblPassword);
            this.panel1.Controls.Add(this.lblLogin);
            this.panel1.Controls.Add(this.txtPassword);
            this.panel1.Controls.Add(this.txtUserName);
            this.panel1.Controls.Add(this.cboTypes);
            this.panel1.Controls.Add(this.lblTypes);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.panel1.Size = new System.Drawing.Size(296, 170);
            this.panel1.TabIndex = 16;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // cboLanguages
            // 
            this.cboLanguages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLanguages.Items.AddRange(new object[] {
            "الـعـربـيـة",
            "English"});
            this.cboLanguages.Location = new System.Drawing.Point(16, 90);
            this.cboLanguages.Name = "cboLanguages";
            this.cboLanguages.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboLanguages.Size = new System.Drawing.Size(168, 21);
            this.cboLanguages.TabIndex = 65;
            this.cboLanguages.SelectedIndexChanged += new System.EventHandler(this.cboLanguages_SelectedIndexChanged);
            // 
            // lblLanguage
            // 
            this.lblLanguage.BackColor = System.Drawing.Color.Transparent;
            this.lblLanguage.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.lblLanguage.ForeColor = System.Drawing.Color.Black;
            this.lblLanguage.Location = new System.Drawing.Point(184, 95);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(96, 16);
            this.lblLanguage.TabIndex = 64;
            this.lblLanguage.Text = "الـلـغـة";
            this.lblLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.Location = new System.Drawing.Point(16, 126);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 30);
            this.btnClose.TabIndex = 61;
            this.btnClose.Text = "الخروج";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.btnClose, "الخروج");
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnRegister
            // 
            this.btnRegister.BackColor = System.Drawing.Color.Transparent;
            this.btnRegister.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRegister.BackgroundImage")));
            
            this.btnRegister.Location = new System.Drawing.Point(232, 122);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(48, 48);
            this.btnRegister.TabIndex = 26;
            this.toolTip1.SetToolTip(this.btnRegister, "التسجيل");
            this.btnRegister.UseVisualStyleBackColor = false;
            this.btnRegister.Visible = false;
            this.btnRegister.Click += new System.EventHandler(this.button1_Click);
            // 
            // lblPassword
            // 
            this.lblPassword.BackColor = System.Drawing.Color.Transparent;
            this.lblPassword.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.lblPassword.ForeColor = System.Drawing.Color.Black;
            this.lblPassword.Location = new System.Drawing.Point(184, 70);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(96, 16);
            this.lblPassword.TabIndex = 25;
            this.lblPassword.Text = "رمـز الــمــرور";
            this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLogin
            // 
            this.lblLogin.BackColor = System.Drawing.Color.Transparent;
            this.lblLogin.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.lblLogin.ForeColor = System.Drawing.Color.Black;
            this.lblLogin.Location = new System.Drawing.Point(184, 41);
            this.lblLogin.Name = "lblLogin";
            this.lblLogin.Size = new System.Drawing.Size(96, 16);
            this.lblLogin.TabIndex = 24;
            this.lblLogin.Text = "رمـز الـمـسـتـثـمـر";
            this.lblLogin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPassword
            // 
            this.txtPassword.BackColor = System.Drawing.Color.White;
            this.txtPassword.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.txtPassword.ForeColor = System.Drawing.Color.DarkGoldenrod;
            this.txtPassword.Location = new System.Drawing.Point(16, 64);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(168, 22);
            this.txtPassword.TabIndex = 18;
            this.txtPassword.GotFocus += new System.EventHandler(this.txtPassword_GotFocus);
            this.txtPassword.TextChanged += new System.EventHandler(this.txtPassword_TextChanged);
            this.txtPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPassword_KeyDown);
            // 
            // txtUserName
            // 
            this.txtUserName.BackColor = System.Drawing.Color.White;
            this.txtUserName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.txtUserName.Location = new System.Drawing.Point(16, 35);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(168, 22);
            this.txtUserName.TabIndex = 16;
            this.txtUserName.GotFocus += new System.EventHandler(this.txtUserName_GotFocus);
            this.txtUserName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPassword_KeyDown);
            // 
            // cboTypes
            // 
            this.cboTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTypes.Location = new System.Drawing.Point(16, 11);
            this.cboTypes.Name = "cboTypes";
            this.cboTypes.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboTypes.Size = new System.Drawing.Size(168, 21);
            this.cboTypes.TabIndex = 65;
            this.cboTypes.SelectedIndexChanged += new System.EventHandler(this.cboTypes_SelectedIndexChanged);
            // 
            // lblTypes
            // 
            this.lblTypes.BackColor = System.Drawing.Color.Transparent;
            this.lblTypes.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.lblTypes.ForeColor = System.Drawing.Color.Black;
            this.lblTypes.Location = new System.Drawing.Point(184, 16);
            this.lblTypes.Name = "lblTypes";
            this.lblTypes.Size = new System.Drawing.Size(96, 16);
            this.lblTypes.TabIndex = 64;
            this.lblTypes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // proxySettings
            // 
            this.proxySettings.Location = new System.Drawing.Point(221, 0);
            this.proxySettings.Name = "proxySettings";
            this.proxySettings.Size = new System.Drawing.Size(75, 23);
            this.proxySettings.TabIndex = 66;
            this.proxySettings.Text = "Settings";
            this.proxySettings.UseVisualStyleBackColor = true;
            this.proxySettings.Click += new System.EventHandler(this.proxySettings_Click);
            // 
            // frmLogin
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(296, 170);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmLogin";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "الدخول الى النظام";
            this.Load += new System.EventHandler(this.frmLogin_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProvider1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        #region LoginNoPass
        /// <summary>
        /// Password-less login. A success marks the config as logged in and closes the form.
        /// Failures clear both fields until the third attempt, which exits.
        /// </summary>
        private void LoginNoPass()
        {
            try
            {
                clickCounter++;
                // Cur holds the cursor that was in force before the wait cursor, so it can be
                // restored on failure; on success the form closes without restoring it.
                Cursor Cur = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // Only the exact string "0" counts as success. funLoginStatusNoPass returns "-1"
                // or a raw response of at least two characters for everything else, and neither
                // can equal "0".
                if (this.funLoginStatusNoPass() == "0")
                {
                    // The caller learns of success through config.strLoged, which is set to the
                    // string "true" before the form closes.
                    config.strLoged = "true";
                    this.Close();
                }
                else
                {
                    Cursor.Current = Cur;

                    // Example: failures on attempts 1 and 2 clear both boxes and refocus the user
                    // name; a failure on attempt 3 ends the application. The empty catch below
                    // swallows any exception from the request.
                    if (clickCounter < 3)
                    {
                        txtUserName.Text = "";
                        txtPassword.Text = "";
                        txtUserName.Focus();
                    }
                    else
                    {
                        Application.Exit();
                    }
                }
            }
            catch
            {

            }

        }
        #endregion
        #region Login
        private void Login()
        {
            try
            {
                clickCounter++;
                Cursor Cur = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                
                // The status is fetched before UICulture runs, so the request uses the language
                // already in config. UICulture then applies the combo's current choice to config
                // before any error text is looked up with OutLangData.
                string status=this.funLoginStatus();
               
                UICulture();

                if (status == "0")
                {
                    config.strLoged = "true";
                    // On success the form is closed, as on the password-less path.
                    this.Close();
                }
                else
                {
                    // "-1" puts the generic ErrorLogin text on the login label and returns early.
                    // The boxes keep their contents, and this attempt does not lead to an exit
                    // even when it is the third.
                    if (status == "-1")
                    {
                        Cursor.Current = Cur;
                        ErrorProvider1.SetError(lblLogin, config.OutLangData("ErrorLogin"));
                        return;
                    }

                    // Any other status is expected as "description;code", the form funLoginStatus
                    // builds from ResDesc and ResCode. statusArr[0] is the text shown and
                    // statusArr[1] picks the control. Example: "Bad password;4" puts "Bad
                    // password" on lblPassword.
                    string[] statusArr = status.Split(';');

                    switch (statusArr[1])
                    {
                        case "2":
                        case "5":
                        case "7":
                            ErrorProvider1.SetError(lblLogin, statusArr[0]);
                            break;
                        case "4":
                        case "29":
                            ErrorProvider1.SetError(lblPassword, statusArr[0]);
                            break;
                        // Code 3 shows the ERROR_VERSION_NUMBER and WEB_SITE texts under the
                        // WRONG_VERSION caption, then ends the application.
                        case "3":
                            
                            // English (CurrentLanguage 2) gets a plain message box; other
                            // languages add MessageBoxOptions.RightAlign so the text lines up for
                            // right-to-left reading.
                            if (config.CurrentLanguage == 2)
                            {
                                MessageBox.Show(config.OutLangData("ERROR_VERSION_NUMBER") + "\n\n" + config.OutLangData("WEB_SITE"),
                                config.OutLangData("WRONG_VERSION"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            }
                            else
                            {
                                MessageBox.Show(config.OutLangData("ERROR_VERSION_NUMBER") + "\n\n" + config.OutLangData("WEB_SITE"),
                                config.OutLangData("WRONG_VERSION"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            }
                            
                            Cursor.Current = Cur;

                            // Application.Exit returns to this method, so the attempt check below
                            // still runs after it.
                            Application.Exit();
                            break;
                        default:
                            ErrorProvider1.SetError(btnGO, statusArr[0]);
                            break;

                    }
                   

                    Cursor.Current = Cur;
                    if (clickCounter < 3)
                    {
                        txtUserName.Text = "";
                        txtPassword.Text = "";
                        txtUserName.Focus();
                    }
                    else
                    {
                        Cursor.Current = Cur;

                        Application.Exit();
                    }
                }
            }
            catch
            {

            }

        }

        #endregion
        /// <summary>
        /// Keeps the per-user registry key Group\VIPOrders in step with this build's file version
        /// and returns the saved login-type index as text. If the key is missing, or its Version
        /// differs from the executing assembly's FileVersion, the key is created again with LoginAs
        /// "0", IP from config.strURLOrder and the new Version, and "0" is returned. After a
        /// version change the saved type therefore falls back to index 0.
        /// </summary>
        private string GetSetRegistry(string strValue)
        {
            string result = "0";
            RegistryKey rk = Registry.CurrentUser.OpenSubKey(@"Group\VIPOrders");

            var assembly = System.Reflection.Assembly.GetExecutingAssembly();         
            System.Diagnostics.FileVersionInfo fileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(assembly.Location);
            string version = fileVersionInfo.FileVersion;            
            
            if (rk == null || rk.GetValue("Version") == null || rk.GetValue("Version").ToString() != version)
            {
                
                rk = Registry.CurrentUser.CreateSubKey(@"Group\VIPOrders");
                rk.SetValue("LoginAs", "0");
                rk.SetValue("IP", config.strURLOrder);
                rk.SetValue("Version", version);

            }
            else
            {
                

                try
                {
                    // A non-empty argument asks to store cboTypes.SelectedIndex under LoginAs and
                    // returns "0"; an empty one reads LoginAs back. Any exception in either branch
                    // is swallowed, leaving result at "0", and finally closes the key either way.
                    if (strValue != "")
                    {
                        rk.SetValue("LoginAs", cboTypes.SelectedIndex);
                    }
                    else
                    {
                        result = rk.GetValue("LoginAs").ToString();
                    }
                }
                catch
                {
                    
                }
                finally
                {
                    rk.Close();
                }
            }
            return result;
        }
        private void frmLogin_Load(object sender, System.EventArgs e)
        {
            try
            {
                // The type items are added before setLanguage runs, because FillTypes overwrites
                // them by index and expects them to exist.
                cboTypes.Items.Add(config.OutLangData("cboTypes1"));

                // Only the string "false", in any case, adds the second and third types; any other
                // value leaves a single entry, which FillTypes detects through Items.Count.
                if (config.strInvestor.ToLower() == "false")
                {
                    cboTypes.Items.Add(config.OutLangData("cboTypes2"));
                    cboTypes.Items.Add(config.OutLangData("cboTypes3"));
                }

                setLanguage();

                ErrorProvider1.SetIconAlignment(btnGO, ErrorIconAlignment.BottomLeft);
                // GO stays disabled until txtPassword_TextChanged sees non-blank text.
                btnGO.Enabled = false;
                // Setting the index raises SelectedIndexChanged. That runs UICulture, and through
                // it setLanguage again, with the first entry selected.
                cboLanguages.SelectedIndex = 0;
                // Restores the saved login type, which is "0" on first run or after a version
                // change. Setting it raises cboTypes_SelectedIndexChanged, which updates the
                // labels. Any exception in this method is swallowed by the empty catch.
                cboTypes.SelectedIndex=int.Parse(GetSetRegistry(""));
                txtUserName.SelectAll();

                clsProxyHandler.getProxyConfiguratorHandler();

            }
            catch
            {

            }
        }

        /// <summary>
        /// Replaces item texts in place instead of re-adding them, so the selected index survives a
        /// language switch. It expects one item or three, as frmLogin_Load creates them.
        /// </summary>
        private void FillTypes()
        {
            cboTypes.Items[0]= config.OutLangData("cboTypes1");
            if (cboTypes.Items.Count>1)
            {
                cboTypes.Items[1] = config.OutLangData("cboTypes2");
                cboTypes.Items[2] = config.OutLangData("cboTypes3");
            }
        }

        /// <summary>
        /// A CurrentLanguage of 0 leaves the designer's texts untouched. Any positive value reloads
        /// the texts through OutLangData, including the type items and the two type-dependent
        /// labels.
        /// </summary>
        private void setLanguage()
        {
            if (config.CurrentLanguage > 0)
            {
                lblLanguage.Text = config.OutLangData("lblLanguage");
                btnGO.Text = config.OutLangData("btnGo");
                btnClose.Text = config.OutLangData("btnClose");
                lblTypes.Text = config.OutLangData("lblTypes");

                FillTypes();

                Lables();

                this.Text = config.OutLangData("frmLogin");
            }
        }
        #region txtPassword_TextChanged TextChanged EventHandler

        /// <summary>
        /// This is a TextChanged EventHandler for the txtPassword Control
        /// TextChange means that a character has been added to txtPassword.Text
        ///
        /// This functions checks to see if the value "" is in the txtPassword control.
        /// If so, then disable the btnGo Command Button
        /// otherwise, enable the btnGo Comamnd Button
        /// </summary>
        ///
        private void txtPassword_TextChanged(System.Object sender, System.EventArgs e)
        {
            // Because of Trim, a password made only of spaces keeps GO disabled.
            if (txtPassword.Text.Trim() != "")
            {
                btnGO.Enabled = true;
            }
            else
            {
                btnGO.Enabled = false;
            }
        }
        #endregion

        #region txtPassword_GotFocus EventHandler

        /// <summary>
        /// This is the EventHandler for the GotFocus Event that occurs when
        /// the user puts focus on the txtPassword control.
        ///
        /// Select the text contained in the txtPassword control, which is a list of *'s.
        /// This is done so that if a User types a character, all of the old text will be replaced
        /// with the text the user typed.
        /// </summary>
        ///
        private void txtPassword_GotFocus(System.Object sender, System.EventArgs e)
        {
            txtPassword.SelectAll();
        }


        /// <summary>
        /// Selects the user name on focus, so typing replaces the previous entry, as
        /// txtPassword_GotFocus does for the password.
        /// </summary>
        private void txtUserName_GotFocus(System.Object sender, System.EventArgs e)
        {
            txtUserName.SelectAll();
        }

        #endregion
        /// <summary>
        /// Refreshes the Params table of config.g_systemParams from the server. It reads
        /// InvestorType and SessionID from row 0 of the stored LogResponse table, so a completed
        /// login must come first. The table is cleared before the request, so a failed request or
        /// parse leaves it empty. The arguments go into the XML exactly as given.
        /// </summary>
        public void loadSystemParameters(string strSearchBy, string paramCode, string rangeFrom, string rangeTo, string strNIN, string strVersion, string lstLogin)
        {
            string lng = "";
            // Language 2 sends LNG_ENGLISH; every other value, including 0, sends LNG_ARABIC, the
            // same rule as the login requests.
            if (config.CurrentLanguage == 2)
            {
                lng = config.LNG_ENGLISH;
            }
            else
            {
                lng = config.LNG_ARABIC;
            }

            config.g_systemParams.Tables["Params"].Clear();

            string request = "";
            string response = "";
            string strMSG = config.MSG_System_Params;

            request += "<Request>";
            request += "<Srv>";
            request += strMSG;
            request += "</Srv>";
            request += "<Message>";
            request += "<PRequest>";
            request += "<NIN>";
            request += strNIN;
            request += "</NIN>";
            request += "<UserId>";
            request += config.strLoginID;
            request += "</UserId>";
            request += "<UserType>";
            request += config.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"].ToString();
            request += "</UserType>";
            request += "<Lang>";
            request += lng;
            request += "</Lang>";
            request += "<SearchWay>";
            request += strSearchBy;
            request += "</SearchWay>";
            request += "<ByParam>";
            request += paramCode;
            request += "</ByParam>";
            request += "<ByRangeFrom>";
            request += rangeFrom;
            request += "</ByRangeFrom>";
            request += "<ByRangeTo>";
            request += rangeTo;
            request += "</ByRangeTo>";
            request += "</PRequest>";
            request += "</Message>";
            request += "<Version>";
            request += strVersion;
            request += "</Version>";
            request += "<LstLogin>";
            request += lstLogin;
            request += "</LstLogin>";
            request += "<SessionID>";
            request += config.g_loginResponse.Tables["LogResponse"].Rows[0]["SessionID"].ToString();
            request += "</SessionID>";

            request += "</Request>";
            response = config.HTTP.send(config.strURLOrder, request, clsHTTP.HTTPMethod.HTTP_POST, false);


            XmlDocument xd = new XmlDocument();
            xd.XmlResolver = null;
            // LoadXml throws on a response that is not XML. Nothing here catches it, so the
            // exception reaches the caller with Params already cleared.
            xd.LoadXml(response);
            // Each Param element becomes one row. The ParamCode, ParamDescArb, ParamDescEng,
            // ParamValueFrom and ParamValueTo children are each required, because a missing child
            // makes the indexer return null and InnerText then throws.
            for (int i = 0; i < xd.GetElementsByTagName("Param").Count; i++)
            {
                DataRow dr = config.g_systemParams.Tables["Params"].NewRow();

                XmlNode xn = xd.GetElementsByTagName("Param").Item(i);
                dr["ParamCode"] = xn["ParamCode"].InnerText;
                dr["DescArb"] = xn["ParamDescArb"].InnerText;
                dr["DescEng"] = xn["ParamDescEng"].InnerText;
                // Escaped bracket sequences in the range values are turned back into literal '<'
                // and '>' before storing.
                dr["ValueFrom"] = xn["ParamValueFrom"].InnerText.Replace("&lth;", "<").Replace("&gt;", ">");
                dr["ValueTo"] = xn["ParamValueTo"].InnerText.Replace("&lth;", "<").Replace("&gt;", ">");

                // Only the row add is locked on the table object, which orders it with any other
                // code that locks the same table instance.
                lock (config.g_systemParams.Tables["Params"])
                {
                    config.g_systemParams.Tables["Params"].Rows.Add(dr);
                }
            }
        }
        #region funLoginStatus
        /// <summary>
        /// Sends the login request and returns the login status:
        /// "0" Login succeeded.
        /// "-1" Login failed.
        /// Otherwise the server's error description and code separated by ';',
        /// another error message, or the raw response when it starts with a number.
        /// </summary>
        ///
        ///
        public string funLoginStatus()
        {
            string result = "";

            try
            {
                string request = "";
                request += "<Request>";
                request += "<Srv>";
                request += config.MSG_LOGIN;
                request += "</Srv>";
                request += "<Message>";
                request += "<Login>";
                request += "<UserName>";
                request += txtUserName.Text.Trim();
                request += "</UserName>";
                request += "<Password>";
                request += txtPassword.Text.Trim();
                request += "</Password>";
                request += "<Lang>";
                // Language follows the same 2-means-English rule. The date goes as dd/MM/yyyy,
                // while the password-less request uses dd-MM-yyyy.
                request += config.CurrentLanguage == 2 ? config.LNG_ENGLISH : config.LNG_ARABIC;
                request += "</Lang>";
                request += "<OS>" + clsServiceCaller.getOSName() + "</OS>";
                request += "<Browser>" + config.BrowserName + "</Browser>";
                request += "<AppName>" + config.AppName + "</AppName>";
                request += "</Login>";
                request += "</Message>";
                request += "<Version>";
                request += config._VERSION_NUMBER;
                request += "</Version>";
                request += "<LstLogin>";
                request += System.DateTime.Now.Date.ToString("dd/MM/yyyy");
                request += "</LstLogin>";
                request += "<AppId>" + config._PAGE_CODE + "</AppId>";

                request += "</Request>";
                string response = config.HTTP.send(config.strURLOrder, request, clsHTTP.HTTPMethod.HTTP_POST, false);

                // The second character of the response decides its shape: a digit there returns
                // the raw response unchanged, and anything else is treated as XML. A response
                // shorter than two characters throws, and the catch returns that exception's
                // message.
                if (char.IsNumber(response, 1) == false)
                {
                    int first = response.IndexOf("<Message>");
                    int last = response.IndexOf("</Message>");
                    if (first > 0 && last > 0 && last > first)
                    {

                        // 9 is the length of "<Message>". Example: for
                        // "<R><Message>abc</Message></R>", first is 3 and last is 15, so the
                        // substring starts at 12 with length 3 and yields "abc".
                        string XML = response.Substring(first + 9, last - first - 9);
                        // The inner login XML is cut out and handed to XMLstrLogin together with
                        // config. The remaining envelope, with its Message tags stripped, goes to
                        // XMLstr, whose return value becomes the result unless the investor check
                        // below replaces it.
                        response = response.Replace(XML, "");
                        HTTP.XMLstrLogin(XML, config);

                        response = response.Replace("<Message>", "");
                        response = response.Replace("</Message>", "");

                        result = HTTP.XMLstr(response, config.g_XMLResponse);

                    }
                    else
                    {
                        XmlDocument xDoc = new XmlDocument();
                        xDoc.XmlResolver = null;
                        xDoc.LoadXml(response);

                        // Without a Message block the envelope carries the server's error. A
                        // non-zero ResCode throws "ResDesc;ResCode", which the catch returns and
                        // Login splits on ';'. A zero code throws the localized ErrorLogin text
                        // instead.
                        if (xDoc.GetElementsByTagName("ResCode").Item(0).InnerText != "0")
                        {
                            throw new Exception(xDoc.GetElementsByTagName("ResDesc").Item(0).InnerText + ";" + xDoc.GetElementsByTagName("ResCode").Item(0).InnerText);
                        }
                        else
                        {
                            throw new Exception(config.OutLangData("ErrorLogin"));
                        }
                    }

                    config.strLoginID = txtUserName.Text.Trim();

                    // Display names come from the agent row when there is exactly one, otherwise
                    // from the first account row. With neither, the names already in config stay.
                    if (config.g_loginResponse.AgentInfo.Rows.Count == 1)
                    {
                        config.strLoginName = config.g_loginResponse.AgentInfo[0]["Name"].ToString();
                        config.strLoginNameEng = config.g_loginResponse.AgentInfo[0]["Name"].ToString();
                    }
                    else if (config.g_loginResponse.Accounts.Rows.Count > 0)
                    {

                        config.strLoginName = config.g_loginResponse.Accounts[0]["Name"].ToString();
                        config.strLoginNameEng = config.g_loginResponse.Accounts[0]["Name_Eng"].ToString();
                    }
                    // When strInvestor is "true" in any case, only an InvestorType of "investor"
                    // gives "0" and every other type gives "-1"; otherwise the XMLstr result
                    // stands.
                    if (config.strInvestor.ToLower() == "true")
                    {
                        if (config.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"].ToString().ToLower() == "investor")
                        {
                            result = "0";
                        }
                        else
                        {
                            result = "-1";
                        }
                    }
                }
                else
                {
                    // Returning here skips the catch and leaves config.strLoginID and the names
                    // unchanged.
                    return response;
                }

            }
            catch (Exception ex)
            {
                result = ex.Message;
            }
            return result;
        }


        /// <summary>
        /// Password-less counterpart of funLoginStatus that returns "0", "-1" or a raw response. It
        /// builds the request through the typed datasets g_loginRequest and g_XMLRequest, clearing
        /// both tables first so each holds exactly one row, and serializes them with HTTP.strXML
        /// using config._TEMP_FILE.
        /// </summary>
        public string funLoginStatusNoPass()
        {
            string result = "";

            try
            {
                string request = "";
                string response = "";
                config.g_loginRequest.Tables["LoginNoPass"].Rows.Clear();
                config.g_XMLRequest.Tables["Request"].Rows.Clear();
                DataRow dr = config.g_loginRequest.Tables["LoginNoPass"].NewRow();
                dr["UserName"] = txtUserName.Text.Trim();

                if (config.CurrentLanguage == 2)
                {
                    dr["Lang"] = config.LNG_ENGLISH;
                }
                else
                {
                    dr["Lang"] = config.LNG_ARABIC;
                }

                config.g_loginRequest.Tables["LoginNoPass"].Rows.Add(dr);

                string XML = HTTP.strXML(config.g_loginRequest, config._TEMP_FILE);

                DataRow dr2 = config.g_XMLRequest.Tables["Request"].NewRow();
                dr2["Srv"] = config.MSG_LOGIN_NO_PASS;
                dr2["Version"] = config._VERSION_NUMBER;
                dr2["LstLogin"] = System.DateTime.Now.Date.ToString("dd-MM-yyyy");
                dr2["Message"] = XML;
                dr2["AppId"] = config._PAGE_CODE;
                config.g_XMLRequest.Request.Rows.Add(dr2);
                request = HTTP.strXML(config.g_XMLRequest, config._TEMP_FILE);
                response = config.HTTP.send(config.strURLOrder, request, clsHTTP.HTTPMethod.HTTP_POST, false);
                
                // Uses the same second-character test as funLoginStatus. Here a non-zero ResCode
                // shows ResDesc in a message box at once and throws, so the user sees the server's
                // text and the caller gets "-1".
                if (char.IsNumber(response, 1) == false)
                {
                    XmlDocument xDoc = new XmlDocument();
                    xDoc.XmlResolver = null;
                    xDoc.LoadXml(response);
                    XmlNode xNode = xDoc.GetElementsByTagName("ResCode").Item(0);

                    if (xNode.InnerText != "0")
                    {
                        xNode = xDoc.GetElementsByTagName("ResDesc").Item(0);

                        MessageBox.Show(xNode.InnerText);
                        throw new Exception("");
                    }
                    else
                    {

                        int first = response.IndexOf("<Message>");
                        int last = response.IndexOf("</Message>");
                        if (first > 0 && last > 0 && last > first)
                        {

                            string XMLStr = response.Substring(first + 9, last - first - 9);
                            response = response.Replace(XMLStr, "");
                            HTTP.XMLstrLogin(XMLStr, config);

                            response = response.Replace("<Message>", "");
                            response = response.Replace("</Message>", "");


                            result = HTTP.XMLstr(response, config.g_XMLResponse);
                        }
                        else
                        {

                            // A zero ResCode without a Message block also ends in "-1", but shows
                            // no message.
                            throw new Exception("");
                        }
                    }

                    config.strLoginID = txtUserName.Text.Trim();

                    if (config.g_loginResponse.AgentInfo.Rows.Count == 1)
                    {
                        config.strLoginName = config.g_loginResponse.AgentInfo[0]["Name"].ToString();
                        config.strLoginNameEng = config.g_loginResponse.AgentInfo[0]["Name"].ToString();
                    }
                    else if (config.g_loginResponse.Accounts.Rows.Count > 0)
                    {

                        config.strLoginName = config.g_loginResponse.Accounts[0]["Name"].ToString();
                        config.strLoginNameEng = config.g_loginResponse.Accounts[0]["Name_Eng"].ToString();
                    }
                    // Unlike the password path, this check runs whatever strInvestor holds, so
                    // only InvestorType "investor" yields "0". If LogResponse has no rows, the
                    // access throws and the catch returns "-1".
                    if (config.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"].ToString().ToLower() == "investor")
                    {
                        result = "0";
                    }
                    else
                    {
                        result = "-1";
                    }
                }
                else
                {
                    // A digit in second position shows the ErrorLogin text and returns the raw
                    // response, which LoginNoPass counts as a failure because it is not "0".
                    MessageBox.Show(config.OutLangData("ErrorLogin"));

                    return response;
                }

            }
            catch (Exception)
            {
                result = "-1";
            }

            return result;
        }
        #endregion
        #region btnRegister Click EventHandler

        /// <summary>
        /// This is the EventHandler for the Click Event that occurs when
        /// the user clicks the btnRegister control.
        /// </summary>
        ///
        private void button1_Click(object sender, System.EventArgs e)
        {
            // Registration runs as two modal dialogs. frmRegisterSelect opens only when
            // frmRegisterMulty's ok field is the string "true", and it receives the NIN that
            // dialog collected and the mode "REGISTER". Both dialogs get today's date as
            // dd-MM-yyyy and are disposed once closed.
            frmRegisterMulty frmRegisterMulty1 = new frmRegisterMulty(config,System.DateTime.Now.Date.ToString("dd-MM-yyyy"),true);
            frmRegisterMulty1.ShowDialog();
            if (frmRegisterMulty1.ok == "true")
            {
                frmRegisterSelect frmRegisterSelect1 = new frmRegisterSelect(config, frmRegisterMulty1.NIN, "REGISTER", System.DateTime.Now.Date.ToString("dd-MM-yyyy"), new XMLOrders());
                frmRegisterSelect1.ShowDialog();
                frmRegisterSelect1.Dispose();
            }
            frmRegisterMulty1.Dispose();
        }

        #endregion
        #region btnClose Click EventHandler

        /// <summary>
        /// This is the EventHandler for the Click Event that occurs when
        /// the user clicks the btnClose control.
        /// </summary>
        ///
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            try
            {
                Application.Exit();
            }
            catch
            {
                
            }
        }

        #endregion
        #region btnGo Click EventHandler

        /// <summary>
        /// This is the EventHandler for the Click Event that occurs when
        /// the user clicks the btnGo control.
        /// When btnGo is clicked, the login is performed by calling DoLogin.
        /// </summary>
        private void btnGo_Click(object sender, System.EventArgs e)
        {
            // Sets the form's own cursor for the whole call and resets it to the default
            // afterwards, separately from the Cursor.Current changes inside Login and LoginNoPass.
            this.Cursor = Cursors.WaitCursor;
            DoLogin();
            this.Cursor = Cursors.Default;
        }

        private void DoLogin()
        {
            // Only the exact, case-sensitive string "true" selects the password path; any other
            // value goes password-less.
            if (config.strChkPsword == "true")
            {
                Login();
            }
            else
            {
                LoginNoPass();
            }
        }
        #endregion
        #region txtPassword_KeyDown KeyDown EventHandler

        /// <summary>
        /// This is the EventHandler for the KeyDown Event that occurs when
        /// the user presses the Enter key in the txtPassword control.
        /// </summary>
        ///
        private void txtPassword_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // This handler is wired to both text boxes, so Enter in either calls DoLogin directly,
            // whatever the Enabled state of btnGO.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                DoLogin();
            }
        }

        #endregion

        #region UICulture
        /// <summary>
        /// Maps the language combo onto config.CurrentLanguage and the thread and application
        /// cultures. Index 0 gives 1 with ar-QA, any other index gives 2 with en-US, and
        /// setLanguage then reloads the texts. When CurrentLanguage is 0 the language is fixed: the
        /// combo is put on its first entry and disabled. Exceptions are swallowed.
        /// </summary>
        private void UICulture()
        {
            try
            {
                if (config.CurrentLanguage > 0)
                {
                    if (cboLanguages.SelectedIndex == 0)
                    {
                        config.CurrentLanguage = 1;
                        Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("ar-QA");
                        Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ar-QA");
                        Application.CurrentCulture = new CultureInfo("ar-QA");
                    }
                    else
                    {

                        config.CurrentLanguage = 2;
                        Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
                        Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                        Application.CurrentCulture = new CultureInfo("en-US");

                    }
                    setLanguage();
                }
                else
                {
                    cboLanguages.SelectedIndex = 0;
                    cboLanguages.Enabled = false;
                }
            }
            catch
            {
                
            }

        }
        #endregion
        #region cboLanguages_SelectedIndexChanged

        /// <summary>
        /// This is the EventHandler for the SelectedIndexChanged Event that occurs when
        /// the user selects another language in the cboLanguages control.
        /// </summary>
        ///
        private void cboLanguages_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            UICulture();



        }

        #endregion



        #region cboTypes_SelectedIndexChanged

        /// <summary>
        /// This is the EventHandler for the SelectedIndexChanged Event that occurs when
        /// the user selects another login type in the cboTypes control.
        /// </summary>
        ///
        private void cboTypes_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // A change of login type only relabels the user name and password prompts.
            Lables();
        }
        #endregion


        /// <summary>
        /// Picks the lblLogin0/1/2 and lblPassword0/1/2 texts by type index. With no selection (-1)
        /// both labels keep their current text.
        /// </summary>
        private void Lables()
        {
            switch (cboTypes.SelectedIndex)
            {
                case 0:
                    lblLogin.Text = config.OutLangData("lblLogin0");
                    lblPassword.Text = config.OutLangData("lblPassword0");
                    break;
                case 1:
                    lblLogin.Text = config.OutLangData("lblLogin1");
                    lblPassword.Text = config.OutLangData("lblPassword1");
                    break;
                case 2:
                    lblLogin.Text = config.OutLangData("lblLogin2");
                    lblPassword.Text = config.OutLangData("lblPassword2");
                    break;
            }
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void proxySettings_Click(object sender, EventArgs e)
        {
            // Shows proxyConfiguration modally; nothing is read back from it here.
            proxyConfiguration prxConfig = new proxyConfiguration();
            prxConfig.ShowDialog();
        }

    }
}
