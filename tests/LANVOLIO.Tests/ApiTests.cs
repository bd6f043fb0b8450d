/*
 * Integration tests that drive the site's mobile service operations over HTTP through the shared
 * helpers, as a signed-in or anonymous app would. Each test starts from Unique() so that the
 * names, e-mails and PO numbers it creates don't collide with rows left by other tests. SignUp
 * provides the customer and token, CompanyWithCompor and Catalogue seed rows, partly through the
 * API and partly by direct SQL. The assertions then read the same rows back through the service.
 * Several tests also inspect the .eml files in SiteClient.MailFolder to check where a recovered
 * password or cell number was mailed.
 */
using System.IO;
using System.Linq;
using System.Net.Http;
using LANVOLIO.BAL.ServiceClass;
using LANVOLIO.Utility;
using Newtonsoft.Json.Linq;
using Xunit;
using static LANVOLIO.Tests.Helpers;

namespace LANVOLIO.Tests
{
    /// <summary>
    /// The mobile app's REST API (Services.svc) of the running site, called as the app calls it: a JSON
    /// body, single values in the query string, headers token and LoggedOn.
    /// </summary>
    public class ApiTests : MonoWebConfig
    {
        /// <summary>A customer "Api u Payor u" registered through the app (with a licence picture) and signed in.</summary>
        private static (long id, string email, string cell, string token) SignUp(string u) => Helpers.SignUp("Api" + u, "Payor" + u, "api" + u + "@test.local");

