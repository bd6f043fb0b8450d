// Stand-in for the AuthorizeNet SDK's legacy customer-profile gateway (CIM), written for this project:
// only the members the BAL and UI call. It moves no money: charges come back declined, and profiles
// and cards are refused, unless a test sets StandIn.Approve. Profiles, cards and approved
// transactions are then kept in memory in this process only.
using System;
using System.Collections.Generic;
using System.Linq;

namespace AuthorizeNet
{
    public class Customer
    {
        public string ID { get; set; }
        public string Email { get; set; }
        public string Description { get; set; }
        public string ProfileID { get; internal set; }
        public IList<PaymentProfile> PaymentProfiles { get; internal set; }

        internal Customer Copy()
        {
            return new Customer { ID = ID, Email = Email, Description = Description, ProfileID = ProfileID, PaymentProfiles = PaymentProfiles.ToList() };
        }
    }

    public class PaymentProfile
    {
        public string ProfileID { get; internal set; }
        /// <summary>Masked as the gateway returns it: XXXX and the last four digits.</summary>
        public string CardNumber { get; internal set; }
    }

    public class Order
    {
        internal readonly string CustomerProfileID;
        internal readonly string PaymentProfileID;

        /// <summary>
        /// The shipping address ID is ignored in this stub, while the SDK's order carries it to the
        /// gateway.
        /// </summary>
        public Order(string profileID, string paymentProfileID, string shippingAddressID = "")
        {
            CustomerProfileID = profileID;
            PaymentProfileID = paymentProfileID;
        }

        public string InvoiceNumber { get; set; }
        public decimal Amount { get; set; }
    }

    public class Address
    {
        public string First { get; set; }
        public string Last { get; set; }
        public string Phone { get; set; }
        public string Street { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Country { get; set; }
        public string Zip { get; set; }
    }

    public interface ICustomerGateway
    {
        Customer CreateCustomer(string email, string description);
        bool UpdateCustomer(Customer customer);
        Customer GetCustomer(string profileID);
        string AddCreditCard(string profileID, string cardNumber, int expirationMonth, int expirationYear, string cardCode, Address billToAddress);
        bool DeletePaymentProfile(string profileID, string paymentProfileID);
        string[] GetCustomerIDs();
        IGatewayResponse AuthorizeAndCapture(Order order);
        IGatewayResponse Authorize(Order order);
        IGatewayResponse Void(string profileID, string paymentProfileID, string approvalCode, string transactionID);
        IGatewayResponse Refund(string profileID, string paymentProfileID, string transactionID, string approvalCode, decimal amount);
    }

    public class CustomerGateway : ICustomerGateway
    {
        private const string NotFound = "The record cannot be found.";
        private static readonly Dictionary<string, Customer> Customers = new Dictionary<string, Customer>();
        // Approved charges by transaction id, with the amount still open to a void or refund.
        private static readonly Dictionary<string, decimal> Transactions = new Dictionary<string, decimal>();

        /// <summary>
        /// All four arguments are ignored in this stub. The SDK's gateway uses the login and key to
        /// authenticate each request, and the mode to choose the test or live service.
        /// </summary>
        public CustomerGateway(string apiLogin, string transactionKey, ServiceMode mode, ValidationMode? validationMode) { }

        public Customer CreateCustomer(string email, string description)
        {
            if (!StandIn.Approve) throw new InvalidOperationException(StandIn.DeclineMessage);
            var customer = new Customer { ProfileID = StandIn.NewID(), Email = email, Description = description, PaymentProfiles = new List<PaymentProfile>() };
            lock (Customers) Customers[customer.ProfileID] = customer;
            return customer.Copy();
        }

        public bool UpdateCustomer(Customer customer)
        {
            lock (Customers)
            {
                Customer stored = Find(customer.ProfileID);
                stored.ID = customer.ID;
                stored.Email = customer.Email;
                stored.Description = customer.Description;
            }
            return true;
        }

        public Customer GetCustomer(string profileID)
        {
            lock (Customers) return Find(profileID).Copy();
        }

        public string AddCreditCard(string profileID, string cardNumber, int expirationMonth, int expirationYear, string cardCode, Address billToAddress)
        {
            if (!StandIn.Approve) throw new InvalidOperationException(StandIn.DeclineMessage);
            var card = new PaymentProfile { ProfileID = StandIn.NewID(), CardNumber = "XXXX" + cardNumber.Substring(Math.Max(0, cardNumber.Length - 4)) };
            lock (Customers) Find(profileID).PaymentProfiles.Add(card);
            return card.ProfileID;
        }

        public bool DeletePaymentProfile(string profileID, string paymentProfileID)
        {
            lock (Customers)
            {
                IList<PaymentProfile> cards = Find(profileID).PaymentProfiles;
                return cards.Remove(cards.FirstOrDefault(x => x.ProfileID == paymentProfileID));
            }
        }

        public string[] GetCustomerIDs()
        {
            lock (Customers) return Customers.Keys.ToArray();
        }

        public IGatewayResponse AuthorizeAndCapture(Order order)
        {
            return Charge(order);
        }

        public IGatewayResponse Authorize(Order order)
        {
            // This does the same as AuthorizeAndCapture here: the amount is recorded at once as
            // open to a void or refund. In the SDK, an authorization alone captures nothing.
            return Charge(order);
        }

        public IGatewayResponse Void(string profileID, string paymentProfileID, string approvalCode, string transactionID)
        {
            // The profile IDs and approval code are ignored here and only the transaction ID is
            // looked up, unlike the SDK, which sends them all to the gateway.
            return VoidOrRefund(transactionID, null);
        }

        public IGatewayResponse Refund(string profileID, string paymentProfileID, string transactionID, string approvalCode, decimal amount)
        {
            return VoidOrRefund(transactionID, amount);
        }

        private static Customer Find(string profileID)
        {
            Customer customer;
            if (profileID == null || !Customers.TryGetValue(profileID, out customer)) throw new InvalidOperationException(NotFound);
            return customer;
        }

        private static IGatewayResponse Charge(Order order)
        {
            if (!StandIn.Approve) return GatewayResponse.Decline(order.Amount);
            lock (Customers)
            {
                Customer customer;
                if (order.CustomerProfileID == null || !Customers.TryGetValue(order.CustomerProfileID, out customer)
                    || !customer.PaymentProfiles.Any(x => x.ProfileID == order.PaymentProfileID))
                {
                    return GatewayResponse.Error(NotFound);
                }
            }
            return Record(GatewayResponse.Approve(order.Amount));
        }

        internal static IGatewayResponse Record(IGatewayResponse approved)
        {
            lock (Transactions) Transactions[approved.TransactionID] = approved.Amount;
            return approved;
        }

        /// <summary>
        /// A void (refund null) closes the whole transaction; a refund takes its amount off what is
        /// left. Either needs an approved transaction of this process with enough left.
        /// </summary>
        internal static IGatewayResponse VoidOrRefund(string transactionID, decimal? refund)
        {
            if (!StandIn.Approve) return GatewayResponse.Decline(refund ?? 0);
            lock (Transactions)
            {
                decimal left;
                if (transactionID == null || !Transactions.TryGetValue(transactionID, out left) || refund > left)
                {
                    return GatewayResponse.Error("The transaction cannot be found, or less than that is left on it.");
                }
                if (refund == null)
                {
                    Transactions.Remove(transactionID);
                    return GatewayResponse.Approve(left, transactionID);
                }
                Transactions[transactionID] = left - refund.Value;
                return GatewayResponse.Approve(refund.Value);
            }
        }
    }
}
