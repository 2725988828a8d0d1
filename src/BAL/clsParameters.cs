/*
 * Adds one row of fixed values to the Parameters table of config.g_parameters. Each getParameters
 * call appends another row, so calling it twice leaves two identical rows.
 */
using System.Windows.Forms;
using System.Data;
using Garvevio.Common;

namespace Garvevio.BAL
{
    public class clsParameters
    {
        public clsParameters()
        {
        }
        public void getParameters(clsConfiguration config)
        {
            DataRow newRow;
            newRow = config.g_parameters.Tables["Parameters"].NewRow();
            newRow["MarketOpen"] = 2;
            newRow["ComessionRate"] = 0.0475;
            newRow["LimitPercent"] = 10;
            newRow["RefreshPeriode"] = 5000;
            config.g_parameters.Tables["Parameters"].Rows.Add(newRow);
        }
    }
}
