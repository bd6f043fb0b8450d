using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.Utility;
using Xunit;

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

        public void Dispose()
        {
            LocationEntity locations = new LocationEntity();
            foreach (Location location in locationIDs.Select(locations.GetByLocationID).Where(x => x != null))
            {
                location.IsDeleted = true;
                locations.Save(location);
            }
        }

        private static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>A client signed in as a new super admin whose first sign-in is done.</summary>
        private static SiteClient SignIn()
        {
            UsersEntity users = new UsersEntity();
            User user = users.Create();
            user.FirstName = "Loc";
            user.LastName = "Tester";
            user.EmailAddress = Unique("loc") + "@lanvolio.local";
            user.Password = Cryptography.EncryptStringAES("Pass@123", "LanvolioSharedSecret");
            user.UserAccessLevelID = 1;
            user.ParentLocationID = 1;
            users.Save(user);
            var client = new SiteClient();
            client.SignIn(user.EmailAddress, "Pass@123");
            return client;
        }

        /// <summary>The full name of the control (field or link) with that ID in the first list row after the text.</summary>
        private static string InRow(SitePage p, string text, string id)
        {
            return Regex.Match(p.Html.Substring(p.Html.IndexOf(text)), @"(?:name=""|__doPostBack\(&#39;)([^""&]*\$" + id + ")").Groups[1].Value;
        }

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
            var restriction = new LocationRestriction { LocationID = location.ID, RestrictedFor = deviceType.ID, RestrictedType = "device", DisplaySequence = sequence };
            new LocationRestrictionEntity().Save(restriction);
            return restriction;
        }

        private static void Configure(Location parent, Location rentalSite)
        {
            LocationConfigurationEntity configurations = new LocationConfigurationEntity();
            LocationConfiguration configuration = configurations.Create();
            configuration.ParentLocationID = parent.ID;
            configuration.RentalSiteLocationID = rentalSite.ID;
            configurations.Save(configuration);
        }

        private static CustomerPickupLocation NewPickupLocation(string name)
        {
            CustomerPickupLocationEntity pickupLocations = new CustomerPickupLocationEntity();
            CustomerPickupLocation pickupLocation = pickupLocations.Create();
            pickupLocation.CustomerPickupLocationName = name;
            pickupLocations.Save(pickupLocation);
            return pickupLocation;
        }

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
            SiteClient c = SignIn();
            Location location = NewLocation(Unique("zzzz Loc "));
            SitePage p = c.PostBack(c.Get("ListLocation.aspx"), "lnkSortLocation");
            Assert.True(p.Has("ListReceiptTemplate.aspx?locationID=" + location.ID) && p.Has("ManageDeviceSequence.aspx?locationid=" + location.ID + "&amp;"));
            p = c.PostBack(p, InRow(p, location.LocationName, "lnkDelete"));
            Assert.True(p.Has("Record deleted successfully."));
            Assert.Null(new LocationEntity().GetByLocationID(location.ID));
        }

        [Fact]
        public void DestinationIsAddedAndEdited()
        {
            SiteClient c = SignIn();
            string name = Unique("Loc ");
            SitePage p = c.Click(c.Get("AddLocation.aspx"), "btnSubmit", LocationForm(name));
            Assert.True(p.Has("Record saved successfully."));
            Location location = new LocationEntity().GetAllLocation().Where(x => x.LocationName == name).Single();
            locationIDs.Add(location.ID);
            Assert.Equal(new object[] { "(555)123-4567", 7.25m, 15m, "Provided by us", "pat@example.com", 1 },
                new object[] { location.Phone, location.TaxRate, location.DeliveryFee, location.ProvidedBy, location.ContactEmail, location.StateID });

            p = c.Click(c.Get("AddLocation.aspx?id=" + location.ID), "btnSubmit", new Dictionary<string, string> { { "txtCity", "Shelbyville" }, { "chkProvidedBy", null } });
            Assert.True(p.Has("Record saved successfully."));
            location = new LocationEntity().GetByLocationID(location.ID);
            Assert.Equal("Shelbyville", location.City);
            Assert.Null(location.ProvidedBy);
        }

        [Theory]
        [InlineData("txtLocationName", "", "Please enter destination name.")]
        [InlineData("txtLocationName", "Main Rental Site", "Destination name already exists.")]
        [InlineData("txtTaxRate", "7,5", "Please enter a valid tax rate.")]
        [InlineData("txtTaxRate", "150", "Tax rate must be between 0 and 100.")]
        [InlineData("txtEmailAddress", "pat@", "Please enter a valid email address.")]
        [InlineData("ddlLocationType", "0", "Please select destination type.")]
        public void DestinationFieldMistakeIsShown(string field, string value, string message)
        {
            SiteClient c = SignIn();
            var form = LocationForm(Unique("Loc "));
            form[field] = value;
            SitePage p = c.Click(c.Get("AddLocation.aspx"), "btnSubmit", form);
            Assert.EndsWith("/AddLocation.aspx", p.Url.AbsolutePath);
            Assert.True(p.Has("validator-callout\">" + message));
        }

        [Fact]
        public void RentalSiteIsAssignedToAParentWithItsBonusDaySwitches()
        {
            SiteClient c = SignIn();
            Location parent = NewLocation(Unique("Parent "), LocationType.ParentLocation), site = NewLocation(Unique("Site "));
            SitePage p = c.Get("LocationConfigurations.aspx");
            p = c.PostBack(p, "ddlParentLocation", "", new Dictionary<string, string> { { "ddlParentLocation", parent.ID.ToString() } });
            p = c.Click(p, "btnSelectSite", new Dictionary<string, string> { { "ddlRentalLocation", site.ID.ToString() } });
            p = c.Click(p, "btnSave", new Dictionary<string, string> { { "chkGenerate", "on" }, { InRow(p, site.LocationName, "chkIsGenerateAcceptBonusDay"), "on" } });
            Assert.True(p.Has("Your changes have been saved."));
            Assert.Equal(site.ID, new LocationConfigurationEntity().GetLocationCongurationByParentID(parent.ID).Single().RentalSiteLocationID);
            Assert.True(new LocationEntity().GetByLocationID(parent.ID).IsGenerateAcceptBonusDay && new LocationEntity().GetByLocationID(site.ID).IsGenerateAcceptBonusDay);
        }

        [Fact]
        public void LocationCategoryIsAddedAndEdited()
        {
            SiteClient c = SignIn();
            string name = Unique("Cat ");
            SitePage p = c.Click(c.Get("AddLocationCategory.aspx"), "btnSubmit", new Dictionary<string, string> { { "txtLocationCategory", name }, { "txtDescription", "d" } });
            Assert.EndsWith("/ListLocationCategory.aspx", p.Url.AbsolutePath);
            int id = new LocationCategoryEntity().GetAllLocationCategory().Where(x => x.CategoryName == name).Single().ID;
            c.Click(c.Get("AddLocationCategory.aspx?id=" + id), "btnSubmit", new Dictionary<string, string> { { "txtDescription", "edited" } });
            Assert.Equal("edited", new LocationCategoryEntity().GetLocationCategoryByID(id).Description);
        }

        [Theory]
        [InlineData("", "Please enter category name.")]
        [InlineData("taken", "Category name already exists.")]
        public void LocationCategoryFieldMistakeIsShown(string name, string message)
        {
            SiteClient c = SignIn();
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
            SiteClient c = SignIn();
            LocationCategoryEntity categories = new LocationCategoryEntity();
            LocationCategory category = categories.Create();
            category.CategoryName = Unique("zzzz Cat ");
            categories.Save(category);
            SitePage p = c.PostBack(c.Get("ListLocationCategory.aspx"), "lnkSortName");
            p = c.PostBack(p, InRow(p, category.CategoryName, "lnkDelete"));
            Assert.True(p.Has("Record deleted successfully."));
            Assert.Null(new LocationCategoryEntity().GetLocationCategoryByID(category.ID));
        }

        [Fact]
        public void DeviceTypeIsRestrictedToARentalSiteAndLifted()
        {
            SiteClient c = SignIn();
            DeviceType deviceType = NewDeviceType();
            Location site = NewLocation(Unique("Site "));
            string url = "ManageLocationRestriction.aspx?restrictedType=device&restrictedFor=" + deviceType.ID;
            SitePage p = c.Click(c.Get(url), "btnSave", new Dictionary<string, string> { { "hfAddedLocation", site.ID.ToString() } });
            Assert.True(p.Has("Your changes have been saved."));
            Assert.NotNull(new LocationRestrictionEntity().GetCancellationPermissionByLocationAndDeviceId(site.ID, deviceType.ID));

            p = c.Click(c.Get(url), "btnSave", new Dictionary<string, string> { { "hfAddedLocation", "" } });
            Assert.Null(new LocationRestrictionEntity().GetCancellationPermissionByLocationAndDeviceId(site.ID, deviceType.ID));
        }

        [Fact]
        public void DeviceSequenceOfARentalSiteIsReordered()
        {
            SiteClient c = SignIn();
            Location site = NewLocation(Unique("Site "));
            LocationRestriction first = Offer(site, NewDeviceType(), 1), second = Offer(site, NewDeviceType(), 2);
            SitePage p = c.Get("ManageDeviceSequence.aspx?locationid=" + site.ID + "&locationname=" + Uri.EscapeDataString(site.LocationName));
            p = c.Click(p, "btnSaveDeviceSequence", new Dictionary<string, string> { { "hfDeviceSequence", second.ID + "," + first.ID } });
            Assert.True(p.Has("Record saved successfully."));
            Assert.Equal(new[] { second.ID, first.ID }, new LocationRestrictionEntity().GetAllDeviceBasedOnLocationId(site.ID).Select(x => x.LocationRestriction.ID));
        }

        [Fact]
        public void PickupLocationsAreSortedAndOneIsDeleted()
        {
            SiteClient c = SignIn();
            CustomerPickupLocation pickupLocation = NewPickupLocation(Unique("zzzz Pick "));
            SitePage p = c.PostBack(c.Get("ListCustomerPickupLocation.aspx"), "lnkSortName");
            p = c.PostBack(p, InRow(p, pickupLocation.CustomerPickupLocationName, "lnkDelete"));
            Assert.True(p.Has("Record deleted successfully."));
            Assert.True(new CustomerPickupLocationEntity().GetCustomerPickupLocationByID(pickupLocation.ID).IsDeleted);
        }

        [Fact]
        public void PickupLocationIsAddedAndADuplicateNameRefused()
        {
            SiteClient c = SignIn();
            var form = new Dictionary<string, string> { { "txtPickupLocationName", Unique("Pick ") }, { "txtDescription", "Front desk" }, { "chkShippingAddress", "on" } };
            SitePage p = c.Click(c.Get("AddCustomerPickupLocation.aspx"), "btnSubmit", form);
            Assert.EndsWith("/CustomerPickupLocationConfigure.aspx", p.Url.AbsolutePath);
            Assert.True(new CustomerPickupLocationEntity().GetAllCustomerPickupLocation().Where(x => x.CustomerPickupLocationName == form["txtPickupLocationName"]).Single().IsShippingAddress);

            p = c.Click(c.Get("AddCustomerPickupLocation.aspx"), "btnSubmit", form);
            Assert.True(p.Has("validator-callout\">Pick-up location name already exists."));
        }

        [Fact]
        public void PickupLocationIsShownAtADestinationInTheBackOffice()
        {
            SiteClient c = SignIn();
            Location parent = NewLocation(Unique("Parent "), LocationType.ParentLocation), site = NewLocation(Unique("Site "));
            Configure(parent, site);
            CustomerPickupLocation pickupLocation = NewPickupLocation(Unique("Pick "));
            SitePage p = c.Get("CustomerPickupLocationConfigure.aspx");
            p = c.PostBack(p, "ddlCustomerPickupLocation", "", new Dictionary<string, string> { { "ddlCustomerPickupLocation", pickupLocation.ID.ToString() } });
            p = c.PostBack(p, "ddlParentLocation", "", new Dictionary<string, string> { { "ddlParentLocation", parent.ID.ToString() } });
            p = c.Click(p, "btnSave", new Dictionary<string, string> { { InRow(p, site.LocationName, "cbIsMMSDisplay"), "on" } });
            Assert.True(p.Has("Your changes have been saved."));
            Assert.Equal(pickupLocation.ID, new CustomerPickupLocationEntity().GetCustomerPickupLocationByDestination(site.ID, 0, true).Single().ID);
        }

        [Fact]
        public void DeviceTypeIsMappedToAPickupLocationOfADestination()
        {
            SiteClient c = SignIn();
            Location site = NewLocation(Unique("Site "));
            DeviceType deviceType = NewDeviceType();
            Offer(site, deviceType, 1);
            CustomerPickupLocation pickupLocation = NewPickupLocation(Unique("Pick "));
            SitePage p = c.Get("CustomerPickupInstructionDeviceConfiguration.aspx?DestinationLocationID=" + site.ID + "&CustomerPickupLocationID=" + pickupLocation.ID);
            p = c.Click(p, "btnSave", new Dictionary<string, string> { { InRow(p, deviceType.DeviceTypeName, "cbIsMapped"), "on" } });
            Assert.True(p.Has("Your changes have been saved."));
            Assert.NotNull(new PickupLocationConfigurationEntity().GetDestinationPickupConfigurationData(site.ID, (int)pickupLocation.ID).Single().PickupLocationConfigurationID);
        }

        [Fact]
        public void PickupInstructionIsSavedAndAnEmptyOneRefused()
        {
            SiteClient c = SignIn();
            Location site = NewLocation(Unique("Site "));
            DeviceType deviceType = NewDeviceType();
            CustomerPickupLocation pickupLocation = NewPickupLocation(Unique("Pick "));
            string url = "AddPickupInstruction.aspx?id=" + deviceType.ID + "&DestinationID=" + site.ID + "&CustomerPickupLocationID=" + pickupLocation.ID;
            SitePage p = c.Click(c.Get(url), "btnSave");
            Assert.True(p.Has("Device pickup instruction is required!"));

            p = c.Click(p, "btnSave", new Dictionary<string, string> { { "taItemPickupInstruction", "<p>Ask at the <b>front desk</b>.</p>" } });
            Assert.True(p.Has("Record saved successfully."));
            Assert.Equal("<p>Ask at the <b>front desk</b>.</p>", new PickupInstructionEntity()
                .GetPickupInstructionByLocationandDeviceTypeIdPickupLocationID(site.ID, deviceType.ID, (int)pickupLocation.ID).PickupInstructionContent);
        }

        [Fact]
        public void PickupInstructionsAreSortedAndOneIsDeleted()
        {
            SiteClient c = SignIn();
            Location site = NewLocation(Unique("zzzz Site "));
            PickupInstructionEntity instructions = new PickupInstructionEntity();
            PickupInstruction instruction = instructions.Create();
            instruction.LocationID = site.ID;
            instruction.DeviceTypeID = NewDeviceType().ID;
            instruction.PickupInstructionContent = "Front desk";
            instruction.IsDeleted = false;
            instructions.Save(instruction);
            SitePage p = c.PostBack(c.Get("ListPickupInstruction.aspx"), "lnkSortName");
            p = c.PostBack(p, InRow(p, site.LocationName, "lnkDelete"));
            Assert.True(p.Has("Record deleted successfully."));
            Assert.Null(new PickupInstructionEntity().GetByPickupInstructionID(instruction.ID));
        }
    }
}
