/*
 * Runs the web page that charges an equipment order's outstanding credit total to a credit card.
 * On the first request it loads the order named by the "oid" query value and fills lists, labels
 * and hidden fields; it offers the customer's saved cards when there are any and a new-card form
 * otherwise. On submit, a cardholder name that differs from the order's customer and matches no
 * customer on file creates a new customer and moves the order's PaymentMethodID 1 lines into a new
 * order, which is then charged in place of the original. Charging either reuses a saved
 * Authorize.Net payment profile or creates customer and payment profiles first, then calls the
 * order entity to run the charge. After a charge, reward points, attestation and the cash-billed
 * flag are updated, and the browser is sent back to the billing list with its filters kept.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using LANVOLIO.Utility;
using LANVOLIO.DAL;
using LANVOLIO.BAL;
using LANVOLIO.UI.Helper;

namespace LANVOLIO.UI
{
    public partial class CCPaymentProcess : System.Web.UI.Page
    {
        /// <summary>
        /// Shared by all requests; the log name comes from the machine name. The profile-creation
        /// steps write their request and response traces through it.
        /// </summary>
        public static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(System.Environment.MachineName);
        /// <summary>
        /// Rebuilt from the "oid" query value on every request. During a split, SubmitPayment swaps
        /// in the new order's ID so that the charge and the later steps act on the new order.
        /// </summary>
        private long equipmentOrderID = 0;
        /// <summary>
        /// Set only by SpiltOrder when it clears IsCashBilled on the original order. SubmitPayment
        /// reads it later in the same request to set that flag back after the charge, so it stays 0
        /// when no split happens.
        /// </summary>
        private long billedEquipmentOrderID = 0;

        /// <summary>
        /// Each postback is a new page instance, so the order ID is read again from the query
        /// string before any handler runs. A non-numeric "oid" makes Convert.ToInt32 throw a
        /// FormatException.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Hidden on every load, so a message appears only when a handler in the current
            // request shows one.
            divMsg.Visible = false;
            if (!String.IsNullOrEmpty(CommonLogic.QueryString("oid")))
            {
                equipmentOrderID = Convert.ToInt32(CommonLogic.QueryString("oid"));
            }
            // Lists and order data are bound only on the first request; on postbacks the controls
            // keep their values from view state.
            if (!this.Page.IsPostBack)
            {
                BindState();
                BindExpiryYear();
                // The submit area starts disabled. BindCustomerAndOrderData removes this class
                // only when the order has a positive credit total that has not been billed.
                divSubmitPayment.Attributes.Add("class", "divSubmitPaymentDisabled");
                BindCustomerAndOrderData();
            }
        }

        /// <summary>
        /// Goes back to the billing list with the same date or search filters the page was opened
        /// with.
        /// </summary>
        protected void btnBack_Click(object sender, EventArgs e)
        {
            Response.Redirect(GetReturnURL());
        }

        /// <summary>
        /// Called when the "use a saved card" box changes, to switch between the saved-card list
        /// and the new-card form.
        /// </summary>
        protected void chkSelectPaymentOption_CheckedChanged(object sender, EventArgs e)
        {
            EnabledDisabledCreditCardOption();
        }

        /// <summary>
        /// Fills the billing form from the customer's details that BindCustomerAndOrderData stored
        /// in hidden fields on the first load, so this needs no database call.
        /// </summary>
        protected void chkCheckBillingAddress_CheckedChanged(object sender, EventArgs e)
        {
            txtFirstName.Text = hdfFirstName.Value;
            txtMiddleName.Text = hdfMiddleName.Value;
            txtLastName.Text = hdfLastName.Value;
            txtEmailAddress.Text = hdfEmailAddress.Value;
            txtAddress1.Text = hdfAddress1.Value;
            txtAddress2.Text = hdfAddress2.Value;
            txtCity.Text = hdfCity.Value;
            txtZip.Text = hdfZip.Value;
            txtOtherState.Text = hfOtherState.Value;
            txtOtherCountry.Text = hfOtherCountry.Value;
            // An empty stored country flag falls back to "0", the same value that selects the
            // US-state layout below.
            ddlCountry.SelectedValue = Convert.ToString(hfCountry.Value) != "" ? hfCountry.Value : "0";
            dvOtherState.Visible = false;
            dvState.Visible = false;
            dvOtherCountry.Visible = false;

            // "0" means the customer's other bill country is empty or "usa", so the state dropdown
            // is shown. Any other value shows the free-text state and country boxes.
            if (hfCountry.Value == "0")
            {
                ddlState.SelectedValue = Convert.ToString(hdfState.Value) != "" ? hdfState.Value : "0";
                dvState.Visible = true;
            }
            else
            {
                dvOtherState.Visible = true;
                dvOtherCountry.Visible = true;
                txtOtherState.Text = hfOtherState.Value;
                txtOtherCountry.Text = hfOtherCountry.Value;
            }
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // Runs the payment only when every enabled validator passed, including the
            // duplicate-name check below.
            if (this.Page.IsValid)
            {
                SubmitPayment();
            }
        }

        /// <summary>
        /// Fails validation when the typed name already belongs to a customer other than the one in
        /// hdfCustomerID.
        /// </summary>
        protected void cvDuplicateCustomerName_ServerCustomerNameValidate(object sender, ServerValidateEventArgs e)
        {
            CustomerEntity customerEntity = new CustomerEntity();
            // With a saved card chosen the new-card form is hidden, so no name check runs and
            // IsValid keeps its default of true.
            if (divNewCreditCardSection.Visible)
            {
                if (customerEntity.IsDuplicateCustomerName(txtFirstName.Text.Trim(), txtMiddleName.Text.Trim(), txtLastName.Text.Trim(), Convert.ToInt64(hdfCustomerID.Value)))
                {
                    e.IsValid = false;
                }
                else
                {
                    e.IsValid = true;
                }
            }
        }

        /// <summary>
        /// Shows the state dropdown for a country whose display text is "usa" in any letter case,
        /// and the free-text state and country boxes for any other country.
        /// </summary>
        protected void ddlCountry_SelectedIndexChanged(object sender, EventArgs e)
        {
            dvOtherState.Visible = false;
            dvState.Visible = false;
            dvOtherCountry.Visible = false;

            if (ddlCountry.SelectedItem.Text.ToLower() == "usa")
            {
                dvState.Visible = true;
            }
            else
            {
                dvOtherState.Visible = true;
                dvOtherCountry.Visible = true;
            }
        }

        /// <summary>
        /// Fills the expiry-year list with the current year and the next twenty. For a current year
        /// Y the list holds Y through Y+20, 21 entries, and "Select Year" with value "0" comes
        /// first.
        /// </summary>
        private void BindExpiryYear()
        {
            int year = DateTime.Now.Year;
            int end = year + 20;

            List<int> listYears = new List<int>();
            for (int i = year; i <= end; i++)
            {
                listYears.Add(i);
            }

            if (listYears != null && listYears.Count > 0)
            {
                this.ddlExpiryYear.DataSource = listYears;
                this.ddlExpiryYear.DataBind();
            }
            // Inserted after DataBind because binding replaces the items. Validators on this list
            // presumably treat "0" as no selection.
            this.ddlExpiryYear.Items.Insert(0, new ListItem("Select Year", "0"));
        }

        /// <summary>
        /// Binds all states by name, with the state ID as the value, and puts a "Select State"
        /// placeholder with value "0" first, even when no states come back.
        /// </summary>
        private void BindState()
        {
            StateEntity stateEntity = new StateEntity();
            List<State> states = stateEntity.GetAllState();
            if (states != null && states.Count > 0)
            {
                this.ddlState.DataSource = states;
                this.ddlState.DataTextField = "StateName";
                this.ddlState.DataValueField = "ID";
                this.ddlState.DataBind();
            }
            this.ddlState.Items.Insert(0, new ListItem("Select State", "0"));
        }

        /// <summary>
        /// Chooses one of three outcomes for the order in equipmentOrderID. A missing order or a
        /// credit total of zero or less sends the browser back to the billing list. An order
        /// already credit-billed shows an error and leaves submit disabled. Any other order fills
        /// the page.
        /// </summary>
        private void BindCustomerAndOrderData()
        {
            EquipmentOrderEntity equipmentOrderEntity = new EquipmentOrderEntity();
            EquipmentOrder customerEquipmentOrder = equipmentOrderEntity.GetCustomerEquipmentOrderByID(equipmentOrderID);
            if (customerEquipmentOrder != null)
            {
                if (!customerEquipmentOrder.IsCreditBilled)
                {

                    if (customerEquipmentOrder.CreditTotal > 0)
                    {
                        OrderPrefixEntity orderPrefixEntity = new OrderPrefixEntity();
                        string orderPrefiix = orderPrefixEntity.GetOrderPrefixByID(customerEquipmentOrder.OrderPrefixID);
                        // The order number shown is the prefix text followed directly by the
                        // numeric ID, with nothing between them.
                        ltrOrderNumber.Text = orderPrefiix + customerEquipmentOrder.ID;
                        ltrPayorName.Text = CommonHelper.SetNameInFormate(customerEquipmentOrder.Customer.FirstName, Convert.ToString(customerEquipmentOrder.Customer.MiddleName), customerEquipmentOrder.Customer.LastName);
                        ltrCreditTotal.Text = CommonLogic.GetDecimalValueInCurrencyFormat(customerEquipmentOrder.CreditTotal);
                        // The customer's stored details go into hidden fields so that
                        // chkCheckBillingAddress_CheckedChanged can copy them into the form on a
                        // later postback.
                        hdfCreditTotal.Value = customerEquipmentOrder.CreditTotal.ToString();
                        hdfCustomerID.Value = customerEquipmentOrder.Customer.ID.ToString();
                        hdfFirstName.Value = customerEquipmentOrder.Customer.FirstName;
                        hdfMiddleName.Value = customerEquipmentOrder.Customer.MiddleName;
                        hdfLastName.Value = customerEquipmentOrder.Customer.LastName;
                        hdfEmailAddress.Value = customerEquipmentOrder.Customer.EmailAddress;
                        hdfAddress1.Value = customerEquipmentOrder.Customer.BillAddress1;
                        hdfAddress2.Value = customerEquipmentOrder.Customer.BillAddress2;
                        hdfCity.Value = customerEquipmentOrder.Customer.BillCity;
                        hfOtherCountry.Value = Convert.ToString(customerEquipmentOrder.Customer.OtherBillCountry);
                        hfOtherState.Value = Convert.ToString(customerEquipmentOrder.Customer.OtherBillState);
                        hdfState.Value = customerEquipmentOrder.Customer.BillStateID.ToString();
                        // The country flag starts at "0" and is set to "1" only when an other bill
                        // country is present and is not "usa".
                        hfCountry.Value = "0";
                        if (customerEquipmentOrder.Customer.OtherBillCountry != null && customerEquipmentOrder.Customer.OtherBillCountry.ToLower() != "usa")
                        {
                            hfCountry.Value = "1";
                        }

                        hdfZip.Value = customerEquipmentOrder.Customer.BillZip.ToString();

                        // Only a payable order reaches this point, so submit is enabled only here.
                        divSubmitPayment.Attributes.Remove("class");
                        btnSubmit.Enabled = true;

                        divSelectPaymentOption.Visible = false;
                        divExistCreditCardSection.Visible = false;

                        // Each saved card shows as last four digits, card type and expiry
                        // month/year, for example "1234 (Visa - Mar/yyyy)", with the payment
                        // profile's ID as the value.
                        ddlExistingCard.Items.Clear();
                        AuthorizedPaymentProfileEntity ppEntity = new AuthorizedPaymentProfileEntity();
                        List<UsedCreditCardDetail> usedCreditCards = ppEntity.GetUsedCreditCardInfomationByCustomerID(customerEquipmentOrder.CustomerID.Value);
                        if (usedCreditCards != null && usedCreditCards.Count > 0)
                        {
                            foreach (UsedCreditCardDetail usedCreditCard in usedCreditCards)
                            {
                                ddlExistingCard.Items.Add(new ListItem(usedCreditCard.CardLastFourDigit + " (" + usedCreditCard.CardTypeName + " - " + usedCreditCard.CardExpDate.ToString("MMM/yyyy") + ")", usedCreditCard.ID.ToString()));
                            }
                            divSelectPaymentOption.Visible = true;
                            divExistCreditCardSection.Visible = true;

                            // Preselects the card the order last captured with, but only when it
                            // is still in the list. Setting SelectedValue to a value not in the
                            // list throws.
                            if (customerEquipmentOrder.CapturePaymentProfileID != null)
                            {
                                if (ddlExistingCard.Items.FindByValue(Convert.ToString(customerEquipmentOrder.CapturePaymentProfileID.Value)) != null)
                                {
                                    ddlExistingCard.SelectedValue = Convert.ToString(customerEquipmentOrder.CapturePaymentProfileID.Value);
                                }
                            }
                        }
                        else
                        {
                            // With no saved cards the choice area stays hidden and only the
                            // new-card form is shown.
                            divNewCreditCardSection.Visible = true;
                        }

                    }
                    else
                    {
                        Response.Redirect("ListPayorBilling.aspx");
                    }
                }
                else
                {
                    CommonHelper.ShowMessage(MessageType.Error, "This order has already proceeded", divMsg, lblMsg);
                }
            }
            else
            {
                Response.Redirect("ListPayorBilling.aspx");
            }
        }

        /// <summary>
        /// Runs the whole charge in a set order: optional split, template checks, charge, then
        /// follow-up updates and redirect. Any exception is turned into an error message on the
        /// page instead of a redirect.
        /// </summary>
        private void SubmitPayment()
        {
            bool newOrderNeedtoSpilt = false;
            EquipmentOrderEntity equipmentOrderEntity = new EquipmentOrderEntity();
            // Reloads the order so that hdfCustomerID holds the customer currently on file before
            // it is used below.
            EquipmentOrder orderForPayment = equipmentOrderEntity.GetEquipmentOrderByID(equipmentOrderID);
            if (orderForPayment != null && orderForPayment.CustomerID != null)
            {
                hdfCustomerID.Value = Convert.ToString(orderForPayment.CustomerID);
            }
            try
            {
                if (divNewCreditCardSection.Visible)
                {
                    // The amount comes from the displayed currency text with "$" removed, for
                    // example "$125.50" gives 125.50. An amount of zero skips the name check,
                    // authorization and split.
                    if (Convert.ToDecimal(ltrCreditTotal.Text.Replace("$", "")) > 0)
                    {
                        bool isExistingCustomer = false;
                        CustomerEntity customerEntity = new CustomerEntity();
                        // This is the order's customer, whose formatted name is compared with the
                        // name typed for the card.
                        Customer customer = customerEntity.GetCustomerByID(Convert.ToInt32(hdfCustomerID.Value));

                        string nameA = CommonHelper.SetNameInFormate(customer.FirstName, Convert.ToString(customer.MiddleName), customer.LastName).Trim();
                        string nameB = CommonHelper.SetNameInFormate(txtFirstName.Text.Trim(), txtMiddleName.Text.Trim(), txtLastName.Text.Trim()).Trim();
                        // An order is split only when the typed cardholder name differs from the
                        // order's customer and matches no customer already on file. A new
                        // customer is then created for that name.
                        if (nameA != nameB)
                        {
                            if (!customerEntity.CheckCustomerExistsByFirstAndLastName(txtFirstName.Text.Trim(), txtMiddleName.Text.Trim(), txtLastName.Text.Trim()))
                            {
                                newOrderNeedtoSpilt = true;
                                isExistingCustomer=true;
                                
                            }
                        }

                        // A split always runs this authorization, even when the verify box is
                        // unchecked. It authorizes an amount of 1 with the card number and an
                        // expiry built from the month value followed by the formatted year.
                        if (cbVerifyCreditCard.Checked || isExistingCustomer)
                        {
                            var authResponse = new AuthorizeNetPaymentUtility().AuthoriredCardOnly(txtCreditCardNumber.Text.Trim(), Convert.ToString(ddlExpiryMonth.SelectedValue) + Convert.ToString(CommonHelper.GetYearInFormat(ddlExpiryYear.SelectedValue)), 1, "Credit Card Authorization");
                            if (!authResponse.IsSuccessfullyAuthorize)
                            {
                                CommonHelper.ShowMessage(MessageType.Error, "Credit Card authorization failed due to invalid card number or insufficient balance on card" + "<br />" + " Authorized.Net Error : " + authResponse.ErrorMessage, divMsg, lblMsg);
                                return;
                            }
                        }
                        if (newOrderNeedtoSpilt)
                        {
                            // Both location email templates are checked before anything is saved.
                            var splitTemplateBal = new LocationReceiptTemplateEntity();
                            // This checks the location of the original order, since the new order
                            // does not exist yet; the same two templates are checked again after
                            // the split.
                            if (orderForPayment != null && (string.IsNullOrEmpty(splitTemplateBal.GetLocationTemplateContent(orderForPayment.Location.LocationName, TemplateCode.MMSEmailTemplate)) || string.IsNullOrEmpty(splitTemplateBal.GetLocationTemplateContent(orderForPayment.Location.LocationName, TemplateCode.MMSEmailTemplateWithoutOrder))))
                            {
                                CommonHelper.ShowMessage(MessageType.Error, "Please configure order confirmation email", divMsg, lblMsg);
                                return;
                            }

                            // Must run before SpiltOrder, because it writes the new customer's ID
                            // into hdfCustomerID and SpiltOrder reads that value as the new
                            // order's customer.
                            CreateNewCustomer();
                            
                            // From here on equipmentOrderID names the new order, so the checks,
                            // the charge and the updates below apply to it rather than the
                            // original.
                            equipmentOrderID = SpiltOrder(newOrderNeedtoSpilt, Convert.ToInt32(equipmentOrderID));
                        }
                    }
                    
                }
                // Reloaded after any split so that the template checks and the updates below use
                // the order that will actually be charged.
                EquipmentOrder customerEquipmentOrder = equipmentOrderEntity.GetEquipmentOrderByID(equipmentOrderID);
                if (customerEquipmentOrder != null)
                {
                    var locationemailbal = new LocationReceiptTemplateEntity();
                    LocationReceiptTemplate locationEmailTemplate = new LocationReceiptTemplate();
                    string mmsOrder = locationemailbal.GetLocationTemplateContent(customerEquipmentOrder.Location.LocationName, TemplateCode.MMSEmailTemplate);
                    // Both location email templates must exist before any charge is made. When the
                    // order was split, they were already checked on the original order before
                    // anything was saved.
                    if (string.IsNullOrEmpty(mmsOrder))
                    {
                        CommonHelper.ShowMessage(MessageType.Error, "Please configure order confirmation email", divMsg, lblMsg);
                        return;
                    }
                    else
                    {
                        string mmsWithoutOrder = locationemailbal.GetLocationTemplateContent(customerEquipmentOrder.Location.LocationName, TemplateCode.MMSEmailTemplateWithoutOrder);
                        if (string.IsNullOrEmpty(mmsWithoutOrder))
                        {

                            CommonHelper.ShowMessage(MessageType.Error, "Please configure generic order confirmation email", divMsg, lblMsg);
                            return;
                        }
                    }
                }


                // Uses the saved card or the new-card form, whichever is active, and throws on a
                // gateway or ownership failure, which the catch below reports.
                AddCreditCardSettingAndMakePaymentByAuthorized(equipmentOrderID);

                if (customerEquipmentOrder != null)
                {
                    // Reward points are adjusted under the "chargeoncard" mode for the order that
                    // was just charged.
                    equipmentOrderEntity.RewardPointAdjustmentPayorBilling(customerEquipmentOrder, "chargeoncard");
                    if (customerEquipmentOrder.IsCreditBilled)
                    {
                        // A PrimaryOrderId above 0 marks this as a secondary order. Its detail
                        // lines are passed on so the primary order's departure date can be updated
                        // from them.
                        if (customerEquipmentOrder.PrimaryOrderId != null) //check secondery order
                        {
                            if (customerEquipmentOrder.PrimaryOrderId > 0)
                            {
                                List<EquipmentOrderDetail> equipmentOrderDetailList = new EquipmentOrderDetailEntity().GetEquipmentOrderDetailByEquipmentOrderID(Convert.ToInt64(customerEquipmentOrder.ID));
                                new EquipmentOrderEntity().UpdatePrimaryOrderDepartureDate(Convert.ToInt64(customerEquipmentOrder.PrimaryOrderId), equipmentOrderDetailList);
                            }
                        }

                        // Attestation signing is recorded as a billed order, and only for orders
                        // whose IsCreditBilled flag is set on the copy loaded above.
                        equipmentOrderEntity.MMSAttestationSigning(customerEquipmentOrder.ID, (int)OrderType.Billed);
                    }
                }

                CommonHelper.ShowMessage(MessageType.Success, "Payment done successfully for order", divMsg, lblMsg);

                string returnURL = GetReturnURL();
                // Adds the payment status with "&" when the return URL already has filters and
                // with "?" when it has none. For example "ListPayorBilling.aspx?searchtext=abc"
                // becomes "ListPayorBilling.aspx?searchtext=abc&status=payment".
                if (returnURL.Contains("?"))
                {
                    returnURL = returnURL + "&status=payment";
                }
                else
                {
                    returnURL = returnURL + "?status=payment";
                }


                // Sets the cash-billed flag back on the original order after the split. SpiltOrder
                // cleared it and recorded the order's ID in billedEquipmentOrderID.
                if (billedEquipmentOrderID > 0)
                {
                    EquipmentOrderEntity tempAOE = new EquipmentOrderEntity();
                    EquipmentOrder oldCustomerEquipmentOrder = null;
                    oldCustomerEquipmentOrder = tempAOE.GetEquipmentOrderByID(billedEquipmentOrderID);
                    if (oldCustomerEquipmentOrder != null)
                    {
                        oldCustomerEquipmentOrder.IsCashBilled = true;
                        tempAOE.Save(oldCustomerEquipmentOrder);
                    }
                }
                // The success message set above is not seen, because the browser is sent on to the
                // billing list.
                Response.Redirect(returnURL);
            }
            catch (Exception ex)
            {
                // The page shows the exception message and, when there is one, the inner exception
                // message on a second line.
                CommonHelper.ShowMessage(MessageType.Error, "Error At Payment : " + ex.Message + (ex.InnerException != null ? "<br />" + ex.InnerException.Message : ""), divMsg, lblMsg);
            }
        }

        /// <summary>
        /// Charges orderID through a payment profile. A checked saved-card choice uses the selected
        /// profile; otherwise a new profile is built from the form. Nothing is charged when the
        /// selected profile cannot be found.
        /// </summary>
        private void AddCreditCardSettingAndMakePaymentByAuthorized(long orderID)
        {
            AuthorizedPaymentProfileEntity authorizedPaymentProfileEntity = new AuthorizedPaymentProfileEntity();
            if (divSelectPaymentOption.Visible && chkSelectPaymentOption.Checked)
            {
                AuthorizedPaymentProfile existApp = authorizedPaymentProfileEntity.GetAuthorizedPaymentProfileByID(Convert.ToInt32(ddlExistingCard.SelectedValue), false);
                // Stops the charge when the chosen profile is owned by a different customer than
                // hdfCustomerID. The exception reaches the catch in SubmitPayment and is shown
                // there.
                if (existApp != null && Convert.ToInt64(existApp.CustomerID) != Convert.ToInt64(hdfCustomerID.Value))
                {
                    throw new Exception("The selected card does not belong to the customer of this order.");
                }
                if (existApp != null)
                {
                    MakePaymentByAuthorizedPaymentProfile(existApp, orderID);
                }
            }
            else
            {
                AuthorizedPaymentProfile app = CreateCustomerProfileAndPaymentProfile();
                if (app != null)
                {
                    MakePaymentByAuthorizedPaymentProfile(app, orderID);
                }
            }
        }

        /// <summary>
        /// Makes sure the customer has an Authorize.Net customer profile, adds the typed card as a
        /// payment profile under it, and saves a matching local record. It returns that record, or
        /// throws when either gateway call fails.
        /// </summary>
        private AuthorizedPaymentProfile CreateCustomerProfileAndPaymentProfile()
        {
            AuthorizedPaymentProfileEntity authorizedPaymentProfileEntity = new AuthorizedPaymentProfileEntity();
            CustomerEntity customerEntity = new CustomerEntity();
            Customer customer = customerEntity.GetCustomerByID(Convert.ToInt32(hdfCustomerID.Value));
            string profileID = string.Empty;
            string customerName = string.Empty;
            string customerEmailAddress = string.Empty;
            if (customer != null)
            {
                customerName = CommonHelper.SetNameInFormate(customer.FirstName, Convert.ToString(customer.MiddleName), customer.LastName).Trim();
                customerEmailAddress = customer.EmailAddress;
                // A stored profile ID is reused. It stays empty only when the customer has none or
                // was not found.
                profileID = customer.AuthorizedProfileID;
            }
            AuthorizeNetPaymentUtility anUtility = new AuthorizeNetPaymentUtility();
            // The customer profile is created once and its ID saved on the customer, so later
            // payments for that customer skip this call.
            if (string.IsNullOrEmpty(profileID))
            {
                Logger.Error("Customer Profile request in cc payment process:: " + customer.ID.ToString() + " :: " + customerEmailAddress + " :: " + customerName);
                CustomerProfileResponse customerProfileResponse = anUtility.CreateCustomerProfile(hdfCustomerID.Value, customerEmailAddress, customerName);
                Logger.Error("Customer Profile response Message :: " + customerProfileResponse.ErrorMessage);
                if (customerProfileResponse.IsSuccessfullyAdded)
                {
                    // Saved before the payment profile is created, so the ID is kept even if the
                    // card step fails later.
                    customer.AuthorizedProfileID = customerProfileResponse.ProfileID;
                    customerEntity.Save(customer);
                    profileID = customerProfileResponse.ProfileID;
                }
                else
                {
                    throw new Exception("Error At Creating Customer Profile in Authorize.Net: " + customerProfileResponse.ErrorMessage);
                }
            }

            AuthorizeNet.Address billingAddress = new AuthorizeNet.Address();
            billingAddress.First = txtFirstName.Text.Trim();
            billingAddress.Last = txtLastName.Text.Trim();
            // A phone is sent only when all three parts are filled in, formatted as
            // "(area)part1-part2", for example "(555)123-4567".
            if (txtPhoneAreaCode.Text.Length > 0 && txtPhone1.Text.Length > 0 && txtPhone2.Text.Length > 0)
            {
                billingAddress.Phone = "(" + txtPhoneAreaCode.Text.Trim() + ")" + txtPhone1.Text.Trim() + "-" + txtPhone2.Text.Trim();
            }
            billingAddress.Street = txtAddress1.Text.Trim() + " " + txtAddress2.Text.Trim();
            billingAddress.City = txtCity.Text.Trim();

            // The visible state dropdown stands for a US address: its text is sent as the state
            // and the country is set to "USA". Otherwise the typed state and country are sent.
            if (dvState.Visible == true)
            {
                billingAddress.State = ddlState.SelectedItem.Text;
                billingAddress.Country = "USA";
            }
            else
            {
                billingAddress.State = txtOtherState.Text.Trim();
                billingAddress.Country = txtOtherCountry.Text.Trim();
            }

            billingAddress.Zip = txtZip.Text.Trim();
            Logger.Error("Customer Payment Profile Request Payment Profile :: " + profileID
                                       + " :: " + Convert.ToInt32(ddlExpiryMonth.SelectedValue)
                                       + " :: " + Convert.ToInt32(CommonHelper.GetYearInFormat(ddlExpiryYear.SelectedValue))
                                       + " :: " + Newtonsoft.Json.JsonConvert.SerializeObject(billingAddress));

            // The expiry month and formatted year are passed as integers, together with the card
            // number, the security code and the billing address built above.
            CustomerPaymentProfileResponse customerPaymentProfileResponse = anUtility.CreatePaymentProfileByCustomerProfile(profileID, txtCreditCardNumber.Text.Trim(), Convert.ToInt32(ddlExpiryMonth.SelectedValue), Convert.ToInt32(CommonHelper.GetYearInFormat(ddlExpiryYear.SelectedValue)), txtCSV.Text.Trim(), billingAddress);
            Logger.Error("Customer Payment Profile Response Payment Profile :: " + Convert.ToString(customerPaymentProfileResponse.PaymentProfileID));
            Logger.Error("Customer Payment Profile Response Error message:: " + Convert.ToString(customerPaymentProfileResponse.ErrorMessage));

            AuthorizedPaymentProfile app = null;
            // The local record keeps only the last four digits returned by the gateway, with the
            // gateway's payment profile ID and the form's contact and address fields.
            if (customerPaymentProfileResponse.IsSuccessfullyAdded)
            {
                app = authorizedPaymentProfileEntity.Create();
                app.CustomerID = Convert.ToInt32(hdfCustomerID.Value);
                app.PaymentProfileID = customerPaymentProfileResponse.PaymentProfileID;
                app.CardTypeID = Convert.ToInt32(ddlCreditCardType.SelectedValue);
                app.CardLastFourDigit = customerPaymentProfileResponse.LastFourDigit;
                app.FirstName = txtFirstName.Text.Trim();
                app.MiddleName = txtMiddleName.Text.Trim();
                app.LastName = txtLastName.Text.Trim();
                app.EmailAddress = txtEmailAddress.Text.Trim();
                if (txtPhoneAreaCode.Text.Length > 0 && txtPhone1.Text.Length > 0 && txtPhone2.Text.Length > 0)
                {
                    app.Phone = "(" + txtPhoneAreaCode.Text.Trim() + ")" + txtPhone1.Text.Trim() + "-" + txtPhone2.Text.Trim();
                }
                app.Address1 = txtAddress1.Text.Trim();
                app.Address2 = txtAddress2.Text.Trim();
                app.City = txtCity.Text.Trim();

                if (dvState.Visible == true)
                {
                    app.StateID = Convert.ToInt32(ddlState.SelectedValue);
                }
                else
                {
                    app.OtherState = txtOtherState.Text.Trim();
                    app.OtherCountry = txtOtherCountry.Text.Trim();
                }

                app.Zip = txtZip.Text.Trim();
                app.IsActive = true;
                // Stored as the last day of the expiry month: the 1st of the month, plus one
                // month, minus one day. Month 4 gives the 30th; month 2 gives the 28th or 29th of
                // that year.
                app.CardExpDate = new DateTime(Convert.ToInt32(ddlExpiryYear.SelectedValue), Convert.ToInt32(ddlExpiryMonth.SelectedValue), 1).AddMonths(1).AddDays(-1);

                authorizedPaymentProfileEntity.Save(app);
            }
            else
            {
                throw new Exception("Error At Creating Customer Payment Profile in Authorize.Net: " + customerPaymentProfileResponse.ErrorMessage);
            }
            return app;
        }

        /// <summary>
        /// Reloads the customer to get the Authorize.Net customer profile ID. When a profile was
        /// just created it was saved to the customer first, so this must run after
        /// CreateCustomerProfileAndPaymentProfile.
        /// </summary>
        private void MakePaymentByAuthorizedPaymentProfile(AuthorizedPaymentProfile authorizedPaymentProfile, long orderID)
        {
            CustomerEntity customerEntity = new CustomerEntity();
            Customer customer = customerEntity.GetCustomerByID(Convert.ToInt32(hdfCustomerID.Value));
            EquipmentOrderEntity equipmentOrderEntity = new EquipmentOrderEntity();
            // The charge is recorded against the logged-in user's ID.
            equipmentOrderEntity.ProcessCardOnCharge(customer.AuthorizedProfileID, authorizedPaymentProfile, orderID, Authentication.GetLoggedUserID());
        }

        #region Redirect Code

        /// <summary>
        /// Builds the billing-list URL and keeps the filters the page was opened with. Both dates
        /// valid keep both; only a valid "fromdate" keeps that one; otherwise a non-empty
        /// "searchtext" is kept. A "todate" alone is dropped.
        /// </summary>
        private string GetReturnURL()
        {
            DateTime fromDate = DateTime.MinValue;
            DateTime toDate = DateTime.MinValue;
            if (!string.IsNullOrEmpty(CommonLogic.QueryString("fromdate")))
                DateTime.TryParse(CommonLogic.QueryString("fromdate"), out fromDate);
            if (!string.IsNullOrEmpty(CommonLogic.QueryString("todate")))
                DateTime.TryParse(CommonLogic.QueryString("todate"), out toDate);
            string queryString = string.Empty;

            // The original query text is reused rather than the parsed dates. A value that fails
            // to parse stays at MinValue and counts as absent.
            if (fromDate.Date != DateTime.MinValue.Date && toDate.Date != DateTime.MinValue.Date)
                queryString = "fromdate=" + CommonLogic.QueryString("fromdate") + "&todate=" + CommonLogic.QueryString("todate");
            else if (fromDate.Date > DateTime.MinValue.Date)
                queryString = "fromdate=" + CommonLogic.QueryString("fromdate");
            else if (!string.IsNullOrEmpty(CommonLogic.QueryString("searchtext")))
                queryString = "searchtext=" + CommonLogic.QueryString("searchtext");

            // With no filters this is "ListPayorBilling.aspx"; with both dates it is
            // "ListPayorBilling.aspx?fromdate=…&todate=…".
            return "ListPayorBilling.aspx" + (string.IsNullOrEmpty(queryString) ? "" : "?" + queryString);
        }

        /// <summary>
        /// Shows or hides the new-card form and turns its validators on or off with it. Disabled
        /// validators do not count toward Page.IsValid, so a hidden form cannot block a saved-card
        /// payment.
        /// </summary>
        private void EnabledDisabledNewCreditCardField(bool isEnable)
        {
            divNewCreditCardSection.Visible = isEnable;
            reqtxtFirstName.Enabled = isEnable;
            reqtxtLastName.Enabled = isEnable;
            custxtPhone2.Enabled = isEnable;
            regEmailAddressCheck.Enabled = isEnable;
            reqtxtAddress1.Enabled = isEnable;
            reqtxtCity.Enabled = isEnable;
            reqddlState.Enabled = isEnable;
            reqtxtZip.Enabled = isEnable;
            reqddlCreditCardType.Enabled = isEnable;
            reqtxtCreditCardNumber.Enabled = isEnable;
            custxtCSV.Enabled = isEnable;
            reqddlExpiryMonth.Enabled = isEnable;
            reqddlExpiryYear.Enabled = isEnable;
            rfvOtherCountry.Enabled = isEnable;
            rfvOtherState.Enabled = isEnable;
        }

        /// <summary>
        /// Validators are disabled first and enabled again only in the branches that show the
        /// new-card form.
        /// </summary>
        private void EnabledDisabledCreditCardOption()
        {
            // When the saved-card choice is shown and checked, the saved-card list is visible and
            // the new-card form is hidden. In every other case the form is visible with its
            // validators on.
            EnabledDisabledNewCreditCardField(false);

            if (divSelectPaymentOption.Visible)
            {
                if (chkSelectPaymentOption.Checked)
                {
                    divExistCreditCardSection.Visible = true;
                    divNewCreditCardSection.Visible = false;
                }
                else
                {
                    divExistCreditCardSection.Visible = false;
                    divNewCreditCardSection.Visible = true;
                    EnabledDisabledNewCreditCardField(true);
                }
            }
            else
            {
                divExistCreditCardSection.Visible = false;
                divNewCreditCardSection.Visible = true;
                EnabledDisabledNewCreditCardField(true);
            }
        }
        /// <summary>
        /// Moves the order's PaymentMethodID 1 lines into a new order for the customer in
        /// hdfCustomerID, and returns the new order's ID, or the passed ID when the new order gets
        /// no positive ID. The parameter hides the field of the same name, so only the returned
        /// value carries the new ID back. Nothing changes when the order is not found.
        /// </summary>
        public long SpiltOrder(bool isAnyNewCreditCardOrder, long equipmentOrderID)
        {
            bool isEquipmentOrderDetailExists = false;

            EquipmentOrderEntity equipmentOrderEntity = new EquipmentOrderEntity();
            EquipmentOrder equipmentOrderPrevious = null;
            equipmentOrderPrevious = equipmentOrderEntity.GetEquipmentOrderByID(equipmentOrderID);
            if (equipmentOrderPrevious != null)
            {

                EquipmentOrderDetailEntity equipmentOrderDetailEntity = new EquipmentOrderDetailEntity();

                var equipmentOrderDetailList = equipmentOrderDetailEntity.GetEquipmentOrderDetailByEquipmentOrderID(equipmentOrderID);
                if (isAnyNewCreditCardOrder)
                {
                    // True when no detail line has a PaymentMethodID other than 1, including when
                    // there are no lines. Then every line moves and the original order is deleted
                    // below.
                    isEquipmentOrderDetailExists = (equipmentOrderDetailList.Where(x => x.PaymentMethodID != 1).Count() > 0 ? false : true);
                }

                // Credit Order
                EquipmentOrder equipmentOrder = equipmentOrderEntity.Create();
                // hdfCustomerID was set by CreateNewCustomer, so the new order belongs to the new
                // customer.
                equipmentOrder.CustomerID = Convert.ToInt32(hdfCustomerID.Value);
                equipmentOrder.PickupLocationID = equipmentOrderPrevious.PickupLocationID;
                equipmentOrder.PickupLocationTaxRate = Convert.ToDecimal(equipmentOrderPrevious.PickupLocationTaxRate);
                equipmentOrder.IsAcceptBonusDayLocation = Convert.ToBoolean(equipmentOrderPrevious.IsAcceptBonusDayLocation);
                equipmentOrder.IsRewardTurnOn = Convert.ToBoolean(equipmentOrderPrevious.IsRewardTurnOn);
                equipmentOrder.IsCompanyOrder = false;

                equipmentOrder.CompanyTaxRate = null;
                equipmentOrder.CashTotal = 0;
                // With a non-zero BounceBackOff the credit total is worked out again from the
                // moving lines; otherwise the amount already in ltrCreditTotal is used.
                if (Convert.ToInt16(equipmentOrderPrevious.BounceBackOff) != 0)
                {
                    decimal total = new decimal(0.00);
                    // Adds up ExtPrice over the PaymentMethodID 1 lines only, the same lines
                    // copied below.
                    total = CommonLogic.GetDecimalValue(equipmentOrderDetailList.Where(x => x.PaymentMethodID == 1).Sum(x => x.ExtPrice));
                   
                    decimal percentageOff = new decimal(0.00);
                    if (!string.IsNullOrEmpty(Convert.ToString(equipmentOrderPrevious.PercentageOff)))
                    {
                        percentageOff = CommonLogic.GetDecimalValue(Convert.ToDecimal(equipmentOrderPrevious.PercentageOff));
                    }
                    if (percentageOff > 0 && total > 0)
                    {
                        // Takes off PercentageOff as a percent of the total. For a total of 200
                        // and 10 off, 200 - 10 × 2 = 180.
                        total = CommonLogic.GetDecimalValue((total - percentageOff * (total / Convert.ToDecimal(100))));
                       
                    }
                    decimal pickupLocationTaxRate = Convert.ToDecimal(equipmentOrderPrevious.PickupLocationTaxRate);
                    // Tax is the pickup location's rate as a percent of the discounted total. At 8
                    // percent on 180 the tax is 14.40, and the literal shows 194.40 as currency.
                    decimal taxForCredtiTotal = CommonLogic.GetDecimalValue(total * (pickupLocationTaxRate / Convert.ToDecimal(100)));
                    ltrCreditTotal.Text = CommonLogic.GetDecimalValueInCurrencyFormat(total + taxForCredtiTotal);
                }
                // Parses the literal back with "$" removed, so the new order's credit total
                // matches what the page displays.
                equipmentOrder.CreditTotal = Convert.ToDecimal(ltrCreditTotal.Text.Replace("$", ""));
                equipmentOrder.PercentageOff = Convert.ToInt32(equipmentOrderPrevious.PercentageOff);
                // The new order has no bounce-back setting, so a later split of it would not
                // recalculate the total again.
                equipmentOrder.BounceBackOff = 0;
                equipmentOrder.ReasonOfPercentageOff = equipmentOrderPrevious.ReasonOfPercentageOff;
                equipmentOrder.CreatedBy = Authentication.GetLoggedUserID();
                equipmentOrder.PONumber = equipmentOrderPrevious.PONumber;
                equipmentOrder.DeliveryFee = equipmentOrderPrevious.DeliveryFee;
                equipmentOrder.DeliveryFeeWithTax = equipmentOrderPrevious.DeliveryFeeWithTax;
                equipmentOrder.DeliveryEquipmentOrderDetailID = equipmentOrderPrevious.DeliveryEquipmentOrderDetailID;
                equipmentOrder.IsRefundDeliveryFee = equipmentOrderPrevious.IsRefundDeliveryFee;
                equipmentOrder.IsExcludeDeliveryFee = equipmentOrderPrevious.IsExcludeDeliveryFee;
                List<EquipmentOrderDetail> equipmentOrderDetailListNew = new List<EquipmentOrderDetail>();

                // Copies each PaymentMethodID 1 line field by field into a new detail row. Lines
                // with other payment methods stay only on the original order.
                foreach (EquipmentOrderDetail equipmentOrderDetail in equipmentOrderDetailList)
                {
                    if (isAnyNewCreditCardOrder)
                    {
                        if (equipmentOrderDetail.PaymentMethodID == 1)
                        {

                            EquipmentOrderDetail newequipmentOrderDetail = equipmentOrderDetailEntity.Create();
                            
                            // Left at 0 here; the new order's ID is assigned when the order and
                            // its lines are saved together.
                            newequipmentOrderDetail.EquipmentOrderID = 0;
                            newequipmentOrderDetail.BillingProfileID = equipmentOrderDetail.BillingProfileID;
                            newequipmentOrderDetail.IsBonusBillingProfile = equipmentOrderDetail.IsBonusBillingProfile;
                            newequipmentOrderDetail.DeviceTypeID = equipmentOrderDetail.DeviceTypeID;
                            newequipmentOrderDetail.AccessoryTypeID = equipmentOrderDetail.AccessoryTypeID;
                            newequipmentOrderDetail.StyleName = equipmentOrderDetail.StyleName;
                            // The operator is duplicated under the new customer, so the copied
                            // line does not point to an operator of the old customer.
                            newequipmentOrderDetail.OperatorID = new CustomerEntity().CreateDuplicateOperatorByID(equipmentOrderDetail.OperatorID, Convert.ToInt32(hdfCustomerID.Value));
                            newequipmentOrderDetail.IsSignOnFile = equipmentOrderDetail.IsSignOnFile;
                            newequipmentOrderDetail.ArrivalDate = equipmentOrderDetail.ArrivalDate;
                            newequipmentOrderDetail.DepartureDate = equipmentOrderDetail.DepartureDate;
                            newequipmentOrderDetail.Price = equipmentOrderDetail.Price;
                            newequipmentOrderDetail.RiderRewardPoint = equipmentOrderDetail.RiderRewardPoint;
                            newequipmentOrderDetail.PromotionID = equipmentOrderDetail.PromotionID;
                            newequipmentOrderDetail.PromotionCode = equipmentOrderDetail.PromotionCode;
                            newequipmentOrderDetail.PromotionType = equipmentOrderDetail.PromotionType;
                            newequipmentOrderDetail.PromotionFigure = equipmentOrderDetail.PromotionFigure;
                            newequipmentOrderDetail.ExtPrice = equipmentOrderDetail.ExtPrice;
                            newequipmentOrderDetail.PaymentMethodID = equipmentOrderDetail.PaymentMethodID;
                            newequipmentOrderDetail.Note = equipmentOrderDetail.Note;
                            newequipmentOrderDetail.PickupLocationID = equipmentOrderDetail.PickupLocationID;
                            
                            newequipmentOrderDetail.JoystickID = equipmentOrderDetail.JoystickID;
                            newequipmentOrderDetail.ChairpadID = equipmentOrderDetail.ChairpadID;
                            newequipmentOrderDetail.WheelchairSizeID = equipmentOrderDetail.WheelchairSizeID;
                            newequipmentOrderDetail.HandControllerID = equipmentOrderDetail.HandControllerID;

                            newequipmentOrderDetail.ShipAddress1 = equipmentOrderDetail.ShipAddress1;
                            newequipmentOrderDetail.ShipAddress2 = equipmentOrderDetail.ShipAddress2;
                            newequipmentOrderDetail.ShipCity = equipmentOrderDetail.ShipCity;
                            newequipmentOrderDetail.ShipStateID = equipmentOrderDetail.ShipStateID;
                            newequipmentOrderDetail.ShipZip = equipmentOrderDetail.ShipZip;
                            newequipmentOrderDetail.ShipDeliveryNotes = equipmentOrderDetail.ShipDeliveryNotes;
                            newequipmentOrderDetail.IsShippingAddress = equipmentOrderDetail.IsShippingAddress;
                            newequipmentOrderDetail.ShippingStateName = equipmentOrderDetail.ShippingStateName;
                            equipmentOrderDetailListNew.Add(newequipmentOrderDetail);
                        }
                    }
                }
                // Saves the new order together with the copied lines. Its ID is read from the
                // object right after the save.
                equipmentOrderEntity.SaveOrderWithEquipmnetItem(equipmentOrder, equipmentOrderDetailListNew);
                if (equipmentOrder.ID > 0)
                {
                    equipmentOrderID = equipmentOrder.ID;
                }
                // An order that has lost every line is marked deleted. Otherwise it keeps its
                // other lines and its credit total and credit-billed flag are cleared, since that
                // amount now sits on the new order.
                if (isEquipmentOrderDetailExists)
                {
                    equipmentOrderPrevious.IsDeleted = true;
                }
                else
                {
                    equipmentOrderPrevious.CreditTotal = 0;
                    equipmentOrderPrevious.IsCreditBilled = false;
                }

                // The cash-billed flag is cleared for this save and the order's ID is recorded, so
                // SubmitPayment can set the flag back once the charge succeeds.
                if (equipmentOrderPrevious.IsCashBilled)
                {
                    equipmentOrderPrevious.IsCashBilled = false;
                    billedEquipmentOrderID = equipmentOrderPrevious.ID;
                }
                equipmentOrderPrevious.UpdatedBy = Authentication.GetLoggedUserID();
                // The lines that were copied are marked deleted on the original order, so each
                // moved line exists on only one order.
                foreach (EquipmentOrderDetail equipmentOrderDetail in equipmentOrderDetailList)
                {
                    if (isAnyNewCreditCardOrder)
                    {
                        if (equipmentOrderDetail.PaymentMethodID == 1)
                        {
                            equipmentOrderDetail.IsDeleted = true;
                            equipmentOrderPrevious.UpdatedBy = Authentication.GetLoggedUserID();
                        }
                    }
                }
                // Saves the original order with its full line list, including the lines just
                // marked deleted.
                equipmentOrderEntity.SaveOrderWithEquipmnetItem(equipmentOrderPrevious, equipmentOrderDetailList);
            }
            // SubmitPayment assigns this value to equipmentOrderID, so the charge goes to the new
            // order.
            return equipmentOrderID;
        }

        /// <summary>
        /// Creates a customer from the typed cardholder details and writes the new ID into
        /// hdfCustomerID. SpiltOrder, profile creation and the charge all read that hidden field
        /// afterwards.
        /// </summary>
        public void CreateNewCustomer()
        {

            CustomerEntity customerEntity = new CustomerEntity();
            Customer customer = customerEntity.Create();
            customer.FirstName = txtFirstName.Text.Trim();
            customer.LastName = txtLastName.Text.Trim();
            customer.MiddleName = txtMiddleName.Text.Trim();

            customer.EmailAddress = txtEmailAddress.Text.Trim();
            if (txtPhoneAreaCode.Text.Length > 0 && txtPhone1.Text.Length > 0 && txtPhone2.Text.Length > 0)
            {
                customer.CellNumber = "(" + txtPhoneAreaCode.Text.Trim() + ")" + txtPhone1.Text.Trim() + "-" + txtPhone2.Text.Trim();
            }

            customer.BillAddress1 = txtAddress1.Text.Trim();
            customer.BillAddress2 = txtAddress2.Text.Trim();
            customer.BillCity = txtCity.Text.Trim();
            customer.BillZip = txtZip.Text.Trim();

            // A visible state dropdown stores a US state ID. Otherwise the typed state and country
            // are stored and the state ID is set to null.
            if (dvState.Visible == true)
            {
                customer.BillStateID = Convert.ToInt32(ddlState.SelectedValue);
            }
            else
            {
                customer.OtherBillState = txtOtherState.Text.Trim();
                customer.OtherBillCountry = txtOtherCountry.Text.Trim();
                customer.BillStateID = null;
            }
            customerEntity.Save(customer);
            // The ID is read after Save, so it must be the saved customer's key for SpiltOrder and
            // the charge to use the right customer.
            hdfCustomerID.Value = Convert.ToString(customer.ID);


        }
        #endregion
    }
}
