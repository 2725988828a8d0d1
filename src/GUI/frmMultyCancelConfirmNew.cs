/*
 * Shows a read-only grid of orders chosen elsewhere and, once the user confirms, sends a single
 * cancel request through clsOrders.CancelOrders. The constructor binds the list and stores the
 * configuration, the login date and a serial string for the continue handler. Cancelling only runs
 * when the configuration's strEnableCancel is exactly "True". On load, the captions come from the
 * configuration's language data when CurrentLanguage is above zero.
 */
namespace Garvevio.GUI
{
    using Garvevio.BAL;
    using Garvevio.Common;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmMultyCancelConfirmNew : Form
    {
        private Button btnContinue;
        private Button btnClose;
        private DataGridViewTextBoxColumn slNo;
        private IContainer components;
        private clsConfiguration config;
        private TableLayoutPanel tableLayoutPanel1;
        private DataGridView lstOrders;
        private TableLayoutPanel tableLayoutPanel2;
        private DataGridViewTextBoxColumn clmOrderType;
        private DataGridViewTextBoxColumn clmShare;
        private DataGridViewTextBoxColumn clmSharesCount;
        private DataGridViewTextBoxColumn clmPrice;
        private DataGridViewTextBoxColumn clmTime;
        private DataGridViewTextBoxColumn clmDate;
        private DataGridViewTextBoxColumn clmStatus;
        private DataGridViewTextBoxColumn clmExecShares;
        private DataGridViewTextBoxColumn clmRemShares;
        private string _LOGIN_DATE = "";
        /// <summary>
        /// Passed unchanged to CancelOrders. The grid rows themselves are never passed, only this
        /// string and the configuration values.
        /// </summary>
        private string strMultySerial = "";

        public frmMultyCancelConfirmNew(clsConfiguration tmpConfig, string strLoginDate, List<dgvOrder> inSelectedItems, string InstrMultySerial)
        {
            this.InitializeComponent();
            // Clearing the source and turning off AutoGenerateColumns before binding keeps the
            // grid to the ten columns built in InitializeComponent. Each of those columns is
            // matched to a dgvOrder property by its DataPropertyName.
            this.lstOrders.DataSource = null;
            this.lstOrders.AutoGenerateColumns = false;
            this.lstOrders.DataSource = new SortableBindingList<dgvOrder>(inSelectedItems);
            this.strMultySerial = InstrMultySerial;
            this.config = tmpConfig;
            this._LOGIN_DATE = strLoginDate;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            base.Close();
            base.Dispose();
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The comparison is ordinal and case-sensitive, so a value such as "true" skips
                // the cancel, shows no message and leaves the dialog open.
                if (this.config.strEnableCancel == "True")
                {
                    clsOrders orders = new clsOrders();
                    string input = "";
                    try
                    {
                        input = orders.CancelOrders(this.config, this.config.MSG_CANCEL_ORDERS, this.strMultySerial, this.config.strLoginID, this.config._VERSION_NUMBER, this._LOGIN_DATE);
                        MessageBox.Show(input, "ارسال الامر الى السوق", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    catch (Exception exception)
                    {
                        // A lost connection gets its own message and any other failure its text,
                        // without the notice of the send. The dialog still closes.
                        if (exception.Message.ToUpper() == "CONNECTIONLOST")
                        {
                            MessageBox.Show(this.config.OutLangData("ConnectionLost"));
                        }
                        else
                        {
                            MessageBox.Show(exception.Message);
                        }
                    }
                    base.Close();
                    base.Dispose();
                }
            }
            catch
            {
            }
            // Exceptions outside the inner handler are swallowed, so execution still reaches this
            // cursor reset.
            this.Cursor = Cursors.Default;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void frmMultyCancelConfirm_Load(object sender, EventArgs e)
        {
            this.SetLanguage();
        }

        /// <summary>
        /// Captions and layout come from the form's resources. AcceptButton makes Enter trigger
        /// btnContinue_Click.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(frmMultyCancelConfirmNew));
            this.btnContinue = new Button();
            this.btnClose = new Button();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.lstOrders = new DataGridView();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.slNo = new DataGridViewTextBoxColumn();
            this.clmOrderType = new DataGridViewTextBoxColumn();
            this.clmShare = new DataGridViewTextBoxColumn();
            this.clmSharesCount = new DataGridViewTextBoxColumn();
            this.clmPrice = new DataGridViewTextBoxColumn();
            this.clmTime = new DataGridViewTextBoxColumn();
            this.clmDate = new DataGridViewTextBoxColumn();
            this.clmStatus = new DataGridViewTextBoxColumn();
            this.clmExecShares = new DataGridViewTextBoxColumn();
            this.clmRemShares = new DataGridViewTextBoxColumn();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize) this.lstOrders).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            base.SuspendLayout();
            manager.ApplyResources(this.btnContinue, "btnContinue");
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Click += new EventHandler(this.btnContinue_Click);
            manager.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            manager.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lstOrders, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.lstOrders.AllowUserToAddRows = false;
            this.lstOrders.AllowUserToDeleteRows = false;
            this.lstOrders.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DataGridViewColumn[] dataGridViewColumns = new DataGridViewColumn[] { this.slNo, this.clmOrderType, this.clmShare, this.clmSharesCount, this.clmPrice, this.clmTime, this.clmDate, this.clmStatus, this.clmExecShares, this.clmRemShares };
            this.lstOrders.Columns.AddRange(dataGridViewColumns);
            this.tableLayoutPanel1.SetColumnSpan(this.lstOrders, 3);
            manager.ApplyResources(this.lstOrders, "lstOrders");
            this.lstOrders.MultiSelect = false;
            this.lstOrders.Name = "lstOrders";
            this.lstOrders.ReadOnly = true;
            this.lstOrders.RowHeadersVisible = false;
            this.lstOrders.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            manager.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.btnContinue, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnClose, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.slNo.DataPropertyName = "SL_NO";
            manager.ApplyResources(this.slNo, "slNo");
            this.slNo.Name = "slNo";
            this.slNo.ReadOnly = true;
            this.clmOrderType.DataPropertyName = "OrdType";
            manager.ApplyResources(this.clmOrderType, "clmOrderType");
            this.clmOrderType.Name = "clmOrderType";
            this.clmOrderType.ReadOnly = true;
            this.clmShare.DataPropertyName = "CompanyDesc";
            manager.ApplyResources(this.clmShare, "clmShare");
            this.clmShare.Name = "clmShare";
            this.clmShare.ReadOnly = true;
            this.clmSharesCount.DataPropertyName = "ShrsNo";
            manager.ApplyResources(this.clmSharesCount, "clmSharesCount");
            this.clmSharesCount.Name = "clmSharesCount";
            this.clmSharesCount.ReadOnly = true;
            this.clmPrice.DataPropertyName = "Price";
            manager.ApplyResources(this.clmPrice, "clmPrice");
            this.clmPrice.Name = "clmPrice";
            this.clmPrice.ReadOnly = true;
            this.clmTime.DataPropertyName = "EntryTime";
            manager.ApplyResources(this.clmTime, "clmTime");
            this.clmTime.Name = "clmTime";
            this.clmTime.ReadOnly = true;
            this.clmDate.DataPropertyName = "ExpirationDateTime";
            manager.ApplyResources(this.clmDate, "clmDate");
            this.clmDate.Name = "clmDate";
            this.clmDate.ReadOnly = true;
            this.clmStatus.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.clmStatus.DataPropertyName = "StateDesc";
            manager.ApplyResources(this.clmStatus, "clmStatus");
            this.clmStatus.Name = "clmStatus";
            this.clmStatus.ReadOnly = true;
            this.clmExecShares.DataPropertyName = "ExeShrs";
            manager.ApplyResources(this.clmExecShares, "clmExecShares");
            this.clmExecShares.Name = "clmExecShares";
            this.clmExecShares.ReadOnly = true;
            this.clmRemShares.DataPropertyName = "RemShrs";
            manager.ApplyResources(this.clmRemShares, "clmRemShares");
            this.clmRemShares.Name = "clmRemShares";
            this.clmRemShares.ReadOnly = true;
            base.AcceptButton = this.btnContinue;
            manager.ApplyResources(this, "$this");
            this.BackColor = Color.WhiteSmoke;
            base.Controls.Add(this.tableLayoutPanel1);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "frmMultyCancelConfirmNew";
            base.Load += new EventHandler(this.frmMultyCancelConfirm_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((ISupportInitialize) this.lstOrders).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private void SetLanguage()
        {
            // At zero or below, the resource captions set in InitializeComponent stay in place.
            if (this.config.CurrentLanguage > 0)
            {
                this.btnContinue.Text = this.config.OutLangData("btnContinue");
                this.btnClose.Text = this.config.OutLangData("btnClose");
                this.Text = this.config.OutLangData("frmMultyCancelConfirm");
            }
        }
    }
}
