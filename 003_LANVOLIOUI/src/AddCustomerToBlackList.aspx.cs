/*
 * Blacklists the customer given by the "cid" query value. The page shows the customer's formatted
 * name and requires a reason. Saving writes a CustomerBlackListLog row under the logged-in user,
 * sets the customer's IsBlacklisted flag, saves the customer, and then runs the client-side
 * Confirm() script.
 */
using System;

using LANVOLIO.UI.Helper;
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.Utility;

namespace LANVOLIO.UI
{
    public partial class AddCustomerToBlackList : System.Web.UI.Page
    {
        /// <summary>
        /// Stays 0 when cid is missing.
        /// </summary>
        private long customerID;

        #region Page Load Event
        /// <summary>
        /// Description: Page Load Event load all data based orncustomrid id.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Hidden on every request, so a message appears only on the request that sets it.
            this.divMsg.Visible = false;

            if (!string.IsNullOrEmpty(CommonLogic.QueryString("cid")))
            {
                customerID = Convert.ToInt32(CommonLogic.QueryString("cid"));
            }
            if (!IsPostBack)
            {
                txtReason.Text = string.Empty;
                this.BindCustomer();
            }
        }
        #endregion

        #region Button Event
        protected void btnSaveOperator_Click(object sender, EventArgs e)
        {
            if (Page.IsValid)
            {
                this.SaveCustomerToBlackList();
            }
        }

        /// <summary>
        /// Reloads the same URL, query string included, as a fresh request, which clears the
        /// entered reason.
        /// </summary>
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect(Request.Url.ToString(), false);
        }
        #endregion

        #region BindData

        /// <summary>
        /// Fills the name label and returns the customer, or null when none is found. The save path
        /// reuses this method for its lookup.
        /// </summary>
        private Customer BindCustomer()
        {
            CustomerEntity _objCustomerEntity = new CustomerEntity();
            Customer _objCustomer = _objCustomerEntity.GetCustomerByID(customerID);
            if (_objCustomer != null)
            {
                this.lblCustomerName.Text = CommonHelper.SetNameInFormate(_objCustomer.FirstName, Convert.ToString(_objCustomer.MiddleName), _objCustomer.LastName);
            }
            return _objCustomer;
        }

        #endregion

        #region Save Customer Blacklist
        private void SaveCustomerToBlackList()
        {
            // The reason is checked before any database write, and whitespace alone counts as
            // blank.
            if (String.IsNullOrEmpty(this.txtReason.Text.Trim()))
            {
                CommonHelper.ShowMessage(MessageType.Failure, "Reason for black list is required.", divMsg, lblMsg);
                return;

            }
            try
            {
                CustomerBlackListEntity _objCusBlackListEntity = new CustomerBlackListEntity();
                CustomerBlackListLog _objCustomerBlackList = new CustomerBlackListLog();
                _objCustomerBlackList.CreatedBy = Authentication.GetLoggedUserID();
                _objCustomerBlackList.CustomerID = customerID;
                // The reason is stored untrimmed, even though the blank check above trims it.
                _objCustomerBlackList.BlackListReason = txtReason.Text;
                _objCusBlackListEntity.Save(_objCustomerBlackList);

                // The customer is re-read here, which also refreshes the name label before the
                // flag is set and saved.
                Customer _objCustomer = BindCustomer();
                _objCustomer.IsBlacklisted = true;
                CustomerEntity _objCustomerEntity = new CustomerEntity();
                _objCustomerEntity.Save(_objCustomer);

                // Registers a call to the client function Confirm() to run once the postback
                // response loads.
                System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "script", "Confirm();", true);
            }
            catch (Exception ex)
            {
                // Any exception from the lookup or either save is shown in the message panel
                // instead of propagating.
                CommonHelper.ShowMessage(MessageType.Failure, ex.Message, divMsg, lblMsg);
            }
        }
        #endregion
    }
}
