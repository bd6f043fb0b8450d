/*
 * Each test seeds its own companies and compors, either through the entity classes or raw SQL,
 * then drives the account and compor pages with SiteClient posts or a Selenium browser. Checks
 * cover both the rendered HTML and the rows read back from the database. Searches filter on names
 * built with Unique, so exact counts such as 10 and 1 hold only while no other rows share those
 * prefixes. Outgoing mail is read from the .eml files in SiteClient.MailFolder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.Utility;
using OpenQA.Selenium;
using Xunit;
using static LANVOLIO.Tests.Helpers;

namespace LANVOLIO.Tests
{
    /// <summary>
    /// Company accounts and compors through the running site, signed in as a super admin the test makes.
    /// </summary>
    public class AccountsTests : MonoWebConfig
    {
        /// <summary>
        /// One generator shared by every NewCell call in the class.
        /// </summary>
        private static readonly Random Random = new Random();

        /// <summary>A cell number as the compor form stores it, "(area)first-second".</summary>
        private static string NewCell() => "(" + Random.Next(200, 999) + ")" + Random.Next(200, 999) + "-" + Random.Next(1000, 9999);

        /// <summary>
        /// Splits a NewCell string back into the form's three boxes by position, e.g.
        /// "(407)555-0101" gives Substring(1,3) "407", Substring(5,3) "555", Substring(9) "0101".
        /// </summary>
        private static Dictionary<string, string> CellFields(string cell) => new Dictionary<string, string> {
            { "txtBasicCellAreaCode", cell.Substring(1, 3) }, { "txtBasicCellPhone1", cell.Substring(5, 3) }, { "txtBasicCellPhone2", cell.Substring(9) } };

        /// <summary>
        /// Writes a company straight through CompanyEntity, bypassing the form. LocationID 2 is the
        /// same location value the form tests pick.
        /// </summary>
        private static Company NewCompany(string name, string associatedCompany = null)
        {
            CompanyEntity companies = new CompanyEntity();
            Company company = companies.Create();
            company.AccountName = name;
            company.AssociatedCompany = associatedCompany;
            // A fresh PO number, so a seeded company's PO clashes only when a test reuses it on
            // purpose, as the duplicate-field test does.
            company.PONumber = Unique("PO");
            company.LocationID = 2;
            company.TaxRate = 6.5m;
            companies.Save(company);
            return company;
        }

        /// <summary>
        /// Writes an active compor straight through ComporEntity. Without associatedCompany it gets
        /// its own Unique("Assoc") name, so it shares no associated company with other seeded
        /// compors.
        /// </summary>
        private static Compor NewCompor(string firstName, string lastName, string associatedCompany = null)
        {
            ComporEntity compors = new ComporEntity();
            Compor compor = compors.Create();
            compor.FirstName = firstName;
            compor.LastName = lastName;
            compor.EmailAddress = Unique("compor") + "@lanvolio.local";
            compor.UserAccessLevelID = (int)UserAccessType.Compor;
            compor.AssociatedCompanyName = associatedCompany ?? Unique("Assoc");
            compor.InActive = false;
            compors.Save(compor);
            return compor;
        }

        /// <summary>
        /// Reads every .eml file in the mail folder and keeps those whose text contains the
        /// address. Counts are meaningful only because each test uses a Unique address.
        /// </summary>
        private static string[] MailsTo(string email) =>
            Directory.GetFiles(SiteClient.MailFolder, "*.eml").Select(File.ReadAllText).Where(m => m.Contains(email)).ToArray();

        /// <summary>
        /// Finds the pager's "Next" submit button by a name containing "$dp" in the page HTML and
        /// clicks that name.
        /// </summary>
        private static SitePage NextPage(SiteClient client, SitePage page) =>
            client.Click(page, Regex.Match(page.Html, "name=\"([^\"]*\\$dp[^\"]*)\" value=\"Next\"").Groups[1].Value);

        [Fact]
        public void AccountListSearchesSortsAndPages()
        {
            // Eleven accounts, N00 to N10, one more than the first page shows.
            string prefix = Unique("Listed");
            for (int i = 0; i < 11; i++)
            {
                NewCompany(prefix + "N" + i.ToString("00"));
            }
            SiteClient client = SignedIn();
            SitePage page = client.Click(client.Get("ListAccount.aspx"), "btnSearch", new Dictionary<string, string> { { "txtSearchText", prefix } });
            // ">" + prefix counts only cells whose text starts with the prefix. On the first page
            // it must find exactly 10, with N00 among them in ascending order.
            Assert.Equal(10, Regex.Matches(page.Html, ">" + prefix).Count);
            Assert.True(page.Has(prefix + "N00<"));

            // The sort link's postback reverses the order: N10 now leads the first page and N00
            // drops off it.
            page = client.PostBack(page, "lnkSortAccount");
            Assert.True(page.Has(prefix + "N10<"));
            Assert.False(page.Has(prefix + "N00<"));

            // Under the reversed order, the second page holds the single remaining account, N00.
            page = NextPage(client, page);
            Assert.Equal(1, Regex.Matches(page.Html, ">" + prefix).Count);
            Assert.True(page.Has(prefix + "N00<"));
        }

        [Fact]
        public void AccountIsDeletedFromTheList()
        {
            Company company = NewCompany(Unique("Deleted"));
            SiteClient client = SignedIn();
            // Searching by the exact name leaves one row, so the single delete image button
            // belongs to this company.
            SitePage page = client.Click(client.Get("ListAccount.aspx"), "btnSearch", new Dictionary<string, string> { { "txtSearchText", company.AccountName } });
            page = client.ClickImage(page, "imgbtnDelete");
            Assert.True(page.Has("Record deleted successfully."));
            // The trailing "<" matches the name only as a whole cell's text, not as the start of a
            // longer name.
            Assert.False(page.Has(company.AccountName + "<"));
            Assert.Null(new CompanyEntity().GetCompanyByID(company.ID));
        }

        [Fact]
        public void ListSearchNeedsText()
        {
            SiteClient client = SignedIn();
            // Both list pages refuse a search posted with no text and show the same message.
            Assert.True(client.Click(client.Get("ListAccount.aspx"), "btnSearch").Has("Please enter search text."));
            Assert.True(client.Click(client.Get("ListCompors.aspx"), "btnSearch").Has("Please enter search text."));
        }

        [Fact]
        public void AccountIsAddedAndEdited()
        {
            string name = Unique("Added"), po = Unique("PO");
            SiteClient client = SignedIn();
            // ddlState "10" and ddlLocation "2" are posted as raw option values. chkProvidedBy
            // "on" posts the box as checked, so txtProvidedBy is stored.
            SitePage page = client.Click(client.Get("AddAccount.aspx"), "btnSubmit", new Dictionary<string, string> {
                { "txtAccountName", name }, { "txtAssociatedCompany", "Assoc " + name }, { "txtPONumber", po }, { "txtAddress1", "1 Main St" },
                { "txtCity", "Orlando" }, { "ddlState", "10" }, { "txtZip", "32801" }, { "txtOfficeAreaCode", "407" }, { "txtOfficePhone1", "555" },
                { "txtOfficePhone2", "0101" }, { "ddlLocation", "2" }, { "txtTaxRate", "6.5" }, { "txtEmailAddress", "office@" + name + ".local" },
                { "txtContactName", "Carla" }, { "txtContactPersonEmail", "carla@" + name + ".local" }, { "chkProvidedBy", "on" }, { "txtProvidedBy", "Provided by us" } });
            Assert.EndsWith("/ListAccount.aspx", page.Url.AbsolutePath);
            Assert.True(page.Has("Record saved successfully."));

            Company added = new LANVOLIOEntities().Companies.Single(x => x.AccountName == name);
            Assert.Equal(po, added.PONumber);
            // The office phone is posted as three fields and stored as one string, "(" + area +
            // ")" + first + "-" + second.
            Assert.Equal("(407)555-0101", added.OfficePhoneNumber);
            Assert.Equal(6.5m, added.TaxRate);
            Assert.Equal(10, added.StateID);
            // No country choice is posted, and the saved OtherCountry is expected to be "USA".
            Assert.Equal("USA", added.OtherCountry);
            Assert.Equal("Provided by us", added.ProvidedBy);
            Assert.Null(added.Complaints);

            page = client.Get("AddAccount.aspx?id=" + added.ID);
            Assert.True(page.Has("Edit Account"));
            // Only txtCity and the box are changed. With the box posted as null, ProvidedBy is
            // expected to be cleared, while the phone from the first save must survive.
            page = client.Click(page, "btnSubmit", new Dictionary<string, string> { { "txtCity", "Tampa" }, { "chkProvidedBy", null } });
            Assert.EndsWith("/ListAccount.aspx", page.Url.AbsolutePath);
            Company edited = new CompanyEntity().GetCompanyByID(added.ID);
            Assert.Equal("Tampa", edited.City);
            Assert.Null(edited.ProvidedBy);
            Assert.Equal("(407)555-0101", edited.OfficePhoneNumber);
        }

        [Fact]
        public void AccountOutsideTheUsaIsSavedInTheBrowser()
        {
            string name = Unique("Abroad");
            // Runs in a real browser because the country switch and the validator message happen
            // in the page's script, which SiteClient posts cannot show.
            using (var driver = Browser.SignedIn())
            {
                driver.Navigate().GoToUrl(new Uri(SiteClient.Root, "AddAccount.aspx"));
                // Controls are found by their rendered ids, which carry the "ctl00_cphContent_"
                // prefix.
                Func<string, IWebElement> field = id => driver.FindElement(By.Id("ctl00_cphContent_" + id));
                foreach (var f in new Dictionary<string, string> { { "txtAccountName", name }, { "txtPONumber", Unique("PO") }, { "txtAddress1", "1 Rue Haute" },
                    { "txtCity", "Lyon" }, { "txtZip", "69001" }, { "txtTaxRate", "5" }, { "txtEmailAddress", "office@abroad.local" },
                    { "txtContactName", "Jean" }, { "txtContactPersonEmail", "jean@abroad.local" } })
                {
                    field(f.Key).SendKeys(f.Value);
                }
                driver.FindElement(By.CssSelector("#ctl00_cphContent_ddlLocation option[value='2']")).Click();
                // Picking "Other" as the country is expected to hide the state list at once,
                // before any submit.
                driver.FindElement(By.CssSelector("#ctl00_cphContent_ddlOtherCountry option[value='Other']")).Click();
                Assert.False(field("ddlState").Displayed);
                // Submitting with no country must be stopped by the rfvOtherCountry validator,
                // whose text is then checked.
                field("btnSubmit").Click();
                Assert.Equal("Please enter country.", driver.FindElement(By.CssSelector("[data-validator$='rfvOtherCountry']")).Text);
                field("txtOtherCountry").SendKeys("France");
                field("txtOtherState").SendKeys("Rhone");
                field("btnSubmit").Click();
                // Waits for the redirect to the list so the save has finished before the database
                // is read.
                driver.Wait(d => d.Url.Contains("ListAccount.aspx"));
            }
            Company added = new LANVOLIOEntities().Companies.Single(x => x.AccountName == name);
            // A foreign account keeps its typed country and state, and has no StateID.
            Assert.Equal(new object[] { "France", "Rhone", null }, new object[] { added.OtherCountry, added.OtherState, added.StateID });
        }

        [Fact]
        public void AccountFormRefusesMissingBadAndDuplicateFields()
        {
            Company taken = NewCompany(Unique("Taken"));
            SiteClient client = SignedIn();
            // One post trips every kind of check: the name and PO number duplicate the seeded
            // company, the tax rate and email are malformed, and the city is missing.
            SitePage page = client.Click(client.Get("AddAccount.aspx"), "btnSubmit", new Dictionary<string, string> {
                { "txtAccountName", taken.AccountName }, { "txtPONumber", taken.PONumber }, { "txtTaxRate", "abc" }, { "txtEmailAddress", "not-an-email" } });
            Assert.EndsWith("/AddAccount.aspx", page.Url.AbsolutePath);
            Assert.True(page.Has("This account name is already in use."));
            Assert.True(page.Has("This PO number is already in use."));
            Assert.True(page.Has("Please enter a valid tax rate."));
            Assert.True(page.Has("Please enter a valid email."));
            Assert.True(page.Has("Please enter city."));
            // Still exactly one company with that name, so the refused post saved nothing.
            Assert.Single(new LANVOLIOEntities().Companies.Where(x => x.AccountName == taken.AccountName));
        }

        [Fact]
        public void SearchCompanyFindsAccountsByNameOrPONumber()
        {
            Company company = NewCompany(Unique("Searched"));
            SiteClient client = SignedIn();
            // The stext query string runs the search when the page loads, without a click.
            SitePage page = client.Get("SearchCompany.aspx?stext=" + company.AccountName);
            Assert.True(page.Has(company.AccountName + "<"));
            // The same search box also matches the PO number, and the result shows both name and
            // PO.
            page = client.Click(page, "btnSearch", new Dictionary<string, string> { { "txtSearchText", company.PONumber } });
            Assert.True(page.Has(company.AccountName + "<"));
            Assert.True(page.Has(company.PONumber + "<"));
            // A term no row can match gives the empty-result message.
            page = client.Click(page, "btnSearch", new Dictionary<string, string> { { "txtSearchText", Unique("Nothing") } });
            Assert.True(page.Has("No accounts found."));
        }

        [Fact]
        public void ComporListSearchesSortsAndPages()
        {
            string lastName = Unique("Listed");
            for (int i = 0; i < 11; i++)
            {
                // Compors N00 to N10 share a last name, so the list shows full names "N00 " +
                // lastName and onward.
                NewCompor("N" + i.ToString("00"), lastName, lastName + "Co");
            }
            SiteClient client = SignedIn();
            SitePage page = client.Click(client.Get("ListCompors.aspx"), "btnSearch", new Dictionary<string, string> { { "txtSearchText", lastName } });
            // " " + lastName + "<" counts the full-name cells; the first page must show 10 of the
            // 11.
            Assert.Equal(10, Regex.Matches(page.Html, " " + lastName + "<").Count);
            Assert.True(page.Has("N00 " + lastName));

            // As with accounts, the sort postback reverses the order, and the next page then holds
            // only N00.
            page = client.PostBack(page, "lnkSortFullName");
            Assert.True(page.Has("N10 " + lastName));
            Assert.False(page.Has("N00 " + lastName));

            page = NextPage(client, page);
            Assert.Equal(1, Regex.Matches(page.Html, " " + lastName + "<").Count);
            Assert.True(page.Has("N00 " + lastName));
        }

        [Fact]
        public void ComporIsDeletedFromTheList()
        {
            Compor compor = NewCompor("Deleted", Unique("Compor"));
            SiteClient client = SignedIn();
            SitePage page = client.Click(client.Get("ListCompors.aspx"), "btnSearch", new Dictionary<string, string> { { "txtSearchText", compor.LastName } });
            page = client.ClickImage(page, "imgbtnDelete");
            Assert.True(page.Has("Record deleted successfully."));
            Assert.False(page.Has(compor.LastName + "<"));
            Assert.Null(new ComporEntity().GetComporByID(compor.ID));
        }

        [Fact]
        public void ComporsAreSetInActiveAndActive()
        {
            string lastName = Unique("Bulk");
            Compor first = NewCompor("A", lastName, lastName), second = NewCompor("B", lastName, lastName);
            // Called with second.ID in its first list before the page is loaded. After the submit
            // below, second is expected to be active.
            new ComporEntity().GetCurrentInActiveCompor(new List<long> { second.ID }, new List<long>());
            SiteClient client = SignedIn();
            SitePage page = client.Click(client.Get("ListCompors.aspx"), "btnSearch", new Dictionary<string, string> { { "txtSearchText", lastName } });
            // A is listed before B, so boxes[0] belongs to first and boxes[1] to second.
            Assert.True(page.Html.IndexOf("A " + lastName) < page.Html.IndexOf("B " + lastName));

            string[] boxes = Regex.Matches(page.Html, "name=\"([^\"]*\\$chkCompor)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
            // Remove returns true only if second's box was among the page's posted fields;
            // removing it stops that box from being posted.
            Assert.True(page.Fields.Remove(boxes[1]));
            // Posting first's box as "on" is expected to make first inactive, while second, no
            // longer posted, becomes active.
            page.Fields[boxes[0]] = "on";
            page = client.Click(page, "btnSubmit");
            Assert.True(page.Has("Record updated Successfully"));
            Assert.True(new ComporEntity().GetComporByID(first.ID).InActive);
            Assert.False(new ComporEntity().GetComporByID(second.ID).InActive);
        }

        [Fact]
        public void ComporIsAddedWithItsAccountsEditedAndItsPasswordReset()
        {
            string associated = Unique("Assoc"), email = Unique("added") + "@lanvolio.local";
            Company one = NewCompany(Unique("One"), associated), two = NewCompany(Unique("Two"), associated);
            SiteClient client = SignedIn();
            // Choosing the associated company is a postback of the dropdown itself, which must
            // happen before an account from that company can be picked.
            SitePage page = client.PostBack(client.Get("AddCompors.aspx"), "ddlAssociatedCompany", "", new Dictionary<string, string> { { "ddlAssociatedCompany", associated } });
            // Adds account two to the assignment table shown on the page; only two is assigned
            // before the first save.
            page = client.Click(page, "btnSubmitAssignment", new Dictionary<string, string> { { "ddlAccountName", two.ID.ToString() } });
            Assert.True(page.Has(two.AccountName + "</td>"));
            string cell = NewCell();
            var fields = CellFields(cell);
            fields["txtFirstName"] = "Added";
            fields["txtLastName"] = "Compor";
            fields["txtEmailAddress"] = email;
            // The cell number travels in the three boxes from CellFields and must come back stored
            // in its "(area)first-second" form.
            page = client.Click(page, "btnSubmit", fields);
            Assert.EndsWith("/ListCompors.aspx", page.Url.AbsolutePath);

            Compor added = new ComporEntity().GetComporByEmailAddress(email);
            Assert.Equal(associated, added.AssociatedCompanyName);
            Assert.Equal(cell, added.CellNumber);
            Assert.Equal((int)UserAccessType.Compor, added.UserAccessLevelID);
            Assert.Equal(new[] { two.ID }, new ComporAccountDetailEntity().GetComporAccountAssignmentByComporID(added.ID).Select(x => x.CompanyID));
            // Saving a new compor sends exactly one mail to its address.
            Assert.Single(MailsTo(email));

            page = client.Get("AddCompors.aspx?id=" + added.ID);
            Assert.True(page.Has(two.AccountName + "</td>"));
            // On edit, the existing assignment to two is shown and one is added next to it, so
            // both must be stored afterwards.
            page = client.Click(page, "btnSubmitAssignment", new Dictionary<string, string> { { "ddlAccountName", one.ID.ToString() } });
            page = client.Click(page, "btnSubmit", new Dictionary<string, string> { { "txtLastName", "Edited" } });
            Assert.EndsWith("/ListCompors.aspx", page.Url.AbsolutePath);
            Assert.Equal("Edited", new ComporEntity().GetComporByID(added.ID).LastName);
            // The IDs are sorted so the comparison does not depend on the order the assignments
            // are returned in.
            Assert.Equal(new[] { one.ID, two.ID }, new ComporAccountDetailEntity().GetComporAccountAssignmentByComporID(added.ID).Select(x => x.CompanyID).OrderBy(x => x));

            page = client.Click(client.Get("AddCompors.aspx?id=" + added.ID), "btnResetPassword");
            Assert.True(page.Has("An email message with compor login details has been sent"));
            // The stored password is AES-encrypted with the sharedSecret setting. Decrypting it
            // gives the new password that the reset mail must contain.
            string password = Cryptography.DecryptStringAES(new ComporEntity().GetComporByID(added.ID).Password, CommonLogic.GetConfigValue("sharedSecret"));
            Assert.True(MailsTo(email).Any(m => m.Contains("has been reset") && m.Contains(password)));
        }

        [Fact]
        public void ComporFormRefusesMissingBadAndDuplicateFields()
        {
            // The taken compor gets a cell number after creation, so its email and cell can both
            // be reused in the form.
            Compor taken = NewCompor("Taken", Unique("Compor"));
            ComporEntity compors = new ComporEntity();
            Compor withCell = compors.GetComporByID(taken.ID);
            withCell.CellNumber = NewCell();
            compors.Save(withCell);
            SiteClient client = SignedIn();
            var fields = CellFields(withCell.CellNumber);
            fields["txtLastName"] = "Twin";
            fields["txtEmailAddress"] = taken.EmailAddress;
            // The post copies the email and cell, omits the first name and leaves the associated
            // company unchosen, so all four refusals appear together.
            SitePage page = client.Click(client.Get("AddCompors.aspx"), "btnSubmit", fields);
            Assert.True(page.Has("Please enter first name."));
            Assert.True(page.Has("This email address is already in use."));
            Assert.True(page.Has("This cell number is already used by another compor."));
            Assert.True(page.Has("Please select associated company."));
            // A second post on the refused page changes only the email to a malformed one.
            page = client.Click(page, "btnSubmit", new Dictionary<string, string> { { "txtEmailAddress", "not-an-email" } });
            Assert.True(page.Has("Please enter a valid email."));
        }

        [Fact]
        public void ComporPopupSavesAndHandsTheNewIDToTheOpener()
        {
            string associated = Unique("Assoc"), email = Unique("popup") + "@lanvolio.local";
            Company company = NewCompany(Unique("Popup"), associated);
            SiteClient client = SignedIn();
            // The "for" query string opens the pop-up form for the given company.
            SitePage page = client.Get("AddCompor.aspx?for=" + company.ID);
            page = client.PostBack(page, "ddlAssociatedCompany", "", new Dictionary<string, string> { { "ddlAssociatedCompany", associated } });
            page = client.Click(page, "btnSubmitAssignment", new Dictionary<string, string> { { "ddlAccountName", company.ID.ToString() } });
            page = client.Click(page, "btnSubmit", new Dictionary<string, string> { { "txtFirstName", "Popup" }, { "txtLastName", "Compor" }, { "txtEmailAddress", email } });

            Compor added = new ComporEntity().GetComporByEmailAddress(email);
            // After saving, the pop-up puts the new compor's ID in hdnChildComporId and emits
            // closeWindow() so its opener can read the ID.
            Assert.Equal(added.ID.ToString(), page.Fields[page.Name("hdnChildComporId")]);
            Assert.True(page.Has("closeWindow();"));
            Assert.Equal(new[] { company.ID }, new ComporAccountDetailEntity().GetComporAccountAssignmentByComporID(added.ID).Select(x => x.CompanyID));
        }

        [Fact]
        public void ComporOrderHistoryListsTheComporsOrderItems()
        {
            Company company = NewCompany(Unique("History"));
            Compor compor = NewCompor("History", Unique("Compor"));
            string operatorName = Unique("Operator");
            // Seeds an order that no page here can create. One PostgreSQL statement chains CTEs
            // that insert a device type, billing profile, operator and order, then inserts a
            // detail row tying them to the compor. {0} is the operator name, reused as the type,
            // profile and slip suffix; {1} is the company; {2} is the compor. The statement
            // returns the order's ID.
            long orderID = new LANVOLIOEntities().ExecuteStoreQuery<long>(@"
WITH dt AS (INSERT INTO ""DeviceType"" (""DeviceTypeName"", ""DeviceTypeShortName"", ""Description"", ""CreatedDate"", ""UpdatedDate"", ""IsDeleted"", ""ChairPadPrice"")
            VALUES ({0}, 'STD-S', '', now(), now(), false, 0) RETURNING ""ID""),
     bp AS (INSERT INTO ""BillingProfile"" (""ItemName"", ""CreatedDate"", ""UpdatedDate"", ""IsDeleted"", ""DisplaySequence"", ""IsActive"")
            VALUES ({0}, now(), now(), false, 0, true) RETURNING ""ID""),
     op AS (INSERT INTO ""Operator"" (""FirstName"", ""LastName"", ""HeightFeet"", ""HeightInch"", ""IsSignOnFile"", ""IsDefault"", ""CreatedDate"", ""UpdatedDate"", ""IsDeleted"")
            VALUES ('Op', {0}, 5, 0, false, true, now(), now(), false) RETURNING ""ID""),
     o AS (INSERT INTO ""EquipmentOrder"" (""CompanyID"", ""IsCompanyOrder"", ""PickupLocationID"", ""IsRewardTurnOn"", ""PercentageOff"", ""ReasonOfPercentageOff"", ""BillAtLaterDate"",
             ""CashTotal"", ""IsCashBilled"", ""CreditTotal"", ""IsCreditBilled"", ""IsPOCharged"", ""IsRefundCash"", ""IsRefundCredit"", ""IsReceiptGenerated"", ""CreatedDate"",
             ""UpdatedDate"", ""CreatedBy"", ""IsDeleted"", ""BounceBackOff"", ""IsOnlineOrdered"", ""DeliveryFee"", ""DeliveryFeeWithTax"", ""IsRefundDeliveryFee"", ""IsExcludeDeliveryFee"", ""OrderPrefixID"", ""IsPrimaryOrder"")
           VALUES ({1}, true, 2, false, 0, '', false, 0, false, 0, false, false, false, false, false, now(), now(), 1, false, 0, false, 0, 0, false, false, 1, true) RETURNING ""ID"")
INSERT INTO ""EquipmentOrderDetail"" (""EquipmentOrderID"", ""BillingProfileID"", ""IsBonusBillingProfile"", ""DeviceTypeID"", ""OperatorID"", ""RiderRewardPoint"", ""ArrivalDate"", ""DepartureDate"",
            ""Price"", ""ExtPrice"", ""PaymentMethodID"", ""Issued"", ""Returned"", ""CreatedDate"", ""UpdatedDate"", ""IsDeleted"", ""IsShippingAddress"", ""ComporID"", ""SlipNumber"")
SELECT o.""ID"", bp.""ID"", false, dt.""ID"", op.""ID"", 0, now() + interval '2 days', now() + interval '4 days', 0, 0, 2, false, false, now(), now(), false, false, {2}, 'SLIP-' || {0}
FROM o, bp, dt, op RETURNING ""EquipmentOrderID""", operatorName, company.ID, compor.ID).Single();

            // Loads the compor's history and checks the seeded detail's compor name, operator,
            // slip number and order link.
            SitePage page = SignedIn().Get("ComporOrderHistory.aspx?cid=" + compor.ID);
            Assert.True(page.Has("History " + compor.LastName));
            Assert.True(page.Has("Op " + operatorName));
            Assert.True(page.Has("SLIP-" + operatorName));
            Assert.True(page.Has("AddCompanyOrder.aspx?oid=" + orderID));
            Assert.True(page.Has("Modify / Cancel"));
        }
    }
}
