/*
 * Lets a super admin add or edit a customer pickup location, where a numeric "id" query value
 * selects edit mode. On the first load, edit mode fills the form from the stored record and sets
 * the title to "Edit", and otherwise "Add". On submit, the server validators, including the
 * duplicate-name check, must pass before SaveData creates or updates the record and redirects to
 * the configuration page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
 using LANVOLIO.Utility;
using LANVOLIO.DAL;
using LANVOLIO.BAL;
using LANVOLIO.UI.Helper;

namespace LANVOLIO.UI
{
    public partial class AddCustomerPickupLocation : System.Web.UI.Page
    {
        /// <summary>
        /// Stays 0 when there is no id, which means add mode. Page_Load sets it on every request
        /// before the validator and submit handlers read it.
        /// </summary>
        private int customerPickupLocationID;

        #region Page Load Event
        /// <summary>
        /// Description: Page Load Event load all data based on given id.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Response.Redirect with the default endResponse ends the request, so no further code
            // runs for users who are not super admins.
            if (!Authentication.HasLoggedUserAsSuperAdmin())
            {
                Response.Redirect("NoAccess.aspx");
            }
            if (!string.IsNullOrEmpty(CommonLogic.QueryString("id")))
            {
                // A non-numeric id throws FormatException from Convert.ToInt32.
                customerPickupLocationID = Convert.ToInt32(CommonLogic.QueryString("id"));
            }
            // Binding and titles happen only on the first load, so the user's edits held in the
            // controls survive postbacks.
            if (!Page.IsPostBack)
            {
                String strPageTitle = "{0} Pick-up Location";
                if (customerPickupLocationID > 0)
                {
                    BindData();
                    lblHeader.Text = String.Format(strPageTitle, "Edit");
                    Page.Title = String.Format(strPageTitle, "Edit");
                }
                else
                {
                    lblHeader.Text = String.Format(strPageTitle, "Add");
                    Page.Title = String.Format(strPageTitle, "Add");
                }
            }
        }
        #endregion

        #region Button Event
        /// <summary>
        /// Passing false to Redirect lets the current request finish normally instead of aborting
        /// the thread.
        /// </summary>
        protected void btnBack_Click(object sender, EventArgs e)
        {
            Response.Redirect("ListCustomerPickupLocation.aspx", false);
        }
        #endregion

        #region ServerValidateEvent For CustomValidator 
        /// <summary>
        /// Description: CustomValidator for checking duplicate DeviceTypeName
        /// </summary>
        protected void cusCustom_ServerDeviceTypeNameValidate(object sender, ServerValidateEventArgs e)
        {
            DeviceTypeEntity _objDeviceTypeEntity = new DeviceTypeEntity();
            if (_objDeviceTypeEntity.IsDuplicateDeviceTypeName(e.Value, customerPickupLocationID))
            {
                e.IsValid = false;
            }
            else
            {
                e.IsValid = true;
            }
        }

        /// <summary>
        /// Description: CustomValidator for checking duplicate PickupLocationName
        /// </summary>
        protected void cusCustom_PickupLocationNameValidate(object sender, ServerValidateEventArgs e)
        {
            // Passes the entered name together with the current id, which is 0 for a new location.
            CustomerPickupLocationEntity _objCustomerPickupLocation = new CustomerPickupLocationEntity();
            if (_objCustomerPickupLocation.IsDuplicateCustomerLocationName(e.Value, customerPickupLocationID))
            {
                e.IsValid = false;
            }
            else
            {
                e.IsValid = true;
            }
        }
        #endregion

        #region Btn Submit Click
        /// <summary>
        /// Page.IsValid reflects every server validator, including the duplicate-name checks, so
        /// nothing is saved while any check fails.
        /// </summary>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            if (Page.IsValid)
            {
                SaveData();
            }
        }
        #endregion

        #region BindData
        /// <summary>
        /// If no record is found, the fields stay empty. The shipping box is only ever set to
        /// checked here, because an unchecked box is its initial state.
        /// </summary>
        private void BindData()
        {
            CustomerPickupLocationEntity _objPickupLocationEntity = new CustomerPickupLocationEntity();
            CustomerPickupLocation _objCustomerPickupLocation = _objPickupLocationEntity.GetCustomerPickupLocationByID(customerPickupLocationID);
            if (_objCustomerPickupLocation != null)
            {
                this.txtPickupLocationName.Text = _objCustomerPickupLocation.CustomerPickupLocationName;
                this.txtDescription.Text = _objCustomerPickupLocation.Description;
                if (_objCustomerPickupLocation.IsShippingAddress == true)
                {
                    chkShippingAddress.Checked = true;
                }
            }
        }
        #endregion
        #region SaveData
        private void SaveData()
        {
            CustomerPickupLocationEntity _objCustomerPickupLocationEntity = new CustomerPickupLocationEntity();

            CustomerPickupLocation _objCustomerPickupLocation = null;
            // Edit mode loads the existing record and stamps UpdatedBy. Add mode creates a new
            // entity and stamps CreatedBy.
            if (customerPickupLocationID > 0)
            {
                _objCustomerPickupLocation = _objCustomerPickupLocationEntity.GetCustomerPickupLocationByID(customerPickupLocationID);
                _objCustomerPickupLocation.UpdatedBy = Authentication.GetLoggedUserID();
            }
            else
            {
                _objCustomerPickupLocation = _objCustomerPickupLocationEntity.Create();
                _objCustomerPickupLocation.CreatedBy = Authentication.GetLoggedUserID();
            }
            _objCustomerPickupLocation.CustomerPickupLocationName = txtPickupLocationName.Text.Trim();
            // A blank description is stored as an empty string rather than null.
            _objCustomerPickupLocation.Description = string.IsNullOrEmpty(this.txtDescription.Text) ? string.Empty : txtDescription.Text.Trim();
            if (chkShippingAddress.Checked == true)
            {
                _objCustomerPickupLocation.IsShippingAddress = true;
            }
            else
            {
                _objCustomerPickupLocation.IsShippingAddress = false;
            }
            _objCustomerPickupLocationEntity.Save(_objCustomerPickupLocation);
            // Passes status=s to the configuration page and does not abort the current request.
            Response.Redirect("CustomerPickupLocationConfigure.aspx?status=s", false);
        }
        #endregion
    }
}
