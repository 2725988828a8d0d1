/*
 * Refreshes the trading screen for one company code. fillLables asks clsCompanies to load details
 * into the shared config.g_Companies DataSet, reads row 0 of its CMPDetails and MarketData tables,
 * and writes the values into the market summary labels, the market-status indicator and the
 * lstSharesInfo favourites list. favList holds company codes in the same order as the rows of
 * lstSharesInfo, so an index in one is the same index in the other; a known code updates its row
 * in place, and an unknown one is appended, with the bottom row dropped once five rows exist. When
 * the code is config.strCurrentCompany, it also fills the price-limit labels, calls
 * calculateShareCredit, loads market depth into four lists with average and total rows, and then
 * empties the depth tables. fillLables is marked Synchronized, so calls on one form instance run
 * one at a time, and it also locks lstSharesInfo and grpMarketDepth around those updates.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Data.Common;
using System.Globalization;
using System.Xml.Serialization;
using log4net;
using static Garvevio.GUI.MainForm;
namespace Garvevio
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// اظهار بيانات الشركة
        /// </summary>
        /// <param name="strCompanyCode"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        private void fillLables(string strCompanyCode)
        {
            // Decides whether the market-depth block at the end runs. It is true only when the
            // code matches config.strCurrentCompany with ordinal string equality, so "abc" and
            // "ABC" count as different companies.
            bool isCurrentCompany;
            try
            {
                // Only the exact empty string stops here. A null code is not equal to "", so it
                // goes on to the comparison and the detail fetch.
                if ((strCompanyCode == ""))
                {
                    return;
                }

                if ((config.strCurrentCompany == strCompanyCode))
                {
                    isCurrentCompany = true;
                }
                else
                {
                    isCurrentCompany = false;
                }

                // The same clsCompanies instance is reused in the depth block to call
                // getMarketDepth. Both calls write into config.g_Companies rather than returning
                // data, and every later read goes through that DataSet.
                Garvevio.BAL.clsCompanies objCompanies = new Garvevio.BAL.clsCompanies();

                try
                {
                    // A failed detail fetch is logged and ends this refresh, so nothing below
                    // reads details that may belong to an earlier company.
                    objCompanies.getCompaniesDetails(config, strCompanyCode, true);
                }
                catch (Exception ex)
                {
                    // The message and stack trace are joined with CRLF into one log entry. No
                    // message box is shown for this failure, unlike the three blocks below.
                    Logger.Error(ex.Message + "\r\n" + ex.StackTrace);
                    return;
                }

                // Every display value starts as an empty string. If CMPDetails has no rows, block
                // 1 is skipped and block 2 still runs with these defaults: empty prices become "0"
                // through the ternaries there, and favFound stays false, so a new row is appended.
                string limitUp = "";
                string limitDown = "";
                bool favFound = false;
                // Row position of this company in both favList and lstSharesInfo. It stays 0
                // unless the favourite lookup at the end of block 1 or the append in block 2 sets
                // it, and block 3 selects the row at this index.
                short favFoundIndex = 0;

                string changeValue = "";
                string changePerc = "";
                string higPrice = "";
                string lowPrice = "";
                string colCode = "";
                string bestAskPrice = "";
                string bestaAskQty = "";
                string colPrice = "";
                string totVol = "";
                string lastPrice = "";
                string marketStatus = "";
                string changePerSign = "";
                string changePerValue = "";
                string sucessfullOrdersNum = "";
                string totalOrdersValue = "";
                string marketIndicator = "";
                string totalNumbeOfShares = "";
                // Left null when CMPDetails is empty. In that case the name cell of a new row gets
                // null text, and the update path compares cell 8 against null.
                string companyexpectedname = null;

                Font shareCompFont = new Font("Arial", (float)8.5, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));

                // Block 2 applies this colour to a cell whose text did not change on this refresh.
                // Cells that did change keep whatever back colour they already had.
                Color lastPriceBackColor = Color.Black;
                try
                {
                    // Block 1 reads only row 0 of CMPDetails and MarketData. Any extra rows are
                    // ignored, and a CMPDetails table with zero rows skips the whole block.
                    if ((config.g_Companies.Tables["CMPDetails"].Rows.Count > 0))
                    {
                        // Any NoLimit value other than "n" (case-insensitive) replaces a limit of
                        // exactly "0" with the localized NoLimit text. For example, NoLimit "Y"
                        // with LimmitUp "0" shows that text, while NoLimit "N" keeps "0" as it is.
                        string noLimmit = config.g_Companies.Tables["CMPDetails"].Rows[0]["NoLimit"].ToString();
                        limitUp = config.g_Companies.Tables["CMPDetails"].Rows[0]["LimmitUp"].ToString();
                        limitDown = config.g_Companies.Tables["CMPDetails"].Rows[0]["LimmitDown"].ToString();

                        //شركة جديدة بدون حد سعري
                        if (noLimmit.ToLower() != "n")
                        {
                            // This is an exact string test, so a stored value such as "0.00" is
                            // not "0" and is shown as it stands.
                            if (limitUp == "0")
                            {
                                limitUp = config.OutLangData("NoLimit");
                            }

                            if (limitDown == "0")
                            {
                                limitDown = config.OutLangData("NoLimit");
                            }
                        }

                        // Both change fields are kept as raw text here. The update path in block 2
                        // later runs changeValue through decimal.Parse, so an empty or non-numeric
                        // changeValue throws there.
                        changeValue = config.g_Companies.Tables["CMPDetails"].Rows[0]["ChangeValue"].ToString();
                        changePerc = config.g_Companies.Tables["CMPDetails"].Rows[0]["ChangePerc"].ToString();

                        // Each price uses the same pattern: decimal.Parse under the current
                        // culture, then reformatting with favPriceDecimalFormat. If parsing
                        // throws, for example on an empty cell, the catch keeps the raw cell text
                        // instead, so "" stays "".
                        try
                        {
                            decimal tmpHight = decimal.Parse(config.g_Companies.Tables["CMPDetails"].Rows[0]["HighPrice"].ToString());
                            higPrice = tmpHight.ToString(favPriceDecimalFormat);
                        }
                        catch
                        {
                            higPrice = config.g_Companies.Tables["CMPDetails"].Rows[0]["HighPrice"].ToString();
                        }


                        try
                        {
                            decimal tmpLow = decimal.Parse(config.g_Companies.Tables["CMPDetails"].Rows[0]["LowPrice"].ToString());
                            lowPrice = tmpLow.ToString(favPriceDecimalFormat);
                        }
                        catch
                        {
                            lowPrice = config.g_Companies.Tables["CMPDetails"].Rows[0]["LowPrice"].ToString();
                        }
                        // This is a direction marker. Block 2 only checks whether it contains "-"
                        // or "+" to pick the row colour, and any other text gets the equal colour.
                        colCode = config.g_Companies.Tables["CMPDetails"].Rows[0]["COLOR"].ToString();

                        try
                        {
                            decimal tmpAskPrc = decimal.Parse(config.g_Companies.Tables["CMPDetails"].Rows[0]["AskPrc"].ToString());
                            bestAskPrice = tmpAskPrc.ToString(favPriceDecimalFormat);
                        }
                        catch
                        {
                            bestAskPrice = config.g_Companies.Tables["CMPDetails"].Rows[0]["AskPrc"].ToString();
                        }

                        // The BPrc column is formatted as a price into bestaAskQty. That value
                        // fills cell 6 of the favourites row, next to bestAskPrice in cell 7.
                        try
                        {
                            decimal tmpAskPrice = decimal.Parse(config.g_Companies.Tables["CMPDetails"].Rows[0]["BPrc"].ToString());
                            bestaAskQty = tmpAskPrice.ToString(favPriceDecimalFormat);
                        }
                        catch
                        {
                            bestaAskQty = config.g_Companies.Tables["CMPDetails"].Rows[0]["BPrc"].ToString();
                        }

                        try
                        {
                            decimal tmpClosePrc = decimal.Parse(config.g_Companies.Tables["CMPDetails"].Rows[0]["CloPrc"].ToString());
                            colPrice = tmpClosePrc.ToString(favPriceDecimalFormat);
                        }
                        catch
                        {
                            colPrice = config.g_Companies.Tables["CMPDetails"].Rows[0]["CloPrc"].ToString();
                        }


                        // Total volume is not parsed or formatted. It goes into cell 1 exactly as
                        // stored.
                        totVol = config.g_Companies.Tables["CMPDetails"].Rows[0]["TotVol"].ToString();

                        // If formatting fails, the raw text kept here is parsed again with
                        // decimal.Parse in block 2. A non-numeric last trade therefore throws
                        // there and ends block 2 through its catch.
                        try
                        {
                            decimal tmp = decimal.Parse(config.g_Companies.Tables["CMPDetails"].Rows[0]["LstTrd"].ToString());
                            lastPrice = tmp.ToString(favPriceDecimalFormat);
                        }
                        catch
                        {
                            lastPrice = config.g_Companies.Tables["CMPDetails"].Rows[0]["LstTrd"].ToString();
                        }
                        // مؤشر السوق

                        // اغلاق/تمهيدي/مفتوح

                        marketStatus = config.g_Companies.Tables["MarketData"].Rows[0]["MarState"].ToString();

                        // MarketData row 0 is read without a row-count check. An empty MarketData
                        // table throws, and the rest of block 1 is skipped, including the
                        // favourite lookup at its end.
                        changePerSign = config.g_Companies.Tables["MarketData"].Rows[0]["ChangePercSign"].ToString();

                        changePerValue = config.g_Companies.Tables["MarketData"].Rows[0]["ChangePerc"].ToString();

                        sucessfullOrdersNum = config.g_Companies.Tables["MarketData"].Rows[0]["SucessOrdersNum"].ToString();

                        totalOrdersValue = config.g_Companies.Tables["MarketData"].Rows[0]["TotalMarketAmount"].ToString();

                        marketIndicator = config.g_Companies.Tables["MarketData"].Rows[0]["MarketIndicator"].ToString();

                        totalNumbeOfShares = config.g_Companies.Tables["MarketData"].Rows[0]["SharesNumber"].ToString();

                        //********************   البيانات المفتوحة ************************
                        //         ********** نسبة التغير ***********
                        this.lblChanePerV.Text = changePerValue;

                        // نسبة التغير اشارة
                        this.lblChangePerSignV.Text = changePerSign;

                        // set DownBasket background color
                        // حمراء
                        if ((changePerSign == "-"))
                        {
                            // ColorTranslator.FromHtml turns the colour strings in
                            // ActivePriceColors into Colors. "-" gives the down colour, "+" the up
                            // colour, and any other sign, including empty, gives the equal colour.
                            this.lblChangePerSignV.ForeColor = System.Drawing.ColorTranslator.FromHtml(ActivePriceColors.TickDirectionDown);
                        }
                        // خضراء
                        else if ((changePerSign == "+"))
                        {
                            this.lblChangePerSignV.ForeColor = System.Drawing.ColorTranslator.FromHtml(ActivePriceColors.TickDirectionUp);
                        }
                        // زرقاء
                        else
                        {
                            this.lblChangePerSignV.ForeColor = System.Drawing.ColorTranslator.FromHtml(ActivePriceColors.TickDirectionEqual);
                        }

                        // قيمة التداولات
                        System.Globalization.NumberFormatInfo numberFormat = new System.Globalization.CultureInfo("en-US", false).NumberFormat;
                        // The pattern groups thousands and has no decimals, so a fraction is
                        // rounded: 1234567.6 shows as "1,234,568". Every digit in the pattern is
                        // optional, so a value of 0 renders as an empty string. Parsing and
                        // grouping both follow the current culture.
                        this.lblTotValV.Text = double.Parse(totalOrdersValue).ToString("###,###,###,###");

                        // عدد التداولات
                        this.lblOrderNumV.Text = double.Parse(sucessfullOrdersNum).ToString();

                        // Statuses are compared lower-cased and in this order: exact "open", exact
                        // "close", any text containing "tal", exact "clca" or "clau", and then
                        // everything else. For example, "CLAU" reaches the fourth branch and an
                        // empty status reaches the last one. Each branch stores its own code in
                        // currentMarketStatus.
                        if ((marketStatus.ToLower() == "open"))
                        {
                            lblColor.BackColor = Color.Green;
                            lblColor.Text = config.OutLangData("lblColorOpen");
                            // تشغيل عملية جلب الاسعار في حال افتتاح السوق
                            currentMarketStatus = "602";
                            // Only the open branch starts the price timer. None of the branches
                            // here stops it, so the timer keeps running after the status changes.
                            tmrPrices.Start();
                        }
                        else if ((marketStatus.ToLower() == "close"))
                        {
                            lblColor.BackColor = Color.Red;
                            lblColor.Text = config.OutLangData("lblColorClose");
                            currentMarketStatus = "604";
                        }
                        else if ((marketStatus.ToLower().IndexOf("tal") >= 0))
                        {
                            lblColor.BackColor = Color.Green;
                            lblColor.Text = config.OutLangData("lblColorTal");
                            currentMarketStatus = "606";
                        }
                        else if ((marketStatus.ToLower() == "clca") | (marketStatus.ToLower() == "clau"))
                        {
                            lblColor.BackColor = Color.GreenYellow;
                            lblColor.Text = config.OutLangData("lblColorCLCA");
                            currentMarketStatus = "607";
                        }
                        else
                        {
                            lblColor.BackColor = Color.GreenYellow;
                            lblColor.Text = config.OutLangData("lblColorPreOpen");
                            currentMarketStatus = "601";
                        }

                        // The round trip through double removes leading zeros and trailing
                        // fractional zeros before display in the tooltip. For example, "00123.50"
                        // becomes "123.5".
                        marketIndicator = double.Parse(marketIndicator).ToString();

                        // عدد الاسهم
                        totalNumbeOfShares = double.Parse(totalNumbeOfShares).ToString();


                        // The spaces pad the labels in the tooltip, and the blank line separates
                        // the indicator from the share count.
                        toolTip1.SetToolTip(grpMarketData, config.OutLangData("MarketIndicator") + ":                     " + marketIndicator + "\n\n" + config.OutLangData("TotalSharesNumber") + " :     " + totalNumbeOfShares);

                        config.g_Companies.Tables["CMPDetails"].Rows[0]["AcceptMar"].ToString();

                        // The filter is built by joining strings around the company code. With
                        // exactly one match, the name comes from the CompCode column when
                        // config.CurrentLanguage is 2 and from CMPArabCode otherwise. With zero or
                        // several matches, the code itself is used as the name.
                        DataRow[] companyRow = config.g_Companies.Tables["Companies"].Select("CompCode='" + strCompanyCode + "'");
                        if ((companyRow.Length == 1))
                        {
                            if ((config.CurrentLanguage == 2))
                            {
                                companyexpectedname = companyRow[0]["CompCode"].ToString();
                            }
                            else
                            {
                                companyexpectedname = companyRow[0]["CMPArabCode"].ToString();
                            }
                        }
                        else
                        {
                            companyexpectedname = strCompanyCode;
                        }


                        // favList.IndexOf returns the first position of the code, and that
                        // position doubles as the row index in lstSharesInfo. The int is converted
                        // to short through its string form.
                        if ((favList.Contains(strCompanyCode)))
                        {
                            favFound = true;
                            favFoundIndex = short.Parse(favList.IndexOf(strCompanyCode).ToString());
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception in block 1 is shown and logged, and then block 2 still runs.
                    // Values not yet read keep their empty defaults, and favFound keeps whatever
                    // it held when the exception occurred.
                    MessageBox.Show("error in block 1: " + ex.Message + "\n" + ex.StackTrace);
                    Logger.Error(ex.Message + "\r\n" + ex.StackTrace);
                }


                try
                {
                    // This lock is on the list control and sits inside the method-level
                    // Synchronized lock. Both take effect only for code that locks the same
                    // objects.
                    lock (lstSharesInfo)
                    {
                        // A company not yet in favList gets a new row. Its cells, in order after
                        // the empty cell 0, are: 1 volume, 2 last price, 3 close price, 4
                        // changePerc, 5 changeValue, 6 BPrc price, 7 AskPrc price, 8 display name,
                        // 9 code. The update path below writes to the same indices.
                        if ((favFound == false))
                        {

                            ListViewItem tmpItem = new ListViewItem("");

                            tmpItem.SubItems.Add(totVol); // حجم التداول
                            // An empty last price is treated as "0" before parsing, so a new row
                            // shows zero formatted with favPriceDecimalFormat instead of a blank
                            // cell.
                            tmpItem.SubItems.Add(decimal.Parse((lastPrice == "" ? "0" : lastPrice)).ToString(favPriceDecimalFormat)); // اخر سعر

                            tmpItem.SubItems.Add(colPrice);  // سعر الافتتاح
                            tmpItem.SubItems.Add(changePerc); // التغيير
                            tmpItem.SubItems.Add(changeValue); // التغيير %

                            // Both best prices are parsed with empty treated as "0". A negative
                            // value is replaced by "MP" when config.CurrentLanguage is 2, or by
                            // the Arabic marker otherwise, instead of showing the number.
                            decimal demandPrice = decimal.Parse((bestAskPrice == "" ? "0" : bestAskPrice));
                            decimal supplyPrice = decimal.Parse((bestaAskQty == "" ? "0" : bestaAskQty));
                            if ((supplyPrice < 0))
                            {
                                if ((config.CurrentLanguage == 2))
                                {
                                    tmpItem.SubItems.Add("MP");
                                }
                                else
                                {
                                    tmpItem.SubItems.Add("س.س");
                                }
                            }
                            else
                            {
                                tmpItem.SubItems.Add(supplyPrice.ToString(favPriceDecimalFormat));
                            }

                            if ((demandPrice < 0))
                            {
                                if ((config.CurrentLanguage == 2))
                                {
                                    tmpItem.SubItems.Add("MP");
                                }
                                else
                                {
                                    tmpItem.SubItems.Add("س.س");
                                }
                            }
                            else
                            {
                                tmpItem.SubItems.Add(demandPrice.ToString(favPriceDecimalFormat));
                            }

                            tmpItem.SubItems.Add(companyexpectedname);
                            tmpItem.SubItems.Add(strCompanyCode); // رمز الشركة

                            // لون خلفية العنصر
                            // حمرا
                            if ((colCode.ToLower().IndexOf("-") > -1))
                            {
                                tmpItem.BackColor = System.Drawing.ColorTranslator.FromHtml(ActivePriceColors.TickDirectionDown);
                            }
                            // خضرا
                            else if ((colCode.ToLower().IndexOf("+") > -1))
                            {
                                tmpItem.BackColor = System.Drawing.ColorTranslator.FromHtml(ActivePriceColors.TickDirectionUp);
                            }
                            // زرقا
                            else
                            {
                                tmpItem.BackColor = System.Drawing.ColorTranslator.FromHtml(ActivePriceColors.TickDirectionEqual);
                            }

                            //2020/1/2 Begin Update Changes
                            lstSharesInfo.BeginUpdate();
                            //2020/1/2 End Update Changes
                            // حذف العنصر الاخير قبل اضافة عنصر جديد
                            if ((lstSharesInfo.Items.Count == 5))
                            {
                                lstSharesInfo.Items.RemoveAt((lstSharesInfo.Items.Count - 1));
                                try
                                {
                                    favList.RemoveAt((favList.Count - 1));
                                }
                                catch (Exception)
                                {
                                }
                            }

                            // The row is added at the end of the list, and the code is added at
                            // the end of favList in the next step. This keeps the two collections
                            // aligned index for index.
                            lstSharesInfo.Items.Add(tmpItem);

                            favList.Add(strCompanyCode);
                            // Points at the row just added. Block 3 selects this row when the
                            // company is the current one.
                            favFoundIndex = (short)(favList.Count - 1);

                            // A new row is passed with true and an index of -1. An existing row is
                            // passed with false and its real index.
                            refreshFavourites(strCompanyCode, true, -1, false);
                            //2020/1/2 End Update Changes
                            lstSharesInfo.EndUpdate();
                            //End Update Changes
                        }
                        else
                        {
                            //2020/1/2 Begin Update Changes
                            lstSharesInfo.BeginUpdate();

                            // هي من المفضلة

                            if ((lstSharesInfo.Items[favFoundIndex].SubItems[9].Text != strCompanyCode))
                            {
                                // On the update path, each cell is written only when its text
                                // differs. A cell whose text is unchanged gets lastPriceBackColor
                                // instead. Cells 9 and 8 (code and name) are only rewritten and
                                // never recoloured.
                                lstSharesInfo.Items[favFoundIndex].SubItems[9].Text = strCompanyCode;
                            }

                            if ((lstSharesInfo.Items[favFoundIndex].SubItems[8].Text != companyexpectedname))
                            {
                                lstSharesInfo.Items[favFoundIndex].SubItems[8].Text = companyexpectedname;
                            }

                            // التغيير
                            if ((lstSharesInfo.Items[favFoundIndex].SubItems[5].Text != decimal.Parse(changeValue).ToString()))
                            {
                                // This path runs changeValue through decimal.Parse and plain
                                // ToString, while a new row stores the raw text. For example, a
                                // raw "0.50" can show unchanged in a new row and be rewritten by a
                                // later refresh.
                                lstSharesInfo.Items[favFoundIndex].SubItems[5].Text = decimal.Parse(changeValue).ToString();
                            }
                            else
                            {
                                lstSharesInfo.Items[favFoundIndex].SubItems[5].BackColor = lastPriceBackColor;
                            }

                            // سعر العرض
                            string strPriafService = decimal.Parse((bestAskPrice == "" ? "0" : bestAskPrice)).ToString();
                            // A minus sign in the parsed AskPrc text marks a negative price, which
                            // is replaced by the same "MP" or Arabic marker used for new rows.
                            // Positive prices use plain ToString here, not favPriceDecimalFormat.
                            if ((strPriafService.IndexOf("-") >= 0))
                            {
                                if ((config.CurrentLanguage == 2))
                                {
                                    strPriafService = "MP";
                                }
                                else
                                {
                                    strPriafService = "س.س";
                                }
                            }
                            // The AskPrc value belongs in cell 7, which matches the order used
                            // when the row was created.
                            if ((lstSharesInfo.Items[favFoundIndex].SubItems[7].Text != strPriafService))
                            {
                                lstSharesInfo.Items[favFoundIndex].SubItems[7].Text = strPriafService;
                            }
                            else
                            {
                                lstSharesInfo.Items[favFoundIndex].SubItems[7].BackColor = lastPriceBackColor;
                            }

                            // changePerc is compared as raw text, so only a textual difference
                            // triggers a rewrite.
                            if ((lstSharesInfo.Items[favFoundIndex].SubItems[4].Text != changePerc))
                            {
                                lstSharesInfo.Items[favFoundIndex].SubItems[4].Text = changePerc;
                            }
                            else
                            {
                                lstSharesInfo.Items[favFoundIndex].SubItems[4].BackColor = lastPriceBackColor;
                            }

                            // سعر الطلب
                            strPriafService = decimal.Parse((bestaAskQty == "" ? "0" : bestaAskQty)).ToString();
                            // The BPrc value is checked the same way and goes into cell 6.
                            if ((strPriafService.IndexOf("-") >= 0))
                            {
                                if ((config.CurrentLanguage == 2))
                                {
                                    strPriafService = "MP";
                                }
                                else
                                {
                                    strPriafService = "س.س";
                                }
                            }
                            if ((lstSharesInfo.Items[favFoundIndex].SubItems[6].Text != strPriafService))
                            {
                                lstSharesInfo.Items[favFoundIndex].SubItems[6].Text = strPriafService;
                            }
                            else
                            {
                                lstSharesInfo.Items[favFoundIndex].SubItems[6].BackColor = lastPriceBackColor;
                            }

                            // Volume is compared and written as raw text, matching how new rows
                            // store it.
                            if ((lstSharesInfo.Items[favFoundIndex].SubItems[1].Text != totVol))
                            {
                                lstSharesInfo.Items[favFoundIndex].SubItems[1].Text = totVol;
                            }
                            else
                            {
                                lstSharesInfo.Items[favFoundIndex].SubItems[1].BackColor = lastPriceBackColor;
                            }

                            // The close price is written on every refresh with no change check, so
                            // this cell never takes lastPriceBackColor.
                            lstSharesInfo.Items[favFoundIndex].SubItems[3].Text = colPrice;

                            // An empty last price counts as "0", and the parsed value is shown
                            // with plain ToString. A non-numeric value throws here and ends block
                            // 2 through its catch.
                            if ((lstSharesInfo.Items[favFoundIndex].SubItems[2].Text != decimal.Parse((lastPrice == "" ? "0" : lastPrice)).ToString()))
                            {
                                lstSharesInfo.Items[favFoundIndex].SubItems[2].Text = decimal.Parse((lastPrice == "" ? "0" : lastPrice)).ToString();
                            }
                            else
                            {
                                lstSharesInfo.Items[favFoundIndex].SubItems[2].BackColor = lastPriceBackColor;
                            }

                            // لون خلفية العنصر
                            // حمرا
                            if ((colCode.ToLower().IndexOf("-") > -1))
                            {
                                // The row colour is set again on every refresh, so a change of
                                // direction marker recolours a row that already exists.
                                lstSharesInfo.Items[favFoundIndex].BackColor = System.Drawing.ColorTranslator.FromHtml(ActivePriceColors.TickDirectionDown);
                            }
                            // خضرا
                            else if ((colCode.ToLower().IndexOf("+") > -1))
                            {
                                lstSharesInfo.Items[favFoundIndex].BackColor = System.Drawing.ColorTranslator.FromHtml(ActivePriceColors.TickDirectionUp);
                            }
                            // زرقا
                            else
                            {
                                lstSharesInfo.Items[favFoundIndex].BackColor = System.Drawing.ColorTranslator.FromHtml(ActivePriceColors.TickDirectionEqual);
                            }

                            //- - - - - - - REFRESH CURRENT FAVOURITES

                            refreshFavourites(strCompanyCode, false, favFoundIndex, false);


                            //2020/1/2 Begin Update Changes
                            lstSharesInfo.EndUpdate();
                            //2020/1/2 End Update Changes

                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure here is shown and logged. If it happens after BeginUpdate, the
                    // EndUpdate call in this block is not reached.
                    MessageBox.Show("error in block 2: " + ex.Message + "\n" + ex.StackTrace);
                    Logger.Error(ex.Message + "\r\n" + ex.StackTrace);
                }
                // اظهار عمق السوق
                // اظهار عمق السوق في حال كانت الشركة هي المعروضة 
                try
                {
                    // The depth lists and labels are updated under a lock on the group box that
                    // contains them.
                    lock (grpMarketDepth)
                    {
                        // Depth and price-limit details are shown only for the company that is
                        // currently selected. Other companies refresh only their favourites row.
                        if ((isCurrentCompany == true))
                        {
                            #region "market depth"
                            // The caption combines the localized group title with whatever text
                            // cboShare shows.
                            grpMarketDepth.Text = config.OutLangData("grpMarketDepth") + " - " + cboShare.Text;

                            // favFoundIndex points at the new last row when the company was
                            // just added.
                            lstSharesInfo.Items[favFoundIndex].Selected = true;
                            // بيانات الاسهم
                            if ((cboSymbel.Text != "" && cboSymbel.SelectedValue != null))
                            {
                                // The limits and the high and low prices are shown only when
                                // cboSymbel has text and a selected value. Otherwise these labels
                                // keep their earlier values.
                                this.lblLimitUp.Text = limitUp;
                                this.lblLimitDown.Text = limitDown;
                                this.lblLowPriceV.Text = lowPrice;
                                this.lblMaxPriceV.Text = higPrice;

                                // The share estimate is recalculated here so that it follows the
                                // refreshed labels. Any exception from it is caught by this
                                // block's catch.
                                calculateShareCredit();
                            }

                            // قراءة عمق السوق كاملا
                            try
                            {
                                // A failed depth load is shown but not logged, and the method goes
                                // on to render whatever rows the depth tables already hold.
                                objCompanies.getMarketDepth(config, strCompanyCode);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("Error in " + ex.Message + " \n" + ex.StackTrace);
                            }

                            int lstCounter = 0;

                            // All four depth lists are emptied before refilling, so they never mix
                            // levels from two refreshes.
                            this.lstMarketPriceBuy.Items.Clear();
                            this.lstMarketPriceBid.Items.Clear();

                            this.lstMarketOrderBuy.Items.Clear();
                            this.lstMarketOrderBid.Items.Clear();

                            decimal totalVolume = 0;
                            decimal totalPrice = 0;

                            // tmpRow supplies the last traded price used in place of a negative
                            // level price when totals are weighted.
                            DataRow[] tmpRow = config.g_Companies.Tables["CMPDetails"].Select("CompCode='" + strCompanyCode + "'");

                            // قراءة البيانات العمق السعري لطلبات الشراء
                            int lsibCount = config.g_Companies.Tables["MarketPriceBuy"].Rows.Count;
                            // The price-depth lists show at most five levels per side. The two
                            // order-depth loops further down show every row.
                            if ((lsibCount > 5))
                            {
                                lsibCount = 5;
                            }

                            lstCounter = 0;
                            for (; (lstCounter < lsibCount); lstCounter++)
                            {

                                ListViewItem tmpItem = new ListViewItem("");

                                // Each level is parsed once for display, formatted with
                                // favPriceDecimalFormat, and kept as raw text for weighting. A
                                // non-numeric Price throws and ends block 3.
                                decimal tmpPrice = decimal.Parse(config.g_Companies.Tables["MarketPriceBuy"].Rows[lstCounter]["Price"].ToString());
                                string ListPriceValue = tmpPrice.ToString(favPriceDecimalFormat);
                                string LastPrice = config.g_Companies.Tables["MarketPriceBuy"].Rows[lstCounter]["Price"].ToString();

                                // في حال عدم وجود عروض استبدال الاسعار ب س.س و استبدال العرض باخر سعر تم تداوله
                                if ((ListPriceValue.IndexOf("-") >= 0))
                                {
                                    // A negative level price is shown as "MP" or the Arabic
                                    // marker. For the average, it is weighted by the company's
                                    // LstTrd when that value exists and is not empty; otherwise
                                    // the negative raw price is used.
                                    if ((config.CurrentLanguage == 2))
                                    {
                                        ListPriceValue = "MP";
                                    }
                                    else
                                    {
                                        ListPriceValue = "س.س";
                                    }

                                    // حساب العرض السعري باخر سعر تداول
                                    if (tmpRow != null && tmpRow.Length > 0)
                                    {
                                        string LstTrd = tmpRow[0]["LstTrd"].ToString();
                                        if (LstTrd != null && LstTrd != "")
                                        {
                                            LastPrice = LstTrd;
                                        }
                                    }
                                }
                                tmpItem.SubItems.Add(ListPriceValue);
                                tmpItem.SubItems.Add(config.g_Companies.Tables["MarketPriceBuy"].Rows[lstCounter]["Volum"].ToString());

                                // Running totals: the volume sum and the sum of price times
                                // volume, which are used for the weighted average below.
                                totalVolume += decimal.Parse(config.g_Companies.Tables["MarketPriceBuy"].Rows[lstCounter]["Volum"].ToString());
                                totalPrice += decimal.Parse((LastPrice == "" ? "0" : LastPrice)) * decimal.Parse(config.g_Companies.Tables["MarketPriceBuy"].Rows[lstCounter]["Volum"].ToString());
                                this.lstMarketPriceBuy.Items.Add(tmpItem);
                            }

                            // A header row labelled Average and Total is added under the levels,
                            // followed by a row with the values.
                            ListViewItem tmpItemH = new ListViewItem("");
                            tmpItemH.SubItems.Add(config.OutLangData("Average"));
                            tmpItemH.SubItems.Add(config.OutLangData("Total"));
                            tmpItemH.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);

                            this.lstMarketPriceBuy.Items.Add(tmpItemH);

                            ListViewItem tmpItemS = new ListViewItem("");
                            if ((totalVolume > 0))
                            {
                                // The average is rounded to 2 decimals, and to 3 when it comes out
                                // below 10. For example, levels 9.5×100 and 9.75×100 give 1925/200
                                // = 9.625. Math.Round to 2 places rounds half to even, giving
                                // 9.62, which is below 10, so it is recomputed as 9.625. Levels
                                // 10×100 and 10.5×300 give 4150/400 = 10.375, shown as 10.38.
                                decimal avg = ((decimal)(Math.Round((totalPrice / totalVolume), 2)));

                                if ((avg < 10))
                                {
                                    avg = ((decimal)(Math.Round((totalPrice / totalVolume), 3)));
                                }
                                tmpItemS.SubItems.Add((avg).ToString());
                                tmpItemS.SubItems.Add(totalVolume.ToString());
                                this.lstMarketPriceBuy.Items.Add(tmpItemS);
                            }
                            else
                            {
                                // With zero total volume, this list adds only the total, so it
                                // appears in the first value column. The other three lists add
                                // "0.0" first.
                                tmpItemS.SubItems.Add(totalVolume.ToString());
                                this.lstMarketPriceBuy.Items.Add(tmpItemS);
                            }

                            // The totals are reset before each side so that one list's sums never
                            // carry into the next.
                            totalVolume = 0;
                            totalPrice = 0;

                            // قراءة البيانات العمق السعري لطلبات البيع
                            int lsiaCount = config.g_Companies.Tables["MarketPriceSell"].Rows.Count;

                            // The sell-side price depth is capped at five levels, the same as the
                            // buy side.
                            if ((lsiaCount > 5))
                            {
                                lsiaCount = 5;
                            }

                            lstCounter = 0;
                            for (; (lstCounter < lsiaCount); lstCounter++)
                            {

                                ListViewItem tmpItem = new ListViewItem("");

                                decimal tmpPrice = decimal.Parse(config.g_Companies.Tables["MarketPriceSell"].Rows[lstCounter]["Price"].ToString());
                                string ListPriceValue = tmpPrice.ToString(favPriceDecimalFormat);
                                string LastPrice = config.g_Companies.Tables["MarketPriceSell"].Rows[lstCounter]["Price"].ToString();

                                // في حال عدم وجود عروض استبدال الاسعار ب س.س و استبدال العرض باخر سعر تم تداوله
                                if ((ListPriceValue.IndexOf("-") >= 0))
                                {
                                    if ((config.CurrentLanguage == 2))
                                    {
                                        ListPriceValue = "MP";
                                    }
                                    else
                                    {
                                        ListPriceValue = "س.س";
                                    }

                                    // حساب العرض السعري باخر سعر تداول
                                    if (tmpRow != null && tmpRow.Length > 0)
                                    {
                                        string LstTrd = tmpRow[0]["LstTrd"].ToString();
                                        if (LstTrd != null && LstTrd != "")
                                        {
                                            LastPrice = LstTrd;
                                        }
                                    }
                                }
                                tmpItem.SubItems.Add(ListPriceValue);
                                tmpItem.SubItems.Add(config.g_Companies.Tables["MarketPriceSell"].Rows[lstCounter]["Volum"].ToString());

                                totalVolume += decimal.Parse(config.g_Companies.Tables["MarketPriceSell"].Rows[lstCounter]["Volum"].ToString());
                                totalPrice += decimal.Parse((LastPrice == "" ? "0" : LastPrice)) * decimal.Parse(config.g_Companies.Tables["MarketPriceSell"].Rows[lstCounter]["Volum"].ToString());
                                this.lstMarketPriceBid.Items.Add(tmpItem);
                            }

                            ListViewItem tmpItemH2 = new ListViewItem("");
                            tmpItemH2.SubItems.Add(config.OutLangData("Average"));
                            tmpItemH2.SubItems.Add(config.OutLangData("Total"));
                            tmpItemH2.BackColor = System.Drawing.Color.Lavender;

                            this.lstMarketPriceBid.Items.Add(tmpItemH2);

                            ListViewItem tmpItemS2 = new ListViewItem("");
                            if ((totalVolume > 0))
                            {
                                // On this side the average is always rounded to 3 decimals, with
                                // no 2-decimal step.
                                decimal avg = ((decimal)(Math.Round((totalPrice / totalVolume), 3)));
                                tmpItemS2.SubItems.Add((avg).ToString());
                                tmpItemS2.SubItems.Add(totalVolume.ToString());
                                this.lstMarketPriceBid.Items.Add(tmpItemS2);
                            }
                            else
                            {
                                tmpItemS2.SubItems.Add("0.0");
                                tmpItemS2.SubItems.Add(totalVolume.ToString());
                                this.lstMarketPriceBid.Items.Add(tmpItemS2);
                            }
                            totalVolume = 0;
                            totalPrice = 0;
                            // قراءة البيانات العمق الامر لطلبات الشراء

                            lstCounter = 0;
                            // The order-depth loop has no five-row cap and lists every row in
                            // MarketOrderBuy.
                            for (; (lstCounter < config.g_Companies.Tables["MarketOrderBuy"].Rows.Count); lstCounter++)
                            {

                                ListViewItem tmpItem = new ListViewItem("");

                                decimal tmpPrice = decimal.Parse(config.g_Companies.Tables["MarketOrderBuy"].Rows[lstCounter]["Price"].ToString());
                                string ListPriceValue = tmpPrice.ToString(favPriceDecimalFormat);
                                string LastPrice = config.g_Companies.Tables["MarketOrderBuy"].Rows[lstCounter]["Price"].ToString();

                                // في حال عدم وجود عروض استبدال الاسعار ب س.س و استبدال العرض باخر سعر تم تداوله
                                if ((ListPriceValue.IndexOf("-") >= 0))
                                {
                                    if ((config.CurrentLanguage == 2))
                                    {
                                        ListPriceValue = "MP";
                                    }
                                    else
                                    {
                                        ListPriceValue = "س.س";
                                    }

                                    // حساب العرض السعري باخر سعر تداول
                                    if (tmpRow != null && tmpRow.Length > 0)
                                    {
                                        string LstTrd = tmpRow[0]["LstTrd"].ToString();
                                        if (LstTrd != null && LstTrd != "")
                                        {
                                            LastPrice = LstTrd;
                                        }
                                    }
                                }
                                tmpItem.SubItems.Add(ListPriceValue);
                                tmpItem.SubItems.Add(config.g_Companies.Tables["MarketOrderBuy"].Rows[lstCounter]["Volum"].ToString());

                                // Order levels are weighted in the same way as price levels, with
                                // LstTrd replacing negative prices when it is available.
                                totalVolume += decimal.Parse(config.g_Companies.Tables["MarketOrderBuy"].Rows[lstCounter]["Volum"].ToString());
                                totalPrice += decimal.Parse((LastPrice == "" ? "0" : LastPrice)) * decimal.Parse(config.g_Companies.Tables["MarketOrderBuy"].Rows[lstCounter]["Volum"].ToString());
                                this.lstMarketOrderBuy.Items.Add(tmpItem);
                            }

                            ListViewItem tmpItemH3 = new ListViewItem("");
                            tmpItemH3.SubItems.Add(config.OutLangData("Average"));
                            tmpItemH3.SubItems.Add(config.OutLangData("Total"));
                            tmpItemH3.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);

                            this.lstMarketOrderBuy.Items.Add(tmpItemH3);

                            ListViewItem tmpItemS3 = new ListViewItem("");
                            if ((totalVolume > 0))
                            {
                                // Only this summary replaces a negative average with the
                                // market-price marker. The other summaries show the number as it
                                // is.
                                decimal avg = ((decimal)(Math.Round((totalPrice / totalVolume), 3)));
                                if ((avg < 0))
                                {
                                    if ((config.CurrentLanguage == 2))
                                    {
                                        tmpItemS3.SubItems.Add("MP");
                                    }
                                    else
                                    {
                                        tmpItemS3.SubItems.Add("س.س");
                                    }
                                }
                                else
                                {
                                    tmpItemS3.SubItems.Add((avg).ToString());
                                }
                                tmpItemS3.SubItems.Add(totalVolume.ToString());
                                this.lstMarketOrderBuy.Items.Add(tmpItemS3);
                            }
                            else
                            {
                                tmpItemS3.SubItems.Add("0.0");
                                tmpItemS3.SubItems.Add(totalVolume.ToString());
                                this.lstMarketOrderBuy.Items.Add(tmpItemS3);
                            }
                            totalVolume = 0;
                            totalPrice = 0;
                            // قراءة البيانات العمق السعري الامر طلبات البيع

                            lstCounter = 0;

                            // Every row of MarketOrderSell1 is listed, with no cap.
                            for (; (lstCounter < config.g_Companies.Tables["MarketOrderSell1"].Rows.Count); lstCounter++)
                            {
                                ListViewItem tmpItem = new ListViewItem("");
                                decimal tmpPrice = decimal.Parse(config.g_Companies.Tables["MarketOrderSell1"].Rows[lstCounter]["Price"].ToString());
                                string ListPriceValue = tmpPrice.ToString(favPriceDecimalFormat);
                                string LastPrice = config.g_Companies.Tables["MarketOrderSell1"].Rows[lstCounter]["Price"].ToString();
                                // في حال عدم وجود عروض استبدال الاسعار ب س.س و استبدال العرض باخر سعر تم تداوله
                                if ((ListPriceValue.IndexOf("-") >= 0))
                                {
                                    if ((config.CurrentLanguage == 2))
                                    {
                                        ListPriceValue = "MP";
                                    }
                                    else
                                    {
                                        ListPriceValue = "س.س";
                                    }

                                    // حساب العرض السعري باخر سعر تداول
                                    if (tmpRow != null && tmpRow.Length > 0)
                                    {
                                        string LstTrd = tmpRow[0]["LstTrd"].ToString();
                                        if (LstTrd != null && LstTrd != "")
                                        {
                                            LastPrice = LstTrd;
                                        }
                                    }
                                }
                                tmpItem.SubItems.Add(ListPriceValue);
                                tmpItem.SubItems.Add(config.g_Companies.Tables["MarketOrderSell1"].Rows[lstCounter]["Volum"].ToString());

                                totalVolume += decimal.Parse(config.g_Companies.Tables["MarketOrderSell1"].Rows[lstCounter]["Volum"].ToString());
                                totalPrice += decimal.Parse((LastPrice == "" ? "0" : LastPrice)) * decimal.Parse(config.g_Companies.Tables["MarketOrderSell1"].Rows[lstCounter]["Volum"].ToString());
                                this.lstMarketOrderBid.Items.Add(tmpItem);
                            }

                            ListViewItem tmpItemH4 = new ListViewItem("");
                            tmpItemH4.SubItems.Add(config.OutLangData("Average"));
                            tmpItemH4.SubItems.Add(config.OutLangData("Total"));
                            tmpItemH4.BackColor = System.Drawing.Color.Lavender;

                            this.lstMarketOrderBid.Items.Add(tmpItemH4);

                            ListViewItem tmpItemS4 = new ListViewItem("");
                            if ((totalVolume > 0))
                            {
                                // The same two-step rounding as the buy price summary: 2 decimals,
                                // or 3 when the average is below 10.
                                decimal avg = ((decimal)(Math.Round((totalPrice / totalVolume), 2)));
                                if ((avg < 10))
                                {
                                    avg = ((decimal)(Math.Round((totalPrice / totalVolume), 3)));
                                }
                                tmpItemS4.SubItems.Add((avg).ToString());
                                tmpItemS4.SubItems.Add(totalVolume.ToString());
                                this.lstMarketOrderBid.Items.Add(tmpItemS4);
                            }
                            else
                            {
                                tmpItemS4.SubItems.Add("0.0");
                                tmpItemS4.SubItems.Add(totalVolume.ToString());
                                this.lstMarketOrderBid.Items.Add(tmpItemS4);
                            }


                            // The four depth tables are emptied after they are displayed. The next
                            // refresh of the current company refills them through getMarketDepth.
                            config.g_Companies.Tables["MarketOrderBuy"].Rows.Clear();
                            config.g_Companies.Tables["MarketOrderSell1"].Rows.Clear();
                            config.g_Companies.Tables["MarketPriceBuy"].Rows.Clear();
                            config.g_Companies.Tables["MarketPriceSell"].Rows.Clear();
                            #endregion
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A depth failure is shown and logged, and the lists may then be partly
                    // filled.
                    MessageBox.Show("error in block 3: " + ex.Message + "\n" + ex.StackTrace);
                    Logger.Error(ex.Message + "\r\n" + ex.StackTrace);
                }
            }
            catch (Exception ex)
            {
                // The outer handler catches anything the inner blocks let through, such as errors
                // before the detail fetch.
                MessageBox.Show("error in " + ex.Message + "\n" + ex.StackTrace);
                Logger.Error(ex.Message + "\r\n" + ex.StackTrace);        
            }
        }

        /// <summary>
        /// حساب رقم الاسهم القابلة للشراء باستخدام قيمة الشراء
        /// </summary>
        private void calculateShareCredit()
        {
            // The four buying-power labels are shown only when ClientCanHaveFund is true,
            // cboSymbel has text, and Buy is checked. Every other path hides them.
            if (ClientCanHaveFund)
            {
                if (!string.IsNullOrEmpty(cboSymbel.Text))
                {
                    // في حال كانت العمليى شراء
                    if (rdoBuy.Checked == true)
                    {
                        #region "buy"
                        lblSharesNoTitle.Visible = true;
                        lblShareCreditTitle.Visible = true;
                        lblShareCredit.Visible = true;
                        lblSharesNo.Visible = true;
                        ////////////////////////////////////////////////////////////////
                        string cmnCode = cboSymbel.Text;
                        // Thousands separators are stripped from the buying-power label before
                        // parsing. For example, "12,500.75" becomes 12500.75. This method has no
                        // try block, so a parse failure goes to the caller.
                        double bPower = double.Parse(lblShareCredit.Text.Replace(",", ""));
                        // The balance label is parsed under the current culture and added to
                        // buying power. The sum is the amount that shares, fees and commission
                        // must fit within.
                        double totalWithFundBalance = double.Parse(lblBalanceV.Text) + bPower; // القدرة الشرائية + القيمة المتاحة في الصندوق
                        // The fund amount is round-tripped through a string into feesInclSAT, and
                        // the risk fee is derived from that value. The risk fee is subtracted from
                        // the total both when commission is charged and when the share count is
                        // computed.
                        double fundAmount = calculateFundAmount(bPower, 0);
                        double feesInclSAT = double.Parse(fundAmount.ToString());
                        double riskFees = getRiskFees(feesInclSAT);
                        if (cboSymbel.SelectedValue != null)
                        {
                            // With no matching company row, the share count label keeps its
                            // previous text.
                            DataRow CurrentRow = getCompanyRow(cboSymbel.SelectedValue.ToString());

                            if (CurrentRow != null)
                            {
                                double totalCommession = 0;
                                // Commission is charged only when CodeType is "SHRS"; any other
                                // type leaves it at 0. The rate comes from config.strComession.
                                // For example, a total of 100000, a risk fee of 0 and a rate of
                                // 0.0015 give 150.
                                if (CurrentRow["CodeType"].ToString() == "SHRS")
                                {
                                    double commission = double.Parse(config.strComession);
                                    totalCommession = (totalWithFundBalance - riskFees) * commission;

                                    // امر بالكمية لسهم  
                                    double accumTrdngFees = 0;
                                    double avgTrdngFees = 0;
                                    double tradingFees = 0;
                                    // This branch applies when a serial number exists and some
                                    // shares have already executed. It reads the first matching
                                    // order row, so a serial with no matching row throws.
                                    if (!string.IsNullOrEmpty(_SERIAL_NUMBER) && ExecutedSharesNumber > 0)
                                    {
                                        DataRow[] rows = getSharedOrders().Tables[0].Select("sl_no=" + _SERIAL_NUMBER);
                                        avgTrdngFees = double.Parse(rows[0]["AvgPrice"].ToString()); // متوسط رسوم التداول
                                        accumTrdngFees = double.Parse(rows[0]["AccumTradingFees"].ToString()); // متوسط رسوم التداول
                                        // Executed shares times AvgPrice times the rate gives
                                        // tradingFees, fixed to 2 decimals. For example, 100 × 50
                                        // × 0.0015 = 7.50. If commission plus tradingFees is 30 or
                                        // less, the total becomes 0; otherwise it becomes the sum
                                        // minus AccumTradingFees. For example, 150 + 7.5 − 20 =
                                        // 137.50.
                                        avgTrdngFees = ExecutedSharesNumber * avgTrdngFees;
                                        double tmpValue2 = avgTrdngFees * commission;
                                        tradingFees = double.Parse(tmpValue2.ToString("###.00"));// متوسط عمولة التداول على الكمية المنفذة
                                        totalCommession = ((totalCommession + tradingFees) <= 30 ? 0 : totalCommession + tradingFees - accumTrdngFees); // إجمالي عمولة التداول
                                        totalCommession = double.Parse(totalCommession.ToString("###.00"));
                                    }
                                    else // امر بالمبلغ
                                    {
                                        // العمولة لا تقل عن (30) ريال
                                        if (totalCommession < 30)
                                        {
                                            totalCommession = 30;
                                        }
                                        // The "###.00" pattern fixes two decimals before parsing
                                        // back. Values below 1 format without a leading digit,
                                        // such as ".50", which still parse.
                                        totalCommession = double.Parse(totalCommession.ToString("###.00"));
                                    }
                                }
                                double price = 0;

                                // An unparsable price leaves price at 0, so the label shows "0".
                                try { price = double.Parse(cboPrice.Text); }
                                catch { }

                                if (price > 0)
                                {
                                    // The share count is what remains after risk fee and
                                    // commission, divided by the price and rounded down. For
                                    // example, (100000 − 0 − 150)/25 = 3994, shown as "3,994". A
                                    // result that floors to 0 renders as an empty string with this
                                    // pattern.
                                    double calMax = ((totalWithFundBalance - riskFees - totalCommession) / price);
                                    lblSharesNo.Text = Math.Floor(calMax).ToString("###,###");
                                }
                                else
                                {
                                    lblSharesNo.Text = "0";
                                }
                            }
                        }
                        #endregion
                    }
                    else if (rdoSell.Checked == true)
                    {
                        #region "sell"
                        // For a sell, all four buying-power labels are hidden and no calculation
                        // runs.
                        lblSharesNoTitle.Visible = false;
                        lblShareCreditTitle.Visible = false;
                        lblShareCredit.Visible = false;
                        lblSharesNo.Visible = false;
                        #endregion
                    }
                }
                else
                {
                    // With no symbol text, the labels are hidden, the same as when the client has
                    // no fund.
                    lblSharesNoTitle.Visible = false;
                    lblShareCreditTitle.Visible = false;
                    lblShareCredit.Visible = false;
                    lblSharesNo.Visible = false;
                }
            }
            else
            {
                lblSharesNoTitle.Visible = false;
                lblShareCreditTitle.Visible = false;
                lblShareCredit.Visible = false;
                lblSharesNo.Visible = false;
            }
        }
    }
}
