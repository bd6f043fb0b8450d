using System;
using System.IO;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;

namespace LANVOLIO.Tests
{
    /// <summary>
    /// Debian's headless Chromium (packages chromium and chromium-driver) on the running site (./start),
    /// for the jobs that run in page script: signed in as a user, as a person would be.
    /// </summary>
    public static class Browser
    {
        public static ChromeDriver SignedIn(LANVOLIO.DAL.User user = null)
        {
            var options = new ChromeOptions { BinaryLocation = "/usr/bin/chromium" };
            options.AddArguments("--headless", "--no-sandbox", "--disable-gpu", "--disable-quic", "--no-first-run", "--disable-background-networking",
                "--disable-component-update", "--disable-sync", "--user-data-dir=" + Path.Combine(Path.GetTempPath(), Helpers.Unique("chromium")));
            var driver = new ChromeDriver(ChromeDriverService.CreateDefaultService("/usr/bin", "chromedriver"), options, TimeSpan.FromMinutes(5));
            driver.Navigate().GoToUrl(new Uri(SiteClient.Root, "Login.aspx"));
            driver.FindElement(By.Id("txtUsername")).SendKeys((user ?? Helpers.NewUser()).EmailAddress);
            driver.FindElement(By.Id("txtPassword")).SendKeys(Helpers.Password);
            driver.FindElement(By.Id("btnLogin")).Click();
            // A page asked for before the sign-in has come back would find no one signed in.
            driver.Wait(d => !d.Url.Contains("Login.aspx"));
            return driver;
        }

        /// <summary>Waits (up to a minute) until the condition holds, as a person waits for the page.</summary>
        public static T Wait<T>(this IWebDriver driver, Func<IWebDriver, T> until) => new WebDriverWait(driver, TimeSpan.FromMinutes(1)).Until(until);
    }
}
