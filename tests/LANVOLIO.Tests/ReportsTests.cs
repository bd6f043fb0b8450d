/*
 * Checks the site's report pages against one set of rows inserted fresh for each test. The
 * constructor makes an admin user and writes a rental site with its device, customer, company and
 * two orders in one SQL statement, then signs that user in. Each test fills a report's search
 * form, submits it through Search or a postback, and reads the result with Rows, which turns the
 * page's first bordered HTML table into one dictionary per row. Assertions pick rows by a unique
 * cell through RowWith and compare the cells against the inserted values.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using LANVOLIO.DAL;
using LANVOLIO.Utility;
using Xunit;
using static LANVOLIO.Tests.Helpers;

namespace LANVOLIO.Tests
{
    /// <summary>
    /// The report pages through the running site, signed in as a site admin the test makes, whose only
    /// rental site (tax 7%) is the test's own. There the test puts two orders made today: a cash order
    /// of $107.00 by card with a refund of $53.50 (so $3.50 tax is left), its device out with the
    /// operator, and a company order of $210.00 charged to the account's PO at the company's 5%
    /// ($10.00 tax). The report stand-in shows each data source as a table, checked cell by cell.
    /// </summary>
    public class ReportsTests : MonoWebConfig
    {
        /// <summary>
        /// Formatted with the invariant culture so the slashes and month-first order do not depend
        /// on the machine's locale; it matches the form fields' expected date text.
        /// </summary>
        private static readonly string Today = DateTime.Today.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);

        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own suffix and its own
        /// rows, and suffix-based lookups never match another test's data.
        /// </summary>
        private readonly string s = Unique();
        /// <summary>
        /// The columns returned by the final SELECT of the setup statement: loc, cust, op, cash and
        /// comp, which are the new site, customer, operator and the two order IDs.
        /// </summary>
        private readonly Dictionary<string, object> f;
        private readonly SiteClient c;

        public ReportsTests()
        {
            User user = NewUser(UserAccessType.ADMIN, u => { u.FirstName = "Report"; u.LastName = "Admin" + s; });
            // The VALUES (false),(true) join makes two orders from one INSERT, and x picks each
            // column's value. The cash order (x false) bills 107 to credit at prefix 3; the
            // company order bills 210 as cash total, marks the PO charged and uses prefix 1. Each
            // order gets one detail line. The cash line has the inventory item, arrives tomorrow
            // at 10:00 and is issued. The company line has no item, arrives a day later, has an
            // extended price of 200 and is not issued. Only the cash order gets the 53.50 refund.
            f = Row(@"WITH l AS (INSERT INTO ""Location"" (""LocationName"",""AssociatedCompany"",""TaxRate"",""LocationTypeID"",""CreatedDate"",""UpdatedDate"",""IsGenerateAcceptBonusDay"",""IsDeleted"",""IsTwentyFourBySevenAvailability"",""DeliveryFee"",""IsDisplayOnReservationPortal"")
                  VALUES ('Site ' || @p0,'Assoc ' || @p0,7,1,now(),now(),false,false,false,0,false) RETURNING ""ID""),
              lc AS (INSERT INTO ""LocationConfiguration"" (""ParentLocationID"",""RentalSiteLocationID"") SELECT 1, ""ID"" FROM l),
              ra AS (INSERT INTO ""UserRentalSiteAssignment"" (""UserID"",""RentalSiteLocationID"") SELECT @p3, ""ID"" FROM l),
              dt AS (INSERT INTO ""DeviceType"" (""DeviceTypeName"",""DeviceTypeShortName"",""Description"",""CreatedDate"",""UpdatedDate"",""IsDeleted"",""ChairPadPrice"",""OperatorOccupantSame"")
                  VALUES ('Scooter ' || @p0,'SC','Scooter',now(),now(),false,0,false) RETURNING ""ID""),
              ec AS (INSERT INTO ""EquipmentColor"" (""EquipmentColorName"") VALUES ('Red ' || @p0) RETURNING ""ID""),
              inv AS (INSERT INTO ""Inventory"" (""ItemName"",""MakeOfItem"",""ModelOfItem"",""MaxWeightCapacity"",""EquipmentType"",""DeviceTypeID"",""EquipmentColorID"",""LocationID"",""EMVID"",""IsActive"",""CreatedDate"",""UpdatedDate"",""IsDeleted"",""IsGPSEnabled"")
                  SELECT 'Scooter ' || @p0,'Make','Model',300,true,dt.""ID"",ec.""ID"",l.""ID"",'EMV' || @p0,true,now(),now(),false,false FROM dt, ec, l RETURNING ""ID""),
              bp AS (INSERT INTO ""BillingProfile"" (""ItemName"",""FromHour"",""ToHour"",""Description"",""CreatedDate"",""UpdatedDate"",""IsDeleted"",""DisplaySequence"",""IsActive"")
                  VALUES ('Day ' || @p0,0,24,'One day',now(),now(),false,1,true) RETURNING ""ID""),
              cpl AS (INSERT INTO ""CustomerPickupLocation"" (""CustomerPickupLocationName"",""CreatedDate"",""UpdatedDate"",""IsDeleted"",""IsShippingAddress"") VALUES ('Desk ' || @p0,now(),now(),false,false) RETURNING ""ID""),
              c AS (INSERT INTO ""Customer"" (""FirstName"",""LastName"",""IsSendEmail"",""CreatedDate"",""UpdatedDate"",""IsCompleted"",""RewardTurn"",""RewardsPoint"",""IsDeleted"")
                  VALUES ('Pat','Payor' || @p0,false,@p1,@p1,true,true,12,false) RETURNING ""ID""),
              op AS (INSERT INTO ""Operator"" (""CustomerID"",""FirstName"",""LastName"",""HeightFeet"",""HeightInch"",""IsSignOnFile"",""IsDefault"",""CreatedDate"",""UpdatedDate"",""IsDeleted"")
                  SELECT c.""ID"",'Opal','Op' || @p0,5,6,true,true,now(),now(),false FROM c RETURNING ""ID""),
              oc AS (INSERT INTO ""Occupant"" (""OperatorID"",""FirstName"",""LastName"",""HeightFeet"",""IsDefault"",""CreatedDate"",""UpdatedDate"",""IsDelete"")
                  SELECT op.""ID"",'Otto','Occ' || @p0,5,true,now(),now(),false FROM op RETURNING ""ID""),
              co AS (INSERT INTO ""Company"" (""AccountName"",""LocationID"",""TaxRate"",""PONumber"",""CreatedDate"",""UpdatedDate"",""QBPaidBalance"",""IsDeleted"")
                  SELECT 'Account ' || @p0,l.""ID"",5,'PO' || @p0,now(),now(),0,false FROM l RETURNING ""ID""),
              o AS (INSERT INTO ""EquipmentOrder"" (""CustomerID"",""CompanyID"",""IsCompanyOrder"",""CompanyTaxRate"",""PickupLocationID"",""PickupLocationTaxRate"",""IsRewardTurnOn"",""PercentageOff"",""ReasonOfPercentageOff"",
                  ""BillAtLaterDate"",""CashTotal"",""IsCashBilled"",""CreditTotal"",""IsCreditBilled"",""IsPOCharged"",""IsRefundCash"",""IsRefundCredit"",""IsReceiptGenerated"",""CreatedDate"",""UpdatedDate"",""CreatedBy"",
                  ""IsDeleted"",""BounceBackOff"",""PONumber"",""IsOnlineOrdered"",""DeliveryFee"",""DeliveryFeeWithTax"",""IsRefundDeliveryFee"",""IsExcludeDeliveryFee"",""IsPrimaryOrder"",""OrderPrefixID"")
                  SELECT CASE WHEN x THEN NULL ELSE c.""ID"" END, CASE WHEN x THEN co.""ID"" END, x, CASE WHEN x THEN 5 END, l.""ID"", 7, false, 0, '',
                         false, CASE WHEN x THEN 210 ELSE 0 END, false, CASE WHEN x THEN 0 ELSE 107 END, NOT x, x, false, false, false, @p1, @p1, @p3,
                         false, 0, CASE WHEN x THEN 'PO' || @p0 END, false, 0, 0, false, true, true, CASE WHEN x THEN 1 ELSE 3 END
                  FROM c, co, l, (VALUES (false), (true)) v(x) RETURNING ""ID"", ""IsCompanyOrder""),
              d AS (INSERT INTO ""EquipmentOrderDetail"" (""EquipmentOrderID"",""BillingProfileID"",""IsBonusBillingProfile"",""DeviceTypeID"",""DeviceInventoryID"",""SlipNumber"",""CustomerID"",""OperatorID"",""OccupantID"",
                  ""IsSignOnFile"",""RiderRewardPoint"",""ArrivalDate"",""DepartureDate"",""Price"",""ExtPrice"",""PaymentMethodID"",""Note"",""Issued"",""Returned"",""CreatedDate"",""UpdatedDate"",""IsDeleted"",""PickupLocationID"",""IsShippingAddress"")
                  SELECT o.""ID"", bp.""ID"", false, dt.""ID"", CASE WHEN o.""IsCompanyOrder"" THEN NULL ELSE inv.""ID"" END, 'SLIP' || @p0 || o.""ID"", c.""ID"", op.""ID"", oc.""ID"",
                         true, 0, @p2 + CASE WHEN o.""IsCompanyOrder"" THEN interval '1 day' ELSE interval '0' END, @p2 + interval '3 days', 100, CASE WHEN o.""IsCompanyOrder"" THEN 200 ELSE 100 END,
                         CASE WHEN o.""IsCompanyOrder"" THEN 2 ELSE 1 END, 'Note ' || @p0, NOT o.""IsCompanyOrder"", false, @p1, @p1, false, cpl.""ID"", false
                  FROM o, bp, dt, inv, c, op, oc, cpl),
              r AS (INSERT INTO ""RefundTransaction"" (""EquipmentOrderID"",""RefundAmount"",""RefundAmountWithoutTax"",""RefundDate"",""RefundTypeID"",""IsVoid"")
                  SELECT o.""ID"", 53.50, 50, @p1, 1, false FROM o WHERE NOT o.""IsCompanyOrder"")
              SELECT l.""ID"" loc, c.""ID"" cust, op.""ID"" op, (SELECT ""ID"" FROM o WHERE NOT ""IsCompanyOrder"") cash, (SELECT ""ID"" FROM o WHERE ""IsCompanyOrder"") comp
              FROM l, c, op", s, DateTime.Today.AddHours(12), DateTime.Today.AddDays(1).AddHours(10), user.ID);
            c = SignedIn(user);
        }

        /// <summary>
        /// Turns a setup value such as an integer ID into text, so it can be posted as a dropdown
        /// value or compared with a cell.
        /// </summary>
        private string V(string key) => Convert.ToString(f[key]);

        /// <summary>The rows of the report's table, each as its column name and cell text.</summary>
        private static List<Dictionary<string, string>> Rows(SitePage page)
        {
            // Only the first table with exactly this border attribute is read. If none is found,
            // the group is empty and the method returns an empty list.
            string table = Regex.Match(page.Html, "<table border=\"1\">(.*?)</table>", RegexOptions.Singleline).Groups[1].Value;
            List<string> heads = Regex.Matches(table, "<th>(.*?)</th>").Cast<Match>().Select(m => m.Groups[1].Value).ToList();
            // The header row holds th cells and no td cells, so it is skipped. Cells are keyed by
            // position into the header list, so a row with more cells than headers throws. Without
            // Singleline, a row or cell that spans lines is not matched.
            return Regex.Matches(table, "<tr>(<td>.*?)</tr>").Cast<Match>()
                .Select(r => Regex.Matches(r.Groups[1].Value, "<td>(.*?)</td>").Cast<Match>().Select((m, i) => new { m, i })
                    .ToDictionary(x => heads[x.i], x => WebUtility.HtmlDecode(x.m.Groups[1].Value)))
                .ToList();
        }

        /// <summary>The row whose column holds that value.</summary>
        private static Dictionary<string, string> RowWith(SitePage page, string column, string value) =>
            Rows(page).Single(r => r[column] == value);

        /// <summary>
        /// Loads the page fresh, then submits it with the named button and the given field values.
        /// </summary>
        private SitePage Search(string path, Dictionary<string, string> values) => c.Click(c.Get(path), "btnSearch", values);

        [Fact]
        public void ArrivalListShowsTheSitesArrivalsOfTheDay()
        {
            // Tomorrow is the cash line's arrival day. The company line arrives a day later, so
            // exactly one row is expected.
            SitePage page = Search("ReportArrivalList.aspx", new Dictionary<string, string> {
                { "txtArrivalDate", DateTime.Today.AddDays(1).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) }, { "ddlLocation", V("loc") } });
            var row = Rows(page).Single();
            Assert.Equal(new[] { "Opal Op" + s, "Opal Op" + s + " / Otto Occ" + s, "True", "EMV" + s, "Desk " + s },
                new[] { row["OperatorName"], row["OperatorOccupantName"], row["IsSignOnFile"], row["EMVID"], row["PickupLocationName"] });
            Assert.True(page.Has("LocationName: Site " + s));
        }

        [Fact]
        public void ArrivalListShowsTheOperatorAloneOnALineWithNoOccupant()
        {
            // Only the cash order's detail is changed; the company line falls outside the searched
            // arrival date anyway.
            Sql(@"UPDATE ""EquipmentOrderDetail"" SET ""OccupantID"" = NULL WHERE ""EquipmentOrderID"" = @p0", f["cash"]);
            SitePage page = Search("ReportArrivalList.aspx", new Dictionary<string, string> {
                { "txtArrivalDate", DateTime.Today.AddDays(1).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) }, { "ddlLocation", V("loc") } });
            // With no occupant, the combined cell keeps the operator's name with no " / " part.
            Assert.Equal("Opal Op" + s, Rows(page).Single()["OperatorOccupantName"]);
        }

        [Fact]
        public void CompanySalesTaxShowsTheTaxOfEachOrderOfTheUsersSites()
        {
            // Both orders were created today at noon, so the one-day range holds both of them.
            SitePage page = Search("ReportCompanySalesTax.aspx", new Dictionary<string, string> { { "txtFromDate", Today }, { "txtToDate", Today }, { "ddlSortBy", "CompanyName" } });
            Assert.Equal(2, Rows(page).Count);
            // The expected ID text joins a prefix to the order number; the company order, created
            // with prefix ID 1, is expected as "EOE".
            var comp = RowWith(page, "FormatedOrderID", "EOE" + V("comp"));
            Assert.Equal(new[] { "Account " + s, "True", "PO" + s, "210.00", "10.00" },
                new[] { comp["CompanyName"], comp["IsAccount"], comp["PONumber"], comp["CompOrderAmount"], comp["CompOrderTax"] });
            var cash = RowWith(page, "FormatedOrderID", "NC" + V("cash"));
            // Tax 3.50 is the 7.00 charged on 107.00 at 7% minus the 3.50 returned with the refund
            // (53.50 − 50.00).
            Assert.Equal(new[] { "Assoc " + s, "False", "107.00", "53.50", "3.50" },
                new[] { cash["CompanyName"], cash["IsAccount"], cash["CashOrderAmount"], cash["CashOrderRefunds"], cash["CashOrderTax"] });
        }

        [Fact]
        public void CustomerListShowsThePayorsUpdatedInTheRange()
        {
            // The customer row's created and updated dates were set to today at noon, so the payor
            // falls inside the range.
            SitePage page = Search("ReportCustomerList.aspx", new Dictionary<string, string> { { "txtFromDate", Today }, { "txtToDate", Today } });
            var row = RowWith(page, "PayorName", "Pat Payor" + s);
            // The payor was inserted with rewards turned on and 12 reward points; the test expects
            // them as "1" and "12.00".
            Assert.Equal(new[] { V("cust"), "Account " + s, "Opal Op" + s, "Otto Occ" + s, "1", "12.00" },
                new[] { row["PayorID"], row["CompanyName"], row["OperatorList"], row["OccupantList"], row["RewardsEnabled"], row["AccountBalance"] });
        }

        [Fact]
        public void CustomerReceiptHistoryFindsTheOrdersOfTheSearchText()
        {
            // The search text matches the occupant's last name, which appears on both orders'
            // lines.
            SitePage page = Search("ReportCustomerReceiptHistory.aspx", new Dictionary<string, string> { { "txtSearchText", "Occ" + s } });
            // The cash line was inserted as issued and the company line was not, giving two
            // different statuses.
            Assert.Equal(new[] { "Issued", "Reserved" },
                new[] { RowWith(page, "FormatedOrderId", "NC" + V("cash"))["OrderStatus"], RowWith(page, "FormatedOrderId", "EOE" + V("comp"))["OrderStatus"] });
            Assert.Equal("Pat Payor" + s, RowWith(page, "OrderID", V("cash"))["CustomerName"]);
        }

        [Fact]
        public void OperatorInventoryShowsWhatTheCustomersOperatorHas()
        {
            // Choosing the customer posts back first, so the operator list is filled before the
            // search can pick the operator.
            SitePage page = c.PostBack(c.Get("ReportOperatorInventory.aspx"), "ddlCustomer", values: new Dictionary<string, string> { { "ddlCustomer", V("cust") } });
            Assert.True(page.Has(">Opal Op" + s + "</option>"));
            page = c.Click(page, "btnSearch", new Dictionary<string, string> { { "ddlOperator", V("op") } });
            // Only the cash order's line carries an inventory item, so one row is expected.
            var row = Rows(page).Single();
            Assert.Equal(new[] { "Scooter " + s, "EMV" + s, "Pat Payor" + s, "Opal Op" + s, "Otto Occ" + s },
                new[] { row["ItemName"], row["EMVID"], row["CustomerName"], row["OperatorName"], row["OccupantName"] });
        }

        [Fact]
        public void SalesHistoryShowsTheItemsSoldAndTheirPdf()
        {
            var dates = new Dictionary<string, string> { { "txtFromDate", Today }, { "txtToDate", Today } };
            SitePage page = Search("ReportSalesHistory.aspx", dates);
            // One row per order detail: both orders have a single line dated today.
            Assert.Equal(2, Rows(page).Count);
            var row = RowWith(page, "SlipNumber", "SLIP" + s + V("cash"));
            // CreatedBy shows the admin's full name, since the orders were inserted with that user
            // as creator; Associate is the site's associated company text.
            Assert.Equal(new[] { "Day " + s, "Pat", "Opal", "Otto", "100.00", "Issued", "Report Admin" + s, "Assoc " + s },
                new[] { row["RateSelected"], row["PayorFirstName"], row["OperatorFirstName"], row["OccupantFirstName"], row["ItemPrice"], row["CurrentStatus"], row["CreatedBy"], row["Associate"] });
            Assert.Equal("Account " + s, RowWith(page, "SlipNumber", "SLIP" + s + V("comp"))["AccountName"]);

            // The same dates are posted again with the PDF button, and the response is expected to
            // be the raw document rather than HTML.
            SitePage pdf = c.Click(page, "btnGeneratePDF", dates);
            // "%PDF" is the fixed start of every PDF file.
            Assert.StartsWith("%PDF", pdf.Html);
            Assert.True(pdf.Has("SLIP" + s + V("cash")));
        }

        [Fact]
        public void SalesTaxShowsTheTaxOfTheLocationsOrders()
        {
            // The location dropdown is set to the test's own site, so only its two orders are
            // listed.
            SitePage page = Search("ReportSalesTax.aspx", new Dictionary<string, string> { { "txtFromDate", Today }, { "txtToDate", Today }, { "ddlLocation", V("loc") } });
            Assert.Equal(2, Rows(page).Count);
            var cash = RowWith(page, "FormatedOrderId", "NC" + V("cash"));
            // The site was linked to parent location 1, which the test expects to be named "Head
            // Office". BillTo is the payor for the cash order and the account name for the company
            // order.
            Assert.Equal(new[] { "Head Office", "Site " + s, "Pat Payor" + s, "107.00", "53.50", "3.50" },
                new[] { cash["ParentLocationName"], cash["LocationName"], cash["BillTo"], cash["OrderAmount"], cash["OrderRefunds"], cash["OrderTax"] });
            var comp = RowWith(page, "FormatedOrderId", "EOE" + V("comp"));
            Assert.Equal(new[] { "Account " + s, "210.00", "10.00" }, new[] { comp["BillTo"], comp["OrderAmount"], comp["OrderTax"] });
        }

        [Fact]
        public void DemoReportOpens()
        {
            SitePage page = c.Get("DemoReport.aspx");
            // The path check shows the request was not sent elsewhere, for example to a sign-in
            // page.
            Assert.EndsWith("/DemoReport.aspx", page.Url.AbsolutePath);
            Assert.True(page.Has("id=\"form1\""));
        }

        [Theory]
        [InlineData("ReportArrivalList.aspx", "txtArrivalDate", "Please enter arrival date.")]
        [InlineData("ReportCompanySalesTax.aspx", "txtFromDate", "Please enter from date.")]
        [InlineData("ReportCustomerList.aspx", "txtFromDate", "Please enter from date.")]
        [InlineData("ReportSalesHistory.aspx", "txtFromDate", "Please enter from date.")]
        [InlineData("ReportSalesTax.aspx", "txtFromDate", "Please enter from date.")]
        public void ReportAsksForTheDate(string path, string field, string message)
        {
            SitePage page = c.Get(path);
            Assert.False(page.Has(message));
            Assert.True(c.Click(page, "btnSearch", new Dictionary<string, string> { { field, "" } }).Has(message));
        }
    }
}
