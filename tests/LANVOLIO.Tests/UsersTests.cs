/*
 * Each test drives the running site through SiteClient: it signs in, posts the forms by control ID
 * and checks the returned HTML, then reads the database through the entity classes to confirm what
 * was saved. Outgoing mail is checked by scanning the .eml files the site writes to
 * SiteClient.MailFolder. Users and orders get unique names from Unique, so a test finds only its
 * own rows in the shared database. The dashboard test writes its orders straight into the tables
 * with SQL.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.Utility;
using Xunit;
using static LANVOLIO.Tests.Helpers;

namespace LANVOLIO.Tests
{
    /// <summary>
    /// Sign-in, the user's own pages, the user list and form, and the dashboard, through the running site.
    /// Each test signs in as a user it makes, so the seeded administrator keeps its state.
    /// </summary>
    public class UsersTests : MonoWebConfig
    {
        /// <summary>
        /// Keeps every .eml file whose text contains the address anywhere, so an address that never
        /// got mail gives an empty array.
        /// </summary>
        private static string[] MailsTo(string email) =>
            Directory.GetFiles(SiteClient.MailFolder, "*.eml").Where(f => File.ReadAllText(f).Contains(email)).ToArray();

        [Fact]
        public void WrongPasswordShowsTheError()
        {
            // Uses SignIn's default administrator address, so only the password is wrong and the
            // page stays on Login.aspx with the message.
            SitePage page = new SiteClient().SignIn(password: "not-the-password");
            Assert.EndsWith("/Login.aspx", page.Url.AbsolutePath);
            Assert.True(page.Has("does not match our records"));
        }

        [Fact]
        public void FirstSignInSetsTheSecurityQuestionThenOpensTheDashboardAndSignOutReturnsToLogin()
        {
            // IsFirstLogin set to true is what sends the sign-in to SetSecurityQuestion.aspx
            // instead of the dashboard.
            User user = NewUser(set: u => u.IsFirstLogin = true);
            SiteClient client = new SiteClient();
            SitePage page = client.SignIn(user.EmailAddress, Password);
            Assert.EndsWith("/SetSecurityQuestion.aspx", page.Url.AbsolutePath);

            // "2" is an option value of ddlSecurityQues, and the same number is read back as
            // SecurityQuestionID below.
            page = client.Click(page, "btnSave", new Dictionary<string, string> { { "ddlSecurityQues", "2" }, { "txtAnswer", "Orlando" } });
            Assert.True(page.Has("Your changes have been saved."));
            User saved = new UsersEntity().GetUserByID(user.ID);
            Assert.False(saved.IsFirstLogin);
            Assert.Equal(2, saved.SecurityQuestionID);

            page = client.Get("Default.aspx");
            Assert.EndsWith("/Default.aspx", page.Url.AbsolutePath);
            // btnLogout is posted through __doPostBack (PostBack), not as a button click; this
            // check alone ignores case in the path.
            page = client.PostBack(page, "btnLogout");
            Assert.EndsWith("/Login.aspx", page.Url.AbsolutePath, StringComparison.OrdinalIgnoreCase);
            // The same client keeps its cookies, so landing on Login.aspx again shows the sign-out
            // ended the session.
            Assert.EndsWith("/Login.aspx", client.Get("Default.aspx").Url.AbsolutePath);
        }

        [Fact]
        public void ForgotPasswordMailsThePasswordOnlyForTheRightAnswer()
        {
            User user = NewUser(UserAccessType.USER);
            SiteClient client = new SiteClient();
            // Question 1 with answer "Fido" should be rejected; the second attempt changes only
            // the answer.
            var form = new Dictionary<string, string> { { "txtEmailAddress", user.EmailAddress }, { "ddlSecurityQues", "1" }, { "txtAnswer", "Fido" } };

            // Each attempt starts from a fresh GET, so the form's hidden state comes from a clean
            // page.
            SitePage page = client.Click(client.Get("ForgotPassword.aspx"), "btnSubmit", form);
            Assert.True(page.Has("does not match our records"));
            Assert.Empty(MailsTo(user.EmailAddress));

            form["txtAnswer"] = "rex";
            page = client.Click(client.Get("ForgotPassword.aspx"), "btnSubmit", form);
            Assert.True(page.Has("An email message with your login details has been sent"));
            // Single requires exactly one mail to this address, which must contain the plain
            // password.
            Assert.True(File.ReadAllText(MailsTo(user.EmailAddress).Single()).Contains(Password));
        }

        [Fact]
        public void ChangedPasswordSignsIn()
        {
            User user = NewUser(UserAccessType.USER);
            SiteClient client = SignedIn(user);
            SitePage page = client.Get("ChangePassword.aspx");
            // Only these two fields change; everything else is posted back as the page gave it.
            page = client.Click(page, "btnSubmit", new Dictionary<string, string> { { "txtCurrentPassword", "wrong" }, { "txtNewPassword", "New@456" } });
            Assert.True(page.Has("does not match your saved password"));

            // Posts again from the error page that was returned, not from a new GET.
            page = client.Click(page, "btnSubmit", new Dictionary<string, string> { { "txtCurrentPassword", Password }, { "txtNewPassword", "New@456" } });
            Assert.True(page.Has("Your changes have been saved."));
            // A new client has no cookies, so this is a real sign-in with the new password.
            Assert.EndsWith("/Default.aspx", new SiteClient().SignIn(user.EmailAddress, "New@456").Url.AbsolutePath);
        }

        [Fact]
        public void MyProfileSavesTheName()
        {
            User user = NewUser(UserAccessType.USER);
            SiteClient client = SignedIn(user);
            // Only the first name is changed; the other profile fields go back unchanged from the
            // page's own values.
            SitePage page = client.Click(client.Get("MyProfile.aspx"), "btnSubmit", new Dictionary<string, string> { { "txtFirstName", "Renamed" } });
            Assert.True(page.Has("Your changes have been saved."));
            // The greeting on the same response already shows the new name.
            Assert.True(page.Has("Welcome Renamed " + user.LastName));
            Assert.Equal("Renamed", new UsersEntity().GetUserByID(user.ID).FirstName);
        }

        [Fact]
        public void UserListSearchesSortsAndPages()
        {
            string lastName = Unique("Listed");
            // Eleven users share one last name, with first names N00 through N10, one more than a
            // full page.
            for (int i = 0; i < 11; i++)
            {
                NewUser(UserAccessType.USER, u => { u.FirstName = "N" + i.ToString("00"); u.LastName = lastName; });
            }
            SiteClient client = SignedIn();

            SitePage page = client.Click(client.Get("ListUser.aspx"), "btnSearch", new Dictionary<string, string> { { "txtsearch", lastName } });
            // Counts name cells ending in the last name; 11 matches with 10 per page leaves 10 on
            // the first page.
            Assert.Equal(10, Regex.Matches(page.Html, " " + lastName + "<").Count);
            Assert.True(page.Has("N00 " + lastName));

            // After the first sort click, N10 is shown and N00 is not, so the order is reversed.
            page = client.PostBack(page, "lnkSortFullName");
            Assert.True(page.Has("N10 " + lastName));
            Assert.False(page.Has("N00 " + lastName));

            // The pager's Next button is found by its dpUser name and "Next" value; page two holds
            // the 11th row, which is N00 in this order.
            page = client.Click(page, Regex.Match(page.Html, "name=\"([^\"]*dpUser[^\"]*)\" value=\"Next\"").Groups[1].Value);
            Assert.Equal(1, Regex.Matches(page.Html, " " + lastName + "<").Count);
            Assert.True(page.Has("N00 " + lastName));
        }

        [Fact]
        public void AddedUserGetsItsRentalSiteAndIsEdited()
        {
            SiteClient client = SignedIn();
            string email = Unique("added") + "@lanvolio.local";
            SitePage page = client.Get("AddUser.aspx");
            // Each dropdown is posted as its own auto postback with the new value set, in the
            // order the form needs: access level, then parent office.
            page = client.PostBack(page, "ddlUserAccessLevel", "", new Dictionary<string, string> { { "ddlUserAccessLevel", "2" } });
            page = client.PostBack(page, "ddlUserParentOffice", "", new Dictionary<string, string> { { "ddlUserParentOffice", "1" } });
            // Adds rental site 2 to the assignment table before the user is saved; the row text is
            // checked next.
            page = client.Click(page, "btnSubmitAssignment", new Dictionary<string, string> { { "ddlRentalSiteAssignment", "2" } });
            Assert.True(page.Has("Main Rental Site</td>"));
            page = client.Click(page, "btnSubmit", new Dictionary<string, string> { { "txtFirstName", "Added" }, { "txtLastName", "Site Admin" }, { "txtEmailAddress", email } });
            Assert.EndsWith("/ListUser.aspx", page.Url.AbsolutePath);

            User added = new UsersEntity().GetUserByEmailAddress(email);
            Assert.Equal(2, added.UserAccessLevelID);
            Assert.Equal(1, added.ParentLocationID);
            // The saved user has exactly one assignment, to site 2.
            Assert.Equal(new[] { 2 }, new UserRentalSiteAssignmentEntity().GetUserRentalSiteAssignmentByUserID(added.ID).Select(x => x.RentalSiteLocationID));
            // Adding the user sends exactly one mail to the new address.
            Assert.Single(MailsTo(email));

            // ?id= opens the saved user for editing; only the last name changes.
            page = client.Click(client.Get("AddUser.aspx?id=" + added.ID), "btnSubmit", new Dictionary<string, string> { { "txtLastName", "Edited" } });
            Assert.EndsWith("/ListUser.aspx", page.Url.AbsolutePath);
            Assert.Equal("Edited", new UsersEntity().GetUserByID(added.ID).LastName);

            page = client.Get("AddUser.aspx");
            // Here the dropdowns are set directly without their postbacks, since the email check
            // is what should stop the save.
            page = client.Click(page, "btnSubmit", new Dictionary<string, string> { { "txtFirstName", "Twin" }, { "txtLastName", "Twin" }, { "txtEmailAddress", email },
                { "ddlUserAccessLevel", "3" }, { "ddlUserParentOffice", "1" } });
            Assert.True(page.Has("This email address is already in use."));
        }

        [Fact]
        public void SiteUserLandsOnNoAccess()
        {
            // A USER-level account asking for the user list is sent on to NoAccess.aspx.
            SitePage page = SignedIn(NewUser(UserAccessType.USER)).Get("ListUser.aspx");
            Assert.EndsWith("/NoAccess.aspx", page.Url.AbsolutePath);
        }

        /// <summary>A cash order of one item at the seeded rental site, for an operator of that last name.</summary>
        private static void NewOrderItem(string lastName, DateTime arrival, DateTime departure, bool issued)
        {
            // Chained CTEs insert one device type, billing profile, customer, operator, order and
            // order item in a single statement, all tagged with lastName through {0}. The
            // dashboard shows the operator as "Operator " plus that name. Arrival, departure and
            // Issued fill {1} to {3}. The order's pickup location is 2, the location the dashboard
            // test filters on. Each CTE returns one row, so the final cross join inserts one item,
            // and Single needs exactly one returned ID.
            new LANVOLIOEntities().ExecuteStoreQuery<long>(@"
WITH dt AS (INSERT INTO ""DeviceType"" (""DeviceTypeName"", ""DeviceTypeShortName"", ""Description"", ""CreatedDate"", ""UpdatedDate"", ""IsDeleted"", ""ChairPadPrice"")
            VALUES ({0}, 'STD-S', '', now(), now(), false, 0) RETURNING ""ID""),
     bp AS (INSERT INTO ""BillingProfile"" (""ItemName"", ""CreatedDate"", ""UpdatedDate"", ""IsDeleted"", ""DisplaySequence"", ""IsActive"")
            VALUES ({0}, now(), now(), false, 0, true) RETURNING ""ID""),
     c AS (INSERT INTO ""Customer"" (""FirstName"", ""LastName"", ""IsSendEmail"", ""CreatedDate"", ""UpdatedDate"", ""IsCompleted"", ""RewardTurn"", ""RewardsPoint"", ""IsDeleted"")
           VALUES ('Payor', {0}, false, now(), now(), true, false, 0, false) RETURNING ""ID""),
     op AS (INSERT INTO ""Operator"" (""CustomerID"", ""FirstName"", ""LastName"", ""HeightFeet"", ""HeightInch"", ""IsSignOnFile"", ""IsDefault"", ""CreatedDate"", ""UpdatedDate"", ""IsDeleted"")
            SELECT ""ID"", 'Operator', {0}, 5, 0, false, true, now(), now(), false FROM c RETURNING ""ID""),
     o AS (INSERT INTO ""EquipmentOrder"" (""CustomerID"", ""IsCompanyOrder"", ""PickupLocationID"", ""IsRewardTurnOn"", ""PercentageOff"", ""ReasonOfPercentageOff"", ""BillAtLaterDate"",
             ""CashTotal"", ""IsCashBilled"", ""CreditTotal"", ""IsCreditBilled"", ""IsPOCharged"", ""IsRefundCash"", ""IsRefundCredit"", ""IsReceiptGenerated"", ""CreatedDate"",
             ""UpdatedDate"", ""CreatedBy"", ""IsDeleted"", ""BounceBackOff"", ""IsOnlineOrdered"", ""DeliveryFee"", ""DeliveryFeeWithTax"", ""IsRefundDeliveryFee"", ""IsExcludeDeliveryFee"", ""OrderPrefixID"")
           SELECT ""ID"", false, 2, false, 0, '', false, 10, true, 0, false, false, false, false, false, now(), now(), 1, false, 0, false, 0, 0, false, false, 1 FROM c RETURNING ""ID"")
INSERT INTO ""EquipmentOrderDetail"" (""EquipmentOrderID"", ""BillingProfileID"", ""IsBonusBillingProfile"", ""DeviceTypeID"", ""OperatorID"", ""RiderRewardPoint"", ""ArrivalDate"", ""DepartureDate"",
            ""Price"", ""ExtPrice"", ""PaymentMethodID"", ""Issued"", ""Returned"", ""CreatedDate"", ""UpdatedDate"", ""IsDeleted"", ""IsShippingAddress"")
SELECT o.""ID"", bp.""ID"", false, dt.""ID"", op.""ID"", 0, {1}, {2}, 10, 10, 3, {3}, false, now(), now(), false, false FROM o, bp, dt, op RETURNING ""EquipmentOrderID""",
                lastName, arrival, departure, issued).Single();
        }

        [Fact]
        public void DashboardListsTheOrderItemsOfADateRangeAndItsOpenAndActiveViews()
        {
            string later = Unique("Later"), active = Unique("Active");
            // A random day from 2090 on, up to 2999 days later, so a one-day range finds this item
            // and not another test's.
            DateTime arrival = new DateTime(2090, 1, 1, 10, 0, 0).AddDays(new Random().Next(3000));
            NewOrderItem(later, arrival, arrival.AddDays(2), false);
            // Started yesterday, ends tomorrow and is issued: the item the active and open order
            // views should list.
            NewOrderItem(active, DateTime.Now.AddDays(-1), DateTime.Now.AddDays(1), true);
            SiteClient client = SignedIn();

            // The date range is one day (the arrival day) at location 2, so only the later item
            // matches.
            SitePage page = client.Click(client.Get("Default.aspx"), "btnSubmit", new Dictionary<string, string> { { "OrderDate", "rdlDateRange" },
                { "txtFromDate", arrival.ToString("MM/dd/yyyy") }, { "txtToDate", arrival.ToString("MM/dd/yyyy") }, { "chkSearchBylocation", "on" }, { "ddlLocation", "2" } });
            Assert.True(page.Has("Operator " + later));
            Assert.False(page.Has("Operator " + active));

            page = client.Click(page, "btnAllActiveOrder");
            Assert.True(page.Has("Operator " + active));
            Assert.False(page.Has("Operator " + later));

            page = client.Click(page, "btnOpenOrderSubmit", new Dictionary<string, string> { { "OpenOrderDate", "rdlTodayOpenOrder" } });
            Assert.True(page.Has("Operator " + active));
            Assert.False(page.Has("Operator " + later));
        }
    }
}
