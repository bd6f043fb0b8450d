/*
 * Drives the running site's inventory admin pages and checks what they store, through the
 * business-layer entities, LINQ queries and raw SQL via Row. Fixture rows such as device types,
 * devices with a note and accessory types are written straight through the entity classes. Each
 * fixture gets Unique names so tests can share one database. Pages are then loaded with Get and
 * driven with Click, PostBack or Upload, overriding only the form fields named, much as a browser
 * would post them. Selenium takes over where the page's own script does the work. The base class
 * marks the process as a web application so the business layer reads the tests' Web.config.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using OpenQA.Selenium;
using Xunit;
using static LANVOLIO.Tests.Helpers;

// Assert.Contains and Assert.Matches on strings don't compile here (their overloads need facades the project lacks).
#pragma warning disable xUnit2008, xUnit2009, xUnit2017

namespace LANVOLIO.Tests
{
    /// <summary>
    /// Inventory, notes, real-time availability, device and accessory types, device restrictions and
    /// training videos through the running site, signed in as a super admin the test makes. Items are
    /// put at the seeded rental site 2 (under Head Office, 1).
    /// </summary>
    public class InventoryTests : MonoWebConfig
    {
        /// <summary>
        /// Folder where uploaded training videos are expected to appear as files named after the
        /// upload; the video tests read bytes from it and check that files are gone after a delete.
        /// </summary>
        private const string S3Folder = "/tmp/lanvolio-run/s3/lanvolio/DeviceTrainingVideo";
        /// <summary>
        /// Bytes sent as the device image upload; they are also compared byte for byte with what
        /// the site later serves from the stored image path.
        /// </summary>
        private static readonly byte[] Png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP4//8/AAX+Av4NzV1+AAAAAElFTkSuQmCC");

        /// <summary>A device type allowed at rental site 2.</summary>
        private static DeviceType NewDeviceType(string name = null)
        {
            DeviceTypeEntity deviceTypes = new DeviceTypeEntity();
            DeviceType deviceType = deviceTypes.Create();
            // Callers may pass a name starting with "0" so the type sorts first in name-ordered
            // lists and lands on the first page.
            deviceType.DeviceTypeName = name ?? Unique("Dev");
            // The short name is also unique, because AddDeviceType refuses a short name that
            // already exists.
            deviceType.DeviceTypeShortName = Unique("D");
            deviceType.Description = "test";
            deviceTypes.Save(deviceType);
            // The restriction row allows the type at rental site 2. It uses the ID of the type
            // saved just above, so it must come after that Save.
            new LocationRestrictionEntity().Save(new LocationRestriction { RestrictedFor = deviceType.ID, RestrictedType = "Device", LocationID = 2 });
            return deviceType;
        }

        /// <summary>A device of the type at rental site 2, with one note.</summary>
        private static Inventory NewDevice(DeviceType deviceType, string note = "Brakes checked")
        {
            InventoryEntity inventories = new InventoryEntity();
            Inventory device = inventories.Create();
            device.ItemName = Unique("Item");
            device.MakeOfItem = "Pride";
            device.ModelOfItem = Unique("Model");
            device.MaxWeightCapacity = 300;
            device.EquipmentType = true;
            device.DeviceTypeID = deviceType.ID;
            device.EMVID = Unique("EMV");
            // Takes the first seeded equipment colour; First throws if the colour table is empty.
            device.EquipmentColorID = new EquipmentColorEntity().GetAllEquipmentColor().First().ID;
            // Site 2 is the rental site under Head Office that the real-time and PDF tests expect
            // to see the device at.
            device.LocationID = 2;
            device.IsActive = true;
            inventories.Save(device);
            // Exactly one note is written, which is why later tests can read the notes back with
            // Single.
            InventoryNoteEntity notes = new InventoryNoteEntity();
            InventoryNote inventoryNote = notes.Create();
            inventoryNote.InventoryID = device.ID;
            inventoryNote.NoteText = note;
            inventoryNote.CreatedBy = 1;
            notes.Save(inventoryNote);
            return device;
        }

        /// <summary>
        /// The colour dropdown's value, as a string of the first colour's ID, for form posts.
        /// </summary>
        private static string Color() => new EquipmentColorEntity().GetAllEquipmentColor().First().ID.ToString();

        [Fact]
        public void ListInventoryFindsAnItemBySearchAndDeletesIt()
        {
            // The EMV ID is unique, so searching by it singles out this device among every other
            // test's items.
            Inventory device = NewDevice(NewDeviceType());
            SiteClient c = SignedIn();
            SitePage page = c.Click(c.Get("ListInventory.aspx"), "btnSearch", new Dictionary<string, string> { { "txtSearchText", device.EMVID } });
            Assert.True(page.Has(device.ItemName));
            // a site chosen in the list narrows the search to its own items
            LocationEntity locations = new LocationEntity();
            // A fresh location with no items; searching with it chosen must hide the device even
            // though the search text matches.
            Location elsewhere = locations.Create();
            elsewhere.LocationName = Unique("Site ");
            elsewhere.LocationTypeID = 1;
            locations.Save(elsewhere);
            // LocationTypeID is 1 here; the test only needs the location to hold none of this
            // device's items.
            Assert.False(c.Click(c.Get("ListInventory.aspx"), "btnSearch", new Dictionary<string, string> { { "txtSearchText", device.EMVID }, { "ddlLocation", elsewhere.ID.ToString() } }).Has(device.ItemName));
            // The delete link is taken from the first, unfiltered result page, where the device's
            // row is still shown, not from the page filtered by the other location.
            page = c.PostBack(page, page.InRow(device.ItemName, "lnkDelete"));
            Assert.True(page.Has("Record deleted successfully."));
            // After the delete, the entity lookup by ID no longer returns the device.
            Assert.Null(new InventoryEntity().GetInventoryByID(device.ID));
        }

        [Fact]
        public void ListInventoryExportsTheNoteRecordOfAnItemAsPdf()
        {
            Inventory device = NewDevice(NewDeviceType(), Unique("Wheel"));
            SiteClient c = SignedIn();
            // The hidden field names the item directly, so no row has to be picked before the
            // export button is clicked.
            SitePage pdf = c.Click(c.Get("ListInventory.aspx"), "btnExportPDF", new Dictionary<string, string> { { "hdnInventoryID", device.ID.ToString() } });
            // The response bytes are read as text, so the PDF header marker and the text drawn in
            // it can be matched as strings.
            Assert.StartsWith("%PDF", pdf.Html);
            // The heading line joins item name, EMV ID and the name of site 2 with single spaces;
            // any change to that layout breaks the match.
            Assert.True(pdf.Html.Contains("InventoryItemName: " + device.ItemName + " " + device.EMVID + " Main Rental Site"));
            // The note is read back from the database, and Single also checks that the device has
            // exactly one note.
            Assert.True(pdf.Html.Contains(new InventoryNoteEntity().GetAllInventoryNoteByInventoryID(device.ID).Single().NoteText));
        }

        [Fact]
        public void AddInventorySavesADeviceThenANoteOnItsEditPage()
        {
            DeviceType deviceType = NewDeviceType();
            string name = Unique("Scooter"), emv = Unique("EMV");
            SiteClient c = SignedIn();
            // The site is chosen first with its own postback, as in the browser. The device type
            // made above is allowed only at site 2.
            SitePage page = c.PostBack(c.Get("AddInventory.aspx"), "ddlLocationofItem", "", new Dictionary<string, string> { { "ddlLocationofItem", "2" } });
            page = c.Click(page, "btnSubmit", new Dictionary<string, string> {
                { "txtEquipmentName", name }, { "txtMakeOfItem", "Pride" }, { "txtModelOfItem", "Victory" }, { "ddlDeviceType", deviceType.ID.ToString() },
                { "ddlEquipmentColor", Color() }, { "txtSerialNumber", "SN1" }, { "txtEMVID", emv }, { "txtMaximumWeightCapacity", "300" }, { "ddlIsGPSEnable", "0" } });
            // A successful save redirects to the list page; a refused one stays on
            // AddInventory.aspx, as the refusal test checks.
            Assert.EndsWith("ListInventory.aspx", page.Url.AbsolutePath);
            Inventory device = new LANVOLIOEntities().Inventories.Single(x => x.EMVID == emv);
            // Comparing two arrays checks several columns in one assertion. The GPS choice "0"
            // must store IsGPSEnabled false, and the new item is active.
            Assert.Equal(new object[] { name, deviceType.ID, 2, true, false }, new object[] { device.ItemName, device.DeviceTypeID, device.LocationID, device.IsActive, device.IsGPSEnabled });

            // Opening the page with ?id= edits the saved device, and the note button adds to it
            // without saving the form again.
            page = c.Click(c.Get("AddInventory.aspx?id=" + device.ID), "btnAddNoteRecord", new Dictionary<string, string> { { "txtInventoryNote", "Seat replaced" } });
            Assert.True(page.Has("Seat replaced"));
            // Single also proves that the note was stored once for this device.
            Assert.Equal("Seat replaced", new InventoryNoteEntity().GetAllInventoryNoteByInventoryID(device.ID).Single().NoteText);
        }

        [Fact]
        public void AddInventorySavesAnAccessoryWithoutTheDeviceFields()
        {
            AccessoryTypeEntity accessoryTypes = new AccessoryTypeEntity();
            AccessoryType accessoryType = accessoryTypes.Create();
            accessoryType.AccessoryTypeName = Unique("Basket");
            accessoryTypes.Save(accessoryType);
            // RestrictedType "Accessory" ties this row to an accessory type rather than a device
            // type, so the type is offered at site 2.
            new LocationRestrictionEntity().Save(new LocationRestriction { RestrictedFor = accessoryType.ID, RestrictedType = "Accessory", LocationID = 2 });
            string name = Unique("Basket");
            SiteClient c = SignedIn();
            // The equipment-type radio is switched to accessory in the same postback that picks
            // the site, so the accessory fields take part in the submit.
            SitePage page = c.PostBack(c.Get("AddInventory.aspx"), "ddlLocationofItem", "", new Dictionary<string, string> { { "ddlLocationofItem", "2" }, { "EquipmentType", "rdAccessory" } });
            page = c.Click(page, "btnSubmit", new Dictionary<string, string> {
                { "txtEquipmentName", name }, { "txtMakeOfItem", "Acme" }, { "txtModelOfItem", "Wire" }, { "ddlAccessoryType", accessoryType.ID.ToString() }, { "ddlEquipmentColor", Color() } });
            Assert.EndsWith("ListInventory.aspx", page.Url.AbsolutePath);
            Inventory accessory = new LANVOLIOEntities().Inventories.Single(x => x.ItemName == name);
            // An accessory is stored with EquipmentType false, its accessory type set and no
            // device type.
            Assert.Equal(new object[] { false, accessoryType.ID, null }, new object[] { accessory.EquipmentType, accessory.AccessoryTypeID, accessory.DeviceTypeID });
        }

        [Theory]
        [InlineData("txtEquipmentName", "", "Please enter equipment name.")]
        [InlineData("txtEMVID", "duplicate", "EMV ID already exists.")]
        [InlineData("ddlIsGPSEnable", "1", "GPS Tracking Device ID is Required!")]
        public void AddInventoryRefusesAMistake(string field, string value, string message)
        {
            DeviceType deviceType = NewDeviceType();
            var values = new Dictionary<string, string> {
                { "txtEquipmentName", "Scooter" }, { "txtMakeOfItem", "Pride" }, { "txtModelOfItem", "Victory" }, { "ddlDeviceType", deviceType.ID.ToString() },
                { "ddlEquipmentColor", Color() }, { "txtSerialNumber", "SN1" }, { "txtEMVID", Unique("EMV") }, { "txtMaximumWeightCapacity", "300" }, { "ddlIsGPSEnable", "0" } };
            // In the duplicate case the EMV ID of a device already saved is lowercased, for
            // example "EMVab12" becomes "emvab12". The refusal therefore shows the uniqueness
            // check ignores case. Every other case overwrites only the one field named.
            values[field] = value == "duplicate" ? NewDevice(deviceType).EMVID.ToLower() : value;
            SiteClient c = SignedIn();
            SitePage page = c.PostBack(c.Get("AddInventory.aspx"), "ddlLocationofItem", "", new Dictionary<string, string> { { "ddlLocationofItem", "2" } });
            page = c.Click(page, "btnSubmit", values);
            // The page stays on AddInventory.aspx instead of redirecting to the list.
            Assert.EndsWith("AddInventory.aspx", page.Url.AbsolutePath);
            Assert.True(page.Has(message));
        }

        [Fact]
        public void ListInventoryNoteShowsAllNotesAndExportsThemAsPdf()
        {
            string note = Unique("Battery");
            Inventory device = NewDevice(NewDeviceType(), note);
            SiteClient c = SignedIn();
            // The view-all link is a postback that redirects to ListInventoryNote.aspx for this
            // item.
            SitePage page = c.PostBack(c.Get("AddInventory.aspx?id=" + device.ID), "lnkbtnViewAllNote");
            Assert.EndsWith("ListInventoryNote.aspx", page.Url.AbsolutePath);
            Assert.True(page.Has(device.ItemName) && page.Has(note));
            // The export on the notes page returns a PDF, which must contain the unique note text.
            SitePage pdf = c.Click(page, "btnExport");
            Assert.StartsWith("%PDF", pdf.Html);
            Assert.True(pdf.Html.Contains(note));
        }

        [Fact]
        public void RealTimeInventoryCountsDevicesPerParentLocationAndShowsThem()
        {
            DeviceType deviceType = NewDeviceType();
            Inventory device = NewDevice(deviceType);
            SiteClient c = SignedIn();
            // Choosing the device type posts back before the search button is clicked, as the page
            // expects.
            SitePage page = c.PostBack(c.Get("RealTimeInventory.aspx"), "ddlDeviceType", "", new Dictionary<string, string> { { "ddlDeviceType", deviceType.ID.ToString() } });
            page = c.Click(page, "btnSubmit");
            // The type is new, so its one device at site 2 under Head Office is all that counts.
            // The row shows 1 in the first and fifth count links and 0 in the three between.
            Assert.True(Regex.IsMatch(page.Html, @"Head Office</td>\s*<td><a[^>]*>1</a></td>\s*<td><a[^>]*>0</a></td>\s*<td><a[^>]*>0</a></td>\s*<td><a[^>]*>0</a></td>\s*<td><a[^>]*>1</a>"));
            // The href is HTML-encoded in the markup (& as &amp;), so it is decoded before it is
            // used as a URL.
            string available = WebUtility.HtmlDecode(Regex.Match(page.Html, "href=\"(RealTimeInventoryDetail[^\"]*filterType=Available)\"").Groups[1].Value);
            Assert.True(available.Contains("deviceTypeID=" + deviceType.ID));
            SitePage detail = c.Get(available);
            // The detail page reached from the Available count lists the device, its status and
            // the name of site 2.
            Assert.True(detail.Has(device.EMVID) && detail.Has("Available") && detail.Has("Main Rental Site"));
        }

        [Fact]
        public void RealTimeInventorySavesTheAutoRefreshChoiceAndReloadsEveryNSeconds()
        {
            User user = NewUser();
            using (var driver = Browser.SignedIn(user))
            {
                driver.Navigate().GoToUrl(new Uri(SiteClient.Root, "RealTimeInventory.aspx"));
                // A reload clears this window variable, so finding it gone later proves the page
                // really reloaded.
                driver.ExecuteScript("window.notReloaded = true;");
                driver.FindElement(By.CssSelector("[id*=txtAutoRefreshSeconds]")).SendKeys("x2"); // the box takes digits only
                driver.FindElement(By.CssSelector("[id*=cbAutoRefresh]")).Click();
                // The seconds box keeps only digits, so typing "x2" leaves 2. The wait polls the
                // user's row until both the auto-refresh flag and the 2 seconds are saved.
                driver.Wait(d => (bool)Row(@"SELECT ""AutoRefreshDashboard"" AND ""DashboardRefreshSeconds"" = 2 AS saved FROM ""User"" WHERE ""ID"" = @p0", user.ID)["saved"]);
                // Waits for the timed reload, seen as the flag set above turning undefined, which
                // Selenium returns as null.
                driver.Wait(d => driver.ExecuteScript("return window.notReloaded") == null);
                // After the reload the box is still ticked, so the page reads the saved choice
                // back.
                Assert.True(driver.FindElement(By.CssSelector("[id*=cbAutoRefresh]")).Selected);
            }
        }

        [Fact]
        public void ListDeviceTypeSortsTicksSmsNotificationAndDeletes()
        {
            DeviceType deviceType = NewDeviceType(Unique("0Dev")); // first by name
            SiteClient c = SignedIn();
            SitePage page = c.Get("ListDeviceType.aspx");
            // Finds the name of the checkbox inside the element whose data-DeviceID attribute is
            // this type's ID. Setting that field to "on" posts it as ticked.
            string box = Regex.Match(page.Html, "data-DeviceID=\"" + deviceType.ID + "\"><input[^>]*name=\"([^\"]+)\"").Groups[1].Value;
            page.Fields[box] = "on";
            page = c.Click(page, "Button1");
            Assert.True(page.Has("Device Saved For SMS Notification"));
            // The notification configuration keeps the chosen device type IDs as one
            // comma-separated string.
            Assert.True(new OrderNotificationEntity().GetOrderNotificationConfiguration().ElectricDeviceId.Split(',').Contains(deviceType.ID.ToString()));
            page = c.PostBack(page, page.InRow(deviceType.DeviceTypeName, "lnkDelete"));
            Assert.True(page.Has("Record deleted successfully."));
            Assert.Null(new DeviceTypeEntity().GetDeviceTypeByID(deviceType.ID));
            // One click on the name sort link must mark the Device Type header as sorted
            // descending.
            page = c.PostBack(page, "lnkSortName");
            Assert.True(Regex.IsMatch(page.Html, "class=\"descending\"[^>]*>Device Type<"));
        }

        /// <summary>
        /// The short name is the name's last six characters. A name shorter than six characters
        /// makes Substring throw.
        /// </summary>
        private static Dictionary<string, string> DeviceTypeForm(string name) => new Dictionary<string, string> {
            { "txtDeviceTypeName", name }, { "txtDeviceTypeShortName", name.Substring(name.Length - 6) }, { "taItemShortDescription", "Short" },
            { "taItemFullDescription", "Full description" }, { "txtItemTrainingVideoAttestation", "Watch" }, { "txtItemRentalOperatingSafety", "Be safe" },
            { "txtItemTermsAndCondition", "Terms" } };

        [Fact]
        public void AddDeviceTypeSavesImageAndVersionedTextsThenEdits()
        {
            string name = Unique("Chair");
            // the three texts as Import Default Template fills them: the default templates' HTML
            Func<int, string> template = id => (string)Row(@"SELECT ""TemplateContent"" FROM ""ReceiptTemplate"" WHERE ""ID"" = @p0", id)["TemplateContent"];
            Dictionary<string, string> form = DeviceTypeForm(name);
            form["txtItemTrainingVideoAttestation"] = template(19);
            form["txtItemRentalOperatingSafety"] = template(20);
            form["txtItemTermsAndCondition"] = template(16);
            SiteClient c = SignedIn();
            // Upload posts the form as multipart, with the image bytes under the file field and
            // the other values beside them.
            SitePage page = c.Upload(c.Get("AddDeviceType.aspx"), "btnSubmit", "fuDeviceImage", "chair.png", Png, form);
            Assert.EndsWith("ListDeviceType.aspx", page.Url.AbsolutePath);
            var db = new LANVOLIOEntities();
            DeviceType deviceType = db.DeviceTypes.Single(x => x.DeviceTypeName == name);
            // The three texts are stored as VideoText, RentalAgreementText and
            // TermsAndConditionText, unchanged from the template HTML.
            Assert.Equal(new object[] { "Full description", "Short", template(19), template(20), template(16) },
                new object[] { deviceType.ItemFullDescription, deviceType.ItemShortDescription, deviceType.VideoText, deviceType.RentalAgreementText, deviceType.TermsAndConditionText });
            Assert.StartsWith("ItemImage/", deviceType.ItemImagePath);
            // The stored path is relative to the site root, and the file served there must be the
            // bytes uploaded.
            Assert.Equal(Png, new HttpClient().GetByteArrayAsync(new Uri(SiteClient.Root, deviceType.ItemImagePath)).Result);
            // One versioning row is written per text, keyed by the template it came from. Sorting
            // makes the check independent of insert order.
            Assert.Equal(new long[] { 16, 19, 20 }, db.DocumentVersionings.Where(x => x.DeviceTypeID == deviceType.ID).Select(x => x.TemplateID).OrderBy(x => x).ToArray());

            // The edit posts no file and changes only the name, taking the other fields from the
            // loaded page. It still succeeds, whereas a new type without an image is refused.
            page = c.Click(c.Get("AddDeviceType.aspx?id=" + deviceType.ID), "btnSubmit", new Dictionary<string, string> { { "txtDeviceTypeName", name + "X" } });
            Assert.EndsWith("ListDeviceType.aspx", page.Url.AbsolutePath);
            Assert.Equal(name + "X", new DeviceTypeEntity().GetDeviceTypeByID(deviceType.ID).DeviceTypeName);
        }

        [Fact]
        public void AddDeviceTypeImportsTheDefaultTemplateOfAText()
        {
            using (var driver = Browser.SignedIn())
            {
                driver.Navigate().GoToUrl(new Uri(SiteClient.Root, "AddDeviceType.aspx"));
                IWebElement terms = driver.FindElement(By.CssSelector("[id*=txtItemTermsAndCondition]"));
                // The import button is the input right after the terms box; the XPath finds it
                // relative to that box.
                terms.FindElement(By.XPath("following-sibling::input[@value='Import Default Template']")).Click();
                string template = (string)Row(@"SELECT ""TemplateContent"" FROM ""ReceiptTemplate"" WHERE ""ID"" = 16")["TemplateContent"];
                // The box is filled by the page's script, so the test waits until its value equals
                // the stored template 16.
                driver.Wait(d => terms.GetDomProperty("value") == template);
            }
        }

        [Theory]
        [InlineData("txtDeviceTypeName", "duplicate", "Device type name already exists.")]
        [InlineData("txtDeviceTypeShortName", "duplicate", "Device type short name already exists.")]
        [InlineData("fuDeviceImage", "", "Please select device image.")]
        [InlineData("fuDeviceImage", "chair.txt", "Device image must be an image file!")]
        [InlineData("taItemFullDescription", "", "Item full description is required!")]
        [InlineData("txtItemTrainingVideoAttestation", "", "Training Video Text is required!")]
        [InlineData("txtItemRentalOperatingSafety", "", "Rental & Operating Safety Instructions is required!")]
        [InlineData("txtItemTermsAndCondition", "", "Terms & Conditions is required!")]
        public void AddDeviceTypeRefusesAMistake(string field, string value, string message)
        {
            Dictionary<string, string> values = DeviceTypeForm(Unique("Chair"));
            // Only the duplicate cases need an existing type, whose name or short name is copied
            // into the form.
            DeviceType existing = value == "duplicate" ? NewDeviceType() : null;
            if (existing != null) values[field] = field == "txtDeviceTypeName" ? existing.DeviceTypeName : existing.DeviceTypeShortName;
            else if (field != "fuDeviceImage") values[field] = value;
            SiteClient c = SignedIn();
            SitePage page = c.Get("AddDeviceType.aspx");
            // With no file the form is posted by Click, without the file field. Every other case
            // uploads, using the case's file name or chair.png.
            page = value == "" && field == "fuDeviceImage" ? c.Click(page, "btnSubmit", values)
                : c.Upload(page, "btnSubmit", "fuDeviceImage", field == "fuDeviceImage" ? value : "chair.png", Png, values);
            // A refused form stays on AddDeviceType.aspx with its message.
            Assert.EndsWith("AddDeviceType.aspx", page.Url.AbsolutePath);
            Assert.True(page.Has(message));
        }

        [Fact]
        public void AccessoryTypeIsAddedEditedAndDeleted()
        {
            // The "0" prefix sorts the new type first by name, so its row is on the list's first
            // page for the delete.
            string name = Unique("0Tray"); // first by name
            SiteClient c = SignedIn();
            // The add button on the list page leads to the add form.
            SitePage page = c.Click(c.Get("ListAccessoryType.aspx"), "btnAddAccessoryType");
            page = c.Click(page, "btnSubmit", new Dictionary<string, string> { { "txtAccessoryTypeName", name }, { "txtDescription", "Lap tray" } });
            Assert.True(page.Has("Record saved successfully."));
            AccessoryType accessoryType = new LANVOLIOEntities().AccessoryTypes.Single(x => x.AccessoryTypeName == name);
            Assert.Equal("Lap tray", accessoryType.Description);
            // The edit changes only the description. The page it returns lists the types, so the
            // new description and the delete link are found there.
            page = c.Click(c.Get("AddAccessoryType.aspx?id=" + accessoryType.ID), "btnSubmit", new Dictionary<string, string> { { "txtDescription", "Big tray" } });
            Assert.True(page.Has("Big tray"));
            page = c.PostBack(page, page.InRow(name, "lnkDelete"));
            Assert.True(page.Has("Record deleted successfully."));
            Assert.Null(new AccessoryTypeEntity().GetAccessoryTypeByID(accessoryType.ID));
        }

        [Theory]
        [InlineData("", "Please enter accessory type name.")]
        [InlineData("duplicate", "Accessory type name already exists.")]
        public void AddAccessoryTypeRefusesAMistake(string value, string message)
        {
            if (value == "duplicate")
            {
                AccessoryTypeEntity accessoryTypes = new AccessoryTypeEntity();
                AccessoryType existing = accessoryTypes.Create();
                existing.AccessoryTypeName = Unique("Tray");
                accessoryTypes.Save(existing);
                // The stored name in upper case must still count as a duplicate, so the check
                // ignores case.
                value = existing.AccessoryTypeName.ToUpper();
            }
            SiteClient c = SignedIn();
            SitePage page = c.Click(c.Get("AddAccessoryType.aspx"), "btnSubmit", new Dictionary<string, string> { { "txtAccessoryTypeName", value } });
            Assert.EndsWith("AddAccessoryType.aspx", page.Url.AbsolutePath);
            Assert.True(page.Has(message));
        }

        [Fact]
        public void ManageDeviceRestrictionSetsTheDeviceTypesOfAnAccessoryType()
        {
            AccessoryTypeEntity accessoryTypes = new AccessoryTypeEntity();
            AccessoryType accessoryType = accessoryTypes.Create();
            accessoryType.AccessoryTypeName = Unique("Cane");
            accessoryTypes.Save(accessoryType);
            DeviceType deviceType = NewDeviceType();
            SiteClient c = SignedIn();
            // The accessory type is chosen by its ID in the restrictedFor query value.
            SitePage page = c.Get("ManageDeviceRestriction.aspx?restrictedFor=" + accessoryType.ID);
            Assert.True(page.Has("Restriction For \"" + accessoryType.AccessoryTypeName + "\""));
            // Finds the name of the chkDeviceType checkbox that is followed by an input whose
            // value is this device type's ID, which ties the box to the type.
            string box = Regex.Match(page.Html, "name=\"([^\"]*\\$chkDeviceType)\"[^>]*>\\s*<input[^>]*value=\"" + deviceType.ID + "\"").Groups[1].Value;
            page.Fields[box] = "on";
            page = c.Click(page, "btnSave");
            Assert.True(page.Has("Your changes have been saved."));
            // After the save exactly one restriction links the accessory type, and it points at
            // this device type.
            Assert.Equal(new[] { deviceType.ID }, new LANVOLIOEntities().AccessoryTypeRestrictions.Where(x => x.AccessoryTypeID == accessoryType.ID).Select(x => x.DeviceTypeID).ToArray());

            // Removing the field posts the box as unticked, as a browser leaves out unchecked
            // boxes; the save then clears the accessory's restrictions.
            page.Fields.Remove(box);
            c.Click(page, "btnSave");
            Assert.False(new LANVOLIOEntities().AccessoryTypeRestrictions.Any(x => x.AccessoryTypeID == accessoryType.ID));
        }

        [Fact]
        public void DeviceTrainingVideoIsUploadedToS3ListedSortedAndDeleted()
        {
            string name = Unique("video") + ".mp4";
            // The bytes are plain text; the upload is judged by the .mp4 name, and the same bytes
            // are checked in the stored file.
            byte[] video = Encoding.ASCII.GetBytes("not really a video " + name);
            SiteClient c = SignedIn();
            SitePage page = c.Upload(c.Get("DeviceTrainingVideo.aspx"), "btnVideoUpload", "fileUploadDeviceTrainingVideo", name, video);
            Assert.True(page.Has("Video uploaded sucessfully.") && page.Has(name));
            // The uploaded bytes must land unchanged in the videos folder under the uploaded
            // file's name.
            Assert.Equal(video, File.ReadAllBytes(Path.Combine(S3Folder, name)));

            // After the list is re-sorted by name, the video is still on the shown page for the
            // delete below.
            page = c.PostBack(c.Get("DeviceTrainingVideo.aspx"), "lnkSortVideoName");
            Assert.True(page.Has(name));
            page = c.PostBack(page, page.InRow(name, "lnkDelete"));
            Assert.True(page.Has("Video deleted sucessfully."));
            // The delete removes both the file and the database record.
            Assert.False(File.Exists(Path.Combine(S3Folder, name)));
            Assert.Null(new VideoMasterEntity().GetVideoByVideoName(name));
        }

        [Theory]
        [InlineData("manual.pdf", "Please select a valid file.")]
        [InlineData("duplicate", "Video with same name already exists.")]
        public void DeviceTrainingVideoRefusesAMistake(string name, string message)
        {
            VideoMasterEntity videos = new VideoMasterEntity();
            // The duplicate case seeds only a database record, with no file, so a name clash can
            // be tested without an earlier upload.
            VideoMaster existing = name != "duplicate" ? null : new VideoMaster { VideoName = Unique("video") + ".mp4", UploadedBy = 1, UploadedOn = DateTime.Now };
            if (existing != null) videos.Save(existing);
            // The seeded record is removed in finally, even when an assertion fails.
            try
            {
                SiteClient c = SignedIn();
                // The upload uses the seeded record's name in the duplicate case, otherwise the
                // case's file name, here a .pdf.
                SitePage page = c.Upload(c.Get("DeviceTrainingVideo.aspx"), "btnVideoUpload", "fileUploadDeviceTrainingVideo", existing?.VideoName ?? name, new byte[] { 1 });
                Assert.True(page.Has(message));
                // A refused upload writes no file under the name it was given.
                Assert.False(File.Exists(Path.Combine(S3Folder, existing?.VideoName ?? name)));
            }
            finally
            {
                if (existing != null) videos.DeleteDeviceTrainingVideo(existing); // the list's first page keeps the other tests' videos
            }
        }
    }
}
