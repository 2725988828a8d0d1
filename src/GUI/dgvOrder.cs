/*
 * Wraps one order DataRow for display. The constructor copies the row's columns into string
 * properties through buildData, filling optional columns with fallbacks. Computed properties then
 * derive display values on each read: price text, order-type label, company code, expiry date and
 * row colour. The configuration object supplies localized labels and the current language for
 * those values. The row itself is kept, because the expiry date is read from it directly.
 */
using System;
using System.Data;
using Garvevio.Common;
using System.Globalization;

namespace Garvevio.GUI
{
    public class dgvOrder
    {
         /// <summary>
         /// Kept after construction because ExpirationDateTime reads the row's own
         /// ExpirationDateTime column each time it is accessed, not a copied property.
         /// </summary>
         private DataRow order;
        /// <summary>
        /// Source of OutLangData label lookups and CurrentLanguage, used by FixTypeDesc, Price and
        /// CompanyDesc.
        /// </summary>
        private clsConfiguration config;
        
        public dgvOrder(DataRow orderRow, clsConfiguration conf)
        {
            order = orderRow;
            config= conf;
            // Runs in the constructor so every computed property sees filled fields; a required
            // column missing from the row makes the DataRow indexer throw here, and no object is
            // created.
            buildData();
        }

        /// <summary>
        /// Each column goes through ToString, so a DBNull value becomes an empty string rather than
        /// null.
        /// </summary>
        private void buildData()
        {
            
        OrdName = order["Name"].ToString();
        OrdType = order["OrdType"].ToString();
        NIN = order["NIN"].ToString();
        CmpCode = order["CmpCode"].ToString();
        ShrsNo = order["ShrsNo"].ToString();
        ShrPrc =  order["ShrPrc"].ToString();
        CreatedBy = order["CreatedBy"].ToString();
        EntryTime = order["EntryTime"].ToString();
        EntryDate = order["EntryDate"].ToString();
        Status =  order["Status"].ToString();
        // An empty executed count becomes "0" so the int.Parse calls in Price do not fail for
        // orders with no executions.
        ExeShrs = order["ExeShrs"].ToString() == "" ? "0" : order["ExeShrs"].ToString();
        RemShrs =  order["RemShrs"].ToString();
        SL_NO = order["SL_NO"].ToString();
        DealAcc =  order["DealAcc"].ToString();
        StateDesc = order["StateDesc"].ToString();
        OrdDate = order["OrdDate"].ToString();
        FixStatus = order["FixStatus"].ToString();
        ArbCode = order["ArbCode"].ToString();
        Symbol = CmpCode;
        MarketPrice = order["MarketPrice"].ToString();
        OrderValidity = order["OrderValidity"].ToString();
        OrderValidityDesc = order["OrderValidityDesc"].ToString();

        IsFundedOrder = order["IsFundedOrder"].ToString();
        FundAmount = order["FundAmount"].ToString();
        CashBalance = order["CashBalance"].ToString();
        ActualFund = order["ActualFund"].ToString();
        RemainingFund = order["RemainingFund"].ToString();
        InitRiskFees = order["InitRiskFees"].ToString();
        RemainingRiskFees = order["RemainingRiskFees"].ToString();
        RiskFeesType = order["RiskFeesType"].ToString();
        AvgPrice = order["AvgPrice"].ToString();

      // StopPrice and FixType are optional columns; if either is missing, StopPrice becomes "0"
      // and FixType is derived from MarketPrice, "Y" in any case giving "1" and anything else "2".
      try{
        StopPrice = order["StopPrice"].ToString();
        FixType = order["FixType"].ToString();
      }
      catch{
          StopPrice = "0";
          FixType = (order["MarketPrice"].ToString().ToUpper() == "Y") ? "1" : "2";
      }
        // These last three columns are optional; when one is absent its property stays null.
        try
        {
            DisclosedVolume = order["DisclosedVolume"].ToString();
        }
        catch { }
        try
        {
            AcumTradingFees = order["AccumTradingFees"].ToString();
        }
        catch { }
        try
        {
            TotalTradingFees = order["TotalTradingFees"].ToString();
        }
        catch { }
        }

        public string Symbol { get; set; }
        public string OrdName { get; set; }
        public string OrdType { get; set; }
        public string NIN { get; set; }
        public string CmpCode { get; set; }
        public string ShrsNo { get; set; }
        public string ShrPrc { get; set; }
        public string CreatedBy { get; set; }
        public string EntryTime { get; set; }
        public string EntryDate { get; set; }
        public string Status { get; set; }
        public string ExeShrs { get; set; }
        public string RemShrs { get; set; }
        public string SL_NO { get; set; }
        public string DealAcc { get; set; }
        public string StateDesc { get; set; }
        public string OrdDate { get; set; }
        public string FixStatus { get; set; }
        public string ArbCode { get; set; }
        public string MarketPrice { get; set; }
        public string OrderValidity { get; set; }
        public string OrderValidityDesc { get; set; }
        /// <summary>
        /// For validity "0" or "DC", OrdDate is parsed as dd/MM/yyyy and returned as dd-MM-yyyy;
        /// for "6", the row's ExpirationDateTime column is parsed and returned in dd-MM-yyyy; any
        /// other validity gives "". ParseExact throws if the text does not match the pattern.
        /// </summary>
        public string ExpirationDateTime
        {
            get
            {
                DateTimeFormatInfo dtfi;
                if (OrderValidity == "0" || OrderValidity == "DC")
                {
                    dtfi = new DateTimeFormatInfo();
                    dtfi.ShortDatePattern = "dd-MM-yyyy";
                    DateTime time = DateTime.ParseExact(OrdDate, "dd/MM/yyyy", dtfi);
                    return ( time.ToString(dtfi.ShortDatePattern));
                }
                else if(OrderValidity == "6")
                {
                    DateTimeFormatInfo dtfii = new DateTimeFormatInfo();
                    dtfii.ShortDatePattern = "dd-MM-yyyy";
                    DateTime time = DateTime.ParseExact(order["ExpirationDateTime"].ToString(), "dd-MM-yyyy", dtfii);
                    return (time.ToString(dtfii.ShortDatePattern));
                }
                else
                {
                    return "";
                }
                
                
            }
        }

