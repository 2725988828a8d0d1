/*
 * Keeps the main form's order lists in step with the server and turns a chosen order into an
 * editable, cancellable or inspectable one. funFillSecondOrdersDgd fetches the user's orders and
 * merges them into lstOrdersByUser: it updates matching rows, drops rows the server no longer
 * returns and appends new ones. funSelectOrder reads the named cells of the selected row, rejects
 * finished states, then loads symbol, side, amount, price, validity and stop price into the entry
 * panel. For buys it also shifts the balance label, and for funded buys the credit and debt boxes.
 * The modify and single-cancel paths call funSelectOrder first, so form fields such as
 * _SERIAL_NUMBER, intExeShares and UpdateCreditValue hold that order's values. The selected tab
 * decides whether lstOrders or lstOrdersByUser is the list acted on.
 */
#region Using Directives

using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

using CrystalDecisions.CrystalReports.Engine;

using Garvevio.BAL;
using Garvevio.Common;
using Garvevio.XML;
using Garvevio.GUI;
    #endregion

namespace Garvevio {
    public partial class frmMain : System.Windows.Forms.Form {

        #region Used Functions

        /// <summary>
        /// Merges the server's current orders into lstOrdersByUser without rebuilding the list.
        /// Existing items are matched by their Sl_No cell and updated in place. Each matched data
        /// row is then deleted from the dataset, so whatever rows remain afterwards are new orders
        /// and are appended by the second loop.
        /// </summary>
        private void funFillSecondOrdersDgd() {
            XMLOrders objOrdersDs = new XMLOrders();

            ArrayList alyOrdersLastIndexs = new ArrayList();

            try {

                clsOrders objOrders = new clsOrders();
                try {
                    // With the active-orders box checked the server is asked for the day's orders;
                    // otherwise the date picker's day is sent as yyyy-MM-dd.
                    if (chkActiveOrders.Checked)
                        alyOrdersLastIndexs = objOrders.GetOrderByUser(config, config.MSG_GET_ORDERS_BY_USER, config.MSG_GET_DAY_TOM_ORDERS
                            ,"", "", config._VERSION_NUMBER, _LOGIN_DATE);
                    else
                        alyOrdersLastIndexs = objOrders.GetOrderByUser(config, config.MSG_GET_ORDERS_BY_USER, config.MSG_BY_DATE
                            , dateTimePicker1.Value.ToString("yyyy-MM-dd"), "", config._VERSION_NUMBER, _LOGIN_DATE);

                    setSharedOrders(objOrdersDs);
                }
                catch (Exception ex) {
                    // Only the connection-lost failure is reported to the user; other fetch errors
                    // are silent and execution falls through to the indexing below.
                    if (ex.Message.ToUpper() == "CONNECTIONLOST")
                        MessageBox.Show(config.OutLangData("ConnectionLost"));
                }


                // The dataset of orders is the second element of the returned list. If the fetch
                // threw, the list is still empty, this line throws, and the outer catch shows the
                // stack trace.
                objOrdersDs = (XMLOrders)alyOrdersLastIndexs[1];

                lstOrdersByUser.BeginUpdate();
                foreach (ListViewItem item in lstOrdersByUser.Items) {
                    string ordSLNO = item.SubItems["Sl_No"].Text;

                    // Looks up the server row for this item by serial number; no row means the
                    // order is no longer returned, so its item is dropped.
                    DataRow[] dr = objOrdersDs.Tables["Orders"].Select("SL_NO=" + ordSLNO);
                    if (dr.Length == 0) {
                        lstOrdersByUser.Items.Remove(item);
                        continue;
                    }

                    // Each cell is rewritten only when its text differs from the server value.
                    if (item.SubItems["RemShares"].Text != dr[0]["RemShrs"].ToString()) {
                        item.SubItems["RemShares"].Text = dr[0]["RemShrs"].ToString();
                    }
                    if (item.SubItems["ExecShares"].Text != dr[0]["ExeShrs"].ToString()) {
                        item.SubItems["ExecShares"].Text = dr[0]["ExeShrs"].ToString();
                    }
                    if (item.SubItems["Status"].Text != dr[0]["StateDesc"].ToString()) {
                        item.SubItems["Status"].Text = dr[0]["StateDesc"].ToString();
                    }

                    // Validity codes "0" and "DC" show the order date, code "6" shows the
                    // expiration date, and any other code shows "-".
                    if (dr[0]["OrderValidity"].ToString() == "0" || dr[0]["OrderValidity"].ToString() == "DC") {
                        if (item.SubItems["ordValidityDate"].Text != dr[0]["OrdDate"].ToString()) {
                            item.SubItems["ordValidityDate"].Text = dr[0]["OrdDate"].ToString();
                        }
                    } else if (dr[0]["OrderValidity"].ToString() == "6") {
                        // The stored value uses dashes while the cell shows slashes, so dashes are
                        // swapped before comparing to avoid reparsing an unchanged date.
                        if (item.SubItems["ordValidityDate"].Text != dr[0]["ExpirationDateTime"].ToString().Replace("-", "/")) {
                            // Parses the expiry as dd-MM-yyyy under the ar-QA culture and
                            // redisplays it as dd/MM/yyyy; text in another shape makes ParseExact
                            // throw, which ends the whole refresh in the outer catch.
                            item.SubItems["ordValidityDate"].Text = DateTime.ParseExact(dr[0]["ExpirationDateTime"].ToString(), "dd-MM-yyyy", new System.Globalization.CultureInfo("ar-QA")).ToString("dd/MM/yyyy");
                        }
                    } else {
                        if (item.SubItems["ordValidityDate"].Text != dr[0]["ExpirationDateTime"].ToString()) {
                            item.SubItems["ordValidityDate"].Text = "-";
                        }
                    }

                    if (item.SubItems["OrderEntryTime"].Text != dr[0]["EntryTime"].ToString()) {
                        item.SubItems["OrderEntryTime"].Text = dr[0]["EntryTime"].ToString();
                    }

                    if (item.SubItems["OrderValidityDesc"].Text != dr[0]["OrderValidityDesc"].ToString()) {
                        item.SubItems["OrderValidityDesc"].Text = dr[0]["OrderValidityDesc"].ToString();
                    }

                    string strPrice = "";
                    // A stored price of -1 or a MarketPrice flag of "Y" both show the localized
                    // market-price text instead of a number.
                    if (dr[0]["ShrPrc"].ToString() == "-1" || dr[0]["MarketPrice"].ToString().ToUpper() == "Y") {
                        strPrice = config.OutLangData("MarketPrice");
                    } else {
                        strPrice = dr[0]["ShrPrc"].ToString();
                    }

                    if (item.SubItems["Price"].Text != strPrice) {
                        item.SubItems["Price"].Text = strPrice;
                    }

                    if (item.SubItems["ShrsNo"].Text != dr[0]["ShrsNo"].ToString()) {
                        item.SubItems["ShrsNo"].Text = dr[0]["ShrsNo"].ToString();
                    }

                    if (item.SubItems["FixType"].Text != dr[0]["FixType"].ToString()) {
                        item.SubItems["FixType"].Text = dr[0]["FixType"].ToString();
                    }

                    // FixType codes 1 to 4 map to market, limit, stop-loss and stop-limit labels;
                    // any other non-empty code leaves the description empty, and an empty code
                    // falls back to the MarketPrice flag.
                    string strFixType = dr[0]["FixType"].ToString();
                    string strFixTypeDesc = "";
                    if (strFixType != null && strFixType != "") {
                        if (strFixType == "1") {
                            strFixTypeDesc = config.OutLangData("CBOMarketOrder");
                        } else if (strFixType == "2") {
                            strFixTypeDesc = config.OutLangData("CBOLimitOrder");
                        } else if (strFixType == "3") {
                            strFixTypeDesc = config.OutLangData("CBOStopLossOrder");
                        } else if (strFixType == "4") {
                            strFixTypeDesc = config.OutLangData("CBOStopLimitOrder");
                        }
                    } else {
                        if (dr[0]["MarketPrice"].ToString().ToUpper() == "Y") {
                            strFixTypeDesc = config.OutLangData("CBOMarketOrder");
                        } else {
                            strFixTypeDesc = config.OutLangData("CBOLimitOrder");
                        }
                    }

                    if (item.SubItems["FixTypeDesc"].Text != strFixTypeDesc) {
                        item.SubItems["FixTypeDesc"].Text = strFixTypeDesc;
                    }

                    if (item.SubItems["StopPrice"].Text != dr[0]["StopPrice"].ToString()) {
                        item.SubItems["StopPrice"].Text = dr[0]["StopPrice"].ToString();
                    }

                    if (item.SubItems["DisclosedVolume"].Text != dr[0]["DisclosedVolume"].ToString()) {
                        item.SubItems["DisclosedVolume"].Text = dr[0]["DisclosedVolume"].ToString();
                    }

                    // Type and Symbol are assigned on every pass, without the compare used for the
                    // other cells.
                    item.SubItems["Type"].Text = dr[0]["OrdType"].ToString();

                    // Language 2 shows the CmpCode column and every other language shows ArbCode;
                    // funSelectOrder relies on the same choice when it matches the Symbol cell
                    // against the share combo.
                    if (config.CurrentLanguage == 2) {
                        item.SubItems["Symbol"].Text = dr[0]["CmpCode"].ToString();
                    } else {
                        item.SubItems["Symbol"].Text = dr[0]["ArbCode"].ToString();
                    }

                    string strStatus = dr[0]["StateDesc"].ToString();

                    // A status containing "CAN" in any case, or the Arabic fragment, paints the
                    // row red; this loop never resets the colour, so a red row stays red.
                    if (strStatus.ToUpper().IndexOf("CAN") >= 0 || strStatus.IndexOf("ملغ") >= 0) {
                        item.BackColor = System.Drawing.Color.Red;
                    }

                    // Removing the matched row is what leaves only unseen orders for the append
                    // loop below.
                    objOrdersDs.Tables["Orders"].Rows.Remove(dr[0]);
                }

                lstOrdersByUser.EndUpdate();
                lstOrders.EndUpdate();

                lstOrdersByUser.BeginUpdate();

                // Every row still in the table is an order the list does not yet show.
                for (short i = 0; i < objOrdersDs.Tables["Orders"].Rows.Count; i++) {
                    DataRow dr = objOrdersDs.Tables["Orders"].Rows[i];

                    ListViewItem itm = new ListViewItem(dr["RemShrs"].ToString());

                    // The constructor's text becomes sub-item 0, so naming the last sub-item names
                    // that cell. Every cell is named because the update loop, funSelectOrder and
                    // the cancel path look cells up by key.
                    itm.SubItems[itm.SubItems.Count - 1].Name = "RemShares";

                    itm.SubItems.Add(dr["ExeShrs"].ToString());
                    itm.SubItems[itm.SubItems.Count - 1].Name = "ExecShares";

                    itm.SubItems.Add(dr["StateDesc"].ToString());
                    itm.SubItems[itm.SubItems.Count - 1].Name = "Status";

                    // Same validity-to-date rule as the update loop: "0"/"DC" show the order date,
                    // "6" the reformatted expiry, anything else "-".
                    if (dr["OrderValidity"].ToString() == "0" || dr["OrderValidity"].ToString() == "DC") {
                        itm.SubItems.Add(dr["OrdDate"].ToString());
                    } else if (dr["OrderValidity"].ToString() == "6") {
                        itm.SubItems.Add(DateTime.ParseExact(dr["ExpirationDateTime"].ToString(), "dd-MM-yyyy", new System.Globalization.CultureInfo("ar-QA")).ToString("dd/MM/yyyy"));
                    } else {
                        itm.SubItems.Add("-");
                    }

                    itm.SubItems[itm.SubItems.Count - 1].Name = "ordValidityDate";

                    itm.SubItems.Add(dr["EntryTime"].ToString());
                    itm.SubItems[itm.SubItems.Count - 1].Name = "OrderEntryTime";

                    itm.SubItems.Add(dr["OrderValidityDesc"].ToString());
                    itm.SubItems[itm.SubItems.Count - 1].Name = "OrderValidityDesc";

                    if (dr["ShrPrc"].ToString() == "-1" || dr["MarketPrice"].ToString().ToUpper() == "Y") {
                        itm.SubItems.Add(config.OutLangData("MarketPrice"));
                    } else {
                        itm.SubItems.Add(dr["ShrPrc"].ToString());
                    }

                    itm.SubItems[itm.SubItems.Count - 1].Name = "Price";

                    itm.SubItems.Add(dr["ShrsNo"].ToString());
                    itm.SubItems[itm.SubItems.Count - 1].Name = "ShrsNo";

                    if (config.CurrentLanguage == 2) {
                        itm.SubItems.Add(dr["CmpCode"].ToString());
                    } else {
                        itm.SubItems.Add(dr["ArbCode"].ToString());
                    }

                    itm.SubItems[itm.SubItems.Count - 1].Name = "Symbol";

                    itm.SubItems.Add(dr["OrdType"].ToString());
                    itm.SubItems[itm.SubItems.Count - 1].Name = "Type";

                    // Sl_No is the key the update loop matches on; NIN and OrdName below are read
                    // back by funSelectOrder.
                    itm.SubItems.Add(dr["SL_NO"].ToString());
                    itm.SubItems[itm.SubItems.Count - 1].Name = "Sl_No";

                    itm.SubItems.Add(dr["NIN"].ToString());
                    itm.SubItems[itm.SubItems.Count - 1].Name = "NIN";

                    itm.SubItems.Add(dr["Name"].ToString());
                    itm.SubItems[itm.SubItems.Count - 1].Name = "OrdName";

                    itm.SubItems.Add(dr["FixType"].ToString());
                    itm.SubItems[itm.SubItems.Count - 1].Name = "FixType";

                    string strFixType = dr["FixType"].ToString();

                    string strFixTypeDesc = "";
                    if (strFixType != null && strFixType != "") {
                        if (strFixType == "1") {
                            strFixTypeDesc = config.OutLangData("CBOMarketOrder");
                        } else if (strFixType == "2") {
                            strFixTypeDesc = config.OutLangData("CBOLimitOrder");
                        } else if (strFixType == "3") {
                            strFixTypeDesc = config.OutLangData("CBOStopLossOrder");
                        } else if (strFixType == "4") {
                            strFixTypeDesc = config.OutLangData("CBOStopLimitOrder");
                        }
                    } else {
                        if (dr["MarketPrice"].ToString().ToUpper() == "Y") {
                            strFixTypeDesc = config.OutLangData("CBOMarketOrder");
                        } else {
                            strFixTypeDesc = config.OutLangData("CBOLimitOrder");
                        }
                    }

                    itm.SubItems.Add(strFixTypeDesc);
                    itm.SubItems[itm.SubItems.Count - 1].Name = "FixTypeDesc";

                    itm.SubItems.Add(dr["StopPrice"].ToString());
                    itm.SubItems[itm.SubItems.Count - 1].Name = "StopPrice";

                    itm.SubItems.Add(dr["DisclosedVolume"].ToString());
                    itm.SubItems[itm.SubItems.Count - 1].Name = "DisclosedVolume";
                    // The disclosed-volume cell is also tagged with its own name, in addition to
                    // its Name.
                    itm.SubItems[itm.SubItems.Count - 1].Tag = "DisclosedVolume";

                    // An order type containing "ب" or "S" gets a peach background and any other
                    // type gets lavender; a cancelled status below overrides both with red.
                    if (dr["OrdType"].ToString().LastIndexOf("ب") > -1 || dr["OrdType"].ToString().LastIndexOf("S") > -1) {
                        itm.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
                    } else {
                        itm.BackColor = System.Drawing.Color.Lavender;
                    }
                    string strStatus = dr["StateDesc"].ToString();
                    if (strStatus.ToUpper().IndexOf("CAN") >= 0 || strStatus.IndexOf("ملغ") >= 0) {
                        itm.BackColor = System.Drawing.Color.Red;
                    }
                    lstOrdersByUser.Items.Add(itm);
                }
                lstOrdersByUser.EndUpdate();

            } catch (Exception ex) {
                MessageBox.Show(ex.StackTrace);
            }
        }
        #endregion


