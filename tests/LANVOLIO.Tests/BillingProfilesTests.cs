/*
 * Drives the site's pages for billing profiles, per-device prices and promotions, mostly as HTTP
 * posts and once through a headless browser. Each test then checks the result in the returned HTML
 * and again by reading the rows back through the business layer or the EF context. Each test
 * builds its own rows with the private builders below and signs in its own client. Random suffixes
 * keep names and codes from colliding across tests and repeated runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using OpenQA.Selenium;
using Xunit;
using static LANVOLIO.Tests.Helpers;

namespace LANVOLIO.Tests
{
    /// <summary>
    /// Billing profiles, their prices per device type and location, and promotions, through the running
    /// site, signed in as a super admin the tests make.
    /// </summary>
    public class BillingProfilesTests : MonoWebConfig
    {
        private const int Location = 2; // 'Main Rental Site' of the seed
        /// <summary>
        /// Feeds the name suffixes and the random hour ranges the builders draw.
        /// </summary>
        private static readonly Random random = new Random();

        /// <summary>A name that sorts after all earlier ones, so it shows on the first page of a descending list.</summary>
        private static string Newest(string prefix) => "zzz" + prefix + DateTime.UtcNow.Ticks + random.Next(100);

        /// <summary>A billing profile; an extension gets hours no other test uses.</summary>
        private static BillingProfile NewProfile(bool extension = false, string name = null)
        {
            BillingProfileEntity profiles = new BillingProfileEntity();
            BillingProfile profile = profiles.Create();
            profile.ItemName = name ?? Unique("Profile");
            // A regular profile starts at hour 0, and an extension at a random hour from 1 to
            // 29999, since Random.Next excludes its upper bound.
            profile.FromHour = extension ? random.Next(1, 30000) : 0;
            // ToHour is always above FromHour. With FromHour 100 it is drawn from 101 to 32766, so
            // the add page's to-greater-than-from rule holds.
            profile.ToHour = random.Next(profile.FromHour.Value + 1, 32767);
            profile.IsActive = true;
            profiles.Save(profile);
            return profile;
        }

        private static int NewDeviceType()
        {
            DeviceTypeEntity deviceTypes = new DeviceTypeEntity();
            DeviceType deviceType = deviceTypes.Create();
            // One unique text fills the name, short name and description, so each device type is
            // new.
            deviceType.DeviceTypeName = deviceType.DeviceTypeShortName = deviceType.Description = Unique("Scooter");
            deviceTypes.Save(deviceType);
            return deviceType.ID;
        }

        /// <summary>A device type with the given profiles priced at the rental site; returns the price entries.</summary>
        private static List<BillingProfileDetails> NewPrices(out int deviceTypeID, params BillingProfile[] profiles)
        {
            // Each call makes a fresh device type, so the price rows fetched below belong to this
            // call.
            int id = deviceTypeID = NewDeviceType();
            // The profile IDs go in as one comma-separated string, such as "12,13" for two
            // profiles.
            new BillingProfileDetailEntity().BillingProfileDetailInsertNDelete(id, Location, string.Join(",", profiles.Select(x => x.ID)));
            // Ordering by ID gives callers a stable index into the rows, and a fresh context reads
            // what the insert wrote.
            return new LANVOLIOEntities().BillingProfileDetails.Where(x => x.DeviceTypeID == id).OrderBy(x => x.ID).ToList();
        }

        [Fact]
        public void ListBillingProfileFiltersRegularOrExtensionSortsAndDeletes()
        {
            // Newest names help both profiles reach the first page once the list is sorted
            // descending.
            BillingProfile regular = NewProfile(name: Newest("Regular")), extension = NewProfile(true, Newest("Extension"));
            var c = SignedIn();
            // A single postback of the name-sort link gives the descending order that the header's
            // class confirms.
            SitePage p = c.PostBack(c.Get("ListBillingProfile.aspx"), "lnkSortItemName");
            Assert.True(p.Has("class=\"descending\""));
            // The default view lists regular profiles, so the extension stays hidden until the
            // status filter changes.
            Assert.True(p.Has(regular.ItemName) && !p.Has(extension.ItemName));

            // Status 2 switches the list to extension profiles, and the regular one drops out.
            p = c.Click(p, "btnSubmit", new Dictionary<string, string> { { "rdtBillingProfileStatus", "2" } });
            Assert.True(p.Has(extension.ItemName) && !p.Has(regular.ItemName));

            // The delete link is taken from the extension's row, so the postback deletes that
            // profile.
            p = c.PostBack(p, p.InRow(extension.ItemName, "lnkDelete"));
            Assert.True(p.Has("Record deleted successfully."));
            // Reading back by ID through a new entity object shows the row left the database, not
            // just the page.
            Assert.Null(new BillingProfileEntity().GetBillingProfileByID(extension.ID));
        }

        [Fact]
        public void AddBillingProfileSavesANewProfileAndEditsIt()
        {
            string name = Unique("Added");
            // FromHour is drawn from 1 to 29999 and ToHour above it, for example 500 and then 501
            // to 32766, so the form's range check passes.
            int from = random.Next(1, 30000), to = random.Next(from + 1, 32767);
            var c = SignedIn();
            SitePage p = c.Click(c.Get("AddBillingProfile.aspx"), "btnSubmit", new Dictionary<string, string>
                { { "txtItemName", name }, { "txtFromHours", from.ToString() }, { "txtToHours", to.ToString() } });
            Assert.True(p.Has("Record saved successfully."));
            // Single also shows the name was saved exactly once.
            BillingProfile saved = new LANVOLIOEntities().BillingProfiles.Single(x => x.ItemName == name);
            Assert.True(saved.FromHour == from && saved.ToHour == to && saved.IsActive);

            // Opening the page with ?id= loads the saved profile for editing, and the prefilled
            // name box shows that.
            p = c.Get("AddBillingProfile.aspx?id=" + saved.ID);
            Assert.Equal(name, p.Fields[p.Name("txtItemName")]);
            // Only the status is overridden, and status 2 saves the profile as inactive.
            c.Click(p, "btnSubmit", new Dictionary<string, string> { { "ddlBillingProfileActiveStatus", "2" } });
            Assert.False(new BillingProfileEntity().GetBillingProfileByID(saved.ID).IsActive);
        }

        [Theory]
        [InlineData("required", "Please enter item name.")]
        [InlineData("duplicate", "Item name already exists.")]
        [InlineData("range", "To hours should be greater than from hours.")]
        [InlineData("taken", "already has the hours")]
        public void AddBillingProfileRefusesAMistake(string mistake, string message)
        {
            // An extension profile gives the duplicate and taken cases an existing name and hour
            // range to collide with.
            BillingProfile existing = NewProfile(true);
            // The base form is valid: a unique name, from hour 1 and a to hour of at least 2. Each
            // case below changes only what its mistake needs.
            var fields = new Dictionary<string, string> { { "txtItemName", Unique("Refused") }, { "txtFromHours", "1" }, { "txtToHours", random.Next(2, 32767).ToString() } };
            if (mistake == "required") fields["txtItemName"] = "";
            if (mistake == "duplicate") fields["txtItemName"] = existing.ItemName;
            // A to hour of 1 equals the from hour of 1, so the to-greater-than-from rule fails.
            if (mistake == "range") fields["txtToHours"] = "1";
            // Posting the existing extension's exact hours again triggers the
            // already-has-the-hours message.
            if (mistake == "taken") { fields["txtFromHours"] = existing.FromHour.ToString(); fields["txtToHours"] = existing.ToHour.ToString(); }
            var c = SignedIn();
            SitePage p = c.Click(c.Get("AddBillingProfile.aspx"), "btnSubmit", fields);
            Assert.EndsWith("/AddBillingProfile.aspx", p.Url.AbsolutePath);
            // The expected message doubles as the failure text, so a failed run names what was
            // missing.
            Assert.True(p.Has(message), message);
        }

        [Fact]
        public void BillingProfileSequenceSavesTheNewOrder()
        {
            BillingProfile first = NewProfile(), second = NewProfile();
            var c = SignedIn();
            SitePage p = c.Get("BillingProfileSequence.aspx");
            Assert.True(p.Has(first.ItemName));
            // The hidden field carries the wanted order as comma-separated IDs, with second listed
            // before first.
            p = c.Click(p, "btnSaveBillingSequence", new Dictionary<string, string> { { "hfBillingProfileSequence", second.ID + "," + first.ID } });
            // The test takes the closeWindow(); script call in the response as the sign that the
            // order was saved.
            Assert.True(p.Has("closeWindow();"));
            var profiles = new BillingProfileEntity();
            // Sequence numbers follow list position from 1: second, listed first, gets 1 and first
            // gets 2.
            Assert.Equal(1, profiles.GetBillingProfileByID(second.ID).DisplaySequence);
            Assert.Equal(2, profiles.GetBillingProfileByID(first.ID).DisplaySequence);
        }

        [Fact]
        public void BillingProfileDetailConfigurationAssignsTheSearchedProfile()
        {
            BillingProfile profile = NewProfile();
            // A new device type has no prices yet, so after the save exactly one detail row exists
            // for it at Location.
            int deviceTypeID = NewDeviceType();
            var c = SignedIn();
            string url = "BillingProfileDetailConfiguration.aspx?dID=" + deviceTypeID + "&lID=" + Location;
            // An empty search box is refused with a message.
            SitePage p = c.Click(c.Get(url), "btnSearch", new Dictionary<string, string> { { "txtBillingProfile", "" } });
            Assert.True(p.Has("Please enter billing profile name."));

            p = c.Click(c.Get(url), "btnSearch", new Dictionary<string, string> { { "txtBillingProfile", profile.ItemName } });
            // Finds the row of the searched profile by its hidden ID field and keeps the name
            // prefix before $hdnBillingProfileID. For example, a field named
            // a$b$hdnBillingProfileID holding the profile's ID gives a$b.
            string hidden = Regex.Match(p.Html, "name=\"([^\"]*)\\$hdnBillingProfileID\"[^>]*value=\"" + profile.ID + "\"").Groups[1].Value;
            // That prefix plus $chkbillingProfile names the same row's checkbox, and posting "on"
            // ticks it the way a browser posts a checked box.
            p = c.Click(p, "btnSave", new Dictionary<string, string> { { hidden + "$chkbillingProfile", "on" } });
            Assert.True(p.Has("closeWindow();"));
            // Single fails if the save added no row, or more than one, for this device type and
            // location.
            BillingProfileDetails detail = new LANVOLIOEntities().BillingProfileDetails.Single(x => x.DeviceTypeID == deviceTypeID && x.LocationID == Location);
            Assert.Equal(profile.ID, detail.BillingProfileID);
        }

        [Fact]
        public void BillingProfileDetailSequenceSavesTheNewOrder()
        {
            // Two profiles priced for one new device type, where details[0] has the lower ID.
            List<BillingProfileDetails> details = NewPrices(out int deviceTypeID, NewProfile(), NewProfile());
            var c = SignedIn();
            SitePage p = c.Get("BillingProfileDetailSequence.aspx?dID=" + deviceTypeID + "&lID=" + Location);
            // Posting details[1] before details[0] reverses their order.
            p = c.Click(p, "btnSaveBillingSequence", new Dictionary<string, string> { { "hfBillingProfileSequence", details[1].ID + "," + details[0].ID } });
            Assert.True(p.Has("closeWindow();"));
            var entity = new BillingProfileDetailEntity();
            // Read in the original order, the sequences come back 2 then 1 because list position
            // sets each number.
            Assert.Equal(new int?[] { 2, 1 }, details.Select(x => entity.GetBillingProfileDetailByID(x.ID).DisplaySequence));
        }

        [Fact]
        public void ListBillingProfileByDeviceAndLocationListsFiltersAndDeletesPrices()
        {
            BillingProfile profile = NewProfile();
            // One profile gives exactly one price row, which Single confirms.
            BillingProfileDetails detail = NewPrices(out int deviceTypeID, profile).Single();
            var c = SignedIn();
            SitePage p = c.Get("ListBillingProfileByDeviceAndLocation.aspx?deviceTypeID=" + deviceTypeID + "&locationID=" + Location);
            // The heading names the location, and the new profile is listed.
            Assert.True(p.Has("at \"Main Rental Site\"") && p.Has(profile.ItemName));
            // The edit link carries the detail ID and a return address, with the & written as
            // &amp; in the page source.
            Assert.True(p.Has("AddBillingProfileByDeviceTypeandDestinationLocation.aspx?id=" + detail.ID + "&amp;returnURL="));
            // The rdViewEnable view hides the fresh price. Its result is checked but not kept, so
            // p stays the unfiltered page.
            Assert.False(c.Click(p, "btnSubmit", new Dictionary<string, string> { { "View", "rdViewEnable" } }).Has(profile.ItemName));

            // The delete is posted from the unfiltered page, where the profile's row is present.
            p = c.PostBack(p, p.InRow(profile.ItemName, "lnkDelete"));
            Assert.True(p.Has("Record deleted successfully."));
            Assert.Null(new BillingProfileDetailEntity().GetBillingProfileDetailByID(detail.ID));
        }

        [Fact]
        public void ListBillingProfileByDeviceAndLocationSavesThePriceDescription()
        {
            // A device type with no prices is enough, because the description is stored per device
            // type and location.
            int deviceTypeID = NewDeviceType();
            var c = SignedIn();
            SitePage p = c.Get("ListBillingProfileByDeviceAndLocation.aspx?deviceTypeID=" + deviceTypeID + "&locationID=" + Location);
            // Editing is opened first, and the save is posted from the page that comes back.
            p = c.ClickImage(p, "imgbtnEditRegularPriceDescription");
            p = c.ClickImage(p, "imgbtnSaveRegularPriceDescription", new Dictionary<string, string> { { "txtRegularPriceDescription", "Per day, fuel included" } });
            Assert.True(p.Has("Per day, fuel included"));
            // The stored description is looked up by the same device type and location pair the
            // page URL carries.
            Assert.Equal("Per day, fuel included", new BillingProfilePriceDescriptionEntity().GetBillingProfilePriceDesciptionByID(deviceTypeID, Location).RegularPriceDescription);
        }

        [Fact]
        public void ListBillingProfileByDeviceAndLocationSavesTheWeekdayTimes()
        {
            int deviceTypeID = NewDeviceType();
            var c = SignedIn();
            string url = "ListBillingProfileByDeviceAndLocation.aspx?deviceTypeID=" + deviceTypeID + "&locationID=" + Location;
            // Checkboxes are posted as "on". Only Monday is ticked with its start and end times,
            // plus a return time.
            SitePage p = c.Click(c.Get(url), "btnSaveConfigration", new Dictionary<string, string>
                { { "cbSameDayReservation", "on" }, { "chkMonday", "on" }, { "txtMondayStartTime", "08:00 AM" }, { "txtMondayEndTime", "11:00 AM" },
                  { "cbReturnTime", "on" }, { "txtReturnTime", "06:00 PM" } });
            Assert.True(p.Has("Configration Saved Successfully."));
            // Single shows one reservation row was stored, for the one ticked day.
            SameDayReservation monday = new SamedayReservationEntity().getAllReservationsByDeviceTypeAndLocationID(deviceTypeID, Location).Single();
            Assert.Equal(new[] { "Monday", "08:00 AM", "11:00 AM" }, new[] { monday.Day, monday.StartTime, monday.EndTime });
            Assert.Equal("06:00 PM", new EquipmentReturnTimeEntity().getAllReturnTimesByDeviceTypeID(deviceTypeID, Location).Time);
            // Reloading the page shows the saved Monday end time back in its box.
            p = c.Get(url);
            Assert.Equal("11:00 AM", p.Fields[p.Name("txtMondayEndTime")]);
        }

        [Fact]
        public void AddBillingProfileByDeviceTypeandDestinationLocationSavesThePrices()
        {
            BillingProfileDetails detail = NewPrices(out int deviceTypeID, NewProfile()).Single();
            var c = SignedIn();
            SitePage p = c.Get("AddBillingProfileByDeviceTypeandDestinationLocation.aspx?id=" + detail.ID);
            // Values go in as text: "45.50" must be read as the decimal 45.50, ddlEnabled 1 must
            // set IsEnable, and the ticked box must set the reservation portal flag.
            p = c.Click(p, "btnSubmit", new Dictionary<string, string> { { "txtDescription", "Four hours" }, { "txtRegularPrice", "45.50" },
                { "txtCompPrice", "30" }, { "txtRewardsPoint", "5" }, { "ddlEnabled", "1" }, { "chkCustomerReservationPortal", "on" } });
            Assert.True(p.Has("Record saved successfully.") && p.Has("Four hours"));
            BillingProfileDetails saved = new BillingProfileDetailEntity().GetBillingProfileDetailByID(detail.ID);
            // Each posted value is checked on the stored row, read through a new entity object.
            Assert.True(saved.RegularPrice == 45.50m && saved.CompPrice == 30m && saved.RewardPoint == 5m && saved.IsEnable && saved.IsDispalyOnReservationPortal);
        }

        [Theory]
        [InlineData("txtRegularPrice", "abc", "Please enter a valid regular price.")]
        [InlineData("ddlBillingProfiletype", "2", "From hour should be greater than 0 for Extension profile type.")]
        public void AddBillingProfileByDeviceTypeandDestinationLocationRefusesAMistake(string field, string value, string message)
        {
            // The profile behind this price is regular, so its FromHour is 0.
            BillingProfileDetails detail = NewPrices(out int deviceTypeID, NewProfile()).Single();
            var c = SignedIn();
            // A valid base form, where each case overwrites one field with its mistake.
            var fields = new Dictionary<string, string> { { "txtDescription", "x" }, { "txtRegularPrice", "1" }, { "txtCompPrice", "1" }, { "txtRewardsPoint", "1" } };
            fields[field] = value;
            SitePage p = c.Click(c.Get("AddBillingProfileByDeviceTypeandDestinationLocation.aspx?id=" + detail.ID), "btnSubmit", fields);
            Assert.True(p.Has(message), message);
            // RegularPrice still reads 0, which shows the refused post stored no price.
            Assert.Equal(0m, new BillingProfileDetailEntity().GetBillingProfileDetailByID(detail.ID).RegularPrice);
        }

        private static Promotion NewPromotion(string name)
        {
            PromotionEntity promotions = new PromotionEntity();
            Promotion promotion = promotions.Create();
            promotion.PromotionName = name;
            // A unique code lets any number of these promotions coexist.
            promotion.PromotionCode = Unique("CODE");
            promotion.PromotionFigure = 10;
            promotion.Enable = true;
            promotions.Save(promotion);
            return promotion;
        }

        [Fact]
        public void ListPromotionsSortsAndDeletes()
        {
            // The Newest name helps the promotion onto the first page once the list is sorted by
            // name.
            Promotion promotion = NewPromotion(Newest("Promo"));
            var c = SignedIn();
            SitePage p = c.PostBack(c.Get("ListPromotions.aspx"), "lnkSortName");
            // The row is matched by the promotion's unique code, and its edit link by its ID.
            Assert.True(p.Has(promotion.PromotionCode) && p.Has("AddPromotion.aspx?id=" + promotion.ID));
            p = c.PostBack(p, p.InRow(promotion.PromotionCode, "lnkDelete"));
            Assert.True(p.Has("Record deleted successfully."));
            Assert.Null(new PromotionEntity().GetByPromotionID(promotion.ID));
        }

        [Fact]
        public void AddPromotionSavesAPromotionForADestination()
        {
            string code = Unique("SUMMER");
            var c = SignedIn();
            // The lambda posts a filled add form that varies only the code and expiration date, so
            // the two saves below differ only there.
            Func<string, string, SitePage> save = (promotionCode, expiration) => c.Click(c.Get("AddPromotion.aspx"), "btnSubmit", new Dictionary<string, string> { { "txtName", "Summer" }, { "txtCode", promotionCode },
                { "txtDescription", "Summer deal" }, { "PromotionType", "rdDollarAmount" }, { "txtDollarAmount", "15" },
                { "ddlDestination", Location.ToString() }, { "txtActivationDate", "06/01/2030" }, { "txtExpirationDate", expiration } });
            SitePage p = save(code, "06/01/2030");
            Assert.True(p.Has("Record saved successfully."));
            Promotion saved = new LANVOLIOEntities().Promotions.Single(x => x.PromotionCode == code);
            // Choosing rdDollarAmount saves PromotionType as true, the dollar amount as the figure
            // and the destination as LocationID.
            Assert.True(saved.PromotionType && saved.PromotionFigure == 15 && saved.Enable && saved.LocationID == Location);
            // Expiring on the activation day, June 1, is stored as 23:59:59 that day.
            Assert.Equal(new DateTime(2030, 6, 1, 23, 59, 59), saved.ExpirationDate);

            // a later expiration date lasts to the end of its day as well
            string later = Unique("SUMMER");
            // "06/30/2030" can only be read month first, which confirms the date format the form
            // uses.
            save(later, "06/30/2030");
            Assert.Equal(new DateTime(2030, 6, 30, 23, 59, 59), new LANVOLIOEntities().Promotions.Single(x => x.PromotionCode == later).ExpirationDate);
        }

        [Fact]
        public void AddPromotionRefusesADollarAmountItCannotReadInTheBrowser()
        {
            string code = Unique("AUTUMN");
            // The dollar-amount checks run in page script, so this test drives a real browser,
            // which the using block disposes.
            using (var driver = Browser.SignedIn())
            {
                driver.Navigate().GoToUrl(new Uri(SiteClient.Root, "AddPromotion.aspx"));
                // Controls in the content placeholder carry client IDs with the ctl00_cphContent_
                // prefix, so txtName becomes ctl00_cphContent_txtName.
                Func<string, IWebElement> field = id => driver.FindElement(By.Id("ctl00_cphContent_" + id));
                foreach (var f in new Dictionary<string, string> { { "txtName", "Autumn" }, { "txtCode", code }, { "txtDescription", "x" },
                    { "txtActivationDate", "10/01/2030" }, { "txtExpirationDate", "10/31/2030" }, { "txtDollarAmount", "12.50" } })
                {
                    field(f.Key).SendKeys(f.Value);
                }
                // The dollar type is chosen with 12.50 already typed, which is not a whole number
                // of dollars.
                field("rdDollarAmount").Click();
                field("btnSubmit").Click();
                // The validator's message is found by its data-validator attribute ending in
                // regDollarAmount.
                Assert.Equal("Please enter the dollar amount in whole dollars.", driver.FindElement(By.CssSelector("[data-validator$='regDollarAmount']")).Text);
                // Emptying the box trips the required check instead.
                field("txtDollarAmount").Clear();
                field("btnSubmit").Click();
                Assert.Equal("Please enter dollar amount.", driver.FindElement(By.CssSelector("[data-validator$='reqDollarAmount']")).Text);
                // After both refusals the browser is still on the add page.
                Assert.EndsWith("/AddPromotion.aspx", driver.Url);
                // a percentage saves whatever the dollar box holds
                field("txtDollarAmount").SendKeys("7.25");
                // Switching to percentage leaves 7.25 in the dollar box, and option 25 is then
                // picked.
                field("rdPercentage").Click();
                field("ddlPercentage").FindElement(By.CssSelector("option[value='25']")).Click();
                field("btnSubmit").Click();
                // Waiting for the list page makes sure the save finished before the database is
                // read.
                driver.Wait(d => d.Url.Contains("ListPromotions.aspx"));
            }
            Promotion saved = new LANVOLIOEntities().Promotions.Single(x => x.PromotionCode == code);
            // PromotionType false marks a percentage, and the figure is the chosen 25, not the
            // 7.25 typed into the dollar box.
            Assert.True(!saved.PromotionType && saved.PromotionFigure == 25);
        }

        [Theory]
        [InlineData("txtName", "Please enter promotion name.")]
        [InlineData("txtCode", "Promotion code already exists.")]
        public void AddPromotionRefusesAMistake(string field, string message)
        {
            var fields = new Dictionary<string, string> { { "txtName", "Winter" }, { "txtCode", Unique("WINTER") }, { "txtDescription", "x" },
                { "txtActivationDate", "01/01/2030" }, { "txtExpirationDate", "01/31/2030" } };
            // The code case gets an existing promotion's code, and the name case gets an empty
            // name.
            fields[field] = field == "txtCode" ? NewPromotion(Unique("Taken")).PromotionCode : "";
            var c = SignedIn();
            SitePage p = c.Click(c.Get("AddPromotion.aspx"), "btnSubmit", fields);
            Assert.True(p.Has(message), message);
            // The code is read after the overwrite, so the taken case checks the existing
            // promotion's code.
            string code = fields["txtCode"];
            // The existing promotion's name starts with "Taken", so a Winter row with this code
            // could only come from the refused post.
            Assert.False(new LANVOLIOEntities().Promotions.Any(x => x.PromotionCode == code && x.PromotionName == "Winter"));
        }
    }
}