        public string IsFundedOrder { get; set; }
        public string FundAmount { get; set; }
        public string CashBalance { get; set; }
        public string ActualFund { get; set; }
        public string RemainingFund { get; set; }
        public string InitRiskFees { get; set; }
        public string RemainingRiskFees { get; set; }
        public string RiskFeesType { get; set; }
        public string AvgPrice { get; set; }
        public string StopPrice { get; set; }
        public string FixType { get; set; }
        /// <summary>
        /// Maps FixType codes "1" to "4" to localized order-type labels; any other code, including
        /// null, yields an empty string.
        /// </summary>
        public string FixTypeDesc
        {
            get
            {
                if (this.FixType == "1")
                {
                    return config.OutLangData( "CBOMarketOrder");
                }
                else if (this.FixType == "2")
                {
                    return config.OutLangData( "CBOLimitOrder");
                }
                else if (this.FixType == "3")
                {
                    return config.OutLangData( "CBOStopLossOrder");
                }
                else if (this.FixType == "4")
                {
                    return config.OutLangData( "CBOStopLimitOrder");
                }
                else
                {
                    return "";
                }
            }
        }
        public string CompanyDesc
        {
            get
            {
                // Language 1 shows ArbCode; every other language value shows CmpCode.
                if (config.CurrentLanguage == 1)
                    return ArbCode;
                else
                    return CmpCode;
            }
        }
        /// <summary>
        /// Empty, null or non-numeric AvgPrice yields 0 instead of throwing; parsing uses the
        /// current culture.
        /// </summary>
        public double AveragePrice
        {
            get
            {
                try
                {
                    return double.Parse(this.AvgPrice);
                }
                catch
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// Same fallback as AveragePrice: an unparsable ShrPrc gives 0.
        /// </summary>
        public double SharePrice
        {
            get
            {
                try
                {
                    return double.Parse(this.ShrPrc);
                }
                catch
                {
                    return 0;
                }
            }

        }
        /// <summary>
        /// Formats the price to show; values strictly between 0 and 10 get three decimals, all
        /// others two, so 7.5 uses threeDecimalFormats while 12.5 and 0 use NumericTwoDecimal.
        /// </summary>
        public string Price
        {
            get
            {
                // A ShrPrc of "-1" together with MarketPrice "Y" returns the localized market
                // label before any int.Parse, so such rows never reach the numeric checks.
                if (ShrPrc == "-1" && MarketPrice == "Y")
                {
                    return config.OutLangData("MarketPrice");
                }
                // A fully executed order, for example ShrsNo "100" and ExeShrs "100", shows its
                // average fill price; a non-integer ShrsNo throws FormatException here.
                if (int.Parse(ShrsNo) == int.Parse(ExeShrs))
                {
                    return AveragePrice < 10 && AveragePrice > 0 ? AveragePrice.ToString(clsServiceCaller.threeDecimalFormats) : AveragePrice.ToString(clsServiceCaller.NumericTwoDecimal);
                }
                else
                {
                    // A cancelled order with some executions also shows the average price;
                    // otherwise the entered share price is shown.
                    if (Status == "CAN" && int.Parse(ExeShrs) > 0)
                        return AveragePrice < 10 && AveragePrice > 0 ? AveragePrice.ToString(clsServiceCaller.threeDecimalFormats) : AveragePrice.ToString(clsServiceCaller.NumericTwoDecimal);
                    else
                        return SharePrice < 10 && SharePrice > 0 ? SharePrice.ToString(clsServiceCaller.threeDecimalFormats) : SharePrice.ToString(clsServiceCaller.NumericTwoDecimal);
                }
            }

        }
        public string DisclosedVolume { get; set; }
        public string AcumTradingFees { get; set; }
        public string TotalTradingFees { get; set; }
        /// <summary>
        /// Row colour: lavender by default and peach when OrdType contains "S" or the Arabic letter
        /// tested.
        /// </summary>
        public System.Drawing.Color BackColor
        {
            get{
                System.Drawing.Color bc = System.Drawing.Color.Lavender;


                if ((OrdType.LastIndexOf("ب") > -1) || (OrdType.LastIndexOf("S") > -1))
                {
                    bc = System.Drawing.Color.FromArgb(255, 224, 192);
                }
                // Checked after the OrdType test so the red status colour overrides peach; the
                // status must start with "CAN" or contain the Arabic text anywhere.
                if ((this.Status.IndexOf("CAN") == 0)||(this.Status.IndexOf("ملغ")>=0))
                {
                    bc = System.Drawing.Color.Red;
                }
                return bc;
            }
        }
   }
}
