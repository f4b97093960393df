/*
 * Checks that a signed-in admin who requests the site root gets an unfollowed 302 redirect to the
 * customer page.
 */
using Xunit;

namespace SYVIVO.Tests
{
    public class SiteTests
    {
        [Fact]
        public void RootSendsTheUserOnToTheCustomerPage()
        {
            var s = new Site();
            s.SignIn("admin", "Admin123!");
            var p = s.Get("", follow: false);
            Assert.Equal(302, p.Status);
            Assert.Contains("Site/Customer/Default.aspx", p.Location);
        }
    }
}
