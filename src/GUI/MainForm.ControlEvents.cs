using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Management;
using Garvevio.Common;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Linq;
using CoolSoft.UI;
using CrystalDecisions.Windows.Forms;

namespace Garvevio.GUI
{
	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region Control Events

		private void cboName_KeyUp(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					return;
				}

				int i;
				string containsString = null;
				string findString;
				bool goodString = false;

				if (this.cboName.Text != "") //skip in case it's empty
				{
					//in order to keep the user possibility to navigate and delete text - ignore certain keys
					if (e.KeyCode == Keys.Back)
					{
						// Backspace drops the last character of the text as well; the search
						// below then runs on what is left.
						cboName.Text = this.cboName.Text.Substring(0, this.cboName.Text.Length - 1);
					}
					if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.PageUp || e.KeyCode == Keys.PageDown || e.KeyCode == Keys.Home || e.KeyCode == Keys.End)
					{
						return;
					}
					// The list of selected order serial numbers is reset on every key that reaches
					// the search.
					config.ordersSLNO = new List<string>();
					// Loops until a match is found: each miss drops the last character of the
					// text, and a text of one character or none ends by selecting item 0, so the
					// loop always ends.
					do
					{
						findString = cboName.Text;
						//use find string to return the zero based index of the selected item
						i = this.cboName.FindString(findString);
						//if no match was found - try a smaller string until something is found
						if (i > -1)
						{
							containsString = this.cboName.Items[i].ToString(); //if i >-1 then store the complete item string
							this.cboName.SelectedIndex = i;
							//set the selection start to the strings end, as the user would have typed it
							this.cboName.SelectionStart = findString.Length;
							// The selection length is the full item length and the start is past
							// the typed prefix, so the selection runs to the end of the text.
							this.cboName.SelectionLength = containsString.Length;
							goodString = true;
						}
						// Don't work with Arabic Data
						else if (findString.Length == 1 || findString.Length == 0)
						{
							// With one character or none left and still no match, the first item
							// is selected and all of its text highlighted.
							cboName.SelectedIndex = 0;
							cboName.SelectionStart = 0;
							this.cboName.SelectionLength = cboName.Text.Length;
							goodString = true;
						}
						else
						{
							this.cboName.SelectionStart = findString.Length - 1;
							this.cboName.SelectionLength = findString.Length - 1;

							// On a miss the last character is removed, so the search narrows
							// to a shorter prefix of the typed text.
							cboName.Text = this.cboName.Text.Substring(0, this.cboName.Text.Length - 1);
						}
					}
					while ( !goodString);
				}
			}
			catch(Exception)
			{
				//invalid data
			}
		}

		private void btnChangeUser_Click(object sender, EventArgs e)
		{
			try
			{
				Hide();
				//Give the opportunity to change User without reopning the program
				LoginNoPass();
				Show();
			}
			catch (Exception)
			{
				//invalid data
			}
		}


		private void lnkWebsite_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// If QuotesURL is missing or blank, a built-in site is used; the language suffix is
			// added directly, so the setting has to end with the separator the site expects.
			string webSite= ConfigurationSettings.AppSettings["QuotesURL"];
			if (webSite == null || webSite.Trim() == ""){
				webSite = "http://www.brokerage.example";
			}

			// Language 2 opens the English page; any other value opens the Arabic page.
			// Without a browser to open it, Process.Start throws; the click then does nothing.
			try
			{
			if(config.CurrentLanguage==2)
				System.Diagnostics.Process.Start(webSite+"en");
			else
				System.Diagnostics.Process.Start(webSite+"ar");
			}
			catch (Exception ex) { Logger.Error(ex.Message); }
		}

		private void lnkWebsite_MouseEnter(object sender, System.EventArgs e)
		{
			this.lnkWebsite.BackColor=Color.Silver;
		}

		private void lnkWebsite_MouseLeave(object sender, System.EventArgs e)
		{
			this.lnkWebsite.BackColor=Color.Transparent;
		}

		private void pictureBox1_Click(object sender, System.EventArgs e)
		{
			try
			{
			if(config.CurrentLanguage==2)
				System.Diagnostics.Process.Start("http://www.brokerage.example/default_En.aspx");
			else
			    System.Diagnostics.Process.Start("http://www.brokerage.example/default.aspx");
			}
			catch (Exception ex) { Logger.Error(ex.Message); }
		}

		private void chkBtnTwoClrs_Click(object sender, System.EventArgs e)
		{
			if (chkBtnTwoClrs.Checked)
				chkBtnThreeClrs.Checked = false;
			handlePriceColorClicked();
		}

		private void chkBtnThreeClrs_Click(object sender, System.EventArgs e)
		{
			if (chkBtnThreeClrs.Checked)
				chkBtnTwoClrs.Checked = false;
			handlePriceColorClicked();
		}

		/// <summary>
		/// Search by ownership number
		/// </summary>
		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			search();
		}

		/// <summary>
		/// Cancel Order
		/// </summary>
		private void btnCancelOrder_Click(object sender, System.EventArgs e)
		{
			FunCancelOrder();
		}

		private void FunCancelOrder()
		{
			
		if (MONITOR_USER)
		{

				MessageBox.Show(config.OutLangData("MSG9"));
				return;

		}
			try
			{
				dgvOrder OrderRow;

				int iTabControlIndex = tabControl1.SelectedIndex;
				int lstOrdersRowsNum = 0, lstOrdersSelectedRowsNum = 0;

				if (iTabControlIndex == 0)
				{
					lstOrdersRowsNum = lstOrders.Rows.Count;
					lstOrdersSelectedRowsNum = lstOrders.SelectedRows.Count;
				}
				else
				{
					lstOrdersRowsNum = lstOrdersByUser.Rows.Count;
					lstOrdersSelectedRowsNum = lstOrdersByUser.SelectedRows.Count;
				}

				// Exactly one selected row is required; zero or several rows both show the same
				// warning and stop here.
				if (lstOrdersRowsNum == 0 || lstOrdersSelectedRowsNum != 1)
				{
					MessageBox.Show(config.OutLangData("MSG6"),
						config.OutLangData("MSG7"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				// This check never triggers, because zero selected rows already returned above.
				if (lstOrdersSelectedRowsNum == 0)
				{
					MessageBox.Show(config.OutLangData("MSG6"),
						config.OutLangData("MSG7"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				// The order selected in the active tab's grid is loaded into the form; a false
				// result stops the cancel.
				if (!funSelectOrder((iTabControlIndex == 0 ? lstOrders : lstOrdersByUser).SelectedRows[0].Index)) return;

				//This line add to prevent user from change company after select order.
				cboSymbel.Enabled = false;
				cboShare.Enabled = false;
				// The flag is set just before it is tested, so the check that follows never
				// returns.
				pnlOrderEnabled = true;

				if (pnlOrderEnabled==false)
					return;

				// Always true at this point, because the check above allows exactly one selected
				// row; the branch for several rows is never reached.
				if (lstOrdersSelectedRowsNum == 1)   // one Order is selected
					{

					funCancelOrder();

						}else    // more than one Order is selected
					{
                        List<dgvOrder> dgvOrders = new List<dgvOrder>();
						string strOrderSLNOs = "";
						for (short i = 0; i < lstOrdersByUser.SelectedRows.Count; i++)
						{
							OrderRow = (dgvOrder)lstOrders.SelectedRows[i].DataBoundItem;
							dgvOrders.Add(OrderRow);

							strOrderSLNOs += "<SL_NO>";
							strOrderSLNOs += OrderRow.SL_NO;
							strOrderSLNOs += "</SL_NO>";
						}

						frmMultyCancelConfirmNew frm = new frmMultyCancelConfirmNew(config, _LOGIN_DATE, dgvOrders, strOrderSLNOs);
						frm.ShowDialog();
					}

				// The balance is refreshed after both the single and the multiple cancel paths.
				funGetBalance();

			}
			catch (Exception)
			{
				//invalid input data may cause an exception - ignore it
			}
		}

		private void funCancelOrder()
		{
			// The cancel setting is compared as the exact string "False"; any other value,
			// including other casing, allows the cancel.
			if (config.strEnableCancel == "False")
			{

				MessageBox.Show(config.OutLangData("MSG9"));
				return;

			}
			try
			{
				string strCOnfirmParameter = config.OutLangData("OrderType") + ": " + config.OutLangData("CancelOrder") + "\n\n";
				strCOnfirmParameter += config.OutLangData("Customer") + " : " + config.strCurrentNIN + "\n\n";
				strCOnfirmParameter += config.OutLangData("Share") + " : " + cboShare.Text + "\n\n";
				strCOnfirmParameter += config.OutLangData("ShareNO") + " : " + cboSharesAmount.Text + "\n\n";
				// Price types 1 and 2 are shown as the market price in the confirmation; the other
				// types show the entered price.
				if (Convert.ToInt16(cboPriceType.SelectedIndex) == 1 || Convert.ToInt16(cboPriceType.SelectedIndex) == 2)
					strCOnfirmParameter += config.OutLangData("SharePrice") + " : " + config.OutLangData("MarketPrice") + "\n\n";
				else
					strCOnfirmParameter += config.OutLangData("SharePrice") + " : " + cboPrice.Text + "\n\n";
				strCOnfirmParameter += config.OutLangData("MSG14");
				if (config.CurrentLanguage == 2)
				{
					// In language 2 the confirmation is shown only when no multiple-client
					// selection exists; with a selection, the cancel goes ahead without asking.
					if(config.strXMLSelectedNin == "")
					if (MessageBox.Show(strCOnfirmParameter, config.OutLangData("MSG14"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
					{
						if (rdoBuy.Checked)
							rdoBuy.Focus();
						else
							rdoSell.Focus();
						return;
					}
				}
				else
				if (MessageBox.Show(strCOnfirmParameter, config.OutLangData("CancelOrder") + "." + config.OutLangData("MSG16"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.No)
				{
					if (rdoBuy.Checked)
						rdoBuy.Focus();
					else
						rdoSell.Focus();
					return;
				}

				//invoke Bl layer
				Garvevio.BAL.clsOrders objOrder = new Garvevio.BAL.clsOrders();
				string returnValue = "";
				try
				{
					// If the call throws a connection-lost error, returnValue stays empty and the
					// code below takes the success path, refreshing the form as if the cancel worked.
					returnValue = objOrder.CancelOrder(config, config.MSG_CANCEL_ORDER, _SERIAL_NUMBER, config.strLoginID, config._VERSION_NUMBER, _LOGIN_DATE);
				}
				catch (Exception ex)
				{
					// A connection-lost message is reported here; any other exception's message is
					// kept as the error to show below.
					if ( ex.Message.ToUpper() == "CONNECTIONLOST")
					{
						MessageBox.Show(config.OutLangData("ConnectionLost"));
					}
					else
					{
						returnValue = ex.Message;
					}
				}

				// An empty return value means success; any other text is the error to show.
				if (returnValue != "")
				{
					MessageBox.Show(returnValue);
				}
				else
				{
					//Update the Balance in the Main form
					funGetBalance();
					funNewOrder();
					// After a cancel, the client list is refreshed in the same mode it was opened
					// in: multiple clients or a single client.
					if(config.strXMLSelectedNin!="")
						funSearchMultyClient("false");
					else
						funSearchClient();
				}

			}
			catch (Exception)
			{
				//invalid input data may cause an exception - ignore it
			}

		}

		private void btnSearch_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			search();

		}

		private void btnMultyOrder_Click(object sender, System.EventArgs e)
		{
			funSearchMultyClient("true");
		}

		private void lblFollowedCustomer_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			frmPortfolioNew frm = new frmPortfolioNew(config, "Multy", this.cboNinNum.Text, this.cboName.Text,_LOGIN_DATE, this.lblColor.Text, this.lblBalanceV.Text);
			frm.ShowDialog();
		}

		private void lnkPortfolio_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			frmPortfolioNew frm = new frmPortfolioNew(config, "NotMulty", config.strCurrentNIN, config.CurrentLanguage == 1 ? config.strCurrentNINName : config.strCurrentNINName, _LOGIN_DATE, this.lblColor.Text, this.lblBalanceV.Text);


			frm.ShowDialog();
		}

		private void lnkFundInfo_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// UpdateCreditValue is turned to a string and parsed back, so a value that does not
			// parse throws here; this handler has no catch.
			frmFundInfoNew frm = new frmFundInfoNew(config, this.cboName.Text, decimal.Parse(UpdateCreditValue.ToString()), this.cboSymbel.Text, _SERIAL_NUMBER, _LOGIN_DATE);
			frm.ShowDialog();
		}

		private void lnkChangePsw_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			frmChangePasswordNew frm = new frmChangePasswordNew(config, _LOGIN_DATE);
			frm.ShowDialog();
		}

		/// <summary>
		/// For selecting Quotes from the display list
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lstMarketOrderBuy_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{

			if (e.Clicks == 2)
			{
				try
				{
					ListView lv  = (ListView)sender;
					//read the price of the selected quote (Buy or Sell)

					cboPrice.Value = decimal.Parse(lv.SelectedItems[0].SubItems[1].Text);
				}
				catch (Exception)
				{
					//invalid input data may cause an exception - ignore it
				}
			}
		}

		private void rdoSell_CheckedChanged(object sender, System.EventArgs e)
		{
			changeOrderType(true);
		}

		private void rdoBuy_CheckedChanged(object sender, System.EventArgs e)
		{
			changeOrderType(true);
		}

		private void rdoSell_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if( e.KeyCode == Keys.Return )
			{
				cboSymbel.Focus();
				cboSymbel.Select();
			}
		}

		private void rdoBuy_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if( e.KeyCode == Keys.Return )
			{
				cboSymbel.Focus();
				cboSymbel.Select();
			}
		}

		private void cboSymbel_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Enter copies the symbol's value to the share combo so that both point to the
					// same company before the focus moves to the amount.
					if( this.cboSymbel.SelectedValue != null)
					this.cboShare.SelectedValue = this.cboSymbel.SelectedValue;
					cboSharesAmount.Focus();
					cboSharesAmount.Select(0,
						cboSharesAmount.Value.ToString().Length);
					return;
				}

				int i;
				string containsString="";
				string findString;
				bool goodString = false;

				if (this.cboSymbel.Text != "") //skip in case it's empty
				{
					//in order to keep the user possibility to navigate and delete text - ignore certain keys
					if (e.KeyCode == Keys.Back)
					{
						cboSymbel.Text = this.cboSymbel.Text.Substring(0, this.cboSymbel.Text.Length - 1);
					}
					if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.PageUp || e.KeyCode == Keys.PageDown || e.KeyCode == Keys.Home || e.KeyCode == Keys.End)
					{
						return;
					}
					do
					{
						findString = cboSymbel.Text;

						//use find string to return the zero based index of the selected item
						i = this.cboSymbel.FindString(findString);

						//if no match was found - try a smaller string until something is found
						if (i > -1)
						{
							containsString = this.cboSymbel.Items[i].ToString(); //if i >-1 then store the complete item string
							// Symbol items are DataRowView rows; column 0 is put into the text,
							// and that text can differ from what ToString returned for the item.
							DataRowView dr = (DataRowView)this.cboSymbel.Items[i];
							this.cboSymbel.Text = dr[0].ToString();
							//set the selection start to the strings end, as the user would have typed it
							this.cboSymbel.SelectionStart = findString.Length;
							this.cboSymbel.SelectionLength = containsString.Length;
							goodString = true;
						}
						// Don't work with Arabic Data
						else
						if (findString.Length == 1 || findString.Length == 0)
						{
							cboSymbel.SelectedIndex = 0;
							cboSymbel.SelectionStart = 0;
							this.cboSymbel.SelectionLength = cboSymbel.Text.Length;
							goodString = true;
						}
						else
						{
							this.cboSymbel.SelectionStart = findString.Length - 1;
							this.cboSymbel.SelectionLength = findString.Length - 1;

							cboSymbel.Text = this.cboSymbel.Text.Substring(0, this.cboSymbel.Text.Length - 1);
						}
					}
					while (goodString == false);
				}
			}
			catch (Exception)
			{
				//invalid input data may cause an exception - ignore it
			}
		}

		private void cboSymbel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if( this.cboSymbel.SelectedValue == null)
					return;
				errorProvider1.Dispose();

				// The company setup below runs only when GetCMDF is "true", in any casing.
				if (GetCMDF.ToLower() == "true")
				{
				this.config.strCurrentCompany = cboSymbel.SelectedValue.ToString();
				this.cboShare.SelectedIndex = cboSymbel.SelectedIndex;
				this.cboPriceType.SelectedIndex = 0;
				fillLables(cboSymbel.Text);


                DataRow dtr = getCompanyRow(cboSymbel.SelectedValue.ToString());
                //disable "all balance" in case of non-shares company
                if (dtr != null)
                {
                    // Companies that are not "SHRS" get day validity only, no "all balance"
                    // button, and the accrued value is shown.
                    if (dtr["CodeType"].ToString() != "SHRS")
                    {
                        btnButAllAmount.Visible = false;
                        cbOrderValidity.SelectedIndex = 0;
                        cbOrderValidity.Enabled = false;
                        dtpExpirationDate.Visible = false;
                        lblAccruedValue.Visible = true;
                        lblAccruedValueV.Visible = true;
                        lblAllBalance.Visible = false;
                    }
                    else
                    {
                        cbOrderValidity.Enabled = true;

                        lblAccruedValueV.Visible = false;
                        lblAccruedValue.Visible = false;

                        // "All balance" applies only to buy orders of share companies.
                        if(rdoBuy.Checked)
                        {
                            btnButAllAmount.Visible = true;
                            lblAllBalance.Visible = true;
                        }
                        else
                        {
                            btnButAllAmount.Visible = false;
                            lblAllBalance.Visible = false;
                        }

                    }

                }
                else
                {
                    // When the company has no row, it is treated as a share company and "all
                    // balance" is shown on either side.
                    cbOrderValidity.Enabled = true;

                    lblAccruedValueV.Visible = false;
                    lblAccruedValue.Visible = false;
                    btnButAllAmount.Visible = true;
                    lblAllBalance.Visible = true;
                }

				funCalculateOrderPrices();

				lblLimitDown.Visible = true;
				lblLimitUp.Visible = true;
				}
			}
			catch (Exception)
			{
				//invalid input data may cause an exception - ignore it
			}
		}

		private void cboSymbel_TextChanged(object sender, System.EventArgs e)
		{
			//make sure both combo's are identical
			if (cboSymbel.SelectedIndex < cboShare.Items.Count) cboShare.SelectedIndex = cboSymbel.SelectedIndex;
		}

		private void cboShare_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//avoid what might be an annoying error message while working with empty quotes listView
			errorProvider1.Dispose();
		}

		private void cboShare_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					cboSharesAmount.Focus();
					cboSharesAmount.Select(0,cboSharesAmount.Value.ToString().Length);
					return;
				}
				int i;
				string containsString;
				string findString;
				bool goodString = false;

				if (this.cboShare.Text != "") //skip in case it's empty
				{
					//in order to keep the user possibility to navigate and delete text - ignore certain keys
					if (e.KeyCode == Keys.Back)
					{
						cboShare.Text = this.cboShare.Text.Substring(0, this.cboShare.Text.Length - 1);
					}
					if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.PageUp || e.KeyCode == Keys.PageDown || e.KeyCode == Keys.Home || e.KeyCode == Keys.End)
					{
						return;
					}
					do
					{
						findString = cboShare.Text;

						//use find string to return the zero based index of the selected item
						i = this.cboShare.FindString(findString);

						//if no match was found - try a smaller string until something is found
						if (i > -1)
						{
							containsString = this.cboShare.Items[i].ToString(); //if i >-1 then store the complete item string
							this.cboShare.SelectedIndex = i;
							//set the selection start to the strings end, as the user would have typed it
							this.cboShare.SelectionStart = findString.Length;
							this.cboShare.SelectionLength = containsString.Length;
							goodString = true;
						}
						// Don't work with Arabic Data
						else
						if (findString.Length == 1 || findString.Length == 0)
						{
							cboShare.SelectedIndex = 0;
							cboShare.SelectionStart = 0;
							this.cboShare.SelectionLength = cboShare.Text.Length;
							goodString = true;
						}
						else
						{
							this.cboShare.SelectionStart = findString.Length - 1;
							this.cboShare.SelectionLength = findString.Length - 1;

							cboShare.Text = this.cboShare.Text.Substring(0, this.cboShare.Text.Length - 1);
						}
					}
					while (goodString == false);
				}
			}
			catch (Exception)
			{
				//invalid input data may cause an exception - ignore it
			}
		}

		private void cboSharesAmount_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
						cboPriceType.Focus();
						return;
				}
				else
				{
					funCalculateOrderPrices();
				}
			}
			catch (Exception)
			{
				//invalid input data may cause an exception - ignore it
			}
		}

		private void cboSharesAmount_Leave(object sender, System.EventArgs e)
		{
			funCalculateOrderPrices();
		}

		private void cboSharesAmount_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Parsing as long makes the recalculation run only for whole amounts; a fractional
				// value throws and is ignored.
				long.Parse(cboSharesAmount.Value.ToString());
				funCalculateOrderPrices();

			}
			catch (Exception)
			{
			}
		}

		private void cboPriceType_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			executeStopPriceLeave = true;
			if (e.KeyCode == Keys.Return)
			{
				// as "Market price" is selected and you pressed the key return
				// you need to set the focus to "Send"
				// but "Limit" and "Stop" you should set the focus into the text Box
				switch( cboPriceType.SelectedIndex )
				{
					case 0:			//LIMIT
						this.cboPrice.Focus();
						this.cboPrice.Select(0,
							this.cboPrice.Value.ToString().Length);
						break;
					case 1:			// MARKT
						this.btnSend.Focus();
						break;
					case 2:			//STOP
						this.cboTriggerPrice.Focus();
						this.cboTriggerPrice.Select(0,
							this.cboTriggerPrice.Value.ToString().Length);
						break;
					case 3:			//STOP LIMIT
						this.cboTriggerPrice.Focus();
						this.cboTriggerPrice.Select(0,
							this.cboTriggerPrice.Value.ToString().Length);
						break;
				}
			}
		}

		private void cboPriceType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (cboSymbel.SelectedValue == null) return;

            DataRow dtr = getCompanyRow(cboSymbel.SelectedValue.ToString());

            switch(this.cboPriceType.SelectedIndex )
			{
                case 0:			//"Limit" - Validate by ticket size, The account balance
                    lblTriggerPrice.Visible = false;
                    cboTriggerPrice.Visible = false;
                    this.cboPrice.Enabled			 = true;
                    this.rdoGTC.Enabled				 = true;
                    // Changing to limit or stop limit resets the price to 0, so a price entered
                    // earlier is not kept.
                    this.cboPrice.Value = 0;
                    if (dtr != null)
                    {
                        // Validity is unlocked again only for share companies; for other companies
                        // it stays as it was.
                        if (dtr["CodeType"].ToString() == "SHRS")
                        {
                            cbOrderValidity.Enabled = true;
                        }
                    }
                    break;
                case 1:			//"Market price" - Validate  The account balance - update the order permitted, Hold day only
                    lblTriggerPrice.Visible = false;
                    cboTriggerPrice.Visible = false;
                    this.cboPrice.Enabled			 = false;
                    this.rdoGTC.Enabled				 = false;
                    // A market order is day-only: validity goes back to the first entry and is
                    // locked.
                    cbOrderValidity.SelectedIndex = 0;
                    cbOrderValidity.Enabled = false;
                    break;
                case 2:			//"Stop"
                    lblTriggerPrice.Visible = true;
                    cboTriggerPrice.Visible = true;
                    this.cboPrice.Enabled = false;
                    this.rdoGTC.Enabled = true;
                    if (dtr != null)
                    {
                        if (dtr["CodeType"].ToString() == "SHRS")
                        {
                            cbOrderValidity.Enabled = true;
                        }
                    }
                    break;
                case 3:			//"Stop Limit" -  Validate by ticket size, The account balance
                    lblTriggerPrice.Visible	 = true;
                    cboTriggerPrice.Visible	 = true;
                    this.cboPrice.Enabled			 = true;
                    this.rdoGTC.Enabled				 = true;
                    this.cboPrice.Value = 0;
                    if (dtr != null)
                    {
                        if (dtr["CodeType"].ToString() == "SHRS")
                        {
                            cbOrderValidity.Enabled = true;
                        }
                    }
                    break;
            }
			funCalculateOrderPrices();
		}

		private void priceKeyUp(KeyEventArgs e)
		{
			int iIndex = cboPriceType.SelectedIndex;

			if (e.KeyCode == Keys.Return)
			{
				return;
			}
			else if (e.KeyCode == Keys.F10)
			{
				saveOrder();
				return;
			}
			else if (e.KeyCode == Keys.F2)
			{
				search();
				return;
			}
			else
			{
				// Key codes 48–57 are the top-row digits and 96–105 the keypad digits.
				if ( ((int)e.KeyCode>=48 && (int)e.KeyCode<=57) || ((int)e.KeyCode>=96 && (int)e.KeyCode<=105)){
					// The fraction check is skipped while text is selected, because typing then
					// replaces the selection instead of adding a digit.
					if (cboPrice.SelectionLength == 0){
						// get "." index
						string enteredPrice  = cboPrice.Text;
						if (enteredPrice.IndexOf(".") >= 0){
							// get fraction length
							int fractionLength = enteredPrice.Substring(enteredPrice.IndexOf(".") + 1).Length;

							// This is meant to only restrict entering price values greater than or equal (x.xx) while allowing to
							// delete a part (a) or change to entirely different integer part (b).
							// a) 1.23 -> 1.2
							// b) 1.23 -> 2.2
							ExpressionEvalResult evalResult = checkPriceFractionLength(enteredPrice);
							// Once the fraction already has as many digits as the tick size
							// allows, further digits are blocked; e.g. with a limit of 2, "1.23"
							// plus another digit is refused.
							if (fractionLength >= int.Parse(evalResult.EvaluationResult)){
								// exceeded decimal values allowed for this ticket size
								numPriceDecimalInputExceeded = true;
								e.Handled = true;
							}
						}
					}

					funCalculateOrderPrices();
				}

			}
		}


		private void cboTriggerPrice_BeforeValueIncrement(object sender, System.ComponentModel.CancelEventArgs e)
		{
			beforePriceIncrement( cboTriggerPrice );
		}


		private void cboTriggerPrice_BeforeValueDecrement(object sender, System.ComponentModel.CancelEventArgs e)
		{
			beforePriceDecrement( cboTriggerPrice );
		}

		private void cboTriggerPrice_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
            if (e.KeyCode == Keys.Return)
			{
                // For a stop order Enter goes to priceKeyUp, which returns at once on Enter; other
                // types move the focus to the limit price.
                if (cboPriceType.SelectedIndex == 2)
                {
                    priceKeyUp(e);
                }
                else
                {
                    this.cboPrice.Focus();
                    this.cboPrice.Select(0,
                        this.cboPrice.Value.ToString().Length);
                }
				return;
			}
		}

		private void cboTriggerPrice_Leave(object sender, System.EventArgs e)
		{
			stopPriceLeave();
		}

		private void cboTriggerPrice_ValueChanged(object sender, System.EventArgs e)
		{
			stopPriceValueChanged();
		}

		private void cboPrice_BeforeValueDecrement(object sender, System.ComponentModel.CancelEventArgs e)
		{
			beforePriceDecrement( cboPrice );
		}




		private void cboPrice_BeforeValueIncrement(object sender, System.ComponentModel.CancelEventArgs e)
		{
			beforePriceIncrement( cboPrice );
		}

		private void priceObjectKeyDown(NumericUpDownEx priceObj, KeyEventArgs e)
		{
			// Cleared on every key-down so that only the current key can set it; KeyPress reads it
			// next.
			numPriceDecimalInputExceeded = false;

			// Key value 76 is L, 68 is D, 38 is the up arrow and 40 the down arrow; the arrows
			// step by the tick size in place of the control's own step.
			if( e.KeyValue == 76 )	//'L' Key Get The Limit Up
			{
				try
				{
					// 'L' always writes to cboPrice, not to priceObj, unlike 'D' just below.
					cboPrice.Value = decimal.Parse(lblLimitUp.Text);
					funCalculateOrderPrices();
				}
				catch (Exception )
				{
				}
				return;
			}
			else if( e.KeyValue == 68 )	//'D' Key Get The Limit Down
			{
				try
				{
					priceObj.Value = decimal.Parse(lblLimitDown.Text);
					funCalculateOrderPrices();
				}
				catch (Exception )
				{
				}
				return;
			}
			else if(e.KeyValue == 38)	// Arrow Key Up
			{
				executePriceTickUp( priceObj );
				return;
			}
			else if(e.KeyValue == 40)	// Arrow Key down
			{
				executePriceTickDown( priceObj );
				return;
			}
           if ((((int)e.KeyCode >= 48 && (int)e.KeyCode <= 57) ||
                    ((int)e.KeyCode >= 96 && (int)e.KeyCode <= 105)))
            {
                if (priceObj.SelectionLength == 0){
					// get "." index
					string enteredPrice  = priceObj.Text;
					if (enteredPrice.IndexOf(".") >= 0){
						// get fraction length
						int fractionLength = enteredPrice.Substring(enteredPrice.IndexOf(".") + 1).Length;

						// This is meant to only restriect entering price values greater than or equal (x.xx) while allowing to
						// delete a part (a) or change to entirely different integer part (b).
						// a) 1.23 -> 1.2
						// b) 1.23 -> 2.2
						ExpressionEvalResult evalResult = checkPriceFractionLength(enteredPrice);
						if (fractionLength >= int.Parse(evalResult.EvaluationResult)){
							// exceeded decimal values allowed for this ticket size
							numPriceDecimalInputExceeded = true;
						}
					}
				}
            }

			funCalculateOrderPrices();
		}

		private void numActivationPriceKeyDown(KeyEventArgs e)
		{
			numActvPriceDecimalPointsExceeded = false;

			if( e.KeyValue == 76 )	//'L' Key Get The Limit Up
			{
				try
				{
					cboTriggerPrice.Value = decimal.Parse(lblLimitUp.Text);
					funCalculateOrderPrices();
				}
				catch (Exception )
				{
				}
				return;
			}
			else if( e.KeyValue == 68 )	//'D' Key Get The Limit Down
			{
				try
				{
					cboTriggerPrice.Value = decimal.Parse(lblLimitDown.Text);
					funCalculateOrderPrices();
				}
				catch (Exception )
				{
				}
				return;
			}
			else if(e.KeyValue == 38)	// Arrow Key Up
			{
				executePriceTickUp( cboTriggerPrice );
				return;
			}
			else if(e.KeyValue == 40)	// Arrow Key down
			{
				executePriceTickDown( cboTriggerPrice );
				return;
			}
            if ((((int)e.KeyCode >= 48 && (int)e.KeyCode <= 57) ||
                    ((int)e.KeyCode >= 96 && (int)e.KeyCode <= 105)))
            {
                if (cboTriggerPrice.SelectionLength == 0){
					// get "." index
					string enteredPrice  = cboTriggerPrice.Text;
					if (enteredPrice.IndexOf(".") >= 0){
						// get fraction length
						int fractionLength = enteredPrice.Substring(enteredPrice.IndexOf(".") + 1).Length;

						// This is meant to only restriect entering price values greater than or equal (x.xx) while allowing to
						// delete a part (a) or change to entirely different integer part (b).
						// a) 1.23 -> 1.2
						// b) 1.23 -> 2.2
						ExpressionEvalResult evalResult = checkPriceFractionLength(enteredPrice);
						if (fractionLength >= int.Parse(evalResult.EvaluationResult)){
							// exceeded decimal values allowed for this ticket size
							numActvPriceDecimalPointsExceeded = true;
						}
					}
				}
            }

			funCalculateOrderPrices();
		}

		private void cboPrice_KeyDown(object sender, KeyEventArgs e)
		{
			priceObjectKeyDown( cboPrice, e );
		}

		private void cboPrice_KeyPress(object sender, KeyPressEventArgs e)
		{
			char decimalSign = '.';
			// A second decimal point is refused.
			if( e.KeyChar == decimalSign && cboPrice.Text.IndexOf(".") >= 0 ){
				e.Handled = true;
			}

			// Set by the key-down handler, so the KeyPress that follows the same key drops the
			// character.
			if( numPriceDecimalInputExceeded ){
				e.Handled = true;
			}
		}

		private void cboPrice_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			priceKeyUp( e );
		}

		private void cboPrice_Leave(object sender, System.EventArgs e)
		{
			priceLeave();
		}

		private void stopPriceLeave()
		{
			// executeStopPriceLeave is set by the price-type key-up handler; before that, leaving
			// the trigger field does no checking.
			if ( ! executeStopPriceLeave )
				return;

			//Check That Activation Price is between Limit Up and Limit Down
			string limitUp = lblLimitUp.Text;
			string limitDown = lblLimitDown.Text;

			//Skip the Market and Stop price types
			if(limitUp !="" && limitDown !="" && cboPriceType.SelectedIndex != 1 && cboPriceType.SelectedIndex != 2)
			{
				// The limits are parsed only when their first character is a digit; a label that
				// does not start with a digit skips that bound.
				if(char.IsNumber(limitUp,0))
				if(cboTriggerPrice.Value >decimal.Parse(limitUp))
				{
                    DataRow dr = getCompanyRow(cboSymbel.Text);
                    if (dr != null)
                    {
                        string marketNoLimit = dr["NoLimit"].ToString();
                        Logger.Debug("Company:" + cboSymbel.Text + ", marketNoLimit=" + marketNoLimit);
                        // Above the upper limit is refused only when the company's NoLimit value
                        // is "N" or the company has no row; any other NoLimit value allows it.
                        if (marketNoLimit == "N")
                        {
                            MessageBox.Show(config.OutLangData("MSG26"));
                            return;
                        }
                    }
                    else
                    {
                        Logger.Debug("Company:" + cboSymbel.Text + " is null");
                        MessageBox.Show(config.OutLangData("MSG26"));
                        return;
                    }
				}
				if(char.IsNumber(limitDown,0))
				if(cboTriggerPrice.Value <decimal.Parse(limitDown))
				{
					MessageBox.Show(config.OutLangData("MSG26"));
					return;
				}

				// This repeats the checks above and parses the labels without the digit test, so a
				// label that is not numeric throws here.
				if( cboTriggerPrice.Value >decimal.Parse(limitUp) || cboTriggerPrice.Value < decimal.Parse(limitDown))
				{
					if (cboTriggerPrice.Value > decimal.Parse(limitUp))
					{
                        DataRow dr = getCompanyRow(cboSymbel.Text);
                        if (dr != null)
                        {
                            string marketNoLimit = dr["NoLimit"].ToString();
                            Logger.Debug("Company:" + cboSymbel.Text + ", marketNoLimit=" + marketNoLimit);
                            if (marketNoLimit == "N")
                            {
                                MessageBox.Show(config.OutLangData("MSG26"));
                                return;
                            }
                        }
                        else
                        {
                            Logger.Debug("Company:" + cboSymbel.Text + " is null");
                            MessageBox.Show(config.OutLangData("MSG26"));
                            return;
                        }
					}
					else
						MessageBox.Show(config.OutLangData("MSG26"));
					return;
				}
			}

			// Rounding and recalculation happen only when no check failed; every refusal returns
			// before this point, leaving the value unrounded.
			DoRoundingThePrice( cboTriggerPrice );
			funCalculateOrderPrices();
		}
		#endregion Control Events
	}
}
