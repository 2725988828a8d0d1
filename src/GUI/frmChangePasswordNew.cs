#region

using System;
using System.Security;
using System.Windows.Forms;
using System.Xml;
using Garvevio.Common;

#endregion

namespace Garvevio.GUI
{
    public partial class frmChangePasswordNew : Form
    {
        #region Data Members

        private clsConfiguration tempConfig;
        private String strLoginDate = "";

        #endregion

        #region Constructors

        /// <summary>
        /// LoginDate is sent unchanged as LstLogin with every request from this form.
        /// </summary>
        public frmChangePasswordNew(clsConfiguration config,String LoginDate)
        {
            this.InitializeComponent();
            
            tempConfig = config;
            strLoginDate = LoginDate;
        }

        #endregion

        #region Event Handlers

        private void frmChangePasswordNew_Load(System.Object sender, System.EventArgs e)
        {
            // Language 2 shows the English login name, the same test that picks LNG_ENGLISH for
            // the request.
            if (tempConfig.CurrentLanguage == 2)
            {
                this.lblUserNameV.Text = tempConfig.strLoginNameEng;
            }
            else
            {
                this.lblUserNameV.Text = tempConfig.strLoginName;
            }
            setLanguage();
        }
        // End frmChangePassword_Load


        // Start setLanguage
        // chang the language here
        private void setLanguage()
        {
            // if the current language not english 
            if (tempConfig.CurrentLanguage > 0)
            {
                // Each key matches the control's name; when the language is 0 or below, the text
                // from the designer resources stays.
                this.lblUserName.Text = tempConfig.OutLangData("lblUserName");
                this.lblOldPas.Text = tempConfig.OutLangData("lblOldPas");
                this.lblNewPas.Text = tempConfig.OutLangData("lblNewPas");
                this.lblConf.Text = tempConfig.OutLangData("lblConf");
                this.btnExecute.Text = tempConfig.OutLangData("btnExecute");
                this.btnClose.Text = tempConfig.OutLangData("btnClose");
                this.Text = tempConfig.OutLangData("frmChangePassword");
            }
        }


        private void btnExecute_Click(System.Object sender, System.EventArgs e)
        {
            funChangePassword(tempConfig);
        }
        // End btnExecute_Click

        #endregion

        public void funChangePassword(clsConfiguration config)
        {
            // Any exception here ends the attempt with the MSG21 message, including bad XML, a
            // missing login row and send errors, and the dialog stays open.
            try
            {
                // Clear the error provider messages
                errorProvider1.Dispose();
                // Create Flag to indicates the if there is empty box
                Boolean flag = false;

                //check in old password box
                if (this.txtOldPsw.Text == "")
                {
                    // All three boxes are checked before returning, so each empty box gets its own
                    // error marker at once.
                    errorProvider1.SetError(txtOldPsw, "يـجـب تـعبـئـة هـذه الـمـعـلـومـة ");
                    flag = true;
                }
                //check in confermation password 
                if (this.txtConf.Text == "")
                {
                    errorProvider1.SetError(txtConf, "يـجـب تـعبـئـة هـذه الـمـعـلـومـة ");
                    flag = true;
                }
                //check in new password box
                if (this.txtNewPas.Text == "")
                {
                    errorProvider1.SetError(txtNewPas, "يـجـب تـعبـئـة هـذه الـمـعـلـومـة ");
                    flag = true;
                }
                // if there is a empty box return
                if (flag)
                {
                    // Returning here means empty boxes never reach the mismatch message.
                    return;
                }

                //check if the password and confirm the password not equal 
                if ((this.txtNewPas.Text != this.txtConf.Text))
                {
                    // The comparison is ordinal and case-sensitive, so "abc" and "ABC" count as
                    // different.
                    MessageBox.Show(tempConfig.OutLangData("MSG18"), tempConfig.OutLangData("MSG19"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return;
                }

                string request = "";
                string response = "";

                //Wrap the request in XML
                request = request + "<Request>";
                request = request + "<Srv>";
                request = request + this.tempConfig.MSG_CHANGE_PASS;
                request = request + "</Srv>";
                request = request + "<Message>";
                request = request + "<ChgPassRequest>";
                request = request + "<OldPass>";
                // The password is escaped because it is free text; "a<b" is sent as "a&lt;b".
                request = request + SecurityElement.Escape(this.txtOldPsw.Text);
                request = request + "</OldPass>";
                request = request + "<NewPass>";
                request = request + SecurityElement.Escape(this.txtNewPas.Text);
                request = request + "</NewPass>";
                request = request + "<UserName>";
                request = request + config.strLoginID ;
                request = request + "</UserName>";
                request = request + "<UserType>";
                // This needs at least one row in the LogResponse table from sign-in, as does the
                // SessionID line below.
                request = request + config.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"].ToString();
                request = request + "</UserType>";
                request = request + "<Lang>";

                if (config.CurrentLanguage == 2)
                    request = request + this.tempConfig.LNG_ENGLISH;
                else
                    request = request + this.tempConfig.LNG_ARABIC;

                request = request + "</Lang>";
                request = request + "<OS>" + clsServiceCaller.getOSName() + "</OS>";
                request = request + "<Browser>" + config.BrowserName + "</Browser>";
                request = request + "<AppName>" + config.AppName + "</AppName>";
                request = request + "</ChgPassRequest>";
                request = request + "</Message>";
                request = request + "<Version>";
                request = request + this.tempConfig._VERSION_NUMBER;
                request = request + "</Version>";
                request = request + "<LstLogin>";
                request = request + this.strLoginDate;
                request = request + "</LstLogin>";
                request = request + "<SessionID>";
                request = request + config.g_loginResponse.Tables["LogResponse"].Rows[0]["SessionID"].ToString();
                request = request + "</SessionID>";
                 request= request+"</Request>";

                //Call HTTP getters...
                response = config.HTTP.send(config.strURLOrder, request, Garvevio.Common.clsHTTP.HTTPMethod.HTTP_POST, false);

                // check if the service return error
                if (!Char.IsNumber(response, 0))
                {
                    // Only a reply whose first character is not a digit is read as XML; a reply
                    // starting with a digit shows no message, and an empty reply throws and is
                    // reported below.
                    XmlDocument XmlDoc = new XmlDocument();
                    XmlDoc.LoadXml(response);
                    // If there is no ResCode element, no message is shown.
                    if (XmlDoc.GetElementsByTagName("ResCode").Count > 0)
                    {
                        XmlNode code = XmlDoc.GetElementsByTagName("ResCode").Item(0);
                        // A ResCode of "0" is success; any other text, including empty, shows
                        // MSG21.
                        if (code.InnerText == "0")
                        {
                            MessageBox.Show(config.OutLangData("MSG20"));
                        }
                        else
                        {
                            MessageBox.Show(config.OutLangData("MSG21"));
                        }
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show(config.OutLangData("MSG21"));
            }
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            // btnClose also sets DialogResult to Cancel, so a ShowDialog caller gets Cancel.
            Close();
        }
        // End btnClose_Click
    }
}
