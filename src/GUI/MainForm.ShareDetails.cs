/*
 * Refreshes one share's on-screen data: it asks clsCompanies for that share's details, turns row 0
 * of the CMPDetails and MarketData tables in config.g_Companies into display strings, and then
 * updates the market labels, the favourites list and, for the focused share, the limit labels and
 * the four market depth lists. The work runs in three guarded blocks in order. Block 1 reads and
 * formats values into locals. Block 2 adds or updates the share's row in lstSharesInfo and keeps
 * favList in step with it. Block 3 rebuilds the depth lists from the MarketPriceBuy,
 * MarketPriceSell, MarketOrderBuy and MarketOrderSell1 tables and, when it completes, empties
 * those tables; a failure in one block is shown and logged, and later blocks still run with
 * whatever locals were set.
 */
using log4net;
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.Net.Sockets;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Garvevio.BAL;
using Garvevio.Common;

namespace Garvevio.GUI
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Synchronized on an instance method makes the runtime lock on this form instance for the
        /// whole call. Two threads therefore cannot run fillLables on the same form at once, and
        /// any other Synchronized instance method of the form is also held off while this one runs.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        private void fillLables(string strCompanyCode)
        {
            // The outer catch only sees what escapes the three inner blocks, such as a failure
            // before the details request; it shows the message, logs it, and the method ends
            // there.
            try
            {
                // Only the empty string stops here; a null code is not tested, and the Select
                // filters further down turn a null into an empty code through the ?? operator.
                if (strCompanyCode == "")
                    return;
                // The focus test is taken before the details request, against
                // config.strCurrentCompany as it stands on entry. Block 3 refreshes the limit
                // labels and the depth lists only when it is true; for any other share only the
                // labels of block 1 and the favourites row are touched.
                bool sameFocusedShare;
                if (config.strCurrentCompany == strCompanyCode)
                    sameFocusedShare = true;
                else
                    sameFocusedShare = false;
                // The same instance is used again in block 3 for the market depth request.
                // Everything after the details request reads row 0 of tables in config.g_Companies
                // rather than a return value.
                clsCompanies objCMP = new clsCompanies();
                try
                {
                    // A failed details request is logged and this refresh stops, so the data
                    // CMPDetails and MarketData already hold is not shown for this share. If
                    // CMPDetails has no rows, every display string stays empty and compCode stays
                    // null.
                    objCMP.getCompaniesDetails(config, strCompanyCode, true);
                }
                catch (Exception ex)
                {
                    Logger.Error("Error in getting details for company:" + strCompanyCode + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
                    return;
                }

                // Every display value starts as an empty string so that blocks 2 and 3 can still
                // run when block 1 fails part way, and block 2 then writes whatever was reached.
                // An empty last trade, for example, becomes 00.00 in a new favourites row.
                string limit_up = "";
                string limit_down = "";
                // isInTheList and currentIndex are set by the favList lookup at the end of block 1
                // and decide in block 2 whether a row is added or updated; when the share is the
                // focused one, block 3 then selects the row at currentIndex.
                bool isInTheList = false;
                short currentIndex = 0;
                string changeValue = "";
                string changePercentage = "";
                string maxPrice = "";
                string lowPrice = "";
                string color = "";
                string askPrice = "";
                string bidPrice = "";
                string closePrice = "";
                string totVolume = "";
                string lstTrd = "";
                string changePerSign = "";
                string mkState = "";
                string changePerc = "";
                string orderNum = "";
                string totVal = "";
                string mkInd = "";
                string numOfShare = "";
                string compCode = null;
                new Font("Arial", 8.5f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
                // Black is written to the BackColor of a favourites cell whose text did not
                // change. A ListView subitem shows its own BackColor only when the item's
                // UseItemStyleForSubItems is false.
                Color itemsubcolor = Color.Black;
                try
                {
                    // The favList lookup further down sits outside this test, so it still runs
                    // when CMPDetails is empty and block 2 can still find an existing row for the
                    // code.
                    if (config.g_Companies.Tables["CMPDetails"].Rows.Count > 0)
                    {
                        // The NoLimit flag is read before the limits are formatted, and it is
                        // compared with n in lower case below.
                        string noLimit = config.g_Companies.Tables["CMPDetails"].Rows[0]["NoLimit"].ToString();
                        try
                        {
                            // Each price field follows the same pattern: parse the column text as
                            // a decimal, let clsServiceCaller.doUseThreeDigit pick between
                            // threeDecimalFormats and NumericTwoDecimal, and on any parse failure
                            // keep the raw column text. Parsing uses the current culture, and an
                            // empty or DBNull column throws, so such a value falls back to its raw
                            // text, which is empty for DBNull.
                            decimal t = decimal.Parse(config.g_Companies.Tables["CMPDetails"].Rows[0]["LimmitUp"].ToString());
                            bool doUseThreeDigit = clsServiceCaller.doUseThreeDigit(t, PriceTickDirection.NONE); limit_up = t.ToString(doUseThreeDigit ? clsServiceCaller.threeDecimalFormats : clsServiceCaller.NumericTwoDecimal);
                        }
                        catch
                        {
                            limit_up = config.g_Companies.Tables["CMPDetails"].Rows[0]["LimmitUp"].ToString();
                        }
                        try
                        {
                            // Limit down goes through the same parse-and-format step; both limit
                            // strings reach the screen only in block 3, and only for the focused
                            // share with a symbol selected.
                            decimal t = decimal.Parse(config.g_Companies.Tables["CMPDetails"].Rows[0]["LimmitDown"].ToString());
                            bool doUseThreeDigit = clsServiceCaller.doUseThreeDigit(t, PriceTickDirection.NONE); limit_down = t.ToString(doUseThreeDigit ? clsServiceCaller.threeDecimalFormats : clsServiceCaller.NumericTwoDecimal);
                        }
                        catch
                        {
                            limit_down = config.g_Companies.Tables["CMPDetails"].Rows[0]["LimmitDown"].ToString();
                        }
                        // The NoLimit wording replaces a zero limit only when the NoLimit flag is
                        // anything other than "n". The test is on the numeric value, so a limit of
                        // 0 is caught whether or not it went through the formatter above.
                        if (noLimit.ToLower() != "n")
                        {
                            decimal zeroLimit;
                            if (decimal.TryParse(limit_up, out zeroLimit) && zeroLimit == 0)
                                limit_up = config.OutLangData("NoLimit");
                            if (decimal.TryParse(limit_down, out zeroLimit) && zeroLimit == 0)
                                limit_down = config.OutLangData("NoLimit");
                        }
                        // Change value and change percentage are copied without formatting. Block
                        // 2 shows the change percentage as is, while an existing row's change
                        // value is normalised by decimal.Parse before it is compared and written.
                        changeValue = config.g_Companies.Tables["CMPDetails"].Rows[0]["ChangeValue"].ToString();
                        changePercentage = config.g_Companies.Tables["CMPDetails"].Rows[0]["ChangePerc"].ToString();
                        try
                        {
                            // The high and low prices feed lblMaxPriceV and lblLowPriceV in block
                            // 3; they are not written into the favourites row.
                            decimal t = decimal.Parse(config.g_Companies.Tables["CMPDetails"].Rows[0]["HighPrice"].ToString());
                            bool doUseThreeDigit = clsServiceCaller.doUseThreeDigit(t, PriceTickDirection.NONE); maxPrice = t.ToString(doUseThreeDigit ? clsServiceCaller.threeDecimalFormats : clsServiceCaller.NumericTwoDecimal);
                        }
                        catch
                        {
                            maxPrice = config.g_Companies.Tables["CMPDetails"].Rows[0]["HighPrice"].ToString();
                        }
                        try
                        {
                            decimal t = decimal.Parse(config.g_Companies.Tables["CMPDetails"].Rows[0]["LowPrice"].ToString());
                            bool doUseThreeDigit = clsServiceCaller.doUseThreeDigit(t, PriceTickDirection.NONE); lowPrice = t.ToString(doUseThreeDigit ? clsServiceCaller.threeDecimalFormats : clsServiceCaller.NumericTwoDecimal);
                        }
                        catch
                        {
                            lowPrice = config.g_Companies.Tables["CMPDetails"].Rows[0]["LowPrice"].ToString();
                        }
                        // COLOR is never parsed; block 2 only checks whether its text holds a
                        // minus or a plus sign to pick the row background, and anything else
                        // counts as unchanged.
                        color = config.g_Companies.Tables["CMPDetails"].Rows[0]["COLOR"].ToString();
                        try
                        {
                            // Ask and bid are formatted here, and block 2 parses them again with
                            // an empty value treated as 0. A raw fallback text that is not a
                            // number makes that later parse throw, which ends block 2 for this
                            // call.
                            decimal t = decimal.Parse(config.g_Companies.Tables["CMPDetails"].Rows[0]["AskPrc"].ToString());
                            bool doUseThreeDigit = clsServiceCaller.doUseThreeDigit(t, PriceTickDirection.NONE); askPrice = t.ToString(doUseThreeDigit ? clsServiceCaller.threeDecimalFormats : clsServiceCaller.NumericTwoDecimal);
                        }
                        catch
                        {
                            askPrice = config.g_Companies.Tables["CMPDetails"].Rows[0]["AskPrc"].ToString();
                        }
                        try
                        {
                            decimal t = decimal.Parse(config.g_Companies.Tables["CMPDetails"].Rows[0]["BPrc"].ToString());
                            bool doUseThreeDigit = clsServiceCaller.doUseThreeDigit(t, PriceTickDirection.NONE); bidPrice = t.ToString(doUseThreeDigit ? clsServiceCaller.threeDecimalFormats : clsServiceCaller.NumericTwoDecimal);
                        }
                        catch
                        {
                            bidPrice = config.g_Companies.Tables["CMPDetails"].Rows[0]["BPrc"].ToString();
                        }
                        try
                        {
                            // The close price is written as is to cell 3 of the favourites row in
                            // both the add and the update path.
                            decimal t = decimal.Parse(config.g_Companies.Tables["CMPDetails"].Rows[0]["CloPrc"].ToString());
                            bool doUseThreeDigit = clsServiceCaller.doUseThreeDigit(t, PriceTickDirection.NONE); closePrice = t.ToString(doUseThreeDigit ? clsServiceCaller.threeDecimalFormats : clsServiceCaller.NumericTwoDecimal);
                        }
                        catch
                        {
                            closePrice = config.g_Companies.Tables["CMPDetails"].Rows[0]["CloPrc"].ToString();
                        }
                        // Total volume is copied raw, and block 2 compares it as text, so 1000 and
                        // 1000.0 count as different values.
                        totVolume = config.g_Companies.Tables["CMPDetails"].Rows[0]["TotVol"].ToString();
                        try
                        {
                            // Last trade is formatted here; block 3 also reads the LstTrd column
                            // directly from CMPDetails as the price to use for market-price rows
                            // in the depth averages.
                            decimal t = decimal.Parse(config.g_Companies.Tables["CMPDetails"].Rows[0]["LstTrd"].ToString());
                            bool doUseThreeDigit = clsServiceCaller.doUseThreeDigit(t, PriceTickDirection.NONE); lstTrd = t.ToString(doUseThreeDigit ? clsServiceCaller.threeDecimalFormats : clsServiceCaller.NumericTwoDecimal);
                        }
                        catch
                        {
                            lstTrd = config.g_Companies.Tables["CMPDetails"].Rows[0]["LstTrd"].ToString();
                        }


                        // Market data comes from row 0 of MarketData with no filter on the share
                        // code. An empty MarketData table throws here, block 1's catch takes over,
                        // and the compCode lookup and the favList test below are skipped, so
                        // isInTheList stays false and block 2 treats the share as new.
                        mkState = config.g_Companies.Tables["MarketData"].Rows[0]["MarState"].ToString();
                        changePerSign = config.g_Companies.Tables["MarketData"].Rows[0]["ChangePercSign"].ToString();
                        changePerc = config.g_Companies.Tables["MarketData"].Rows[0]["ChangePerc"].ToString();
                        orderNum = config.g_Companies.Tables["MarketData"].Rows[0]["SucessOrdersNum"].ToString();
                        totVal = config.g_Companies.Tables["MarketData"].Rows[0]["TotalMarketAmount"].ToString();
                        mkInd = config.g_Companies.Tables["MarketData"].Rows[0]["MarketIndicator"].ToString();
                        numOfShare = config.g_Companies.Tables["MarketData"].Rows[0]["SharesNumber"].ToString();
                        // The change percentage and its sign go to two separate labels; the sign
                        // label is coloured with the tick colours from ActivePriceColors, and
                        // anything other than exactly - or + uses the equal colour.
                        lblChanePerV.Text = changePerc;
                        lblChangePerSignV.Text = changePerSign;
                        if (changePerSign == "-")
                        { lblChangePerSignV.ForeColor = ColorTranslator.FromHtml(ActivePriceColors.TickDirectionDown); }
                        else if (changePerSign == "+")
                        { lblChangePerSignV.ForeColor = ColorTranslator.FromHtml(ActivePriceColors.TickDirectionUp); }
                        else
                        { lblChangePerSignV.ForeColor = ColorTranslator.FromHtml(ActivePriceColors.TickDirectionEqual); }

                        NumberFormatInfo x = new CultureInfo("en-US", false).NumberFormat;                        
                        // Total value uses a custom pattern of # digits with group separators,
                        // under the current culture. Example: 1234567.8 becomes 1,234,568 with a
                        // culture that groups by commas. With # placeholders a value of 0 formats
                        // as an empty string, so a zero total shows a blank label, and a
                        // non-numeric value throws into block 1's catch.
                        lblTotValV.Text = double.Parse(totVal).ToString("###,###,###,###");
                        // Parsing the order count as a double and printing it again drops leading
                        // zeros and trailing decimal zeros, so 0012 becomes 12 and 12.0 becomes
                        // 12.
                        lblOrderNumV.Text = double.Parse(orderNum).ToString();
                        // The state is compared in lower case, so OPEN and Open both match. The
                        // tests run in order, and each branch sets the lblColor background, its
                        // text from config.OutLangData and a code in currentMarketStatus.
                        if (mkState.ToLower() == "open")
                        {
                            lblColor.BackColor = Color.Green;
                            lblColor.Text = config.OutLangData("lblColorOpen");
                            currentMarketStatus = "602";
                            // The price timer is started only for the open state; no branch of
                            // this method stops it.
                            tmrPrices.Start();
                        }
                        else if (mkState.ToLower() == "close")
                        {
                            lblColor.BackColor = Color.Red;
                            lblColor.Text = config.OutLangData("lblColorClose");
                            currentMarketStatus = "604";
                        }
                        else if (mkState.ToLower().IndexOf("tal") >= 0)
                        {
                            lblColor.BackColor = Color.Green;
                            lblColor.Text = config.OutLangData("lblColorTal");
                            currentMarketStatus = "606";
                        }
                        else if (mkState.ToLower() == "clca" || mkState.ToLower() == "clau")
                        {
                            // Both clca and clau share one label text and the code 607.
                            lblColor.BackColor = Color.GreenYellow;
                            lblColor.Text = config.OutLangData("lblColorCLCA");
                            currentMarketStatus = "607";
                        }
                        else
                        {
                            // Every state not matched above, including an empty one, falls here.
                            lblColor.BackColor = Color.GreenYellow;
                            lblColor.Text = config.OutLangData("lblColorPreOpen");
                            currentMarketStatus = "601";
                        }
                        // The market indicator and the share count go through the same double
                        // round trip as the order count, for the grpMarketData tooltip only.
                        // Either one being empty or non-numeric throws and skips everything after
                        // it in block 1.
                        double t1 = double.Parse(mkInd);
                        mkInd = t1.ToString();
                        t1 = double.Parse(numOfShare);
                        numOfShare = t1.ToString();
                        toolTip1.SetToolTip(grpMarketData,
                          config.OutLangData("MarketIndicator")
                                            + ":                     "
                                            + mkInd
                                            + "\n\n" + config.OutLangData("TotalSharesNumber")
                                            + " :     "
                                            + numOfShare);
                        string acceptMar = config.g_Companies.Tables["CMPDetails"].Rows[0]["AcceptMar"].ToString();
                        // Single quotes in the code are doubled so the DataTable filter stays a
                        // valid string literal: a code O'K becomes CompCode='O''K'. When exactly
                        // one Companies row matches, the displayed code is its CompCode column if
                        // config.CurrentLanguage is 2 and its CMPArabCode column otherwise; no
                        // match or several matches fall back to the code passed in.
                        DataRow[] compShort = config.g_Companies.Tables["Companies"].Select("CompCode='" + (strCompanyCode ?? "").Replace("'", "''") + "'");
                        if (compShort.Length == 1)
                        {
                            if (config.CurrentLanguage == 2)
                                compCode = compShort[0]["CompCode"].ToString();
                            else
                                compCode = compShort[0]["CMPArabCode"].ToString();
                        }
                        else
                            compCode = strCompanyCode;
                    }
                    // IndexOf returns the first entry for the code. Block 2 uses it as a row index
                    // into lstSharesInfo, which relies on favList and the list rows staying in the
                    // same order and count.
                    if (favList.Contains(strCompanyCode))
                    {
                        isInTheList = true;
                        int favIdx = favList.IndexOf(strCompanyCode);
                        currentIndex = short.Parse(favIdx.ToString());
                    }
                }
                catch (Exception ex)
                { MessageBox.Show("error in block 1: " + ex.Message + "\n" + ex.StackTrace); Logger.Error(ex.Message + Environment.NewLine + ex.StackTrace); }
                try
                {
                    // The favourites list is changed under a lock on lstSharesInfo, which holds
                    // off any other code locking the same list object. BeginUpdate and EndUpdate
                    // inside it keep the ListView from repainting for each cell.
                    lock (lstSharesInfo)
                    {
                        if (!isInTheList)
                        {
                            // A new row has ten cells: an empty first text, then total volume,
                            // last trade, close price, change percentage, change value, bid, ask,
                            // the displayed code and the code passed in. The update path below
                            // addresses these cells by the same indexes, 1 to 9.
                            ListViewItem favItem = new ListViewItem("");
                            favItem.SubItems.Add(totVolume);
                            favItem.SubItems.Add(lstTrd == "" ? "00.00" : lstTrd);
                            favItem.SubItems.Add(closePrice);
                            favItem.SubItems.Add(changePercentage);
                            favItem.SubItems.Add(changeValue);
                            // An empty ask or bid counts as 0 here. A negative value is replaced
                            // by a marker text, MP when config.CurrentLanguage is 2 and the other
                            // marker otherwise; a bid of -1.00 shows the marker, while any other
                            // bid shows bidPrice unchanged. The bid cell comes before the ask
                            // cell.
                            decimal d1 = decimal.Parse(askPrice == "" ? "0" : askPrice), d2 = decimal.Parse(bidPrice == "" ? "0" : bidPrice);
                            if (d2 < 0)
                            {
                                if (config.CurrentLanguage == 2)
                                {
                                    favItem.SubItems.Add("MP");
                                }
                                else
                                {
                                    favItem.SubItems.Add("س.س");
                                }
                            }
                            else
                            {
                                favItem.SubItems.Add(bidPrice);
                            }
                            if (d1 < 0)
                            {
                                if (config.CurrentLanguage == 2)
                                {
                                    favItem.SubItems.Add("MP");
                                }
                                else
                                {
                                    favItem.SubItems.Add("س.س");
                                }
                            }
                            else
                            {
                                favItem.SubItems.Add(askPrice);
                            }
                            favItem.SubItems.Add(compCode);
                            favItem.SubItems.Add(strCompanyCode);
                            // The row colour follows the COLOR text: a minus anywhere gives the
                            // down colour, otherwise a plus gives the up colour, and neither gives
                            // the equal colour. The minus is tested first, so a text holding both
                            // signs counts as down.
                            if (color.ToLower().IndexOf("-") > -1)
                            {
                                favItem.BackColor = ColorTranslator.FromHtml(ActivePriceColors.TickDirectionDown);
                            }
                            else if (color.ToLower().IndexOf("+") > -1)
                            {
                                favItem.BackColor = ColorTranslator.FromHtml(ActivePriceColors.TickDirectionUp);
                            }
                            else
                            {
                                favItem.BackColor = ColorTranslator.FromHtml(ActivePriceColors.TickDirectionEqual);
                            }
                            lstSharesInfo.BeginUpdate();
                            // When the list holds exactly five rows, the last row and the last
                            // favList entry are removed before the new one is appended, so this
                            // path never grows a five-row list. Example: rows for A, B, C, D and E
                            // plus a new share F leave A, B, C, D, F. Any exception from
                            // favList.RemoveAt is ignored.
                            if (lstSharesInfo.Items.Count == 5)
                            {
                                lstSharesInfo.Items.RemoveAt(lstSharesInfo.Items.Count - 1);
                                try
                                {
                                    favList.RemoveAt(favList.Count - 1);
                                }
                                catch (Exception)
                                {
                                }
                            }
                            lstSharesInfo.Items.Add(favItem);
                            favList.Add(strCompanyCode);
                            // currentIndex becomes the new last position, 4 in the example above;
                            // block 3 selects that row when this share is the focused one.
                            currentIndex = (short)(favList.Count - 1);
                            // refreshFavourites runs while the lock is held and before EndUpdate,
                            // with true and -1 for an appended row; the update path passes false
                            // and the row index.
                            refreshFavourites(strCompanyCode, true, -1, false);
                            lstSharesInfo.EndUpdate();
                        }
                        else
                        {
                            // For a share already listed, each cell is compared with the new text
                            // and written only when it differs; when it matches, the cell's
                            // BackColor is reset to itemsubcolor.
                            lstSharesInfo.BeginUpdate();

                            // The code cells 9 and 8 are rewritten when they differ, with no
                            // colour reset, unlike the price cells below.
                            if (lstSharesInfo.Items[currentIndex].SubItems[9].Text != strCompanyCode)
                            { lstSharesInfo.Items[currentIndex].SubItems[9].Text = strCompanyCode; }
                            if (lstSharesInfo.Items[currentIndex].SubItems[8].Text != compCode)
                            { lstSharesInfo.Items[currentIndex].SubItems[8].Text = compCode; }
                            try
                            {
                                // The new change value is normalised through decimal.Parse and
                                // ToString before the comparison with cell 5. An empty or
                                // non-numeric change value makes the parse throw; the empty catch
                                // swallows it, and cell 5 keeps its old text and colour.
                                if (lstSharesInfo.Items[currentIndex].SubItems[5].Text != decimal.Parse(changeValue).ToString())
                                {
                                    lstSharesInfo.Items[currentIndex].SubItems[5].Text = decimal.Parse(changeValue).ToString();
                                }
                                else
                                    lstSharesInfo.Items[currentIndex].SubItems[5].BackColor = itemsubcolor;
                            }
                            catch
                            { }
                            // The ask is parsed and printed back, and a decimal keeps the scale of
                            // the text it was parsed from, so 12.50 comes back as 12.50. A
                            // negative ask prints with a minus sign and is swapped for the marker
                            // text before it is compared with cell 7.
                            string t2 = (decimal.Parse(askPrice == "" ? "0" : askPrice)).ToString();
                            if (t2.IndexOf("-") >= 0)
                            {
                                if (config.CurrentLanguage == 2)
                                {
                                    t2 = "MP";
                                }
                                else
                                {
                                    t2 = "س.س";
                                }
                            }
                            if (lstSharesInfo.Items[currentIndex].SubItems[7].Text != t2)
                            {
                                lstSharesInfo.Items[currentIndex].SubItems[7].Text = t2;
                            }
                            else
                                lstSharesInfo.Items[currentIndex].SubItems[7].BackColor = itemsubcolor;
                            // Change percentage is compared as raw text with cell 4, with no
                            // parsing.
                            if (lstSharesInfo.Items[currentIndex].SubItems[4].Text != changePercentage)
                            {
                                lstSharesInfo.Items[currentIndex].SubItems[4].Text = changePercentage;
                            }
                            else
                                lstSharesInfo.Items[currentIndex].SubItems[4].BackColor = itemsubcolor;
                            // The bid is handled like the ask, but its number is then formatted
                            // again through clsServiceCaller.doUseThreeDigit before the comparison
                            // with cell 6.
                            string t3 = (decimal.Parse(bidPrice == "" ? "0" : bidPrice)).ToString();
                            if (t3.IndexOf("-") >= 0)
                            {
                                if (config.CurrentLanguage == 2)
                                {
                                    t3 = "MP";
                                }
                                else
                                {
                                    t3 = "س.س";
                                }
                            }
                            // When the bid became the marker, parsing fails and t43 stays 0. The
                            // bid cell then shows the marker itself, as a new row does.
                            decimal t43 = 0;
                            try
                            { t43 = decimal.Parse(t3); }
                            catch { }
                            bool doUseThreeDigit = clsServiceCaller.doUseThreeDigit(t43, PriceTickDirection.NONE);
                            string bidShown = (t3 == "MP" || t3 == "س.س") ? t3 : t43.ToString(doUseThreeDigit ? clsServiceCaller.threeDecimalFormats : clsServiceCaller.NumericTwoDecimal);
                            if (lstSharesInfo.Items[currentIndex].SubItems[6].Text != bidShown)
                            {
                                lstSharesInfo.Items[currentIndex].SubItems[6].Text = bidShown;
                            }
                            else
                                lstSharesInfo.Items[currentIndex].SubItems[6].BackColor = itemsubcolor;
                            // Total volume is compared as raw text with cell 1.
                            if (lstSharesInfo.Items[currentIndex].SubItems[1].Text != totVolume)
                            {
                                lstSharesInfo.Items[currentIndex].SubItems[1].Text = totVolume;
                            }
                            else
                                lstSharesInfo.Items[currentIndex].SubItems[1].BackColor = itemsubcolor;
                            // Close price is always written, with no comparison and no colour
                            // reset.
                            lstSharesInfo.Items[currentIndex].SubItems[3].Text = closePrice;
                            try
                            {
                                // Last trade is normalised through decimal.Parse like the change
                                // value. An empty lstTrd, as after a CMPDetails table with no
                                // rows, throws and is swallowed, so cell 2 keeps its old text.
                                if (lstSharesInfo.Items[currentIndex].SubItems[2].Text != decimal.Parse(lstTrd).ToString())
                                {
                                    lstSharesInfo.Items[currentIndex].SubItems[2].Text = decimal.Parse(lstTrd).ToString();
                                }
                                else
                                    lstSharesInfo.Items[currentIndex].SubItems[2].BackColor = itemsubcolor;
                            }
                            catch
                            { }
                            // The whole row's background is set from COLOR with the same
                            // minus-before-plus rule as for a new row.
                            if (color.ToLower().IndexOf("-") > -1)
                            {
                                lstSharesInfo.Items[currentIndex].BackColor = ColorTranslator.FromHtml(ActivePriceColors.TickDirectionDown);
                            }
                            else if (color.ToLower().IndexOf("+") > -1)
                            {
                                lstSharesInfo.Items[currentIndex].BackColor = ColorTranslator.FromHtml(ActivePriceColors.TickDirectionUp);
                            }
                            else
                            { lstSharesInfo.Items[currentIndex].BackColor = ColorTranslator.FromHtml(ActivePriceColors.TickDirectionEqual); }
                            refreshFavourites(strCompanyCode, false, currentIndex, false);
                            lstSharesInfo.EndUpdate();
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("error in block 2: " + ex.Message + "\n" + ex.StackTrace);
                    Logger.Error(ex.Message + Environment.NewLine + ex.StackTrace);
                }
                try
                {
                    // Depth work is done under a lock on grpMarketDepth, which holds off any other
                    // code locking that group box.
                    lock (grpMarketDepth)
                    {
                        // Limits and market depth are refreshed only for the share that was
                        // focused on entry. The four depth tables are emptied only at the end of
                        // this branch, so for any other share, or when this branch throws part
                        // way, they keep their rows.
                        if (sameFocusedShare)
                        {
                            // The group title joins the localised heading with the text currently
                            // shown in cboShare.
                            grpMarketDepth.Text = config.OutLangData("grpMarketDepth") + " - " + cboShare.Text;
                            // currentIndex points at the new last row when the share was just
                            // appended.
                            lstSharesInfo.Items[currentIndex].Selected = true;
                            // Limits, high, low and calculateShareCredit need a symbol chosen in
                            // cboSymbel with a selected value; without one these labels keep their
                            // previous text.
                            if (cboSymbel.Text != "" && cboSymbel.SelectedValue != null)
                            {
                                lblLimitUp.Text = limit_up;
                                lblLimitDown.Text = limit_down;
                                lblLowPriceV.Text = lowPrice;
                                lblMaxPriceV.Text = maxPrice;
                                calculateShareCredit();
                            }

                            try
                            {
                                // If the depth request fails, the error is logged and shown, and
                                // the lists below are still rebuilt from whatever rows the four
                                // depth tables hold at that moment.
                                objCMP.getMarketDepth(config, strCompanyCode);
                            }
                            catch (Exception ex)
                            {
                                Logger.Error("Error in displaying depth for company:" + strCompanyCode + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
                                MessageBox.Show(config.OutLangData("marketDepthErrorMsg"));
                            }
                            // The four depth lists are emptied before refilling, so each pass
                            // redraws them from scratch.
                            short cntr = 0;
                            lstMarketPriceBuy.Items.Clear();
                            lstMarketPriceBid.Items.Clear();
                            lstMarketOrderBuy.Items.Clear();
                            lstMarketOrderBid.Items.Clear();
                            // n sums volume and s sums price times volume for the table being
                            // read; both are reset to 0 before each of the four tables.
                            decimal n = 0, s = 0;
                            // cmpRow holds the CMPDetails rows for this code and supplies the last
                            // trade price used in place of a negative price in the sums.
                            DataRow[] cmpRow = config.g_Companies.Tables["CMPDetails"].Select("CompCode='" + (strCompanyCode ?? "").Replace("'", "''") + "'");
                            // Only the first five MarketPriceBuy rows are shown and summed; the
                            // order tables further down are not capped.
                            int count = config.g_Companies.Tables["MarketPriceBuy"].Rows.Count;
                            if (count > 5)
                                count = 5;
                            cntr = 0;
                            for (; cntr < count; cntr++)
                            {
                                ListViewItem bidItem = new ListViewItem("");
                                decimal t = decimal.Parse(config.g_Companies.Tables["MarketPriceBuy"].Rows[cntr]["Price"].ToString());
                                bool doUseThreeDigit = false;
                                // The assignment inside the condition sets doUseThreeDigit to
                                // whether the price lies strictly between 0 and 10, and the else
                                // branch sets false again. Example: 9.5 uses threeDecimalFormats,
                                // while 10, 0 and -1 use NumericTwoDecimal. In the depth loops
                                // this local rule stands in place of
                                // clsServiceCaller.doUseThreeDigit.
                                if ((doUseThreeDigit = t < 10 && t > 0) == true)
                                { ; }
                                else
                                    doUseThreeDigit = false;
                                string tempPrice = (decimal.Parse(config.g_Companies.Tables["MarketPriceBuy"].Rows[cntr]["Price"].ToString())).ToString(doUseThreeDigit ? clsServiceCaller.threeDecimalFormats : clsServiceCaller.NumericTwoDecimal);
                                // tempPrice is the text shown in the list, while tempPrice2 is the
                                // raw column text that enters the weighted sum.
                                string tempPrice2 = config.g_Companies.Tables["MarketPriceBuy"].Rows[cntr]["Price"].ToString();
                                // A negative price prints with a minus, so it is shown as the
                                // marker text, and if cmpRow has a non-empty LstTrd, that last
                                // trade price is used in the sum instead of the negative value.
                                // Example: price -1 with a last trade of 5.10 adds 5.10 times the
                                // row's volume to s.
                                if (tempPrice.IndexOf("-") >= 0)
                                {
                                    if (config.CurrentLanguage == 2)
                                    {
                                        tempPrice = "MP";
                                    }
                                    else
                                    {
                                        tempPrice = "س.س";
                                    }
                                    if ((cmpRow != null) && (cmpRow.Length > 0))
                                    {
                                        string lastTraded = cmpRow[0]["LstTrd"].ToString();
                                        if ((lastTraded != null) && (lastTraded != ""))
                                            tempPrice2 = lastTraded;
                                    }
                                }
                                bidItem.SubItems.Add(tempPrice);
                                try
                                {
                                    // Volume is formatted with clsServiceCaller.IntFormat and
                                    // added to n, and price times volume is added to s. If the
                                    // volume does not parse, the raw volume text is shown and the
                                    // row adds nothing to n or s.
                                    decimal decTempVol = decimal.Parse(config.g_Companies.Tables["MarketPriceBuy"].Rows[cntr]["Volum"].ToString());
                                    bidItem.SubItems.Add(decTempVol.ToString(clsServiceCaller.IntFormat));
                                    n += decTempVol;
                                    s += decimal.Parse(tempPrice2 == "" ? "0" : tempPrice2) * decTempVol;
                                }
                                catch
                                {
                                    bidItem.SubItems.Add(config.g_Companies.Tables["MarketPriceBuy"].Rows[cntr]["Volum"].ToString());
                                }
                                lstMarketPriceBuy.Items.Add(bidItem);
                            }
                            // Two rows follow the price rows: a coloured heading row with the
                            // localised Average and Total words, then a row with the computed
                            // values under them.
                            ListViewItem bid1 = new ListViewItem("");
                            bid1.SubItems.Add(config.OutLangData("Average"));
                            bid1.SubItems.Add(config.OutLangData("Total"));
                            bid1.BackColor = Color.FromArgb(255, 224, 192);
                            lstMarketPriceBuy.Items.Add(bid1);
                            ListViewItem bid2 = new ListViewItem("");
                            // The average is s divided by n, rounded to two places, or to three
                            // when the two-place result is below 10; Math.Round on a decimal
                            // rounds midpoints to even. Example: rows (4.125, 300) and (4.2, 100)
                            // give s = 1657.5 and n = 400, so s/n = 4.14375, first 4.14, then
                            // 4.144.
                            if (n > 0)
                            {
                                decimal avg = Math.Round(s / n, 2); if (avg < 10)
                                { avg = Math.Round(s / n, 3); }
                                bid2.SubItems.Add(avg.ToString());
                                bid2.SubItems.Add(n.ToString(clsServiceCaller.IntFormat));
                                lstMarketPriceBuy.Items.Add(bid2);
                            }
                            else
                            {
                                bid2.SubItems.Add(n.ToString());
                                lstMarketPriceBuy.Items.Add(bid2);
                            }
                            // The accumulators are reset before the sell price table, which fills
                            // lstMarketPriceBid by the same steps, again capped at five rows.
                            n = 0; s = 0;
                            count = config.g_Companies.Tables["MarketPriceSell"].Rows.Count;
                            if (count > 5)
                                count = 5;
                            cntr = 0;
                            for (; cntr < count; cntr++)
                            {
                                ListViewItem bidItem = new ListViewItem("");
                                decimal t = decimal.Parse(config.g_Companies.Tables["MarketPriceSell"].Rows[cntr]["Price"].ToString());
                                bool doUseThreeDigit = false;
                                if ((doUseThreeDigit = t < 10 && t > 0) == true)
                                { ; }
                                else
                                    doUseThreeDigit = false;
                                string tempPrice = (decimal.Parse(config.g_Companies.Tables["MarketPriceSell"].Rows[cntr]["Price"].ToString())).ToString(doUseThreeDigit ? clsServiceCaller.threeDecimalFormats : clsServiceCaller.NumericTwoDecimal);
                                string tempPrice2 = config.g_Companies.Tables["MarketPriceSell"].Rows[cntr]["Price"].ToString();
                                if (tempPrice.IndexOf("-") >= 0)
                                {
                                    if (config.CurrentLanguage == 2)
                                    {
                                        tempPrice = "MP";
                                    }
                                    else
                                    {
                                        tempPrice = "س.س";
                                    }
                                    if ((cmpRow != null) && (cmpRow.Length > 0))
                                    {
                                        string lastTraded = cmpRow[0]["LstTrd"].ToString();
                                        if ((lastTraded != null) && (lastTraded != ""))
                                            tempPrice2 = lastTraded;
                                    }
                                }
                                bidItem.SubItems.Add(tempPrice);
                                try
                                {
                                    decimal decTempVol = decimal.Parse(config.g_Companies.Tables["MarketPriceSell"].Rows[cntr]["Volum"].ToString());
                                    bidItem.SubItems.Add(decTempVol.ToString(clsServiceCaller.IntFormat));
                                    n += decTempVol;
                                    s += decimal.Parse(tempPrice2 == "" ? "0" : tempPrice2) * decTempVol;
                                }
                                catch
                                {
                                    bidItem.SubItems.Add(config.g_Companies.Tables["MarketPriceSell"].Rows[cntr]["Volum"].ToString());
                                }
                                lstMarketPriceBid.Items.Add(bidItem);
                            }
                            ListViewItem ask1 = new ListViewItem("");
                            ask1.SubItems.Add(config.OutLangData("Average"));
                            ask1.SubItems.Add(config.OutLangData("Total"));
                            ask1.BackColor = Color.Lavender;
                            lstMarketPriceBid.Items.Add(ask1);
                            ListViewItem ask2 = new ListViewItem("");
                            // The sell average uses the same two-then-three-place rounding; with
                            // no summed volume it shows 0.0 and 0.
                            if (n > 0)
                            {
                                decimal avg = Math.Round(s / n, 2); if (avg < 10)
                                { avg = Math.Round(s / n, 3); }
                                ask2.SubItems.Add(avg.ToString());
                                ask2.SubItems.Add(n.ToString(clsServiceCaller.IntFormat));
                                lstMarketPriceBid.Items.Add(ask2);
                            }
                            else
                            {
                                ask2.SubItems.Add("0.0");
                                ask2.SubItems.Add(n.ToString());
                                lstMarketPriceBid.Items.Add(ask2);
                            }
                            // The order tables fill lstMarketOrderBuy and lstMarketOrderBid with
                            // every row they hold, since unlike the price tables they have no
                            // five-row cap.
                            n = 0; s = 0;
                            for (cntr = 0; cntr < config.g_Companies.Tables["MarketOrderBuy"].Rows.Count; cntr++)
                            {
                                ListViewItem bidItem = new ListViewItem("");
                                decimal t = decimal.Parse(config.g_Companies.Tables["MarketOrderBuy"].Rows[cntr]["Price"].ToString());
                                bool doUseThreeDigit = false;
                                if ((doUseThreeDigit = t < 10 && t > 0) == true)
                                { ; }
                                else
                                    doUseThreeDigit = false;
                                string tempPrice = (decimal.Parse(config.g_Companies.Tables["MarketOrderBuy"].Rows[cntr]["Price"].ToString())).ToString(doUseThreeDigit ? clsServiceCaller.threeDecimalFormats : clsServiceCaller.NumericTwoDecimal);
                                string tempPrice2 = config.g_Companies.Tables["MarketOrderBuy"].Rows[cntr]["Price"].ToString();
                                if (tempPrice.IndexOf("-") >= 0)
                                {
                                    if (config.CurrentLanguage == 2)
                                    {
                                        tempPrice = "MP";
                                    }
                                    else
                                    {
                                        tempPrice = "س.س";
                                    }
                                    if ((cmpRow != null) && (cmpRow.Length > 0))
                                    {
                                        string lastTraded = cmpRow[0]["LstTrd"].ToString();
                                        if ((lastTraded != null) && (lastTraded != ""))
                                            tempPrice2 = lastTraded;
                                    }
                                }
                                bidItem.SubItems.Add(tempPrice);
                                try
                                {
                                    decimal decTempVol = decimal.Parse(config.g_Companies.Tables["MarketOrderBuy"].Rows[cntr]["Volum"].ToString());
                                    bidItem.SubItems.Add(decTempVol.ToString(clsServiceCaller.IntFormat));
                                    n += decTempVol;
                                    s += decimal.Parse(tempPrice2 == "" ? "o" : tempPrice2) * decTempVol;
                                }
                                catch
                                {
                                    bidItem.SubItems.Add(config.g_Companies.Tables["MarketOrderBuy"].Rows[cntr]["Volum"].ToString());
                                }
                                lstMarketOrderBuy.Items.Add(bidItem);
                            }
                            ListViewItem bid3 = new ListViewItem("");
                            bid3.SubItems.Add(config.OutLangData("Average"));
                            bid3.SubItems.Add(config.OutLangData("Total"));
                            bid3.BackColor = Color.FromArgb(255, 224, 192);
                            lstMarketOrderBuy.Items.Add(bid3);
                            ListViewItem bid4 = new ListViewItem("");
                            if (n > 0)
                            {
                                decimal avg = Math.Round(s / n, 2); if (avg < 10)
                                { avg = Math.Round(s / n, 3); }
                                // Only the order-buy average checks for a negative result and
                                // shows the marker text in its place, as can happen when negative
                                // prices with no last trade to replace them enter the sum.
                                if (avg < 0)
                                {
                                    if (config.CurrentLanguage == 2)
                                    {
                                        bid4.SubItems.Add("MP");
                                    }
                                    else
                                    {
                                        bid4.SubItems.Add("س.س");
                                    }
                                }
                                else
                                {
                                    bid4.SubItems.Add(avg.ToString());
                                }
                                bid4.SubItems.Add(n.ToString(clsServiceCaller.IntFormat));
                                lstMarketOrderBuy.Items.Add(bid4);
                            }
                            else
                            {
                                bid4.SubItems.Add("0.0");
                                bid4.SubItems.Add(n.ToString());
                                lstMarketOrderBuy.Items.Add(bid4);
                            }
                            n = 0; s = 0;
                            // MarketOrderSell1 is read the same way into lstMarketOrderBid.
                            for (cntr = 0; cntr < config.g_Companies.Tables["MarketOrderSell1"].Rows.Count; cntr++)
                            {
                                ListViewItem bidItem = new ListViewItem("");
                                decimal t = decimal.Parse(config.g_Companies.Tables["MarketOrderSell1"].Rows[cntr]["Price"].ToString());
                                bool doUseThreeDigit = false;
                                if ((doUseThreeDigit = t < 10 && t > 0) == true)
                                { ; }
                                else
                                    doUseThreeDigit = false;
                                string tempPrice = (decimal.Parse(config.g_Companies.Tables["MarketOrderSell1"].Rows[cntr]["Price"].ToString())).ToString(doUseThreeDigit ? clsServiceCaller.threeDecimalFormats : clsServiceCaller.NumericTwoDecimal);
                                string tempPrice2 = config.g_Companies.Tables["MarketOrderSell1"].Rows[cntr]["Price"].ToString();
                                if (tempPrice.IndexOf("-") >= 0)
                                {
                                    if (config.CurrentLanguage == 2)
                                    {
                                        tempPrice = "MP";
                                    }
                                    else
                                    {
                                        tempPrice = "س.س";
                                    }
                                    if ((cmpRow != null) && (cmpRow.Length > 0))
                                    {
                                        string lastTraded = cmpRow[0]["LstTrd"].ToString();
                                        if ((lastTraded != null) && (lastTraded != ""))
                                            tempPrice2 = lastTraded;
                                    }
                                }
                                bidItem.SubItems.Add(tempPrice);
                                try
                                {
                                    decimal decTempVol = decimal.Parse(config.g_Companies.Tables["MarketOrderSell1"].Rows[cntr]["Volum"].ToString());
                                    bidItem.SubItems.Add(decTempVol.ToString(clsServiceCaller.IntFormat));
                                    n += decTempVol;
                                    s += decimal.Parse(tempPrice2 == "" ? "0" : tempPrice2) * decTempVol;
                                }
                                catch
                                {
                                    bidItem.SubItems.Add(config.g_Companies.Tables["MarketOrderSell1"].Rows[cntr]["Volum"].ToString());
                                }
                                lstMarketOrderBid.Items.Add(bidItem);
                            }
                            ListViewItem ask3 = new ListViewItem("");
                            ask3.SubItems.Add(config.OutLangData("Average"));
                            ask3.SubItems.Add(config.OutLangData("Total"));
                            ask3.BackColor = Color.Lavender;
                            lstMarketOrderBid.Items.Add(ask3);
                            ListViewItem ask4 = new ListViewItem("");
                            // The order-sell average uses the same rounding and shows 0.0 and 0
                            // when no volume was summed.
                            if (n > 0)
                            {
                                decimal avg = Math.Round(s / n, 2); if (avg < 10)
                                {
                                    avg = Math.Round(s / n, 3);
                                }
                                ask4.SubItems.Add(avg.ToString());
                                ask4.SubItems.Add(n.ToString(clsServiceCaller.IntFormat));
                                lstMarketOrderBid.Items.Add(ask4);
                            }
                            else
                            {
                                ask4.SubItems.Add("0.0");
                                ask4.SubItems.Add(n.ToString());
                                lstMarketOrderBid.Items.Add(ask4);
                            }

                            // clear the temp tables to recieve new values
                            config.g_Companies.Tables["MarketOrderBuy"].Rows.Clear();
                            config.g_Companies.Tables["MarketOrderSell1"].Rows.Clear();
                            config.g_Companies.Tables["MarketPriceBuy"].Rows.Clear();
                            config.g_Companies.Tables["MarketPriceSell"].Rows.Clear();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in block 3 is shown and logged, and the method then returns
                    // normally.
                    MessageBox.Show("error in block 3: " + ex.Message + "\n" + ex.StackTrace);
                    Logger.Error(ex.Message + "\r\n" + ex.StackTrace);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("error in " + ex.Message + "\n" + ex.StackTrace);
                Logger.Error(ex.Message + "\r\n" + ex.StackTrace);
            }
        }
    }
}
