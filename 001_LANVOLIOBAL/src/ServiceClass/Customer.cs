namespace LANVOLIO.BAL.ServiceClass
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Represent the customer response class for mapping
    /// </summary>
    public class CustomerResponse : Response
    {
        /// <summary>
        /// Gets or sets a value indicating whether customer is black listed or not
        /// </summary>
        public bool IsBlacklisted { get; set; }

        /// <summary>
        /// Gets or sets the name of state
        /// </summary>
        public string StateName { get; set; }

        /// <summary>
        /// Gets or sets CustomerID property
        /// </summary>
        public long CustomerID { get; set; }

        /// <summary>
        /// Gets or sets FirstName property
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// Gets or sets MiddleName property
        /// </summary>
        public string MiddleName { get; set; }

        /// <summary>
        /// Gets or sets LastName property
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        /// Gets or sets FullName property
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        /// Gets or sets CellNumber property
        /// </summary>
        public string CellNumber { get; set; }

        /// <summary>
        /// Gets or sets HomeNumber property
        /// </summary>
        public string HomeNumber { get; set; }

        /// <summary>
        /// Gets or sets Email property
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// Gets or sets Address property
        /// </summary>
        public string BillAddress1 { get; set; }

        /// <summary>
        /// Gets or sets second Address property
        /// </summary>
        public string BillAddress2 { get; set; }

        /// <summary>
        /// Gets or sets Country property
        /// </summary>
        public string Country { get; set; }

        /// <summary>
        /// Gets or sets City property
        /// </summary>
        public string BillCity { get; set; }

        /// <summary>
        /// Gets or sets StateID property
        /// </summary>
        public int BillStateID { get; set; }

        /// <summary>
        /// Gets or sets OtherState property
        /// </summary>
        public string OtherBillStateName { get; set; }

        /// <summary>
        /// Gets or sets Zip property
        /// </summary>
        public string BillZip { get; set; }

        /// <summary>
        /// Gets or sets rewards point earn from customer
        /// </summary>
        public decimal RewardsPoint { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether Reward Points are turned on or not.
        /// </summary>
        public bool RewardTurn { get; set; }

        /// <summary>
        /// Gets or sets alternate name which can refer by admin, receptionist.
        /// </summary>
        public string AlternateName { get; set; }

        /// <summary>
        /// Gets or sets date of birth of customer
        /// </summary>
        public string DOB { get; set; }

        /// <summary>
        /// Gets or sets License expiry date of customer
        /// </summary>
        public string ExpiryDate { get; set; }

        /// <summary>
        /// Gets or sets license number of customer
        /// </summary>
        public string LicenseNo { get; set; }

        /// <summary>
        /// Gets or sets Notes for customer
        /// </summary>
        public string Notes { get; set; }

        /// <summary>
        /// Gets or sets link of license image
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Gets or sets the operators list.
        /// </summary>
        public string OperatorList { get; set; }
    }

    /// <summary>
    /// Represent the cuatomer full name and id response class for mapping
    /// </summary>
    public class CustomerFullNameAndIDResponse
    {
        /// <summary>
        /// Gets or sets customer ID
        /// </summary>
        public long CID { get; set; }

        /// <summary>
        /// Gets or sets full name 
        /// </summary>
        public string FName { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether customer is black listed or not
        /// </summary>
        public bool IsBlacklisted { get; set; }
    }

    /// <summary>
    /// Represent the search response class for mapping
    /// </summary>
    public class OperatorresponseSearch : Response
    {
        /// <summary>
        /// Gets or sets cell number of search operator
        /// </summary>
        public string CellNumber { get; set; }

        /// <summary>
        /// Gets or sets customer name of search operator
        /// </summary>
        public string CustomerName { get; set; }

        /// <summary>
        /// Gets or sets ID of search operator
        /// </summary>
        public long ID { get; set; }

        /// <summary>
        /// Gets or sets operator name of search operator
        /// </summary>
        public string OperatorName { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether is sig on file or not
        /// </summary>
        public string SigOnFile { get; set; }
    }

    /// <summary>
    /// Represent list response of CustomerResponse class and OperatorResponse class
    /// </summary>
    public class ListCustomerResponse : Response
    {
        /// <summary>
        /// Carries both customer and operator lists; either may be null when only one is filled.
        /// </summary>
        public List<CustomerResponse> listCustomer { get; set; }

        public List<OperatorresponseSearch> listOperator { get; set; }
    }

    /// <summary>
    /// Represent list response of CustomerFullNameAndIDResponse class
    /// </summary>
    public class ListCustomerFullNameAndIDResponse : Response
    {
        /// <summary>
        /// Light list of customer ID, name and blacklist flag, for pickers.
        /// </summary>
        public List<CustomerFullNameAndIDResponse> listCustomer { get; set; }
    }

    /// <summary>
    /// Represent change password request class 
    /// </summary>
    public class ChangePasswordRequest
    {
        /// <summary>
        /// Gets or sets old password string
        /// </summary>
        public string OldPassword { get; set; }

        /// <summary>
        /// Gets or sets new password string
        /// </summary>
        public string NewPassword { get; set; }

        /// <summary>
        /// Gets or sets customer ID
        /// </summary>
        public long CustomerID { get; set; }

        /// <summary>
        /// Gets or sets compro ID
        /// </summary>
        public long CompanyID { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this request is requested by compro or not
        /// </summary>
        public bool isRequestByCompany { get; set; }
    }

    /// <summary>
    /// Represent change password response class 
    /// </summary>
    public class ChangePasswordResponse
    {
        /// <summary>
        /// Gets or sets Error Message string of change password
        /// </summary>
        public object ErrorMessage { get; set; }

        /// <summary>
        /// Gets or sets success massage of change password
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Gets or sets Status Code of change password
        /// </summary>
        public string StatusCode { get; set; }
    }

    /// <summary>
    /// Represent the mapper class for update customer bounce back api
    /// </summary>
    public class UpdateBounceBackRequest
    {
        /// <summary>
        /// Gets or sets customer id 
        /// </summary>
        public long CustomerID { get; set; }

        /// <summary>
        /// Gets or sets admin id 
        /// </summary>
        public long AdminID { get; set; }
    }
}
