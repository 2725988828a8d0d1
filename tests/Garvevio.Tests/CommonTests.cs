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
