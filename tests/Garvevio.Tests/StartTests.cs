using System.Data;
using System.Windows.Forms;
using Garvevio.Common;
using Garvevio.GUI;
using Xunit;

namespace Garvevio.Tests
{
    public class StartTests
    {
        [Fact]
        public void BrokerLogsInAndSeesTheMarket()
        {
            using (new TestServer())
            {
                MainForm main = Harness.OpenMainForm("broker1", "brk123");
                clsConfiguration config = Harness.Get<clsConfiguration>(main, "config");
                Assert.Equal("true", config.strLoged);
                Assert.Equal("broker", config.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"]);
                DataGridView companies = Harness.Get<DataGridView>(main, "dgdCompanies");
                Assert.Equal(5, companies.Rows.Count);
                Harness.Dismiss(main);
            }
        }
    }
}
