namespace LANVOLIO.BAL.ServiceClass
{
    using System.Collections.Generic;

    /// <summary>
    /// Represents the Validate License class for the response of validate licence service 
    /// </summary>
    public class ValidateLicenseMapper : Response
    {
        /// <summary>
        /// License check result: payor flags plus lists of operator IDs that failed.
        /// </summary>
        public bool IsActiveOrderAval { get; set; }

        /// <summary>
        /// Operator IDs whose license is not valid; empty or null when all pass.
        /// </summary>
        public List<long> NotValidLicenseForOperator { get; set; }

        /// <summary>
        /// Operator IDs with no license on file, kept apart from invalid ones.
        /// </summary>
        public List<long> lstLicenseNotAvailableForOperator { get; set; }

        public bool IsValidLicenseForPayor { get; set; }

        public bool IsLicenseAvailableForPayor { get; set; }
    }

    /// <summary>
    /// Represents the Validate License request class for the response of validate licence service 
    /// </summary>
    public class ValidateLicenseRequestMapper : Response
    {
        /// <summary>
        /// Inherits Response, so a request object also carries response fields.
        /// </summary>
        public long CustomerID { get; set; }

        public long OperatorID { get; set; }
    }
}
