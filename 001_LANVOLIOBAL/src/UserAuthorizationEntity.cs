using System;
using System.Linq;
using System.Net;
using System.ServiceModel.Web;
using LANVOLIO.BAL.ServiceClass;
using LANVOLIO.DAL;

namespace LANVOLIO.BAL
{
    /// <summary>
    /// API tokens and OTPs. One UserAuthorization row per user, role and LoggedOn value (the app
    /// sending the request); a new login or OTP replaces the row's token.
    /// </summary>
    public class UserAuthorizationEntity : BaseEntity
    {
        /// <summary>
        /// Reads the token, IosAppVersion and LoggedOn headers of the current API request.
        /// </summary>
        public HeaderMapper GetHeaderValue()
        {
            WebHeaderCollection headers = WebOperationContext.Current.IncomingRequest.Headers;
            HeaderMapper headerMapper = new HeaderMapper()
            {
                Token = headers.GetValues("token") != null && headers.GetValues("token").FirstOrDefault() != null ? Convert.ToString(headers.GetValues("token").FirstOrDefault()) : string.Empty,
                IosAppVersion = headers.GetValues("IosAppVersion") != null && headers.GetValues("IosAppVersion").FirstOrDefault() != null ? Convert.ToString(headers.GetValues("IosAppVersion").FirstOrDefault()) : string.Empty,
                Loggedon = headers.GetValues("LoggedOn") != null && headers.GetValues("LoggedOn").FirstOrDefault() != null ? Convert.ToInt32(headers.GetValues("LoggedOn").FirstOrDefault()) : 0,
            };
            return headerMapper;
        }

        /// <summary>
        /// True when the request token is not a stored token for its LoggedOn value (never given
        /// or removed by a logout or a newer login).
        /// </summary>
        public bool checktoken()
        {
            HeaderMapper headerMapper = GetHeaderValue();
            return string.IsNullOrEmpty(headerMapper.Token) || !db.UserAuthorizations.Any(x => x.Token == headerMapper.Token && x.LoggenOnType == headerMapper.Loggedon);
        }

        /// <summary>
        /// Gives the user a new token for the role and the request's LoggedOn value.
        /// </summary>
        public string GenerateToken(long id, int userAccessType)
        {
            UserAuthorization userAuthorization = GetUserAuthorization(id, userAccessType);
            userAuthorization.Token = Guid.NewGuid().ToString();
            userAuthorization.TokenCreatedOn = DateTime.Now;
            db.SaveChanges();
            return userAuthorization.Token;
        }

        /// <summary>
        /// Stores a new six digit OTP for the user and role and returns it.
        /// </summary>
        public string GenerateOTP(long id, int userAccessType)
        {
            UserAuthorization userAuthorization = GetUserAuthorization(id, userAccessType);
            userAuthorization.OTP = new Random().Next(100000, 1000000).ToString();
            db.SaveChanges();
            return userAuthorization.OTP;
        }

        /// <summary>
        /// Checks the OTP sent to the cell number. A match is used up and a new token is returned;
        /// otherwise an empty string.
        /// </summary>
        public string VarifyOTP(ValidateOTP validateOTP)
        {
            if (string.IsNullOrEmpty(validateOTP.OTP))
            {
                return string.Empty;
            }
            int mobileCustomer = Convert.ToInt32(LANVOLIO.Utility.UserAccessType.MobileCustomer);
            var query = from ua in db.UserAuthorizations
                        from c in db.Customers
                        where ua.UserID == c.ID && c.CellNumber == validateOTP.CellNumber && c.IsDeleted == false && ua.UserRole == mobileCustomer && ua.OTP == validateOTP.OTP
                        select ua;
            UserAuthorization userAuthorization = query.FirstOrDefault();
            if (userAuthorization == null)
            {
                return string.Empty;
            }
            userAuthorization.OTP = null;
            userAuthorization.Token = Guid.NewGuid().ToString();
            userAuthorization.TokenCreatedOn = DateTime.Now;
            db.SaveChanges();
            return userAuthorization.Token;
        }

        /// <summary>
        /// Logout: the request token stops being valid.
        /// </summary>
        public void RemoveToken()
        {
            string token = GetHeaderValue().Token;
            foreach (UserAuthorization userAuthorization in db.UserAuthorizations.Where(x => x.Token == token).ToList())
            {
                userAuthorization.Token = null;
            }
            db.SaveChanges();
        }

        /// <summary>
        /// The user ID of the request token, or 0.
        /// </summary>
        public long GetCustomerIDFromToken()
        {
            string token = GetHeaderValue().Token;
            return db.UserAuthorizations.Where(x => x.Token == token).Select(x => x.UserID).FirstOrDefault() ?? 0;
        }

        private UserAuthorization GetUserAuthorization(long id, int userAccessType)
        {
            int loggedOn = GetHeaderValue().Loggedon;
            UserAuthorization userAuthorization = db.UserAuthorizations.Where(x => x.UserID == id && x.UserRole == userAccessType && x.LoggenOnType == loggedOn).FirstOrDefault();
            if (userAuthorization == null)
            {
                userAuthorization = db.UserAuthorizations.CreateObject();
                userAuthorization.UserID = id;
                userAuthorization.UserRole = userAccessType;
                userAuthorization.LoggenOnType = loggedOn;
                db.AddToUserAuthorizations(userAuthorization);
            }
            return userAuthorization;
        }
    }
}
