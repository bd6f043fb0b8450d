/*
 * Tests that drive the rental web site end to end, signed in as a super admin, on operators,
 * occupants, sign-on files, attestations, notification logs and a payor's order history. The
 * private helpers set up rows first, either through the business-layer entity classes or with raw
 * SQL through a fresh LANVOLIOEntities context. Each test then works the pages through a
 * SiteClient with Get, Click, PostBack, ClickImage or page-method calls. It checks both the
 * returned markup and the rows that a new context reads back. Each payor, operator and device name
 * is made with Unique, so one test's rows never match another test's searches or Single queries.
 * xUnit creates an instance per test, and constructing this class first runs the MonoWebConfig
 * static constructor, so the site's business layer reads the tests' Web.config.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using Xunit;
using static LANVOLIO.Tests.Helpers;

namespace LANVOLIO.Tests
{
    /// <summary>
    /// Operators, occupants, sign-on files, attestations, the notification log and a payor's order history
    /// through the running site, signed in as a super admin the tests make, on payors they make.
    /// </summary>
    public class OperatorsTests : MonoWebConfig
    {
        /// <summary>
        /// Saves a payor through CustomerEntity and returns it. Callers read its ID right after
        /// Save, so they rely on Save filling the key. The cell number is what lets the late-return
        /// SMS be sent. The email is built from the last name, so a unique last name gives a unique
        /// address that the mail check can search for.
        /// </summary>
        private static Customer NewPayor(string lastName)
        {
            CustomerEntity customers = new CustomerEntity();
            Customer customer = customers.Create();
            customer.FirstName = "Pat";
            customer.LastName = lastName;
            customer.CellNumber = "(555)010-2030";
            customer.EmailAddress = lastName + "@lanvolio.local";
            customers.Save(customer);
            return customer;
        }

        /// <summary>
        /// Saves an operator under the given payor. Its first name is always "Olly", and tests
        /// match on that in page text such as "Olly " + lastName.
        /// </summary>
        private static Operator NewOperator(long customerID, string lastName)
        {
            OperatorEntity operators = new OperatorEntity();
            Operator op = operators.Create();
            op.CustomerID = customerID;
            op.FirstName = "Olly";
            op.LastName = lastName;
            op.HeightFeet = 5;
            operators.Save(op);
            return op;
        }

        /// <summary>
        /// Saves an occupant under the given operator, always with the first name "Ocky", which the
        /// search and link tests look for.
        /// </summary>
        private static Occupant NewOccupant(long operatorID, string lastName)
        {
            OccupantEntity occupants = new OccupantEntity();
            Occupant occupant = occupants.Create();
            occupant.OperatorID = operatorID;
            occupant.FirstName = "Ocky";
            occupant.LastName = lastName;
            occupant.HeightFeet = 4;
            occupants.Save(occupant);
            return occupant;
        }

        /// <summary>
        /// Returns a new context on each call, so an assertion reads the rows as the site left them
        /// and never sees entities cached by an earlier query.
        /// </summary>
        private static LANVOLIOEntities Db() => new LANVOLIOEntities();

        /// <summary>A device type with its attestation texts, rented at the seeded rental site (2).</summary>
        private static int NewDeviceType(string name) => Db().ExecuteStoreQuery<int>(@"
WITH dt AS (INSERT INTO ""DeviceType"" (""DeviceTypeName"", ""DeviceTypeShortName"", ""Description"", ""CreatedDate"", ""UpdatedDate"", ""IsDeleted"", ""ChairPadPrice"",
              ""VideoText"", ""RentalAgreementText"", ""TermsAndConditionText"")
            VALUES ({0}, 'STD', '', now(), now(), false, 0, 'Watch the video', 'Rental agreement', 'Terms and conditions') RETURNING ""ID"")
INSERT INTO ""LocationRestriction"" (""RestrictedFor"", ""LocationID"", ""RestrictedType"", ""DisplaySequence"") SELECT ""ID"", 2, 'device', 0 FROM dt RETURNING ""RestrictedFor""", name).Single();

        /// <summary>A cash order of one item at the seeded rental site; returns the order ID and the item ID.</summary>
        private static long[] NewOrderItem(long customerID, long operatorID, int deviceTypeID, DateTime arrival, DateTime departure, bool issued) => Db().ExecuteStoreQuery<string>(@"
WITH bp AS (INSERT INTO ""BillingProfile"" (""ItemName"", ""CreatedDate"", ""UpdatedDate"", ""IsDeleted"", ""DisplaySequence"", ""IsActive"")
            VALUES ('Daily', now(), now(), false, 0, true) RETURNING ""ID""),
     o AS (INSERT INTO ""EquipmentOrder"" (""CustomerID"", ""IsCompanyOrder"", ""PickupLocationID"", ""IsRewardTurnOn"", ""PercentageOff"", ""ReasonOfPercentageOff"", ""BillAtLaterDate"",
             ""CashTotal"", ""IsCashBilled"", ""CreditTotal"", ""IsCreditBilled"", ""IsPOCharged"", ""IsRefundCash"", ""IsRefundCredit"", ""IsReceiptGenerated"", ""CreatedDate"",
             ""UpdatedDate"", ""CreatedBy"", ""IsDeleted"", ""BounceBackOff"", ""IsOnlineOrdered"", ""DeliveryFee"", ""DeliveryFeeWithTax"", ""IsRefundDeliveryFee"", ""IsExcludeDeliveryFee"",
             ""OrderPrefixID"", ""IsPrimaryOrder"")
           VALUES ({0}, false, 2, false, 0, '', false, 10, true, 0, false, false, false, false, false, now(), now(), 1, false, 0, false, 0, 0, false, false, 1, true) RETURNING ""ID"")
INSERT INTO ""EquipmentOrderDetail"" (""EquipmentOrderID"", ""BillingProfileID"", ""IsBonusBillingProfile"", ""DeviceTypeID"", ""OperatorID"", ""RiderRewardPoint"", ""ArrivalDate"", ""DepartureDate"",
            ""Price"", ""ExtPrice"", ""PaymentMethodID"", ""Issued"", ""Returned"", ""CreatedDate"", ""UpdatedDate"", ""IsDeleted"", ""IsShippingAddress"")
SELECT o.""ID"", bp.""ID"", false, {2}, {1}, 0, {3}, {4}, 10, 10, 3, {5}, false, now(), now(), false, false FROM o, bp RETURNING ""EquipmentOrderID"" || ',' || ""ID""",
            customerID, operatorID, deviceTypeID, arrival, departure, issued).Single().Split(',').Select(long.Parse).ToArray();

        /// <summary>
        /// Fails with the missing text in the message, which is easier to read than a bare
        /// Assert.True on page.Has.
        /// </summary>
        private static void Has(string text, SitePage page) => Assert.True(page.Has(text), "missing: " + text);

        [Fact]
        public void AddOperatorSavesTheOperatorAndHandsBackItsID()
        {
            // The payor is new, so the Single query below can only find the operator this form
            // post creates.
            Customer payor = NewPayor(Unique("Payor"));
            string lastName = Unique("Added");
            SiteClient client = SignedIn();
            // The signed date "03/04/2030" is read month first, which is why the assertion expects
            // March 4.
            SitePage page = client.Click(client.Get("AddOperator.aspx?cid=" + payor.ID), "btnSaveOperator", new Dictionary<string, string> {
                { "txtOperatorFirstName", "Ann" }, { "txtOperatorLastName", lastName }, { "txtOperatorEmailAddress", "ann@lanvolio.local" },
                { "txtOperatorWeight", "150" }, { "ddlOperatorHeightft", "5" }, { "chkSignatureOnFile", "on" }, { "txtSignedDate", "03/04/2030" } });

            Operator saved = Db().Operators.Single(x => x.CustomerID == payor.ID);
            // The page closes its window with the new operator's ID, so the opener learns which
            // operator was added.
            Has("closeWindow('" + saved.ID + "')", page);
            Assert.Equal(lastName, saved.LastName);
            // The operator is the payor's only one, and the test expects it to come back marked as
            // the default.
            Assert.True(saved.IsDefault);
            Assert.Equal(new DateTime(2030, 3, 4), saved.SignedDate);
        }

        [Fact]
        public void AddOperatorRefusesABadEmail()
        {
            Customer payor = NewPayor(Unique("Payor"));
            SiteClient client = SignedIn();
            SitePage page = client.Click(client.Get("AddOperator.aspx?cid=" + payor.ID), "btnSaveOperator", new Dictionary<string, string> {
                { "txtOperatorFirstName", "Ann" }, { "txtOperatorLastName", "Bad" }, { "txtOperatorEmailAddress", "not-an-email" }, { "txtOperatorWeight", "150" } });
            // Validation stops the save, so the message appears and the payor still has no
            // operator.
            Has("Please enter a valid operator email address.", page);
            Assert.False(Db().Operators.Any(x => x.CustomerID == payor.ID));
        }

        [Fact]
        public void SearchOperatorFindsTheOperatorByItsOccupant()
        {
            string lastName = Unique("Found");
            Customer payor = NewPayor(lastName);
            Operator op = NewOperator(payor.ID, lastName);
            NewOccupant(op.ID, lastName + "Kid");
            SiteClient client = SignedIn();
            // The search text is the occupant's last name only, yet the results must show the
            // operator and the payor as well.
            SitePage page = client.Click(client.Get("SearchOperator.aspx"), "btnSearch", new Dictionary<string, string> { { "txtSearchText", lastName + "Kid" } });
            // The trailing "<" makes the operator's name end the element's text, so a longer name
            // such as the occupant's cannot satisfy it.
            Has("Olly " + lastName + "<", page);
            Has("Ocky " + lastName + "Kid", page);
            Has("Pat " + lastName, page);
        }

        [Fact]
        public void AddNewOccupantSavesTheOccupantAndHandsBackItsID()
        {
            Operator op = NewOperator(NewPayor(Unique("Payor")).ID, Unique("Op"));
            SiteClient client = SignedIn();
            SitePage page = client.Click(client.Get("AddNewOccupant.aspx?opid=" + op.ID), "btnSaveOccupant", new Dictionary<string, string> {
                { "txtOccupantFirstName", "Ida" }, { "txtOccupantLastName", "Rider" }, { "txtOccupantWeight", "120" }, { "txtOccupantNote", "window seat" } });
            Occupant saved = Db().Occupants.Single(x => x.OperatorID == op.ID);
            // As with operators, the page returns the new occupant's ID through closeWindow.
            Has("closeWindow('" + saved.ID + "')", page);
            Assert.Equal("window seat", saved.Notes);
        }

        [Fact]
        public void AddNewOccupantRequiresTheLastName()
        {
            Operator op = NewOperator(NewPayor(Unique("Payor")).ID, Unique("Op"));
            SiteClient client = SignedIn();
            SitePage page = client.Click(client.Get("AddNewOccupant.aspx?opid=" + op.ID), "btnSaveOccupant", new Dictionary<string, string> {
                { "txtOccupantFirstName", "Ida" }, { "txtOccupantWeight", "120" } });
            // Without a last name, nothing may be saved for the operator.
            Has("Please enter occupant last name.", page);
            Assert.False(Db().Occupants.Any(x => x.OperatorID == op.ID));
        }

        [Fact]
        public void AddOccupantAddsEditsAndRemovesAnOccupant()
        {
            Customer payor = NewPayor(Unique("Payor"));
            Operator op = NewOperator(payor.ID, Unique("Op"));
            SiteClient client = SignedIn();
            // The operator's first and last names come from the query string and show up in the
            // page heading.
            SitePage page = client.Get("AddOccupant.aspx?operatorId=" + op.ID + "&customerID=" + payor.ID + "&firstName=Olly&lastName=" + op.LastName);
            Has("Manage Occupant For Operator : Olly " + op.LastName, page);

            page = client.Click(page, "btnSubmit", new Dictionary<string, string> { { "txtOccupantFirstName", "Ida" }, { "txtOccupantLastName", "Rider" }, { "txtOccupantWeight", "120" } });
            Has("Record added successfully", page);
            // The grid puts two spaces between first and last name, and the text is matched
            // exactly.
            Has("Ida  Rider", page);
            Occupant added = Db().Occupants.Single(x => x.OperatorID == op.ID);

            // The edit link posts back and fills the form from the grid row. page.Name gives the
            // form key under which the first-name field is read.
            page = client.PostBack(page, "lnkEdit");
            Assert.Equal("Ida", page.Fields[page.Name("txtOccupantFirstName")]);
            page = client.Click(page, "btnSubmit", new Dictionary<string, string> { { "txtOccupantFirstName", "Iris" } });
            Has("Record updated successfully", page);
            Assert.Equal("Iris", Db().Occupants.Single(x => x.OperatorID == op.ID).FirstName);

            page = client.PostBack(page, "lnkDelete");
            // Delete is soft: the row stays with IsDelete set, and the grid no longer lists it.
            Assert.True(Db().Occupants.Single(x => x.ID == added.ID).IsDelete);
            Assert.False(page.Has("Iris  Rider"));
        }

        [Fact]
        public void AddOccupantRequiresTheWeight()
        {
            Customer payor = NewPayor(Unique("Payor"));
            Operator op = NewOperator(payor.ID, Unique("Op"));
            SiteClient client = SignedIn();
            SitePage page = client.Get("AddOccupant.aspx?operatorId=" + op.ID + "&customerID=" + payor.ID + "&firstName=Olly&lastName=" + op.LastName);
            // The weight is left out on purpose, so the validator rejects the post.
            page = client.Click(page, "btnSubmit", new Dictionary<string, string> { { "txtOccupantFirstName", "Ida" }, { "txtOccupantLastName", "Rider" } });
            Has("Please enter occupant weight.", page);
            Assert.False(Db().Occupants.Any(x => x.OperatorID == op.ID));
        }

        [Fact]
        public void AddOccupantLinksAnOccupantFoundBySearchOccupant()
        {
            string lastName = Unique("Kid");
            Customer payor = NewPayor(Unique("Payor"));
            Operator op = NewOperator(payor.ID, Unique("Op"));
            // The occupant belongs to a second operator of the same payor, so it is found by
            // search and not through op.
            Occupant other = NewOccupant(NewOperator(payor.ID, Unique("Other")).ID, lastName);
            SiteClient client = SignedIn();

            SitePage search = client.Get("SearchOccupant.aspx?CustomerID=" + payor.ID + "&OperatorID=" + op.ID);
            search = client.Click(search, "btnSearch", new Dictionary<string, string> { { "txtSearchText", lastName } });
            // The search page offers the occupant through a ChooseOccupant call that carries its
            // ID.
            Has("ChooseOccupant(" + other.ID + ")", search);

            SitePage page = client.Get("AddOccupant.aspx?operatorId=" + op.ID + "&customerID=" + payor.ID + "&firstName=Olly&lastName=" + op.LastName);
            // Sets the hidden occupant ID directly, as choosing on the search page would, and
            // posts the add-existing button.
            page = client.Click(page, "btnAddExistingOccupant", new Dictionary<string, string> { { "hdnOccupantID", other.ID.ToString() } });
            Has("Ocky  " + lastName, page);
            // After linking, op has exactly one occupant, and it carries the chosen occupant's
            // last name.
            Assert.Equal(lastName, Db().Occupants.Single(x => x.OperatorID == op.ID).LastName);
        }

        [Fact]
        public void OperatorSignatureByLocationAddsEditsAndDeletesASignOnFile()
        {
            Customer payor = NewPayor(Unique("Payor"));
            Operator op = NewOperator(payor.ID, Unique("Op"));
            int deviceTypeID = NewDeviceType(Unique("Signed"));
            SiteClient client = SignedIn();
            string path = "OperatorSignatureByLocation.aspx?id=" + op.ID + "&isdefault=true&customerID=" + payor.ID;
            SitePage page = client.Get(path);
            Has("Sign On File By Location For \"Olly " + op.LastName + "\"", page);
            // ASP.NET page methods take a JSON body. The seeded rental site, ID 2, must be among
            // the locations offered for a new file, which is sign-on file ID 0.
            Assert.True(client.PageMethod("OperatorSignatureByLocation.aspx/MergeLocationList", "{\"operatorID\":" + op.ID + ",\"operatorSignOnFileID\":0,\"IsSuperAdmin\":\"true\"}").Contains("\"RSLID\":2,"));

            // LocationDevice pairs a location with a device type as "location-device", here site 2
            // with the new device type. File ID 0 asks for a new file.
            string saved = client.PageMethod("OperatorSignatureByLocation.aspx/SaveOperatorSignOnFileData",
                "{\"LocationDevice\":\"2-" + deviceTypeID + "\",\"operatorID\":" + op.ID + ",\"SignDate\":\"01/15/2030\",\"OperatorSignOnFileID\":0}");
            // Page methods wrap their return value in "d". Saving returns the operator's ID.
            Assert.Equal("{\"d\":" + op.ID + "}", saved);
            // A postback of the sign button reloads the grid with the saved file, its date and the
            // site's name.
            page = client.Click(page, "btnSignLocation");
            Has("Your changes have been saved.", page);
            Has("01/15/2030", page);
            Has("Main Rental Site", page);
            int fileID = Db().OperatorSignOnFiles.Single(x => x.OperatorID == op.ID).ID;

            // Asking again with the file's ID returns its stored date and the device entry for the
            // chosen pair.
            string edit = client.PageMethod("OperatorSignatureByLocation.aspx/MergeLocationList", "{\"operatorID\":" + op.ID + ",\"operatorSignOnFileID\":" + fileID + ",\"IsSuperAdmin\":\"true\"}");
            Assert.True(edit.Contains("\"SignDate\":\"01/15/2030\""));
            Assert.True(Regex.IsMatch(edit, "\"ID\":" + deviceTypeID + ",\"N\":\"[^\"]*\",\"E\":true,\"M\":true"));
            // Saving the same file with an empty LocationDevice changes its date and leaves it
            // with no location rows.
            client.PageMethod("OperatorSignatureByLocation.aspx/SaveOperatorSignOnFileData",
                "{\"LocationDevice\":\"\",\"operatorID\":" + op.ID + ",\"SignDate\":\"02/20/2030\",\"OperatorSignOnFileID\":" + fileID + "}");
            Assert.Equal(new DateTime(2030, 2, 20), Db().OperatorSignOnFiles.Single(x => x.ID == fileID).SignOnDate);
            Assert.False(Db().SignOnFileLocations.Any(x => x.OperatorSignOnFileID == fileID));

            // The page is loaded again, so the delete image button acts on the grid as it stands
            // after the edits.
            page = client.ClickImage(client.Get(path), "imgbtnDelete");
            Has("Record deleted successfully.", page);
            // Deleting only flags the sign-on file; the row remains.
            Assert.True(Db().OperatorSignOnFiles.Single(x => x.ID == fileID).IsDeleted);
        }

        /// <summary>A payor with an operator and an order item, the item's attestation signed by both.</summary>
        private static long[] NewAttestedOrder(Customer payor, Operator op, string deviceName)
        {
            // Not issued, with arrival tomorrow and departure in three days. The device type is
            // new, so its name identifies this item on the pages.
            long[] ids = NewOrderItem(payor.ID, op.ID, NewDeviceType(deviceName), DateTime.Now.AddDays(1), DateTime.Now.AddDays(3), false);
            ElectronicAttestationEntity attestations = new ElectronicAttestationEntity();
            ElectronicAttestation attestation = attestations.Create();
            // NewOrderItem returns the order ID first and the item ID second, and the attestation
            // points at both.
            attestation.OrderID = ids[0];
            attestation.SubOrderID = ids[1];
            attestation.PayorId = payor.ID;
            attestation.OperatorID = op.ID;
            // Both parties are marked as signed, with today's dates, so the attestation counts as
            // complete for payor and operator.
            attestation.PayorStatus = true;
            attestation.OperatorStatus = true;
            attestation.PayorSignDate = DateTime.Now;
            attestation.OperatorSignDate = DateTime.Now;
            attestations.Save(attestation);
            return ids;
        }

        [Fact]
        public void ElectronicAttestationOnFileListsSearchesAndExportsThePayorsAttestations()
        {
            Customer payor = NewPayor(Unique("Payor"));
            Operator op = NewOperator(payor.ID, Unique("Op"));
            string deviceName = Unique("Attested");
            long[] ids = NewAttestedOrder(payor, op, deviceName);
            SiteClient client = SignedIn();
            // isOperator=false with operatorId=0 opens the payor's view of the attestations.
            string path = "ElectronicAttestationOnFile.aspx?firstName=Pat&lastName=" + payor.LastName + "&customerId=" + payor.ID + "&isOperator=false&operatorId=0";
            SitePage page = client.Get(path);
            // Orders are shown as "EOE" plus the order ID. The "<" stops a longer ID that starts
            // with the same digits from matching.
            Has("EOE" + ids[0] + "<", page);
            Has(deviceName, page);
            // Sorting by ID posts back and must still list the order.
            Has("EOE" + ids[0] + "<", client.PostBack(page, "lnkSortID"));

            page = client.Click(page, "btnSearch", new Dictionary<string, string> { { "searchAttestation", "no-such-device" } });
            Assert.False(page.Has(deviceName));
            // An empty search gives the full list, exported as a PDF, whose output begins with the
            // "%PDF" header.
            page = client.Click(page, "btnExport", new Dictionary<string, string> { { "searchAttestation", "" } });
            Assert.True(page.Html.StartsWith("%PDF"));
            Assert.True(page.Html.Contains(deviceName));
            // the operator's export dates the operator's signature
            Sql(@"UPDATE ""ElectronicAttestation"" SET ""PayorSignDate"" = '2001-02-03' WHERE ""OrderID"" = @p0", ids[0]);
            string operatorPath = "ElectronicAttestationOnFile.aspx?firstName=Pat&lastName=" + op.LastName + "&customerId=" + payor.ID + "&isOperator=true&operatorId=" + op.ID;
            Assert.False(client.Click(client.Get(operatorPath), "btnExport").Html.Contains("/2001 "));

            // A single attestation's PDF is requested by the order ID and the item ID joined with
            // "-". It names the payor as the one who completed it.
            page = client.Get(path + "&generateAttestationPdf=yes&orderId=" + ids[0] + "-" + ids[1]);
            Assert.True(page.Html.StartsWith("%PDF"));
            Assert.True(page.Html.Contains("Attestation completed by: Pat " + payor.LastName));
        }

        [Fact]
        public void DownloadElectronicAttestationOpensWithItsQueryString()
        {
            SitePage page = SignedIn().Get("DownloadElectronicAttestation.aspx?id=1&isForCustomer=yes&customerId=1&isOperator=false");
            // The check is only that the request ends on this page and is not redirected
            // elsewhere.
            Assert.EndsWith("/DownloadElectronicAttestation.aspx", page.Url.AbsolutePath);
        }

        [Fact]
        public void OrderNotificationLogListsSearchesAndExportsTheOperatorsNotifications()
        {
            Customer payor = NewPayor(Unique("Payor"));
            Operator op = NewOperator(payor.ID, Unique("Op"));
            // The item is issued, with arrival now and departure tomorrow. NotificationType 9 is
            // expected to show as "Late Return Notification".
            long[] ids = NewOrderItem(payor.ID, op.ID, NewDeviceType(Unique("Notified")), DateTime.Now, DateTime.Now.AddDays(1), true);
            string content = Unique("Your rental ");
            OrderNotificationLogEntity log = new OrderNotificationLogEntity();
            log.Save(new LANVOLIO.DAL.OrderNotificationLog { NotificationType = 9, PayorId = payor.ID, OperatorId = op.ID, OrderID = ids[0], NotificationContent = content, CreatedDateTime = DateTime.Now });
            // The order is new, so exactly one log row carries its ID, and that row's ID is used
            // for the single-notification PDF.
            long orderID = ids[0], logID = Db().OrderNotificationLogs.Single(x => x.OrderID == orderID).ID;
            SiteClient client = SignedIn();
            // isOperator=true opens the operator's view of the notifications sent for their
            // orders.
            string path = "OrderNotificationLog.aspx?firstName=Olly&lastName=" + op.LastName + "&customerId=" + payor.ID + "&isOperator=true&operatorId=" + op.ID;
            SitePage page = client.Get(path);
            Has(content, page);
            Has("Late Return Notification", page);
            Has("EOE" + ids[0] + "<", page);

            // The notification search reuses the searchAttestation field name.
            page = client.Click(page, "btnSearch", new Dictionary<string, string> { { "searchAttestation", "nothing-like-it" } });
            Assert.False(page.Has(content));
            page = client.Click(page, "btnExport", new Dictionary<string, string> { { "searchAttestation", "" } });
            Assert.True(page.Html.StartsWith("%PDF"));
            Assert.True(page.Html.Contains(content));

            // generateNotificationPdf with the log ID returns that one notification as a PDF
            // naming the operator as recipient.
            page = client.Get(path + "&generateNotificationPdf=yes&ID=" + logID);
            Assert.True(page.Html.StartsWith("%PDF"));
            Assert.True(page.Html.Contains("Notification Sent To : Olly " + op.LastName));
        }

        [Fact]
        public void CustomerOrderHistoryPagesThePayorsOrderItems()
        {
            Customer payor = NewPayor(Unique("Payor"));
            Operator op = NewOperator(payor.ID, Unique("Op"));
            int deviceTypeID = NewDeviceType(Unique("History"));
            // Arrivals start a year ahead and step one day apart. Each of the 11 orders has one
            // item lasting two days.
            DateTime arrival = DateTime.Today.AddYears(1);
            List<long> orders = Enumerable.Range(0, 11).Select(i => NewOrderItem(payor.ID, op.ID, deviceTypeID, arrival.AddDays(i), arrival.AddDays(i + 2), false)[0]).ToList();
            SiteClient client = SignedIn();
            SitePage page = client.Get("CustomerOrderHistory.aspx?cid=" + payor.ID);
            Has("Order History of Pat " + payor.LastName, page);
            // The first page shows 10 orders. The newest order, with the latest arrival, is on it
            // and the first one made is not, so one order spills onto page two.
            Assert.Equal(10, Regex.Matches(page.Html, ">EOE\\d+<").Count);
            Has(">EOE" + orders[10] + "<", page);
            Assert.False(page.Has(">EOE" + orders[0] + "<"));
            Has("Modify / Cancel", page);

            // The pager's Next button has a name prefixed by its naming containers, so it is found
            // in the markup by the dpCustomerOrder part and clicked by that full name.
            page = client.Click(page, Regex.Match(page.Html, "name=\"([^\"]*dpCustomerOrder[^\"]*)\" value=\"Next\"").Groups[1].Value);
            Has(">EOE" + orders[0] + "<", page);
            // The second page holds only the eleventh order.
            Assert.Equal(1, Regex.Matches(page.Html, ">EOE\\d+<").Count);
        }

        [Fact]
        public void CustomerOrderHistorySendsTheLateReturnSMSOnlyForAnOverdueItem()
        {
            Customer payor = NewPayor(Unique("Payor"));
            Operator op = NewOperator(payor.ID, Unique("Op"));
            int deviceTypeID = NewDeviceType(Unique("Late"));
            // The item was issued, arrived three days ago and was due back yesterday, so it is
            // overdue.
            long late = NewOrderItem(payor.ID, op.ID, deviceTypeID, DateTime.Now.AddDays(-3), DateTime.Now.AddDays(-1), true)[0];
            SiteClient client = SignedIn();
            SitePage page = client.Click(client.Get("CustomerOrderHistory.aspx?cid=" + payor.ID), "LateReturnSMSButton");
            Has("Late return SMS sent successfully for Order Id :" + late, page);
            // In the "local" RequestMode the SMS text also goes to the payor by mail.
            Assert.True(System.IO.Directory.GetFiles(SiteClient.MailFolder, "*.eml").Select(System.IO.File.ReadAllText)
                .Any(mail => mail.Contains(payor.EmailAddress) && mail.Contains("order " + late)));

            // The payor now also has an issued item due back in the future, and the same button
            // then reports the order still active.
            NewOrderItem(payor.ID, op.ID, deviceTypeID, DateTime.Now.AddDays(1), DateTime.Now.AddDays(2), true);
            page = client.Click(client.Get("CustomerOrderHistory.aspx?cid=" + payor.ID), "LateReturnSMSButton");
            Has("This Order is still Active.", page);

            // a payor without a cell number gets no SMS, and is not told it was sent
            Customer silent = NewPayor(Unique("Payor"));
            // Cleared through SQL after the save, so the payor exists with no cell number at all.
            Sql(@"UPDATE ""Customer"" SET ""CellNumber"" = NULL WHERE ""ID"" = @p0", silent.ID);
            NewOrderItem(silent.ID, NewOperator(silent.ID, Unique("Op")).ID, deviceTypeID, DateTime.Now.AddDays(-3), DateTime.Now.AddDays(-1), true);
            Has("The payor has no cell number.", client.Click(client.Get("CustomerOrderHistory.aspx?cid=" + silent.ID), "LateReturnSMSButton"));
        }
    }
}
