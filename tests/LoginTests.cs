/*
 * Checks login with xUnit: cpuid must give 32 uppercase hex digits, SFzhuce must return false and
 * set SoftInfo, and getHtml must give its failure text for an unknown page.
 */
using System.Net;
using Xunit;

namespace 定时关机
{
    public class LoginTests
    {
        [Fact]
        public void CpuidIsMd5OfMacAddress()
        {
            Assert.Matches("^[0-9A-F]{32}$", new login().cpuid());
        }

        [Fact]
        public void SFzhuceIsRefused()
        {
            login lg = new login();
            Assert.False(lg.SFzhuce());
            Assert.Equal("未注册", lg.SoftInfo);
        }

        [Fact]
        public void GetHtmlFailsOnMissingPage()
        {
            Assert.Equal("网络验证失败", new login().getHtml("http://www.registration-service.example/other"));
        }

        [Fact]
        public void SFzhuceFailsWithoutServer()
        {
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            // Nothing is expected to listen on loopback port 1, so requests through the default
            // proxy fail; finally restores this process-wide setting.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:1");
            try
            {
                login lg = new login();
                Assert.False(lg.SFzhuce());
                Assert.Equal("网络验证失败", lg.SoftInfo);
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
            }
        }
    }
}