        /// <summary>
        /// Refreshes only while the coloured panel is enabled; tab 0 reloads through
        /// funFillOrdersDgd and any other tab through funFillSecondOrdersDgd. Any error is
        /// swallowed.
        /// </summary>
        private void btnRefresh_Click(object sender, System.EventArgs e) {
            try {
                if (pnlColored.Enabled)
                    if (tabControl1.SelectedIndex == 0)
                        funFillOrdersDgd();
                    else
                        funFillSecondOrdersDgd();
            } catch { }
        }

        /// <summary>
        /// Selects the company at intIndex in the cached Companies table in both the symbol and
        /// share combos. An index outside the table throws and is swallowed by the empty catch.
        /// </summary>
        private void funSelectCompany(int intIndex) {
            try {
                if (config.g_Companies.Tables["Companies"].Rows.Count > 0) {
                    cboSymbel.SelectedValue = config.g_Companies.Tables["Companies"].Rows[intIndex]["CompCode"].ToString();

                    // Language 2 shows the English company name and every other language the
                    // Arabic code column, matching the choice used in the order lists.
                    if (config.CurrentLanguage == 2) {
                        cboShare.Text = config.g_Companies.Tables["Companies"].Rows[intIndex]["CMPEngName"].ToString();
                        cboShare.SelectedText = cboShare.Text;
                    } else {
                        cboShare.Text = config.g_Companies.Tables["Companies"].Rows[intIndex]["CMPArabCode"].ToString();
                        cboShare.SelectedText = cboShare.Text;
                    }

                    // Sets SelectedIndex only when the index exists in the share combo, since an
                    // out-of-range SelectedIndex throws.
                    if (intIndex < cboShare.Items.Count)
                        cboShare.SelectedIndex = intIndex;
                }
            } catch { }
        }
        /// <summary>
        /// Parses the fraction-length result for the control's current text as an integer; exactly
        /// 3 gives three decimal places, and any other count, including 0 or 4, gives two.
        /// </summary>
        private void controlPriceDecimalPlaces(CoolSoft.UI.NumericUpDownEx pricControl) {
            ExpressionEvalResult priceExpEval = checkPriceFractionLength(pricControl.Text);
            int numOfDecimalPlaces = Int32.Parse(priceExpEval.EvaluationResult);
            if (numOfDecimalPlaces == 3) {
                pricControl.DecimalPlaces = 3;
            } else {
                pricControl.DecimalPlaces = 2;
            }
        }

