/*
 * Exercises the site's payment pages (payor billing, card payment, refund, receipt listing and
 * receipt download) end to end over HTTP, then checks both the returned HTML or PDF and the
 * database rows behind them. The constructor signs in and inserts one set of fixtures per test.
 * Order and Card add the order and card rows each test needs, and every assertion looks for names
 * or numbers tagged with the instance's unique suffix. Refund, Billing and PayWithNewCard post one
 * page's form with preset fields. Number and OrderRow read back what the site shows and stores.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;
using static LANVOLIO.Tests.Helpers;

namespace LANVOLIO.Tests
{
    /// <summary>
    /// Payor billing, card payments, refunds, receipt printing and receipts through the running site,
    /// signed in as a super admin the test makes, on a rental site (tax 10%, with the default mail and
    /// receipt templates as its own), a payor with a billing address, an operator and an account the test
    /// makes. Each order has one line arriving today; the card gateway stand-in declines every charge.
    /// </summary>
    public class PaymentsTests : MonoWebConfig
    {
        /// <summary>
        /// Unique letters appended to every fixture name, PO number and profile ID. xUnit builds a
        /// new instance per test, so each test gets its own suffix, and a search for "Payor" plus
        /// the suffix matches only that test's rows.
        /// </summary>
        private readonly string s = UniqueLetters();
        /// <summary>
        /// One row of IDs from the constructor's insert, keyed loc, dt, bp, cpl, cust, op and co.
        /// Order, Card and several page posts read it.
        /// </summary>
        private readonly Dictionary<string, object> f;
        /// <summary>
        /// Client signed in by the shared helper; every page request in the class goes through it
        /// and its session.
        /// </summary>
        private readonly SiteClient c;

        public PaymentsTests()
        {
            // Sign in before inserting fixtures, so each test starts with a live session.
            c = SignedIn();
            // One PostgreSQL statement whose data-modifying CTEs each run once, even lc and lt,
            // which the final SELECT never reads. Each CTE returns a single row, so the cross join
            // yields one row of seven IDs. lc puts the new site under location 1. lt copies one
            // receipt template per TemplateCode; DISTINCT ON with ORDER BY code then ID keeps the
            // lowest ID of each code. The account carries its own 5% tax and PO number 'PO' plus
            // the suffix.
            f = Row(@"WITH l AS (INSERT INTO ""Location"" (""LocationName"",""TaxRate"",""LocationTypeID"",""CreatedDate"",""UpdatedDate"",""IsGenerateAcceptBonusDay"",""IsDeleted"",""IsTwentyFourBySevenAvailability"",""DeliveryFee"",""IsDisplayOnReservationPortal"")
                  VALUES ('Site ' || @p0,10,1,now(),now(),false,false,false,0,false) RETURNING ""ID""),
              lc AS (INSERT INTO ""LocationConfiguration"" (""ParentLocationID"",""RentalSiteLocationID"") SELECT 1, ""ID"" FROM l),
              lt AS (INSERT INTO ""LocationReceiptTemplate"" (""LocationID"",""TemplateCode"",""TemplateContent"",""TemplateName"",""CreatedDate"",""UpdatedDate"",""IsDeleted"")
                  SELECT DISTINCT ON (rt.""TemplateCode"") l.""ID"", rt.""TemplateCode"", rt.""TemplateContent"", rt.""TemplateName"", now(), now(), false
                  FROM l, ""ReceiptTemplate"" rt WHERE rt.""IsDeleted"" IS NOT TRUE ORDER BY rt.""TemplateCode"", rt.""ID""),
              dt AS (INSERT INTO ""DeviceType"" (""DeviceTypeName"",""DeviceTypeShortName"",""Description"",""CreatedDate"",""UpdatedDate"",""IsDeleted"",""ChairPadPrice"",""OperatorOccupantSame"")
                  VALUES ('Scooter ' || @p0,'SC','Scooter',now(),now(),false,0,false) RETURNING ""ID""),
              bp AS (INSERT INTO ""BillingProfile"" (""ItemName"",""FromHour"",""ToHour"",""Description"",""CreatedDate"",""UpdatedDate"",""IsDeleted"",""DisplaySequence"",""IsActive"")
                  VALUES ('Day ' || @p0,0,24,'One day',now(),now(),false,1,true) RETURNING ""ID""),
              cpl AS (INSERT INTO ""CustomerPickupLocation"" (""CustomerPickupLocationName"",""CreatedDate"",""UpdatedDate"",""IsDeleted"",""IsShippingAddress"") VALUES ('Desk ' || @p0,now(),now(),false,false) RETURNING ""ID""),
              c AS (INSERT INTO ""Customer"" (""FirstName"",""LastName"",""EmailAddress"",""BillAddress1"",""BillCity"",""BillStateID"",""BillZip"",""IsSendEmail"",""CreatedDate"",""UpdatedDate"",""IsCompleted"",""RewardTurn"",""RewardsPoint"",""IsDeleted"",""AuthorizedProfileID"")
                  VALUES ('Pat','Payor' || @p0,'pat' || @p0 || '@mail.example','1 Main St','Orlando',10,'32801',false,now(),now(),true,false,0,false,'CP' || @p0) RETURNING ""ID""),
              op AS (INSERT INTO ""Operator"" (""CustomerID"",""FirstName"",""LastName"",""HeightFeet"",""HeightInch"",""IsSignOnFile"",""IsDefault"",""CreatedDate"",""UpdatedDate"",""IsDeleted"")
                  SELECT c.""ID"",'Opal','Op' || @p0,5,6,true,true,now(),now(),false FROM c RETURNING ""ID""),
              co AS (INSERT INTO ""Company"" (""AccountName"",""LocationID"",""TaxRate"",""PONumber"",""CreatedDate"",""UpdatedDate"",""QBPaidBalance"",""IsDeleted"")
                  SELECT 'Account ' || @p0,l.""ID"",5,'PO' || @p0,now(),now(),0,false FROM l RETURNING ""ID"")
              SELECT l.""ID"" loc, dt.""ID"" dt, bp.""ID"" bp, cpl.""ID"" cpl, c.""ID"" cust, op.""ID"" op, co.""ID"" co FROM l, dt, bp, cpl, c, op, co", s);
        }

        /// <summary>
        /// An order of the payor (or, for a company order, of the account at its 5%), with one line of $50
        /// ($100 on a company order) arriving today at 10 am, paid by card when it has a credit total, else
        /// cash (PO on a company order); a card charge was captured three days ago with a card on file.
        /// A delivery fee is paid by cash with the line.
        /// </summary>
        private long Order(bool company = false, decimal cash = 0, decimal credit = 0, bool cashBilled = false, bool creditBilled = false,
                           bool poCharged = false, decimal deliveryFee = 0)
        {
            // The card exists only for an already billed card order; 0 means none, and the insert
            // then leaves the capture columns NULL through the CASE and nullif.
            long card = creditBilled ? Card() : 0;
            // Positional parameters p0 to p15 follow the argument list below. A company order has
            // a NULL CustomerID but keeps the payor as the line's CustomerID. The line's payment
            // method is chosen as 2 for company, 1 when credit is above zero, else 3. For example,
            // Order(credit: 55) gives method 1 and prefix 3. The line runs from today 10:00 to
            // tomorrow 10:00 (34 hours after midnight). DeliveryFeeWithTax is the fee times 1.1,
            // so a $5 fee is stored as $5.50.
            var o = Row(@"WITH o AS (INSERT INTO ""EquipmentOrder"" (""CustomerID"",""CompanyID"",""IsCompanyOrder"",""CompanyTaxRate"",""PickupLocationID"",""PickupLocationTaxRate"",""IsRewardTurnOn"",""PercentageOff"",""ReasonOfPercentageOff"",
                  ""BillAtLaterDate"",""CashTotal"",""IsCashBilled"",""CreditTotal"",""IsCreditBilled"",""CapturePaymentTransactionID"",""CapturePaymentTransactionDate"",""CapturePaymentProfileID"",""IsPOCharged"",""IsRefundCash"",""IsRefundCredit"",""IsReceiptGenerated"",
                  ""CreatedDate"",""UpdatedDate"",""CreatedBy"",""IsDeleted"",""BounceBackOff"",""PONumber"",""IsOnlineOrdered"",""DeliveryFee"",""DeliveryFeeWithTax"",""IsRefundDeliveryFee"",""IsExcludeDeliveryFee"",""IsPrimaryOrder"",""OrderPrefixID"")
                  VALUES (CASE WHEN @p0 THEN NULL ELSE @p1 END, CASE WHEN @p0 THEN @p2 END, @p0, CASE WHEN @p0 THEN 5 END, @p3, 10, false, 0, '', false, @p4, @p5, @p6, @p7,
                          CASE WHEN @p8 > 0 THEN 'T' || @p8 END, CASE WHEN @p8 > 0 THEN now() - interval '3 days' END, nullif(@p8, 0), @p9, false, false, false,
                          now(), now(), 1, false, 0, CASE WHEN @p0 THEN 'PO' || @p10 END, false, @p11, @p11 * 1.1, false, false, true, CASE WHEN @p0 THEN 1 ELSE 3 END) RETURNING ""ID"")
              INSERT INTO ""EquipmentOrderDetail"" (""EquipmentOrderID"",""BillingProfileID"",""IsBonusBillingProfile"",""DeviceTypeID"",""CustomerID"",""OperatorID"",""IsSignOnFile"",""RiderRewardPoint"",""ArrivalDate"",""DepartureDate"",
                  ""Price"",""ExtPrice"",""PaymentMethodID"",""Note"",""Issued"",""Returned"",""CreatedDate"",""UpdatedDate"",""IsDeleted"",""PickupLocationID"",""IsShippingAddress"")
              SELECT o.""ID"", @p12, false, @p13, @p1, @p14, true, 0, current_date + interval '10 hours', current_date + interval '34 hours', CASE WHEN @p0 THEN 100 ELSE 50 END, CASE WHEN @p0 THEN 100 ELSE 50 END,
                     CASE WHEN @p0 THEN 2 WHEN @p6 > 0 THEN 1 ELSE 3 END, 'Note', false, false, now(), now(), false, @p15, false FROM o RETURNING ""ID"", ""EquipmentOrderID""",
                company, f["cust"], f["co"], f["loc"], cash, cashBilled, credit, creditBilled, card, poCharged, s, deliveryFee, f["bp"], f["dt"], f["op"], f["cpl"]);
            // Points the order's delivery fee at its only line, which is what lets the refund page
            // offer chkRefundDeliveryFee1.
            if (deliveryFee > 0) Row(@"UPDATE ""EquipmentOrder"" SET ""DeliveryEquipmentOrderDetailID"" = @p0 WHERE ""ID"" = @p1 RETURNING ""ID""", o["ID"], o["EquipmentOrderID"]);
            // Returns the order ID rather than the line ID; pages take it as oid or id.
            return (long)o["EquipmentOrderID"];
        }

        /// <summary>A Visa card on file of the payor (its customer profile at the gateway is CP and the suffix).</summary>
        private long Card()
        {
            // The profile ID 'PP' plus the suffix pairs with the payor's 'CP' plus the suffix. The
            // last four digits 1111 are what the payment page lists.
            return (long)Row(@"INSERT INTO ""AuthorizedPaymentProfile"" (""CustomerID"",""PaymentProfileID"",""CardTypeID"",""CardLastFourDigit"",""CardExpDate"",""FirstName"",""LastName"",""IsActive"",""CreatedDate"",""UpdatedDate"",""IsDeleted"")
                VALUES (@p0,'PP' || @p1,1,'1111',now() + interval '2 years','Pat','Payor' || @p1,true,now(),now(),false) RETURNING ""ID""", f["cust"], s)["ID"];
        }

        /// <summary>
        /// Whole stored order row, read after a page post to check the flags it set.
        /// </summary>
        private static Dictionary<string, object> OrderRow(long order) => Row(@"SELECT * FROM ""EquipmentOrder"" WHERE ""ID"" = @p0", order);

        /// <summary>
        /// The order number as the site displays it, formatted by the database function, so link
        /// text can be matched exactly.
        /// </summary>
        private static string Number(long order) => (string)Row(@"SELECT ""OrderIDWithPrefix""(@p0)::text AS n", order)["n"];

        /// <summary>The payor billing list searched for the text given.</summary>
        private SitePage Billing(string search) => c.Click(c.Get("ListPayorBilling.aspx"), "btnSearch", new Dictionary<string, string> { { "txtSearchText", search } });

        // ListPayorBilling

        [Fact]
        public void PayorBillingListsTheOrdersArrivingInADateRangeAtASite()
        {
            // A $55 cash total that is not yet billed, so the row still offers its COD button.
            long order = Order(cash: 55);
            string today = DateTime.Today.ToString("MM/dd/yyyy");
            // Picks the date-range option and limits it to today at this test's site, so only this
            // test's order can appear.
            SitePage p = c.Click(c.Get("ListPayorBilling.aspx"), "btnSubmit", new Dictionary<string, string> {
                { "Arrival", "rdlDateRange" }, { "txtFromDate", today }, { "txtToDate", today }, { "ddlLocation", Convert.ToString(f["loc"]) } });
            Assert.True(p.Has(">" + Number(order) + "</a>") && p.Has("Pat Payor" + s) && p.Has("$55.00") && p.Has("value=\"COD\""), p.Html);
        }

        [Fact]
        public void PayorBillingSearchesComeBackAfterBackFromAnOrder()
        {
            long order = Order(cash: 55);
            string today = DateTime.Today.ToString("MM/dd/yyyy");
            // the order's link on the list, then its Back
            Func<SitePage, SitePage> back = list =>
            {
                // Takes the order's link from the list, including any extra query. HtmlDecode
                // turns &amp; back into & before requesting it.
                string link = WebUtility.HtmlDecode(Regex.Match(list.Html, "href=\"(AddCustomerOrder.aspx\\?oid=" + order + "[^\"]*)\"").Groups[1].Value);
                // The order page's Back goes through a RedirectURL('...') call; the URL inside is
                // requested directly to come back to the list.
                SitePage p = c.Get(Regex.Match(WebUtility.HtmlDecode(c.Get(link).Html), "RedirectURL\\('([^']+)'\\)").Groups[1].Value);
                Assert.True(p.Has(">" + Number(order) + "</a>"), p.Url.ToString());
                return p;
            };
            SitePage byText = back(Billing("Payor" + s));
            // The search text typed before opening the order must be restored on the list.
            Assert.Equal("Payor" + s, byText.Fields[byText.Name("txtSearchText")]);
            SitePage byDate = back(c.Click(c.Get("ListPayorBilling.aspx"), "btnSubmit", new Dictionary<string, string> {
                { "Arrival", "rdlDateRange" }, { "txtFromDate", today }, { "txtToDate", today }, { "ddlLocation", Convert.ToString(f["loc"]) } }));
            // A date search must come back with its from-date and site selected.
            Assert.Equal(new[] { today, Convert.ToString(f["loc"]) }, new[] { byDate.Fields[byDate.Name("txtFromDate")], byDate.Fields[byDate.Name("ddlLocation")] });
        }

        [Fact]
        public void PayorBillingSearchNeedsAText()
        {
            // An empty search is refused with a message instead of listing every order.
            Assert.True(Billing("").Has("Please enter search text."));
        }

        [Fact]
        public void PayorBillingWritesTheCutOffOfEachRowToItsLogFile()
        {
            // The site's log lives five directories above the test binaries, under the UI project.
            // The file name carries today's date as day_month_year.
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../003_LANVOLIOUI/src/LogFiles/Levels_Log_" + DateTime.Now.ToString("dd_MM_yyyy") + ".txt");
            // Only text appended after this point is read, so earlier runs cannot satisfy the
            // check; a missing file counts as length 0.
            long before = File.Exists(log) ? new FileInfo(log).Length : 0;
            Order(cash: 55);
            Billing("Payor" + s);
            string added;
            // FileShare.ReadWrite lets the file be read while the site may still hold it open for
            // writing. FileMode.Open throws if the search wrote no log at all.
            using (var stream = new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                stream.Seek(before, SeekOrigin.Begin);
                added = new StreamReader(stream).ReadToEnd();
            }
            Assert.True(added.Contains("void utc time :"));
        }

        [Fact]
        public void PayorBillingTakesCashOnDelivery()
        {
            long order = Order(cash: 55);
            // The search returns only this order, so the single btnCODOrChargePO on the page
            // belongs to it.
            SitePage p = c.Click(Billing("Payor" + s), "btnCODOrChargePO");
            Assert.True(p.Has("value=\"COD Paid\""), p.Html);
            Assert.True((bool)OrderRow(order)["IsCashBilled"]);

            // an order whose company flag is not set is taken as well
            long unflagged = Order(cash: 20);
            // Sets the company flag to NULL, neither true nor false, to check that ProcessCOD
            // still bills such an order as cash.
            Sql(@"UPDATE ""EquipmentOrder"" SET ""IsCompanyOrder"" = NULL WHERE ""ID"" = @p0", unflagged);
            // Called straight through the business layer, not the page; the 1 is passed as the
            // code expects.
            new LANVOLIO.BAL.EquipmentOrderEntity().ProcessCOD(unflagged, 1);
            Assert.True((bool)OrderRow(unflagged)["IsCashBilled"]);
        }

        [Fact]
        public void PayorBillingChargesACompanyOrderToItsPurchaseOrder()
        {
            long order = Order(company: true, cash: 105);
            // The search text is the PO number that both the account and the order carry.
            SitePage p = c.Click(Billing("PO" + s), "btnCODOrChargePO");
            Assert.True(p.Has("value=\"Charged PO #PO" + s + "\""), p.Html);
            Assert.True((bool)OrderRow(order)["IsPOCharged"]);
        }

        [Fact]
        public void PayorBillingSendsACardChargeToThePaymentPage()
        {
            long order = Order(credit: 55);
            // The card button leads away from the list to the payment page for this order.
            SitePage p = c.Click(Billing("Payor" + s), "btnChargeOnCard");
            Assert.True(p.Url.ToString().Contains("CCPaymentProcess.aspx?oid=" + order));
            Assert.True(p.Has(Number(order)) && p.Has("$55.00"), p.Html);
        }

        [Fact]
        public void PayorBillingSendsARefundToTheRefundPage()
        {
            // An already billed cash order is what the list offers a refund for.
            long order = Order(cash: 55, cashBilled: true);
            SitePage p = c.Click(Billing("Payor" + s), "btnCreditRefund");
            Assert.True(p.Url.ToString().Contains("RefundProcess.aspx?oid=" + order));
            Assert.True(p.Has(Number(order)) && p.Has("$55.00"), p.Html);
        }

        // CCPaymentProcess

        /// <summary>The payment page of an unpaid card order of $55, submitted with a new card of the payor and the fields given.</summary>
        private SitePage PayWithNewCard(Dictionary<string, string> fields)
        {
            // A complete new-card form with the payor's own name and billing address and an expiry
            // two years ahead. Each test overrides only the field it exercises.
            var values = new Dictionary<string, string> {
                { "txtFirstName", "Pat" }, { "txtLastName", "Payor" + s }, { "txtAddress1", "1 Main St" }, { "txtCity", "Orlando" }, { "ddlState", "10" },
                { "txtZip", "32801" }, { "ddlCreditCardType", "1" }, { "txtCreditCardNumber", "4111111111111111" }, { "txtCSV", "123" },
                { "ddlExpiryMonth", "12" }, { "ddlExpiryYear", DateTime.Today.AddYears(2).Year.ToString() } };
            // Given fields replace the defaults; an empty string keeps the field but blanks it.
            foreach (var field in fields) values[field.Key] = field.Value;
            // Each call makes a fresh $55 unbilled card order, so tests never share an order.
            return c.Click(c.Get("CCPaymentProcess.aspx?oid=" + Order(credit: 55)), "btnSubmit", values);
        }

        [Fact]
        public void CardPaymentWithANewCardIsRefusedByTheGatewayStandIn()
        {
            SitePage p = PayWithNewCard(new Dictionary<string, string>());
            // The new card is refused at the gateway's customer payment profile step, before any
            // charge.
            Assert.True(p.Has("Error At Payment : Error At Creating Customer Payment Profile in Authorize.Net: Declined"), p.Html);
        }

        [Fact]
        public void CardPaymentWithTheCardOnFileIsDeclinedAndTheOrderMarkedDeclined()
        {
            // The card is created before the order, so the payment page lists it among existing
            // cards.
            long card = Card(), order = Order(credit: 55);
            SitePage p = c.Get("CCPaymentProcess.aspx?oid=" + order);
            Assert.True(p.Has("1111 (Visa - "), p.Html);
            // Submits by choosing the stored card's row ID instead of typing a card.
            p = c.Click(p, "btnSubmit", new Dictionary<string, string> { { "ddlExistingCard", card.ToString() } });
            Assert.True(p.Has("Error At Payment : ResponseCode : 2 ==> Declined"), p.Html);
            var o = OrderRow(order);
            // A declined charge sets IsDeclined and leaves IsCreditBilled false, so the order
            // stays unpaid.
            Assert.True((bool)o["IsDeclined"]);
            Assert.False((bool)o["IsCreditBilled"]);
        }

        [Fact]
        public void CardVerificationOnlyIsDeclinedByTheGatewayStandIn()
        {
            // Ticking verify-only asks only for an authorization, which the gateway declines with
            // its own message.
            SitePage p = PayWithNewCard(new Dictionary<string, string> { { "cbVerifyCreditCard", "on" } });
            Assert.True(p.Has("Credit Card authorization failed due to invalid card number or insufficient balance on card"), p.Html);
        }

        [Fact]
        public void CardPaymentNeedsTheCardNumber()
        {
            Assert.True(PayWithNewCard(new Dictionary<string, string> { { "txtCreditCardNumber", "" } }).Has("Please enter card number."));
        }

        [Fact]
        public void CardHolderEmailMustBeAnEmailAddress()
        {
            Assert.True(PayWithNewCard(new Dictionary<string, string> { { "txtEmailAddress", "not-an-email" } }).Has("Please enter a valid email address."));
        }

        [Fact]
        public void CardHolderMayNotBearAnotherPayorsName()
        {
            // A second customer named Dana Dup plus the suffix, with no email. Giving the card
            // holder that name must be refused.
            Row(@"INSERT INTO ""Customer"" (""FirstName"",""LastName"",""IsSendEmail"",""CreatedDate"",""UpdatedDate"",""IsCompleted"",""RewardTurn"",""RewardsPoint"",""IsDeleted"")
                  VALUES ('Dana','Dup' || @p0,false,now(),now(),true,false,0,false) RETURNING ""ID""", s);
            Assert.True(PayWithNewCard(new Dictionary<string, string> { { "txtFirstName", "Dana" }, { "txtLastName", "Dup" + s } }).Has("A payor with this name already exists."));
        }

        // RefundProcess

        /// <summary>The refund page of the order, submitted with the refund ticked and its amount (the part: COD, CreditCard or ChargePO).</summary>
        private SitePage Refund(long order, string part, string amount, string field = null)
        {
            // By default the amount goes in txtRefund plus the part. The cash form names its box
            // txtRefundedCOD, so COD callers pass that name.
            return c.Click(c.Get("RefundProcess.aspx?oid=" + order), "btnSubmit", new Dictionary<string, string> {
                { "chkRefund" + part, "on" }, { field ?? "txtRefund" + part, amount } });
        }

        /// <summary>
        /// Row gives null when no refund transaction exists, so this is false until one is
        /// recorded.
        /// </summary>
        private static bool Refunded(long order) => Row(@"SELECT ""ID"" FROM ""RefundTransaction"" WHERE ""EquipmentOrderID"" = @p0", order) != null;

        [Fact]
        public void RefundOfCashWithTheDeliveryFeeIsRecordedWithTaxAndRemark()
        {
            // $50 and 10% tax, and a $5 delivery fee ($5.50 with tax), paid cash: $60.50.
            long order = Order(cash: 60.5m, cashBilled: true, deliveryFee: 5);
            // Fetched first so the click posts back the page's own form state.
            SitePage p = c.Get("RefundProcess.aspx?oid=" + order);
            p = c.Click(p, "btnSubmit", new Dictionary<string, string> {
                { "chkRefundCOD", "on" }, { "txtRefundedCOD", "20" }, { "chkRefundDeliveryFee1", "on" }, { "txtRemark", "Wet seat" } });
            Assert.True(p.Has("Refund Payment done successfully."), p.Html);
            var r = Row(@"SELECT ""RefundAmount"", ""RefundAmountWithoutTax"", ""RefundTypeID"" FROM ""RefundTransaction"" WHERE ""EquipmentOrderID"" = @p0", order);
            // $20 cash plus the $5 delivery fee is $25 before tax; at the site's 10% that is
            // $27.50.
            Assert.Equal(27.5m, (decimal)r["RefundAmount"]);
            Assert.Equal(25m, (decimal)r["RefundAmountWithoutTax"]);
            // The refund type recorded for a cash refund here; the PO refund below records 6.
            Assert.Equal(3, (int)r["RefundTypeID"]);
            var o = OrderRow(order);
            Assert.Equal("Wet seat", o["RefundNote"]);
            Assert.True((bool)o["IsRefundDeliveryFee"]);
        }

        /// <summary>
        /// Up to $50 of the $55 cash (the $50 line before tax) can be refunded, so $60 is refused
        /// and nothing is written.
        /// </summary>
        [Fact]
        public void RefundOfCashMayNotExceedWhatWasPaid()
        {
            long order = Order(cash: 55, cashBilled: true);
            SitePage p = Refund(order, "COD", "60", "txtRefundedCOD");
            Assert.True(p.Has("COD Refund Amount should greater than 0  and less than or equal to remaining Cash Total Amount excluding tax"), p.Html);
            Assert.False(Refunded(order));
        }

        [Fact]
        public void RefundOfAChargedPurchaseOrderIsRecordedAtTheCompanysTax()
        {
            // $100 line at the account's 5% is $105, already charged to the PO.
            long order = Order(company: true, cash: 105, poCharged: true);
            SitePage p = Refund(order, "ChargePO", "40");
            Assert.True(p.Has("Refund Payment done successfully."), p.Html);
            var r = Row(@"SELECT ""RefundAmount"", ""RefundTypeID"" FROM ""RefundTransaction"" WHERE ""EquipmentOrderID"" = @p0", order);
            // $40 at the company's 5% is $42; the site's 10% would have given $44.
            Assert.Equal(42m, (decimal)r["RefundAmount"]);
            Assert.Equal(6, (int)r["RefundTypeID"]);
        }

        [Fact]
        public void RefundToTheCardIsDeclinedByTheGatewayStandIn()
        {
            long order = Order(credit: 55, creditBilled: true);
            SitePage p = Refund(order, "CreditCard", "10");
            // A refused card refund writes no transaction, checked below.
            Assert.True(p.Has("Error At Refund Payment : ResponseCode : 2 ==> Declined"), p.Html);
            Assert.False(Refunded(order));
        }

        [Fact]
        public void RefundToTheCardMayNotExceedWhatWasCharged()
        {
            long order = Order(credit: 55, creditBilled: true);
            // The $55 charge is $50 before tax, so $51 is over the limit.
            Assert.True(Refund(order, "CreditCard", "51").Has("Credit Card Refund Amount should greater than 0  and less than or equal to remaining Credit Total Amount excluding tax"));
            Assert.False(Refunded(order));
        }

        [Fact]
        public void RefundOfAPurchaseOrderMayNotExceedWhatWasCharged()
        {
            long order = Order(company: true, cash: 105, poCharged: true);
            // The $105 PO charge is $100 before tax, so $101 is over the limit.
            Assert.True(Refund(order, "ChargePO", "101").Has("Charge PO Refund Amount should greater than 0  and less than or equal to remaining Order Amount excluding tax"));
            Assert.False(Refunded(order));
        }

        // ListReceiptPrinting and DownloadRecipt

        [Fact]
        public void ReceiptPrintingFindsAPaidOrderAndOpensItsReceipts()
        {
            long order = Order(cash: 55, cashBilled: true);
            SitePage p = c.Click(c.Get("ListReceiptPrinting.aspx"), "btnSearch", new Dictionary<string, string> { { "txtSearchText", "Payor" + s } });
            // The row shows the operator in its own cell and Yes for the signature on file set on
            // the order line.
            Assert.True(p.Has(">" + Number(order) + "</a>") && p.Has("Opal Op" + s + "</td>") && p.Has("Yes<br/>"), p.Html);
            // Posting back the sign-on-file header link re-sorts the list and marks the column
            // ascending; the order must still be listed.
            p = c.PostBack(p, "lnkbtnSingOnFile");
            Assert.True(p.Has("class=\"ascending\"") && p.Has(">" + Number(order) + "</a>"), p.Html);
            p = c.Click(p, "btnGenerateRecipt");
            // The list opens the customer copy of the receipt (isForCustomer=True).
            Assert.True(p.Url.ToString().Contains("DownloadRecipt.aspx?id=" + order + "&isForCustomer=True"));
            // $50.00 is the line price before tax, not the $55 paid.
            Assert.True(p.Has("Cash Order Receipt") && p.Has("Scooter " + s) && p.Has("$50.00"), p.Html);
        }

        [Fact]
        public void ReceiptPrintingSearchNeedsAText()
        {
            Assert.True(c.Click(c.Get("ListReceiptPrinting.aspx"), "btnSearch", new Dictionary<string, string> { { "txtSearchText", "" } }).Has("Please enter search text."));
        }

        [Fact]
        public void CashReceiptIsRenderedByTheReportRenderer()
        {
            long order = Order(cash: 55, cashBilled: true);
            // The response body is the PDF itself, so the names and dataset checked below must
            // appear as text inside it.
            SitePage p = c.Click(c.Get("DownloadRecipt.aspx?id=" + order + "&isForCustomer=True"), "btnGenerateReceipt");
            Assert.StartsWith("%PDF", p.Html);
            Assert.True(p.Has("CashOrderDataSet") && p.Has("Pat Payor" + s) && p.Has("Opal Op" + s));
            // Rendering the receipt sets IsReceiptGenerated on the order.
            Assert.True((bool)OrderRow(order)["IsReceiptGenerated"]);
        }

        [Fact]
        public void CompReceiptIsRenderedFromTheSitesTemplate()
        {
            long order = Order(company: true, cash: 105, poCharged: true);
            // The non-customer copy rendered by the HiqPDF button uses the receipt template copied
            // to the site in the constructor.
            SitePage p = c.Click(c.Get("DownloadRecipt.aspx?id=" + order + "&isForCustomer=False"), "btnGenerateReceiptHiqPDF");
            Assert.StartsWith("%PDF", p.Html);
            // PDF literal strings escape parentheses with a backslash, so "(Day ...)" is searched
            // as \(Day ...\).
            Assert.True(p.Has("Receipt of order " + Number(order)) && p.Has("Scooter " + s + " \\(Day " + s + "\\) at Site " + s), p.Html);
        }
    }
}
