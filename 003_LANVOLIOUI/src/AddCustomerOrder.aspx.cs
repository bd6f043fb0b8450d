/*
 * Code-behind for a page that adds a new customer equipment order or, when the query string
 * carries a positive "oid", loads an existing one for editing under the header "Edit Cash Order".
 * Page_Load resets some hidden flags on every request. On the first request only, it binds lists,
 * picks add or edit mode, works out the Back button target and may prefill extension data. The
 * order's item rows live in view state under "customerOrderEquipmentItemList" and are shown
 * through lvEquipmentOrder. The refresh, pickup-location and add-operator handlers change that
 * list or its insert row and then rebind the list view.
 */
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.Utility;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace LANVOLIO.UI
{
    public partial class AddCustomerOrder : System.Web.UI.Page
    {
        #region Variable Declaration
        /// <summary>
        /// Order being edited, read from the "oid" query value on every request because each
        /// request gets a new page object; it stays 0 when "oid" is absent, which selects add mode
        /// in Page_Load.
        /// </summary>
        private long equipmentOrderID;
        private bool IsBilledOrder;
        private static int DestinationID;
        private static int DeviceTypeID;
        #endregion

        #region Controls
        protected System.Web.UI.WebControls.Button btnChangePaymentType;
        protected System.Web.UI.WebControls.Button btnChangePaymentTypeYes;
        protected System.Web.UI.WebControls.Button btnChangePaymentTypeNo;
        /// <summary>
        /// Set to "1" on the first request, before either the edit or the add path runs.
        /// </summary>
        protected System.Web.UI.WebControls.HiddenField hdnIsNewRecord;
        protected LANVOLIO.UI.UserControls.TopControl ucTopControl;
        protected System.Web.UI.UpdatePanel upMainPanel;
        /// <summary>
        /// Together with hdnCCPaymentFailed, forced back to "0" at the start of every request,
        /// postbacks included, so any other value only lasts for the response it is set in.
        /// </summary>
        protected System.Web.UI.WebControls.HiddenField hdnInCompleteOrder;
        protected System.Web.UI.WebControls.HiddenField hdnCCPaymentFailed;
        /// <summary>
        /// A text box used as a text flag rather than for input; it is set to "no" on the first
        /// request.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox IsOrderExtension;
        /// <summary>
        /// Read with Convert.ToBoolean when the pickup location changes, so it must hold text that
        /// method accepts, such as "True" or "False"; an empty string makes it throw
        /// FormatException.
        /// </summary>
        protected System.Web.UI.WebControls.HiddenField hdnCustomerRewardTurn;
        protected System.Web.UI.WebControls.Button btnRefreshCustomer;
        protected LANVOLIO.UI.UserControls.MenuControl ucMenuControl;
        protected System.Web.UI.WebControls.Literal ltrHeader;
        protected System.Web.UI.WebControls.Button btnBack;
        protected System.Web.UI.HtmlControls.HtmlGenericControl customerdivMsg;
        protected System.Web.UI.WebControls.Label customerlblMsg;
        protected System.Web.UI.HtmlControls.HtmlGenericControl operatordivMsg;
        protected System.Web.UI.WebControls.Label operatorlblMsg;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divMsg;
        protected System.Web.UI.WebControls.Label lblMsg;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divSearchCustomer;
        protected System.Web.UI.WebControls.Panel pnlSearch;
        protected System.Web.UI.WebControls.TextBox txtSearchText;
        protected System.Web.UI.WebControls.HiddenField hdfCustomerID;
        protected System.Web.UI.WebControls.CustomValidator custtxtSearchText;
        protected AjaxControlToolkit.ValidatorCalloutExtender valtxtSearchText;
        protected System.Web.UI.WebControls.Button btnSearchCustomer;
        protected System.Web.UI.WebControls.Button btnClear;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divAddInformation;
        protected System.Web.UI.WebControls.HiddenField hdfFirstName;
        protected System.Web.UI.WebControls.HiddenField hdfMiddleName;
        protected System.Web.UI.WebControls.HiddenField hdfLastName;
        protected System.Web.UI.WebControls.HiddenField hdfEmailAddress;
        protected System.Web.UI.WebControls.HiddenField hdfAddress1;
        protected System.Web.UI.WebControls.HiddenField hdfAddress2;
        protected System.Web.UI.WebControls.HiddenField hdfCity;
        protected System.Web.UI.WebControls.HiddenField hdfState;
        protected System.Web.UI.WebControls.HiddenField hfOtherState;
        protected System.Web.UI.WebControls.HiddenField hfOtherCountry;
        protected System.Web.UI.WebControls.HiddenField hfCountry;
        protected System.Web.UI.WebControls.HiddenField hdfZip;
        protected System.Web.UI.WebControls.Literal ltrBillingInformation;
        protected System.Web.UI.WebControls.Literal ltrShippingInformation;
        protected System.Web.UI.WebControls.Literal ltrCustomerRewardsPoint;
        protected System.Web.UI.WebControls.Literal ltrActualCustomerRewardsPoint;
        protected System.Web.UI.WebControls.Repeater rptUsedCardInformation;
        protected System.Web.UI.HtmlControls.HtmlTableRow trCardNoInformation;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdCardNoInformation;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divOrderDetail;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divEditInformation;
        protected System.Web.UI.WebControls.Literal ltrPayorInformation;
        protected System.Web.UI.WebControls.Literal ltrPayorShippingAddress;
        protected System.Web.UI.WebControls.Literal ltrOrderDetail;
        protected System.Web.UI.WebControls.Literal ltrCustomerRewardsPoint1;
        protected System.Web.UI.WebControls.DropDownList ddlPickUpLocation;
        /// <summary>
        /// Tax rate of the chosen pickup location, kept as text; it holds "0" whenever no location
        /// is selected or the location lookup finds nothing.
        /// </summary>
        protected System.Web.UI.WebControls.HiddenField hdfTaxRate;
        /// <summary>
        /// Holds "True" or "False" as produced by bool.ToString, which is the form
        /// Convert.ToBoolean reads back when the pickup location changes.
        /// </summary>
        protected System.Web.UI.WebControls.HiddenField hdfIsAcceptBonusDay;
        protected System.Web.UI.WebControls.RequiredFieldValidator regddlPickUpLocation;
        protected AjaxControlToolkit.ValidatorCalloutExtender valCallPickUpLocation;
        protected System.Web.UI.WebControls.Button btnRateInformation;
        protected System.Web.UI.WebControls.Button btnPromoInformation;
        protected System.Web.UI.HtmlControls.HtmlGenericControl dvAssociatedCompanyDataByOperator;
        protected System.Web.UI.HtmlControls.HtmlGenericControl dvrptOperatorWidth;
        protected System.Web.UI.WebControls.Repeater rptOperator;
        /// <summary>
        /// Rows are bound from the view state item list; an extra insert row is rendered after them
        /// while InsertItemPosition is LastItem.
        /// </summary>
        protected System.Web.UI.WebControls.ListView lvEquipmentOrder;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divAddOperator;
        /// <summary>
        /// Disabled once clicked, while the insert row it opens is on the page.
        /// </summary>
        protected System.Web.UI.WebControls.Button btnAddAnotherOperator;
        protected System.Web.UI.WebControls.Button btnAddOrderExtension;
        protected System.Web.UI.HtmlControls.HtmlGenericControl PaidOrderAmount;
        protected System.Web.UI.WebControls.TextBox EXTtxtPercentageOff;
        protected System.Web.UI.WebControls.Button EXTbtnRefreshTotalOrderSum;
        protected System.Web.UI.WebControls.RangeValidator RangeValidator1;
        protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender2;
        protected System.Web.UI.WebControls.TextBox EXTReasonPercentageOff;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender3;
        protected System.Web.UI.HtmlControls.HtmlGenericControl Div1;
        protected System.Web.UI.WebControls.TextBox EXTtxtBounceBackOff;
        protected System.Web.UI.WebControls.RangeValidator RangeValidator2;
        protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender4;
        protected System.Web.UI.WebControls.Literal EXTltrOrderSubTotal;
        protected System.Web.UI.WebControls.Literal EXTltrDeliveryFee;
        protected System.Web.UI.WebControls.Literal EXTltrTaxOnOrder;
        protected System.Web.UI.WebControls.Literal EXTltrOrderTotal;
        protected System.Web.UI.WebControls.Literal EXTltrCashTotal;
        protected System.Web.UI.WebControls.Literal EXTltrCreditTotal;
        protected System.Web.UI.WebControls.CheckBox chckExcludeOrderDeliveryFee;
        protected System.Web.UI.HtmlControls.HtmlGenericControl UnPaidOrderAmount;
        protected System.Web.UI.WebControls.TextBox txtPercentageOff;
        protected System.Web.UI.WebControls.Button btnRefreshTotalOrderSum;
        protected System.Web.UI.WebControls.RangeValidator rangetxtPercentageOff;
        protected AjaxControlToolkit.ValidatorCalloutExtender valrangetxtPercentageOff;
        protected System.Web.UI.WebControls.TextBox txtReasonPercentageOff;
        protected System.Web.UI.WebControls.RequiredFieldValidator reqReasonPercentageOff;
        protected AjaxControlToolkit.ValidatorCalloutExtender valReasonPercentageOff;
        protected System.Web.UI.HtmlControls.HtmlGenericControl dvBounceBackOff;
        protected System.Web.UI.WebControls.TextBox txtBounceBackOff;
        protected System.Web.UI.WebControls.RangeValidator rangetxtBounceBackOff;
        protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender1;
        protected System.Web.UI.WebControls.Literal ltrOrderSubTotal;
        protected System.Web.UI.WebControls.Literal ltrDeliveryFee;
        protected System.Web.UI.WebControls.Literal ltrTaxOnOrder;
        protected System.Web.UI.WebControls.Literal ltrOrderTotal;
        protected System.Web.UI.WebControls.Literal ltrCashTotal;
        protected System.Web.UI.WebControls.Literal ltrCreditTotal;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divCreditCardInformation;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divBillCustomerLaterDate;
        protected System.Web.UI.WebControls.CheckBox chkBillCustomerLaterDate;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divCreditCardDetail;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divSelectPaymentOption;
        protected System.Web.UI.WebControls.CheckBox chkSelectPaymentOption;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divExistCreditCardSection;
        protected System.Web.UI.WebControls.DropDownList ddlExistingCard;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divNewCreditCardSection;
        protected System.Web.UI.WebControls.CheckBox cbVerifyCreditCard;
        protected System.Web.UI.WebControls.CheckBox chkCheckBillingAddress;
        protected System.Web.UI.WebControls.TextBox txtFirstName;
        protected System.Web.UI.WebControls.RequiredFieldValidator reqtxtFirstName;
        protected AjaxControlToolkit.ValidatorCalloutExtender valcalreqtxtFirstName;
        protected System.Web.UI.WebControls.RegularExpressionValidator chkFirstName;
        protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender7;
        protected System.Web.UI.WebControls.TextBox txtMiddleName;
        protected System.Web.UI.WebControls.RegularExpressionValidator chkMiddleName;
        protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender6;
        protected System.Web.UI.WebControls.TextBox txtLastName;
        protected System.Web.UI.WebControls.RegularExpressionValidator chkLastName;
        protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender5;
        protected System.Web.UI.WebControls.RequiredFieldValidator reqtxtLastName;
        protected AjaxControlToolkit.ValidatorCalloutExtender valcalreqtxtLastName;
        protected System.Web.UI.WebControls.CustomValidator cvDuplicateCustomerName;
        protected AjaxControlToolkit.ValidatorCalloutExtender vceDuplicateCustomerName;
        protected System.Web.UI.WebControls.CustomValidator cvCustomerNameLength;
        protected AjaxControlToolkit.ValidatorCalloutExtender vceCustomerNameLength;
        protected System.Web.UI.WebControls.TextBox txtPhoneAreaCode;
        protected System.Web.UI.WebControls.TextBox txtPhone1;
        protected System.Web.UI.WebControls.TextBox txtPhone2;
        protected System.Web.UI.WebControls.CustomValidator custxtPhone2;
        protected AjaxControlToolkit.ValidatorCalloutExtender valCalcustxtPhone2;
        protected System.Web.UI.WebControls.TextBox txtEmailAddress;
        protected System.Web.UI.WebControls.RegularExpressionValidator regEmailAddressCheck;
        protected AjaxControlToolkit.ValidatorCalloutExtender valCalltxtEmailAddressCheck;
        protected System.Web.UI.WebControls.TextBox txtAddress1;
        protected System.Web.UI.WebControls.RequiredFieldValidator reqtxtAddress1;
        protected AjaxControlToolkit.ValidatorCalloutExtender valtxtAddress1;
        protected System.Web.UI.WebControls.TextBox txtAddress2;
        protected System.Web.UI.WebControls.TextBox txtCity;
        protected System.Web.UI.WebControls.RequiredFieldValidator reqtxtCity;
        protected AjaxControlToolkit.ValidatorCalloutExtender valtxtCity;
        protected System.Web.UI.UpdatePanel upStateCountrySelection;
        protected System.Web.UI.HtmlControls.HtmlGenericControl dvOtherState;
        protected System.Web.UI.WebControls.TextBox txtOtherState;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfvOtherState;
        protected AjaxControlToolkit.ValidatorCalloutExtender vceOtherState;
        protected System.Web.UI.HtmlControls.HtmlGenericControl dvState;
        protected System.Web.UI.WebControls.DropDownList ddlState;
        protected System.Web.UI.WebControls.RequiredFieldValidator reqddlState;
        protected AjaxControlToolkit.ValidatorCalloutExtender valcalddlState;
        protected System.Web.UI.WebControls.TextBox txtZip;
        protected System.Web.UI.WebControls.RequiredFieldValidator reqtxtZip;
        protected AjaxControlToolkit.ValidatorCalloutExtender valtxtZip;
        protected System.Web.UI.WebControls.DropDownList ddlCountry;
        protected System.Web.UI.HtmlControls.HtmlGenericControl dvOtherCountry;
        protected System.Web.UI.WebControls.TextBox txtOtherCountry;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfvOtherCountry;
        protected AjaxControlToolkit.ValidatorCalloutExtender vceOtherCountry;
        protected System.Web.UI.WebControls.DropDownList ddlCreditCardType;
        protected System.Web.UI.WebControls.RequiredFieldValidator reqddlCreditCardType;
        protected AjaxControlToolkit.ValidatorCalloutExtender valddlCreditCardType;
        protected System.Web.UI.WebControls.TextBox txtCreditCardNumber;
        protected System.Web.UI.WebControls.RequiredFieldValidator reqtxtCreditCardNumber;
        protected AjaxControlToolkit.ValidatorCalloutExtender valtxtCreditCardNumber;
        protected System.Web.UI.WebControls.RegularExpressionValidator reqMasterCard;
        protected AjaxControlToolkit.ValidatorCalloutExtender valCallreqMasterCard;
        protected System.Web.UI.WebControls.RegularExpressionValidator reqAmericanExpress;
        protected AjaxControlToolkit.ValidatorCalloutExtender valCalreqAmericanExpress;
        protected System.Web.UI.WebControls.RegularExpressionValidator reqVisa;
        protected AjaxControlToolkit.ValidatorCalloutExtender valCalreqVisa;
        protected System.Web.UI.WebControls.RegularExpressionValidator reqDiscover;
        protected AjaxControlToolkit.ValidatorCalloutExtender valCalreqDiscover;
        protected System.Web.UI.WebControls.TextBox txtCSV;
        protected System.Web.UI.WebControls.CustomValidator custxtCSV;
        protected AjaxControlToolkit.ValidatorCalloutExtender valtxtCSV;
        protected System.Web.UI.WebControls.DropDownList ddlExpiryMonth;
        protected System.Web.UI.WebControls.RequiredFieldValidator reqddlExpiryMonth;
        protected AjaxControlToolkit.ValidatorCalloutExtender valddlExpiryMonth;
        protected System.Web.UI.WebControls.DropDownList ddlExpiryYear;
        protected System.Web.UI.WebControls.RequiredFieldValidator reqddlExpiryYear;
        protected AjaxControlToolkit.ValidatorCalloutExtender valddlExpiryYear;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divSumbitOrderPanel;
        protected System.Web.UI.WebControls.Button btnSubmit;
        protected System.Web.UI.WebControls.Button btnCancel;
        protected System.Web.UI.UpdateProgress UpdateProgress1;
        #endregion

        #region Event ::: Page_Load
        /// <summary>
        ///  Page_Load
        /// </summary>
        /// <param name="sender">Current Object</param>
        /// <param name="e">New Event</param>
        /// <returns>Not returned anything</returns>
        protected void Page_Load(object sender, EventArgs e)
        {
            // These assignments run on every request, before any button or dropdown handler, so a
            // handler that needs different values has to set them itself.
            PaidOrderAmount.Visible = false;
            hdnInCompleteOrder.Value = "0";
            hdnCCPaymentFailed.Value = "0";


            // A missing or empty "oid" leaves equipmentOrderID at 0.
            if (!string.IsNullOrEmpty(CommonLogic.QueryString("oid")))
            {
                // Convert.ToInt32 throws FormatException on non-numeric text and OverflowException
                // on values outside the int range, even though the field is a long.
                equipmentOrderID = Convert.ToInt32(CommonLogic.QueryString("oid"));
            }

            // Setup that runs only on the first request; on postbacks the controls keep their
            // state through view state and the event handlers do the work.
            if (!IsPostBack)
            {
                // The extension button is hidden and the add-operator button shown by default; the
                // extension prefill at the end of this block runs after these settings.
                IsOrderExtension.Text = "no";
                btnAddOrderExtension.Visible = false;
                btnAddAnotherOperator.Visible = true;

                BindLocation();
                BindState();

                BindExpiryYear();
                // Customer id starts at 0 and is carried across postbacks in view state.
                ViewState["CustomerID"] = 0;
                hdnIsNewRecord.Value = "1";

                // A positive id loads the existing order and relabels the header and page title
                // for editing. Zero or a negative id takes the add path, which passes the same id
                // on to SetCustomerOrderEquipmentData.
                if (equipmentOrderID > 0)
                {
                    BindCustomerOrderData();
                    divEditInformation.Visible = true;
                    ltrHeader.Text = "Edit Cash Order";
                    Page.Title = "Edit Cash Order";
                }
                else
                {
                    SetCustomerOrderEquipmentData(equipmentOrderID);
                    divAddInformation.Visible = true;
                }

                // The Back target stays empty unless one of the two checks below supplies it.
                string backFromPageURL = string.Empty;

                // When returnURL is present, the referrer is never consulted. A returnURL that
                // fails IsLocalUrl therefore leaves the target empty rather than falling back to
                // the referrer.
                if (!string.IsNullOrEmpty(Convert.ToString(Request.QueryString["returnURL"])))
                {
                    string returnURL = HttpUtility.UrlDecode(Convert.ToString(Request.QueryString["returnURL"]));
                    if (Helper.CommonHelper.IsLocalUrl(returnURL))
                    {
                        backFromPageURL = returnURL;
                    }
                }
                else if (Request.UrlReferrer != null)
                {
                    // Only the file name of the referring page is kept. For example,
                    // "/Orders/List.aspx" becomes "List.aspx".
                    string urlPageName = Path.GetFileName(Request.UrlReferrer.AbsolutePath);
                    string cameFromSearchPage = CommonLogic.GetSessionValue("LastSearchURL");

                    // A plain substring test: a stored "List.aspx?page=2" contains "List.aspx", so
                    // Back returns to that stored search URL with its query string.
                    if (cameFromSearchPage.Contains(urlPageName))
                    {
                        backFromPageURL = cameFromSearchPage;
                    }
                }

                // JavaScriptStringEncode escapes quotes and backslashes in the URL, so they cannot
                // end the single-quoted script argument early. Back navigation is done in the
                // browser by this script, which is why btnBack_Click is empty.
                btnBack.OnClientClick = " RedirectURL('" + HttpUtility.JavaScriptStringEncode(backFromPageURL) + "');";

                // For Extension orders 
                if (Request.QueryString["type"] == "orderextension")
                {
                    // Runs after the add or edit binding above, so any value it sets replaces the
                    // one those calls set.
                    PreFillExtensionData(this.equipmentOrderID);
                }
            }
        }

        #endregion

        #region Event ::: btnBack_Click
        /// <summary>
        /// btnBack_Click
        /// </summary>
        /// <param name="sender">Current Object</param>
        /// <param name="e">Event Button Click</param>
        /// <returns>Not returned anything</returns>
        protected void btnBack_Click(object sender, EventArgs e) { }
        #endregion

        #region Event ::: btnRefreshCustomer_Click
        /// <summary>
        /// bind customer data
        /// </summary>
        /// <param name="sender">Current Object</param>
        /// <param name="e">New Event</param>
        /// <returns>Not returned anything</returns>
        protected void btnRefreshCustomer_Click(object sender, EventArgs e)
        {
            // Reloads the customer, then empties the order. Any item rows entered before the
            // refresh are dropped rather than carried over.
            BindCustomerData();

            // The insert row is closed and edit mode cleared before rebinding, so no row is
            // rendered in insert or edit state afterwards.
            lvEquipmentOrder.InsertItemPosition = InsertItemPosition.None;
            lvEquipmentOrder.EditIndex = -1;
            // A fresh empty list replaces the stored items, so the rebind on the next line shows
            // no order rows.
            ViewState["customerOrderEquipmentItemList"] = new List<CustomerOrderItem>();
            BindCustomerOrderEquipmentData();

            // The section is hidden before the operator list is rebound for the refreshed
            // customer.
            dvAssociatedCompanyDataByOperator.Visible = false;

            BindOperatorWithAssociatedCompany();
        }
        #endregion

        #region Event ::: ddlPickUpLocation_SelectedIndexChanged
        /// <summary>
        /// ddlPickUpLocation_SelectedIndexChanged
        /// </summary>
        /// <param name="sender">Current Object</param>
        /// <param name="e">New Event</param>
        /// <returns>Not returned anything</returns>
        protected void ddlPickUpLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The rate is cleared first, so it stays "0" when the id is not found. In that case
            // hdfIsAcceptBonusDay is left at its previous value, because only the found and
            // placeholder branches assign it.
            hdfTaxRate.Value = "0";
            int pickUpLocationID = 0;
            LocationEntity locationEntity = new LocationEntity();

            // "0" is the placeholder entry; any other value is parsed as an int location id, which
            // is also used by the lookups further down.
            if (ddlPickUpLocation.SelectedValue != "0")
            {
                pickUpLocationID = Convert.ToInt32(ddlPickUpLocation.SelectedValue);
                LANVOLIO.DAL.Location locationData = locationEntity.GetByLocationID(pickUpLocationID);

                if (locationData != null)
                {
                    hdfTaxRate.Value = locationData.TaxRate.ToString();

                    // The location's bonus-day setting is copied only when hdnCustomerRewardTurn
                    // reads true; otherwise the flag is forced to "False" whatever the location
                    // says.
                    if (Convert.ToBoolean(hdnCustomerRewardTurn.Value))
                    {
                        hdfIsAcceptBonusDay.Value = locationData.IsGenerateAcceptBonusDay.ToString();
                    }
                    else
                    {
                        hdfIsAcceptBonusDay.Value = "False";
                    }
                }
            }
            else
            {
                // With no location chosen, both the rate and the bonus-day flag go back to their
                // off values.
                hdfTaxRate.Value = "0";
                hdfIsAcceptBonusDay.Value = "False";
            }

            // The list must already be in view state. If the key is missing, the "as" cast yields
            // null and the loops below throw NullReferenceException.
            List<CustomerOrderItem> customerOrderEquipmentItemList = ViewState["customerOrderEquipmentItemList"] as List<CustomerOrderItem>;

            // With bonus days on, each item's reward point is reset to 0 and then looked up from
            // the billing profile detail for its profile, device type and the new location. It
            // stays 0 when the profile or the detail is not found.
            if (Convert.ToBoolean(hdfIsAcceptBonusDay.Value))
            {
                BillingProfileEntity billingProfileEntity = new BillingProfileEntity();
                BillingProfileDetailEntity billingProfileDetailEntity = new BillingProfileDetailEntity();

                foreach (CustomerOrderItem customerOrderItem in customerOrderEquipmentItemList)
                {
                    customerOrderItem.RiderRewardPoint = .0M;
                    // BillingProfileID is cast to long for this lookup, while the detail lookup on
                    // the next lines takes it as it is.
                    if (billingProfileEntity.GetBillingProfileByID((long)customerOrderItem.BillingProfileID) != null)
                    {
                        LANVOLIO.DAL.BillingProfileDetails bd = billingProfileDetailEntity.GetBillingProfileDetailByIDAndDeviceTypeAndLocation(customerOrderItem.BillingProfileID, customerOrderItem.DeviceTypeID, pickUpLocationID);
                        if (bd != null)
                        {
                            customerOrderItem.RiderRewardPoint = Convert.ToDecimal(bd.RewardPoint);
                        }
                    }
                }
            }
            else
            {
                // With bonus days off, any item whose PaymentMethodID is 4 goes back to the
                // placeholder payment choice (0, "Select Payment"); other payment methods are
                // kept.
                foreach (CustomerOrderItem customerOrderItem in customerOrderEquipmentItemList)
                {
                    if (customerOrderItem.PaymentMethodID == 4)
                    {
                        customerOrderItem.PaymentMethodID = 0;
                        customerOrderItem.PaymentMethodName = "Select Payment";
                    }
                }
            }
            // Whatever branch ran above, every stored item ends up with placeholder equipment,
            // accessory and rate selections, a reward point of 0 and sign-on-file false, so those
            // choices have to be made again for the new location.
            foreach (CustomerOrderItem customerOrderItem in customerOrderEquipmentItemList)
            {
                customerOrderItem.DeviceTypeID = 0;
                customerOrderItem.DeviceTypeName = "Select Equip";
                customerOrderItem.AccessoryTypeID = 0;
                customerOrderItem.AccessoryTypeName = "Select Accessory";
                customerOrderItem.BillingProfileID = 0;
                customerOrderItem.BillingProfileName = "Select Rate";
                customerOrderItem.RiderRewardPoint = .0M;
                customerOrderItem.IsSignOnFile = false;
            }

            // Rebinding recreates the insert row's controls, so the user's entries in that row are
            // copied into these locals first and written back after
            // BindCustomerOrderEquipmentData.
            string billingprofileValue = string.Empty;
            string deviceTypeValue = string.Empty;
            string accessoryTypeValue = string.Empty;
            string styleValue = string.Empty;
            string operatorValue = string.Empty;
            string occupantValue = string.Empty;
            string arrivalDate = string.Empty;
            string arrivalTime = string.Empty;
            string departureDate = string.Empty;
            string departureTime = string.Empty;
            string promotionValue = string.Empty;
            string paymentMethodValue = string.Empty;
            string placeValue = string.Empty;
            string notes = string.Empty;

            // Capture happens only while an insert row is open; otherwise all these locals stay
            // empty and the restore block below is skipped.
            if (lvEquipmentOrder.InsertItemPosition == InsertItemPosition.LastItem)
            {
                billingprofileValue = ((DropDownList)lvEquipmentOrder.InsertItem.FindControl("ddlBillingProfileInsert")).SelectedValue;
                deviceTypeValue = ((DropDownList)lvEquipmentOrder.InsertItem.FindControl("ddlEquipTypeInsert")).SelectedValue;

                // With bonus days off, the saved rate is dropped when its detail for this
                // equipment and location has BillingProfileType 3. Setting it to "0" keeps it from
                // being reselected after the rebind.
                if (!Convert.ToBoolean(hdfIsAcceptBonusDay.Value))
                {
                    BillingProfileDetailEntity billingProfileDetailEntity = new BillingProfileDetailEntity();
                    // The selected values are parsed with Convert.ToInt32, so each dropdown's
                    // selected value must be numeric text here.
                    LANVOLIO.DAL.BillingProfileDetails bd = billingProfileDetailEntity.GetBillingProfileDetailByIDAndDeviceTypeAndLocation(
                                Convert.ToInt32(billingprofileValue), Convert.ToInt32(deviceTypeValue), Convert.ToInt32(ddlPickUpLocation.SelectedValue));

                    if (bd != null && bd.BillingProfileType == 3)
                    {
                        billingprofileValue = "0";
                    }
                }

                accessoryTypeValue = ((DropDownList)lvEquipmentOrder.InsertItem.FindControl("ddlAccessoryTypeInsert")).SelectedValue;
                styleValue = ((DropDownList)lvEquipmentOrder.InsertItem.FindControl("ddlStyleInsert")).SelectedValue;
                operatorValue = ((DropDownList)lvEquipmentOrder.InsertItem.FindControl("ddlOperatorNameInsert")).SelectedValue;
                occupantValue = ((DropDownList)lvEquipmentOrder.InsertItem.FindControl("ddlOccupantNameInsert")).SelectedValue;
                arrivalDate = ((TextBox)lvEquipmentOrder.InsertItem.FindControl("txtArrivalDateInsert")).Text;
                arrivalTime = ((TextBox)lvEquipmentOrder.InsertItem.FindControl("txtArrivalTimeInsert")).Text;
                departureDate = ((TextBox)lvEquipmentOrder.InsertItem.FindControl("txtDepartureDateInsert")).Text;
                departureTime = ((TextBox)lvEquipmentOrder.InsertItem.FindControl("txtDepartureTimeInsert")).Text;
                promotionValue = ((DropDownList)lvEquipmentOrder.InsertItem.FindControl("ddlPromosInsert")).SelectedValue;
                paymentMethodValue = ((DropDownList)lvEquipmentOrder.InsertItem.FindControl("ddlPaymentMethodInsert")).SelectedValue;
                placeValue = ((DropDownList)lvEquipmentOrder.InsertItem.FindControl("ddlPickupLocationInsert")).SelectedValue;
                notes = ((TextBox)lvEquipmentOrder.InsertItem.FindControl("txtNotesInsert")).Text;
            }

            // Rebinds the list view from the adjusted item list, which also rebuilds the insert
            // row when one is open.
            BindCustomerOrderEquipmentData();

            if (lvEquipmentOrder.InsertItemPosition == InsertItemPosition.LastItem)
            {
                DropDownList ddlBillingProfileInsert = (DropDownList)lvEquipmentOrder.InsertItem.FindControl("ddlBillingProfileInsert");
                // Each saved value is restored only when the rebuilt dropdown still contains it.
                // FindByValue returns null otherwise, and the dropdown keeps its default
                // selection.
                if (ddlBillingProfileInsert.Items.FindByValue(billingprofileValue) != null)
                {
                    ddlBillingProfileInsert.SelectedValue = billingprofileValue;
                }

                DropDownList ddlEquipTypeInsert = (DropDownList)lvEquipmentOrder.InsertItem.FindControl("ddlEquipTypeInsert");
                DropDownList ddlAccessoryTypeInsert = (DropDownList)lvEquipmentOrder.InsertItem.FindControl("ddlAccessoryTypeInsert");
                DropDownList ddlStyleInsert = (DropDownList)lvEquipmentOrder.InsertItem.FindControl("ddlStyleInsert");

                DropDownList ddlOperatorNameInsert = (DropDownList)lvEquipmentOrder.InsertItem.FindControl("ddlOperatorNameInsert");
                if (ddlOperatorNameInsert.Items.FindByValue(operatorValue) != null)
                {
                    ddlOperatorNameInsert.SelectedValue = operatorValue;
                }

                // The operator handler is invoked directly, with null event args, once the
                // operator is restored; it is called a second time after the occupant selection is
                // restored.
                OperatorDropdown_SelectedIndexChanged(ddlOperatorNameInsert, null);

                DropDownList ddlOccupantNameInsert = (DropDownList)lvEquipmentOrder.InsertItem.FindControl("ddlOccupantNameInsert");
                if (ddlOccupantNameInsert.Items.FindByValue(occupantValue) != null)
                {
                    ddlOccupantNameInsert.SelectedValue = occupantValue;
                }

                OperatorDropdown_SelectedIndexChanged(ddlOperatorNameInsert, null);

                // The equipment type is restored after both operator handler calls, so it is the
                // last word on that dropdown before the sign-on-file check.
                if (ddlEquipTypeInsert.Items.FindByValue(deviceTypeValue) != null)
                {
                    ddlEquipTypeInsert.SelectedValue = deviceTypeValue;
                }

                // Sign-on-file is worked out from the restored operator, the newly chosen pickup
                // location and the restored equipment type. It is then shown as "Yes"/"No" in the
                // label and stored as "True"/"False" in the text box.
                bool isSignOnFile = IsOperatorHasSignOnLocation(ddlOperatorNameInsert.SelectedValue, ddlPickUpLocation.SelectedValue, ddlEquipTypeInsert.SelectedValue);

                string isSignOnFileValue = (isSignOnFile) ? "True" : "False";
                string isSignOnFileStatus = (isSignOnFile) ? "Yes" : "No";
                if (ddlAccessoryTypeInsert.Items.FindByValue(accessoryTypeValue) != null)
                {
                    ddlAccessoryTypeInsert.SelectedValue = accessoryTypeValue;
                }

                // The style list is rebuilt from the captured device type text, not from the
                // dropdown, before the saved style is restored. Convert.ToInt32 throws if that
                // text is not numeric.
                BindDeviceStyle(ddlStyleInsert, Convert.ToInt32(deviceTypeValue));

                if (ddlStyleInsert.Items.FindByValue(styleValue) != null)
                {
                    ddlStyleInsert.SelectedValue = styleValue;
                }

                Label lblSigonFileInsert = (Label)lvEquipmentOrder.InsertItem.FindControl("lblSigonFileInsert");
                lblSigonFileInsert.Text = isSignOnFileStatus;
                TextBox txtIsSignOnFileInsert = (TextBox)lvEquipmentOrder.InsertItem.FindControl("txtIsSignOnFileInsert");
                txtIsSignOnFileInsert.Text = isSignOnFileValue;

                // Dates and times are free text and are written back exactly as typed, without any
                // check.
                TextBox txtArrivalDateInsert = (TextBox)lvEquipmentOrder.InsertItem.FindControl("txtArrivalDateInsert");
                txtArrivalDateInsert.Text = arrivalDate;
                TextBox txtArrivalTimeInsert = (TextBox)lvEquipmentOrder.InsertItem.FindControl("txtArrivalTimeInsert");
                txtArrivalTimeInsert.Text = arrivalTime;
                TextBox txtDepartureDateInsert = (TextBox)lvEquipmentOrder.InsertItem.FindControl("txtDepartureDateInsert");
                txtDepartureDateInsert.Text = departureDate;
                TextBox txtDepartureTimeInsert = (TextBox)lvEquipmentOrder.InsertItem.FindControl("txtDepartureTimeInsert");
                txtDepartureTimeInsert.Text = departureTime;

                DropDownList ddlPromosInsert = (DropDownList)lvEquipmentOrder.InsertItem.FindControl("ddlPromosInsert");
                if (ddlPromosInsert.Items.FindByValue(promotionValue) != null)
                {
                    ddlPromosInsert.SelectedValue = promotionValue;
                }

                DropDownList ddlPaymentMethodInsert = (DropDownList)lvEquipmentOrder.InsertItem.FindControl("ddlPaymentMethodInsert");
                if (ddlPaymentMethodInsert.Items.FindByValue(paymentMethodValue) != null)
                {
                    ddlPaymentMethodInsert.SelectedValue = paymentMethodValue;
                }

                DropDownList ddlPickupLocationInsert = (DropDownList)lvEquipmentOrder.InsertItem.FindControl("ddlPickupLocationInsert");
                if (ddlPickupLocationInsert.Items.FindByValue(placeValue) != null)
                {
                    ddlPickupLocationInsert.SelectedValue = placeValue;
                }

                TextBox txtNotesInsert = (TextBox)lvEquipmentOrder.InsertItem.FindControl("txtNotesInsert");
                txtNotesInsert.Text = notes;
                // The billing profile dropdown's change handler is run last, after every other
                // insert-row value has been put back.
                CommonDropdown_SelectedIndexChanged(ddlBillingProfileInsert, null);
            }
            // Totals are recomputed after the items and any insert row are rebuilt, whether or not
            // an insert row was open.
            SetTotalOrderSumDetail();
        }
        #endregion

        #region Event ::: btnAddAnotherOperator_Click
        /// <summary>
        /// Opens a new insert row at the end of the order list and shows the submit and card
        /// sections that go with it.
        /// </summary>
        protected void btnAddAnotherOperator_Click(object sender, EventArgs e)
        {
            // The position must be set before binding, because the insert row is created during
            // BindCustomerOrderEquipmentData.
            lvEquipmentOrder.InsertItemPosition = InsertItemPosition.LastItem;
            btnAddAnotherOperator.Enabled = false;
            // The add button is disabled and its container restyled, so a second insert row cannot
            // be requested while this one is open.
            divAddOperator.Attributes.Add("class", "AddOperatorButtonDisabled");
            // Clearing the edit index keeps an existing row from staying in edit mode alongside
            // the new insert row.
            lvEquipmentOrder.EditIndex = -1;
            BindCustomerOrderEquipmentData();
            divSumbitOrderPanel.Visible = true;
            divCreditCardInformation.Visible = true;
        }
        #endregion
    }
}
