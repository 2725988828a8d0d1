/*
 * Shows a confirmation window for one order that is placed for several grid entries at once, and
 * submits it when Continue is clicked. The constructor receives the order's values as strings,
 * keeps them in fields and fills the value labels, with localized captions applied first. The Load
 * handler fills the grid with NIN and name pairs parsed from tag-delimited strings held on the
 * shared configuration. Continue passes the stored fields, plus login details from the
 * configuration, to clsOrders.SaveMultyOrders. It then keeps the second element of the result in
 * ordersResult for the caller and closes and disposes the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Garvevio.Common;
using Garvevio.BAL;


namespace Garvevio.GUI
{
    public partial class frmMultyConfirmNew : Form
    {
        #region vars

        /// <summary>
        /// Shared configuration. It supplies localized text through OutLangData, the login data
        /// needed by the save, and the selected NIN and name strings read on load.
        /// </summary>
        clsConfiguration config;

        private string strType = "", strTypeDesc = "", strCom = "";
        private string strTot = "", SharesPrice = "", strSym = "";
        private string srShare = "", strCount = "";

        private string strFixType40 = "2";
        private string strStopPrice99 = "0";
        private string strOrderValidty = "";

        private string strSharePrice = "", strMKPrice = "";
        private string _LOGIN_DATE = "";
        private DateTime dtExpirationDate;
        public string strReturn = "";
        // The per-client results of the save, for the result window.
        public XML.XMLOrders ordersResult = new XML.XMLOrders();

        #endregion

        #region ctr

        public frmMultyConfirmNew(Common.clsConfiguration InConfig,
                               string InstrTypeDesc, string orderType,
                               string InstrTot, string InstrCom, string InSharesPrice,
                               string InstrSym, string InsrShare, string InstrCount, string InstrSharePrice,
                               string instrMKPrice, string in_LOGIN_DATE,
                               string OrderValidty, DateTime ExpirationDate,
                               string fixType, string stopPrice)
        {
            InitializeComponent();
            // Assigned before SetLanguage, which reads config. InitializeComponent has already
            // created the controls that both of them touch.
            config = InConfig;
            SetLanguage();
            strTypeDesc = InstrTypeDesc;
            strType = orderType;
            strCom = InstrCom;
            strTot = InstrTot;
            SharesPrice = InSharesPrice;
            strSym = InstrSym;
            srShare = InsrShare;
            strCount = InstrCount;

            strFixType40 = fixType;
            strStopPrice99 = stopPrice;

            strSharePrice = InstrSharePrice;

            strMKPrice = instrMKPrice;
            _LOGIN_DATE = in_LOGIN_DATE;

            strOrderValidty = OrderValidty;
            dtExpirationDate = ExpirationDate;

            this.lblOrderTypeV.Text = InstrTypeDesc;
            this.lblSymbeleV.Text = InstrSym;
            this.lblShareV.Text = InsrShare;

            // Only the exact value "N" shows the passed share price. Any other value, including an
            // empty string, shows the localized market-price text instead.
            if (strMKPrice == "N")
            {
                this.lblSharePriceV.Text = InstrSharePrice;
            }
            else
            {
                this.lblSharePriceV.Text = this.config.OutLangData("lblMarketPrice");
            }

            // A count of "-1" shows the localized all-amount text in the amount label and blanks
            // the price, commission and total labels. Any other count is shown as passed, together
            // with its figures.
            if (strCount == "-1")
            {
                this.lblSharesAmmV.Text = this.config.OutLangData("btnButAllAmount");
                this.lblSharesPriceV.Text = "";
                this.lblCommisionV.Text = "";
                this.lblTotalPriceV.Text = "";
            }
            else
            {
                this.lblSharesAmmV.Text = InstrCount;
                this.lblSharesPriceV.Text = InSharesPrice;
                this.lblCommisionV.Text = InstrCom;
                this.lblTotalPriceV.Text = InstrTot;
            }

            // Only "0", "1" and "6" are mapped to localized text. Any other value leaves the label
            // with the text applied from the form's resources.
            switch (strOrderValidty)
            {
                case "0":
                    this.lblValidityValue.Text = this.config.OutLangData("DC");
                    break;
                case "1":
                    this.lblValidityValue.Text = this.config.OutLangData("GTC");
                    break;
                case "6":
                    this.lblValidityValue.Text = this.config.OutLangData("GTD");
                    break;
            }
        }

        #endregion

        #region set language

        private void SetLanguage()
        {
            // With CurrentLanguage at 0 or below, every caption keeps the text applied from
            // resources in InitializeComponent.
            if (this.config.CurrentLanguage > 0)
            {
                this.lblOrderType.Text = this.config.OutLangData("lblOrderType");
                this.lblSharePrice.Text = this.config.OutLangData("lblSharePrice");
                this.lblSymbol.Text = this.config.OutLangData("lblSymbol");
                this.lblShare.Text = this.config.OutLangData("lblShare");
                this.lblSharesAmount.Text = this.config.OutLangData("lblSharesAmount");
                this.lblSharesPrice.Text = this.config.OutLangData("lblSharesPrice");
                this.lblCommission.Text = this.config.OutLangData("lblCommission");
                this.lblTotalPrice.Text = this.config.OutLangData("lblTotalPrice");

                this.clmName.HeaderText = this.config.OutLangData("ConColumnHeader12");
                this.clmNin.HeaderText = this.config.OutLangData("ConColumnHeader13");

                this.lblValidity.Text = this.config.OutLangData("lblValidity");
                this.lblExpirationDate.Text = this.config.OutLangData("lblValidityDate");

                this.btnContinue.Text = this.config.OutLangData("btnContinue");
                this.btnCancel.Text = this.config.OutLangData("btnClose");
                this.Text = this.config.OutLangData("frmMultyConfirm");
            }
        }
        #endregion

        #region events

        private void btnContinue_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            clsOrders obj = new clsOrders();

            try
            {
                // Only element 1 of the returned result is kept, cast to XML.XMLOrders; an invalid
                // cast falls into the catch like any other exception. InvestorType is read from
                // the first row of the LogResponse table, so that table must hold at least one
                // row. If anything throws, ordersResult keeps its previous value, which is
                // initially an empty XMLOrders.
                ordersResult = (XML.XMLOrders)obj.SaveMultyOrders(config.MSG_SAVE_MULTIPLE_ORDER, strType,
                                    strSym, strCount, strSharePrice
                                    , strMKPrice, config.strLoginID,
                                      config.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"].ToString(),
                                      config._VERSION_NUMBER, _LOGIN_DATE,
                                      config, strOrderValidty, dtExpirationDate, strFixType40, strStopPrice99)[1];
            }
            catch (Exception ex)
            {
                // Matched case-insensitively. Any other exception shows its own message, and the
                // form is disposed whether or not the save succeeded.
                if (ex.Message.ToUpper() == "CONNECTIONLOST")
                {
                    MessageBox.Show(config.OutLangData("ConnectionLost"));
                }
                else
                {
                    MessageBox.Show(ex.Message);
                }
            }

            // Close runs before Dispose, and the wait cursor is reset only after both have run.
            this.Close();
            this.Dispose();
            Cursor = Cursors.Default;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        private void frmMultyConfirmNew_Load(object sender, EventArgs e)
        {
            // The stored strings are runs of tagged elements: opening tags are removed and closing
            // tags become ';' separators. For example, "<NAME>A</NAME><NAME>B</NAME>" becomes
            // "A;B;".
            string strName = config.strXMLSelectedName.Replace("<NAME>", "");
            strName = strName.Replace("</NAME>", ";");

            string strNin = config.strXMLSelectedNin.Replace("<NIN>", "");
            strNin = strNin.Replace("</NIN>", ";");

            List<NinNameInfo> NinNameList = new List<NinNameInfo>();

            string[] Ninsplit = strNin.Split(new[] { ';' });
            string[] Namesplit = strName.Split(new[] { ';' });

            // The trailing ';' leaves an empty last piece, hence Length - 1: "A;B;" splits into
            // three pieces and yields two rows. The row count follows the names, and each NIN is
            // paired with the name at the same position.
            for (short i = 0; i < strName.Split(new[] { ';' }).Length - 1; i++)
            {
                NinNameList.Add(new NinNameInfo() { Nin = Ninsplit[i], Name = Namesplit[i] });
            }

            // Clearing DataSource and turning off AutoGenerateColumns before binding keeps the
            // grid to its two designer columns, which bind through their DataPropertyName values.
            lstOrder.DataSource = null;
            lstOrder.AutoGenerateColumns = false;
            lstOrder.DataSource = new SortableBindingList<NinNameInfo>(NinNameList);
        }
        //Helper Class
        private class NinNameInfo
        {
            /// <summary>
            /// These property names must stay equal to the grid columns' DataPropertyName values,
            /// "Nin" and "Name", or the cells stay empty.
            /// </summary>
            public string Nin { get; set; }
            public string Name { get; set; }
        }
    }
}
