/*
 * Checks the language lookup in clsConfiguration and the HTTP login exchange in clsHTTP.
 * LanguageTests switches CurrentLanguage on one config and reads the same key each time. HttpTests
 * builds a login request by hand, posts it to a TestServer and parses the reply, then posts to a
 * closed port to see the failure value.
 */
using Garvevio.Common;
using Xunit;

namespace Garvevio.Tests
{
    public class LanguageTests
    {
        [Fact]
        public void OutLangDataFollowsTheCurrentLanguage()
        {
            clsConfiguration config = new clsConfiguration();
            // 2 selects English and 1 selects Arabic.
            config.CurrentLanguage = 2;
            Assert.Equal("The connection to the server was lost. Please try again.", config.OutLangData("ConnectionLost"));
            config.CurrentLanguage = 1;
            string arabic = config.OutLangData("ConnectionLost");
            Assert.Equal("انقطع الاتصال بالخادم، يرجى المحاولة مرة أخرى", arabic);
            // Language 0 (no translation) and below still get the Arabic text.
            config.CurrentLanguage = 0;
            Assert.Equal(arabic, config.OutLangData("ConnectionLost"));
            config.CurrentLanguage = -1;
            Assert.Equal(arabic, config.OutLangData("ConnectionLost"));
            // An unknown key does not throw.
            Assert.Equal("NoSuchKey", config.OutLangData("NoSuchKey"));
        }
    }
}

namespace Garvevio.Tests
{
    public class HttpTests
    {
        static string LoginRequest(clsConfiguration config, string user, string password)
        {
            // The request carries the login message code, the credentials, Arabic, the client
            // version, a fixed last-login date and the app code; the two requests differ only in
            // the password.
            return "<Request><Srv>" + config.MSG_LOGIN + "</Srv><Message><Login><UserName>" + user + "</UserName><Password>" + password
                + "</Password><Lang>" + config.LNG_ARABIC + "</Lang></Login></Message><Version>" + config._VERSION_NUMBER
                + "</Version><LstLogin>01/01/2025</LstLogin><AppId>" + config._PAGE_CODE + "</AppId></Request>";
        }

        [Fact]
        public void LoginRoundTripFillsTheLoginTables()
        {
            using (new TestServer())
            {
                clsConfiguration config = new clsConfiguration();
                string reply = config.HTTP.send(config.strURLOrder, LoginRequest(config, "broker1", "brk123"), clsHTTP.HTTPMethod.HTTP_POST, false);
                int first = reply.IndexOf("<Message>");
                int last = reply.IndexOf("</Message>");
                // The payload runs from ten characters past the start of <Message> up to the start
                // of </Message>.
                string payload = reply.Substring(first + 10, last - first - 10);
                config.HTTP.XMLstrLogin(payload, config);
                Assert.Equal("broker", config.g_loginResponse.Tables["LogResponse"].Rows[0]["InvestorType"]);
                Assert.Equal(3, config.g_loginResponse.Accounts.Rows.Count);
                Assert.Equal("2001", config.g_loginResponse.Accounts[0]["NIN"]);
                // With the payload and the Message tags removed, XMLstr reads the rest of the
                // envelope and gives "0" for the accepted login.
                Assert.Equal("0", config.HTTP.XMLstr(reply.Replace(payload, "").Replace("<Message>", "").Replace("</Message>", ""), config.g_XMLResponse));

                string refused = config.HTTP.send(config.strURLOrder, LoginRequest(config, "broker1", "wrong"), clsHTTP.HTTPMethod.HTTP_POST, false);
                // The wrong password gives a result ending in ";4".
                Assert.EndsWith(";4", config.HTTP.XMLstr(refused, config.g_XMLResponse));
            }
        }

        [Fact]
        public void SendAnswersMinusOneWhenTheServerIsDown()
        {
            clsConfiguration config = new clsConfiguration();
            // Nothing listens on port 9 on loopback: send returns "-1" and leaves Runing false.
            Assert.Equal("-1", config.HTTP.send("http://127.0.0.1:9/", "<Request/>", clsHTTP.HTTPMethod.HTTP_POST, false));
            Assert.False(config.HTTP.Runing);
        }
    }
}
