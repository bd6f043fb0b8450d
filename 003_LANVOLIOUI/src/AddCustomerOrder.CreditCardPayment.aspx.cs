/*
 * Handles the payment part of entering a customer order, plus two page methods called from client
 * script. The payment method in the list view's insert row decides which card panels and
 * validators are active. For a card order, AddCreditCardSettingAndMakePaymentByAuthorized either
 * charges a saved card profile or first creates Authorize.Net customer and payment profiles from
 * the form. In both cases the charge goes through MakePaymentByAuthorizedPaymentProfile, and cash
 * orders go to CashPayment instead. All of these read the customer id from hdfCustomerID and the
 * card and billing details from the page's form controls.
 */
using AjaxControlToolkit;
using LANVOLIO.BAL;
using LANVOLIO.BAL.ServiceClass;
using LANVOLIO.DAL;
using LANVOLIO.UI.Helper;
using LANVOLIO.Utility;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace LANVOLIO.UI
{
    public partial class AddCustomerOrder : System.Web.UI.Page
    {
        // Initialize Logger
        public static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(Environment.MachineName);

        /// <summary>
        /// Recomputes the order totals on the same postback, so the summary reflects whether the
        /// delivery fee is excluded.
        /// </summary>
        protected void chckExcludeOrderDeliveryFee_CheckedChanged(object sender, EventArgs e)
        {
            this.SetTotalOrderSumDetail();
        }

        /// <summary>
        /// Turns all of the new-card form's required, custom and regex validators on or off
        /// together, so hidden card fields cannot make Page.IsValid fail.
        /// </summary>
        private void EnabledDisabledNewCreditCardField(bool isEnable)
        {
            // This visibility follows the outer card panel whatever isEnable is, and
            // EnabledDisabledCreditCardOption overrides it afterwards when it picks a branch.
            this.divNewCreditCardSection.Visible = this.divCreditCardDetail.Visible;

            this.reqtxtFirstName.Enabled = isEnable;
            this.reqtxtLastName.Enabled = isEnable;
            this.custxtPhone2.Enabled = isEnable;
            this.regEmailAddressCheck.Enabled = isEnable;
            this.reqtxtAddress1.Enabled = isEnable;
            this.reqtxtCity.Enabled = isEnable;
            this.reqddlState.Enabled = isEnable;
            this.reqtxtZip.Enabled = isEnable;
            this.reqddlCreditCardType.Enabled = isEnable;
            this.reqtxtCreditCardNumber.Enabled = isEnable;
            this.custxtCSV.Enabled = isEnable;
            this.reqddlExpiryMonth.Enabled = isEnable;
            this.reqddlExpiryYear.Enabled = isEnable;
        }
        /// <summary>
        /// Every validator is switched off first and switched back on only in the branches that
        /// show the new-card form. If the list view has no insert row, that reset is the only
        /// change made.
        /// </summary>
        private void EnabledDisabledCreditCardOption()
        {
            this.EnabledDisabledNewCreditCardField(false);
            if (this.lvEquipmentOrder.InsertItem != null)
            {
                // Payment method value 1 selects the card path. Any other value hides the whole
                // card panel, and its validators stay off.
                if (Convert.ToInt32((this.lvEquipmentOrder.InsertItem.FindControl("ddlPaymentMethodInsert") as DropDownList).SelectedValue) == 1)
                {
                    this.divCreditCardDetail.Visible = true;
                    // When the saved-card option is offered, its checkbox picks the saved-card
                    // list (checked) or the new-card form (unchecked). When it is not offered, the
                    // new-card form is always shown.
                    if (this.divSelectPaymentOption.Visible)
                    {
                        if (this.chkSelectPaymentOption.Checked)
                        {
                            this.divExistCreditCardSection.Visible = true;
                            this.divNewCreditCardSection.Visible = false;
                        }
                        else
                        {
                            this.divExistCreditCardSection.Visible = false;
                            this.divNewCreditCardSection.Visible = true;
                            this.EnabledDisabledNewCreditCardField(true);
                        }
                    }
                    else
                    {
                        this.divExistCreditCardSection.Visible = false;
                        this.divNewCreditCardSection.Visible = true;
                        this.EnabledDisabledNewCreditCardField(true);
                    }
                }
                else
                {
                    this.divCreditCardDetail.Visible = false;
                }
            }
        }



        /// <summary>
        /// Charges the card for orderID. The saved profile picked in ddlExistingCard is used only
        /// when that option is both visible and checked. If the saved profile lookup returns null,
        /// no charge happens and no error is raised. Exceptions thrown while creating new profiles
        /// pass through to the caller.
        /// </summary>
        private void AddCreditCardSettingAndMakePaymentByAuthorized(long orderID)
        {
            AuthorizedPaymentProfileEntity authorizedPaymentProfileEntity = new AuthorizedPaymentProfileEntity();
            if (this.divSelectPaymentOption.Visible && this.chkSelectPaymentOption.Checked)
            {
                AuthorizedPaymentProfile targetAuthorizedPaymentProfile = authorizedPaymentProfileEntity.GetAuthorizedPaymentProfileByID(Convert.ToInt32(this.ddlExistingCard.SelectedValue), false);
                if (targetAuthorizedPaymentProfile != null)
                {
                    this.MakePaymentByAuthorizedPaymentProfile(targetAuthorizedPaymentProfile, orderID);
                }
            }
            else
            {
                AuthorizedPaymentProfile newAuthorizedPaymentProfile = this.CreateCustomerProfileAndPaymentProfile();
                if (newAuthorizedPaymentProfile != null)
                {
                    this.MakePaymentByAuthorizedPaymentProfile(newAuthorizedPaymentProfile, orderID);
                }
            }
        }

        /// <summary>
        /// Works in two gateway steps. First it makes sure the customer has an Authorize.Net
        /// customer profile, then it adds a payment profile under it using the card and billing
        /// fields. On success it saves a local AuthorizedPaymentProfile row that keeps only the
        /// last four digits returned by the gateway. If either gateway step fails, it throws an
        /// Exception that carries the gateway's error message.
        /// </summary>
        private AuthorizedPaymentProfile CreateCustomerProfileAndPaymentProfile()
        {
            AuthorizedPaymentProfileEntity _objAuthorizedPaymentProfileEntity = new AuthorizedPaymentProfileEntity();
            CustomerEntity _objCustomerEntity = new CustomerEntity();
            
            Customer _objCustomer = _objCustomerEntity.GetCustomerByID(Convert.ToInt32(this.hdfCustomerID.Value));
            string customerProfile = string.Empty;
            string customerName = string.Empty;
            string customerEmail = string.Empty;
            // If no customer is found, name, email and profile id stay empty, which sends the code
            // into the create-profile branch.
            if (_objCustomer != null)
            {
                customerName = (_objCustomer.FirstName + " " + _objCustomer.LastName).Trim();
                customerEmail = _objCustomer.EmailAddress;        
                customerProfile = _objCustomer.AuthorizedProfileID;
            }
            #region Add Authorized Profile
            AuthorizeNetPaymentUtility authorizeNetPaymentUtility = new AuthorizeNetPaymentUtility();
            // The customer profile is created only when none is stored yet. Its id is then saved
            // on the Customer, so later orders reuse it.
            if (string.IsNullOrEmpty(customerProfile))
            {
                Logger.Error("Customer Profile request in customer order :: " + _objCustomer.ID.ToString() + " :: " + customerEmail + " :: " + customerName);


                // The hidden customer id string is sent as the gateway-side customer identifier,
                // together with the customer's stored email and trimmed full name.
                CustomerProfileResponse customerProfileRequest = authorizeNetPaymentUtility.CreateCustomerProfile(this.hdfCustomerID.Value, customerEmail, customerName);
                Logger.Error("Customer Profile response Message in customer order  :: " + customerProfileRequest.ErrorMessage);



                if (customerProfileRequest.IsSuccessfullyAdded)
                {
                    _objCustomer.AuthorizedProfileID = customerProfileRequest.ProfileID;
                    _objCustomerEntity.Save(_objCustomer);
                    customerProfile = customerProfileRequest.ProfileID;
                }
                else
                {
                    // Throwing here stops the method before any payment profile is attempted,
                    // although the customer record is left as it was.
                    throw new Exception("Error At Creating Customer Profile in Authorize.Net: " + customerProfileRequest.ErrorMessage);
                }
            }
            #endregion
            #region Add Payment Profile
            // To create a new payment profile, use the following code:
            AuthorizeNet.Address address = new AuthorizeNet.Address();
            address.First = this.txtFirstName.Text.Trim();
            address.Last = this.txtLastName.Text.Trim();
            // Phone is set only when all three parts are non-empty, for example 555, 123 and 4567
            // give "(555)123-4567".
            if (this.txtPhoneAreaCode.Text.Length > 0 && this.txtPhone1.Text.Length > 0 && this.txtPhone2.Text.Length > 0)
            {
                address.Phone = "(" + this.txtPhoneAreaCode.Text.Trim() + ")" + this.txtPhone1.Text.Trim() + "-" + this.txtPhone2.Text.Trim();
            }

            // The two address lines are joined with a space, so an empty second line leaves a
            // trailing space.
            address.Street = this.txtAddress1.Text.Trim() + " " + this.txtAddress2.Text.Trim();
            address.City = this.txtCity.Text.Trim();
            // A visible state dropdown means a domestic address: the state name comes from the
            // dropdown and the country is fixed to "USA". Otherwise the free-text state and
            // country are used.
            if (this.dvState.Visible)
            {
                address.State = this.ddlState.SelectedItem.Text;
                address.Country = "USA";
            }
            else
            {
                address.State = this.txtOtherState.Text.Trim();
                address.Country = this.txtOtherCountry.Text.Trim();
            }
            address.Zip = this.txtZip.Text.Trim();

            // The card number and CSV are logged only as asterisks. The profile id, expiry and
            // address JSON are logged as they are.
            Logger.Error("Customer Payment Profile Request Payment Profile in add customer order :: " + customerProfile + " :: " + "****" + " :: " + Convert.ToInt32(this.ddlExpiryMonth.SelectedValue) + " :: " + Convert.ToInt32(CommonHelper.GetYearInFormat(this.ddlExpiryYear.SelectedValue)) + " :: " + "***" + " :: " + Newtonsoft.Json.JsonConvert.SerializeObject(address)); 

            // The expiry year is passed through CommonHelper.GetYearInFormat before conversion,
            // while the full card number and CSV go straight from the text boxes to the gateway.
            CustomerPaymentProfileResponse customerPaymentProfileResponse = authorizeNetPaymentUtility.CreatePaymentProfileByCustomerProfile(customerProfile, this.txtCreditCardNumber.Text.Trim(), Convert.ToInt32(this.ddlExpiryMonth.SelectedValue), Convert.ToInt32(CommonHelper.GetYearInFormat(this.ddlExpiryYear.SelectedValue)), this.txtCSV.Text.Trim(), address);


            
            AuthorizedPaymentProfile _objAuthorizedPaymentProfile = null;
            if (customerPaymentProfileResponse.IsSuccessfullyAdded)
            {
                _objAuthorizedPaymentProfile = _objAuthorizedPaymentProfileEntity.Create();
                // The local row is tied to the customer from hdfCustomerID and to the gateway's
                // payment profile id.
                _objAuthorizedPaymentProfile.CustomerID = Convert.ToInt64(hdfCustomerID.Value);
                _objAuthorizedPaymentProfile.PaymentProfileID = customerPaymentProfileResponse.PaymentProfileID;
                _objAuthorizedPaymentProfile.CardTypeID = Convert.ToInt32(ddlCreditCardType.SelectedValue);
                _objAuthorizedPaymentProfile.CardLastFourDigit = customerPaymentProfileResponse.LastFourDigit;
                _objAuthorizedPaymentProfile.FirstName = this.txtFirstName.Text.Trim();
                _objAuthorizedPaymentProfile.MiddleName = this.txtMiddleName.Text.Trim();
                _objAuthorizedPaymentProfile.LastName = this.txtLastName.Text.Trim();
                if (this.txtPhoneAreaCode.Text.Length > 0 && this.txtPhone1.Text.Length > 0 && this.txtPhone2.Text.Length > 0)
                {
                    _objAuthorizedPaymentProfile.Phone = "(" + this.txtPhoneAreaCode.Text.Trim() + ")" + this.txtPhone1.Text.Trim() + "-" + this.txtPhone2.Text.Trim();
                }
                _objAuthorizedPaymentProfile.EmailAddress = this.txtEmailAddress.Text.Trim();
                _objAuthorizedPaymentProfile.Address1 = this.txtAddress1.Text.Trim();
                _objAuthorizedPaymentProfile.Address2 = this.txtAddress2.Text.Trim();
                _objAuthorizedPaymentProfile.City = this.txtCity.Text.Trim();
                if (this.dvState.Visible)
                {
                    // Mirrors the gateway address: domestic addresses store the dropdown's
                    // StateID, and others store the free-text state and country instead.
                    _objAuthorizedPaymentProfile.StateID = Convert.ToInt32(this.ddlState.SelectedValue);
                }
                else
                {
                    _objAuthorizedPaymentProfile.OtherState = this.txtOtherState.Text.Trim();
                    _objAuthorizedPaymentProfile.OtherCountry = this.txtOtherCountry.Text.Trim();
                }
                _objAuthorizedPaymentProfile.Zip = this.txtZip.Text.Trim();
                _objAuthorizedPaymentProfile.IsActive = true;
                // Expiry is stored as the last day of the chosen month by taking the 1st, adding a
                // month and subtracting a day. Month 2 of a non-leap year gives the 28th, and
                // month 12 gives the 31st.
                _objAuthorizedPaymentProfile.CardExpDate = (new DateTime(Convert.ToInt32(this.ddlExpiryYear.SelectedValue), Convert.ToInt32(this.ddlExpiryMonth.SelectedValue), 1)).AddMonths(1).AddDays(-1);
                _objAuthorizedPaymentProfileEntity.Save(_objAuthorizedPaymentProfile);
            }
            else
            {
                throw new Exception("Error At Creating Customer Payment Profile in Authorize.Net: " + customerPaymentProfileResponse.ErrorMessage);
            }
            #endregion
            // The failure branch throws, so any value returned here is the saved profile.
            return _objAuthorizedPaymentProfile;
        }


        /// <summary>
        /// Re-reads the customer to get the customer profile id, which includes one just saved by
        /// CreateCustomerProfileAndPaymentProfile. It passes that id, the payment profile, the
        /// order and the logged-in user to ProcessCardOnCharge.
        /// </summary>
        private void MakePaymentByAuthorizedPaymentProfile(AuthorizedPaymentProfile authorizedPaymentProfile, long orderID)
        {
            CustomerEntity _objCustomerEntity = new CustomerEntity();
            Customer _objCustomer = _objCustomerEntity.GetCustomerByID(Convert.ToInt64(this.hdfCustomerID.Value));
            EquipmentOrderEntity _objEquipmentOrderEntity = new EquipmentOrderEntity();
            _objEquipmentOrderEntity.ProcessCardOnCharge(_objCustomer.AuthorizedProfileID, authorizedPaymentProfile, orderID, Authentication.GetLoggedUserID());
        }

        /// <summary>
        /// The cash-on-delivery path records the order's payment through ProcessCOD under the
        /// logged-in user's id.
        /// </summary>
        private void CashPayment(long orderID)
        {
            EquipmentOrderEntity _objEquipmentOrderEntity = new EquipmentOrderEntity();
            _objEquipmentOrderEntity.ProcessCOD(orderID, Authentication.GetLoggedUserID());
        }

        /// <summary>
        /// Static page method for the customer search box; it returns the matching strings from
        /// GetCustomerSearchText.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static List<string> BindAutoComplete(string searchText)
        {
            CustomerEntity _objCustomerEntity = new CustomerEntity();

            return _objCustomerEntity.GetCustomerSearchText(searchText, true);
        }

        /// <summary>
        /// Returns true only when the given pickup location appears among the destination's pickup
        /// locations for that device type and is flagged as a shipping address. It writes the
        /// parsed ids into the static DestinationID and DeviceTypeID, which are shared by every
        /// request. A non-numeric argument makes Convert.ToInt32 throw FormatException.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static Boolean CheckPickupLocation(string DestinationIDs, string DeviceTypeIDs, string PickupLocationIDs)
        {
            DestinationID = Convert.ToInt32(DestinationIDs);
            DeviceTypeID = Convert.ToInt32(DeviceTypeIDs);

            bool IsPickup = false;
            // A zero destination or device type skips the lookup and returns false.
            if (Convert.ToInt32(DestinationID) != 0 && Convert.ToInt32(DeviceTypeID) != 0)
            {
                List<CustomerPickupLocationResponse> _objList = GetCustomerPickupLocationByDestinations(DestinationID, DeviceTypeID).listCustomerPickupLocation;
                foreach (CustomerPickupLocationResponse _objCustPickupRes in _objList)
                {
                    // Both the id and IsShippingAddress must match, and the first match ends the
                    // loop.
                    if (_objCustPickupRes.CustomerPickupLocationID == Convert.ToInt32(PickupLocationIDs) && _objCustPickupRes.IsShippingAddress == true)
                    {
                        IsPickup = true;
                        break;
                    }
                }
            }
            return IsPickup;

        }

    }
    /// <summary>
    /// Holds one order line, its shipping details and its extended billing data. It is marked
    /// Serializable so the runtime's serializers can persist it.
    /// </summary>
    [Serializable]
    public class CustomerOrderItem
    {
        public long OrderId { get; set; }
        public long CustomerOrderItemID { get; set; }
        public Guid CustomerOrderRandomID { get; set; }

        #region " Store Order Detail Data "
        public int BillingProfileID { get; set; }
        public string BillingProfileName { get; set; }
        public bool IsBonusBillingProfile { get; set; }
        public int DeviceTypeID { get; set; }
        public string DeviceTypeName { get; set; }
        public int DeviceInventoryID { get; set; }
        public int AccessoryTypeID { get; set; }
        public string AccessoryTypeName { get; set; }
        public int AccessoryInventoryID { get; set; }
        public string StyleName { get; set; }
        public Int64 OperatorID { get; set; }
        public string OccupantName { get; set; }
        public Int64 OccupantID { get; set; }
        public string OperatorName { get; set; }
        public bool IsSignOnFile { get; set; }
        public Decimal RiderRewardPoint { get; set; }
        public DateTime ArrivalDate { get; set; }
        public DateTime DepartureDate { get; set; }
        public Decimal Price { get; set; }
        public int PromotionID { get; set; }
        public string PromotionName { get; set; }
        public bool PromotionType { get; set; }
        public int PromotionFigure { get; set; }
        public Decimal ExtPrice { get; set; }
        public int PaymentMethodID { get; set; }
        public string PaymentMethodName { get; set; }
        public string Note { get; set; }
        #endregion

        #region " Store Shipping Detail "
        public Int32 PickupLocationID { get; set; }
        public String PickupLocationName { get; set; }
        public Boolean IsShippingAddress { get; set; }
        public String ShippingAddressLine1 { get; set; }
        public String ShippingAddressLine2 { get; set; }
        public String ShippingCity { get; set; }
        public String ShippingDeliveryNote { get; set; }
        /// <summary>
        /// Nullable, so an order line without a shipping state can be told apart from a chosen
        /// state id.
        /// </summary>
        public int? ShippingStateID { get; set; }
        public String ShippingStateName { get; set; }
        public String ShippingZipcode { get; set; }
        #endregion

        #region " Store Extended Order Detail Data"
        public Boolean IsPrimaryOrder { get; set; }
        public Int64 PrimaryOrderId { get; set; }
        /// <summary>
        /// Nullable, because only some order lines carry an original departure date.
        /// </summary>
        public DateTime? OriginalDepartureDate { get; set; }
        public bool IsCreditBilled { get; set; }
        public Boolean IsCashBilled { get; set; }
        public decimal CashTotal { get; set; }
        public decimal CreditTotal { get; set; }
        public String OrderIdWithExtension { get; set; }

        public long percentageOff { get; set; }
        public bool IsDelete { get; set; }
        #endregion

    }


    /// <summary>
    /// Pairs an operator with a device type. It is marked Serializable like CustomerOrderItem.
    /// </summary>
    [Serializable]
    public class OperatorAssociatedCompany
    {
        public Int64 OperatorID { get; set; }
        public string OperatorName { get; set; }
        public int DeviceTypeID { get; set; } 
    }
}