        /// <summary>
        /// Loads the order at intIndex of the active tab's list into the entry panel for
        /// modification. It returns true only when the whole load finishes. It returns false when
        /// the monitor user is blocked, when a status rule rejects the order, or when any step
        /// throws; a throw is shown with its stack trace.
        /// </summary>
        private bool funSelectOrder(int intIndex) {

            if (MONITOR_USER) {
                MessageBox.Show(config.OutLangData("MSG9"));
                return false;
            }
            bool blnCheckOrdersCount = false;

            try {
                ListView lstCurrentListOrder;

                if (tabControl1.SelectedIndex == 0) {
                    lstCurrentListOrder = lstOrders;
                } else {
                    lstCurrentListOrder = lstOrdersByUser;
                }

                if (lstCurrentListOrder.Items.Count > 0 && intIndex <= lstCurrentListOrder.Items.Count) {
                    string strNIN = lstCurrentListOrder.Items[intIndex].SubItems["NIN"].Text;
                    string strordName = lstCurrentListOrder.Items[intIndex].SubItems["OrdName"].Text;
                    string OrdStat = lstCurrentListOrder.Items[intIndex].SubItems["Status"].Text;

                    // Status text is checked in both languages. Cancelled orders get MSG1.
                    // Finished orders get MSG2: the first Arabic fragment without the longer
                    // fragment that begins with it, that fragment together with the third one, or
                    // any text containing "com" (e.g. "COMP" lowers to "comp"). Closed orders get
                    // MSG3.
                    if (OrdStat.IndexOf("ملغي") > -1 || OrdStat.ToLower().IndexOf("cancel") > -1) {
                        System.Windows.Forms.MessageBox.Show(config.OutLangData("MSG1"));
                        return false;
                    } else if ((OrdStat.IndexOf("منفذ") > -1 && OrdStat.IndexOf("منفذ جز") < 0) ||
                        (OrdStat.IndexOf("منفذ") > -1 && OrdStat.IndexOf("تم سحبه") > -1) ||
                        OrdStat.ToLower().IndexOf("com") > -1
                        ) {
                        System.Windows.Forms.MessageBox.Show(config.OutLangData("MSG2"));
                        return false;
                    } else if (OrdStat.IndexOf("مغلق") > -1 || OrdStat.ToLower().IndexOf("close") > -1) {
                        System.Windows.Forms.MessageBox.Show(config.OutLangData("MSG3"));
                        return false;
                    }


                    string strAmount = lstCurrentListOrder.Items[intIndex].SubItems["RemShares"].Text;
                    // Thousands separators are stripped so the amount parses, e.g. "1,500" becomes
                    // "1500".
                    strAmount = strAmount.Replace(",", "");

                    // Reading SelectedValue back relies on the order's NIN being one of the
                    // combo's values; otherwise it is null and ToString throws into the catch
                    // below.
                    cboNinNum.SelectedValue = strNIN;
                    config.strCurrentNIN = cboNinNum.SelectedValue.ToString();
                    config.strCurrentNINName = cboName.Text;
                    if (strordName != "") {
                        lblClientNameVV.Text = strordName;
                    }

                    // The executed-share count goes into both intExeShares and
                    // disclosureExecutedVolume.
                    intExeShares = decimal.Parse(lstCurrentListOrder.Items[intIndex].SubItems["ExecShares"].Text.Replace(",", ""));
                    disclosureExecutedVolume = intExeShares;
                    // Exact status codes are a second gate after the substring checks above; only
                    // orders that pass reach funGetBalance.
                    if (OrdStat == "WIT" || OrdStat == "CAN" || OrdStat == "PRE_CANS" || OrdStat == "COMP" || OrdStat == "CLO") {
                        System.Windows.Forms.MessageBox.Show(config.OutLangData("MSG4"));
                        return false;
                    } else {
                        funGetBalance();
                    }

                    // Clears the share selection first, so the share combo stays unselected if no
                    // entry matches the order's symbol.
                    cboShare.SelectedIndex = -1;
                    string strComPName = lstCurrentListOrder.Items[intIndex].SubItems["Symbol"].Text;
                    bool blnCompFound = false;

                    for (int i = 0; i < cboShare.Items.Count && !blnCompFound; i++) {
                        // Compares column 0 of each share row for language 2 and column 1
                        // otherwise, the same column funFillSecondOrdersDgd chose for the Symbol
                        // cell. The same index is applied to cboSymbel, so both combos must list
                        // companies in the same order.
                        string currentCompName = ((DataRowView)cboShare.Items[i]).Row.ItemArray[config.CurrentLanguage == 2 ? 0 : 1].ToString();
                        if (currentCompName == strComPName) {
                            cboShare.SelectedIndex = i;
                            cboSymbel.SelectedIndex = i;
                            blnCompFound = true;
                        }
                    }

                    if (config.CurrentLanguage == 2)
                        cboSymbel.Text = cboShare.SelectedValue.ToString();

                    fillLables(cboSymbel.Text);

                    #region Fund Enabled Changes
                    DataRow dataRow = (System.Data.DataRow)lstCurrentListOrder.Items[intIndex].SubItems["DataRow"].Tag;
                    #endregion

                    string orderType = lstCurrentListOrder.Items[intIndex].SubItems["Type"].Text;

                    double dblDF = 0;
                    // Sell orders, detected by "ب" or "sel", leave the balance label as it is; the
                    // buy branch below adds the order's value back into it.
                    if (orderType.IndexOf("ب") > -1 || orderType.ToLower().IndexOf("sel") > -1) {
                        rdoSell.Checked = true;
                        dblDF = 0;
                    } else {
                        DataRow selectedCompanyRow = getCompanyRow(cboSymbel.SelectedValue.ToString());
                        double aFaceValue = 0.0;
                        double dblAV = 0.0;
                        double dblComS = 0.0;
                        if (selectedCompanyRow != null) {
                            // Non-share instruments use the company's face value as a percentage,
                            // accrued value and own commission rate. Shares, or a symbol with no
                            // company row, use face value 1, no accrued value and the general
                            // commission.
                            if (selectedCompanyRow["CodeType"].ToString() != "SHRS") {
                                // FaceValue is divided by 100, so 100 gives 1.0 and 95 gives 0.95.
                                aFaceValue = double.Parse(selectedCompanyRow["FaceValue"].ToString()) / 100;
                                dblAV = double.Parse(getAccruedValue(Decimal.Parse(strAmount), selectedCompanyRow).ToString());
                                dblComS = double.Parse(selectedCompanyRow["CommPercentage"].ToString());
                            } else {
                                aFaceValue = 1;
                                dblAV = 0;
                                dblComS = double.Parse(config.strComession);
                            }
                        } else {
                            aFaceValue = 1;
                            dblAV = 0;
                            dblComS = double.Parse(config.strComession);
                        }





                        // Gross value = remaining amount × price × face value. When the price cell
                        // is empty or starts with a non-digit, such as the market-price text,
                        // lblLimitUp is used, and failing that a price of 1. Example: 1000 × 12.5
                        // × 1 = 12500.
                        Decimal decShrPrc = -1;
                        if (lstCurrentListOrder.Items[intIndex].SubItems["Price"].Text != "") {
                            string strPrice = lstCurrentListOrder.Items[intIndex].SubItems["Price"].Text;
                            if (char.IsNumber(strPrice, 0))
                                decShrPrc = (Decimal.Parse(strAmount) * Decimal.Parse(strPrice.Replace(",", ""))) * Decimal.Parse(aFaceValue.ToString());
                            else if (char.IsNumber(lblLimitUp.Text, 0))
                                decShrPrc = Decimal.Parse(strAmount) * Decimal.Parse(lblLimitUp.Text) * Decimal.Parse(aFaceValue.ToString());
                            else
                                decShrPrc = Decimal.Parse(strAmount) * 1 * Decimal.Parse(aFaceValue.ToString());
                        } else {
                            if (char.IsNumber(lblLimitUp.Text, 0))
                                decShrPrc = Decimal.Parse(strAmount) * Decimal.Parse(lblLimitUp.Text) * Decimal.Parse(aFaceValue.ToString());
                            else
                                decShrPrc = Decimal.Parse(strAmount) * 1 * Decimal.Parse(aFaceValue.ToString());
                        }

                        // Commission is gross × rate, rounded to two decimals: 12500 × 0.003 gives
                        // 37.50.
                        Decimal decComM = decShrPrc * Decimal.Parse(dblComS.ToString());
                        decComM = Decimal.Parse(decComM.ToString("0.00"));

                        // Adds gross, commission, the current balance label and accrued value,
                        // e.g. 12500 + 37.50 + 5000 + 0 = 17537.50.
                        Decimal decNetValue = decShrPrc + decComM + Decimal.Parse(lblBalanceV.Text) + Decimal.Parse(dblAV.ToString());

                        // Truncates to cents rather than rounding: 1234.567 becomes 123456.7 after
                        // ×100, floors to 123456, and gives 1234.56.
                        double decNetV = System.Math.Floor(double.Parse(decNetValue.ToString()) * 100) / 100;

                        // Funded orders skip this update; their balance is moved in the fund
                        // section below.
                        if (dataRow["IsFundedOrder"].ToString() != "Y") {
                            lblBalanceV.Text = decNetV.ToString("###,###,###.00");
                        }

                        rdoBuy.Checked = true;
                    }

                    _SERIAL_NUMBER = lstCurrentListOrder.Items[intIndex].SubItems["Sl_No"].Text;

                    cboSharesAmount.Value = decimal.Parse(strAmount);
                    #region Price Validation
                    // When the price cell is empty or its last character is not a digit, as with
                    // the market-price text, the price type combo is set from FixType instead of
                    // the price box being filled.
                    if (lstCurrentListOrder.Items[intIndex].SubItems["Price"].Text.Length - 1 < 0
                        || !char.IsNumber(lstCurrentListOrder.Items[intIndex].SubItems["Price"].Text.Replace(",", "")
                            , lstCurrentListOrder.Items[intIndex].SubItems["Price"].Text.Length - 1)) {
                        if (lstCurrentListOrder.Items[intIndex].SubItems["FixType"].Text == "1") //if market price
                            cboPriceType.SelectedIndex = 1;
                        else if (lstCurrentListOrder.Items[intIndex].SubItems["FixType"].Text == "2")
                            cboPriceType.SelectedIndex = 2;
                    } else {
                        cboPrice.Value = decimal.Parse(lstCurrentListOrder.Items[intIndex].SubItems["Price"].Text.Replace(",", ""));
                    }
                    // Adapts the price box to two or three decimals from its new text.
                    controlPriceDecimalPlaces(cboPrice);
                    #endregion

                    #region Order Validatiy
                    string orderValidityDateTime = "";
                    string orderValidity = lstCurrentListOrder.Items[intIndex].SubItems["OrderValidity"].Text;
                    // "DC" is stored as "0" so the validity combo matches, mirroring the lists,
                    // which treat both codes alike.
                    if (orderValidity.ToUpper().IndexOf("DC") >= 0)
                        orderValidity = "0";

                    cbOrderValidity.SelectedValue = orderValidity;
                    DateTime calcDate = new DateTime();
                    // The expiry cell is shown as dd/MM/yyyy, so the three parts are day, month
                    // and year, reordered for the DateTime constructor. If the text does not split
                    // into three parts, calcDate keeps its default value. Any failure is swallowed
                    // so the rest of the order still loads.
                    if (orderValidity == "6") {
                        try {
                            orderValidityDateTime = lstCurrentListOrder.Items[intIndex].SubItems["ExpirationDateTime"].Text;
                            string[] dateTimeParts = orderValidityDateTime.Split(new string[] { "/" }, StringSplitOptions.None);
                            if (dateTimeParts.Length == 3) {
                                calcDate = new DateTime(Int32.Parse(dateTimeParts[2]), Int32.Parse(dateTimeParts[1]), Int32.Parse(dateTimeParts[0]));
                            }
                            dtpExpirationDate.Value = calcDate;

                        } catch { }
                    }
                    #endregion

                    #region Order Type
                    Decimal triggerPriceValue = 0;
                    string fixType = "";
                    if (lstCurrentListOrder.Items[intIndex].SubItems["FixType"].Text != "") {
                        fixType = lstCurrentListOrder.Items[intIndex].SubItems["FixType"].Text;
                        // FixType 3 selects price type index 2 and FixType 4 index 3. Both load
                        // the stop price as the trigger, and type 4 also loads the limit price; a
                        // stop price that fails to parse is skipped.
                        if (fixType == "3" || fixType == "4") {
                            if (fixType == "3") {
                                cboPriceType.SelectedIndex = 2;//SL
                            } else {
                                cboPriceType.SelectedIndex = 3;//SLLMT
                            }

                            try {
                                triggerPriceValue = decimal.Parse(lstCurrentListOrder.Items[intIndex].SubItems["StopPrice"].Text.Replace(",", ""));
                                cboTriggerPrice.Value = triggerPriceValue;

                                controlPriceDecimalPlaces(cboTriggerPrice);
                            } catch { }

                            if (fixType == "4") {
                                cboPrice.Value = decimal.Parse(lstCurrentListOrder.Items[intIndex].SubItems["Price"].Text.Replace(",", ""));

                                controlPriceDecimalPlaces(cboPrice);
                            }
                        } else if (fixType == "2") {
                            cboPrice.Value = decimal.Parse(lstCurrentListOrder.Items[intIndex].SubItems["Price"].Text.Replace(",", ""));

                            controlPriceDecimalPlaces(cboPrice);
                        }
                    }
                    #endregion

                    #region Fund Calcs
                    // Reset first so non-funded and sell orders leave UpdateCreditValue at 0.
                    UpdateCreditValue = 0;
                    if ((orderType.ToUpper().IndexOf("BUY") != -1) || (orderType.IndexOf("ش") != -1)) {
                        if (dataRow["IsFundedOrder"].ToString() == "Y") {
                            string price = dataRow["ShrPrc"].ToString();

                            decimal decPrice = decimal.Parse(price.Replace(",", ""));
                            // Commission is price × amount × the general rate, with a floor of 30:
                            // 10 × 1000 × 0.002 = 20 is raised to 30.
                            decimal decOrderCommission = decPrice * decimal.Parse(strAmount) * decimal.Parse(config.strComession);

                            if (decOrderCommission < 30) {
                                decOrderCommission = 30;
                            }

                            decimal decAmountWithComm = decPrice * decimal.Parse(strAmount) + decOrderCommission;
                            decimal decAvailaleCredit = decimal.Parse(txtAvCredit.Text);
                            decimal decDebt = decimal.Parse(txtDebt.Text);

                            UpdateFundRiskFeesType = dataRow["RiskFeesType"].ToString();
                            ExecutedSharesNumber = double.Parse(dataRow["ExeShrs"].ToString());
                            decimal decRemainingFees = decimal.Parse(dataRow["RemainingRiskFees"].ToString());
                            decimal decFund = decimal.Parse(dataRow["RemainingFund"].ToString());

                            // Value moved back into the balance = amount with commission +
                            // remaining risk fees − remaining fund, e.g. 10030 + 50 − 6000 = 4080.
                            decimal decTransferredValue = decAmountWithComm + decRemainingFees - decFund;

                            // The remaining fund is added back to available credit and taken off
                            // the debt, and is kept in UpdateCreditValue for later use by the
                            // form.
                            UpdateCreditValue = double.Parse(dataRow["RemainingFund"].ToString());

                            lblBalanceV.Text = (decimal.Parse(lblBalanceV.Text) + decTransferredValue).ToString("#,#0.00");
                            txtAvCredit.Text = (double.Parse(txtAvCredit.Text) + UpdateCreditValue).ToString("#,#0.00");
                            txtDebt.Text = (double.Parse(txtDebt.Text) - UpdateCreditValue).ToString("#,#0.00");
                        }
                    }
                    #endregion

                    #region Discloure Volume
                    object objDisclosedVolume = dataRow["DisclosedVolume"];
                    if (objDisclosedVolume != null) {
                        try {
                            // The disclosed volume must parse as an integer; otherwise the
                            // exception is swallowed and the box keeps its previous value.
                            discloseV.Value = (decimal)int.Parse(objDisclosedVolume.ToString());
                        } catch { }
                    }
                    #endregion
                    lblLimitDown.Visible = true;
                    lblLimitUp.Visible = true;

                    // Success is recorded before the panel is switched into update mode, so the
                    // return value is true once all loading steps above have run.
                    blnCheckOrdersCount = true;

                    // Update mode: the title gains the update label, and company and side are
                    // locked so only amount, price and validity can change.
                    pnlColored.Text = config.OutLangData("pnlColored") + " - " + config.OutLangData("Update");
                    pnlCompanies.Enabled = false;
                    cboSymbel.Enabled = false;
                    cboShare.Enabled = false;
                    rdoSell.Enabled = false;
                    rdoBuy.Enabled = false;
                    pnlColored.Enabled = true;
                    // Switches the panel layout when the orders panel is docked at the top.
                    if (pnlOrders.Dock == DockStyle.Top) {
                        ChangePnlView();
                    }

                    changeOrderType(false);
                    cboSharesAmount.Focus();
                    this.Update();
                    this.Refresh();
                }
            } catch (Exception exc) {
                MessageBox.Show(exc.Message + "\n\n" + exc.StackTrace);
            }

            return blnCheckOrdersCount;
        }

