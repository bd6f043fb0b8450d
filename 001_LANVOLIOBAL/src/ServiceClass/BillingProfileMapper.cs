/*
 * Request and response shapes for rental pricing, billing profiles and receipt templates, with no
 * logic of their own. RentalPriceRequest and RentalListRequest select prices by device type and
 * location. BillingProfileResponse returns one profile's prices and hour band.
 * ReceiptTemplateRequest and ReceiptTemplateResponse fetch a template by ID. ListRentalRates
 * returns price tags as plain strings.
 */
namespace LANVOLIO.BAL.ServiceClass
{
    using System.Collections.Generic;

    /// <summary>
    /// Represent BillingProfileMapper class for  BAL Layer
    /// </summary>
    internal class BillingProfileMapper
    {
    }

    /// <summary>
    /// Represent rental price request class
    /// </summary>
    public class RentalPriceRequest
    {
        public int DeviceTypeID { get; set; }

        public int RentalHours { get; set; }

        public int BillingProfileID { get; set; }

        public int LocationID { get; set; }

        /// <summary>
        /// Besides the single RentalHours value, the request can also carry an hour range as a
        /// from/to pair.
        /// </summary>
        public int rentalFromHours { get; set; }
        public int rentalToHours { get; set; }
        public long OrderId { get; set; }
    }

    public class RentalListRequest
    {
        public int DeviceTypeID { get; set; }

        public int LocationID { get; set; }

        public bool IsCompPriceRequested { get; set; }
    }

    public class BillingProfileResponse : Response
    {
        /// <summary>
        /// Carried alongside FromHour and ToHour but separate from them.
        /// </summary>
        public int newRenatlhours { get; set; }

        public int BillingProfileID { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Both prices are nullable, so a missing price stays distinct from a price of zero.
        /// </summary>
        public decimal? RegularPrice { get; set; }

        public decimal? CompPrice { get; set; }

        public decimal? RewardPoint { get; set; }

        public bool IsBonusDayProfile { get; set; }

        /// <summary>
        /// FromHour and ToHour give the hour band this profile covers, as whole hours.
        /// </summary>
        public int FromHour { get; set; }

        public int ToHour { get; set; }

        /// <summary>
        /// A nullable bool, so it has three states: true, false or unset.
        /// </summary>
        public bool? IsDispalyOnReservationPortal { get; set; }
    }

    public class ReceiptTemplateRequest
    {
        public int ID { get; set; }
    }
    public class ReceiptTemplateResponse : Response
    {
        public int ID { get; set; }

        public string TemplateName { get; set; }

        public string TemplateContent { get; set; }

        public int TemplateCode { get; set; }

        /// <summary>
        /// UpdatedDate and IsDeleted are strings rather than a date and a bool, so callers must
        /// parse them.
        /// </summary>
        public string UpdatedDate { get; set; }

        public string UpdatedBy { get; set; }

        public string IsDeleted { get; set; }
    }

    public class ListRentalRates: Response
    {
        /// <summary>
        /// Price tags come back as preformatted strings, not numbers.
        /// </summary>
        public List<string> ListRentalPriceTag { get; set; }
    }
}
