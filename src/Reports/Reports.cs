/*
 * Declares the same four report classes twice, with Arabic titles here and English titles in the
 * second namespace, so a caller picks the language by namespace alone; each constructor does
 * nothing but set ReportTitle.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Garvevio.Reports
{
    // The Arabic reports: a title over the data table given to SetDataSource.
    public class cryPortfolio : ReportClass
    {
        public cryPortfolio() { ReportTitle = "تقرير محفظة عميل"; }
    }

    public class cryDialy : ReportClass
    {
        public cryDialy() { ReportTitle = "تقرير الصفقات الخاصة بالعميل"; }
    }

    public class cryDialyBreife : ReportClass
    {
        public cryDialyBreife() { ReportTitle = "تقرير الصفقات الخاصة بالعميل - مختصر"; }
    }

    public class cryShareTrades : ReportClass
    {
        public cryShareTrades() { ReportTitle = "تقرير صفقات سهم"; }
    }
}

namespace Garvevio.ReportsEnglish
{
    /// <summary>
    /// Same class names as the Arabic set above; only the namespace and the title text differ, so
    /// the two sets must be kept in step.
    /// </summary>
    public class cryPortfolio : ReportClass
    {
        public cryPortfolio() { ReportTitle = "Customer Portfolio Report"; }
    }

    public class cryDialy : ReportClass
    {
        public cryDialy() { ReportTitle = "Customer Trades"; }
    }

    public class cryDialyBreife : ReportClass
    {
        public cryDialyBreife() { ReportTitle = "Customer Trades - Brief"; }
    }

    public class cryShareTrades : ReportClass
    {
        public cryShareTrades() { ReportTitle = "Share Trades"; }
    }
}
