// Stand-in for SAP Crystal Reports for .NET (CrystalDecisions.CrystalReports.Engine, CrystalDecisions.Shared,
// CrystalDecisions.Windows.Forms), which no package registry serves. Not a report engine: a report is a title
// and a data table, and the viewer shows the title above the table in a read-only grid.
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CrystalDecisions.Shared
{
    // The project only names this namespace in using directives; it needs a type to exist.
    internal static class NamespaceMarker
    {
    }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : Component
    {
        internal DataTable Data;

        public ReportDocument()
        {
            ReportTitle = "";
        }

        // Title shown above the data; the project's report classes set it.
        public string ReportTitle { get; set; }

        public void SetDataSource(DataTable dataTable)
        {
            Data = dataTable;
        }
    }

    // Base class of the project's report classes (cryPortfolio and the others).
    public class ReportClass : ReportDocument
    {
    }
}

namespace CrystalDecisions.Windows.Forms
{
    using CrystalDecisions.CrystalReports.Engine;

    public class CrystalReportViewer : UserControl
    {
        private Label _title = new Label();
        private DataGridView _grid = new DataGridView();
        private object _reportSource;

        public CrystalReportViewer()
        {
            _title.Dock = DockStyle.Top;
            _title.Height = 32;
            _title.TextAlign = ContentAlignment.MiddleCenter;
            _title.Font = new Font(Font.FontFamily, 12, FontStyle.Bold);
            _grid.Dock = DockStyle.Fill;
            _grid.ReadOnly = true;
            _grid.AllowUserToAddRows = false;
            _grid.AllowUserToDeleteRows = false;
            _grid.BackgroundColor = Color.White;
            Controls.Add(_grid);
            Controls.Add(_title);
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object ReportSource
        {
            get { return _reportSource; }
            set
            {
                _reportSource = value;
                ReportDocument report = value as ReportDocument;
                _title.Text = report == null ? "" : report.ReportTitle;
                _grid.DataSource = report == null ? null : report.Data;
            }
        }
    }
}
