/*
 * Drives the site's destination and pick-up admin pages through SiteClient, then checks the
 * results in the database through the BAL entity classes. Each test signs in as a fresh user and
 * makes its rows with unique names before it loads a page, so those rows are already on the page
 * when it renders. Get loads a page, PostBack fires a control's postback (a sort link, a row's
 * delete link or a dropdown), and Click submits a button with only the form fields the test
 * overrides. Locations made here go into locationIDs, and Dispose marks them deleted once the test
 * ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using Xunit;
using static LANVOLIO.Tests.Helpers;

namespace LANVOLIO.Tests
{
    /// <summary>
    /// Destinations, location categories, restrictions, device sequences, pick-up locations and pick-up
    /// instructions through the running site, signed in as a super admin the test makes, on rows the
    /// tests make ("zzzz" names come first when a list is sorted descending).
    /// </summary>
    public class LocationsTests : MonoWebConfig, IDisposable
    {
        /// <summary>The locations a test made, marked deleted after it so that lists and view states don't grow.</summary>
        private readonly List<int> locationIDs = new List<int>();

        /// <summary>
        /// xUnit builds a new instance for each test and disposes it afterwards, so this only sees
        /// that test's locations. A location the test already deleted comes back null from
        /// GetByLocationID, and the Where drops it before Save is reached.
        /// </summary>
        public void Dispose()
        {
            LocationEntity locations = new LocationEntity();
            foreach (Location location in locationIDs.Select(locations.GetByLocationID).Where(x => x != null))
            {
                location.IsDeleted = true;
                locations.Save(location);
            }
        }

        /// <summary>
        /// Rental is the default type. The ID is read after Save, and that ID is what Dispose later
        /// looks up.
        /// </summary>
        private Location NewLocation(string name, int typeID = LocationType.Rental)
        {
            LocationEntity locations = new LocationEntity();
            Location location = locations.Create();
            location.LocationName = name;
            location.LocationTypeID = typeID;
            locations.Save(location);
            locationIDs.Add(location.ID);
            return location;
        }

        /// <summary>
        /// One unique string serves as name, short name and description, so a page row can be found
        /// by DeviceTypeName.
        /// </summary>
        private static DeviceType NewDeviceType()
        {
            DeviceTypeEntity deviceTypes = new DeviceTypeEntity();
            DeviceType deviceType = deviceTypes.Create();
            deviceType.DeviceTypeName = deviceType.DeviceTypeShortName = deviceType.Description = Unique("Dev");
            deviceTypes.Save(deviceType);
            return deviceType;
        }

        /// <summary>Offers the device type at the location, last in its device sequence.</summary>
        private static LocationRestriction Offer(Location location, DeviceType deviceType, int sequence)
        {
            // A "device" restriction row ties the device type to the location. The caller's
            // sequence sets its place in the location's device order, and the reorder test starts
            // from 1 and 2.
            var restriction = new LocationRestriction { LocationID = location.ID, RestrictedFor = deviceType.ID, RestrictedType = "device", DisplaySequence = sequence };
            new LocationRestrictionEntity().Save(restriction);
            return restriction;
        }

        /// <summary>
        /// Writes the same parent-to-rental-site row that LocationConfigurations.aspx saves, so the
        /// site is listed under the parent without going through that page.
        /// </summary>
        private static void Configure(Location parent, Location rentalSite)
        {
            LocationConfigurationEntity configurations = new LocationConfigurationEntity();
            LocationConfiguration configuration = configurations.Create();
            configuration.ParentLocationID = parent.ID;
            configuration.RentalSiteLocationID = rentalSite.ID;
            configurations.Save(configuration);
        }

        /// <summary>
        /// Pick-up locations are not added to locationIDs, so Dispose leaves them as they are.
        /// </summary>
        private static CustomerPickupLocation NewPickupLocation(string name)
        {
            CustomerPickupLocationEntity pickupLocations = new CustomerPickupLocationEntity();
            CustomerPickupLocation pickupLocation = pickupLocations.Create();
            pickupLocation.CustomerPickupLocationName = name;
            pickupLocations.Save(pickupLocation);
            return pickupLocation;
        }

        /// <summary>
        /// A form that saves cleanly, and each theory row breaks one field of it. The phone is
        /// split into area code, prefix and line fields, which the site stores joined as
        /// "(555)123-4567". ddlState "1" is stored as StateID 1, and the checked chkProvidedBy goes
        /// with the txtProvidedBy text.
        /// </summary>
        private static Dictionary<string, string> LocationForm(string name) => new Dictionary<string, string>
        {
            { "txtLocationName", name }, { "txtAddress1", "1 Main St" }, { "txtCity", "Springfield" }, { "ddlState", "1" }, { "txtZip", "12345" },
            { "txtAreaCode", "555" }, { "txtPhone1", "123" }, { "txtPhone2", "4567" }, { "txtTaxRate", "7.25" }, { "txtDeliveryFee", "15" },
            { "ddlLocationType", "1" }, { "txtContactName", "Pat" }, { "txtContactPersonEmail", "pat@example.com" },
            { "chkProvidedBy", "on" }, { "txtProvidedBy", "Provided by us" }
        };

        [Fact]
        public void DestinationsAreSortedAndOneIsDeleted()
        {
            SiteClient c = SignedIn();
            Location location = NewLocation(Unique("zzzz Loc "));
            // Sorting the list puts the new "zzzz" row on the first page. Its links come back
            // HTML-encoded, hence "&amp;" between the query values.
            SitePage p = c.PostBack(c.Get("ListLocation.aspx"), "lnkSortLocation");
            Assert.True(p.Has("ListReceiptTemplate.aspx?locationID=" + location.ID) && p.Has("ManageDeviceSequence.aspx?locationid=" + location.ID + "&amp;"));
            // InRow gives the name of the row's lnkDelete control, and that name is the postback
            // target.
            p = c.PostBack(p, p.InRow(location.LocationName, "lnkDelete"));
            Assert.True(p.Has("Record deleted successfully."));
            // A destination deleted from the list is no longer returned by GetByLocationID.
            Assert.Null(new LocationEntity().GetByLocationID(location.ID));

            // a destination that a user's parent location names stays
            Location used = NewLocation(Unique("zzzz Used "));
            // The new user's ParentLocationID points at this location, and that reference is what
            // blocks the delete.
            NewUser(set: user => user.ParentLocationID = used.ID);
            // The list is loaded again so the newly made location is in the grid.
            p = c.PostBack(c.Get("ListLocation.aspx"), "lnkSortLocation");
            p = c.PostBack(p, p.InRow(used.LocationName, "lnkDelete"));
            Assert.True(p.Has("reference in User record"));
            // The row survives the refused delete, and Dispose marks it deleted afterwards.
            Assert.NotNull(new LocationEntity().GetByLocationID(used.ID));
        }

        [Fact]
        public void DestinationIsAddedAndEdited()
        {
            SiteClient c = SignedIn();
            string name = Unique("Loc ");
            // The page saves with no id in the query, so this run adds a new destination.
            SitePage p = c.Click(c.Get("AddLocation.aspx"), "btnSubmit", LocationForm(name));
            Assert.True(p.Has("Record saved successfully."));
            // The unique name matches exactly one row. The row was made by the page rather than
            // NewLocation, so it is tracked here for cleanup.
            Location location = new LocationEntity().GetAllLocation().Where(x => x.LocationName == name).Single();
            locationIDs.Add(location.ID);
            // The decimals are compared as decimals, so 7.25m has to match the stored TaxRate
            // exactly, not a double.
            Assert.Equal(new object[] { "(555)123-4567", 7.25m, 15m, "Provided by us", "pat@example.com", 1 },
                new object[] { location.Phone, location.TaxRate, location.DeliveryFee, location.ProvidedBy, location.ContactEmail, location.StateID });

            // With id in the query the page edits that row. Only the city and the checkbox change,
            // and the null sends chkProvidedBy unchecked, after which ProvidedBy is expected to be
            // null.
            p = c.Click(c.Get("AddLocation.aspx?id=" + location.ID), "btnSubmit", new Dictionary<string, string> { { "txtCity", "Shelbyville" }, { "chkProvidedBy", null } });
            Assert.True(p.Has("Record saved successfully."));
            location = new LocationEntity().GetByLocationID(location.ID);
            Assert.Equal("Shelbyville", location.City);
            Assert.Null(location.ProvidedBy);
        }

        /// <summary>
        /// "Main Rental Site" counts as taken because a destination of that name is already in the
        /// database. "7,5" fails the number format before the range is checked, while "150" passes
        /// the format and fails the 0 to 100 range.
        /// </summary>
        [Theory]
        [InlineData("txtLocationName", "", "Please enter destination name.")]
        [InlineData("txtLocationName", "Main Rental Site", "Destination name already exists.")]
        [InlineData("txtTaxRate", "7,5", "Please enter a valid tax rate.")]
        [InlineData("txtTaxRate", "150", "Tax rate must be between 0 and 100.")]
        [InlineData("txtEmailAddress", "pat@", "Please enter a valid email address.")]
        [InlineData("ddlLocationType", "0", "Please select destination type.")]
        public void DestinationFieldMistakeIsShown(string field, string value, string message)
        {
            SiteClient c = SignedIn();
            var form = LocationForm(Unique("Loc "));
            form[field] = value;
            SitePage p = c.Click(c.Get("AddLocation.aspx"), "btnSubmit", form);
            // A failed validation keeps the browser on the add page, where a successful save would
            // show its message. The message is matched inside the validator callout's markup.
            Assert.EndsWith("/AddLocation.aspx", p.Url.AbsolutePath);
            Assert.True(p.Has("validator-callout\">" + message));
        }

        [Fact]
        public void RentalSiteIsAssignedToAParentWithItsBonusDaySwitches()
        {
            // A parent-type location and a rental site are made for this test.
            SiteClient c = SignedIn();
            Location parent = NewLocation(Unique("Parent "), LocationType.ParentLocation), site = NewLocation(Unique("Site "));
            SitePage p = c.Get("LocationConfigurations.aspx");
            // Changing ddlParentLocation posts back with no event argument and loads that parent's
            // settings.
            p = c.PostBack(p, "ddlParentLocation", "", new Dictionary<string, string> { { "ddlParentLocation", parent.ID.ToString() } });
            // btnSelectSite adds the rental site to the parent's grid.
            p = c.Click(p, "btnSelectSite", new Dictionary<string, string> { { "ddlRentalLocation", site.ID.ToString() } });
            // chkGenerate sets the parent's bonus-day switch, and the row's checkbox sets the
            // site's own.
            p = c.Click(p, "btnSave", new Dictionary<string, string> { { "chkGenerate", "on" }, { p.InRow(site.LocationName, "chkIsGenerateAcceptBonusDay"), "on" } });
            Assert.True(p.Has("Your changes have been saved."));
            Assert.Equal(site.ID, new LocationConfigurationEntity().GetLocationCongurationByParentID(parent.ID).Single().RentalSiteLocationID);
            // Both switches have to be saved, the parent's and the site's.
            Assert.True(new LocationEntity().GetByLocationID(parent.ID).IsGenerateAcceptBonusDay && new LocationEntity().GetByLocationID(site.ID).IsGenerateAcceptBonusDay);
        }

        [Fact]
        public void LocationCategoryIsAddedAndEdited()
        {
            SiteClient c = SignedIn();
            string name = Unique("Cat ");
            SitePage p = c.Click(c.Get("AddLocationCategory.aspx"), "btnSubmit", new Dictionary<string, string> { { "txtLocationCategory", name }, { "txtDescription", "d" } });
            // A successful save redirects to the category list instead of showing a message.
            Assert.EndsWith("/ListLocationCategory.aspx", p.Url.AbsolutePath);
            int id = new LocationCategoryEntity().GetAllLocationCategory().Where(x => x.CategoryName == name).Single().ID;
            // Only the description is sent as a change. The name stays the same, which the
            // duplicate-name check has to allow for the row being edited.
            c.Click(c.Get("AddLocationCategory.aspx?id=" + id), "btnSubmit", new Dictionary<string, string> { { "txtDescription", "edited" } });
            Assert.Equal("edited", new LocationCategoryEntity().GetLocationCategoryByID(id).Description);
        }

        [Theory]
        [InlineData("", "Please enter category name.")]
        [InlineData("taken", "Category name already exists.")]
        public void LocationCategoryFieldMistakeIsShown(string name, string message)
        {
            SiteClient c = SignedIn();
            // For "taken", the test first adds a category under a fresh unique name and rebinds
            // name to it, so the second submit repeats an existing name.
            if (name == "taken")
            {
                c.Click(c.Get("AddLocationCategory.aspx"), "btnSubmit", new Dictionary<string, string> { { "txtLocationCategory", name = Unique("Cat ") } });
            }
            SitePage p = c.Click(c.Get("AddLocationCategory.aspx"), "btnSubmit", new Dictionary<string, string> { { "txtLocationCategory", name } });
            Assert.True(p.Has("validator-callout\">" + message));
        }

        [Fact]
        public void LocationCategoriesAreSortedAndOneIsDeleted()
        {
            SiteClient c = SignedIn();
            LocationCategoryEntity categories = new LocationCategoryEntity();
            LocationCategory category = categories.Create();
            category.CategoryName = Unique("zzzz Cat ");
            categories.Save(category);
            // Sorting puts the "zzzz" category on the first page, where InRow can find its delete
            // link.
            SitePage p = c.PostBack(c.Get("ListLocationCategory.aspx"), "lnkSortName");
            p = c.PostBack(p, p.InRow(category.CategoryName, "lnkDelete"));
            Assert.True(p.Has("Record deleted successfully."));
            Assert.Null(new LocationCategoryEntity().GetLocationCategoryByID(category.ID));
        }

        [Fact]
        public void DeviceTypeIsRestrictedToARentalSiteAndLifted()
        {
            SiteClient c = SignedIn();
            DeviceType deviceType = NewDeviceType();
            Location site = NewLocation(Unique("Site "));
            // One URL serves both the add and the lift, because the restriction page reads its
            // subject from restrictedType and restrictedFor.
            string url = "ManageLocationRestriction.aspx?restrictedType=device&restrictedFor=" + deviceType.ID;
            // hfAddedLocation carries the location IDs the restriction should cover, here just the
            // one site.
            SitePage p = c.Click(c.Get(url), "btnSave", new Dictionary<string, string> { { "hfAddedLocation", site.ID.ToString() } });
            Assert.True(p.Has("Your changes have been saved."));
            // GetCancellationPermissionByLocationAndDeviceId is how the test reads back the
            // restriction row for that site and device type.
            Assert.NotNull(new LocationRestrictionEntity().GetCancellationPermissionByLocationAndDeviceId(site.ID, deviceType.ID));

            // Saving with an empty hfAddedLocation removes the site's restriction.
            p = c.Click(c.Get(url), "btnSave", new Dictionary<string, string> { { "hfAddedLocation", "" } });
            Assert.Null(new LocationRestrictionEntity().GetCancellationPermissionByLocationAndDeviceId(site.ID, deviceType.ID));

            // a site admin saves it too
            SiteClient admin = SignedIn(NewUser(LANVOLIO.Utility.UserAccessType.ADMIN));
            // The same save also succeeds for a user at the ADMIN access level, not only for the
            // super admin.
            Assert.True(admin.Click(admin.Get(url), "btnSave", new Dictionary<string, string> { { "hfAddedLocation", site.ID.ToString() } }).Has("Your changes have been saved."));
            Assert.NotNull(new LocationRestrictionEntity().GetCancellationPermissionByLocationAndDeviceId(site.ID, deviceType.ID));
        }

        [Fact]
        public void AccessoryTypeIsRestrictedToARentalSiteFromItsList()
        {
            SiteClient c = SignedIn();
            AccessoryTypeEntity accessoryTypes = new AccessoryTypeEntity();
            AccessoryType accessoryType = accessoryTypes.Create();
            accessoryType.AccessoryTypeName = Unique("0Acc"); // first by name
            accessoryTypes.Save(accessoryType);
            Location site = NewLocation(Unique("Site "));
            // returnURL names the page to go back to after the save.
            string link = "ManageLocationRestriction.aspx?restrictedType=accessory&restrictedFor=" + accessoryType.ID + "&returnURL=ListAccessoryType.aspx";
            // The accessory list renders this exact link, HTML-encoded.
            Assert.True(c.Get("ListAccessoryType.aspx").Has(link.Replace("&", "&amp;")));
            SitePage p = c.Click(c.Get(link), "btnSave", new Dictionary<string, string> { { "hfAddedLocation", site.ID.ToString() } });
            // After the save, the page's script redirects to returnURL, and the quotes come back
            // encoded as &#39;.
            Assert.True(p.Has("Your changes have been saved.") && p.Has("RedirectURL(&#39;ListAccessoryType.aspx&#39;)"));
            // The check reads LocationRestrictions directly for a row with type "accessory", the
            // accessory type's ID and the site.
            Assert.True(new LANVOLIOEntities().LocationRestrictions.Any(x => x.RestrictedType == "accessory" && x.RestrictedFor == accessoryType.ID && x.LocationID == site.ID));
        }

        [Fact]
        public void DeviceSequenceOfARentalSiteIsReordered()
        {
            SiteClient c = SignedIn();
            Location site = NewLocation(Unique("Site "));
            // The site offers two device types, in sequence 1 then 2.
            LocationRestriction first = Offer(site, NewDeviceType(), 1), second = Offer(site, NewDeviceType(), 2);
            SitePage p = c.Get("ManageDeviceSequence.aspx?locationid=" + site.ID + "&locationname=" + Uri.EscapeDataString(site.LocationName));
            // hfDeviceSequence holds the restriction IDs, separated by commas, in the new order.
            p = c.Click(p, "btnSaveDeviceSequence", new Dictionary<string, string> { { "hfDeviceSequence", second.ID + "," + first.ID } });
            Assert.True(p.Has("Record saved successfully."));
            // After saving, GetAllDeviceBasedOnLocationId returns the restrictions in the order
            // submitted, second first.
            Assert.Equal(new[] { second.ID, first.ID }, new LocationRestrictionEntity().GetAllDeviceBasedOnLocationId(site.ID).Select(x => x.LocationRestriction.ID));
        }

        [Fact]
        public void PickupLocationsAreSortedAndOneIsDeleted()
        {
            SiteClient c = SignedIn();
            CustomerPickupLocation pickupLocation = NewPickupLocation(Unique("zzzz Pick "));
            SitePage p = c.PostBack(c.Get("ListCustomerPickupLocation.aspx"), "lnkSortName");
            p = c.PostBack(p, p.InRow(pickupLocation.CustomerPickupLocationName, "lnkDelete"));
            Assert.True(p.Has("Record deleted successfully."));
            // Deleting a pick-up location flags it IsDeleted, so it can still be read by ID.
            Assert.True(new CustomerPickupLocationEntity().GetCustomerPickupLocationByID(pickupLocation.ID).IsDeleted);
        }

        [Fact]
        public void PickupLocationIsAddedAndADuplicateNameRefused()
        {
            SiteClient c = SignedIn();
            // The same form is posted twice. The first post adds the row and the second hits the
            // duplicate-name check.
            var form = new Dictionary<string, string> { { "txtPickupLocationName", Unique("Pick ") }, { "txtDescription", "Front desk" }, { "chkShippingAddress", "on" } };
            SitePage p = c.Click(c.Get("AddCustomerPickupLocation.aspx"), "btnSubmit", form);
            // A successful add goes straight on to the pick-up location configuration page.
            Assert.EndsWith("/CustomerPickupLocationConfigure.aspx", p.Url.AbsolutePath);
            Assert.True(new CustomerPickupLocationEntity().GetAllCustomerPickupLocation().Where(x => x.CustomerPickupLocationName == form["txtPickupLocationName"]).Single().IsShippingAddress);

            p = c.Click(c.Get("AddCustomerPickupLocation.aspx"), "btnSubmit", form);
            Assert.True(p.Has("validator-callout\">Pick-up location name already exists."));
        }

        [Fact]
        public void PickupLocationIsShownAtADestinationInTheBackOffice()
        {
            SiteClient c = SignedIn();
            // Configure places the site under the parent, so choosing the parent lists the site on
            // the page.
            Location parent = NewLocation(Unique("Parent "), LocationType.ParentLocation), site = NewLocation(Unique("Site "));
            Configure(parent, site);
            CustomerPickupLocation pickupLocation = NewPickupLocation(Unique("Pick "));
            SitePage p = c.Get("CustomerPickupLocationConfigure.aspx");
            // The pick-up location is chosen first, and then the parent, whose postback fills the
            // grid of rental sites.
            p = c.PostBack(p, "ddlCustomerPickupLocation", "", new Dictionary<string, string> { { "ddlCustomerPickupLocation", pickupLocation.ID.ToString() } });
            p = c.PostBack(p, "ddlParentLocation", "", new Dictionary<string, string> { { "ddlParentLocation", parent.ID.ToString() } });
            // Checking cbIsMMSDisplay in the site's row shows the pick-up location at that
            // destination.
            p = c.Click(p, "btnSave", new Dictionary<string, string> { { p.InRow(site.LocationName, "cbIsMMSDisplay"), "on" } });
            Assert.True(p.Has("Your changes have been saved."));
            // Only one pick-up location is expected for the new site: the one just configured.
            Assert.Equal(pickupLocation.ID, new CustomerPickupLocationEntity().GetCustomerPickupLocationByDestination(site.ID, 0, true).Single().ID);
        }

        [Fact]
        public void DeviceTypeIsMappedToAPickupLocationOfADestination()
        {
            SiteClient c = SignedIn();
            Location site = NewLocation(Unique("Site "));
            DeviceType deviceType = NewDeviceType();
            // The device type is offered at the site first, and the page's grid is expected to
            // hold a row for it under its name.
            Offer(site, deviceType, 1);
            CustomerPickupLocation pickupLocation = NewPickupLocation(Unique("Pick "));
            SitePage p = c.Get("CustomerPickupInstructionDeviceConfiguration.aspx?DestinationLocationID=" + site.ID + "&CustomerPickupLocationID=" + pickupLocation.ID);
            p = c.Click(p, "btnSave", new Dictionary<string, string> { { p.InRow(deviceType.DeviceTypeName, "cbIsMapped"), "on" } });
            Assert.True(p.Has("Your changes have been saved."));
            // A filled PickupLocationConfigurationID on the site's only row shows that the mapping
            // was saved.
            Assert.NotNull(new PickupLocationConfigurationEntity().GetDestinationPickupConfigurationData(site.ID, (int)pickupLocation.ID).Single().PickupLocationConfigurationID);
        }

        [Fact]
        public void PickupInstructionIsSavedAndAnEmptyOneRefused()
        {
            SiteClient c = SignedIn();
            Location site = NewLocation(Unique("Site "));
            DeviceType deviceType = NewDeviceType();
            CustomerPickupLocation pickupLocation = NewPickupLocation(Unique("Pick "));
            string url = "AddPickupInstruction.aspx?id=" + deviceType.ID + "&DestinationID=" + site.ID + "&CustomerPickupLocationID=" + pickupLocation.ID;
            // Saving with no instruction text stays on the page with the required message.
            SitePage p = c.Click(c.Get(url), "btnSave");
            Assert.True(p.Has("Device pickup instruction is required!"));

            // The second save posts back from the page the refusal returned.
            p = c.Click(p, "btnSave", new Dictionary<string, string> { { "taItemPickupInstruction", "<p>Ask at the <b>front desk</b>.</p>" } });
            Assert.True(p.Has("Record saved successfully."));
            // The HTML is expected back exactly as it was submitted.
            Assert.Equal("<p>Ask at the <b>front desk</b>.</p>", new PickupInstructionEntity()
                .GetPickupInstructionByLocationandDeviceTypeIdPickupLocationID(site.ID, deviceType.ID, (int)pickupLocation.ID).PickupInstructionContent);
        }

        [Fact]
        public void PickupInstructionsAreSortedAndOneIsDeleted()
        {
            SiteClient c = SignedIn();
            // The list's delete link is found by the instruction's location name, so the site gets
            // the "zzzz" name.
            Location site = NewLocation(Unique("zzzz Site "));
            PickupInstructionEntity instructions = new PickupInstructionEntity();
            PickupInstruction instruction = instructions.Create();
            instruction.LocationID = site.ID;
            instruction.DeviceTypeID = NewDeviceType().ID;
            instruction.PickupInstructionContent = "Front desk";
            instruction.IsDeleted = false;
            instructions.Save(instruction);
            SitePage p = c.PostBack(c.Get("ListPickupInstruction.aspx"), "lnkSortName");
            p = c.PostBack(p, p.InRow(site.LocationName, "lnkDelete"));
            Assert.True(p.Has("Record deleted successfully."));
            // A deleted instruction is no longer returned by GetByPickupInstructionID.
            Assert.Null(new PickupInstructionEntity().GetByPickupInstructionID(instruction.ID));
        }
    }
}
