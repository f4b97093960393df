using System;
using System.IO;
using System.Linq;
using System.Threading;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using Xunit;

namespace SYVIVO.Tests
{
    /// <summary>Headless Chromium (Debian's chromium and chromium-driver, found on PATH) signed in to the started site,
    /// for what the pages' scripts do.</summary>
    public sealed class Browser : IDisposable
    {
        public readonly ChromeDriver Driver;

        public Browser(string user, string password)
        {
            var options = new ChromeOptions { BinaryLocation = Which("chromium") };
            options.AddArguments("--headless", "--window-size=1280,1024", "--no-sandbox", "--disable-gpu", "--disable-quic", "--no-first-run",
                "--disable-background-networking", "--disable-component-update", "--disable-sync");
            var service = ChromeDriverService.CreateDefaultService(Path.GetDirectoryName(Which("chromedriver")), "chromedriver");
            service.SuppressInitialDiagnosticInformation = true;
            Driver = new ChromeDriver(service, options);
            Go("Login.aspx");
            El("#Login1_UserName").SendKeys(user);
            El("#Login1_Password").SendKeys(password);
            PostBack("#Login1_LoginButton");
        }

        static string Which(string program)
        {
            return Environment.GetEnvironmentVariable("PATH").Split(':').Select(d => Path.Combine(d, program)).First(File.Exists);
        }

        public void Go(string url) { Driver.Navigate().GoToUrl(new Uri(new Uri(Site.BaseUrl), url)); }

        public IWebElement El(string css) { return Driver.FindElement(By.CssSelector(css)); }

        /// <summary>Marks the page, so that <see cref="Unposted"/> tells whether it was posted back since.</summary>
        public void Mark() { Driver.ExecuteScript("window.unposted = true;"); }

        public bool Unposted() { return true.Equals(Driver.ExecuteScript("return window.unposted === true;")); }

        /// <summary>Clicks what posts the page back and waits for the page that comes back.</summary>
        public void PostBack(string css)
        {
            Mark();
            El(css).Click();
            Until(() => true.Equals(Driver.ExecuteScript("return document.readyState == 'complete' && window.unposted !== true;")));
        }

        /// <summary>Waits up to half a minute for <paramref name="condition"/>.</summary>
        public static void Until(Func<bool> condition)
        {
            for (int i = 0; i < 60; i++)
            {
                try { if (condition()) return; }
                catch (WebDriverException) { }
                Thread.Sleep(500);
            }
            Assert.True(condition());
        }

        public void Dispose() { Driver.Quit(); }
    }
}
