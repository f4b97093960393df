/*
 * Tests the account pages by posting them back through Site and Page: signing in with the Login
 * control, registering with a return URL, changing a password and signing out. Each test checks
 * where a request lands and which admin links the result shows. A test keeps one Site, and the
 * sign-in it makes carries into that Site's later requests; ChangedPasswordReplacesTheOldOne opens
 * a second Site to sign in from scratch. Every registered user name carries a new GUID, so
 * repeated runs never ask for a name that is already taken.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace SYVIVO.Tests
{
    public class AccountTests
    {
        // The Login control's own failure message.
        const string Failure = "Your login attempt was not successful";

        /// <summary>
        /// Posts the page back with the user name and password put in the fields that p.Name gives
        /// for the UserName and Password controls, with no target and LoginButton as the button;
        /// the page returned shows either the failure text or the page the site sent the user on
        /// to.
        /// </summary>
        static Page SignIn(Site s, Page p, string user, string password)
        {
            return s.PostBack(p, null, new Dictionary<string, string> { { p.Name("UserName"), user }, { p.Name("Password"), password } }, p.Name("LoginButton"));
        }

        static Page Register(Site s, string user, string password, string returnUrl)
        {
            // Uri.EscapeDataString also escapes the slashes, so /_admin/ControlPanel.aspx travels
            // as %2F_admin%2FControlPanel.aspx inside the query string.
            var p = s.Get("Account/Register.aspx?ReturnUrl=" + Uri.EscapeDataString(returnUrl));
            return s.PostBack(p, null, new Dictionary<string, string> {
                { p.Name("UserName"), user }, { p.Name("Password"), password }, { p.Name("ConfirmPassword"), password },
                { p.Name("Email"), user + "@example.com" } }, p.Name("StepNextButtonButton"));
        }

        [Fact]
        public void SignInRefusesAWrongPasswordAndLandsTheAdministratorOnTheAskedPageWithAllPanels()
        {
            var s = new Site();
            // Asked for while signed out, the control panel sends the user to Login.aspx with a
            // ReturnUrl, which the later sign-in must honour.
            var p = s.Get("_admin/ControlPanel.aspx");
            Assert.Contains("Login.aspx?ReturnUrl=", p.Url);

            // The refused try keeps p, so the correct sign-in below posts back the same login
            // form.
            var wrong = SignIn(s, p, "admin", "wrong-password");
            Assert.Contains(Failure, wrong.Html);

            p = SignIn(s, p, "admin", "Admin123!");
            Assert.EndsWith("/_admin/ControlPanel.aspx", p.Url);
            // The administrator must see both the lnkUser and lnkGroups links; the registration
            // test expects these same links to be absent.
            Assert.True(p.Has("lnkUser") && p.Has("lnkGroups"));
        }

        [Fact]
        public void AccountLoginCarriesReturnUrlToRegisterAndSignsIn()
        {
            var s = new Site();
            // The ReturnUrl arrives already encoded and must be passed on unchanged in the page's
            // link to Register.aspx.
            var p = s.Get("Account/Login.aspx?ReturnUrl=%2f_admin%2fControlPanel.aspx");
            Assert.Contains("Register.aspx?ReturnUrl=%2f_admin%2fControlPanel.aspx", p.Html);

            Assert.Contains(Failure, SignIn(s, p, "admin", "wrong-password").Html);
            // Not being the forms loginUrl, the page stays where it is once signed in.
            SignIn(s, p, "admin", "Admin123!");
            // The sign-in is proved by asking for the control panel again: a Site that was still
            // signed out would end on Login.aspx with a ReturnUrl, as in the first test.
            Assert.EndsWith("/_admin/ControlPanel.aspx", s.Get("_admin/ControlPanel.aspx").Url);
        }

        [Fact]
        public void RegisteredUserIsSignedInOnTheLocalReturnUrlWithoutAdminPanels()
        {
            var s = new Site();
            // The "N" format gives 32 hex digits without dashes, so each run gets a new user name.
            var p = Register(s, "user" + Guid.NewGuid().ToString("N"), "Secret1!", "/_admin/ControlPanel.aspx");
            Assert.EndsWith("/_admin/ControlPanel.aspx", p.Url);
            Assert.True(p.Has("HyperLink1"));
            // A plain user sees HyperLink1 but none of the admin controls lnkUser, lnkGroups or
            // divUserAndGroups.
            Assert.False(p.Has("lnkUser") || p.Has("lnkGroups") || p.Has("divUserAndGroups"));
        }

        [Fact]
        public void RegisterIgnoresAForeignReturnUrl()
        {
            var s = new Site();
            var p = Register(s, "user" + Guid.NewGuid().ToString("N"), "Secret1!", "http://example.com/");
            // Only the authority is compared, so any page on the site passes as long as the user
            // did not end up on example.com; the next line rules out a login page.
            Assert.Equal(new Uri(Site.BaseUrl).Authority, new Uri(p.Url).Authority);
            Assert.DoesNotContain("Login.aspx", p.Url);
        }

        [Fact]
        public void ChangedPasswordReplacesTheOldOne()
        {
            string user = "user" + Guid.NewGuid().ToString("N");
            var s = new Site();
            // Registering signs the user in on this Site, so the change form opens with no
            // separate sign-in.
            Register(s, user, "Secret1!", "/Account/ChangePassword.aspx");
            var p = s.Get("Account/ChangePassword.aspx");
            p = s.PostBack(p, null, new Dictionary<string, string> {
                { p.Name("CurrentPassword"), "Secret1!" }, { p.Name("NewPassword"), "Secret2!" }, { p.Name("ConfirmNewPassword"), "Secret2!" } },
                p.Name("ChangePasswordPushButton"));
            // The continue button is posted after the change, and the page it leads to must be
            // ChangePasswordSuccess.aspx.
            p = s.PostBack(p, null, null, p.Name("ContinuePushButton"));
            Assert.EndsWith("/Account/ChangePasswordSuccess.aspx", p.Url);

            // A new Site starts signed out, so the two sign-ins below test only the stored
            // password: the old one must get the failure text and the new one must leave
            // Login.aspx.
            var s2 = new Site();
            var login = s2.Get("Login.aspx");
            Assert.Contains(Failure, SignIn(s2, login, user, "Secret1!").Html);
            Assert.DoesNotContain("Login.aspx", SignIn(s2, login, user, "Secret2!").Url);
        }

        [Fact]
        public void SignOutEndsTheSignIn()
        {
            var s = new Site();
            s.SignIn("admin", "Admin123!");
            var p = s.Get("_admin/ControlPanel.aspx");
            // The sign-out link calls __doPostBack with &#39; around its target; the regex
            // captures the target that contains LoginStatus2, and that target is then posted with
            // no fields.
            string target = Regex.Match(p.Html, @"__doPostBack\(&#39;([^&]*LoginStatus2[^&]*)&#39;").Groups[1].Value;
            s.PostBack(p, target);
            Assert.Contains("Login.aspx?ReturnUrl=", s.Get("_admin/ControlPanel.aspx").Url);
        }
    }
}
