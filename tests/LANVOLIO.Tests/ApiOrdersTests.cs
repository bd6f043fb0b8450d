/*
 * Tests the site's REST API for the mobile app: quotes, orders, payments, training, notifications
 * and tracking. Each test builds its own Fixture, whose suffix U keeps every name and code apart
 * from other tests and runs. It then calls operations as the payor, through f.Call with the
 * payor's token, or with no token through Helpers.Call. It checks the answers, the database rows
 * read back through Sql, and the files the calls leave behind. These are mails in
 * SiteClient.MailFolder, request files that OutsideServices writes into its folder, and the
 * tracking file that ShadowPinStandIn reads.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Xunit;
using static LANVOLIO.Tests.Helpers;

namespace LANVOLIO.Tests
{
    /// <summary>
    /// The mobile app's quote, order, payment, training, notification and tracking operations of the REST
    /// API (Services.svc) of the running site, called as the app calls them, on a rental site, device, rates
    /// and payor the test makes.
    /// </summary>
    public class ApiOrdersTests : MonoWebConfig
    {
        /// <summary>
        /// A payor registered through the app and signed in, with another person as operator; and a rental site
        /// (tax 10%, $5 delivery, bonus days, online cancellation, the default kiosk mail) renting a device type with
        /// one GPS device, a 24-hour rate ($50, company $40, 2 reward points), a 24-hour bonus day rate, an extra
        /// day rate (25 to 48 hours, $30), a pick-up desk and a 10% promotion.
        /// </summary>
        private class Fixture
        {
            /// <summary>
            /// U is appended to every name, code and address the fixture inserts, so lookups by
            /// name find this test's rows only. Token is the payor's sign-in token that Call sends;
            /// the extension test replaces it after signing in again.
            /// </summary>
            public string U = Unique(), Token, Email, Cell;
            /// <summary>
            /// These three are unboxed as long from the query's row, so their columns must come
            /// back as 64-bit values; unboxing to a different type throws InvalidCastException.
            /// </summary>
            public long Customer, Operator, Desk;
            /// <summary>
            /// Day, Bonus and Extra are the IDs of the three billing profiles; the other IDs are
            /// unboxed as int, under the same rule as the long fields.
            /// </summary>
            public int Location, Device, Inventory, Day, Bonus, Extra, Promotion;

            public Fixture()
            {
                (Customer, Email, Cell, Token) = SignUp("Pat", "Payor" + U, "ord" + U + "@test.local");
                // One statement of chained data-modifying CTEs; each one-row CTE is cross joined
                // to pass its ID on. PostgreSQL runs every data-modifying CTE once even when the
                // final SELECT does not read it, so lc, lr, lt and bpd insert too. bp adds three
                // profiles: Day 0–24 h, Bonus 0–24 h, Extra 25–48 h. bpd gives each a price, a
                // company price 10 lower, and reward points: Day 50/40/2, Bonus 0/−10/−14, Extra
                // 30/20/1. lt copies receipt template code 4 only if ReceiptTemplate has one.
                object[] ids = Sql(@"WITH l AS (INSERT INTO ""Location"" (""LocationName"",""City"",""StateID"",""TaxRate"",""LocationTypeID"",""CreatedDate"",""UpdatedDate"",""IsGenerateAcceptBonusDay"",""IsDeleted"",""IsTwentyFourBySevenAvailability"",""DeliveryFee"",""IsDisplayOnReservationPortal"")
                      VALUES ('Site ' || @p0,'Orlando',10,10,1,now(),now(),true,false,true,5,true) RETURNING ""ID""),
                  lc AS (INSERT INTO ""LocationConfiguration"" (""ParentLocationID"",""RentalSiteLocationID"") SELECT 1, ""ID"" FROM l),
                  dt AS (INSERT INTO ""DeviceType"" (""DeviceTypeName"",""DeviceTypeShortName"",""Description"",""CreatedDate"",""UpdatedDate"",""IsDeleted"",""ChairPadPrice"",""OperatorOccupantSame"")
                      VALUES ('Scooter ' || @p0,'SC','Scooter',now(),now(),false,0,false) RETURNING ""ID""),
                  lr AS (INSERT INTO ""LocationRestriction"" (""RestrictedFor"",""LocationID"",""RestrictedType"",""DisplaySequence"",""IsCancelAllow"",""IsSameDayCancelAllow"") SELECT dt.""ID"", l.""ID"", 'device', 1, true, true FROM dt, l),
                  lt AS (INSERT INTO ""LocationReceiptTemplate"" (""LocationID"",""TemplateCode"",""TemplateContent"",""CreatedDate"",""UpdatedDate"",""IsDeleted"",""TemplateName"")
                      SELECT l.""ID"", 4, rt.""TemplateContent"", now(), now(), false, rt.""TemplateName"" FROM l, ""ReceiptTemplate"" rt WHERE rt.""TemplateCode"" = 4 AND rt.""IsDeleted"" IS NOT TRUE),
                  inv AS (INSERT INTO ""Inventory"" (""ItemName"",""MakeOfItem"",""ModelOfItem"",""MaxWeightCapacity"",""EquipmentType"",""DeviceTypeID"",""EquipmentColorID"",""LocationID"",""EMVID"",""IsActive"",""CreatedDate"",""UpdatedDate"",""IsDeleted"",""IsGPSEnabled"",""ShadowPinDeviceUniqueID"")
                      SELECT 'Scooter ' || @p0,'Make','Style ' || @p0,300,true,dt.""ID"",1,l.""ID"",'EMV' || @p0,true,now(),now(),false,true,'SP' || @p0 FROM dt, l RETURNING ""ID""),
                  bp AS (INSERT INTO ""BillingProfile"" (""ItemName"",""FromHour"",""ToHour"",""Description"",""CreatedDate"",""UpdatedDate"",""IsDeleted"",""DisplaySequence"",""IsActive"")
                      SELECT v.n || ' ' || @p0, v.f, v.t, v.n, now(), now(), false, 1, true FROM (VALUES ('Day',0,24),('Bonus',0,24),('Extra',25,48)) v(n,f,t) RETURNING ""ID"", ""ItemName""),
                  bpd AS (INSERT INTO ""BillingProfileDetails"" (""BillingProfileID"",""DeviceTypeID"",""RegularPrice"",""CompPrice"",""RewardPoint"",""IsEnable"",""IsForPartialRefund"",""IsDispalyOnReservationPortal"",""isDeleted"",""LocationID"",""BillingProfileType"")
                      SELECT bp.""ID"", dt.""ID"", v.p, v.p - 10, v.r, true, false, true, false, l.""ID"", v.k FROM bp, dt, l, (VALUES ('Day',50,2,1),('Bonus',0,-14,3),('Extra',30,1,2)) v(n,p,r,k) WHERE bp.""ItemName"" = v.n || ' ' || @p0),
                  cpl AS (INSERT INTO ""CustomerPickupLocation"" (""CustomerPickupLocationName"",""CreatedDate"",""UpdatedDate"",""IsDeleted"",""IsShippingAddress"") VALUES ('Desk ' || @p0,now(),now(),false,false) RETURNING ""ID""),
                  pr AS (INSERT INTO ""Promotion"" (""PromotionName"",""PromotionCode"",""PromotionType"",""PromotionFigure"",""Enable"",""IsDeleted"",""LocationID"",""ActivationDate"",""ExpirationDate"")
                      SELECT 'Promo ' || @p0,'P' || @p0,false,10,true,false,l.""ID"",now() - interval '1 day',now() + interval '1 day' FROM l RETURNING ""ID""),
                  op AS (INSERT INTO ""Operator"" (""CustomerID"",""FirstName"",""LastName"",""EmailId"",""CellNumber"",""HeightFeet"",""HeightInch"",""IsSignOnFile"",""IsDefault"",""CreatedDate"",""UpdatedDate"",""IsDeleted"")
                      VALUES (@p1,'Olive','Operator' || @p0,'olive' || @p0 || '@test.local','5550102000',5,6,false,false,now(),now(),false) RETURNING ""ID"")
                  SELECT l.""ID"", dt.""ID"", inv.""ID"", (SELECT ""ID"" FROM bp WHERE ""ItemName"" LIKE 'Day%'), (SELECT ""ID"" FROM bp WHERE ""ItemName"" LIKE 'Bonus%'),
                         (SELECT ""ID"" FROM bp WHERE ""ItemName"" LIKE 'Extra%'), cpl.""ID"", pr.""ID"", op.""ID"" FROM l, dt, inv, cpl, pr, op", U, Customer);
                (Location, Device, Inventory, Day, Bonus, Extra, Desk, Promotion, Operator) = ((int)ids[0], (int)ids[1], (int)ids[2], (int)ids[3], (int)ids[4], (int)ids[5], (long)ids[6], (int)ids[7], (long)ids[8]);
            }

            /// <summary>
            /// Runs an operation as the signed-in payor, with an optional JSON body.
            /// </summary>
            public JToken Call(string operation, object body = null) => Helpers.Call(operation, body, Token);
        }

        /// <summary>
        /// A date counted in days from today as MM/dd/yyyy; Day(0) is today and Day(-1) yesterday,
        /// which the active-rental test uses for a rental already under way.
        /// </summary>
        private static string Day(int days) => DateTime.Today.AddDays(days).ToString("MM/dd/yyyy");

        /// <summary>An order line of the fixture's device, paid cash, from 10 am of day "from" to 10 am of day "to" (days from today).</summary>
        private static object Line(Fixture f, int from, int to, int profile, string slip = null) => new { BillingProfileID = profile, DeviceTypeID = f.Device, StyleName = "Style " + f.U, OperatorID = f.Operator,
            CustomerID = f.Customer, ArrivalDate = Day(from) + " 10:00 AM", DepartureDate = Day(to) + " 10:00 AM", Price = 50, ExtPrice = 50, PaymentMethodID = 3, PickupLocationID = f.Desk, SlipNumber = slip };

        /// <summary>A cash order of the fixture's payor placed through SaveOrder; its ID.</summary>
        private static long CashOrder(Fixture f, int from, int to) => (long)f.Call("SaveOrder", new { CustomerID = f.Customer, PickupLocationID = f.Location, PickupLocationTaxRate = 10, IsPrimaryOrder = true,
            CashTotal = 60, DeliveryFee = 5, DeliveryFeeWithTax = 5.5, CreatedBy = f.Customer, listEquipmentOrderDetail = new[] { Line(f, from, to, f.Day) } })["EquipmentOrderID"];

        /// <summary>
        /// This folder must match the folder OutsideServices writes to. Its files are named
        /// time-count-kind.txt, so a pattern such as "*clickatell*" picks out one service's
        /// requests.
        /// </summary>
        private const string Outside = "/tmp/lanvolio-run/outside";

        /// <summary>Whether a file of the folder matching the pattern holds all the texts (mails, stand-in requests).</summary>
        private static bool Sent(string folder, string pattern, params string[] texts) =>
            Directory.GetFiles(folder, pattern).Select(File.ReadAllText).Any(m => texts.All(m.Contains));

        /// <summary>A company account with a company employee (compor) who may order for it: their IDs.</summary>
        private static (long company, long compor) Company(Fixture f)
        {
            // Inserts a company tied to the fixture's site, a compor with access level 6, and the
            // link row that lets the compor order for the company. The compor's cell is 5550104
            // plus the last three characters of U, so it differs between fixtures.
            object[] ids = Sql(@"WITH c AS (INSERT INTO ""Company"" (""AccountName"",""LocationID"",""PONumber"",""CompanyEmail"",""CreatedDate"",""UpdatedDate"",""QBPaidBalance"",""IsDeleted"")
                  VALUES ('Account ' || @p0, @p1, 'PO' || @p0, 'company' || @p0 || '@test.local', now(), now(), 0, false) RETURNING ""ID""),
              o AS (INSERT INTO ""Compor"" (""FirstName"",""LastName"",""EmailAddress"",""CellNumber"",""UserAccessLevelID"",""IsDeleted"",""InActive"") VALUES ('Carl', 'Compor' || @p0, 'compor' || @p0 || '@test.local', '5550104' || right(@p0, 3), 6, false, false) RETURNING ""ID""),
              a AS (INSERT INTO ""ComporAccountDetail"" (""ComporID"",""CompanyID"") SELECT o.""ID"", c.""ID"" FROM o, c)
              SELECT c.""ID"", o.""ID"" FROM c, o", f.U, f.Location);
            // Both IDs are unboxed as long, so the query must return 64-bit IDs.
            return ((long)ids[0], (long)ids[1]);
        }

        /// <summary>A company order of the fixture's payor placed by the compor through SaveCompOrder (charged to the company's PO); its ID.</summary>
        private static long CompanyOrder(Fixture f, (long company, long compor) c) => (long)f.Call("SaveCompOrder", new { IsPrimaryOrder = true, CompanyID = c.company, ComporId = c.compor, PickupLocationID = f.Location,
            CashTotal = 40, CompanyTaxRate = 0, CreatedBy = c.compor, listCompEquipmentOrderDetail = new[] { Line(f, 1, 2, f.Day, "Slip" + f.U) } })["EquipmentOrderID"];

        /// <summary>
        /// Checks the quote and price lookups against the fixture's rates.
        /// </summary>
        [Fact]
        public void QuotesPricesAndPromotionsAreGiven()
        {
            // Each test starts from a fresh fixture, so the tests do not depend on one another's
            // data or order.
            var f = new Fixture();
            // Day 3 at 10 am to day 4 at 10 am is 24 hours, inside the Day profile's 0 to 24, so
            // the quote picks Day.
            JToken quote = f.Call("GetOrderBillingProfile", new { locationID = f.Location, devicetypid = f.Device, pickupDate = Day(3), pickupTime = "10:00 am", returnDate = Day(4), returnTime = "10:00 am", CustomerID = f.Customer });
            Assert.True((bool)quote["Result"]);
            Assert.Equal(f.Day, (int)quote["BillingProfileID"]);
            // A 24-hour request whose 25 to 40 hour window is reused by the bonus and extension
            // lookups below.
            var hours = new { DeviceTypeID = f.Device, RentalHours = 24, LocationID = f.Location, rentalFromHours = 25, rentalToHours = 40 };
            // 40 is the Day profile's company price: its regular price 50 minus the 10 the fixture
            // subtracts.
            Assert.Equal(40m, (decimal)f.Call("GetRentalPrice", hours)["CompPrice"]);
            // Single requires exactly one rate for 20 hours, the Day one, even though the Bonus
            // profile covers the same 0 to 24 hours.
            Assert.Equal(f.Day, (int)f.Call("GetRentalPriceList", new { DeviceTypeID = f.Device, RentalHours = 20, LocationID = f.Location }).Single()["BillingProfileID"]);
            // The tag shows "Day", the profile's Description, not its ItemName, which carries the
            // suffix, followed by the regular price 50 as $50.00.
            Assert.Equal("Day: $50.00", (string)f.Call("GetRentalRatesByDeviceID", new { DeviceTypeID = f.Device, LocationID = f.Location })["ListRentalPriceTag"].Single());
            Assert.Equal(f.Bonus, (int)f.Call("GetBonusDayBillingProfileInfo", hours)["BillingProfileID"]);
            Assert.Equal(f.Bonus, (int)f.Call("GetBonusDayBillingProfileInfoList", hours).Single()["BillingProfileID"]);
            // The 25 to 40 hour window falls inside the Extra profile's 25 to 48.
            Assert.Equal(f.Extra, (int)f.Call("GetExtensionDayBillingProfileInfo", hours)["BillingProfileID"]);
            JToken bonus = f.Call("ApplyBonus", new { DeviceTypeID = f.Device, LocationID = f.Location, PickUpDate = Day(3), PickUpTime = "10:00 am", ReturnDate = Day(4), ReturnTime = "10:00 am", RewardPoint = 14 });
            Assert.True((bool)bonus["IsBonusDayProfile"]);
            // −14 is the reward point the fixture gave the Bonus profile.
            Assert.Equal(-14m, (decimal)bonus["RewardPoint"]);
            // The code is sent as "p" plus U while the fixture stored "P" plus U, so this expects
            // the lookup to match the code whatever its case.
            Assert.Equal(10, (int)f.Call("GetPromotionDetailByLocationIDNCode", new { promocode = "p" + f.U, DestinationID = f.Location })["PromotionFigure"]);
            // 0 before the payor has any order; the order test expects 1 once one is placed.
            Assert.Equal(0, (int)f.Call("CheckIsCustomerSecondOrder?customerID=" + f.Customer));
            // Midnight of today is expected to be refused with this message.
            Assert.StartsWith("This Pick-Up Time is not available.", (string)f.Call("ValidateOrderTime", new { PickUpDate = Day(0), PickUpTime = "12:00 am", DeviceId = f.Device, LocationId = f.Location })["Message"]);
            // A null Message means the 10 am pickup on day 3 is accepted.
            Assert.Null((string)f.Call("ValidateOrderListTime", new[] { new { PickUpDate = Day(3), PickUpTime = "10:00 am", DeviceId = f.Device, LocationId = f.Location } }).Single()["Message"]);
            // A name from the database's own data, not from the fixture.
            Assert.Equal("Reward Policy", (string)f.Call("GetRewardPolicy")["TemplateName"]);
        }

        /// <summary>
        /// Places a cash order, then lists it, issues it, notifies staff and tries to void it.
        /// </summary>
        [Fact]
        public void OrderIsPlacedListedIssuedAndItsVoidDeclinedByTheGateway()
        {
            var f = new Fixture();
            // A cash order from day 2 at 10 am to day 3 at 10 am.
            long order = CashOrder(f, 2, 3);
            // The order mail must name the payor's address, the order as EOE plus its ID, the
            // operator's full name and the pick-up desk, all in one file.
            Assert.True(Sent(SiteClient.MailFolder, "*.eml", f.Email, "EOE" + order, "Olive Operator" + f.U, "Desk " + f.U));
            // Now 1, after the order placed above.
            Assert.Equal(1, (int)f.Call("CheckIsCustomerSecondOrder?customerID=" + f.Customer));
            // Finds the order in the payor's history and expects its status to offer an extension.
            Assert.Equal("Extend", (string)f.Call("GetCustomerOrderHistory?CustomerId=" + f.Customer)["orderHistories"].Single(x => (long)x["EquipmentOrderID"] == order)["OrderStatus"]);
            Assert.Equal("Scooter " + f.U, (string)f.Call("GetOrderDetailsByOrderID?OrderId=" + order)["DeviceTypeName"]);
            // The device is given by its EMV ID, the fixture inventory's "EMV" plus U.
            f.Call("AddDeviceInventoryID", new { OrderID = order, DeviceInventoryID = "EMV" + f.U });
            // Assert.Equal compares the arrays item by item, so the row must hold the fixture's
            // inventory ID as an int and Issued true.
            Assert.Equal(new object[] { f.Inventory, true }, Sql(@"SELECT ""DeviceInventoryID"", ""Issued"" FROM ""EquipmentOrderDetail"" WHERE ""EquipmentOrderID"" = @p0", order));
            f.Call("OrderNotificationEmail", new { EquipmentOrderID = order, ItemName = "Scooter " + f.U, PickUpDate = Day(2), PickUpTime = "10:00 AM", ReturnDate = Day(3), ReturnTime = "10:00 AM", RentalPeriod = "1 Day" });
            Assert.True(Sent(SiteClient.MailFolder, "*.eml", "rentals@lanvolio.local", "New order EOE" + order));

            // as if charged to a card: the gateway stand-in declines the void, and the order stays paid
            Sql(@"WITH p AS (INSERT INTO ""AuthorizedPaymentProfile"" (""CustomerID"",""PaymentProfileID"",""CardTypeID"",""CardExpDate"",""IsActive"",""CreatedDate"",""UpdatedDate"",""IsDeleted"")
                VALUES (@p0, 'PP', 1, now() + interval '1 year', true, now(), now(), false) RETURNING ""ID"")
                UPDATE ""EquipmentOrder"" SET ""IsCreditBilled"" = true, ""CreditTotal"" = 60, ""CapturePaymentProfileID"" = p.""ID"", ""CapturePaymentTransactionID"" = 'T1', ""CapturePaymentTransactionDate"" = now() FROM p WHERE ""EquipmentOrder"".""ID"" = @p1", f.Customer, order);
            // The order was just marked as charged to a card profile with transaction T1. The void
            // is expected to fail with this message.
            Assert.Equal("An error occured.", (string)f.Call("CancelOrderByOrderId", new { OrderId = order, RefundType = "Void" }));
            // The failed void must leave the order not refunded.
            Assert.False((bool)Sql(@"SELECT ""IsRefundCredit"" FROM ""EquipmentOrder"" WHERE ""ID"" = @p0", order)[0]);
        }

        /// <summary>
        /// Places a signed order, has the operator sign, then extends it through a second order
        /// tied to the first.
        /// </summary>
        [Fact]
        public void SignedOrderIsExtendedThroughItsPrimaryOrder()
        {
            var f = new Fixture();
            // SaveOrderList takes a list of orders and answers with the formatted ID, e.g.
            // "EOE123".
            string saved = (string)f.Call("SaveOrderList", new[] { new { CustomerID = f.Customer, PickupLocationID = f.Location, PickupLocationTaxRate = 10, IsPrimaryOrder = true, CashTotal = 55,
                CreatedBy = f.Customer, equipmentOrderDetailRequest = Line(f, 1, 2, f.Day) } })["EquipmentOrderIDWithFormat"];
            // Substring(3) drops the three-letter "EOE" prefix: "EOE123" gives 123.
            long order = long.Parse(saved.Substring(3));

            // the payor signed in the app; the operator signs the attestation through the link
            string token = (string)Sql(@"SELECT ""OperatorToken"" FROM ""ElectronicAttestation"" WHERE ""OrderID"" = @p0", order)[0];
            // The operator's attestation page, found by the token stored with the order, must name
            // the operator.
            Assert.True(((string)Call("GetDeviceTrainingVideoAndDataForOperator?OperatorGuid=" + token)["TermsAndConditionText"]).Contains("Olive Operator" + f.U));
            // The operator completes the attestation through that token, with no sign-in.
            Assert.True((bool)Call("UpdateDeviceTrainingVideoAndDataForOperator", new { OperatorGuid = token, IsCompletedAttestation = true }));
            // Signs the payor in again with the order as PrimaryOrderId, and keeps the new token
            // for the calls that follow.
            f.Token = (string)Call("Login", new { f.Email, Password = "Pass@1", PrimaryOrderId = order })["Token"];
            // The rental runs from day 1 to day 2 and the new return date is day 3, so the whole
            // rental is 48 hours.
            JToken quote = f.Call("GetOrderBillingProfile", new { locationID = f.Location, devicetypid = f.Device, pickupDate = Day(1), pickupTime = "10:00 am", returnDate = Day(2), returnTime = "10:00 am",
                newReturnDate = Day(3), newReturnTime = "10:00 am", CustomerID = f.Customer, orderId = order.ToString() });
            // 48 hours is inside Extra's 25 to 48 and past Day's 0 to 24, so the quote picks
            // Extra.
            Assert.Equal(f.Extra, (int)quote["BillingProfileID"]);
            // The extension is a second order, not primary, that points at the first through
            // PrimaryOrderId, with a line from day 2 to day 3 on the Extra profile.
            string extension = (string)f.Call("SaveOrderList", new[] { new { CustomerID = f.Customer, PickupLocationID = f.Location, PickupLocationTaxRate = 10, IsPrimaryOrder = false, PrimaryOrderId = order,
                CashTotal = 33, CreatedBy = f.Customer, equipmentOrderDetailRequest = Line(f, 2, 3, f.Extra) } })["EquipmentOrderIDWithFormat"];
            // The extension's number is the new order's own ID, found through PrimaryOrderId,
            // followed by " EXT1".
            Assert.Equal("EOE" + Sql(@"SELECT ""ID"" FROM ""EquipmentOrder"" WHERE ""PrimaryOrderId"" = @p0", order)[0] + " EXT1", extension);
            // Placing the extension must move the primary order's return to day 3 at 10 am.
            Assert.Equal(DateTime.Today.AddDays(3).AddHours(10), (DateTime)Sql(@"SELECT ""DepartureDate"" FROM ""EquipmentOrderDetail"" WHERE ""EquipmentOrderID"" = @p0", order)[0]);
        }

        /// <summary>
        /// Places a company order and lists it. Then it notifies staff, forwards the payor's
        /// extension link to the compor, and refunds the order to the PO.
        /// </summary>
        [Fact]
        public void CompanyOrderIsPlacedListedForwardedToTheComporAndRefunded()
        {
            // The company order is for the fixture's payor, placed by the compor of the company
            // made next.
            var f = new Fixture();
            var c = Company(f);
            long order = CompanyOrder(f, c);
            // The company's only order must be marked as charged to its purchase order.
            Assert.True((bool)f.Call("GetCompanyOrderHistoryById?CompanyId=" + c.company)["orderHistories"].Single()["IsPOCharged"]);
            f.Call("CompOrderNotificationEmail", new { EquipmentOrderID = order, ItemName = "Scooter " + f.U, PickUpDate = Day(1), ReturnDate = Day(2), AccountName = "Account " + f.U });
            // The staff notice for a company order says "New company order".
            Assert.True(Sent(SiteClient.MailFolder, "*.eml", "rentals@lanvolio.local", "New company order EOE" + order));

            // the extension link the payor got by SMS is sent on to the compor, once
            Sql(@"INSERT INTO ""OrderNotificationLog"" (""NotificationType"",""PayorId"",""OperatorId"",""OrderID"",""CreatedDateTime"",""URLToken"") VALUES (1, @p0, @p1, @p2, now(), @p3)", f.Customer, f.Operator, order, "T" + f.U);
            // without the compor's cell number nothing is sent, and the caller is not told it was
            object cell = Sql(@"SELECT ""CellNumber"" FROM ""Compor"" WHERE ""ID"" = @p0", c.compor)[0];
            // The compor's cell is kept first so it can be put back after this case.
            Sql(@"UPDATE ""Compor"" SET ""CellNumber"" = NULL WHERE ""ID"" = @p0", c.compor);
            // An empty answer is expected when the compor has no cell number.
            Assert.Equal("", (string)Call("ForwardExtendOrderURLToCompor", new { OrderID = order, Token = "T" + f.U }));
            // Puts the saved cell back so the next forward can send.
            Sql(@"UPDATE ""Compor"" SET ""CellNumber"" = @p0 WHERE ""ID"" = @p1", cell, c.compor);
            // Forwards the link logged for token T plus U.
            Assert.Equal("Success", (string)Call("ForwardExtendOrderURLToCompor", new { OrderID = order, Token = "T" + f.U }));
            // The SMS request file must carry the payor's name and the order number in this
            // sentence.
            Assert.True(Sent(Outside, "*clickatell*", "Pat Payor" + f.U + " asks to extend order " + order));
            // A second forward of the same link is answered "Duplicate".
            Assert.Equal("Duplicate", (string)Call("ForwardExtendOrderURLToCompor", new { OrderID = order, Token = "T" + f.U }));

            // Cancels the order as a refund to the PO, on behalf of the compor.
            Assert.Equal("Your order has been cancelled successfully.", (string)f.Call("CancelOrderByOrderId", new { OrderId = order, RefundType = "RefundPO", ComporId = c.compor }));
            // The PO refund is expected to set IsRefundCash on the order.
            Assert.True((bool)Sql(@"SELECT ""IsRefundCash"" FROM ""EquipmentOrder"" WHERE ""ID"" = @p0", order)[0]);
        }

        /// <summary>
        /// Checks payment methods, card types and saved cards, and that adding a new card is
        /// declined.
        /// </summary>
        [Fact]
        public void PaymentMethodsCardsAndProfilesAreGivenAndTheGatewayStandInDeclinesANewCard()
        {
            var f = new Fixture();
            // Cash must be among the payor's payment methods.
            Assert.True(f.Call("GetAllPaymentMethodForCustomer")["ListPaymentMethod"].Any(x => (string)x["PaymentMethodName"] == "Cash"));
            // Purchase Order must be the company's only payment method.
            Assert.Equal("Purchase Order", (string)f.Call("GetAllPaymentMethodForCompany")["ListPaymentMethod"].Single()["PaymentMethodName"]);
            Assert.True(f.Call("GetAllCardType")["listCardType"].Any(x => (string)x["CardTypeName"] == "Visa"));
            JToken card = f.Call("AuthorizePaymentRequest", new { CustomerID = f.Customer, FirstName = "Pat", LastName = "Payor", address1 = "1 Main St", City = "Orlando", State = "FL", Zip = "32801",
                CreditCardNumber = "4111111111111111", ExpMonth = 12, ExpYear = DateTime.Today.Year + 2, CSV = "123", CardTypeID = 1 });
            // The new card is expected to be declined with a message beginning with these words.
            Assert.StartsWith("Declined: this is the AuthorizeNet stand-in", (string)card["ErrorMessage"]);

            // a card saved before: listed; its deletion is refused, as the gateway stand-in does not know it
            long profile = (long)Sql(@"INSERT INTO ""AuthorizedPaymentProfile"" (""CustomerID"",""PaymentProfileID"",""CardTypeID"",""CardLastFourDigit"",""CardExpDate"",""IsActive"",""CreatedDate"",""UpdatedDate"",""IsDeleted"")
                VALUES (@p0, 'PP', 1, '1111', @p1, true, now(), now(), false) RETURNING ""ID""", f.Customer, new DateTime(2035, 1, 1))[0];
            // The list item is built from the last four digits, the card type and the expiry month
            // and year: 1111, type 1 (Visa) and 2035-01-01 give "1111 (Visa - Jan/2035)".
            Assert.Equal("1111 (Visa - Jan/2035)", (string)f.Call("GetAllPaymentProfileByCustomerID?customerID=" + f.Customer)["listAuthorizePayment"].Single()["ddlItem"]);
            // An empty StatusCode is the refusal expected for this saved card.
            Assert.Equal("", (string)f.Call("DeleteAuthorizedPaymentProfile", new { AuthorizedPaymentProfileID = profile, CustomerID = f.Customer })["StatusCode"]);
            // The refused deletion must leave the profile in place.
            Assert.False((bool)Sql(@"SELECT ""IsDeleted"" FROM ""AuthorizedPaymentProfile"" WHERE ""ID"" = @p0", profile)[0]);
        }

        /// <summary>
        /// Checks the terms, the training text, and the resending of an order's attestation.
        /// </summary>
        [Fact]
        public void TermsAndTrainingAreGivenAndTheAttestationResent()
        {
            var f = new Fixture();
            // Template 1 is expected to be the device terms.
            Assert.Equal("Device Terms and Conditions", (string)f.Call("GetDeviceTermNCondition", new { ID = 1 })["TemplateName"]);
            JToken training = f.Call("GetDeviceTrainingVideoAndData", new { DeviceTypeID = f.Device, LocationID = f.Location, CustomerID = f.Customer, OperatorID = f.Operator });
            // The terms text must name the payor, after the word Payor.
            Assert.True(((string)training["TermsAndConditionText"]).Contains("Payor Pat Payor" + f.U));
            // The training text property is spelled TraningVideoText in the answer.
            Assert.StartsWith("<p>Please watch the training video", (string)training["TraningVideoText"]);
            long order = CashOrder(f, 1, 2);
            // Called with no token; the attestation is resent for the order just placed.
            Assert.Equal("Attestation has been successfully resent.", (string)Call("ReSendAttestation", new { EquipmentOrderID = order }));
            // The resent mail goes to the operator's address and names the order.
            Assert.True(Sent(SiteClient.MailFolder, "*.eml", "olive" + f.U + "@test.local", "EOE" + order));
        }

        /// <summary>
        /// Checks push tokens, the notification list and badge count, SMS sending, and the
        /// scheduler's final reminder.
        /// </summary>
        [Fact]
        public void PushNotificationsAreListedAndReadAndSmsRemindersSent()
        {
            var f = new Fixture();
            // LoggedOn 2 with the device token and hardware number; the answer must echo the
            // device token.
            Assert.Equal("D" + f.U, (string)f.Call("AddUpdateFCMToken", new { UserID = f.Customer, LoggedOn = 2, DeviceToken = "D" + f.U, HardwareNo = "H" + f.U })["DeviceToken"]);
            Sql(@"INSERT INTO ""PushNotificationLog"" (""CustomerID"",""Title"",""Body"",""IsRead"",""CreatedDate"") VALUES (@p0, 'Rental Reminder', 'Body ' || @p1, false, now())", f.Customer, f.U);
            Assert.Equal("Body " + f.U, (string)f.Call("AllPushNotificationList")["pushNotificationLogs"].Single()["Body"]);
            // The log row inserted unread gives a badge count of 1.
            Assert.Equal(1, (long)f.Call("GetBadgeCount")["BadgeCount"]);
            f.Call("MarkNotificationAsRead");
            // After MarkNotificationAsRead the count is 0.
            Assert.Equal(0, (long)f.Call("GetBadgeCount")["BadgeCount"]);
            // Sends an SMS through the site to the payor's cell with a 1 prefix. OutsideServices
            // answers /messages with 202, and the site is expected to report "Accepted".
            Assert.Equal("Accepted", (string)Call("Clickatell", new { ClickatellApiKey = "standin", toPhoneNumber = "1" + f.Cell, messageContent = "Hello " + f.U, fromPhoneNumber = "15550000000" }));
            // The Clickatell request file must carry the message text.
            Assert.True(Sent(Outside, "*clickatell*", "Hello " + f.U));

            // the scheduler's final reminder for a rental due back in FinalNotification minutes, by SMS and push
            long order = CashOrder(f, 0, 1);
            // Puts the order's return exactly FinalNotification minutes after the current minute,
            // then runs the scheduler. If that logs no final reminder (type 2), the return time is
            // set again from the new current minute and the run repeated once. For example, with a
            // setting of 30 at 10:17:45, the return is set to 10:47:00.
            for (int i = 0; i < 2 && Sql(@"SELECT 1 FROM ""OrderNotificationLog"" WHERE ""OrderID"" = @p0 AND ""NotificationType"" = 2", order).Length == 0; i++)
            {
                Sql(@"UPDATE ""EquipmentOrderDetail"" SET ""DepartureDate"" = date_trunc('minute', now()::timestamp)
                    + (SELECT ""FinalNotification"" FROM ""SMSNotificationConfiguration"" ORDER BY ""ID"" LIMIT 1) * interval '1 minute' WHERE ""EquipmentOrderID"" = @p0", order);
                Call("SMSNotification");
            }
            // The final reminder must have been logged by one of the runs.
            Assert.NotEmpty(Sql(@"SELECT 1 FROM ""OrderNotificationLog"" WHERE ""OrderID"" = @p0 AND ""NotificationType"" = 2", order));
            // The reminder is sent by SMS with the order number.
            Assert.True(Sent(Outside, "*clickatell*", "Your rental of order " + order + " is due back"));
            // The newest push notification must be the final reminder.
            Assert.Equal("Final Rental Reminder", (string)f.Call("AllPushNotificationList")["pushNotificationLogs"].First()["Title"]);
        }

        /// <summary>
        /// Checks device-tracking access, and the return of the device with a photo.
        /// </summary>
        [Fact]
        public void DeviceIsTrackedAndReturnedWithAPhoto()
        {
            var f = new Fixture();
            // A rental from today to tomorrow.
            long order = CashOrder(f, 0, 1);
            // A tracking grant that expires in 30 minutes, for a fresh user and the fixture's
            // inventory, under GUID G plus U.
            Sql(@"INSERT INTO ""GPSTrackingMaster"" (""UserID"",""InventoryID"",""GUID"",""ExpirationDateTime"",""CreatedDateTime"") VALUES (@p0, @p1, 'G' || @p2, now() + interval '30 minutes', now())", NewUser().ID, f.Inventory, f.U);
            // Asked from "SP", the grant answers with the inventory's ShadowPinDeviceUniqueID,
            // "SP" plus U.
            Assert.Equal("SP" + f.U, (string)Call("CheckDeviceTrackAUTH", new { RequestFrom = "SP", GUID = "G" + f.U })["deviceUniqueID"]);
            // The same GUID asked from "App" is refused with 401.
            Assert.Equal("401", (string)Call("CheckDeviceTrackAUTH", new { RequestFrom = "App", GUID = "G" + f.U })["StatusCode"]);
            Assert.Equal("200", (string)Call("CheckOrderById", new { RequestFrom = "SP", GUID = order.ToString() })["StatusCode"]);

            // no photo yet: the device's position is asked of LocateNow
            f.Call("AddDeviceInventoryID", new { OrderID = order, DeviceInventoryID = "EMV" + f.U });
            // False while no return photo exists; the check also asks LocateNow for the device.
            Assert.False((bool)Call("CheckForReturnDeviceImage?OrderId=" + order));
            // OutsideServices records /locatenow/ requests under that kind, and the file must hold
            // the device's ID.
            Assert.True(Sent(Outside, "*locatenow*", "SP" + f.U));
            // RentalImage is base64; the next assertion expects the saved file to hold its decoded
            // text.
            Call("ImageUploadedForReturnDevice", new { OrderId = order, RentalImage = "cGhvdG8=", MimeType = "image/png", FileName = "return.png" });
            // The photo is stored under the order ID with the extension of its PNG type.
            Assert.Equal("photo", File.ReadAllText("/tmp/lanvolio-run/ReturnRentalDeviceImages/" + order + ".png"));
            Assert.True((bool)Sql(@"SELECT ""ReturnedImage"" FROM ""EquipmentOrder"" WHERE ""ID"" = @p0", order)[0]);
            // The upload also sends an SMS about the returned device.
            Assert.True(Sent(Outside, "*clickatell*", "returned device of order " + order));
            // Once returned, the order no longer counts as active for the payor.
            Assert.False(f.Call("GetAllActiveOrderByCustomerID?CustomerID=" + f.Customer)["getAllActiveOrderMappers"].Any());
        }

        /// <summary>
        /// Checks that an active rental shows the battery level its device last reported.
        /// </summary>
        [Fact]
        public void RentalUnderWayShowsTheBatteryLevelItsDeviceLastReported()
        {
            var f = new Fixture();
            // From yesterday to tomorrow, so the rental is under way now.
            long order = CashOrder(f, -1, 1);
            f.Call("AddDeviceInventoryID", new { OrderID = order, DeviceInventoryID = "EMV" + f.U });
            // Reads the single active order's battery level anew at each call.
            Func<string> battery = () => (string)f.Call("GetAllActiveOrderByCustomerID?CustomerID=" + f.Customer)["getAllActiveOrderMappers"].Single()["BatteryLevel"];
            // "0%" is shown while the tracking file has no line for this device.
            Assert.Equal("0%", battery());

            // the device reports twice to the GPS vendor's database (the stand-in's file, newest last)
            File.AppendAllText("/tmp/lanvolio-run/DeviceTrackingDetails.tsv", "SP" + f.U + "\t80%\nSP" + f.U + "\t75%\n");
            // ShadowPinStandIn keeps the last matching line of each device, so 75%, written after
            // 80%, is the level shown.
            Assert.Equal("75%", battery());
        }

        /// <summary>
        /// Resends the attestation from the staff page of a customer's order history.
        /// </summary>
        [Fact]
        public void CustomerOrderHistoryResendsTheAttestationToTheOperator()
        {
            var f = new Fixture();
            long order = CashOrder(f, 1, 2);
            // A site client signed in to the staff pages.
            SiteClient c = SignedIn();
            // Posts back the OperatorLink control of the customer's order history page.
            SitePage page = c.PostBack(c.Get("CustomerOrderHistory.aspx?cid=" + f.Customer), "OperatorLink");
            // The page's HTML is passed as the assertion's message, so a failure shows what the
            // page held.
            Assert.True(page.Has("Attestation has been successfully resent."), page.Html);
            // The resent mail goes to the operator.
            Assert.True(Sent(SiteClient.MailFolder, "*.eml", "olive" + f.U + "@test.local", "EOE" + order));
        }

        /// <summary>
        /// Resends the attestation from the staff page of a compor's order history.
        /// </summary>
        [Fact]
        public void ComporOrderHistoryResendsTheAttestationToTheRecipient()
        {
            var f = new Fixture();
            var comp = Company(f);
            long order = CompanyOrder(f, comp);
            SiteClient c = SignedIn();
            // The control is named RecepientLink on the page, spelled that way.
            SitePage page = c.PostBack(c.Get("ComporOrderHistory.aspx?cid=" + comp.compor), "RecepientLink");
            Assert.True(page.Has("Attestation has been successfully resent."), page.Html);
            // The recipient is the order's payor, so the mail goes to the payor's address.
            Assert.True(Sent(SiteClient.MailFolder, "*.eml", f.Email, "EOE" + order));
        }

        /// <summary>
        /// Opens the company order from the compor's order history and checks what the page shows.
        /// </summary>
        [Fact]
        public void CompanyOrderOpensFromTheComporsOrderHistory()
        {
            var f = new Fixture();
            var comp = Company(f);
            long order = CompanyOrder(f, comp);
            SiteClient c = SignedIn();
            // Takes the first AddCompanyOrder.aspx?oid= link of the history page. With no match,
            // Groups[1].Value is an empty string.
            string link = Regex.Match(c.Get("ComporOrderHistory.aspx?cid=" + comp.compor).Html, "href=\"(AddCompanyOrder.aspx\\?oid=\\d+)\"").Groups[1].Value;
            SitePage page = c.Get(link);
            // The page must show the order number, the PO, account, compor, site, device type,
            // style and operator. It must also show both Day prices, $50.00 regular and $40.00
            // company.
            Assert.True(page.Has("EOE" + order) && page.Has("PO" + f.U) && page.Has("Account " + f.U) && page.Has("Carl Compor" + f.U) && page.Has("Site " + f.U)
                && page.Has("Scooter " + f.U) && page.Has("Style " + f.U) && page.Has("Olive Operator" + f.U) && page.Has("$50.00") && page.Has("$40.00"), page.Html);
        }
    }
}
