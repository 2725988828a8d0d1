/*
 * Shows a reconnect countdown after a lost connection and retries the order request that was
 * interrupted. A one-second timer counts down from 60, unlocks the connect button at 30 and at 0
 * calls Connect; pressing the button calls Connect at once. Connect repeats either the
 * active-orders request or the by-date request for the stored account. A first error entry of -1
 * restarts the countdown, and any other result closes the form.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Garvevio.GUI
{
	public class frmDisconnect : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Label lblTimer;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.IContainer components;
        private Garvevio.Common.clsConfiguration config;
        /// <summary>
        /// Seconds left in the countdown. The values 30 and 0 are the trigger points in
        /// timer1_Tick.
        /// </summary>
        private short Timer = 60;
        /// <summary>
        /// Chooses which order request Connect repeats.
        /// </summary>
        private bool GetActiveOrders;
        private string NIN;
        private string Date;
        string _LOGIN_DATE = "";
        private Button btnClose;
        private PictureBox pictureBox1;
        private Label lblTheGroup;

        /// <summary>
        /// lblTimer shows the starting 60 before the first tick. setLanguage runs after config is
        /// set because it reads it.
        /// </summary>
        public frmDisconnect(Garvevio.Common.clsConfiguration InConfig, bool InGetActiveOrders, string InNIN, string InDate,string In_LOGIN_DATE)
		{			
			InitializeComponent();
            config = InConfig;
            GetActiveOrders = InGetActiveOrders;
            NIN = InNIN;
            Date = InDate;
            _LOGIN_DATE = In_LOGIN_DATE;
            lblTimer.Text = Timer.ToString();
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmDisconnect));
            this.lblTimer = new System.Windows.Forms.Label();
            this.lblText = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnConnect = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblTheGroup = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTimer
            // 
            this.lblTimer.Location = new System.Drawing.Point(216, 56);
            this.lblTimer.Name = "lblTimer";
            this.lblTimer.Size = new System.Drawing.Size(64, 11);
            this.lblTimer.TabIndex = 0;
            this.lblTimer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblText
            // 
            this.lblText.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblText.Location = new System.Drawing.Point(141, 9);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(232, 39);
            this.lblText.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(136, 70);
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "الخروج";
            this.btnClose.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnConnect
            // 
            this.btnConnect.Enabled = false;
            this.btnConnect.Location = new System.Drawing.Point(280, 70);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.TabIndex = 3;
            this.btnConnect.Text = "اتصال";
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(13, -4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(94, 80);
            this.pictureBox1.TabIndex = 62;
            this.pictureBox1.TabStop = false;
            // 
            // lblTheGroup
            // 
            this.lblTheGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblTheGroup.ForeColor = System.Drawing.Color.Maroon;
            this.lblTheGroup.Location = new System.Drawing.Point(13, 75);
            this.lblTheGroup.Name = "lblTheGroup";
            this.lblTheGroup.Size = new System.Drawing.Size(94, 21);
            this.lblTheGroup.TabIndex = 63;
            this.lblTheGroup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmDisconnect
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(394, 106);
            this.ControlBox = false;
            this.Controls.Add(this.lblTheGroup);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.lblTimer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmDisconnect";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "معاودة الاتصال";
            this.Load += new System.EventHandler(this.frmDisconnect_Load);
            this.ResumeLayout(false);

		}
		#endregion

        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // Counts down while above 0 and not 30. Trace: 31 becomes 30 on one tick, the next
            // tick enables connect and shows 29, ticks continue down to 0, and the tick after that
            // retries.
            if (Timer > 0 & Timer != 30)
            {
                Timer -= 1;
                lblTimer.Text = Timer.ToString();
            }
            else
            {
                if (Timer == 30)
                {
                    btnConnect.Enabled = true;
                    Timer -= 1;
                    lblTimer.Text = Timer.ToString();
                }
                else
                {
                    // The timer is stopped so the countdown pauses while the retry runs; it
                    // restarts only if the retry fails.
                    timer1.Stop();

                    lblText.Text = config.OutLangData("lblTextCO");
                    // A first error entry of -1 counts as failure: the button is locked again and
                    // the countdown restarts from 60. Any other result, including an empty error
                    // list, closes and disposes the form.
                    if (Connect() == "-1")
                    {
                        btnConnect.Enabled = false;
                        lblText.Text = config.OutLangData("lblTextDC");
                        Timer = 60;
                        timer1.Start();
                    }
                    else
                    {
                        this.Close();
                        this.Dispose();
                    }
                }
            }
        }
        /// <summary>
        /// Returns the first entry of the error list from GetOrder, or an empty string when the
        /// list is empty.
        /// </summary>
        private string Connect()
        {
            Garvevio.BAL.clsOrders ObjOrder = new Garvevio.BAL.clsOrders();
            string strReturn = "";
            ArrayList Err;
            Err = new System.Collections.ArrayList();
            if (GetActiveOrders)
            {
                // Active orders use the day and tomorrow message with no date; otherwise the
                // by-date message is sent with the stored date.
                Err = ObjOrder.GetOrder(config, config.MSG_GET_ORDERS, config.MSG_GET_DAY_TOM_ORDERS, "", "", NIN, config._VERSION_NUMBER, _LOGIN_DATE, false);
            }
            else
            {
                Err = ObjOrder.GetOrder(config, config.MSG_GET_ORDERS, config.MSG_BY_DATE, Date, "", NIN, config._VERSION_NUMBER, _LOGIN_DATE,false);
            }
            if (Err.Count > 0)
            {
                strReturn = (string)Err[0];
            }
            return strReturn;
        }

        private void frmDisconnect_Load(object sender, System.EventArgs e)
        {
            // The countdown starts when the form loads, not when it is constructed.
            timer1.Enabled = true;
        }

        private void btnExit_Click(object sender, System.EventArgs e)
        {
            // Quits the whole application, not just this form.
            Application.Exit();
        }

        /// <summary>
        /// Same retry as the timer's zero step, run on demand. The timer is stopped first so the
        /// countdown pauses while the request runs.
        /// </summary>
        private void btnConnect_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            timer1.Stop();
            lblText.Text = config.OutLangData("lblTextCO");
            if (Connect() == "-1")
            {
                btnConnect.Enabled = false;
                lblText.Text = config.OutLangData("lblTextDC");
                Timer = 60;
                timer1.Start();
            }
            else
            {
                this.Close();
                this.Dispose();
            }
            this.Cursor = Cursors.Default;
        }

        private void setLanguage()
        {
            if (config.CurrentLanguage > 0)
            {
                this.lblText.Text = config.OutLangData("lblTextDC");
                this.btnClose.Text = config.OutLangData("btnClose");
                this.btnConnect.Text = config.OutLangData("btnConnect");
                this.Text = config.OutLangData("frmDisconnect");
                this.lblTheGroup.Text = config.OutLangData("lblTheGroup");
            }
            // Language 2 lays the form out left to right; every other language, including 0, keeps
            // it right to left.
            if (config.CurrentLanguage == 2)
            {
                this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            }
            else
            {
                this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            }
        }
	}
}
