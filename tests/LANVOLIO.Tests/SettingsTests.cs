using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.Utility;
using Xunit;

namespace LANVOLIO.Tests
{
    /// <summary>
    /// Settings, receipt templates, order notifications, the QuickBooks log, test mail and the
    /// maintenance logs and templates, through the running site, signed in as a super admin the tests make.
    /// </summary>
    public class SettingsTests : MonoWebConfig
    {
        private static readonly Lazy<string> adminEmail = new Lazy<string>(() =>
        {
            UsersEntity users = new UsersEntity();
            User user = users.Create();
            user.FirstName = "Settings";
            user.LastName = "Admin";
            user.EmailAddress = Unique("settings") + "@lanvolio.local";
            user.Password = Cryptography.EncryptStringAES("Settings@123", "LanvolioSharedSecret");
            user.UserAccessLevelID = 1;
            user.ParentLocationID = 1;
            users.Save(user);
            return user.EmailAddress;
        });

        private static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N").Substring(0, 8);

        private static SiteClient SignIn()
        {
            var c = new SiteClient();
            c.SignIn(adminEmail.Value, "Settings@123");
            return c;
        }

        private static string MailTo(string email) =>
            Directory.GetFiles(SiteClient.MailFolder, "*.eml").Select(File.ReadAllText).SingleOrDefault(x => x.Contains(email));

        [Fact]
        public void LANVOLIOSettingSavesWhetherAnIDIsMandatory()
        {
            var c = SignIn();
            SitePage p = c.Click(c.Get("LANVOLIOSetting.aspx"), "btnSubmit", new Dictionary<string, string>
                { { "chckStateIssuedIDAndDriverLicenseMandatoryForCash", null }, { "chckStateIssuedIDAndDriverLicenseMandatoryForComp", "on" } });
            Assert.True(p.Has("Setting saved successfully."));
            var settings = new LANVOLIOSettingEntity();
            Assert.Equal("0", settings.GetLANVOLIOSettingValueByName("StateIssuedIDAndDriverLicenseMandatoryForCashRentalKey").Value);
            Assert.Equal("1", settings.GetLANVOLIOSettingValueByName("StateIssuedIDAndDriverLicenseMandatoryForComplementaryKey").Value);
            p = c.Get("LANVOLIOSetting.aspx");
            Assert.False(p.Fields.ContainsKey(p.Name("chckStateIssuedIDAndDriverLicenseMandatoryForCash")));
            c.Click(p, "btnSubmit", new Dictionary<string, string> { { "chckStateIssuedIDAndDriverLicenseMandatoryForCash", "on" } });
            Assert.Equal("1", new LANVOLIOSettingEntity().GetLANVOLIOSettingValueByName("StateIssuedIDAndDriverLicenseMandatoryForCashRentalKey").Value);
        }

        [Fact]
        public void DefaultReceiptTemplateListsTheTemplatesAndUpdateReceiptTemplateSavesAVersion()
        {
            var c = SignIn();
            SitePage p = c.PostBack(c.Get("DefaultReceiptTemplate.aspx"), "lnkSortFullName");
            Assert.True(p.Has("class=\"descending\"") && p.Has("UpdateReceiptTemplate.aspx?id=20"));
            Assert.True(p.Html.IndexOf("Rental Agreement") < p.Html.IndexOf("Compor Order"));

            p = c.Get("UpdateReceiptTemplate.aspx?id=20");
            string original = p.Fields["taHTMLTemplate"], text = "<p>" + Unique("Agreement") + " with ##CompanyName##</p>";
            Assert.True(original.Contains("##CompanyName##"));
            p = c.Click(p, "btnSubmit", new Dictionary<string, string> { { "taHTMLTemplate", text } });
            Assert.True(p.Has("Record saved successfully."));
            Assert.Equal(text, new ReceiptTemplateEntity().GetReceiptTemplateByID(20).TemplateContent);
            Assert.Equal(text, new LANVOLIOEntities().DocumentVersionings.Where(x => x.TemplateID == 20 && x.IsDefaultTemplate).OrderByDescending(x => x.DocumentVersioningID).First().Text);
            c.Click(c.Get("UpdateReceiptTemplate.aspx?id=20"), "btnSubmit", new Dictionary<string, string> { { "taHTMLTemplate", original } });
        }

        [Theory]
        [InlineData("UpdateReceiptTemplate.aspx?id=16")]
        [InlineData("AddReceiptTemplate.aspx?tc=1&locationID=2")]
        public void ReceiptTemplateNeedsItsContent(string page)
        {
            var c = SignIn();
            SitePage p = c.Click(c.Get(page), "btnSubmit", new Dictionary<string, string> { { "txtTemplateName", "Emptied" }, { "taHTMLTemplate", "" } });
            Assert.True(p.Has("Template content is required!"));
            var db = new LANVOLIOEntities();
            Assert.False(db.ReceiptTemplates.Any(x => x.TemplateName == "Emptied") || db.LocationReceiptTemplates.Any(x => x.TemplateName == "Emptied"));
        }

