/*
 * Integration tests drive the running site through SiteClient: a test fetches a page, posts a
 * button or a postback with some fields changed, then checks the returned HTML and reads the
 * database through the entity classes or LANVOLIOEntities. Data is built by the test itself,
 * usually with Unique names so later lookups match only its own rows. The maintenance tests build
 * their data in a fixed order: NewDeviceType first, then NewParent (a parent location, a site
 * offering that type, and devices), then NewForms or the pages themselves. Tests that change
 * shared settings or templates write the earlier values back before they end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.Utility;
using Xunit;
using static LANVOLIO.Tests.Helpers;

namespace LANVOLIO.Tests
{
    /// <summary>
    /// Settings, receipt templates, order notifications, the QuickBooks log, test mail and the
    /// maintenance logs and templates, through the running site, signed in as a super admin the tests make.
    /// </summary>
    public class SettingsTests : MonoWebConfig
    {
        /// <summary>
        /// Reads every .eml file in the site's mail folder and returns the only one whose text
        /// contains the address. SingleOrDefault throws if two files contain it and gives null if
        /// none does, so callers use an address made for that test alone.
        /// </summary>
        private static string MailTo(string email) =>
            Directory.GetFiles(SiteClient.MailFolder, "*.eml").Select(File.ReadAllText).SingleOrDefault(x => x.Contains(email));

        [Fact]
        public void LANVOLIOSettingSavesWhetherAnIDIsMandatory()
        {
            // The page is posted back with the submit button's own value added, as SiteClient.Form
            // takes it from the button's value attribute.
            var c = SignedIn();
            // A null value makes SiteClient.Form remove the field, which posts the checkbox as
            // unchecked. "on" posts it as checked, matching what Read puts in Fields for a checked
            // box without a value.
            SitePage p = c.Click(c.Get("LANVOLIOSetting.aspx"), "btnSubmit", new Dictionary<string, string>
                { { "chckStateIssuedIDAndDriverLicenseMandatoryForCash", null }, { "chckStateIssuedIDAndDriverLicenseMandatoryForComp", "on" } });
            Assert.True(p.Has("Setting saved successfully."));
            var settings = new LANVOLIOSettingEntity();
            // Unchecked is stored as "0" and checked as "1", under setting keys that differ from
            // the control names (Comp maps to the ...ForComplementaryKey setting).
            Assert.Equal("0", settings.GetLANVOLIOSettingValueByName("StateIssuedIDAndDriverLicenseMandatoryForCashRentalKey").Value);
            Assert.Equal("1", settings.GetLANVOLIOSettingValueByName("StateIssuedIDAndDriverLicenseMandatoryForComplementaryKey").Value);
            p = c.Get("LANVOLIOSetting.aspx");
            // Read only adds checked checkboxes to Fields, so a missing key shows the box came
            // back unchecked. Name still resolves because it also searches the HTML's name
            // attributes.
            Assert.False(p.Fields.ContainsKey(p.Name("chckStateIssuedIDAndDriverLicenseMandatoryForCash")));
            // The cash checkbox is turned back on so the setting ends as "1", as the closing
            // assertion checks; the Comp checkbox is not posted, so it goes out unchecked.
            c.Click(p, "btnSubmit", new Dictionary<string, string> { { "chckStateIssuedIDAndDriverLicenseMandatoryForCash", "on" } });
            Assert.Equal("1", new LANVOLIOSettingEntity().GetLANVOLIOSettingValueByName("StateIssuedIDAndDriverLicenseMandatoryForCashRentalKey").Value);
        }

        [Fact]
        public void FailingPageShowsTheErrorPageWithItsErrorStatus()
        {
            // A fresh client that is not signed in, because only the login page's postback is
            // needed.
            var c = new SiteClient();
            SitePage p = c.Get("Login.aspx");
            // A corrupted view state makes the server fail while handling the postback.
            p.Fields["__VIEWSTATE"] = "broken";
            string error = "";
            // Read throws HttpRequestException whose message starts with the numeric status, then
            // " from ", the address and the page HTML. If no exception is thrown, error stays
            // empty and the assertion below fails, showing that empty message.
            try { c.Click(p, "btnLogin"); } catch (HttpRequestException e) { error = e.Message; }
            Assert.True(error.StartsWith("500 ") && error.Contains("Sorry, an error occurred"), error);
        }

        [Fact]
        public void DefaultReceiptTemplateListsTheTemplatesAndUpdateReceiptTemplateSavesAVersion()
        {
            var c = SignedIn();
            // The sort link posts back through __doPostBack, so PostBack is used rather than
            // Click.
            SitePage p = c.PostBack(c.Get("DefaultReceiptTemplate.aspx"), "lnkSortFullName");
            // In descending order by name, "Rental Agreement" comes before "Compor Order", so its
            // index in the HTML must be the smaller one.
            Assert.True(p.Has("class=\"descending\"") && p.Has("UpdateReceiptTemplate.aspx?id=20"));
            Assert.True(p.Html.IndexOf("Rental Agreement") < p.Html.IndexOf("Compor Order"));

            p = c.Get("UpdateReceiptTemplate.aspx?id=20");
            // The current content is kept so the shared template 20 can be written back at the end
            // of this part.
            string original = p.Fields["taHTMLTemplate"], text = "<p>" + Unique("Agreement") + " with ##CompanyName##</p>";
            Assert.True(original.Contains("##CompanyName##"));
            p = c.Click(p, "btnSubmit", new Dictionary<string, string> { { "taHTMLTemplate", text } });
            Assert.True(p.Has("Record saved successfully."));
            // The save changes the template row itself and also adds a version row. The newest
            // version (highest DocumentVersioningID) for template 20, flagged as a default
            // template, must hold the same text.
            Assert.Equal(text, new ReceiptTemplateEntity().GetReceiptTemplateByID(20).TemplateContent);
            Assert.Equal(text, new LANVOLIOEntities().DocumentVersionings.Where(x => x.TemplateID == 20 && x.IsDefaultTemplate).OrderByDescending(x => x.DocumentVersioningID).First().Text);
            // Restores template 20's original content; this save also adds a version of its own.
            c.Click(c.Get("UpdateReceiptTemplate.aspx?id=20"), "btnSubmit", new Dictionary<string, string> { { "taHTMLTemplate", original } });

            // each save closes the version before it, so one version stays open
            long id = (int)Row(@"INSERT INTO ""ReceiptTemplate"" (""TemplateName"", ""TemplateContent"", ""TemplateCode"", ""UpdatedDate"", ""IsDeleted"") VALUES (@p0, '<p>One</p>', 0, now(), false) RETURNING ""ID""", Unique("Template"))["ID"];
            foreach (string version in new[] { "<p>Two</p>", "<p>Three</p>" })
            {
                // Both saves go through the versioning entity alone, not the page, with the same
                // template ID.
                new DocumentVersioningEntity().AddUpdateVersioningData(id, version, 1, true);
            }
            // Only "<p>Three</p>" may remain with a null EndDate; "<p>One</p>" never became a
            // version because it was only inserted.
            Assert.Equal(new[] { "<p>Three</p>" }, new LANVOLIOEntities().DocumentVersionings.Where(x => x.TemplateID == id && x.EndDate == null).Select(x => x.Text).ToArray());
        }

        [Theory]
        [InlineData("UpdateReceiptTemplate.aspx?id=16")]
        [InlineData("AddReceiptTemplate.aspx?tc=1&locationID=2")]
        public void ReceiptTemplateNeedsItsContent(string page)
        {
            var c = SignedIn();
            // Form resolves txtTemplateName through SitePage.Name, which throws if the field is
            // missing, so both the update page and the add page must have a template name field.
            SitePage p = c.Click(c.Get(page), "btnSubmit", new Dictionary<string, string> { { "txtTemplateName", "Emptied" }, { "taHTMLTemplate", "" } });
            Assert.True(p.Has("Template content is required!"));
            var db = new LANVOLIOEntities();
            // Either table could receive the record, update page or add page, so both are checked
            // for the name "Emptied".
            Assert.False(db.ReceiptTemplates.Any(x => x.TemplateName == "Emptied") || db.LocationReceiptTemplates.Any(x => x.TemplateName == "Emptied"));
        }

        [Fact]
        public void AddReceiptTemplateSavesALocationsOwnTemplateAndImportsTheDefault()
        {
            // A new site location with no templates of its own, so the add page first shows the
            // default content.
            LocationEntity locations = new LocationEntity();
            Location location = locations.Create();
            location.LocationName = Unique("Site ");
            location.LocationTypeID = 1;
            locations.Save(location);
            var c = SignedIn();
            SitePage p = c.Get("ListReceiptTemplate.aspx?locationID=" + location.ID);
            // Links in the HTML have & encoded as &amp;, so the expected link is written that way.
            Assert.True(p.Has("Receipt Template List For \"" + location.LocationName) && p.Has("AddReceiptTemplate.aspx?tc=1&amp;locationID=" + location.ID));

            p = c.Get("AddReceiptTemplate.aspx?tc=1&locationID=" + location.ID);
            // On this first visit the textarea holds the default receipt, kept to compare with the
            // import below.
            string standard = p.Fields["taHTMLTemplate"], name = Unique("Own receipt ");
            Assert.True(standard.Contains("##InvoiceNumber##"));
            p = c.Click(p, "btnSubmit", new Dictionary<string, string> { { "txtTemplateName", name }, { "taHTMLTemplate", "<p>Ours: ##InvoiceNumber##</p>" } });
            Assert.True(p.Has("Record saved successfully.") && p.Has(name));
            // The saved content is read back by the location's name, not its ID.
            Assert.Equal("<p>Ours: ##InvoiceNumber##</p>", new LocationReceiptTemplateEntity().GetLocationTemplateContent(location.LocationName, TemplateCode.REC_NEW_ORDER));

            p = c.Get("AddReceiptTemplate.aspx?tc=1&locationID=" + location.ID);
            // Once the location has its own template, the add page shows that template instead of
            // the default.
            Assert.Equal("<p>Ours: ##InvoiceNumber##</p>", p.Fields["taHTMLTemplate"]);
            // Import replaces the textarea with the default content captured on the first visit.
            p = c.Click(p, "btnImportDefaultReceipt");
            Assert.Equal(standard, p.Fields["taHTMLTemplate"]);
        }

        [Fact]
        public void OrderNotificationConfigurationSavesTheTimesAndTheHighlight()
        {
            var c = SignedIn();
            SitePage p = c.Get("OrderNotificationConfiguration.aspx");
            // The stored values are read before any change so the test can write them all back at
            // the end.
            SMSNotificationConfiguration before = new OrderNotificationEntity().GetOrderNotificationConfiguration();
            // Field names carry the page's naming prefix, so the control ID is turned into the
            // full name first. The form shows the stored time in 12-hour format, e.g. "08:30 AM".
            Assert.Equal(Convert.ToDateTime(before.InitialNotification).ToString("hh:mm tt"), p.Fields[p.Name("txtInitialNotificationTime")]);
            p = c.Click(p, "btnSubmit", new Dictionary<string, string> { { "txtInitialNotificationTime", "08:30 AM" }, { "txtFinalOrderNotification", "3" }, { "txtLateOrderNotification", "45" } });
            Assert.True(p.Has("Notification Configuration Saved Successfully"));
            // Each button saves its own group of fields, and each later click posts the page
            // returned by the click before it.
            p = c.Click(p, "btnSubmitBatteryTime", new Dictionary<string, string> { { "txtNotificationToCharge", "07:15 PM" } });
            p = c.Click(p, "btnDashboarHighlight", new Dictionary<string, string> { { "txtDashboarHighlight", "3:15" } });
            Assert.True(p.Has("DashBoard Configuration Saved Successfully"));
            OrderNotificationEntity entity = new OrderNotificationEntity();
            SMSNotificationConfiguration saved = entity.GetOrderNotificationConfiguration();
            // Times are stored in 24-hour form: "08:30 AM" becomes "08:30" and "07:15 PM" becomes
            // "19:15". The dashboard highlight "3:15" is kept as typed, and the other two values
            // as numbers.
            Assert.Equal(new object[] { "08:30", 3, 45, "19:15", "3:15" }, new object[] { saved.InitialNotification, saved.FinalNotification, saved.LateNotification, saved.NotificationToCharge, saved.DashboardHighlight });
            saved.InitialNotification = before.InitialNotification;
            saved.FinalNotification = before.FinalNotification;
            saved.LateNotification = before.LateNotification;
            saved.NotificationToCharge = before.NotificationToCharge;
            saved.DashboardHighlight = before.DashboardHighlight;
            // Writes the original five values back through the entity, since the shared
            // configuration would otherwise stay changed.
            entity.SaveOrderNotificationConfiguration(saved);
        }

        [Fact]
        public void OrderNotificationConfigurationNeedsTheTimes()
        {
            var c = SignedIn();
            // An empty initial time goes with a final notification of 9; the empty field must stop
            // the whole save.
            SitePage p = c.Click(c.Get("OrderNotificationConfiguration.aspx"), "btnSubmit", new Dictionary<string, string> { { "txtInitialNotificationTime", "" }, { "txtFinalOrderNotification", "9" } });
            Assert.True(p.Has("Value can not be null"));
            // This assumes the stored final notification was not already 9; otherwise the check
            // fails even when nothing was saved.
            Assert.NotEqual(9, new OrderNotificationEntity().GetOrderNotificationConfiguration().FinalNotification);
        }

        [Fact]
        public void ListQBLogFiltersByEntityTypeAndPages()
        {
            string customerError = Unique("CustomerError"), orderError = Unique("OrderError");
            using (var db = new LANVOLIOEntities())
            {
                // One entity type 1 error, which must not appear once the list is filtered to type
                // 3.
                db.AddToQBErrorLogs(new QBErrorLog { ErrorCode = customerError, ErrorDescription = "<Error message=\"Name in use\"/>", EntityTypeId = 1, CreatedDate = DateTime.Now });
                // Eleven type 3 errors with suffixes 10 to 20. Every suffix has two digits, so no
                // code is a prefix of another, and "...20" matches one row only.
                for (int i = 10; i < 21; i++)
                {
                    db.AddToQBErrorLogs(new QBErrorLog { ErrorCode = orderError + i, ErrorDescription = "<Error message=\"Geneate failed\"/>", EntityTypeId = 3, CreatedDate = DateTime.Now });
                }
                db.SaveChanges();
            }
            var c = SignedIn();
            // The filter dropdown posts back as its own event target, with its value set to 3.
            SitePage p = c.PostBack(c.Get("ListQBLog.aspx"), "reportparameter", "", new Dictionary<string, string> { { "reportparameter", "3" } });
            // The last created error must not be on the first page, so reaching it proves paging
            // works.
            Assert.False(p.Has(orderError + "20"));
            // The pager's "Last" link is found by its text. Its __doPostBack target sits between
            // HTML-encoded quotes (&#39;), so the pattern stops at the first & to capture just the
            // control name.
            p = c.PostBack(p, Regex.Match(p.Html, "__doPostBack\\(&#39;([^&]*)&#39;,&#39;&#39;\\)\">Last").Groups[1].Value);
            Assert.True(p.Has(orderError + "20") && p.Has("Generate failed/") && !p.Has(customerError));
        }

        [Fact]
        public void TestMailSendsTheMail()
        {
            // A unique address so MailTo finds exactly this message.
            string to = Unique("test") + "@lanvolio.local";
            var c = SignedIn();
            SitePage p = c.Click(c.Get("TestMail.aspx"), "btnSendMail", new Dictionary<string, string> { { "txtToAddress", to }, { "txtSubject", "Hello" }, { "txtBody", "Test body" } });
            Assert.True(p.Has("Mail Send Successfully"));
            // The mail file written by the site must contain the body text.
            Assert.True(MailTo(to).Contains("Test body"));
        }

        [Fact]
        public void IndicatorOpens()
        {
            Assert.True(SignedIn().Get("Indicator.aspx").Has("<h1>Indicator</h1>"));
        }

        private static DeviceType NewDeviceType()
        {
            // The name and description share one unique value, and the short name has its own
            // unique value, which later names the logs built from it.
            DeviceTypeEntity deviceTypes = new DeviceTypeEntity();
            DeviceType deviceType = deviceTypes.Create();
            deviceType.DeviceTypeName = deviceType.Description = Unique("Scooter");
            deviceType.DeviceTypeShortName = Unique("SC");
            deviceTypes.Save(deviceType);
            return deviceType;
        }

        /// <summary>A parent location with a contact, and a rental site under it that offers the device type and holds its devices.</summary>
        private static Location NewParent(DeviceType deviceType, out List<Inventory> devices, int count = 2)
        {
            LocationEntity locations = new LocationEntity();
            // Two locations: a parent (type 3) with a contact email for the maintenance mail, and
            // a rental site (type 1).
            Location parent = locations.Create(), site = locations.Create();
            parent.LocationName = Unique("Parent ");
            parent.LocationTypeID = 3;
            parent.ContactName = "Contact";
            parent.ContactEmail = Unique("contact") + "@lanvolio.local";
            site.LocationName = Unique("Site ");
            site.LocationTypeID = 1;
            locations.Save(parent);
            locations.Save(site);
            // The configuration row puts the site under the parent, so the parent's maintenance
            // pages reach the site's devices.
            LocationConfigurationEntity configurations = new LocationConfigurationEntity();
            LocationConfiguration configuration = configurations.Create();
            configuration.ParentLocationID = parent.ID;
            configuration.RentalSiteLocationID = site.ID;
            configurations.Save(configuration);
            // The restriction links the site to the device type, marked with the RestrictedType
            // "device".
            new LocationRestrictionEntity().Save(new LocationRestriction { LocationID = site.ID, RestrictedFor = deviceType.ID, RestrictedType = "device", DisplaySequence = 1 });
            InventoryEntity inventories = new InventoryEntity();
            // count devices are created at the site. The tests pass 0 when they build the logs
            // directly, and 1 or 2 when a page lists devices.
            devices = Enumerable.Range(0, count).Select(i =>
            {
                Inventory device = inventories.Create();
                device.ItemName = device.MakeOfItem = device.ModelOfItem = "Scooter";
                device.EquipmentType = device.IsActive = true;
                device.DeviceTypeID = deviceType.ID;
                // EMVID and serial number are unique so a page can be searched for one device.
                device.EMVID = Unique("EMV");
                device.SerialNumber = Unique("SN");
                // Takes the first equipment color in the database, so at least one color must
                // exist or First throws.
                device.EquipmentColorID = new EquipmentColorEntity().GetAllEquipmentColor().First().ID;
                device.LocationID = site.ID;
                inventories.Save(device);
                return device;
            }).ToList();
            return parent;
        }

        /// <summary>The table values as the log's script posts them: a service check and a comment of one device.</summary>
        private static string Values(Inventory device, string check, string comment) =>
            "[{\"dataid\":\"" + device.ID + "\",\"datacolumnid\":\"" + check + "\",\"value\":\"true\",\"datachecked\":\"1\"}," +
            "{\"dataid\":\"" + device.ID + "\",\"datacolumnid\":\"Comments\",\"value\":\"" + comment + "\",\"datachecked\":\"\"}]";

        /// <summary>Maintenance forms made directly: logs of a parent location, or a device type's template with that many service checks.</summary>
        private static List<MaintenanceForm> NewForms(string name, int count, long parentID, long deviceTypeID, int checks = 0)
        {
            // Each form is saved and added to the list in creation order, so forms[0] is the first
            // one.
            var forms = new List<MaintenanceForm>();
            var entity = new MaintenanceFormEntity();
            for (int i = 0; i < count; i++)
            {
                // With checks the form is a template: status 0 and IsDefaultTemplate true.
                // Otherwise it is a log with status 2 and no flag. CreatedOn moves one minute
                // ahead per form, which gives a fixed order by date.
                var form = new MaintenanceForm { Name = name + " " + i, ParentLocationId = parentID, DeviceTypeId = deviceTypeID, Status = checks > 0 ? 0 : 2,
                    IsDefaultTemplate = checks > 0 ? true : (bool?)null, PDFContent = "<p>" + name + " sheet " + i + "</p>", CreatedBy = 1, CreatedOn = DateTime.Now.AddMinutes(i) };
                entity.Save(form);
                forms.Add(form);
            }
            var columns = new MaintenanceFormColumnEntity();
            // Check columns are attached only to forms[0], with sequences 1 to checks, and all get
            // Type 2, the column type the column tests filter on.
            for (int i = 1; i <= checks; i++)
            {
                columns.Save(new MaintenanceFormColumn { MaintenanceFormId = forms[0].MaintenanceFormId, Name = "Check " + i, Type = 2, Sequence = i, CreatedBy = 1, CreatedOn = DateTime.Now });
            }
            return forms;
        }

        [Fact]
        public void MaintenanceAddEditSavesANewLogAndMailsItsPdf()
        {
            DeviceType deviceType = NewDeviceType();
            Location parent = NewParent(deviceType, out List<Inventory> devices);
            var c = SignedIn();
            // Choosing a parent location posts back the dropdown, which the new-log button then
            // needs together with the device type.
            SitePage p = c.PostBack(c.Get("ListMaintenance.aspx"), "ddlParentLocation", "", new Dictionary<string, string> { { "ddlParentLocation", parent.ID.ToString() } });
            p = c.Click(p, "btnNewTemplate", new Dictionary<string, string> { { "ddlDeviceType", deviceType.ID.ToString() } });
            Assert.EndsWith("/MaintenanceAddEdit.aspx", p.Url.AbsolutePath);
            // The new log lists every device at the site and a "Cleaned" column. Its name is the
            // short name with " 1", being the type's first log under this parent.
            Assert.True(p.Has(devices[1].EMVID) && p.Has("<th><span>Cleaned</span></th>") && p.Has(deviceType.DeviceTypeShortName + " 1"));

            // dynamData carries a check and a comment for devices[0] only, in the JSON form that
            // Values builds.
            p = c.Click(p, "btnSave", new Dictionary<string, string> { { "dynamData", Values(devices[0], "Cleaned", "Flat tire") },
                { "MaintenanceComment", "All serviced" }, { "ackByPrintName", "Ann Smith" } });
            Assert.EndsWith("/ListMaintenance.aspx", p.Url.AbsolutePath);
            var db = new LANVOLIOEntities();
            MaintenanceForm form = db.MaintenanceForms.Single(x => x.ParentLocationId == parent.ID);
            // Saving gives status 2; holding gives 1, as the next test shows.
            Assert.Equal(new object[] { deviceType.DeviceTypeShortName + " 1", 2, "All serviced", "Ann Smith" }, new object[] { form.Name, form.Status, form.Comment, form.AcknowledgeBy });
            // The PDF content includes devices[1] too, which got no values, so the sheet lists
            // every device at the site.
            Assert.True(form.PDFContent.Contains(devices[1].EMVID));
            long deviceID = devices[0].ID;
            // ToList runs the query before ToDictionary builds the name-to-value map in memory;
            // two rows with the same column name would make ToDictionary throw.
            var values = db.MaintenanceFormColumnDatas.Where(x => x.MaintenanceFormColumn.MaintenanceFormId == form.MaintenanceFormId && x.DeviceId == deviceID)
                .Select(x => new { x.MaintenanceFormColumn.Name, x.Value }).ToList().ToDictionary(x => x.Name, x => x.Value);
            // A check posted as "true" is stored as "1".
            Assert.Equal("1", values["Cleaned"]);
            Assert.Equal("Flat tire", values["Comments"]);
            // The saved log is mailed to the parent's contact with a PDF attachment of that name.
            Assert.True(MailTo(parent.ContactEmail).Contains("MaintananceForm.pdf"));

            // a short name with a space numbers the next log on from the last
            Sql(@"UPDATE ""DeviceType"" SET ""DeviceTypeShortName"" = 'E Scooter' WHERE ""ID"" = @p0", deviceType.ID);
            // The existing log is renamed to match the new short name, so "E Scooter 1" counts as
            // the last log and the page offers "E Scooter 2".
            Sql(@"UPDATE ""MaintenanceForm"" SET ""Name"" = 'E Scooter 1' WHERE ""MaintenanceFormId"" = @p0", form.MaintenanceFormId);
            Assert.True(c.Get("MaintenanceAddEdit.aspx?parentLocationId=" + parent.ID + "&deviceTypeId=" + deviceType.ID).Has("E Scooter 2"));
        }

        [Fact]
        public void MaintenanceAddEditHoldsALogThenCompletesAndDiscardsIt()
        {
            DeviceType deviceType = NewDeviceType();
            Location parent = NewParent(deviceType, out List<Inventory> devices);
            var c = SignedIn();
            SitePage p = c.Get("MaintenanceAddEdit.aspx?parentLocationId=" + parent.ID + "&deviceTypeId=" + deviceType.ID);
            // Hold stores the values and comment but leaves the log unfinished.
            p = c.Click(p, "btnHold", new Dictionary<string, string> { { "dynamData", Values(devices[0], "Tires", "Held back") }, { "MaintenanceComment", "Later" } });
            Assert.EndsWith("/ListMaintenance.aspx", p.Url.AbsolutePath);
            MaintenanceForm form = new LANVOLIOEntities().MaintenanceForms.Single(x => x.ParentLocationId == parent.ID);
            Assert.Equal(1, form.Status);

            p = c.Get("MaintenanceAddEdit.aspx?MFid=" + form.MaintenanceFormId);
            // The held comment returns inside the textarea, and the held device value comes back
            // inside the page's script as a quoted value.
            Assert.True(p.Has(">Later</textarea>") && p.Has("value = 'Held back'"));
            c.Click(p, "btnSave", new Dictionary<string, string> { { "dynamData", Values(devices[0], "Tires", "Fixed") }, { "MaintenanceComment", "Done" } });
            var db = new LANVOLIOEntities();
            form = db.MaintenanceForms.Single(x => x.ParentLocationId == parent.ID);
            Assert.Equal(new object[] { 2, "Done" }, new object[] { form.Status, form.Comment });
            // Single also proves that completing replaced the held comment: if "Held back" were
            // kept beside "Fixed", there would be two non-empty comment rows and Single would
            // throw.
            Assert.Equal("Fixed", db.MaintenanceFormColumnDatas.Single(x => x.MaintenanceFormColumn.MaintenanceFormId == form.MaintenanceFormId && x.MaintenanceFormColumn.Name == "Comments" && x.Value != "").Value);
            // Discard deletes the log, so a lookup by its ID afterwards gives null.
            p = c.Click(c.Get("MaintenanceAddEdit.aspx?MFid=" + form.MaintenanceFormId), "btnDiscard");
            Assert.EndsWith("/ListMaintenance.aspx", p.Url.AbsolutePath);
            Assert.Null(new MaintenanceFormEntity().GetMaintenanceFormUsingId(form.MaintenanceFormId));
        }

        [Fact]
        public void ListMaintenanceFiltersSortsSearchesAndPages()
        {
            DeviceType deviceType = NewDeviceType();
            Location parent = NewParent(deviceType, out List<Inventory> devices, 0);
            string name = Unique("LOG");
            // Eleven logs named name 0 to name 10, each one minute newer than the last.
            NewForms(name, 11, parent.ID, deviceType.ID);
            var c = SignedIn();
            SitePage p = c.PostBack(c.Get("ListMaintenance.aspx"), "ddlParentLocation", "", new Dictionary<string, string> { { "ddlParentLocation", parent.ID.ToString() } });
            // The trailing "<" ends the match at the cell's end, so "name 1<" does not also match
            // "name 10". The newest logs, 10 down to 1, fill the first page, and log 0 goes to the
            // second.
            Assert.True(p.Has(name + " 10<") && p.Has(name + " 1<") && !p.Has(name + " 0<"));
            p = c.PostBack(p, "lnkSortFormNumber");
            // After sorting ascending, log 0 is first. The names are ordered as text (0, 1, 10, 2
            // … 9), so log 9 comes last of the eleven and is not on the first page.
            Assert.True(p.Has("class=\"ascending\"") && p.Has(name + " 0<") && !p.Has(name + " 9<"));
            // The "Next" pager link's postback target is read from the HTML, as with "Last" in the
            // QuickBooks log test.
            p = c.PostBack(p, Regex.Match(p.Html, "__doPostBack\\(&#39;([^&]*)&#39;,&#39;&#39;\\)\">Next").Groups[1].Value);
            Assert.True(p.Has(name + " 9<") && !p.Has(name + " 0<"));

            // The search starts from a fresh list, not the sorted and paged one.
            p = c.Click(c.Get("ListMaintenance.aspx"), "btnSearch", new Dictionary<string, string> { { "txtSearchText", name + " 7" } });
            Assert.True(p.Has(name + " 7<") && !p.Has(name + " 6<"));
        }

        [Fact]
        public void ListMaintenanceDownloadsALogsPdfAndExportsTheList()
        {
            DeviceType deviceType = NewDeviceType();
            Location parent = NewParent(deviceType, out List<Inventory> devices, 0);
            string name = Unique("LOG");
            NewForms(name, 2, parent.ID, deviceType.ID);
            var c = SignedIn();
            SitePage p = c.PostBack(c.Get("ListMaintenance.aspx"), "ddlParentLocation", "", new Dictionary<string, string> { { "ddlParentLocation", parent.ID.ToString() } });
            // The search for the link starts at log 1's cell, so the first lnkPDF found is that
            // row's. Its postback returns the PDF in place of a page.
            SitePage pdf = c.PostBack(p, Regex.Match(p.Html.Substring(p.Html.IndexOf(name + " 1<")), "__doPostBack\\(&#39;([^&]*\\$lnkPDF)&#39;").Groups[1].Value);
            // The response must be a PDF built from log 1's content and not from log 0's.
            Assert.True(pdf.Html.StartsWith("%PDF") && pdf.Has(name + " sheet 1") && !pdf.Has(name + " sheet 0"));
            // Export is clicked on the list page, not on the PDF response, which has no form.
            pdf = c.Click(p, "btnExport");
            Assert.True(pdf.Html.StartsWith("%PDF") && pdf.Has(name + " 0") && pdf.Has(name + " 1") && pdf.Has(parent.LocationName));
        }

        [Fact]
        public void ListMaintenanceNeedsTheLocationAndDeviceTypeForANewLog()
        {
            var c = SignedIn();
            // Neither dropdown is set, so the page stays on the list and shows the message.
            SitePage p = c.Click(c.Get("ListMaintenance.aspx"), "btnNewTemplate");
            Assert.EndsWith("/ListMaintenance.aspx", p.Url.AbsolutePath);
            Assert.True(p.Has("Please Select Perent Location and Device Type"));
        }

        [Fact]
        public void ListMaintenanceTemplateOpensAndSavesADeviceTypesTemplate()
        {
            DeviceType deviceType = NewDeviceType();
            var c = SignedIn();
            // The redirect carries the device type in the query, with IsDefaultTemplate=1 marking
            // a template rather than a log.
            SitePage p = c.Click(c.Get("ListMaintenanceTemplate.aspx"), "btnNewTemplate", new Dictionary<string, string> { { "ddlDeviceType", deviceType.ID.ToString() } });
            Assert.Equal("?IsDefaultTemplate=1&dtID=" + deviceType.ID, p.Url.Query);
            Assert.True(p.Has(deviceType.DeviceTypeName + " Maintenance Log"));
            // An empty dynData array saves the template with no device values.
            p = c.Click(p, "btnSave", new Dictionary<string, string> { { "dynamData", "[]" } });
            Assert.EndsWith("/ListMaintenanceTemplate.aspx", p.Url.AbsolutePath);
            // The saved template is named after the device type and has nine columns, none of them
            // posted by the test.
            MaintenanceForm template = new MaintenanceFormEntity().GetLastMaintenanceTemplateUsingId(deviceType.ID);
            Assert.Equal(deviceType.DeviceTypeName, template.Name);
            Assert.Equal(9, new MaintenanceFormColumnEntity().GetMaintenanceFormColumnUsingFormId(template.MaintenanceFormId).Count);

            // Reselecting the device type now shows an edit link for the saved template.
            p = c.PostBack(p, "ddlDeviceType", "", new Dictionary<string, string> { { "ddlDeviceType", deviceType.ID.ToString() } });
            Assert.True(p.Has("MaintenanceAddEdit.aspx?IsDefaultTemplate=1&amp;MFid=" + template.MaintenanceFormId));
            p = c.Click(p, "btnNewTemplate");
            // With a template in place, the button opens that template by its MFid rather than
            // making a new one from the device type ID.
            Assert.Equal("?IsDefaultTemplate=1&MFid=" + template.MaintenanceFormId, p.Url.Query);
        }

        [Fact]
        public void ListMaintenanceTemplateNeedsADeviceType()
        {
            var c = SignedIn();
            Assert.True(c.Click(c.Get("ListMaintenanceTemplate.aspx"), "btnNewTemplate").Has("Please Select Device Type"));
        }

        [Fact]
        public void AddMaintenanceFormColumnPopUpAddsRenamesReordersAndDeletesColumnsOfTheLog()
        {
            DeviceType deviceType = NewDeviceType();
            Location parent = NewParent(deviceType, out List<Inventory> devices, 1);
            var c = SignedIn();
            // The popup below is fetched with no query string, so the columns it edits come from
            // this earlier click, made with the same client and cookies.
            SitePage log = c.Click(c.Get("MaintenanceAddEdit.aspx?parentLocationId=" + parent.ID + "&deviceTypeId=" + deviceType.ID), "btnAddEditFormColumn");
            SitePage p = c.Click(c.Get("AddMaintenanceFormColumnPopUp.aspx"), "btnSubmit", new Dictionary<string, string> { { "txtColumnName", "Seat" } });
            Assert.True(p.Has("id='Cleaned'") && p.Has("id='Seat'") && p.Has("fnSetValue();"));
            // A rename posts the new name with the old name in hdntxtColumnName, and a column ID
            // of 0 for a column not yet saved.
            p = c.Click(p, "btnSubmit", new Dictionary<string, string> { { "txtColumnName", "Seat Belt" }, { "hdntxtColumnName", "Seat" }, { "hdntxtColumnId", "0" }, { "dynamDataForEdit", "[]" } });
            Assert.True(p.Has("id='Seat Belt'") && !p.Has("id='Seat'"));
            // The order is the posted list, left to right.
            p = c.Click(p, "btnSaveSequence", new Dictionary<string, string> { { "hdnSequenceList", "Battery,Seat Belt,Cleaned,Tires,Brakes" } });
            Assert.True(p.Html.IndexOf("id='Seat Belt'") < p.Html.IndexOf("id='Cleaned'"));
            // Delete names its column through the same hidden field that the rename uses.
            p = c.Click(p, "btnDelete", new Dictionary<string, string> { { "hdntxtColumnName", "Brakes" } });
            Assert.False(p.Has("id='Brakes'"));

            // The log page is regenerated first so it takes the popup's changes, then saved. Only
            // check columns (Type 2) are compared, in sequence order: Brakes is gone and Seat Belt
            // stands second.
            c.Click(c.Click(log, "btnRegenerateHtml", new Dictionary<string, string> { { "dynamData", "[]" } }), "btnSave", new Dictionary<string, string> { { "dynamData", "[]" } });
            MaintenanceForm form = new LANVOLIOEntities().MaintenanceForms.Single(x => x.ParentLocationId == parent.ID);
            var columns = new MaintenanceFormColumnEntity().GetMaintenanceFormColumnUsingFormId(form.MaintenanceFormId).Where(x => x.Type == 2).OrderBy(x => x.Sequence).Select(x => x.Name);
            Assert.Equal(new[] { "Battery", "Seat Belt", "Cleaned", "Tires" }, columns);
        }

        [Theory]
        [InlineData("", "MaxColumnLimitValidation();")]
        [InlineData("Check 1", "duplicateNameValidation();")]
        public void AddMaintenanceFormColumnPopUpRefusesA26thOrADuplicateColumn(string renamed, string refusal)
        {
            // A template (parent 0) with 25 check columns, named Check 1 to Check 25.
            MaintenanceForm template = NewForms("Template", 1, 0, NewDeviceType().ID, 25).Single();
            long columnID = new MaintenanceFormColumnEntity().GetMaintenanceFormColumnUsingFormId(template.MaintenanceFormId).Single(x => x.Name == "Check 1").MaintenanceFormColumnId;
            var c = SignedIn();
            c.Click(c.Get("MaintenanceAddEdit.aspx?IsDefaultTemplate=1&MFid=" + template.MaintenanceFormId), "btnAddEditFormColumn");
            SitePage p = c.Get("AddMaintenanceFormColumnPopUp.aspx");
            Assert.True(p.Has("id='Check 25'"));
            // With renamed empty, the post adds "Check 26" as a new column, one over the limit.
            // With "Check 1", it renames that column by ID to "Check 2", a name already taken.
            p = c.Click(p, "btnSubmit", new Dictionary<string, string> { { "txtColumnName", renamed == "" ? "Check 26" : "Check 2" }, { "hdntxtColumnName", renamed },
                { "hdntxtColumnId", renamed == "" ? "" : columnID.ToString() }, { "dynamDataForEdit", "[]" } });
            // The page must answer with the matching validation script, and no Check 26 column may
            // appear in either case.
            Assert.True(p.Has(refusal) && !p.Has("id='Check 26'"));
        }

        [Fact]
        public void MaintenanceSearchesTheLogsAndExportsThem()
        {
            string name = Unique("OLD");
            // The log is placed under location ID 1, and the results are expected to show that
            // location as "Head Office".
            NewForms(name, 1, 1, NewDeviceType().ID);
            var c = SignedIn();
            SitePage p = c.Click(c.Get("Maintenance.aspx"), "btnSearch", new Dictionary<string, string> { { "txtSearchText", name } });
            Assert.True(p.Has(name + " 0<") && p.Has("Head Office"));
            // Export is posted from the search results and must return a PDF that includes the
            // found log.
            SitePage pdf = c.Click(p, "btnExport");
            Assert.True(pdf.Html.StartsWith("%PDF") && pdf.Has(name + " 0"));
        }
    }
}
