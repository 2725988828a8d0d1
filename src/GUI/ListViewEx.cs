using System.Drawing;
using System.Windows.Forms;

namespace Garvevio.GUI
{
    /// <summary>
    /// A ListView whose rows have a set height (the market depth lists). The height comes from a
    /// one-pixel-wide small image list, which the details view sizes its rows by.
    /// </summary>
    public class ListViewEx : ListView
    {
        private int rowHeight;

        public int RowHeight
        {
            get { return rowHeight; }
            set
            {
                rowHeight = value;
                ImageList rows = new ImageList();
                rows.ImageSize = new Size(1, value);
                SmallImageList = rows;
            }
        }
    }
}
