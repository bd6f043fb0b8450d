/*
 * Collects a payor's card and billing details, registers them with the Authorize.Net gateway, and
 * then stores the outcome locally. Page_Load reads the payor id on every request but fills the
 * state and expiry-year lists only on the first load. Changing the country switches between the
 * state list and the free-text state and country boxes. On submit,
 * CreateCustomerProfileAndPaymentProfile first ensures the payor has a gateway customer profile,
 * then adds a payment profile under it, then saves the card row. An exception at any step stops
 * the chain, and its message is shown in divMsg.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using LANVOLIO.Utility;
using LANVOLIO.DAL;
using LANVOLIO.BAL;
using LANVOLIO.UI.Helper;

namespace LANVOLIO.UI
{
    /// <summary>
    /// Adds a credit card to the payor in the query string (id), as CCPaymentProcess adds a new card:
    /// the payor's gateway customer profile, a payment profile under it, and the AuthorizedPaymentProfile row.
    /// Opened by the payor page's "Add Credit Card", whose card list it refreshes before it closes.
    /// </summary>
    public partial class AddCustomerCreditCard : System.Web.UI.Page
    {
        /// <summary>
        /// Named after the machine rather than the page type, so its entries are grouped by host,
        /// not by page.
        /// </summary>
        public static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(System.Environment.MachineName);
        /// <summary>
        /// Page fields do not survive postbacks, so this is re-read from the query string on every
        /// request; it stays 0 when there is no id.
        /// </summary>
        private long customerID = 0;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Hidden on each request so a message from an earlier failed submit does not linger;
            // the catch in btnSubmit_Click shows it again when needed.
            divMsg.Visible = false;
            // Response.Redirect ends the request here, so site users and drivers never reach the
            // binding or the submit handler.
            if (Authentication.HasLoggedUserAsSiteUser() || Authentication.HasLoggedUserAsDriver())
            {
                Response.Redirect("NoAccess.aspx");
            }
            if (!String.IsNullOrEmpty(CommonLogic.QueryString("id")))
            {
                // A non-numeric id makes Convert.ToInt64 throw here, before any list is bound.
                customerID = Convert.ToInt64(CommonLogic.QueryString("id"));
            }
            // Lists are bound only on the first load; view state keeps their items and selections
            // across postbacks.
            if (!this.Page.IsPostBack)
            {
                BindState();
                BindExpiryYear();
            }
        }

        protected void ddlCountry_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only an item whose text is USA, in any case, shows the state list; any other country
            // shows the free-text state and country boxes. The same dvState.Visible flag later
            // decides which address values are sent and saved.
            bool isUSA = ddlCountry.SelectedItem.Text.ToLower() == "usa";
            dvState.Visible = isUSA;
            dvOtherState.Visible = !isUSA;
            dvOtherCountry.Visible = !isUSA;
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // When any validator fails, nothing is sent to the gateway.
            if (this.Page.IsValid)
            {
                try
                {
                    CreateCustomerProfileAndPaymentProfile();
                    // Runs only after every step has succeeded; an exception skips it, so the
                    // window stays open with the message.
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "closewindow", "closeWindow();", true);
                }
                catch (Exception ex)
                {
                    CommonHelper.ShowMessage(MessageType.Error, ex.Message, divMsg, lblMsg);
                }
            }
        }

        private void BindExpiryYear()
        {
            List<int> listYears = new List<int>();
            // Year Y yields Y through Y+20 inclusive, 21 entries.
            for (int i = DateTime.Now.Year; i <= DateTime.Now.Year + 20; i++)
            {
                listYears.Add(i);
            }
            this.ddlExpiryYear.DataSource = listYears;
            this.ddlExpiryYear.DataBind();
            // The placeholder with value 0 is inserted after DataBind, so binding does not clear
            // it.
            this.ddlExpiryYear.Items.Insert(0, new ListItem("Select Year", "0"));
        }

        private void BindState()
        {
            StateEntity stateEntity = new StateEntity();
            this.ddlState.DataSource = stateEntity.GetAllState();
            this.ddlState.DataTextField = "StateName";
            this.ddlState.DataValueField = "ID";
            this.ddlState.DataBind();
            this.ddlState.Items.Insert(0, new ListItem("Select State", "0"));
        }

        private void CreateCustomerProfileAndPaymentProfile()
        {
            CustomerEntity customerEntity = new CustomerEntity();
            Customer customer = customerEntity.GetCustomerByID(customerID);
            // A missing payor stops the flow before any gateway call; the caller's catch shows
            // this message.
            if (customer == null)
            {
                throw new Exception("Please save the payor before adding a credit card.");
            }
            string profileID = customer.AuthorizedProfileID;
            AuthorizeNetPaymentUtility anUtility = new AuthorizeNetPaymentUtility();
            // A gateway customer profile is created only once per payor. Its id is saved on the
            // customer, so later cards reuse it and go straight to the payment-profile step.
            if (string.IsNullOrEmpty(profileID))
            {
                string customerName = CommonHelper.SetNameInFormate(customer.FirstName, Convert.ToString(customer.MiddleName), customer.LastName).Trim();
                CustomerProfileResponse customerProfileResponse = anUtility.CreateCustomerProfile(customer.ID.ToString(), customer.EmailAddress, customerName);
                // The gateway message is logged on every call, whether or not it succeeded.
                Logger.Error("Customer Profile response Message :: " + customerProfileResponse.ErrorMessage);
                if (!customerProfileResponse.IsSuccessfullyAdded)
                {
                    throw new Exception("Error At Creating Customer Profile in Authorize.Net: " + customerProfileResponse.ErrorMessage);
                }
                customer.AuthorizedProfileID = customerProfileResponse.ProfileID;
                // Saved before the card step is tried, so if that step fails the payor keeps the
                // new profile id and a retry does not create a second profile.
                customerEntity.Save(customer);
                profileID = customerProfileResponse.ProfileID;
            }

            string phone = null;
            // Set only when all three parts are non-empty: 555, 123 and 4567 give (555)123-4567,
            // while any blank part leaves phone null.
            if (txtPhoneAreaCode.Text.Length > 0 && txtPhone1.Text.Length > 0 && txtPhone2.Text.Length > 0)
            {
                phone = "(" + txtPhoneAreaCode.Text.Trim() + ")" + txtPhone1.Text.Trim() + "-" + txtPhone2.Text.Trim();
            }
            AuthorizeNet.Address billingAddress = new AuthorizeNet.Address();
            billingAddress.First = txtFirstName.Text.Trim();
            billingAddress.Last = txtLastName.Text.Trim();
            billingAddress.Phone = phone;
            // Both address lines are joined with a space for the gateway, but they are saved
            // separately in Address1 and Address2 below.
            billingAddress.Street = txtAddress1.Text.Trim() + " " + txtAddress2.Text.Trim();
            billingAddress.City = txtCity.Text.Trim();
            // With the state list shown, the selected state's name and the fixed country USA are
            // sent; otherwise the free-text state and country are sent.
            billingAddress.State = dvState.Visible ? ddlState.SelectedItem.Text : txtOtherState.Text.Trim();
            billingAddress.Country = dvState.Visible ? "USA" : txtOtherCountry.Text.Trim();
            billingAddress.Zip = txtZip.Text.Trim();

            CustomerPaymentProfileResponse customerPaymentProfileResponse = anUtility.CreatePaymentProfileByCustomerProfile(profileID, txtCreditCardNumber.Text.Trim(), Convert.ToInt32(ddlExpiryMonth.SelectedValue), Convert.ToInt32(CommonHelper.GetYearInFormat(ddlExpiryYear.SelectedValue)), txtCSV.Text.Trim(), billingAddress);
            Logger.Error("Customer Payment Profile Response Error message:: " + Convert.ToString(customerPaymentProfileResponse.ErrorMessage));
            // A refused card throws before anything is stored locally, so no
            // AuthorizedPaymentProfile row exists for it.
            if (!customerPaymentProfileResponse.IsSuccessfullyAdded)
            {
                throw new Exception("Error At Creating Customer Payment Profile in Authorize.Net: " + customerPaymentProfileResponse.ErrorMessage);
            }

            AuthorizedPaymentProfileEntity authorizedPaymentProfileEntity = new AuthorizedPaymentProfileEntity();
            AuthorizedPaymentProfile app = authorizedPaymentProfileEntity.Create();
            app.CustomerID = customer.ID;
            app.PaymentProfileID = customerPaymentProfileResponse.PaymentProfileID;
            app.CardTypeID = Convert.ToInt32(ddlCreditCardType.SelectedValue);
            // Only the last four digits returned by the gateway are kept; the card number and CSV
            // from the form are not written to this row.
            app.CardLastFourDigit = customerPaymentProfileResponse.LastFourDigit;
            app.FirstName = txtFirstName.Text.Trim();
            app.MiddleName = txtMiddleName.Text.Trim();
            app.LastName = txtLastName.Text.Trim();
            app.EmailAddress = txtEmailAddress.Text.Trim();
            app.Phone = phone;
            app.Address1 = txtAddress1.Text.Trim();
            app.Address2 = txtAddress2.Text.Trim();
            app.City = txtCity.Text.Trim();
            // StateID or the OtherState/OtherCountry pair is set, never both, by the same
            // visibility flag used for the gateway address.
            if (dvState.Visible)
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
            // Stores the last day of the chosen month: month 2 of a leap year gives the 1st of
            // February, plus one month is the 1st of March, minus one day is the 29th.
            app.CardExpDate = new DateTime(Convert.ToInt32(ddlExpiryYear.SelectedValue), Convert.ToInt32(ddlExpiryMonth.SelectedValue), 1).AddMonths(1).AddDays(-1);
            authorizedPaymentProfileEntity.Save(app);
        }
    }
}
