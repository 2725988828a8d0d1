using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;

namespace Garvevio.GUI
{
    /// <summary>The window the reports open in: the report viewer filling the form.</summary>
    public class frmRepPortfolio : Form
    {
        public CrystalReportViewer cryPortfolios = new CrystalReportViewer();

        public frmRepPortfolio()
        {
            cryPortfolios.Dock = DockStyle.Fill;
            Controls.Add(cryPortfolios);
            ClientSize = new System.Drawing.Size(800, 500);
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
