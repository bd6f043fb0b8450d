/*
 * Exercises the business-layer entity classes and the EF context directly against the tests'
 * database, without any web request. It covers a seeded administrator's sign-in, a customer's
 * save, paged search, edit and delete, and LINQ queries across navigation properties and an
 * explicit join. Unique last names keep each test's searches and counts to its own rows.
 */
using System.Linq;
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.Utility;
using Xunit;
using static LANVOLIO.Tests.Helpers;

namespace LANVOLIO.Tests
{
    /// <summary>
    /// The business layer against PostgreSQL through the EF provider: sign-in lookup, a customer's life,
    /// a paged function import with its output count, and queries over associations.
    /// </summary>
    public class DataLayerTests : MonoWebConfig
    {
        [Fact]
        public void SeededAdministratorSignsInAndAWrongPasswordIsRefused()
        {
            string secret = CommonLogic.GetConfigValue("sharedSecret");
            UsersEntity users = new UsersEntity();
            // The password is encrypted with the configured shared secret before the lookup,
            // matching the encrypted form the users table holds.
            User admin = users.GetUserByUsernameAndPassword("admin@lanvolio.local", Cryptography.EncryptStringAES("Admin@123", secret));
            Assert.NotNull(admin);
            Assert.Equal((int)UserAccessType.Administrator, admin.UserAccessLevelID);
            Assert.Null(users.GetUserByUsernameAndPassword("admin@lanvolio.local", Cryptography.EncryptStringAES("wrong", secret)));
        }

        [Fact]
        public void CustomerIsSavedFoundByPagedSearchUpdatedAndDeleted()
        {
            string lastName = Unique("Paged");
            CustomerEntity customers = new CustomerEntity();
            // Save returns each new customer's ID, and the mixed-case first names exercise the
            // sort below.
            long[] ids = new[] { "Carla", "alice", "Bert" }.Select(first =>
            {
                Customer customer = customers.Create();
                customer.FirstName = first;
                customer.LastName = lastName;
                return customers.Save(customer);
            }).ToArray();

            // The search ignores case, like the SQL Server collation the code was written for.
            Assert.Equal(3, customers.GetNoOfCustomerBySearch(lastName.ToUpper()));
            // With page size 2 and page 0, a case-blind ascending sort gives alice then Bert. An
            // ordinal sort would put the capitalised names before alice.
            var page = customers.GetAllCustomerBySearch("PayorName", "ASC", lastName, 2, 0);
            Assert.Equal(new[] { "alice " + lastName, "Bert " + lastName }, page.Select(x => x.PayorName));
            // Page 1 holds the third name alone.
            Assert.Equal("Carla " + lastName, customers.GetAllCustomerBySearch("PayorName", "ASC", lastName, 2, 1).Single().PayorName);
            // Searching by an ID's text also finds that customer.
            Assert.True(customers.GetAllCustomerBySearch("ID", "DESC", ids[1].ToString(), 10, 0).Any(x => x.ID == ids[1]));

            // A new entity object loads the customer afresh before the edit.
            customers = new CustomerEntity();
            Customer edited = customers.GetCustomerByID(ids[0]);
            edited.CellNumber = "5550001";
            customers.Save(edited);
            Assert.Equal("5550001", new CustomerEntity().GetCustomerByID(ids[0]).CellNumber);

            customers.Delete(edited);
            Assert.Null(new CustomerEntity().GetCustomerByID(ids[0]));
            // After one delete, two of the three customers remain.
            Assert.Equal(2, new CustomerEntity().GetNoOfCustomerBySearch(lastName));
        }

        [Fact]
        public void NavigationAndJoinQueriesReturnTheRelatedRows()
        {
            CustomerEntity customers = new CustomerEntity();
            Customer customer = customers.Create();
            customer.FirstName = "Nav";
            customer.LastName = Unique("Operator");
            customer.BillStateID = 10;
            long customerID = customers.Save(customer);

            OperatorEntity operators = new OperatorEntity();
            Operator op = operators.Create();
            op.CustomerID = customerID;
            op.FirstName = "Olga";
            op.LastName = customer.LastName;
            operators.Save(op);

            LANVOLIOEntities db = new LANVOLIOEntities();
            // The filter reaches Customer through Operator, and the next query reaches State
            // through Customer, so both rely on navigation properties being turned into joins.
            Assert.Equal("Olga", db.Operators.Where(x => x.Customer.LastName == customer.LastName).Select(x => x.FirstName).Single());
            Assert.Equal("FL", db.Customers.Where(x => x.ID == customerID).Select(x => x.State.Abbreviation).Single());
            // NAV and olga differ in case from the stored Nav and Olga, so the join finds rows
            // only if string comparisons ignore case.
            var joined = db.Customers.Join(db.Operators, c => c.ID, o => o.CustomerID, (c, o) => new { c.FirstName, Operator = o.FirstName })
                .Where(x => x.FirstName == "NAV" && x.Operator == "olga").ToList();
            Assert.NotEmpty(joined);
        }
    }
}
