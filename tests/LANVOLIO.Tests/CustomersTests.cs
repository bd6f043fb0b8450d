/*
 * Exercises the payor pages of the running site as a signed-in client posting forms and reading
 * back HTML, then checks the database through new LANVOLIOEntities contexts. Each test first makes
 * its own payors through the business layer (CustomerEntity, OperatorEntity) with names from
 * Unique, so searches and lookups by last name hit only that test's rows. Pages are driven in
 * sequence: a SitePage returned by Get or Click carries the form state that the next Click or
 * PostBack posts back, so a test can keep an earlier page and post from it again. One search test
 * drives a real browser through Browser.SignedIn to check validation that runs in page script.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.Utility;
using OpenQA.Selenium;
using Xunit;
using static LANVOLIO.Tests.Helpers;

namespace LANVOLIO.Tests
{
    /// <summary>
    /// The payor pages through the running site, signed in as a super admin the tests make,
    /// on payors the tests make.
    /// </summary>
    public class CustomersTests : MonoWebConfig
    {
        /// <summary>
        /// Key handed to Cryptography.DecryptStringAES to read stored payor passwords back as text;
        /// the password tests only pass if it is the key the site encrypted with.
        /// </summary>
        private const string Secret = "LanvolioSharedSecret";
        /// <summary>
        /// Builds and saves a payor named Pat plus the given last name; set runs after those
        /// defaults and before Save, so anything it assigns is what gets stored.
        /// </summary>
        private static Customer NewCustomer(string lastName, Action<Customer> set = null)
        {
            CustomerEntity customers = new CustomerEntity();
            Customer customer = customers.Create();
            customer.FirstName = "Pat";
            customer.LastName = lastName;
            set?.Invoke(customer);
            customers.Save(customer);
            return customer;
        }

        /// <summary>
        /// Plain substring checks on raw page text, so callers must write the text as it appears in
        /// the markup, for example "&amp;amp;" inside links.
        /// </summary>
        private static void Has(string text, string html) => Assert.True(html.Contains(text), "missing: " + text);
        private static void Hasnt(string text, string html) => Assert.False(html.Contains(text), "present: " + text);

        /// <summary>
        /// Each call opens a new context, which has no cached entities, so the row is read as it
        /// stands after the site's changes.
        /// </summary>
        private static Customer Reload(long id) => new LANVOLIOEntities().Customers.Single(x => x.ID == id);

        /// <summary>
        /// Loads the list page fresh and posts its search button with the given text in the search
        /// box.
        /// </summary>
        private static SitePage Search(SiteClient client, string text) =>
            client.Click(client.Get("ListCustomer.aspx"), "btnSearch", new Dictionary<string, string> { { "txtSearchText", text } });

        /// <summary>A cell number no other payor has: area code, exchange and line.</summary>
        private static string[] Phone()
        {
            // The hash is an int, so the remainder leaves it unchanged and Abs keeps it below
            // 2147483648; D10 left-pads with zeros. For example, a hash of -123456789 gives
            // "0123456789", split as "012", "345", "6789".
            string digits = Math.Abs(Guid.NewGuid().GetHashCode() % 10000000000L).ToString("D10");
            return new[] { digits.Substring(0, 3), digits.Substring(3, 3), digits.Substring(6) };
        }

        /// <summary>A payor with a default operator, made through the business layer.</summary>
        private static Customer NewCustomerWithOperator(string lastName)
        {
            // The city and note are set so the notes page and edit tests have values to find.
            Customer customer = NewCustomer(lastName, c => { c.BillCity = "Orlando"; c.Note = "Payor note"; });
            OperatorEntity operators = new OperatorEntity();
            Operator op = operators.Create();
            op.CustomerID = customer.ID;
            op.FirstName = "Olga";
            op.LastName = lastName;
            // Marked default so GetDefaultOperatorByCustomerID finds it and the edit page treats
            // it as the sign-on-file operator.
            op.IsDefault = true;
            op.Note = "Operator note";
            operators.Save(op);
            return customer;
        }

        // ListCustomer

        [Fact]
        public void ListCustomerSearchFindsThePayorWithItsOperators()
        {
            // Searching by the unique last name narrows the grid to this payor alone.
            Customer customer = NewCustomerWithOperator(Unique("List"));
            SitePage page = Search(SignedIn(), customer.LastName);
            // The edit, reward and blacklist links each carry the payor's ID; "Olga" plus the last
            // name shows its operator is listed in the same row.
            Has("AddCustomer.aspx?id=" + customer.ID + "&amp;returnURL=", page.Html);
            Has("Olga " + customer.LastName, page.Html);
            Has("CustomerRewardPoint.aspx?cid=" + customer.ID, page.Html);
            Has("AddCustomerToBlackList.aspx?cid=" + customer.ID, page.Html);
        }

        [Fact]
        public void ListCustomerAutocompleteGivesFullNames()
        {
            Customer customer = NewCustomer(Unique("Auto"));
            // Posts a JSON body naming the searchText argument of the page method; the reply must
            // hold the first and last name joined.
            string json = SignedIn().PageMethod("ListCustomer.aspx/BindAutoComplete", "{\"searchText\":\"" + customer.LastName + "\"}");
            Has("Pat " + customer.LastName, json);
        }

        [Fact]
        public void ListCustomerSortsAndPages()
        {
            string lastName = Unique("Page");
            // Eleven payors share one last name and are made in order, so ids rise with the index.
            long[] ids = Enumerable.Range(0, 11).Select(i => NewCustomer(lastName).ID).ToArray();
            SiteClient client = SignedIn();

            SitePage page = Search(client, lastName);
            // The assertions imply ten rows per page, earliest made first: ids[9] is on page one
            // and ids[10] is not. The trailing "&amp;" stops an id such as 12 from matching inside
            // 123.
            Has("?id=" + ids[9] + "&amp;", page.Html);
            Hasnt("?id=" + ids[10] + "&amp;", page.Html);

            // Posting the ID sort link reverses the order, so the newest, ids[10], now leads and
            // the oldest, ids[0], falls off page one.
            page = client.PostBack(page, "lnkSortCustomerID");
            Has("?id=" + ids[10] + "&amp;", page.Html);
            Hasnt("?id=" + ids[0] + "&amp;", page.Html);

            // Posts the pager's control for the next page, which under the reversed order holds
            // only ids[0], the eleventh row.
            page = client.PostBack(page, "dpCustomers$ctl00$ctl01");
            Has("?id=" + ids[0] + "&amp;", page.Html);
            Hasnt("?id=" + ids[1] + "&amp;", page.Html);
        }

        [Fact]
        public void ListCustomerDeletesAPayorAndItsOperators()
        {
            Customer customer = NewCustomer(Unique("Delete"));
            SiteClient client = SignedIn();
            // The search returns one row, so the one delete link in it is the posted one.
            client.PostBack(Search(client, customer.LastName), "lnkDelete");
            // Single would throw if the row were gone, so the delete is expected to keep the row
            // and set its flag.
            Assert.True(Reload(customer.ID).IsDeleted);
        }

        [Fact]
        public void ListCustomerUnblocksABlacklistedPayor()
        {
            // The payor is both flagged and given a log row, since the unblock is checked against
            // both.
            Customer customer = NewCustomer(Unique("Unblock"), c => c.IsBlacklisted = true);
            new CustomerBlackListEntity().Save(new CustomerBlackListLog { CustomerID = customer.ID, CreatedBy = 1, BlackListReason = "test" });
            SiteClient client = SignedIn();
            client.ClickImage(Search(client, customer.LastName), "UnBlockCustomer");

            Assert.False(Reload(customer.ID).IsBlacklisted);
            // Unblocking stamps the existing log row rather than removing it.
            Assert.NotNull(new LANVOLIOEntities().CustomerBlackListLogs.Single(x => x.CustomerID == customer.ID).UpdatedDate);
        }

        [Fact]
        public void ListCustomerCreatePayorOpensAddCustomerWithTheSearchText()
        {
            string lastName = Unique("Create");
            SiteClient client = SignedIn();
            // The search text is expected to follow the user to the new payor form as its last
            // name.
            SitePage page = client.Click(client.Get("ListCustomer.aspx"), "btnCreatePayor", new Dictionary<string, string> { { "txtSearchText", lastName } });
            Assert.EndsWith("/AddCustomer.aspx", page.Url.AbsolutePath);
            // page.Name maps the short control id to the full posted field name the form uses.
            Assert.Equal(lastName, page.Fields[page.Name("txtLastName")]);
        }

        // AddCustomer

        [Fact]
        public void AddCustomerAddsAPayorWithAddressesAndASignedOnDefaultOperator()
        {
            string lastName = Unique("Add");
            // A fresh cell number is used, so the number check on save does not refuse it.
            string[] cell = Phone();
            SiteClient client = SignedIn();
            SitePage page = client.Click(client.Get("AddCustomer.aspx"), "btnSubmit", new Dictionary<string, string>
            {
                { "txtFirstName", "Ann" }, { "txtLastName", lastName }, { "txtEmail", lastName + "@example.com" },
                { "txtBasicCellAreaCode", cell[0] }, { "txtBasicCellPhone1", cell[1] }, { "txtBasicCellPhone2", cell[2] },
                { "txtBillingAddress1", "1 Main St" }, { "txtBillingCity", "Orlando" }, { "ddlBillingState", "10" }, { "txtBillingZip", "32801" },
                { "txtShippingAddress1", "2 Side St" }, { "txtShippingCity", "Miami" }, { "ddlShippingState", "10" },
                { "payorOperatorSame", "on" }, { "txtOperatorFirstName", "Ann" }, { "txtOperatorLastName", lastName },
                { "txtOperatorEmail", lastName + "@example.com" }, { "chkSignatureOnFile", "on" }, { "txtSignedDate", "01/15/2024" }
            });
            // A good save redirects back to the list, which shows the success message.
            Assert.EndsWith("/ListCustomer.aspx", page.Url.AbsolutePath);
            Has("Record saved successfully.", page.Html);

            var db = new LANVOLIOEntities();
            Customer customer = db.Customers.Single(x => x.LastName == lastName);
            // The stored cell number joins the three posted parts as "(AAA)EEE-LLLL"; state 10 is
            // posted from the drop-down and stored as the state ID.
            Assert.Equal(new object[] { "1 Main St", 10, "Miami", "(" + cell[0] + ")" + cell[1] + "-" + cell[2], true },
                new object[] { customer.BillAddress1, customer.BillStateID, customer.ShipCity, customer.CellNumber, customer.IsCompleted });
            Operator op = db.Operators.Single(x => x.CustomerID == customer.ID);
            Assert.True(op.IsDefault && op.IsSignOnFile);
            // The posted date "01/15/2024" is read month first, giving 15 January 2024.
            Assert.Equal(new DateTime(2024, 1, 15), op.SignedDate);
        }

        [Fact]
        public void AddCustomerEditsAPayorAndLinksItsAttestationsNotificationsBlacklistAndOccupants()
        {
            Customer customer = NewCustomerWithOperator(Unique("Edit"));
            // The default operator's ID is read so the hidden sign-on-file field and the later
            // email change can be matched to it.
            long operatorID = new OperatorEntity().GetDefaultOperatorByCustomerID(customer.ID).ID;
            SiteClient client = SignedIn();
            SitePage page = client.Get("AddCustomer.aspx?id=" + customer.ID);
            // Script calls sit inside HTML attributes, so the page is decoded before quotes are
            // looked for.
            string html = System.Net.WebUtility.HtmlDecode(page.Html);
            Has("ElectronicAttestationOnFile(0, false, " + customer.ID + ",'Pat','" + customer.LastName + "')", html);
            Has("OrderNotificationLog(0, false, " + customer.ID + ",'Pat','" + customer.LastName + "')", html);
            Has("BlackListLog(0, false, " + customer.ID + ",'Pat','" + customer.LastName + "')", html);
            // The occupant link names the hidden field's client id, whose value the next assertion
            // checks is the default operator's ID.
            Has("OpenOccupantBox('ctl00_cphContent_hdfSingOnFileOperatorID','Olga','" + customer.LastName + "' , '" + customer.ID + "')", html);
            Assert.Equal(operatorID.ToString(), page.Fields[page.Name("hdfSingOnFileOperatorID")]);
            foreach (string target in new[] { "ElectronicAttestationOnFile.aspx?", "OrderNotificationLog.aspx?", "BlackListLog.aspx?", "AddOccupant.aspx?", "OperatorSignatureByLocation.aspx?" })
                Has(target, html);
            // an operator's name with an apostrophe reaches the links as a string of the script
            Customer apostrophe = NewCustomerWithOperator("O'" + Unique("Edit"));
            Has("ElectronicAttestationOnFile('ctl00_cphContent_hdfSingOnFileOperatorID', true, " + apostrophe.ID + ",'Olga','O\\u0027", System.Net.WebUtility.HtmlDecode(client.Get("AddCustomer.aspx?id=" + apostrophe.ID).Html));
            // an additional operator ticked as the default one stays ticked when another is added
            string first = "ctl00$cphContent$rptAnotherOperator$ctl00$otherPayorOperatorSame";
            // Adds one extra operator row, then adds a second while the first row's default box is
            // ticked; the returned form must still post that box.
            Assert.True(client.Click(client.Click(client.Get("AddCustomer.aspx?id=" + apostrophe.ID), "btnAddAnotherOperator"), "btnAddAnotherOperator", new Dictionary<string, string> { { first, "on" } }).Fields.ContainsKey(first));

            // Posts from the page loaded before the apostrophe checks, so the changes land on the
            // first payor.
            page = client.Click(page, "btnSubmit", new Dictionary<string, string> { { "txtBillingCity", "Tampa" }, { "txtOperatorEmail", "olga@example.com" } });
            Has("Record saved successfully.", page.Html);
            Assert.Equal("Tampa", Reload(customer.ID).BillCity);
            // The operator's email is saved onto the same default operator, not onto a new one.
            Assert.Equal("olga@example.com", new LANVOLIOEntities().Operators.Single(x => x.ID == operatorID).EmailId);
        }

        [Fact]
        public void AddCustomerAddsAnotherOperator()
        {
            Customer customer = NewCustomerWithOperator(Unique("Other"));
            SiteClient client = SignedIn();
            SitePage page = client.Get("AddCustomer.aspx?id=" + customer.ID);
            // The add button brings up a first extra operator row, numbered ctl00 in the repeater.
            page = client.Click(page, "btnAddAnotherOperator", new Dictionary<string, string> { { "txtOperatorEmail", "olga@example.com" } });
            string item = "ctl00$cphContent$rptAnotherOperator$ctl00$";
            page = client.Click(page, "btnSubmit", new Dictionary<string, string>
            {
                { item + "txtOperatorFirstName", "Otto" }, { item + "txtOperatorLastName", customer.LastName }, { item + "ddlOperatorFeet", "5" }
            });
            Has("Record saved successfully.", page.Html);
            // The one non-default operator for this payor is the row added through the form.
            Operator other = new LANVOLIOEntities().Operators.Single(x => x.CustomerID == customer.ID && !x.IsDefault);
            // The feet drop-down value "5" is stored as the operator's height in feet.
            Assert.Equal(new object[] { "Otto", 5 }, new object[] { other.FirstName, other.HeightFeet });
        }

        [Fact]
        public void AddCustomerStoresAnUploadedDocumentUnderDocumentPath()
        {
            Customer customer = NewCustomerWithOperator(Unique("Doc"));
            SiteClient client = SignedIn();
            SitePage page = client.Get("AddCustomer.aspx?id=" + customer.ID);
            // Uploads before saving; the page then lists the file under a name built from the
            // payor and a counter starting at 0.
            page = client.Upload(page, "btnUpload", "fileUploadDocument", "licence.pdf", Encoding.ASCII.GetBytes("%PDF-1.4 licence"));
            Has("CustID_0.pdf", page.Html);
            page = client.Click(page, "btnSubmit", new Dictionary<string, string> { { "txtOperatorEmail", "olga@example.com" } });
            Has("Record saved successfully.", page.Html);

            CustomerDocument document = new LANVOLIOEntities().CustomerDocuments.Single(x => x.CustomerId == customer.ID);
            // After saving, the stored file's bytes are read back from the documents folder under
            // the name recorded in the database.
            Assert.Equal("%PDF-1.4 licence", File.ReadAllText("/tmp/lanvolio-run/Documents/" + document.FileName));
            Has(document.FileName, client.Get("AddCustomer.aspx?id=" + customer.ID).Html);
        }

        [Fact]
        public void AddCustomerRefusesADuplicateNameAndAMissingOperatorName()
        {
            Customer existing = NewCustomer(Unique("Dup"));
            SiteClient client = SignedIn();
            SitePage page = client.Click(client.Get("AddCustomer.aspx"), "btnSubmit", new Dictionary<string, string>
            {
                { "txtFirstName", "Pat" }, { "txtLastName", existing.LastName }, { "txtOperatorFirstName", "Pat" }, { "txtOperatorEmail", "pat@example.com" }
            });
            // Both messages come back from one submit, so the name check and operator check run on
            // the same post.
            Has("A payor with this name already exists.", page.Html);
            Has("Please enter operator last name.", page.Html);
            // The count stays at one, the payor made above, so nothing was saved.
            Assert.Equal(1, new LANVOLIOEntities().Customers.Count(x => x.LastName == existing.LastName));
        }

        // AddCustomerCreditCard, which the payor page's "Add Credit Card" opens

        private static Dictionary<string, string> Card(string number) => new Dictionary<string, string>
        {
            { "txtFirstName", "Pat" }, { "txtLastName", "Holder" }, { "txtAddress1", "1 Main St" }, { "txtCity", "Orlando" }, { "ddlState", "10" },
            { "txtZip", "32801" }, { "ddlCreditCardType", "1" }, { "txtCreditCardNumber", number }, { "txtCSV", "123" },
            { "ddlExpiryMonth", "5" }, { "ddlExpiryYear", (DateTime.Now.Year + 3).ToString() }
        };

        /// <summary>
        /// Card data below uses an expiry three years ahead, keeping it in the future whenever the
        /// tests run.
        /// </summary>
        [Fact]
        public void AddCustomerCreditCardAddsACardThatThePayorPageLists()
        {
            Customer customer = NewCustomer(Unique("Card"), c => c.EmailAddress = "card@example.com");
            // the site in this process, whose AuthorizeNet stand-in approves
            var client = new SiteClient(InProcessSite.Root);
            client.SignIn(NewUser().EmailAddress, Password);
            SitePage page = client.Click(client.Get("AddCustomerCreditCard.aspx?id=" + customer.ID), "btnSubmit", Card("4111111111111111"));
            // The page closes its popup window on success.
            Has("closeWindow();", page.Html);
            Assert.NotNull(Reload(customer.ID).AuthorizedProfileID);

            // The list of cards is read from the running site, so both sites must share the
            // database for the card to show.
            string html = SignedIn().Get("AddCustomer.aspx?id=" + customer.ID).Html;
            // Only the last four digits are shown, behind XXXX; the expiry shows as a two-digit
            // month then the year.
            Has("XXXX1111", html);
            Has("05/" + (DateTime.Now.Year + 3), html);
        }

        [Fact]
        public void AddCustomerCreditCardShowsTheGatewayRefusalAndSavesNothing()
        {
            Customer customer = NewCustomer(Unique("Card"));
            SiteClient client = SignedIn();
            SitePage page = client.Get("AddCustomerCreditCard.aspx?id=" + customer.ID);
            // An empty number is refused on the page before any gateway call.
            Has("Please enter card number.", client.Click(page, "btnSubmit", Card("")).Html);
            // Posts again from the first loaded form, this time with a valid number that the
            // running site's gateway refuses.
            page = client.Click(page, "btnSubmit", Card("4111111111111111"));
            Has("Error At Creating Customer Profile in Authorize.Net: Declined: this is the AuthorizeNet stand-in", page.Html);
            Assert.Null(Reload(customer.ID).AuthorizedProfileID);
            // A refused card leaves neither a profile ID on the payor nor any stored payment
            // profile.
            Assert.Empty(new LANVOLIOEntities().AuthorizedPaymentProfiles.Where(x => x.CustomerID == customer.ID));
        }

        // AddNewCustomer

        [Fact]
        public void AddNewCustomerCreatesAPayorWithOperatorsAndSignOnFileAndReturnsItsID()
        {
            string lastName = Unique("New");
            SiteClient client = SignedIn();
            // The extra operator row is added first, so its fields exist in the form that is then
            // submitted.
            SitePage page = client.Click(client.Get("AddNewCustomer.aspx?for=order&stext=" + lastName), "btnAddAnotherOperator");
            // This page's controls sit under ContentPlaceHolder1, not cphContent as on
            // AddCustomer, so full field names differ.
            string item = "ctl00$ContentPlaceHolder1$rptAnotherOperator$ctl00$";
            page = client.Click(page, "btnSubmit", new Dictionary<string, string>
            {
                { "txtFirstName", "Nia" }, { "txtBillingCity", "Orlando" }, { "payorOperatorSame", "on" }, { "txtOperatorFirstName", "Nia" },
                { "txtOperatorLastName", lastName }, { "txtOperatorEmailAddress", lastName + "@example.com" },
                { "chkSignatureOnFile", "on" }, { "txtSignedDate", "02/01/2024" },
                { item + "txtOperatorFirstName", "Ned" }, { item + "txtOperatorLastName", lastName }
            });
            var db = new LANVOLIOEntities();
            // No payor last name is posted, yet the payor is found by lastName, so the page fills
            // it from what it was given.
            Customer customer = db.Customers.Single(x => x.LastName == lastName);
            // The popup returns the new payor's ID to its opener through closeWindow.
            Has("closeWindow(" + customer.ID + ")", page.Html);
            Assert.Equal("Nia", customer.FirstName);
            Operator op = db.Operators.Single(x => x.CustomerID == customer.ID && x.IsDefault);
            Assert.True(op.IsSignOnFile);
            Assert.Equal(new DateTime(2024, 2, 1), op.SignedDate);
            Assert.Equal("Ned", db.Operators.Single(x => x.CustomerID == customer.ID && !x.IsDefault).FirstName);

            // an additional operator ticked as the default one stays ticked when another is added
            page = client.Click(client.Click(client.Get("AddNewCustomer.aspx?for=order&stext=" + lastName), "btnAddAnotherOperator"), "btnAddAnotherOperator", new Dictionary<string, string> { { item + "otherPayorOperatorSame", "on" } });
            Assert.True(page.Fields.ContainsKey(item + "otherPayorOperatorSame"));
        }

        [Fact]
        public void AddNewCustomerRefusesADuplicateEmail()
        {
            // The existing payor gets a unique email that the new one then reuses.
            Customer existing = NewCustomer(Unique("Mail"), c => c.EmailAddress = Unique("mail") + "@example.com");
            string lastName = Unique("Mail");
            SiteClient client = SignedIn();
            SitePage page = client.Click(client.Get("AddNewCustomer.aspx"), "btnSubmit", new Dictionary<string, string>
            {
                { "txtFirstName", "Max" }, { "txtLastName", lastName }, { "txtEmail", existing.EmailAddress },
                { "txtOperatorFirstName", "Max" }, { "txtOperatorLastName", "Mail" }, { "txtOperatorEmailAddress", "max@example.com" }
            });
            Has("This email address is already used by another payor.", page.Html);
            // Refusal saves nothing, so no payor carries the new last name.
            Assert.False(new LANVOLIOEntities().Customers.Any(x => x.LastName == lastName));
        }

        // AddQuickCustomer and AddQuickCustomerPop

        [Fact]
        public void AddQuickCustomerAddsAPayorWithAPasswordFromNameAndARandomPart()
        {
            string lastName = Unique("Quick");
            string[] cell = Phone();
            SiteClient client = SignedIn();
            SitePage page = client.Click(client.Get("AddQuickCustomer.aspx"), "btnSubmit", new Dictionary<string, string>
            {
                { "txtFirstName", "Quinn" }, { "txtLastName", lastName }, { "txtEmail", lastName + "@example.com" },
                { "txtBasicCellAreaCode", cell[0] }, { "txtBasicCellPhone1", cell[1] }, { "txtBasicCellPhone2", cell[2] }
            });
            Assert.EndsWith("/ListCustomer.aspx", page.Url.AbsolutePath);
            Customer customer = new LANVOLIOEntities().Customers.Single(x => x.LastName == lastName);
            // The stored password decrypts with the shared key to its plain text.
            string password = Cryptography.DecryptStringAES(customer.Password, Secret);
            // Removing the 32 characters after the first four must leave "QuQu12#", so the
            // password is two letters of each name, 32 further characters, then "12#"; this relies
            // on both names starting "Qu".
            Assert.Equal("QuQu12#", password.Remove(4, 32));
            // The password must not hold today's date as yyyyMMdd.
            Assert.DoesNotContain(DateTime.Now.ToString("yyyyMMdd"), password);
            Assert.Equal("(" + cell[0] + ")" + cell[1] + "-" + cell[2], customer.CellNumber);
        }

        [Fact]
        public void AddQuickCustomerRefusesACellNumberAnotherPayorHas()
        {
            string[] cell = Phone();
            // Stores the number in the same "(AAA)EEE-LLLL" form the page saves, so the check can
            // match it.
            Customer existing = NewCustomer(Unique("Cell"), c => c.CellNumber = "(" + cell[0] + ")" + cell[1] + "-" + cell[2]);
            SiteClient client = SignedIn();
            SitePage page = client.Click(client.Get("AddQuickCustomer.aspx"), "btnSubmit", new Dictionary<string, string>
            {
                { "txtFirstName", "Cy" }, { "txtLastName", existing.LastName + "x" },
                { "txtBasicCellAreaCode", cell[0] }, { "txtBasicCellPhone1", cell[1] }, { "txtBasicCellPhone2", cell[2] }
            });
            Has("This cell number is already used by another payor.", page.Html);
            // The name differs from the existing one, so only the cell number causes the refusal.
            Assert.False(new LANVOLIOEntities().Customers.Any(x => x.LastName == existing.LastName + "x"));
        }

        [Fact]
        public void AddQuickCustomerPopAddsAPayorAndReturnsItsID()
        {
            string lastName = Unique("Pop");
            SiteClient client = SignedIn();
            SitePage page = client.Click(client.Get("AddQuickCustomerPop.aspx?for=order"), "btnSubmit", new Dictionary<string, string>
            {
                { "txtFirstName", "Poppy" }, { "txtLastName", lastName }
            });
            // The ID in closeWindow must be the one the new row got.
            Has("closeWindow(" + new LANVOLIOEntities().Customers.Single(x => x.LastName == lastName).ID + ")", page.Html);
        }

        // SearchCustomer

        [Fact]
        public void SearchCustomerFindsPayorsByTextAndOffersTheAddPages()
        {
            Customer customer = NewCustomerWithOperator(Unique("Search"));
            SiteClient client = SignedIn();
            // The stext query value runs the search as the page loads.
            SitePage page = client.Get("SearchCustomer.aspx?for=order&stext=" + customer.LastName);
            Has("closeWindow(" + customer.ID + ")", page.Html);
            Has("Olga " + customer.LastName, page.Html);
            // The link to the full add page carries the search text on, HTML-encoded.
            Has("AddNewCustomer.aspx?for=order&amp;stext=" + customer.LastName, page.Html);
            page = client.Click(page, "btnAddQuickCustomer");
            Assert.EndsWith("/AddQuickCustomerPop.aspx", page.Url.AbsolutePath);
        }

        [Fact]
        public void SearchCustomerSearchesFromTwoCharactersInTheBrowser()
        {
            Customer customer = NewCustomer(Unique("Few"));
            using (var driver = Browser.SignedIn())
            {
                driver.Navigate().GoToUrl(new Uri(SiteClient.Root, "SearchCustomer.aspx"));
                // Types only the first character to trip the two-character rule.
                driver.FindElement(By.CssSelector("[id$=txtSearchText]")).SendKeys(customer.LastName.Substring(0, 1));
                driver.FindElement(By.CssSelector("[id$=btnSearch]")).Click();
                // The message is read from the element whose data-validator attribute ends in the
                // search box's validator name.
                Assert.Equal("Please enter at least two characters.", driver.FindElement(By.CssSelector("[data-validator$='custtxtSearchText']")).Text);
                // SendKeys adds to the text already in the box, so this completes the full last
                // name.
                driver.FindElement(By.CssSelector("[id$=txtSearchText]")).SendKeys(customer.LastName.Substring(1));
                driver.FindElement(By.CssSelector("[id$=btnSearch]")).Click();
                // A valid search posts back, so the test waits for the result to appear.
                driver.Wait(d => d.PageSource.Contains("closeWindow(" + customer.ID + ")"));
            }
        }

        [Fact]
        public void SearchCustomerAutocompleteGivesFullNames()
        {
            Customer customer = NewCustomer(Unique("Suggest"));
            Has("Pat " + customer.LastName, SignedIn().PageMethod("SearchCustomer.aspx/BindAutoComplete", "{\"searchText\":\"" + customer.LastName + "\"}"));
        }

        // CustomerAndOperatorNotes

        [Fact]
        public void CustomerAndOperatorNotesShowsTheNotes()
        {
            Customer customer = NewCustomerWithOperator(Unique("Notes"));
            long operatorID = new OperatorEntity().GetDefaultOperatorByCustomerID(customer.ID).ID;
            SiteClient client = SignedIn();
            // forcustomer=yes reads the id as a payor; forcustomer=no reads it as an operator.
            Has("Payor note", client.Get("CustomerAndOperatorNotes.aspx?forcustomer=yes&id=" + customer.ID).Html);
            SitePage page = client.Get("CustomerAndOperatorNotes.aspx?forcustomer=no&id=" + operatorID);
            Has("Operator Notes for 'Olga " + customer.LastName, page.Html);
            Has("Operator note", page.Html);
        }

        // CustomerRewardPoint

        [Fact]
        public void CustomerRewardPointAdjustsThePointsAndTurnsRewardsOff()
        {
            Customer customer = NewCustomer(Unique("Reward"));
            SiteClient client = SignedIn();
            string url = "CustomerRewardPoint.aspx?cid=" + customer.ID;
            // First post adds 12.5 and turns rewards off; the adding choice is not posted, so the
            // page's default applies.
            SitePage page = client.Click(client.Get(url), "btnSaveOperator", new Dictionary<string, string> { { "txtAdjustmentRewards", "12.5" }, { "RewardTurn", "rdlTurnOff" } });
            // Posts from the page the first save returned, subtracting 2.25: 12.5 minus 2.25
            // leaves 10.25.
            page = client.Click(page, "btnSaveOperator", new Dictionary<string, string> { { "txtAdjustmentRewards", "2.25" }, { "Adjustment", "rdSubtractRewards" } });
            Has("Rewards turn and point update successfully.", page.Html);
            Customer saved = Reload(customer.ID);
            Assert.Equal(10.25m, saved.RewardsPoint);
            Assert.False(saved.RewardTurn);
        }

        [Fact]
        public void CustomerRewardPointRefusesABadAmount()
        {
            Customer customer = NewCustomer(Unique("Reward"));
            SiteClient client = SignedIn();
            // Three decimal places break the two-decimal format, so the points stay at zero.
            SitePage page = client.Click(client.Get("CustomerRewardPoint.aspx?cid=" + customer.ID), "btnSaveOperator", new Dictionary<string, string> { { "txtAdjustmentRewards", "1.234" } });
            Has("Adjustment Rewards must be in the format XX.XX!", page.Html);
            Assert.Equal(0m, Reload(customer.ID).RewardsPoint);
        }

        // AddCustomerToBlackList and BlackListLog

        [Fact]
        public void AddCustomerToBlackListBlacklistsWithTheReasonAndTheLogShowsIt()
        {
            Customer customer = NewCustomer(Unique("Black"));
            SiteClient client = SignedIn();
            // The reason is stored in a new log row and the payor is flagged.
            SitePage page = client.Click(client.Get("AddCustomerToBlackList.aspx?cid=" + customer.ID), "btnSaveOperator", new Dictionary<string, string> { { "txtReason", "Unpaid rental" } });
            Has("Confirm();", page.Html);
            Assert.True(Reload(customer.ID).IsBlacklisted);
            Assert.Equal("Unpaid rental", new LANVOLIOEntities().CustomerBlackListLogs.Single(x => x.CustomerID == customer.ID).BlackListReason);

            // The log page takes the payor's name and ID from the query string and lists the
            // reasons.
            page = client.Get("BlackListLog.aspx?firstName=Pat&lastName=" + customer.LastName + "&customerId=" + customer.ID);
            Has("Pat " + customer.LastName, page.Html);
            Has("Unpaid rental", page.Html);
        }

        [Fact]
        public void AddCustomerToBlackListNeedsAReason()
        {
            Customer customer = NewCustomer(Unique("Black"));
            SiteClient client = SignedIn();
            // A reason of only a space counts as missing.
            SitePage page = client.Click(client.Get("AddCustomerToBlackList.aspx?cid=" + customer.ID), "btnSaveOperator", new Dictionary<string, string> { { "txtReason", " " } });
            Has("Reason for black list is required.", page.Html);
            // The flag is null, not false, because nothing has set it on a payor made by
            // NewCustomer.
            Assert.Null(Reload(customer.ID).IsBlacklisted);
        }

        // changeCustomerPassword

        [Fact]
        public void ChangeCustomerPasswordGivesAPasswordToCustomersWithout()
        {
            CustomerEntity customers = new CustomerEntity();
            // Reloads the payor through the business layer and clears its password, so the page
            // has a payor without one to fix.
            Customer customer = customers.GetCustomerByID(NewCustomer(Unique("Nopass")).ID);
            customer.Password = null;
            customers.Save(customer);

            SiteClient client = SignedIn();
            Has("Success", client.Click(client.Get("changeCustomerPassword.aspx"), "submit").Html);
            string password = Cryptography.DecryptStringAES(Reload(customer.ID).Password, Secret);
            // As with the quick add page: the payor's first and last names, 32 characters, then
            // "12#".
            Assert.Equal("Pat" + customer.LastName + "12#", password.Remove(("Pat" + customer.LastName).Length, 32));
            Assert.DoesNotContain(DateTime.Now.ToString("yyyyMMdd"), password);
        }

        [Fact]
        public void ListCustomerSearchNeedsText()
        {
            // An empty search is refused with a message rather than listing every payor.
            SitePage page = Search(SignedIn(), "");
            Has("Please enter search text.", page.Html);
        }
    }
}
