// Stand-in for the AuthorizeNet SDK's legacy card gateway (AIM), written for this project: only the
// members the BAL and UI call. It moves no money and declines every request, unless a test sets
// StandIn.Approve; nothing in the program sets it.
using System;

namespace AuthorizeNet
{
    public enum ServiceMode { Test, Live }

    public enum ValidationMode { TestMode, LiveMode }

    /// <summary>
    /// The one switch of the stand-in. False (the default): every charge, void and refund comes back
    /// declined and no profile or card is stored. Only tests set it to true.
    /// </summary>
    public static class StandIn
    {
        public static bool Approve;

        internal const string DeclineMessage = "Declined: this is the AuthorizeNet stand-in, which declines every request and moves no money.";

        private static readonly object Sync = new object();
        private static long lastID = 1000;
        private static readonly Random AuthCodes = new Random();

        /// <summary>Numeric ids like the gateway's, unique in this process.</summary>
        internal static string NewID()
        {
            lock (Sync) { return (++lastID).ToString(); }
        }

        internal static string NewAuthCode()
        {
            lock (Sync) { return AuthCodes.Next(100000, 1000000).ToString(); }
        }
    }

    public interface IGatewayRequest { }

    public class AuthorizationRequest : IGatewayRequest
    {
        internal readonly decimal Amount;

        public AuthorizationRequest(string cardNumber, string expirationMonthAndYear, decimal amount, string description, bool includeCapture = false)
        {
            Amount = amount;
        }
    }

    public class VoidRequest : IGatewayRequest
    {
        internal readonly string TransactionID;

        public VoidRequest(string transactionId)
        {
            TransactionID = transactionId;
        }
    }

    public interface IGatewayResponse
    {
        bool Approved { get; }
        string TransactionID { get; }
        string AuthorizationCode { get; }
        decimal Amount { get; }
        string ResponseCode { get; }
        string Message { get; }
    }

    /// <summary>Response codes as the gateway gives them: 1 approved, 2 declined, 3 error.</summary>
    internal class GatewayResponse : IGatewayResponse
    {
        public bool Approved { get; private set; }
        public string TransactionID { get; private set; }
        public string AuthorizationCode { get; private set; }
        public decimal Amount { get; private set; }
        public string ResponseCode { get; private set; }
        public string Message { get; private set; }

        internal static IGatewayResponse Approve(decimal amount, string transactionID = null)
        {
            return new GatewayResponse { Approved = true, TransactionID = transactionID ?? StandIn.NewID(), AuthorizationCode = StandIn.NewAuthCode(), Amount = amount, ResponseCode = "1", Message = "This transaction has been approved." };
        }

        internal static IGatewayResponse Decline(decimal amount)
        {
            return new GatewayResponse { TransactionID = "0", AuthorizationCode = "", Amount = amount, ResponseCode = "2", Message = StandIn.DeclineMessage };
        }

        internal static IGatewayResponse Error(string message)
        {
            return new GatewayResponse { TransactionID = "0", AuthorizationCode = "", ResponseCode = "3", Message = message };
        }
    }

    public interface IGateway
    {
        IGatewayResponse Send(IGatewayRequest request);
    }

    public class Gateway : IGateway
    {
        public Gateway(string apiLogin, string transactionKey, bool testMode) { }

        public IGatewayResponse Send(IGatewayRequest request)
        {
            var authorization = request as AuthorizationRequest;
            if (authorization != null)
            {
                return StandIn.Approve ? CustomerGateway.Record(GatewayResponse.Approve(authorization.Amount)) : GatewayResponse.Decline(authorization.Amount);
            }
            return CustomerGateway.VoidOrRefund(((VoidRequest)request).TransactionID, null);
        }
    }
}
