/*
 * Drives the order pages of the running site, both as form posts through SiteClient and, where
 * script, popups or partial postbacks matter, through a Selenium browser. Fixture writes a
 * complete rental setup in one SQL statement and returns its IDs; PaidOrder adds ready-paid orders
 * directly in the database. OrderWithLine and AddLine step through the order form in the order a
 * user would, each postback starting from the page the previous one returned. Results are checked
 * in the database with Row, in the mail and message files written by the site, and in the returned
 * HTML or PDF.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using OpenQA.Selenium;
using Xunit;
using static LANVOLIO.Tests.Helpers;

namespace LANVOLIO.Tests
{
    /// <summary>
    /// Cash orders (AddCustomerOrder), the dashboard's item edit, PDF and index cards, and the order popups,
    /// through the running site, signed in as a super admin the test makes, on a rental site, device, rate,
    /// pick-up place, promotion and payor the test makes.
    /// </summary>
    public class OrdersTests : MonoWebConfig
    {
        /// <summary>
        /// A rental site (tax 10%, delivery fee $5, bonus days) with a device type, one of its devices, an
        /// accessory, a $50 day rate giving 2 reward points, a pick-up desk and a 10% promotion; and a payor
        /// (rewards on) with its operator and an occupant. The IDs by name: loc, dt, inv, acc, bp, cpl, pr,
        /// cust, op, occ, and s the names' suffix.
        /// </summary>
        private static Dictionary<string, object> Fixture()
        {
            // The one suffix names every fixture row, so tests can rebuild names such as "Style "
            // + s and find their rows among other tests' data.
            string s = UniqueLetters();
            // A chain of PostgreSQL data-modifying CTEs. Each INSERT returns its ID for later CTEs
            // to join on, and even the unreferenced ones (lc, ar, bpd, dc, plc) are executed. Each
            // CTE yields one row, so the final cross join returns exactly one row of IDs. The
            // numbers the tests rely on are set here: tax rate 10, delivery fee 5, regular price
            // 50 with 2 reward points, promotion figure 10, and the payor with RewardTurn on and 0
            // points.
            var ids = Row(@"WITH l AS (INSERT INTO ""Location"" (""LocationName"",""City"",""StateID"",""TaxRate"",""LocationTypeID"",""CreatedDate"",""UpdatedDate"",""IsGenerateAcceptBonusDay"",""IsDeleted"",""IsTwentyFourBySevenAvailability"",""DeliveryFee"",""IsDisplayOnReservationPortal"")
                  VALUES ('Site ' || @p0,'Orlando',10,10,1,now(),now(),true,false,false,5,false) RETURNING ""ID""),
              lc AS (INSERT INTO ""LocationConfiguration"" (""ParentLocationID"",""RentalSiteLocationID"") SELECT 1, ""ID"" FROM l),
              dt AS (INSERT INTO ""DeviceType"" (""DeviceTypeName"",""DeviceTypeShortName"",""Description"",""CreatedDate"",""UpdatedDate"",""IsDeleted"",""ChairPadPrice"",""OperatorOccupantSame"")
                  VALUES ('Scooter ' || @p0,'SC','Scooter',now(),now(),false,0,false) RETURNING ""ID""),
              ec AS (INSERT INTO ""EquipmentColor"" (""EquipmentColorName"") VALUES ('Red ' || @p0) RETURNING ""ID""),
              inv AS (INSERT INTO ""Inventory"" (""ItemName"",""MakeOfItem"",""ModelOfItem"",""MaxWeightCapacity"",""EquipmentType"",""DeviceTypeID"",""EquipmentColorID"",""LocationID"",""EMVID"",""IsActive"",""CreatedDate"",""UpdatedDate"",""IsDeleted"",""IsGPSEnabled"")
                  SELECT 'Scooter ' || @p0,'Make','Style ' || @p0,300,true,dt.""ID"",ec.""ID"",l.""ID"",'EMV' || @p0,true,now(),now(),false,false FROM dt, ec, l RETURNING ""ID""),
              acc AS (INSERT INTO ""AccessoryType"" (""AccessoryTypeName"",""IsDeleted"",""CreatedDate"",""UpdatedDate"") VALUES ('Basket ' || @p0,false,now(),now()) RETURNING ""ID""),
              ar AS (INSERT INTO ""AccessoryTypeRestriction"" (""AccessoryTypeID"",""DeviceTypeID"") SELECT acc.""ID"", dt.""ID"" FROM acc, dt),
              bp AS (INSERT INTO ""BillingProfile"" (""ItemName"",""FromHour"",""ToHour"",""Description"",""CreatedDate"",""UpdatedDate"",""IsDeleted"",""DisplaySequence"",""IsActive"")
                  VALUES ('Day ' || @p0,0,24,'One day',now(),now(),false,1,true) RETURNING ""ID""),
              bpd AS (INSERT INTO ""BillingProfileDetails"" (""BillingProfileID"",""DeviceTypeID"",""RegularPrice"",""CompPrice"",""RewardPoint"",""IsEnable"",""IsForPartialRefund"",""IsDispalyOnReservationPortal"",""isDeleted"",""LocationID"",""BillingProfileType"")
                  SELECT bp.""ID"", dt.""ID"", 50, 40, 2, true, false, true, false, l.""ID"", 1 FROM bp, dt, l),
              cpl AS (INSERT INTO ""CustomerPickupLocation"" (""CustomerPickupLocationName"",""CreatedDate"",""UpdatedDate"",""IsDeleted"",""IsShippingAddress"") VALUES ('Desk ' || @p0,now(),now(),false,false) RETURNING ""ID""),
              dc AS (INSERT INTO ""DestinationConfiguration"" (""ParentLocationID"",""RentalSiteLocationID"",""CustomerPickupLocationID"",""MMSDisplay"",""PortalDisplay"") SELECT 1, l.""ID"", cpl.""ID"", true, true FROM l, cpl),
              plc AS (INSERT INTO ""PickupLocationConfiguration"" (""DeviceTypeID"",""DestinationLocationID"",""CustomerPickupLocationID"") SELECT dt.""ID"", l.""ID"", cpl.""ID"" FROM dt, l, cpl),
              pr AS (INSERT INTO ""Promotion"" (""PromotionName"",""PromotionCode"",""PromotionType"",""PromotionFigure"",""Enable"",""IsDeleted"") VALUES ('Promo ' || @p0,'P' || @p0,false,10,true,false) RETURNING ""ID""),
              c AS (INSERT INTO ""Customer"" (""FirstName"",""LastName"",""EmailAddress"",""CellNumber"",""IsSendEmail"",""CreatedDate"",""UpdatedDate"",""IsCompleted"",""RewardTurn"",""RewardsPoint"",""IsDeleted"")
                  VALUES ('Pat','Payor' || @p0,'pat' || @p0 || '@mail.example','(555)010-2000',true,now(),now(),true,true,0,false) RETURNING ""ID""),
              op AS (INSERT INTO ""Operator"" (""CustomerID"",""FirstName"",""LastName"",""HeightFeet"",""HeightInch"",""IsSignOnFile"",""IsDefault"",""CreatedDate"",""UpdatedDate"",""IsDeleted"")
                  SELECT c.""ID"",'Pat','Payor' || @p0,5,6,false,true,now(),now(),false FROM c RETURNING ""ID""),
              oc AS (INSERT INTO ""Occupant"" (""OperatorID"",""FirstName"",""LastName"",""HeightFeet"",""IsDefault"",""CreatedDate"",""UpdatedDate"",""IsDelete"")
                  SELECT op.""ID"",'Olly','Occupant' || @p0,5,true,now(),now(),false FROM op RETURNING ""ID"")
              SELECT l.""ID"" loc, dt.""ID"" dt, inv.""ID"" inv, acc.""ID"" acc, bp.""ID"" bp, cpl.""ID"" cpl, pr.""ID"" pr, c.""ID"" cust, op.""ID"" op, oc.""ID"" occ
              FROM l, dt, inv, acc, bp, cpl, pr, c, op, oc", s);
            // The suffix is returned with the IDs so helpers can build the names of the fixture's
            // style, site and payor.
            ids["s"] = s;
            return ids;
        }

        /// <summary>
        /// Form values and expected strings need the fixture's IDs as text; Convert.ToString turns
        /// the boxed database values into it.
        /// </summary>
        private static string V(Dictionary<string, object> f, string key) => Convert.ToString(f[key]);

        /// <summary>
        /// A new order for the fixture's payor at its site, with one line paid by the payment method given
        /// (see AddLine), not yet submitted.
        /// </summary>
        private static SitePage OrderWithLine(SiteClient c, Dictionary<string, object> f, string paymentMethod)
        {
            SitePage p = c.Get("AddCustomerOrder.aspx");
            // Setting the hidden customer ID and clicking refresh loads the payor, which is what
            // the payor search hands back in the browser.
            p = c.Click(p, "btnRefreshCustomer", new Dictionary<string, string> { { "hdfCustomerID", V(f, "cust") } });
            // The pick-up location must be chosen before a line is added, since the line's lists
            // come from the chosen site.
            p = c.PostBack(p, "ddlPickUpLocation", values: new Dictionary<string, string> { { "ddlPickUpLocation", V(f, "loc") } });
            return AddLine(c, p, f, paymentMethod);
        }

        /// <summary>
        /// Adds a line to the order on the page: rate, device, style, accessory, operator, occupant,
        /// promotion, pick-up desk, tomorrow 10 am to the day after, the payment method given; saved in the
        /// list. Each dropdown that posts back is chosen in turn, as a user would.
        /// </summary>
        private static SitePage AddLine(SiteClient c, SitePage p, Dictionary<string, object> f, string paymentMethod, string note = "Note")
        {
            // Opens the new-line row whose insert controls are then filled.
            p = c.Click(p, "btnAddAnotherOperator");
            // The dropdowns that post back are chosen one at a time in this order, each on the
            // page returned by the previous choice, so earlier choices are kept.
            foreach (var choice in new[] { ("ddlEquipTypeInsert", V(f, "dt")), ("ddlBillingProfileInsert", V(f, "bp")), ("ddlOperatorNameInsert", V(f, "op")),
                                           ("ddlOccupantNameInsert", V(f, "occ")), ("ddlPromosInsert", V(f, "pr")), ("ddlPaymentMethodInsert", paymentMethod) })
                p = c.PostBack(p, choice.Item1, values: new Dictionary<string, string> { { choice.Item1, choice.Item2 } });
            // The line runs from tomorrow 10 am to the day after at 10 am, one day, which matches
            // the 0-to-24-hour rate of $50.
            string from = DateTime.Today.AddDays(1).ToString("MM/dd/yyyy"), to = DateTime.Today.AddDays(2).ToString("MM/dd/yyyy");
            // Fields that do not post back go with the insert click itself, as the browser would
            // send them.
            return c.Click(p, "btnInsert", new Dictionary<string, string> {
                { "ddlAccessoryTypeInsert", V(f, "acc") }, { "ddlStyleInsert", "Style " + V(f, "s") }, { "ddlPickupLocationInsert", V(f, "cpl") },
                { "txtArrivalDateInsert", from }, { "txtArrivalTimeInsert", "10:00 am" }, { "txtDepartureDateInsert", to },
                { "txtDepartureTimeInsert", "10:00 am" }, { "txtNotesInsert", note } });
        }

        /// <summary>Posts back the image button of the list's row given (0-based); they have no value to click.</summary>
        private static int RowNear(SitePage p, string id, string text)
        {
            // If the text is missing, IndexOf gives -1 and the first control becomes the nearest.
            int at = p.Html.IndexOf(text);
            // Every control whose name ends in "$" + id, in the order it appears in the HTML.
            var rows = System.Text.RegularExpressions.Regex.Matches(p.Html, "name=\"[^\"]*\\$" + id + "\"").Cast<System.Text.RegularExpressions.Match>().ToList();
            // Picks the control whose position in the HTML is nearest the text and returns its
            // 0-based index. For example, buttons at 1000 and 3000 with the text at 2800 give row
            // 1.
            return rows.IndexOf(rows.OrderBy(m => Math.Abs(m.Index - at)).First());
        }

        private static SitePage RowButton(SiteClient c, SitePage p, string id, int row)
        {
            // Takes the full name of the row-th matching control; ElementAt throws if the page has
            // fewer rows.
            string name = System.Text.RegularExpressions.Regex.Matches(p.Html, "name=\"([^\"]*\\$" + id + ")\"").Cast<System.Text.RegularExpressions.Match>().ElementAt(row).Groups[1].Value;
            return c.PostBack(p, name);
        }

        /// <summary>A cash order of the fixture's payor, paid, with one line of its device arriving at the time given for a day; the line's ID.</summary>
        private static long PaidOrder(Dictionary<string, object> f, DateTime arrival, string note)
        {
            // Inserts an already cash-billed order and one line in one statement. The order's
            // totals are 55 cash with a $5 delivery fee, 5.5 with tax. The line uses payment
            // method 3, price 50, and departs one day after its arrival. Returns the line's ID,
            // not the order's.
            return Convert.ToInt64(Row(@"WITH o AS (INSERT INTO ""EquipmentOrder"" (""CustomerID"",""IsCompanyOrder"",""PickupLocationID"",""PickupLocationTaxRate"",""IsRewardTurnOn"",""PercentageOff"",""ReasonOfPercentageOff"",""BillAtLaterDate"",
                  ""CashTotal"",""IsCashBilled"",""CreditTotal"",""IsCreditBilled"",""IsPOCharged"",""IsRefundCash"",""IsRefundCredit"",""IsReceiptGenerated"",""CreatedDate"",""UpdatedDate"",""CreatedBy"",""IsDeleted"",
                  ""BounceBackOff"",""DeliveryFee"",""DeliveryFeeWithTax"",""IsRefundDeliveryFee"",""IsExcludeDeliveryFee"",""IsPrimaryOrder"",""OrderPrefixID"")
                  VALUES (@p0,false,@p1,10,false,0,'',false,55,true,0,false,false,false,false,false,now(),now(),1,false,0,5,5.5,false,false,true,3) RETURNING ""ID"")
              INSERT INTO ""EquipmentOrderDetail"" (""EquipmentOrderID"",""BillingProfileID"",""IsBonusBillingProfile"",""DeviceTypeID"",""StyleName"",""OperatorID"",""IsSignOnFile"",""RiderRewardPoint"",""ArrivalDate"",""DepartureDate"",
                  ""Price"",""ExtPrice"",""PaymentMethodID"",""Note"",""Issued"",""Returned"",""CreatedDate"",""UpdatedDate"",""IsDeleted"",""PickupLocationID"",""IsShippingAddress"")
              SELECT o.""ID"", @p2, false, @p3, @p4, @p5, false, 0, @p6, @p6 + interval '1 day', 50, 50, 3, @p7, false, false, now(), now(), false, @p8, false FROM o RETURNING ""ID""",
                f["cust"], f["loc"], f["bp"], f["dt"], "Style " + V(f, "s"), f["op"], arrival, note, f["cpl"])["ID"]);
        }

        /// <summary>The dashboard's items of the fixture's site for today.</summary>
        private static SitePage Dashboard(SiteClient c, Dictionary<string, object> f)
        {
            // Ticking the location filter with the fixture's site limits the dashboard to this
            // test's items.
            return c.Click(c.Get("Default.aspx"), "btnSubmit", new Dictionary<string, string> { { "chkSearchBylocation", "on" }, { "ddlLocation", V(f, "loc") } });
        }

        [Fact]
        public void CashOrderIsSavedWithItsTotalsAndRewardsAndMailsThePayor()
        {
            var f = Fixture();
            SiteClient c = SignedIn();
            // Payment method "3" pays the line in cash, as the IsCashBilled check below shows.
            SitePage p = OrderWithLine(c, f, "3");
            // $50 less 10% is 45; tax 10% of 45 and the $5 delivery fee is 5; total 55, all cash.
            Assert.True(p.Has("$45.00") && p.Has("$55.00"), p.Html);
            // The totals above are checked on the form before submitting, because after submit the
            // same figures are read from the database.
            p = c.Click(p, "btnSubmit");

            // The payor's reward points are read with the order, so the rewards earned by the
            // order can be checked in the same query.
            var order = Row(@"SELECT o.""ID"", o.""IsCashBilled"", o.""CashTotal"", o.""DeliveryFee"", d.""ExtPrice"", d.""RiderRewardPoint"", d.""StyleName"", d.""OccupantID"",
                                     (SELECT ""RewardsPoint"" FROM ""Customer"" WHERE ""ID"" = o.""CustomerID"") AS ""RewardsPoint""
                              FROM ""EquipmentOrder"" o JOIN ""EquipmentOrderDetail"" d ON d.""EquipmentOrderID"" = o.""ID"" WHERE o.""CustomerID"" = @p0", f["cust"]);
            Assert.True((bool)order["IsCashBilled"]);
            Assert.Equal(55m, (decimal)order["CashTotal"]);
            Assert.Equal(5m, (decimal)order["DeliveryFee"]);
            Assert.Equal(45m, (decimal)order["ExtPrice"]);
            // The payor started at 0 points, and one line of the rate worth 2 reward points leaves
            // 2.
            Assert.Equal(2m, (decimal)order["RewardsPoint"]);
            // The occupant chosen on the line is saved on it.
            Assert.Equal(V(f, "occ"), Convert.ToString(order["OccupantID"]));
            // The attestation request goes to the payor by mail and by SMS (the Clickatell stand-in keeps each
            // message in a file), and is logged once.
            Assert.True(Directory.GetFiles(SiteClient.MailFolder, "*.eml").Any(m => File.ReadAllText(m).Contains("pat" + V(f, "s") + "@mail.example")));
            Assert.True(Directory.GetFiles("/tmp/lanvolio-run/outside", "*clickatell*").Any(m => File.ReadAllText(m).Contains("Dear Pat Payor" + V(f, "s"))));
            Assert.True(((string)Row(@"SELECT ""NotificationContent"" FROM ""OrderNotificationLog"" WHERE ""OrderID"" = @p0", order["ID"])["NotificationContent"]).Contains("You are the designated Recipient"));
        }

        /// <summary>The page's control of that ID (ASP.NET puts its containers' IDs around it), once the page shows it.</summary>
        private static IWebElement Control(IWebDriver driver, string id) => driver.Wait(d => d.FindElements(By.CssSelector("[id*=" + id + "]")).FirstOrDefault());

        /// <summary>The text of the option chosen in a dropdown.</summary>
        private static string Chosen(IWebDriver driver, string id) =>
            (string)((IJavaScriptExecutor)driver).ExecuteScript("var list = document.querySelector('[id*=" + id + "]'); return list && list.options[list.selectedIndex].text;");

        /// <summary>Chooses a value of a dropdown that posts back, and waits for the page to come back.</summary>
        private static void Choose(IWebDriver driver, string id, string value)
        {
            IWebElement list = Control(driver, id);
            list.FindElement(By.CssSelector("option[value='" + value + "']")).Click();
            // The wait ends once the list found before the click is disabled or detached from the
            // page, either of which shows the postback has taken over the page.
            driver.Wait(d => { try { return !list.Enabled; } catch (StaleElementReferenceException) { return true; } });
        }

        /// <summary>Clicks what opens a popup, does the popup's part in it, and comes back to the page once the popup has closed.</summary>
        private static void InPopup(IWebDriver driver, string opener, Action<IWebDriver> inPopup)
        {
            // The main window's handle is kept so the test can find the popup as the other window
            // and return afterwards.
            string page = driver.CurrentWindowHandle;
            Control(driver, opener).Click();
            // Waits until a second window exists and switches to it.
            driver.SwitchTo().Window(driver.Wait(d => d.WindowHandles.FirstOrDefault(h => h != page)));
            inPopup(driver);
            // The popup's own action must close it; the wait ends when only the main window is
            // left.
            driver.Wait(d => d.WindowHandles.Count == 1);
            driver.SwitchTo().Window(page);
        }

        [Fact]
        public void PayorFoundByTypingPartOfTheNameIsChosenForANewOrder()
        {
            var f = Fixture();
            using (var driver = Browser.SignedIn())
            {
                driver.Navigate().GoToUrl(new Uri(SiteClient.Root, "AddCustomerOrder.aspx"));
                IWebElement box = Control(driver, "txtSearchText");
                // Part of the name is enough for the page to offer matching payors in the
                // payorNames list.
                box.SendKeys("Payor" + V(f, "s"));
                // The first offered option's value is the payor's full name.
                string name = driver.Wait(d => d.FindElements(By.CssSelector("#payorNames option")).Select(o => o.GetDomProperty("value")).FirstOrDefault());
                Assert.Equal("Pat Payor" + V(f, "s"), name);
                box.Clear();
                box.SendKeys(name);
                // In the search popup the payor is picked by the link whose text is its ID, which
                // closes the popup.
                InPopup(driver, "btnSearchCustomer", popup => popup.Wait(d => d.FindElement(By.LinkText(V(f, "cust")))).Click());
                // The pick-up list shows only once the chosen payor has been loaded into the
                // order.
                driver.Wait(d => Control(d, "ddlPickUpLocation").Displayed);
                // The hidden field carries the chosen payor's ID for the postbacks that follow.
                Assert.Equal(V(f, "cust"), Control(driver, "hdfCustomerID").GetDomProperty("value"));
            }
        }

        [Fact]
        public void PayorOperatorAndOccupantAddedInTheirPopupsAreChosenOnTheOrder()
        {
            var f = Fixture();
            string s = V(f, "s");
            using (var driver = Browser.SignedIn())
            {
                driver.Navigate().GoToUrl(new Uri(SiteClient.Root, "AddCustomerOrder.aspx"));
                InPopup(driver, "btnSearchCustomer", popup =>
                {
                    // The quick form needs only a last name; the saved payor is then found by that
                    // name in the database.
                    Control(popup, "btnAddQuickCustomer").Click();
                    Control(popup, "txtLastName").SendKeys("Quick" + s);
                    Control(popup, "btnSubmit").Click();
                });
                driver.Wait(d => Control(d, "ddlPickUpLocation").Displayed);
                // The payor made in the popup is handed back and becomes the order's payor.
                Assert.Equal(Convert.ToString(Row(@"SELECT ""ID"" FROM ""Customer"" WHERE ""LastName"" = @p0", "Quick" + s)["ID"]), Control(driver, "hdfCustomerID").GetDomProperty("value"));

                Choose(driver, "ddlPickUpLocation", V(f, "loc"));
                Control(driver, "btnAddAnotherOperator").Click();
                // Operator and occupant links belong to the new line, so the test waits until its
                // controls exist.
                driver.Wait(d => d.FindElements(By.CssSelector("[id*=ddlEquipTypeInsert]")).Count > 0);
                Choose(driver, "ddlEquipTypeInsert", V(f, "dt"));
                InPopup(driver, "hypAddNewOperatorInsert", popup =>
                {
                    Control(popup, "txtOperatorFirstName").SendKeys("Otto");
                    Control(popup, "txtOperatorLastName").SendKeys("Operator" + s);
                    Control(popup, "txtOperatorEmailAddress").SendKeys("otto" + s + "@mail.example");
                    Control(popup, "txtOperatorWeight").SendKeys("150");
                    Control(popup, "btnSaveOperator").Click();
                });
                // The operator made in the popup is added to the line's list and chosen in it.
                driver.Wait(d => Chosen(d, "ddlOperatorNameInsert") == "Otto Operator" + s);
                InPopup(driver, "hypAddNewOccupantInsert", popup =>
                {
                    Control(popup, "txtOccupantFirstName").SendKeys("Olive");
                    Control(popup, "txtOccupantLastName").SendKeys("Occupant" + s);
                    Control(popup, "txtOccupantWeight").SendKeys("120");
                    Control(popup, "btnSaveOccupant").Click();
                });
                // Likewise the new occupant is chosen in the line's occupant list.
                driver.Wait(d => Chosen(d, "ddlOccupantNameInsert") == "Olive Occupant" + s);
            }
        }
        [Fact]
        public void CardPaymentIsDeclinedByTheGatewayStandInAndTheOrderMarkedDeclined()
        {
            var f = Fixture();
            SiteClient c = SignedIn();
            // Payment method "1" is the card.
            SitePage p = OrderWithLine(c, f, "1");
            // The card fields go with the submit; the expiry year is two years ahead so it stays
            // valid on any day.
            p = c.Click(p, "btnSubmit", new Dictionary<string, string> {
                { "txtFirstName", "Pat" }, { "txtLastName", "Payor" + V(f, "s") }, { "txtAddress1", "1 Main St" }, { "txtCity", "Orlando" },
                { "ddlState", "10" }, { "txtZip", "32801" }, { "ddlCreditCardType", "1" }, { "txtCreditCardNumber", "4111111111111111" },
                { "txtCSV", "123" }, { "ddlExpiryMonth", "12" }, { "ddlExpiryYear", DateTime.Today.AddYears(2).Year.ToString() } });
            // The order is kept even though the payment fails.
            Assert.True(p.Has("Order saved successfully, but payment failed"), p.Html);
            var order = Row(@"SELECT ""IsDeclined"", ""IsCreditBilled"", ""CreditTotal"" FROM ""EquipmentOrder"" WHERE ""CustomerID"" = @p0", f["cust"]);
            Assert.True((bool)order["IsDeclined"]);
            Assert.False((bool)order["IsCreditBilled"]);
            // The card total is still recorded, 55 as for the cash order, while IsCreditBilled
            // stays false.
            Assert.Equal(55m, (decimal)order["CreditTotal"]);
        }
        /// <summary>The page's control with that ID (a new line's controls end in "_0").</summary>
        private static IWebElement Field(IWebDriver driver, string id) => driver.FindElement(By.CssSelector("[id$='_" + id + "'], [id$='_" + id + "_0']"));

        /// <summary>Clicks the control, or the dropdown's option given, and waits until the panel around it has come back.</summary>
        private static void PostBack(IWebDriver driver, string id, object option = null)
        {
            IWebElement control = Field(driver, id);
            (option == null ? control : control.FindElement(By.CssSelector("option[value='" + option + "']"))).Click();
            // Enabled is read only to touch the element; the lambda returns true only when that
            // throws StaleElementReferenceException, meaning the panel around the control has been
            // replaced.
            driver.Wait(d => { try { return control.Enabled && false; } catch (StaleElementReferenceException) { return true; } });
        }

        /// <summary>A new order in the browser for the fixture's payor, as the payor search hands it back, at its site, with a new line open.</summary>
        private static void NewLineInBrowser(IWebDriver driver, Dictionary<string, object> f)
        {
            driver.Navigate().GoToUrl(new Uri(SiteClient.Root, "AddCustomerOrder.aspx"));
            ((IJavaScriptExecutor)driver).ExecuteScript("arguments[0].value = arguments[1]; arguments[2].click();", Field(driver, "hdfCustomerID"), V(f, "cust"), Field(driver, "btnRefreshCustomer"));
            // The add-line button appears only once the payor has been loaded.
            driver.Wait(d => d.FindElements(By.CssSelector("[id$='_btnAddAnotherOperator']")).Count > 0);
            PostBack(driver, "ddlPickUpLocation", f["loc"]);
            PostBack(driver, "btnAddAnotherOperator");
        }

        [Fact]
        public void NewLineWithoutARateIsRefusedAndCancelClosesItInTheBrowser()
        {
            using (var driver = Browser.SignedIn())
            {
                // A new line with no rate chosen is inserted, to see the page's own check refuse
                // it.
                NewLineInBrowser(driver, Fixture());
                Field(driver, "btnInsert").Click();
                // The validator of the new line's rate shows its message, so the page was not
                // posted.
                Assert.Equal("Please select rate.", driver.FindElement(By.CssSelector("[data-validator$='_reqddlBillingProfileInsert_0']")).Text);
                // The change-payment prompt stays hidden, as nothing was submitted.
                Assert.False(driver.FindElement(By.Id("divChangePaymentType")).Displayed);
                PostBack(driver, "btnCancelInsert");
                // After cancel the new line's insert button is gone, and the add-line button can
                // be used again.
                Assert.Empty(driver.FindElements(By.CssSelector("[id$='_btnInsert_0']")));
                Assert.True(Field(driver, "btnAddAnotherOperator").Enabled);
            }
        }

        [Fact]
        public void DeclinedCardOrderIsPaidByCashInsteadInTheBrowser()
        {
            var f = Fixture();
            using (var driver = Browser.SignedIn())
            {
                NewLineInBrowser(driver, f);
                // Payment method 1 is the card, which is declined on submit.
                foreach (var choice in new[] { ("ddlEquipTypeInsert", f["dt"]), ("ddlBillingProfileInsert", f["bp"]), ("ddlOperatorNameInsert", f["op"]), ("ddlPaymentMethodInsert", 1) })
                    PostBack(driver, choice.Item1, choice.Item2);
                string from = DateTime.Today.AddDays(1).ToString("MM/dd/yyyy"), to = DateTime.Today.AddDays(2).ToString("MM/dd/yyyy");
                // Dates and times are typed without posting back; they go with the insert.
                foreach (var text in new[] { ("txtArrivalDateInsert", from), ("txtArrivalTimeInsert", "10:00 am"), ("txtDepartureDateInsert", to), ("txtDepartureTimeInsert", "10:00 am") })
                    Field(driver, text.Item1).SendKeys(text.Item2);
                PostBack(driver, "btnInsert");
                foreach (var text in new[] { ("txtFirstName", "Pat"), ("txtLastName", "Payor" + V(f, "s")), ("txtAddress1", "1 Main St"), ("txtCity", "Orlando"),
                    ("txtZip", "32801"), ("txtCreditCardNumber", "4111111111111111"), ("txtCSV", "123") })
                    Field(driver, text.Item1).SendKeys(text.Item2);
                // These dropdowns do not post back, so their options are only clicked.
                foreach (var choice in new[] { ("ddlState", "10"), ("ddlCreditCardType", "1"), ("ddlExpiryMonth", "12"), ("ddlExpiryYear", DateTime.Today.AddYears(2).Year.ToString()) })
                    Field(driver, choice.Item1).FindElement(By.CssSelector("option[value='" + choice.Item2 + "']")).Click();
                PostBack(driver, "btnSubmit");
                // After the decline the page offers to change the payment type.
                Assert.True(driver.FindElement(By.Id("divChangePaymentType")).Displayed);
                // Accepting the change pays the order by cash instead.
                PostBack(driver, "btnChangePaymentTypeYes");
            }
            var order = Row(@"SELECT o.""IsCashBilled"", d.""PaymentMethodID"" FROM ""EquipmentOrder"" o JOIN ""EquipmentOrderDetail"" d ON d.""EquipmentOrderID"" = o.""ID"" WHERE o.""CustomerID"" = @p0", f["cust"]);
            Assert.True((bool)order["IsCashBilled"]);
            // The line's payment method becomes 3, cash, and the order counts as cash-billed.
            Assert.Equal(3, (int)order["PaymentMethodID"]);
        }

        [Fact]
        public void OrderBilledLaterIsSavedUnbilledThenEditedAndALineCancelled()
        {
            var f = Fixture();
            SiteClient c = SignedIn();
            // Two cash lines, the second noted "Second", on the same order.
            SitePage p = AddLine(c, OrderWithLine(c, f, "3"), f, "3", "Second");
            // Bill later saves the order without billing it.
            p = c.Click(p, "btnSubmit", new Dictionary<string, string> { { "chkBillCustomerLaterDate", "on" } });
            var order = Row(@"SELECT ""ID"", ""BillAtLaterDate"", ""IsCashBilled"", ""CashTotal"" FROM ""EquipmentOrder"" WHERE ""CustomerID"" = @p0", f["cust"]);
            Assert.True((bool)order["BillAtLaterDate"]);
            Assert.False((bool)order["IsCashBilled"]);
            // Two lines of 45 after the 10% promotion make 90, tax 10% adds 9, and the delivery
            // fee is charged once at 5.5 with tax, so 90 + 9 + 5.5 = 104.5.
            Assert.Equal(104.5m, (decimal)order["CashTotal"]);

            // Change the first line's note, cancel the second line and save.
            // The lines come back in no set order; the row of a line is the one whose buttons stand nearest its note.
            p = c.Get("AddCustomerOrder.aspx?oid=" + order["ID"]);
            int second = RowNear(p, "imgbtnEdit", ">Second<");
            // With two rows, indexed 0 and 1, 1 - second is the first line's row.
            p = RowButton(c, p, "imgbtnEdit", 1 - second);
            p = c.Click(p, "btnUpdate", new Dictionary<string, string> { { "txtNotesEdit", "Changed" } });
            // The row of "Second" is found again on the page returned by the update, because that
            // page's markup differs.
            p = RowButton(c, p, "imgbtnDelete", RowNear(p, "imgbtnDelete", ">Second<"));
            p = c.Click(p, "btnSubmit");
            // Aggregating by ID lists the lines in insert order, first line first, with each note
            // and its deleted flag.
            var lines = Row(@"SELECT string_agg(""Note"" || ':' || ""IsDeleted"", ',' ORDER BY ""ID"") AS ""Lines"" FROM ""EquipmentOrderDetail"" WHERE ""EquipmentOrderID"" = @p0", order["ID"]);
            Assert.Equal("Changed:false,Second:true", lines["Lines"]);
            // Cancelling one line marks only that line deleted; the order stays.
            Assert.False((bool)Row(@"SELECT ""IsDeleted"" FROM ""EquipmentOrder"" WHERE ""ID"" = @p0", order["ID"])["IsDeleted"]);
        }
        [Fact]
        public void DashboardItemIsEditedInlineWithItsDeviceIssued()
        {
            var f = Fixture();
            SiteClient c = SignedIn();
            // A line arriving today at 9 am appears on today's dashboard.
            long line = PaidOrder(f, DateTime.Today.AddHours(9), "Dash");
            // The fixture's site is new, so this is the only item, and row 0 is its edit button.
            SitePage p = RowButton(c, Dashboard(c, f), "imgbtnEdit", 0);
            // The device is picked by its inventory ID and marked issued, with a note, in the
            // inline edit.
            p = c.Click(p, "btnSave", new Dictionary<string, string> { { "ddlEmvID", V(f, "inv") }, { "ddlIssued", "True" }, { "txtNote", "Out" } });
            Assert.True(p.Has("Your changes have been saved."), p.Html);
            var item = Row(@"SELECT ""DeviceInventoryID"", ""Issued"", ""Note"" FROM ""EquipmentOrderDetail"" WHERE ""ID"" = @p0", line);
            Assert.Equal(V(f, "inv"), Convert.ToString(item["DeviceInventoryID"]));
            Assert.True((bool)item["Issued"]);
            Assert.Equal("Out", item["Note"]);
        }

        [Fact]
        public void DashboardListIsExportedAsPdf()
        {
            var f = Fixture();
            SiteClient c = SignedIn();
            PaidOrder(f, DateTime.Today.AddHours(9), "Pdf");
            // The export returns a PDF that contains the site's name.
            SitePage p = c.Click(Dashboard(c, f), "btnExportToPDF");
            Assert.StartsWith("%PDF", p.Html);
            Assert.True(p.Has("Site " + V(f, "s")));
        }

        [Fact]
        public void DashboardPrintsIndexCardsOfTheTickedItems()
        {
            var f = Fixture();
            SiteClient c = SignedIn();
            PaidOrder(f, DateTime.Today.AddHours(9), "Card");
            // Ticking an item's index checkbox makes the download a PDF of index cards.
            SitePage p = c.Click(Dashboard(c, f), "btnDownloadIndexCard", new Dictionary<string, string> { { "cbIndex", "on" } });
            Assert.StartsWith("%PDF", p.Html);
        }

        [Fact]
        public void OrderCountPopupShowsTheCountsItIsGiven()
        {
            // The popup shows the counts given in the query string, in the page's three count
            // fields.
            SitePage p = SignedIn().Get("ShowOrderCount.aspx?TotalOrder=7&CashOrder=5&DeclinedOrder=2");
            Assert.True(System.Text.RegularExpressions.Regex.IsMatch(p.Html, "txtTotalOrder\">7<[\\s\\S]*txtCashOrder\">5<[\\s\\S]*txtDeclinedOrders\">2<"), p.Html);
        }

        [Fact]
        public void RateInformationListsTheRatesOfADeviceAtASite()
        {
            var f = Fixture();
            SiteClient c = SignedIn();
            SitePage p = c.Click(c.Get("RateInformation.aspx"), "btnSearch", new Dictionary<string, string> { { "ddlDeviceType", V(f, "dt") }, { "ddlLocation", V(f, "loc") } });
            // The rate row lists its name, its description and the price of 50 with two decimals.
            Assert.True(System.Text.RegularExpressions.Regex.IsMatch(p.Html, "Day " + V(f, "s") + "</td>\\s*<td>One day</td>\\s*<td>50.00</td>"), p.Html);
        }

        [Fact]
        public void RateInformationAsksForTheDeviceType()
        {
            var f = Fixture();
            SiteClient c = SignedIn();
            // Searching with only a site chosen is refused with a message.
            SitePage p = c.Click(c.Get("RateInformation.aspx"), "btnSearch", new Dictionary<string, string> { { "ddlLocation", V(f, "loc") } });
            Assert.True(p.Has("Please select device type."));
        }

        [Fact]
        public void PromoInformationListsTheEnabledPromotions()
        {
            var f = Fixture();
            SitePage p = SignedIn().Get("PromoInformation.aspx");
            // The promotion row shows its code, an empty cell and the 10 figure as a percentage.
            Assert.True(System.Text.RegularExpressions.Regex.IsMatch(p.Html, "<td>P" + V(f, "s") + "</td>\\s*<td></td>\\s*<td>10%</td>"), p.Html);
        }

        [Fact]
        public void QuestionMarkShowsTheOccupantHelp()
        {
            // The help popup chosen by type=Occupant shows the occupant heading and text.
            SitePage p = SignedIn().Get("QuestionMarkData.aspx?type=Occupant");
            Assert.True(p.Has("Occupant Instruction") && p.Has("The Occupant is the person"));
        }

        [Fact]
        public void ReturnedDevicePhotoIsShownAndMarkingTheDeviceReturnedDeletesIt()
        {
            var f = Fixture();
            SiteClient c = SignedIn();
            // The line arrives today; its order ID names the returned-device photo.
            long order = Convert.ToInt64(Row(@"SELECT ""EquipmentOrderID"" FROM ""EquipmentOrderDetail"" WHERE ""ID"" = @p0", PaidOrder(f, DateTime.Today, "Back"))["EquipmentOrderID"]);
            // The photo is looked for as the order's ID with .jpg in that folder.
            string photo = "/tmp/lanvolio-run/ReturnRentalDeviceImages/" + order + ".jpg";
            File.WriteAllText(photo, "photo");
            SitePage p = c.Get("ShowReturnRentalDeviceImage.aspx?OrderId=" + order);
            // The page shows the photo by a path relative to the site.
            Assert.True(p.Has("src=\"ReturnRentalDeviceImages/" + order + ".jpg\""), p.Html);
            p = c.Click(p, "btnSubmit", new Dictionary<string, string> { { "markasreturned", "on" } });
            Assert.True(p.Has("Device mark as returned successfully."));
            Assert.True((bool)Row(@"SELECT ""Returned"" FROM ""EquipmentOrderDetail"" WHERE ""EquipmentOrderID"" = @p0", order)["Returned"]);
            // Marking the device returned sets Returned on the order's line and deletes the photo
            // file.
            Assert.False(File.Exists(photo));
        }

        /// <summary>
        /// Submits a new order whose line, paid by card, is still open (so the card fields are checked),
        /// with the card fields given.
        /// </summary>
        private static SitePage SubmitOpenCardLine(Dictionary<string, string> card)
        {
            // Each call makes its own fixture, so each test has a fresh payor and site.
            var f = Fixture();
            SiteClient c = SignedIn();
            SitePage p = c.Get("AddCustomerOrder.aspx");
            p = c.Click(p, "btnRefreshCustomer", new Dictionary<string, string> { { "hdfCustomerID", V(f, "cust") } });
            p = c.PostBack(p, "ddlPickUpLocation", values: new Dictionary<string, string> { { "ddlPickUpLocation", V(f, "loc") } });
            // The line is opened and set to card, payment 1, but never inserted; the submit then
            // checks the card fields.
            p = c.PostBack(c.Click(p, "btnAddAnotherOperator"), "ddlPaymentMethodInsert", values: new Dictionary<string, string> { { "ddlPaymentMethodInsert", "1" } });
            return c.Click(p, "btnSubmit", card);
        }

        [Fact]
        public void CardNumberIsRequired()
        {
            // Only a first name is given, so the missing card number is reported.
            Assert.True(SubmitOpenCardLine(new Dictionary<string, string> { { "txtFirstName", "Pat" } }).Has("Please enter card number."));
        }

        [Fact]
        public void CardHolderEmailMustBeAnEmailAddress()
        {
            // The card holder's email is checked for a valid address.
            Assert.True(SubmitOpenCardLine(new Dictionary<string, string> { { "txtEmailAddress", "not-an-email" } }).Has("Please enter a valid email address."));
        }

        [Fact]
        public void CardHolderMayNotBearAnotherPayorsName()
        {
            string last = "Dup" + UniqueLetters();
            // Another payor with the same first and last name as the card holder is inserted
            // before the submit.
            Row(@"INSERT INTO ""Customer"" (""FirstName"",""LastName"",""IsSendEmail"",""CreatedDate"",""UpdatedDate"",""IsCompleted"",""RewardTurn"",""RewardsPoint"",""IsDeleted"")
                  VALUES ('Dana',@p0,false,now(),now(),true,false,0,false) RETURNING ""ID""", last);
            // The card holder's name matching that payor is refused.
            Assert.True(SubmitOpenCardLine(new Dictionary<string, string> { { "txtFirstName", "Dana" }, { "txtLastName", last } }).Has("A payor with this name already exists."));
        }

        [Fact]
        public void PercentageOffMustBeAtMostAHundred()
        {
            var f = Fixture();
            SiteClient c = SignedIn();
            SitePage p = c.Click(c.Get("AddCustomerOrder.aspx"), "btnRefreshCustomer", new Dictionary<string, string> { { "hdfCustomerID", V(f, "cust") } });
            // A percentage off above 100, with a reason given, is refused when the totals are
            // refreshed.
            p = c.Click(p, "btnRefreshTotalOrderSum", new Dictionary<string, string> { { "txtPercentageOff", "150" }, { "txtReasonPercentageOff", "Loyal" } });
            Assert.True(p.Has("Please enter percentage off between 0 and 100."));
        }
    }
}