        /// <summary>
        /// Opens a portfolio window for the current NIN and name in the single-customer mode,
        /// passing the login date, colour label and balance label.
        /// </summary>
        private void lnkPortfolio_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
            frmPortfolio frmGetPortofolio = new frmPortfolio(config,
                                                        "NotMulty",
                                                        cboNinNum.Text,
                                                        cboName.Text,
                                                        _LOGIN_DATE,
                                                        lblColor.Text,
                                                        lblBalanceV.Text);
            frmGetPortofolio.Show();

        }

        /// <summary>
        /// Opens the portfolio window in the multiple-customer mode, with no NIN or name.
        /// </summary>
        private void lblFollowedCustomer_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
            frmPortfolio frmGetPortofolio = new frmPortfolio(config,
                "Multy",
                "",
                "",
                _LOGIN_DATE,
                lblColor.Text,
                lblBalanceV.Text);
            frmGetPortofolio.Show();

        }

        /// <summary>
        /// Same single-customer portfolio window as lnkPortfolio_LinkClicked.
        /// </summary>
        private void lnkPortfolio_LinkClicked_1(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
            frmPortfolio frmGetPortofolio = new frmPortfolio(config,
                                                        "NotMulty",
                                                        cboNinNum.Text, cboName.Text,
                                                        _LOGIN_DATE,
                                                        lblColor.Text,
                                                        lblBalanceV.Text);
            frmGetPortofolio.Show();

        }

        /// <summary>
        /// Same multiple-customer portfolio window as lblFollowedCustomer_LinkClicked.
        /// </summary>
        private void lblFollowedCustomer_LinkClicked_1(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {

            frmPortfolio frmGetPortofolio = new frmPortfolio(config,
                "Multy",
                "",
                "",
                _LOGIN_DATE,
                lblColor.Text,
                lblBalanceV.Text);
            frmGetPortofolio.Show();

        }

        /// <summary>
        /// Starts modifying an order: it needs exactly one selected row, loads it through
        /// funSelectOrder and stops if that rejects it. Errors are swallowed.
        /// </summary>
        private void menuItem22_Click_1(object sender, System.EventArgs e) {
            try {
                ListView lstCurrentListOrder;

                if (tabControl1.SelectedIndex == 0) {
                    lstCurrentListOrder = lstOrders;
                } else {
                    lstCurrentListOrder = lstOrdersByUser;
                }

                if (lstCurrentListOrder.SelectedIndices.Count != 1) {
                    System.Windows.Forms.MessageBox.Show(config.OutLangData("MSG5"));
                    return;
                }
                if (pnlOrder.Enabled == false || lstCurrentListOrder.Items.Count == 0)
                    return;

                if (lstCurrentListOrder.SelectedIndices.Count > 0) {
                    if (!funSelectOrder(lstCurrentListOrder.SelectedIndices[0]))
                        return;
                }

                // Re-locks the company combos and enables the entry panel after loading, then puts
                // focus on the amount box.
                cboSymbel.Enabled = false;
                cboShare.Enabled = false;
                pnlColored.Enabled = true;
                cboSharesAmount.Focus();
            } catch { }
        }

        /// <summary>
        /// Cancels the selected orders of the active tab. For one order, it first loads it through
        /// funSelectOrder so its checks and _SERIAL_NUMBER apply, then calls funCancelOrder. For
        /// several, it shows the multi-cancel dialog without loading any one order into the panel.
        /// Both paths end by refreshing the balance and refocusing the list.
        /// </summary>
        private void FunCancelOrder() {
            if (MONITOR_USER) {
                MessageBox.Show(config.OutLangData("MSG9"));
                return;
            }
            try {
                ListView lstCurrentListOrder;

                if (tabControl1.SelectedIndex == 0) {
                    lstCurrentListOrder = lstOrders;
                } else {
                    lstCurrentListOrder = lstOrdersByUser;
                }

                if (pnlOrder.Enabled == false || lstCurrentListOrder.Items.Count == 0) {
                    System.Windows.Forms.MessageBox.Show(config.OutLangData("MSG6"), config.OutLangData("MSG7"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // A single selection that funSelectOrder rejects stops the cancel here, after its
                // own message has been shown.
                if (lstCurrentListOrder.SelectedIndices.Count == 1 && !funSelectOrder(lstCurrentListOrder.SelectedIndices[0]))
                    return;

                if (lstCurrentListOrder.SelectedIndices.Count == 0) {
                    System.Windows.Forms.MessageBox.Show(config.OutLangData("MSG6"), config.OutLangData("MSG7"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                cboSymbel.Enabled = false;
                cboShare.Enabled = false;
                pnlColored.Enabled = true;

                if (!pnlOrder.Enabled)
                    return;
                if (lstCurrentListOrder.SelectedIndices.Count == 1)
                    funCancelOrder();
                else {
                    // Builds one SL_NO element per selected row, e.g. serials 101 and 205 give
                    // "<SL_NO>101</SL_NO><SL_NO>205</SL_NO>". The selected items go to the dialog
                    // with it.
                    ListViewItem[] lstCurrentListOrders = new ListViewItem[lstCurrentListOrder.SelectedItems.Count];
                    string strInstructions = "";
                    for (short i = 0; i < lstCurrentListOrder.SelectedItems.Count; i++) {
                        lstCurrentListOrders[i] = lstCurrentListOrder.SelectedItems[i];

                        strInstructions += "<SL_NO>";
                        // The serial cell is found through the Sl_No column's index, so it relies
                        // on column order matching sub-item order.
                        strInstructions += lstCurrentListOrder.SelectedItems[i].SubItems[lstCurrentListOrder.Columns["Sl_No"].Index].Text;
                        strInstructions += "</SL_NO>";
                    }

                    frmMultyCancelConfirm frmProceedOrders = new frmMultyCancelConfirm(config, _LOGIN_DATE, lstCurrentListOrders, strInstructions);
                    frmProceedOrders.ShowDialog();
                }

                // The balance is refreshed after either cancel path.
                funGetBalance();

                lstCurrentListOrder.Select();
            } catch { }
        }

        private void menuItem23_Click_1(object sender, System.EventArgs e) {
            FunCancelOrder();
        }

        /// <summary>
        /// Shows the status dialog for the one selected order. Each tab has its own column keys for
        /// serial number, type and symbol, and the caption is built from type and symbol.
        /// </summary>
        private void FunOrderStatus() {
            try {
                ListView lstCurrentListOrder;
                string strSl_No = "";
                string strType = "";
                string indexName = "";

                if (tabControl1.SelectedIndex == 0) {
                    lstCurrentListOrder = lstOrders;
                    strSl_No = "Sl_No";
                    strType = "Type";
                    indexName = "Symbol";
                } else {
                    lstCurrentListOrder = lstOrdersByUser;
                    strSl_No = "ordSLNO";
                    strType = "ordType";
                    indexName = "ordComp";
                }

                // No selection shows MSG8 and more than one shows MSG5; only exactly one row
                // continues.
                if (lstCurrentListOrder.SelectedIndices.Count < 1) {
                    System.Windows.Forms.MessageBox.Show(config.OutLangData("MSG8"), config.OutLangData("MSG7"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (lstCurrentListOrder.SelectedIndices.Count > 1) {
                    System.Windows.Forms.MessageBox.Show(config.OutLangData("MSG5"));
                    return;
                }

                if (lstCurrentListOrder.Items.Count == 0) {
                    System.Windows.Forms.MessageBox.Show(config.OutLangData("MSG8"), config.OutLangData("MSG7"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                getSharedOrders();

                if (lstCurrentListOrder.SelectedIndices.Count > 0) {
                    string strSerialNumber = lstCurrentListOrder.Items[
                        lstCurrentListOrder.SelectedIndices[0]
                        ].SubItems[lstCurrentListOrder.Columns[strSl_No].Index].Text;

                    // The caption starts with a space, then type, space, symbol, e.g. " Buy ABC".
                    string strComp = " ";

                    strComp += lstCurrentListOrder.Items[
                        lstCurrentListOrder.SelectedIndices[0]
                        ].SubItems[lstCurrentListOrder.Columns[strType].Index].Text;

                    strComp += " "
                        + lstCurrentListOrder.Items[
                        lstCurrentListOrder.SelectedIndices[0]
                        ].SubItems[lstCurrentListOrder.Columns[indexName].Index].Text;

                    frmOrderStatus frmOrderStatusObj = new frmOrderStatus(config
                        , strSerialNumber, _LOGIN_DATE, strComp);
                    frmOrderStatusObj.ShowDialog();
                }
            } catch { }
        }

        private void menuItem24_Click_1(object sender, System.EventArgs e) {
            FunOrderStatus();
        }

    }
}
