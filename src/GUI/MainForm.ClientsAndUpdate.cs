/*
 * Runs the order-update flow, client balance and funding lookups, client selection and panel setup
 * for the main trading form. funUpdateOrder checks permissions and fields, builds a confirmation
 * text, maps the price-type index to a server price type and limit, and sends the update through
 * clsOrders. On success it refreshes the balance, resets the order entry and reloads the single
 * client or client group. funGetBalance and funFundingParameters each post a hand-built XML
 * request to config.strURLOrder; funGetBalance ends by calling funFundingParameters, which sets
 * ClientCanHaveFund, read later by funUpdateOrder, getActualFunded and isClientCanHaveFund.
 * funSearchClient sets config.strCurrentNIN, which both lookups need, before calling
 * funGetBalance.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Management;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml;
using CoolSoft.UI;
using Dundas.Charting.WinControl;
using log4net;


using Garvevio.BAL;
using Garvevio.Common;
using Garvevio.Properties;
namespace Garvevio.GUI
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Monitor users and a config.strEnableUpdate of "False" both get the same MSG9 message.
		/// Otherwise the update proceeds only when funCheckFields accepts the symbol and an order
		/// serial number is set; if either check fails, nothing happens.
		/// </summary>
		private void funUpdateOrder()
		{
			if (MONITOR_USER)
			{
				MessageBox.Show(config.OutLangData("MSG9"));
			}
			else if (config.strEnableUpdate == "False")
			{
				MessageBox.Show(config.OutLangData("MSG9"));
			}
			else
			{
				try
				{
					if (funCheckFields(cboSymbel.Text) && _SERIAL_NUMBER != "")
					{
						string strOrderType = "";
						if (rdoSell.Checked)
						{
							strOrderType = config.OutLangData("UpdateOrder") + rdoSell.Text;
						}
						else
						{
							strOrderType = config.OutLangData("UpdateOrder") + rdoBuy.Text;
						}
						string lNoLimit;
						string strBestQuote;
						// Price type indexes 1 and 2 send best quote "-1" with no limit; other
						// indexes send the typed price. The switch further down reassigns lNoLimit
						// for indexes 0 to 3, but strBestQuote keeps the value chosen here.
						if (cboPriceType.SelectedIndex == 1 || cboPriceType.SelectedIndex == 2)
						{
							lNoLimit = "Y";
							strBestQuote = "-1";
						}
						else
						{
							lNoLimit = "N";
							strBestQuote = cboPrice.Text;
						}
						decimal dblBalance;
						decimal.TryParse(lblBalanceV.Text, out dblBalance);
						// lblBalanceV is parsed before the "-----" test below, so a placeholder
						// or blank balance counts as zero here.
						if (ClientCanHaveFund)
						{
							// For a fund-eligible client the available credit is added to the cash
							// balance, so a buy is checked against both; e.g. balance 1,000 and
							// credit 500 allow a total up to 1,500.
							dblBalance += decimal.Parse(txtAvCredit.Text);
						}
						// The funds check applies only when strCredit is "true", a real balance is
						// shown and the order is a buy, so sell updates skip it. Example: a total
						// of 1,600 against 1,500 shows MSG13 and sends nothing.
						if (config.strCredit == "true" && lblBalanceV.Text != "-----" && decimal.Parse(lblTotalPriceV.Text) > dblBalance && rdoBuy.Checked)
						{
							MessageBox.Show(config.OutLangData("MSG13"));
						}
						else
						{
							// Each confirmation entry is followed by a blank line. Indexes 1 and 2
							// show the market-price label instead of a number.
							string strBuySellMsg = config.OutLangData("OrderType") + " : " + strOrderType + "\n\n";
							strBuySellMsg = strBuySellMsg + config.OutLangData("Customer") + " : " + config.strCurrentNIN + "\n\n";
							strBuySellMsg = strBuySellMsg + config.OutLangData("Share") + " : " + cboShare.Text + "\n\n";
							strBuySellMsg = strBuySellMsg + config.OutLangData("ShareNO") + " : " + cboSharesAmount.Text.ToString() + "\n\n";
							if (cboPriceType.SelectedIndex == 1 || cboPriceType.SelectedIndex == 2)
							{
								strBuySellMsg = strBuySellMsg + config.OutLangData("SharePrice") + " : " + config.OutLangData("MarketPrice") + "\n\n";
							}
							else
							{
								strBuySellMsg = strBuySellMsg + config.OutLangData("SharePrice") + " : " + cboPrice.Text + "\n\n";
							}
							strBuySellMsg = strBuySellMsg + config.OutLangData("SharesPrice") + " : " + lblSharesPriceV.Text + "\n\n";
							// The trigger price is listed only for indexes above 1 with a positive
							// trigger, matching the cases where the switch below sends it as the
							// limit.
							if (cboPriceType.SelectedIndex > 1 && cboTriggerPrice.Value > 0m)
							{
								strBuySellMsg = strBuySellMsg + config.OutLangData("lblTriggerPrice") + ": " + cboTriggerPrice.Value.ToString() + "\n\n";
							}
							// Validity value "6" also shows the expiration date as dd-MM-yyyy.
							if (cbOrderValidity.SelectedValue.ToString() == "6")
							{
								strBuySellMsg = strBuySellMsg + config.OutLangData("ConfirmationMsgOrderValidty") + ": " + cbOrderValidity.Text + "  " + dtpExpirationDate.Value.ToString("dd-MM-yyyy") + "\n\n";
							}
							else
							{
								strBuySellMsg = strBuySellMsg + config.OutLangData("ConfirmationMsgOrderValidty") + ": " + cbOrderValidity.Text + "\n\n";
							}
							// A disclosure of zero shows the NODISCLOSURE label instead of a
							// number.
							strBuySellMsg = strBuySellMsg + config.OutLangData("ORDERDISCLOSURE") + ": " + ((!(discloseV.Value > 0m)) ? config.OutLangData("NODISCLOSURE") : discloseV.Value.ToString()) + "\n\n";
							strBuySellMsg = strBuySellMsg + config.OutLangData("Commission") + " : " + lblCommisionV.Text + "\n\n";
							strBuySellMsg = strBuySellMsg + config.OutLangData("TotalAmount") + " : " + lblTotalPriceV.Text + "\n\n";
							strBuySellMsg += config.OutLangData("MSG14");
							// The two dialogs differ only in alignment: language 2 uses default
							// alignment, and any other language adds RightAlign. Answering No ends
							// the update before anything is sent.
							if (config.CurrentLanguage == 2)
							{
								if (MessageBox.Show(strBuySellMsg, config.OutLangData("MSG15"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
								{
									return;
								}
							}
							else if (MessageBox.Show(strBuySellMsg, config.OutLangData("MSG15"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.No)
							{
								return;
							}
							string strOrderValidity = cbOrderValidity.SelectedValue.ToString();
							clsOrders objOrders = new clsOrders();
							string strError = "";
							try
							{
								string priceType = "2";
								string limitPrice = "0";
								// Maps the price-type index to the server's price type, limit
								// price and no-limit flag. Index 0 sends "2", and index 1 sends
								// "1" with no limit. Indexes 2 and 3 send "3" and "4" with the
								// trigger as limit only when the trigger is positive; otherwise
								// they fall back to "2" with limit "0". Example: index 3 with
								// trigger 12.5 sends "4", "12.5", "N". Any other index keeps the
								// defaults "2" and "0".
								switch (cboPriceType.SelectedIndex)
								{
								case 0:
									priceType = "2";
									limitPrice = "0";
									lNoLimit = "N";
									break;
								case 1:
									priceType = "1";
									limitPrice = "0";
									lNoLimit = "Y";
									break;
								case 2:
									if (cboTriggerPrice.Value > 0m)
									{
										priceType = "3";
										limitPrice = cboTriggerPrice.Value.ToString();
										lNoLimit = "Y";
									}
									else
									{
										priceType = "2";
										limitPrice = "0";
										lNoLimit = "N";
									}
									break;
								case 3:
									if (cboTriggerPrice.Value > 0m)
									{
										priceType = "4";
										limitPrice = cboTriggerPrice.Value.ToString();
										lNoLimit = "N";
									}
									else
									{
										priceType = "2";
										limitPrice = "0";
										lNoLimit = "N";
									}
									break;
								}
								// The quantity sent is the entered amount plus intExeShares, e.g.
								// 100 entered with 40 in intExeShares sends "140". The investor
								// type comes from the first row of the login response's
								// LogResponse table.
								strError = objOrders.UpdateOrder(config, config.MSG_UPDATE_ORDER, _SERIAL_NUMBER, (cboSharesAmount.Value + intExeShares).ToString(), strBestQuote, lNoLimit, config.strLoginID, config.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"].ToString(), config._VERSION_NUMBER, _LOGIN_DATE, strOrderValidity, dtpExpirationDate.Value, priceType, limitPrice, discloseV.Value.ToString());
							}
							catch (Exception ex)
							{
								// A lost connection is reported by message text, not by exception
								// type. Every failure ends the update here, so the success path
								// below does not run.
								if (ex.Message.ToUpper() == "CONNECTIONLOST")
								{
									MessageBox.Show(config.OutLangData("ConnectionLost"));
								}
								Logger.Error(ex.Message + Environment.NewLine + ex.StackTrace);
								return;
							}
							// A non-empty reply from UpdateOrder is shown as it is and leaves the
							// form untouched; only an empty string counts as success.
							if (strError != "")
							{
								MessageBox.Show(strError);
							}
							else
							{
								// After success the balance is reloaded and funNewOrder runs. A
								// multi-client selection is then restored through
								// funSearchMultyClient("false"), which skips the selection dialog;
								// otherwise the single client is searched again.
								funGetBalance();
								funNewOrder();
								if (config.strXMLSelectedNin != "")
								{
									funSearchMultyClient("false");
								}
								else
								{
									funSearchClient();
								}
							}
						}
					}
				}
				catch (Exception ex2)
				{
					// Failures outside the send, such as a label that cannot be parsed as a
					// decimal, are only logged and show no message.
					Logger.Error(ex2.Message + Environment.NewLine + ex2.StackTrace);
				}
			}
		}

		/// <summary>
		/// Returns at once when no client is current. Otherwise it concatenates the balance
		/// request: service code, client number, user, investor type, language, version, last-login
		/// date and session ID.
		/// </summary>
		private void funGetBalance()
		{
			try
			{
				if (config.strCurrentNIN == "")
				{
					return;
				}
				string strReq = "";
				string strRes = "";
				strReq += "<Request>";
				strReq += "<Srv>";
				strReq += config.MSG_BALANCE_REQUEST;
				strReq += "</Srv>";
				strReq += "<Message>";
				strReq += "<BRequest>";
				strReq += "<NIN>";
				strReq += config.strCurrentNIN;
				strReq += "</NIN>";
				strReq += "<UserId>";
				strReq += config.strLoginID;
				strReq += "</UserId>";
				strReq += "<UserType>";
				strReq += config.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"].ToString();
				strReq += "</UserType>";
				strReq += "<Lang>";
				// Language 2 sends LNG_ENGLISH, and any other value sends LNG_ARABIC.
				strReq = ((config.CurrentLanguage != 2) ? (strReq + config.LNG_ARABIC) : (strReq + config.LNG_ENGLISH));
				strReq += "</Lang>";
				strReq += "</BRequest>";
				strReq += "</Message>";
				strReq += "<Version>";
				strReq += config._VERSION_NUMBER;
				strReq += "</Version>";
				strReq += "<LstLogin>";
				strReq += _LOGIN_DATE;
				strReq += "</LstLogin>";
				strReq += "<SessionID>";
				strReq += config.g_loginResponse.Tables["LogResponse"].Rows[0]["SessionID"].ToString();
				strReq += "</SessionID>";
				strReq += "</Request>";
				strRes = config.HTTP.send(config.strURLOrder, strReq, clsHTTP.HTTPMethod.HTTP_POST, true);
				// A reply starting with a digit is not parsed, and the balance label keeps its
				// text. Otherwise the first Balance element's text is used when present; without
				// it, the whole reply is parsed as a number.
				if (!char.IsNumber(strRes, 0))
				{
					XmlDocument xmlDocument = new XmlDocument();
					// With no resolver, loading cannot fetch external resources referenced by the
					// reply.
					xmlDocument.XmlResolver = null;
					xmlDocument.LoadXml(strRes);
					if (xmlDocument.GetElementsByTagName("Balance").Count > 0)
					{
						XmlNode xmlNode = xmlDocument.GetElementsByTagName("Balance").Item(0);
						strRes = xmlNode.InnerText;
					}
					// Format example: 1234567.891 shows as "1,234,567.89", and 5 shows as "5.0".
					lblBalanceV.Text = double.Parse(strRes).ToString("###,###,###,##0.0#");
				}
				clsPortfolio objPortfolio = new clsPortfolio();
				// A portfolio failure is swallowed, so the label keeps its old text and the
				// funding lookup below still runs.
				try
				{
					lblPortfolioValue.Text = double.Parse(objPortfolio.getPrtfolioValue(config, config.strCurrentNIN, _LOGIN_DATE)).ToString("###,###,###,##0.0#");
				}
				catch
				{
				}
				// Funding parameters are reloaded after each balance read that gets this far,
				// recomputing ClientCanHaveFund.
				funFundingParameters();
			}
			catch (Exception ex)
			{
				Logger.Error(ex.Message + Environment.NewLine + ex.StackTrace);
			}
		}

		/// <summary>
		/// The funded amount is reported only for fund-eligible clients; others get "0.00".
		/// </summary>
		public string getActualFunded()
		{
			if (ClientCanHaveFund)
			{
				return lblActualFunded.Text;
			}
			return "0.00";
		}

		public bool isClientCanHaveFund()
		{
			return ClientCanHaveFund;
		}

		/// <summary>
		/// Requests funding parameters with ReqType FUND. CreditCompanyCode and UpdateSlNo are
		/// added only when a symbol or serial number is set, so the reply can carry share credit
		/// for that symbol and order.
		/// </summary>
		private void funFundingParameters()
		{
			try
			{
				if (config.strCurrentNIN == "")
				{
					return;
				}
				string strReq = "";
				string strXML = "";
				strReq += "<Request>";
				strReq += "<Srv>";
				strReq += config.MSG_GET_FUND_PARAMETERS;
				strReq += "</Srv>";
				strReq += "<Message>";
				strReq += "<BalDlsRequest>";
				strReq += "<NIN>";
				strReq += config.strCurrentNIN;
				strReq += "</NIN>";
				strReq += "<UserId>";
				strReq += config.strLoginID;
				strReq += "</UserId>";
				strReq += "<UserType>";
				strReq += config.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"].ToString();
				strReq += "</UserType>";
				strReq += "<Lang>";
				strReq = ((config.CurrentLanguage != 2) ? (strReq + config.LNG_ARABIC) : (strReq + config.LNG_ENGLISH));
				strReq += "</Lang>";
				strReq += "<ReqType>FUND</ReqType>";
				if (!string.IsNullOrEmpty(cboSymbel.Text))
				{
					strReq = strReq + "<CreditCompanyCode>" + cboSymbel.Text + "</CreditCompanyCode>";
				}
				if (!string.IsNullOrEmpty(_SERIAL_NUMBER))
				{
					strReq = strReq + "<UpdateSlNo>" + _SERIAL_NUMBER + "</UpdateSlNo>";
				}
				strReq += "</BalDlsRequest>";
				strReq += "</Message>";
				strReq += "<Version>";
				strReq += config._VERSION_NUMBER;
				strReq += "</Version>";
				strReq += "<LstLogin>";
				strReq += _LOGIN_DATE;
				strReq += "</LstLogin>";
				strReq += "<SessionID>";
				strReq += config.g_loginResponse.Tables["LogResponse"].Rows[0]["SessionID"].ToString();
				strReq += "</SessionID>";
				strReq += "</Request>";
				strXML = config.HTTP.send(config.strURLOrder, strReq, clsHTTP.HTTPMethod.HTTP_POST, true);
				if (!char.IsNumber(strXML, 0))
				{
					XmlDocument xmlDocument = new XmlDocument();
					xmlDocument.XmlResolver = null;
					xmlDocument.LoadXml(strXML);
					// These flags and balance fields are read from the first matching element
					// without a count check. If one is absent, the exception is logged, and
					// ClientCanHaveFund and the panels keep their previous state.
					bool isFundClient = xmlDocument.GetElementsByTagName("IsFundClient").Item(0).InnerText == "Y";
					bool isActiveFundClient = xmlDocument.GetElementsByTagName("IsActiveFundClient").Item(0).InnerText == "Y";
					bool isActive = xmlDocument.GetElementsByTagName("isActive").Item(0).InnerText == "Y";
					bool isOrdersEnabled = xmlDocument.GetElementsByTagName("IsOrdersEnabled").Item(0).InnerText == "Y";
					CollectedBalance = xmlDocument.GetElementsByTagName("CollectedBalance").Item(0).InnerText;
					UnCollectedBalance = xmlDocument.GetElementsByTagName("CashBalanceNotCollected").Item(0).InnerText;
					CreditRatio = xmlDocument.GetElementsByTagName("CreditRatio").Item(0).InnerText;
					BuyOrdersInMarket = xmlDocument.GetElementsByTagName("FundedAmountInMarket").Item(0).InnerText;
					// Funding controls show for a fund client whose fund status is active. The
					// per-share credit labels show only for buys.
					if (isFundClient && isActiveFundClient)
					{
						lblDebt.Visible = true;
						txtDebt.Visible = true;
						lblQR1.Visible = true;
						lblQR2.Visible = true;
						lblAvCredit.Visible = true;
						txtAvCredit.Visible = true;
						if (rdoBuy.Checked)
						{
							lblShareCredit.Visible = true;
							lblShareCreditTitle.Visible = true;
							lblSharesNo.Visible = true;
							lblSharesNoTitle.Visible = true;
						}
						else
						{
							lblSharesNoTitle.Visible = false;
							lblShareCreditTitle.Visible = false;
							lblShareCredit.Visible = false;
							lblSharesNo.Visible = false;
						}
						try
						{
							if (xmlDocument.GetElementsByTagName("ShareAvCredit").Count > 0)
							{
								string innerText = xmlDocument.GetElementsByTagName("ShareAvCredit").Item(0).InnerText;
								string innerText2 = xmlDocument.GetElementsByTagName("CompanyCode").Item(0).InnerText;
								// Share credit is written only when the reply's CompanyCode equals
								// the selected symbol. With no symbol the share labels hide; a
								// different code leaves them as set above.
								if (!string.IsNullOrEmpty(cboSymbel.Text) && innerText2 == cboSymbel.Text)
								{
									lblShareCredit.Text = double.Parse(innerText).ToString("###,##0.00");
								}
								else if (string.IsNullOrEmpty(cboSymbel.Text))
								{
									lblSharesNo.Visible = false;
									lblShareCredit.Visible = false;
									lblSharesNoTitle.Visible = false;
									lblShareCreditTitle.Visible = false;
								}
							}
							else
							{
								lblSharesNo.Visible = false;
								lblShareCredit.Visible = false;
								lblSharesNoTitle.Visible = false;
								lblShareCreditTitle.Visible = false;
							}
						}
						catch
						{
							// Any failure while reading share credit shows "0.00", and the rest of
							// the funding values are still read.
							lblShareCredit.Text = "0.00";
						}
						// UpdateCreditValue is added to available credit and subtracted from debt;
						// e.g. credit 10,000, debt 4,000 and UpdateCreditValue 500 show 10,500.00
						// and 3,500.00.
						txtAvCredit.Text = (double.Parse(xmlDocument.GetElementsByTagName("FundAvailableCredit").Item(0).InnerText) + UpdateCreditValue).ToString("###,###,###,##0.00");
						txtDebt.Text = (double.Parse(xmlDocument.GetElementsByTagName("FundDebt").Item(0).InnerText) - UpdateCreditValue).ToString("###,###,###,##0.00");
						lblActualFunded.Text = double.Parse(xmlDocument.GetElementsByTagName("ActualFunded").Item(0).InnerText).ToString("###,##0.00");
						FundRiskFeesType = xmlDocument.GetElementsByTagName("RiskFeesType").Item(0).InnerText;
						FundRiskFees = double.Parse(xmlDocument.GetElementsByTagName("RiskFeesValue").Item(0).InnerText);
						lnkFundInfo.Visible = true;
					}
					else
					{
						lblDebt.Visible = false;
						txtDebt.Visible = false;
						lblQR1.Visible = false;
						lblQR2.Visible = false;
						lblAvCredit.Visible = false;
						txtAvCredit.Visible = false;
						txtAvCredit.Text = "0.00";
						txtDebt.Text = "0.00";
						lblShareCredit.Visible = false;
						lblShareCreditTitle.Visible = false;
						lblSharesNo.Visible = false;
						lblSharesNoTitle.Visible = false;
						lnkFundInfo.Visible = false;
					}
					// Eligibility needs all four flags, so a fund client with orders disabled
					// still sees the funding panels while ClientCanHaveFund is false.
					if (isFundClient && isActiveFundClient && isActive && isOrdersEnabled)
					{
						ClientCanHaveFund = true;
					}
					else
					{
						ClientCanHaveFund = false;
					}
				}
			}
			catch (Exception ex)
			{
				Logger.Error(ex.Message + Environment.NewLine + ex.StackTrace);
			}
		}

		/// <summary>
		/// The name is stored even when no client is selected; with no selection the method returns
		/// before the client number changes. Otherwise the client number and name are set, plus the
		/// English name in language 2, and the balance is read before the labels and orders grid
		/// are filled.
		/// </summary>
		private void funSearchClient()
		{
			try
			{
				int selectedIndex = cboNinNum.SelectedIndex;
				config.strCurrentNINName = cboName.Text;
				if (selectedIndex <= -1)
				{
					return;
				}
				config.strCurrentNIN = cboNinNum.Text;
				config.strCurrentNINName = cboName.Text;
				if (config.CurrentLanguage == 2)
				{
					config.strCurrentNINNameEnglish = cboName.Text;
				}
				funGetBalance();
				lblClientNameVV.Text = config.strCurrentNINName;
				lblNinV.Text = config.strCurrentNIN;
				lblNameV.Text = config.strCurrentNINName;
				funFillOrdersDgd();
			}
			catch (Exception ex)
			{
				Logger.Error(ex.Message + Environment.NewLine + ex.StackTrace);
			}
		}

		/// <summary>
		/// Blocked for monitor users. "true" opens the selection dialog first, and an empty
		/// selection afterwards leaves the form unchanged. The selection strings are runs of NIN
		/// and NAME elements turned into ";"-separated lists, so
		/// "&lt;NIN&gt;1&lt;/NIN&gt;&lt;NIN&gt;2&lt;/NIN&gt;" becomes "1;2;".
		/// </summary>
		private void funSearchMultyClient(string showForm)
		{
			if (MONITOR_USER)
			{
				MessageBox.Show(config.OutLangData("MSG9"));
				return;
			}
			try
			{
				if (showForm == "true")
				{
					new frmMultyNinsNew(config).ShowDialog();
				}
				if (config.strXMLSelectedNin == "")
				{
					return;
				}
				changeOrderType(true);
				GetCMDF = "true";
				pnlColored.Enabled = true;
				setListGroupingNins(true);
				string NINxml = config.strXMLSelectedNin.Replace("<NIN>", "");
				NINxml = NINxml.Replace("</NIN>", ";");
				string NAMExml = config.strXMLSelectedName.Replace("<NAME>", "");
				NAMExml = NAMExml.Replace("</NAME>", ";");
				lstSelectedNins.Items.Clear();
				// The Length - 1 bound drops the empty part after the final ";"; "1;2;" splits
				// into three parts, so two entries are added. Entry i pairs the i-th number with
				// the i-th name.
				for (short i = 0; i < NINxml.Split(';').Length - 1; i = (short)(i + 1))
				{
					lstSelectedNins.Items.Add(NINxml.Split(';')[i] + "," + NAMExml.Split(';')[i]);
				}
				// Selects the first symbol and share, then recomputes prices for the group order.
				cboSymbel.SelectedIndex = 0;
				cboShare.SelectedIndex = 0;
				funCalculateOrderPrices();
				rdoSell.Focus();
			}
			catch (Exception ex)
			{
				Logger.Error(ex.Message + Environment.NewLine + ex.StackTrace);
			}
		}

		/// <summary>
		/// Column 1 gets valuesWidth and column 2 gets qarWidth, which differs from the parameter
		/// order. Column 4 is left unchanged.
		/// </summary>
		private void setUserInfoColsWidth(float titleWidth, float qarWidth, float lstWidth, float lastWidth, float valuesWidth)
		{
			grpUserInfo.ColumnStyles[0].Width = titleWidth;
			grpUserInfo.ColumnStyles[1].Width = valuesWidth;
			grpUserInfo.ColumnStyles[2].Width = qarWidth;
			grpUserInfo.ColumnStyles[3].Width = lstWidth;
			grpUserInfo.ColumnStyles[5].Width = lastWidth;
		}

		/// <summary>
		/// Clears order entry back to price type 0 and empty values. The symbol index is set to -1
		/// both before and after its text is cleared. Client balance and name labels are cleared
		/// only when the tab control has no pages.
		/// </summary>
		private void funSetOrderPanel()
		{
			try
			{
				pnlColored.BackColor = Color.FromArgb(233, 233, 233);
				cboPriceType.SelectedIndex = 0;
				chkBuyAllBalance.Checked = false;
				cboSymbel.SelectedIndex = -1;
				cboShare.Text = "";
				cboSymbel.Text = "";
				cboSymbel.SelectedIndex = -1;
				lblLimitDown.Text = "";
				lblLimitUp.Text = "";
				lblLimitDown.Visible = false;
				lblLimitUp.Visible = false;
				cboSharesAmount.Value = 0m;
				cboPrice.Value = 0m;
				cboTriggerPrice.Value = 0m;
				lblSharesPriceV.Text = "";
				lblCommisionV.Text = "";
				lblTotalPriceV.Text = "";
				rdoBuy.Enabled = true;
				rdoSell.Enabled = true;
				if (tabControl1.TabPages.Count < 1)
				{
					lblClientNameVV.Text = "";
					lblBalanceV.Text = "";
					lblPortfolioValue.Text = "";
					setListGroupingNins(false);
				}
			}
			catch (Exception ex)
			{
				Logger.Error(ex.Message + Environment.NewLine + ex.StackTrace);
			}
		}

		/// <summary>
		/// Fills the customer combos first, which also searches the first client. It then adjusts
		/// controls by the investor type from the login response, compared in lower case; an
		/// unmatched type skips the switch and runs only the common steps after it.
		/// </summary>
		private void funSetCustomerSearchPanel()
		{
			try
			{
				funFillCustomerCombos();
				string strInvestorType = config.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"].ToString();
				switch (strInvestorType.ToLower())
				{
				case "investor":
					// With strChkPsword "false" the investor keeps the customer info panel.
					// Otherwise that panel is hidden and the user info group doubled in width.
					// Mobile and NIN then come from the first Accounts row, and each combo selects
					// its first entry.
					if (config.strChkPsword.ToLower() == "false")
					{
						lblCustomerName.Visible = false;
						lblClientNameVV.Visible = false;
						lblFollowedCustomer.Visible = false;
						btnMultyOrder.Visible = false;
						lblUpdate.Visible = false;
						grpUserInfo.Visible = true;
						if (tabControl1.TabPages.Count > 1)
						{
							// When there is more than one tab, the second tab page is disposed.
							tabControl1.TabPages[1].Dispose();
						}
						mnuRelogin.Visible = true;
					}
					else
					{
						lblFollowedCustomer.Visible = false;
						btnMultyOrder.Visible = false;
						lblUpdate.Visible = false;
						pnlCustomerInfo.Visible = false;
						grpUserInfo.Visible = true;
						grpUserInfo.Width *= 2;
						if (tabControl1.TabPages.Count > 1)
						{
							tabControl1.TabPages[1].Dispose();
						}
						btnChangeUser.Visible = false;
						setAgentNinsVisible(visible: false);
						lblMob.Text = config.g_loginResponse.Tables["Accounts"].Rows[0]["Mobile"].ToString();
						lblNin.Text = config.g_loginResponse.Tables["Accounts"].Rows[0]["NIN"].ToString();
						mnuRelogin.Visible = true;
						cboNinNum.SelectedIndex = 0;
						cboName.SelectedIndex = 0;
						cboPhone.SelectedIndex = 0;
					}
					break;
				case "broker":
					Text = config.OutLangData("frmMain_Broker");
					lnkPortfolio.Visible = false;
					lblCustomerName.Visible = false;
					lblClientNameVV.Visible = false;
					btnChangeUser.Visible = false;
					setAgentNinsVisible(visible: true);
					break;
				case "credit_broker":
					Text = config.OutLangData("frmMain_Broker");
					lnkPortfolio.Visible = false;
					lblCustomerName.Visible = false;
					lblClientNameVV.Visible = false;
					tlbOperationalStat.Visible = true;
					tlbOpStmntSeparator.Visible = true;
					mnuOperatiionalStmnt.Visible = true;
					btnChangeUser.Visible = false;
					setAgentNinsVisible(visible: true);
					tlbBills.Visible = true;
					tlbBillsSeparator.Visible = true;
					break;
				case "multi_investor":
					lnkPortfolio.Visible = false;
					lblCustomerName.Visible = false;
					lblClientNameVV.Visible = false;
					btnChangeUser.Visible = false;
					setAgentNinsVisible(visible: true);
					break;
				case "monitor_broker":
					lnkPortfolio.Visible = false;
					lblCustomerName.Visible = false;
					lblClientNameVV.Visible = false;
					tlbOperationalStat.Visible = true;
					tlbOpStmntSeparator.Visible = true;
					mnuOperatiionalStmnt.Visible = true;
					btnChangeUser.Visible = false;
					setAgentNinsVisible(visible: true);
					btnSearch.Enabled = false;
					pnlColored.Enabled = false;
					// MONITOR_USER makes funUpdateOrder and funSearchMultyClient show MSG9 instead
					// of acting.
					MONITOR_USER = true;
					break;
				}
				// These steps run after every investor type, including unmatched ones.
				lblNameV.Visible = false;
				lblMob.Visible = false;
				lblNin.Visible = false;
				btnSearch.Enabled = true;
			}
			catch (Exception ex)
			{
				Logger.Error(ex.Message + Environment.NewLine + ex.StackTrace);
			}
		}

		/// <summary>
		/// Showing the client combos sets column 1 to 0 and column 2 to 100; hiding them splits the
		/// two columns at 50 each.
		/// </summary>
		private void setAgentNinsVisible(bool visible)
		{
			cboNinNum.Visible = visible;
			cboName.Visible = visible;
			cboPhone.Visible = visible;
			float column1Width = 50f;
			float column2Width = 50f;
			if (visible)
			{
				column1Width = 0f;
				column2Width = 100f;
			}
			pnlCustomerInfo.ColumnStyles[2].Width = column2Width;
			pnlCustomerInfo.ColumnStyles[1].Width = column1Width;
		}

		/// <summary>
		/// All three combos bind to the same Accounts table, so they share one binding position and
		/// move together to the same row, each with the client number as value. Language 2 displays
		/// Name_Eng, and other languages display Name. funSearchClient runs even when there are no
		/// accounts.
		/// </summary>
		private void funFillCustomerCombos()
		{
			try
			{
				if (config.g_loginResponse.Tables["Accounts"].Rows.Count > 0)
				{
					cboNinNum.DataSource = config.g_loginResponse.Tables["Accounts"];
					cboNinNum.DisplayMember = "NIN";
					cboNinNum.ValueMember = "NIN";
					if (cboNinNum.Items.Count > 0)
					{
						cboNinNum.SelectedIndex = 0;
					}
					cboName.DataSource = config.g_loginResponse.Tables["Accounts"];
					cboName.DisplayMember = ((config.CurrentLanguage != 2) ? "Name" : "Name_Eng");
					cboName.ValueMember = "NIN";
					cboPhone.DataSource = config.g_loginResponse.Tables["Accounts"];
					cboPhone.DisplayMember = "Mobile";
					cboPhone.ValueMember = "NIN";
				}
				funSearchClient();
			}
			catch (Exception ex)
			{
				Logger.Error(ex.Message + Environment.NewLine + ex.StackTrace);
			}
		}

		/// <summary>
		/// Companies whose CodeType is not SHRS step by 0.01. SHRS companies, an unknown company
		/// and no selected symbol all go through applyPriceValueChangedForShares.
		/// </summary>
		private void priceValueChanged()
		{
			try
			{
				if (cboSymbel.SelectedValue != null)
				{
					DataRow companyRow = getCompanyRow(cboSymbel.SelectedValue.ToString());
					if (companyRow != null)
					{
						if (companyRow["CodeType"].ToString() != "SHRS")
						{
							decimal increment = decimal.Parse("0.01");
							cboPrice.Increment = increment;
						}
						else
						{
							applyPriceValueChangedForShares();
						}
					}
					else
					{
						applyPriceValueChangedForShares();
					}
				}
				else
				{
					applyPriceValueChangedForShares();
				}
			}
			catch (Exception ex)
			{
				Logger.Error(ex.Message + Environment.NewLine + ex.StackTrace);
			}
		}

		/// <summary>
		/// Sets the step before a price change and does nothing without a symbol. Non-SHRS
		/// companies always step by 0.01. For SHRS the step comes from isPriceTwoDecimalPlaces with
		/// TICKUP, while the decimal places come from the same test with UP. Without a matching
		/// company row only the step is set.
		/// </summary>
		private void beforePriceIncrement(NumericUpDownEx source)
		{
			if (cboSymbel.SelectedValue == null)
			{
				return;
			}
			decimal value = source.Value;
			DataRow companyRow = getCompanyRow(cboSymbel.SelectedValue.ToString());
			if (companyRow != null)
			{
				if (companyRow["CodeType"].ToString() != "SHRS")
				{
					source.Increment = 0.01m;
					return;
				}
				if (isPriceTwoDecimalPlaces(value, PriceTickDirection.TICKUP))
				{
					source.Increment = 0.01m;
				}
				else
				{
					source.Increment = 0.001m;
				}
				if (isPriceTwoDecimalPlaces(value, PriceTickDirection.UP))
				{
					source.DecimalPlaces = 2;
				}
				else
				{
					source.DecimalPlaces = 3;
				}
			}
			else if (isPriceTwoDecimalPlaces(value, PriceTickDirection.UP))
			{
				source.Increment = 0.01m;
			}
			else
			{
				source.Increment = 0.001m;
			}
		}
	}
}
