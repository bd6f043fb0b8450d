using System;
using System.Collections.Generic;
using System.Linq;
using LANVOLIO.DAL;
using LANVOLIO.Utility;

namespace LANVOLIO.BAL
{
    /// <summary>
    /// Order number prefixes and suffixes (OrderPrefix rows).
    /// </summary>
    public class OrderPrefixEntity : BaseEntity
    {
        public List<OrderPrefix> GetAllOrderPrefix()
        {
            return db.OrderPrefixes.ToList();
        }

        /// <summary>
        /// The prefix text of an OrderPrefix ID, or an empty string.
        /// </summary>
        public string GetOrderPrefixByID(long orderPrefixID)
        {
            return db.OrderPrefixes.Where(x => x.ID == orderPrefixID).Select(x => x.Prefix).FirstOrDefault() ?? string.Empty;
        }

        /// <summary>
        /// The prefix ID of an order placed through the API: UAT for a company token, EOE for
        /// any other.
        /// </summary>
        public int GetOrderPrefixSuffixIDByToken()
        {
            string token = new UserAuthorizationEntity().GetHeaderValue().Token;
            int? userRole = db.UserAuthorizations.Where(x => x.Token == token).Select(x => x.UserRole).FirstOrDefault();
            if (userRole == Convert.ToInt32(UserAccessType.CompanyUser) || userRole == Convert.ToInt32(UserAccessType.CompanyEmployee))
            {
                return Convert.ToInt32(OrderPrefixSuffix.UAT);
            }
            return Convert.ToInt32(OrderPrefixSuffix.EOE);
        }
    }
}