        /// <summary>A company account saved through the API, given a password, with one company employee (compor).</summary>
        private static (long company, long compor) CompanyWithCompor(string u, string token)
        {
            // SaveCompany without an ID inserts a new company, and its reply carries the new row's
            // ID. Further down, the same call with an ID updates that row instead.
            long company = (long)Call("SaveCompany", new { AccountName = "Account" + u, PONumber = "PO" + u, CompanyEmail = "company" + u + "@test.local", DestinationID = 2, StateID = 5 }, token)["ID"];
            // The password is encrypted with the sharedSecret setting before it is stored, so that
            // CompanyLogin and ComporLogin, given the plain "Pass@1", can match it later.
            string password = Cryptography.EncryptStringAES("Pass@1", CommonLogic.GetConfigValue("sharedSecret"));
            // One PostgreSQL statement with data-modifying CTEs. c stores the encrypted password
            // on the company, o inserts the employee with the same password, access level 6,
            // active and not deleted, and the final insert links o to c. RETURNING passes the
            // employee's ID back as the first value of the row.
            object[] compor = Sql(@"WITH c AS (UPDATE ""Company"" SET ""Password"" = @p0 WHERE ""ID"" = @p1 RETURNING ""ID""),
                o AS (INSERT INTO ""Compor"" (""FirstName"", ""LastName"", ""EmailAddress"", ""Password"", ""UserAccessLevelID"", ""IsDeleted"", ""InActive"")
                      VALUES ('Comp', @p2, @p3, @p0, 6, false, false) RETURNING ""ID"")
                INSERT INTO ""ComporAccountDetail"" (""ComporID"", ""CompanyID"") SELECT o.""ID"", c.""ID"" FROM o, c RETURNING ""ComporID""",
                password, company, "Compor" + u, "compor" + u + "@test.local");
            // The cast unboxes, so it succeeds only if the driver hands back the ComporID as a
            // long.
            return (company, (long)compor[0]);
        }

        /// <summary>A destination (rental site of the parent location 1, in a category) renting a device type, with a
        /// pick-up point and its instruction, a same-day reservation window and a return time.</summary>
        private static (int location, int device, long pickup) Catalogue(string u)
        {
            // Every insert runs in this single statement. Each CTE returns one row, so the cross
            // joins (FROM l, d, p) pair the new IDs exactly once. PostgreSQL executes the x1 to x7
            // data-modifying CTEs even though nothing reads them. They attach the destination to
            // parent location 1, restrict it to the new device type and wire up the pick-up point,
            // its instruction, the Monday 08:00 AM to 05:00 PM window and the 06:00 PM return
            // time. The tax rate of 7 and the delivery fee of 12.5 are checked later in
            // DestinationsLocationsAndPickupAreRead.
            object[] ids = Sql(@"WITH c AS (INSERT INTO ""LocationCategory"" (""CategoryName"", ""CreatedDate"", ""UpdatedDate"", ""IsDeleted"") VALUES ('Category' || @p0, now(), now(), false) RETURNING ""ID""),
                l AS (INSERT INTO ""Location"" (""LocationName"", ""TaxRate"", ""LocationTypeID"", ""CreatedDate"", ""UpdatedDate"", ""IsGenerateAcceptBonusDay"", ""IsDeleted"",
                        ""LocationCategoryID"", ""IsTwentyFourBySevenAvailability"", ""DeliveryFee"", ""IsDisplayOnReservationPortal"")
                      SELECT 'Destination' || @p0, 7, 1, now(), now(), false, false, c.""ID"", true, 12.5, true FROM c RETURNING ""ID""),
                d AS (INSERT INTO ""DeviceType"" (""DeviceTypeName"", ""DeviceTypeShortName"", ""Description"", ""CreatedDate"", ""UpdatedDate"", ""IsDeleted"", ""ChairPadPrice"")
                      VALUES ('Scooter' || @p0, 'S', 'Scooter', now(), now(), false, 5) RETURNING ""ID""),
                p AS (INSERT INTO ""CustomerPickupLocation"" (""CustomerPickupLocationName"", ""CreatedDate"", ""UpdatedDate"", ""IsDeleted"", ""IsShippingAddress"")
                      VALUES ('Lobby' || @p0, now(), now(), false, false) RETURNING ""ID""),
                x1 AS (INSERT INTO ""LocationConfiguration"" (""ParentLocationID"", ""RentalSiteLocationID"") SELECT 1, l.""ID"" FROM l),
                x2 AS (INSERT INTO ""LocationRestriction"" (""RestrictedFor"", ""LocationID"", ""RestrictedType"", ""DisplaySequence"") SELECT d.""ID"", l.""ID"", 'device', 1 FROM d, l),
                x3 AS (INSERT INTO ""DestinationConfiguration"" (""ParentLocationID"", ""RentalSiteLocationID"", ""CustomerPickupLocationID"", ""MMSDisplay"", ""PortalDisplay"") SELECT 1, l.""ID"", p.""ID"", true, true FROM l, p),
                x4 AS (INSERT INTO ""PickupLocationConfiguration"" (""DeviceTypeID"", ""DestinationLocationID"", ""CustomerPickupLocationID"") SELECT d.""ID"", l.""ID"", p.""ID"" FROM d, l, p),
                x5 AS (INSERT INTO ""PickupInstruction"" (""LocationID"", ""DeviceTypeID"", ""PickupInstructionContent"", ""CreatedDate"", ""UpdatedDate"", ""IsDeleted"", ""PickuplocationID"")
                       SELECT l.""ID"", d.""ID"", 'Ask at the lobby desk ' || @p0, now(), now(), false, p.""ID"" FROM l, d, p),
                x6 AS (INSERT INTO ""SameDayReservation"" (""Day"", ""StartTime"", ""EndTime"", ""DeviceTypeId"", ""LocationId"", ""CreatedBy"", ""CreatedDate"") SELECT 'Monday', '08:00 AM', '05:00 PM', d.""ID"", l.""ID"", 1, now() FROM d, l),
                x7 AS (INSERT INTO ""EquipmentReturnTime"" (""Time"", ""DeviceTypeId"", ""LocationId"", ""CreatedBy"", ""CreatedDate"") SELECT '06:00 PM', d.""ID"", l.""ID"", 1, now() FROM d, l)
                SELECT l.""ID"", d.""ID"", p.""ID"" FROM l, d, p", u);
            // The casts unbox, so they must match the column types exactly: the location and
            // device IDs come back as int, and the pick-up ID as long.
            return ((int)ids[0], (int)ids[1], (long)ids[2]);
        }

        [Fact]
        public void ProtectedOperationWithoutTokenAnswersTokenIsExpired()
        {
            // There is no token header at all, yet a protected operation answers the same way as
            // for an expired token.
            HttpResponseMessage response = Post("GetAllDeviceType", null, null);
            Assert.Equal(422, (int)response.StatusCode);
            // The body is a JSON-encoded string, which is why the expected text keeps its quotes.
            Assert.Equal("\"Token is Expired\"", response.Content.ReadAsStringAsync().Result);
        }

        [Fact]
        public void CheckTokenAnswersOkForALiveTokenAndTokenIsExpiredForADeadOne()
        {
            var c = SignUp(Unique());
            // Call is used for the first check so that a live token has to succeed before it is
            // expired.
            Call("CheckToken", null, c.token);
            Call("ExpireToken", null, c.token);
            // Post is used here instead of Call so that the raw 422 status and body can be
            // inspected.
            HttpResponseMessage response = Post("CheckToken", null, c.token);
            Assert.Equal(422, (int)response.StatusCode);
            Assert.Equal("\"Token is Expired\"", response.Content.ReadAsStringAsync().Result);
        }

        [Fact]
        public void PayorIsFoundByTheShortSearch()
        {
            string u = Unique();
            var c = SignUp(u);
            // The search text is "Payor" plus the unique suffix, so Single() fails if the search
            // matches none or more than one customer.
            JToken found = Call("GetAllCustomerShortDetailBySearch?searchText=Payor" + u, null, c.token)["listCustomer"].Single();
            // FName holds the full name, first and last joined by a space, e.g. "Api7 Payor7" for
            // the suffix 7.
            Assert.Equal(new object[] { c.id, "Api" + u + " Payor" + u, false }, new object[] { (long)found["CID"], (string)found["FName"], (bool)found["IsBlacklisted"] });
        }

        [Fact]
        public void CustomerRegistersSignsInRecoversAndSignsOut()
        {
            string u = Unique();
            var c = SignUp(u);
            // The cell number differs ("1" put in front of it), so the rejection can only come
            // from the e-mail already being registered.
            Assert.Equal(ServicesConstant.MsgCustomerEmailExist, (string)Call("Registration", new { FirstName = "Other" + u, LastName = "Payor", Email = c.email, CellNumber = "1" + c.cell, Password = "x" })["Message"]);
            // The password is changed to Pass@2, so the next step's sign-in with Pass@1 has to
            // fail with the credentials message.
            Assert.Equal("OK", (string)Call("ChangePassword", new { CustomerID = c.id, OldPassword = "Pass@1", NewPassword = "Pass@2" }, c.token)["StatusCode"]);
            Assert.Equal(ServicesConstant.PlsChkCredential, (string)Call("Login", new { Email = c.email, Password = "Pass@1" })["Message"]);

            // forgotten password, e-mail and cell number
            // the password goes to the payor's own address, not back to the caller
            Assert.Null((string)Call("GetCustomerByEmail?email=" + c.email)["Password"]);
            // The recovery request made just above must have mailed the new password, Pass@2, to
            // the payor's own address.
            Assert.True(Directory.GetFiles(SiteClient.MailFolder, "*.eml").Select(File.ReadAllText).Any(m => m.Contains("<" + c.email + ">") && m.Contains("Password: Pass@2")));
            Assert.Equal(c.email, (string)Call("GetEmailByCustomerName", new { FirstName = "Api" + u, LastName = "Payor" + u })["EmailAddress"]);
            // The reply shows the cell number only from its seventh character on. The whole number
            // goes by mail, as the next assertion checks.
            Assert.EndsWith(c.cell.Substring(6), (string)Call("RetriveCellNumber?EmailAddress=" + c.email)["Message"]);
            Assert.True(Directory.GetFiles(SiteClient.MailFolder, "*.eml").Select(File.ReadAllText).Any(m => m.Contains("<" + c.email + ">") && m.Contains(c.cell)));

            // sign-in by a one time password, then sign-out
            string otp = (string)Call("GenerateOTP?CellNumber=" + c.cell)["OTP"];
            // The OTP from GenerateOTP is exchanged for a fresh token, which is independent of the
            // sign-up token c.token.
            string token = (string)Call("VerifyOTP", new { CellNumber = c.cell, OTP = otp })["Token"];
            Assert.Equal(c.id, (long)Call("GetCustomerByID?customerID=" + c.id, null, token)["CustomerID"]);
            // Logout and then ExpireToken are both called. After them the OTP token gets 422 on
            // the same call that succeeded just before.
            Call("Logout", null, token);
            Call("ExpireToken", null, token);
            Assert.Equal(422, (int)Post("GetCustomerByID?customerID=" + c.id, null, token).StatusCode);

            // company account and company employee
            var (company, compor) = CompanyWithCompor(u, c.token);
            // This works because CompanyWithCompor stored the encrypted form of Pass@1 on the
            // company row.
            Assert.Equal(company, (long)Call("CompanyLogin", new { Email = "company" + u + "@test.local", Password = "Pass@1" })["ID"]);
            JToken comporLogin = Call("ComporLogin", new { Email = "compor" + u + "@test.local", Password = "Pass@1" });
            Assert.Equal(compor, (long)comporLogin["ID"]);
            // ComporLogin reports the employee's own ID together with the company it is linked to
            // through ComporAccountDetail.
            Assert.Equal(company, (long)comporLogin["CompanyID"]);
            Assert.Null((string)Call("GetComporByEmail?email=compor" + u + "@test.local")["Password"]);
            // As with the payor, the employee's password is mailed to the employee's address and
            // is not returned in the reply.
            Assert.True(Directory.GetFiles(SiteClient.MailFolder, "*.eml").Select(File.ReadAllText).Any(m => m.Contains("<compor" + u + "@test.local>") && m.Contains("Password: Pass@1")));
            // an inactive compor gets no token, and a deleted company no sign-in
            Sql(@"UPDATE ""Compor"" SET ""InActive"" = true WHERE ""ID"" = @p0", compor);
            // The credentials are unchanged, so the missing token is due only to the InActive flag
            // set just above.
            Assert.Null((string)Call("ComporLogin", new { Email = "compor" + u + "@test.local", Password = "Pass@1" })["Token"]);
            Sql(@"UPDATE ""Company"" SET ""IsDeleted"" = true WHERE ""ID"" = @p0", company);
            // For a company marked deleted, the sign-in reply carries an empty StatusCode in place
            // of "OK".
            Assert.Equal("", (string)Call("CompanyLogin", new { Email = "company" + u + "@test.local", Password = "Pass@1" })["StatusCode"]);
            // This check needs no token and expects 1 as the required Android app version.
            Assert.Equal(1, (int)Call("AppVersionValidate")["AndroidAppVersionRequired"]);
        }

        [Fact]
        public void CustomerCompanyAndComporProfilesAreReadAndSaved()
        {
            string u = Unique();
            var c = SignUp(u);
            // The licence picture sent at sign-up is stored under a name built from the customer
            // ID: customer 42 gives "CustID_42.png".
            Assert.Equal("CustID_" + c.id + ".png", (string)Call("GetCustomerByID?customerID=" + c.id, null, c.token)["FileName"]);
            JToken licence = Call("ValidateLicense", null, c.token);
            // Both flags have to be true for the licence that SignUp supplied.
            Assert.True((bool)licence["IsLicenseAvailableForPayor"] && (bool)licence["IsValidLicenseForPayor"]);
            Assert.True((bool)Call("IsCustomerDuplicateEmail?Email=" + c.email, null, c.token));
            Assert.True((bool)Call("IsDuplicateCustomerName", new { FirstName = "Api" + u, LastName = "Payor" + u }, c.token));
            // The customer's own e-mail and cell number are sent back unchanged, so the save
            // shouldn't trip the duplicate checks that return true just above.
            Assert.Equal("OK", (string)Call("SaveCustomer", new { ID = c.id, FirstName = "Api" + u, LastName = "Payor" + u, Email = c.email, CellNumber = c.cell, BillCity = "Springfield" })["StatusCode"]);
            Assert.Equal("Springfield", (string)Call("GetCustomerByID?customerID=" + c.id, null, c.token)["BillCity"]);

            var (company, compor) = CompanyWithCompor(u, c.token);
            // Passing the ID turns SaveCompany into an update of the row created by
            // CompanyWithCompor. The other fields are repeated with only City changed.
            Call("SaveCompany", new { ID = company, AccountName = "Account" + u, PONumber = "PO" + u, CompanyEmail = "company" + u + "@test.local", DestinationID = 2, StateID = 5, City = "Harbor" }, c.token);
            Assert.Equal("Harbor", (string)Call("GetCompanyByID?companyID=" + company, null, c.token)["City"]);
            // A second company that reuses the PO number is refused even though its name and
            // e-mail are new.
            Assert.Equal(ServicesConstant.MsgPONumberAlreadyExist, (string)Call("SaveCompany", new { AccountName = "Other" + u, PONumber = "PO" + u, CompanyEmail = "other" + u + "@test.local", DestinationID = 2, StateID = 5 }, c.token)["Message"]);
            Call("SaveCompor", new { ID = compor, FirstName = "Renamed", LastName = "Compor" + u, ComporCellNumber = "5550001111" }, c.token);
            Assert.Equal("Renamed", (string)Call("GetComporByID?comporID=" + compor, null, c.token)["FirstName"]);
            // Single() also asserts that the employee is linked to exactly one company account.
            Assert.Equal("Account" + u, (string)Call("GetComporAccountDetails?comporID=" + compor, null, c.token)["listComporAccountDetail"].Single()["AccountName"]);
        }

        [Fact]
        public void OperatorsAndOccupantsAreAddedListedLinkedAndRemoved()
        {
            string u = Unique();
            var c = SignUp(u);
            // Without an OperatorID the call creates the operator, marks it as default and creates
            // the nested occupant "Rider" under it.
            long main = (long)Call("AddEditNewOperator", new { CustomerID = c.id, FirstName = "Main" + u, LastName = "Operator", isdefault = true, OccupantMapper = new { FirstName = "Rider" + u, LastName = "One" } }, c.token)["OperatorID"];
            // With the OperatorID the same call edits that operator, here changing its last name
            // to "Edited".
            Call("AddEditNewOperator", new { CustomerID = c.id, OperatorID = main, FirstName = "Main" + u, LastName = "Edited", isdefault = true }, c.token);
            long other = (long)Call("SaveOperator", new { CustomerID = c.id, FirstName = "Other" + u, LastName = "Operator" }, c.token)["OperatorID"];
            Call("UpdateOperator", new { operatorID = other, emailAddress = "other" + u + "@test.local" }, c.token);
            // The listing's FullName is "First Last", and the expected order puts the main
            // operator before the other one.
            Assert.Equal(new[] { "Main" + u + " Edited", "Other" + u + " Operator" }, Call("GetAllOperatorByCustomerID?customerID=" + c.id, null, c.token)["listOperator"].Select(x => (string)x["FullName"]));
            Assert.Equal("other" + u + "@test.local", (string)Call("GetOperatorByID?operatorID=" + other, null, c.token)["EmailId"]);
            // The sign-on file is written directly against location 2 and device type 1, which the
            // operation below is then asked about.
            Sql(@"WITH s AS (INSERT INTO ""OperatorSignOnFile"" (""OperatorID"", ""SignOnDate"", ""IsDeleted"") VALUES (@p0, now(), false) RETURNING ""ID"")
                  INSERT INTO ""SignOnFileLocation"" (""OperatorSignOnFileID"", ""LocationID"", ""DeviceTypeID"") SELECT s.""ID"", 2, 1 FROM s", main);
            Assert.True((bool)Call("IsOperatorHasSignOnLocation", new { OperatorID = main, LocationID = 2, DeviceTypeID = 1 }, c.token)["hasSigned"]);

            long kid = (long)Call("SaveOccupant", new { OperatorID = main, FirstName = "Kid" + u, LastName = "Two" }, c.token)["ID"];
            Assert.Equal("Kid" + u, (string)Call("GetOccupantByID?OccupantID=" + kid, null, c.token)["FirstName"]);
            // The search runs from the other operator's side and finds the kid created under the
            // main operator of the same customer.
            JToken found = Call("GetExistingOccupant", new { SearchText = "Kid" + u, CustomerID = c.id, OperatorID = other }, c.token).Single();
            // The kid is linked to the other operator without being removed from the main one.
            Call("AddSearchedOccupant", new { OccupantID = (long)found["OccupantID"], OperatorID = other }, c.token);
            // After the link, the other operator's occupant list holds two entries.
            Assert.Equal(2, Call("AddDefaultOccupant?OperatorID=" + other, null, c.token)["occupantMapper"].Count());
            // In this listing FullName joins operator and occupant as "First Last / First Last".
            Assert.True(Call("AllOperatorOccupantByCustomerID", new { CustomerID = c.id }, c.token)["listOperator"].Any(x => (string)x["FullName"] == "Other" + u + " Operator / Kid" + u + " Two"));
            // The kid is expected to have no references before RemoveOccupantById is called.
            Assert.False((bool)Call("CheckOccupantRefrence?OccupantId=" + kid, null, c.token));
            // The removal answers with the ID of the operator the kid was saved under, here the
            // main operator.
            Assert.Equal(main, (long)Call("RemoveOccupantById?OccupantId=" + kid, null, c.token));
            // Only "Rider", created together with the main operator, remains on the main
            // operator's list.
            Assert.Equal("Rider" + u, (string)Call("GetOccupantListByOperatorID?OperatorID=" + main, null, c.token).Single()["FirstName"]);
        }

        [Fact]
        public void DestinationsLocationsAndPickupAreRead()
        {
            string u = Unique();
            var c = SignUp(u);
            var k = Catalogue(u);
            // GetAllDestiantion is called without a token. The new destination is picked out by
            // ID, since the list also holds other locations.
            JToken destination = Call("GetAllDestiantion")["ListLocation"].Single(x => (int)x["ID"] == k.location);
            Assert.Equal("Category" + u, (string)destination["LocationCategoryName"]);
            Assert.True(Call("GetAllTypeDestiantion", null, c.token)["ListLocation"].Any(x => (int)x["ID"] == k.location));
            Assert.Equal(7m, (decimal)Call("GetLocationByID?locationid=" + k.location, null, c.token)["TaxRate"]);
            // Location 2 is not created by these tests. Its tax rate of 6.5 has to exist in the
            // site's data beforehand.
            Assert.Equal(6.5m, (decimal)Call("GetLocationByID?locationid=2", null, c.token)["TaxRate"]);
            Assert.Equal(12.5m, (decimal)Call("GetDeliveryFeeByLocationID?LocationID=" + k.location, null, c.token));
            Assert.True(Call("GetAllState")["listState"].Any(x => (string)x["Abbreviation"] == "CA"));
            JToken pickup = Call("GetCustomerPickupLocationByDestination", new { destinationID = k.location, deviceTypeID = k.device }, c.token)["listCustomerPickupLocation"].Single();
            Assert.Equal("Lobby" + u, (string)pickup["CustomerPickuplocationName"]);
            // IsAvailableOrNot is expected to be true for the pick-up point wired to this
            // destination and device type by Catalogue.
            Assert.True((bool)pickup["IsAvailableOrNot"]);
            Assert.Equal("Ask at the lobby desk " + u, (string)Call("GetPickupInstructionByLocationandDeviceTypeId", new { LocationID = k.location, DeviceTypeID = k.device }, c.token)["PickupInstructionContent"]);
            // The second lookup also filters by the pick-up point, and both lookups find the same
            // instruction written by Catalogue.
            Assert.Equal("Ask at the lobby desk " + u, (string)Call("GetPickupInstructionDetailByDeviceLocationAndPickupLocation", new { LocationID = k.location, DeviceTypeID = k.device, PickupLocationID = k.pickup }, c.token)["PickupInstructionContent"]);
            Assert.Equal("08:00 AM", (string)Call("GetSameDayReservation", new { Day = "Monday", DeviceTypeId = k.device, LocationId = k.location }, c.token)["StartTime"]);
            Assert.Equal("06:00 PM", (string)Call("GetEquipmentReturnTime", new { DeviceTypeId = k.device, LocationId = k.location }, c.token)["Time"]);
        }

        [Fact]
        public void DeviceTypesInventoryRestrictionsAndAvailabilityAreRead()
        {
            string u = Unique();
            var c = SignUp(u);
            var k = Catalogue(u);
            // Parameters: @p0 is the suffix, @p1 the device type and @p2 the destination. This
            // inserts one active inventory item with a colour, and an accessory restricted to the
            // destination and to the device type. It also adds the price descriptions and a device
            // property whose two options come from unnest. The row holds the inventory ID and the
            // property ID.
            object[] ids = Sql(@"WITH e AS (INSERT INTO ""EquipmentColor"" (""EquipmentColorName"") VALUES ('Color' || @p0) RETURNING ""ID""),
                i AS (INSERT INTO ""Inventory"" (""ItemName"", ""MakeOfItem"", ""ModelOfItem"", ""MaxWeightCapacity"", ""EquipmentType"", ""DeviceTypeID"", ""EquipmentColorID"", ""LocationID"",
                        ""IsActive"", ""CreatedDate"", ""UpdatedDate"", ""IsDeleted"", ""IsGPSEnabled"") SELECT 'Item' || @p0, 'Make', 'Model' || @p0, 300, true, @p1, e.""ID"", @p2, true, now(), now(), false, false FROM e RETURNING ""ID""),
                a AS (INSERT INTO ""AccessoryType"" (""AccessoryTypeName"", ""IsDeleted"", ""CreatedDate"", ""UpdatedDate"") VALUES ('Basket' || @p0, false, now(), now()) RETURNING ""ID""),
                x1 AS (INSERT INTO ""LocationRestriction"" (""RestrictedFor"", ""LocationID"", ""RestrictedType"", ""DisplaySequence"") SELECT a.""ID"", @p2, 'accessory', 1 FROM a),
                x2 AS (INSERT INTO ""AccessoryTypeRestriction"" (""AccessoryTypeID"", ""DeviceTypeID"") SELECT a.""ID"", @p1 FROM a),
                x3 AS (INSERT INTO ""BillingProfilePriceDescription"" (""DeviceTypeID"", ""LocationID"", ""CompPriceDescription"", ""RegularPriceDescription"") VALUES (@p1, @p2, 'Company rate', 'Regular rate')),
                p AS (INSERT INTO ""DeviceProperty"" (""DevicePropertyName"") VALUES ('Joystick' || @p0) RETURNING ""ID""),
                x4 AS (INSERT INTO ""DevicePropertyOption"" (""DevicePropertyID"", ""DevicePropertyOption1"") SELECT p.""ID"", o FROM p, unnest(ARRAY['Left', 'Right']) o)
                SELECT i.""ID"", p.""ID"" FROM i, p", u, k.device, k.location);

            Assert.True(Call("GetAllDeviceType", null, c.token)["ListDeviceType"].Any(x => (int)x["ID"] == k.device));
            Assert.Equal("Scooter" + u, (string)Call("GetDeviceTypeByID?deviceTypeID=" + k.device, null, c.token)["DeviceTypeName"]);
            // Catalogue restricted the destination to exactly one device type, so Single() holds.
            Assert.Equal(k.device, (int)Call("GetRestrictedDeviceDetailByLocationID?locationid=" + k.location, null, c.token)["ListDeviceType"].Single()["ID"]);
            Assert.Equal("Regular rate", (string)Call("GetDeviceByLocationID?locationID=" + k.location, null, c.token)["listRestricatedDevice"].Single()["RegularPriceDescription"]);
            // The inventory item inserted above is the only one at this destination for this
            // device type.
            Assert.Equal("Model" + u, (string)Call("GetDeviceStyleByIDs", new { DeviceTypeId = k.device, Locationid = k.location }, c.token)["listInventory"].Single()["ModelOfItem"]);
            Assert.Equal("Item" + u, (string)Call("GetInventoryBYID?inventoryID=" + ids[0], null, c.token)["ItemName"]);
            Assert.Equal("Scooter" + u, (string)Call("GetInventoryDetailByInventoryID?inventoryID=" + ids[0], null, c.token)["listInventory"].Single()["DeviceTypeName"]);
            Assert.Equal("Basket" + u, (string)Call("GetRestrictedAccessoryByLocationID?locationID=" + k.location, null, c.token)["ListAccessory"].Single()["AccessoryTypeName"]);
            Assert.Equal("Basket" + u, (string)Call("RestrictedAccessoryByDeviceTypeID", new { DeviceTypeId = k.device, Locationid = k.location }, c.token)["ListAccessory"].Single()["AccessoryTypeName"]);
            // The options are expected in the order they were inserted: Left, then Right.
            Assert.Equal(new[] { "Left", "Right" }, Call("GetDevicePropertyOptionsBy?devicePropertyID=" + ids[1], null, c.token)["listDevicePropertyOption"].Select(x => (string)x["DevicePropertyOption"]));
            // The property ID from the SQL row is cast to long here, so it has to come back as a
            // long.
            Assert.True(Call("GetDevicePropertyOptions", null, c.token)["listDevicePropertyOption"].Any(x => (long)x["DevicePropertyID"] == (long)ids[1]));
            // A window a full day long, well in the future, for which the single active inventory
            // item is the only unit.
            JToken availability = Call("RentalAvaibility", new { DeviceTypeId = k.device, LocationId = k.location, ArrivalDateTime = "2035-01-01 10:00", DepatureDateTime = "2035-01-02 10:00" }, c.token);
            // One unit is available: the single active item inserted above.
            Assert.Equal(1, (int)availability["Available"]);
        }

        [Fact]
        public void SettingsConfigurationAndDefinitionsAreRead()
        {
            string u = Unique();
            var c = SignUp(u);
            // A setting row with a unique name, so the lookup below can only return this value.
            Sql(@"INSERT INTO ""LANVOLIOSetting"" (""Name"", ""Value"") VALUES ('Setting' || @p0, 'Value' || @p0)", u);
            Assert.Equal("Value" + u, (string)Call("LANVOLIOSettingByName?name=Setting" + u)["Value"]);
            // minimumIOSVersion is expected to be "1.0", which comes from the site's app
            // configuration.
            Assert.Equal("1.0", (string)Call("GetAppConfiguration", null, c.token)["minimumIOSVersion"]);
            // Only non-emptiness is checked, since the definition text isn't set by this test.
            Assert.False(string.IsNullOrEmpty((string)Call("GetEntityDefination", null, c.token)["DefineOperator"]));
        }
    }
}