        [Fact]
        public void AddReceiptTemplateSavesALocationsOwnTemplateAndImportsTheDefault()
        {
            LocationEntity locations = new LocationEntity();
            Location location = locations.Create();
            location.LocationName = Unique("Site ");
            location.LocationTypeID = 1;
            locations.Save(location);
            var c = SignIn();
            SitePage p = c.Get("ListReceiptTemplate.aspx?locationID=" + location.ID);
            Assert.True(p.Has("Receipt Template List For \"" + location.LocationName) && p.Has("AddReceiptTemplate.aspx?tc=1&amp;locationID=" + location.ID));

            p = c.Get("AddReceiptTemplate.aspx?tc=1&locationID=" + location.ID);
            string standard = p.Fields["taHTMLTemplate"], name = Unique("Own receipt ");
            Assert.True(standard.Contains("##InvoiceNumber##"));
            p = c.Click(p, "btnSubmit", new Dictionary<string, string> { { "txtTemplateName", name }, { "taHTMLTemplate", "<p>Ours: ##InvoiceNumber##</p>" } });
            Assert.True(p.Has("Record saved successfully.") && p.Has(name));
            Assert.Equal("<p>Ours: ##InvoiceNumber##</p>", new LocationReceiptTemplateEntity().GetLocationTemplateContent(location.LocationName, TemplateCode.REC_NEW_ORDER));

            p = c.Get("AddReceiptTemplate.aspx?tc=1&locationID=" + location.ID);
            Assert.Equal("<p>Ours: ##InvoiceNumber##</p>", p.Fields["taHTMLTemplate"]);
            p = c.Click(p, "btnImportDefaultReceipt");
            Assert.Equal(standard, p.Fields["taHTMLTemplate"]);
        }

        [Fact]
        public void OrderNotificationConfigurationSavesTheTimesAndTheHighlight()
        {
            var c = SignIn();
            SitePage p = c.Get("OrderNotificationConfiguration.aspx");
            SMSNotificationConfiguration before = new OrderNotificationEntity().GetOrderNotificationConfiguration();
            Assert.Equal(Convert.ToDateTime(before.InitialNotification).ToString("hh:mm tt"), p.Fields[p.Name("txtInitialNotificationTime")]);
            p = c.Click(p, "btnSubmit", new Dictionary<string, string> { { "txtInitialNotificationTime", "08:30 AM" }, { "txtFinalOrderNotification", "3" }, { "txtLateOrderNotification", "45" } });
            Assert.True(p.Has("Notification Configuration Saved Successfully"));
            p = c.Click(p, "btnSubmitBatteryTime", new Dictionary<string, string> { { "txtNotificationToCharge", "07:15 PM" } });
            p = c.Click(p, "btnDashboarHighlight", new Dictionary<string, string> { { "txtDashboarHighlight", "3:15" } });
            Assert.True(p.Has("DashBoard Configuration Saved Successfully"));
            OrderNotificationEntity entity = new OrderNotificationEntity();
            SMSNotificationConfiguration saved = entity.GetOrderNotificationConfiguration();
            Assert.Equal(new object[] { "08:30", 3, 45, "19:15", "3:15" }, new object[] { saved.InitialNotification, saved.FinalNotification, saved.LateNotification, saved.NotificationToCharge, saved.DashboardHighlight });
            saved.InitialNotification = before.InitialNotification;
            saved.FinalNotification = before.FinalNotification;
            saved.LateNotification = before.LateNotification;
            saved.NotificationToCharge = before.NotificationToCharge;
            saved.DashboardHighlight = before.DashboardHighlight;
            entity.SaveOrderNotificationConfiguration(saved);
        }

        [Fact]
        public void OrderNotificationConfigurationNeedsTheTimes()
        {
            var c = SignIn();
            SitePage p = c.Click(c.Get("OrderNotificationConfiguration.aspx"), "btnSubmit", new Dictionary<string, string> { { "txtInitialNotificationTime", "" }, { "txtFinalOrderNotification", "9" } });
            Assert.True(p.Has("Value can not be null"));
            Assert.NotEqual(9, new OrderNotificationEntity().GetOrderNotificationConfiguration().FinalNotification);
        }

        [Fact]
        public void ListQBLogFiltersByEntityTypeAndPages()
        {
            string customerError = Unique("CustomerError"), orderError = Unique("OrderError");
            using (var db = new LANVOLIOEntities())
            {
                db.AddToQBErrorLogs(new QBErrorLog { ErrorCode = customerError, ErrorDescription = "<Error message=\"Name in use\"/>", EntityTypeId = 1, CreatedDate = DateTime.Now });
                for (int i = 10; i < 21; i++)
                {
                    db.AddToQBErrorLogs(new QBErrorLog { ErrorCode = orderError + i, ErrorDescription = "<Error message=\"Geneate failed\"/>", EntityTypeId = 3, CreatedDate = DateTime.Now });
                }
                db.SaveChanges();
            }
            var c = SignIn();
            SitePage p = c.PostBack(c.Get("ListQBLog.aspx"), "reportparameter", "", new Dictionary<string, string> { { "reportparameter", "3" } });
            Assert.False(p.Has(orderError + "20"));
            p = c.PostBack(p, Regex.Match(p.Html, "__doPostBack\\(&#39;([^&]*)&#39;,&#39;&#39;\\)\">Last").Groups[1].Value);
            Assert.True(p.Has(orderError + "20") && p.Has("Generate failed/") && !p.Has(customerError));
        }

        [Fact]
        public void TestMailSendsTheMail()
        {
            string to = Unique("test") + "@lanvolio.local";
            var c = SignIn();
            SitePage p = c.Click(c.Get("TestMail.aspx"), "btnSendMail", new Dictionary<string, string> { { "txtToAddress", to }, { "txtSubject", "Hello" }, { "txtBody", "Test body" } });
            Assert.True(p.Has("Mail Send Successfully"));
            Assert.True(MailTo(to).Contains("Test body"));
        }

        [Fact]
        public void IndicatorOpens()
        {
            Assert.True(SignIn().Get("Indicator.aspx").Has("<h1>Indicator</h1>"));
        }
    }
}
