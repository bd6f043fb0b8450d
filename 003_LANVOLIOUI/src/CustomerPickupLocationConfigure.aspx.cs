/*
 * Super-admin page that sets, for a chosen parent location and customer pickup location,
 * per-destination MMS and portal display flags. Both drop-downs are filled on first load, each
 * with a leading placeholder whose value is "0". Choosing a parent location, or clicking See
 * Configuration, loads the configuration rows into the repeater, while changing the pickup
 * location clears them. SaveData turns the repeater's checkboxes into a delimited string and
 * passes it to SetDestinationPickupConfiguration together with both selections, the super-admin
 * flag and the logged-in user ID.
 */
using LANVOLIO.BAL; using LANVOLIO.DAL; using LANVOLIO.UI.Helper; using LANVOLIO.Utility; using System; using System.Collections.Generic;
using System.Data; using System.Linq; using System.Web; using System.Web.UI; using System.Web.UI.WebControls;

namespace LANVOLIO.UI
{
    public partial class CustomerPickupLocationConfigure : System.Web.UI.Page
    {
        #region Page Events
        protected void Page_Load(object sender, EventArgs e)
        {
            // Non-super-admins are redirected to NoAccess.aspx, which ends the response.
            if (!Authentication.HasLoggedUserAsSuperAdmin())
            {
                Response.Redirect("NoAccess.aspx");
            }
            divMsg.Visible = false;
            if (!Page.IsPostBack)
            {
                if (!string.IsNullOrEmpty(CommonLogic.QueryString("status")) && CommonLogic.QueryString("status").Equals("s", StringComparison.CurrentCultureIgnoreCase))
                {
                    CommonHelper.ShowMessage(MessageType.Success, "Record saved successfully.", divMsg, lblMsg);
                }
                // Binding happens only on first load; on postbacks the drop-downs keep their items
                // and selections from view state.
                BindCustomerPickupLocation();
                BindParentLocation();
            }
        }

        protected void btnSeeConfiguration_Click(object sender, EventArgs e)
        {
            // Placeholder selections are sent as 0; the super-admin flag and the user ID are
            // passed along with both selected IDs.
            List<DestinationPickupConfigurationData> getDestinationPickupConfigurationData = new CustomerPickupLocationEntity().GetDestinationPickupConfigurationData(Convert.ToInt32(ddlParentLocation.SelectedValue), Convert.ToInt32(ddlCustomerPickupLocation.SelectedValue), Authentication.HasLoggedUserAsSuperAdmin(), Authentication.GetLoggedUserID());
            tblNoDataFound.Visible = false;
            if (getDestinationPickupConfigurationData != null && getDestinationPickupConfigurationData.Count > 0)
            {
                // hdnPickupLocationID is updated only when rows come back; an empty result leaves
                // its previous value.
                hdnPickupLocationID.Value = ddlCustomerPickupLocation.SelectedValue;

                rptLocationConfiguration.DataSource = getDestinationPickupConfigurationData;
                rptLocationConfiguration.DataBind();
            }
            else
            {
                tblNoDataFound.Visible = true;
                rptLocationConfiguration.DataSource = null;
                rptLocationConfiguration.DataBind();
            }
        }

        protected void rptLocationConfiguration_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            if (e.CommandName == "Delete")
            {
                int customerPickupID = Convert.ToInt32(e.CommandArgument);
                BindParentLocation();
            }
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            Response.Redirect("AddCustomerPickupLocation.aspx", false);
        }
        #endregion

        #region Events

        protected void btnSave_Click(object sender, EventArgs e)
        {
            SaveData();
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            ClearData();
        }

        protected void ddlCustomerPickupLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rows shown belong to the previous pickup location, so they are cleared until the
            // configuration is loaded again.
            rptLocationConfiguration.DataSource = null;
            rptLocationConfiguration.DataBind();

            tblNoDataFound.Visible = false;
        }

        protected void ddlParentLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            List<DestinationPickupConfigurationData> getDestinationPickupConfigurationData = new CustomerPickupLocationEntity().GetDestinationPickupConfigurationData(Convert.ToInt32(ddlParentLocation.SelectedValue), Convert.ToInt32(ddlCustomerPickupLocation.SelectedValue), Authentication.HasLoggedUserAsSuperAdmin(), Authentication.GetLoggedUserID());
            tblNoDataFound.Visible = false;
            if (getDestinationPickupConfigurationData != null && getDestinationPickupConfigurationData.Count > 0)
            {
                hdnPickupLocationID.Value = ddlCustomerPickupLocation.SelectedValue;

                rptLocationConfiguration.DataSource = getDestinationPickupConfigurationData;
                rptLocationConfiguration.DataBind();
            }
            else
            {
                tblNoDataFound.Visible = true;
                rptLocationConfiguration.DataSource = null;
                rptLocationConfiguration.DataBind();
            }
            // Whichever branch ran, this handler finishes with the no-data table hidden.
            tblNoDataFound.Visible = false;
        }
        #endregion

        #region Private Methods
        private void BindCustomerPickupLocation()
        {
            List<CustomerPickupLocation> customerPickupLocationDetail = new CustomerPickupLocationEntity().GetAllCustomerPickupLocation();
            if (customerPickupLocationDetail != null && customerPickupLocationDetail.Count > 0)
            {
                ddlCustomerPickupLocation.DataSource = customerPickupLocationDetail;
                ddlCustomerPickupLocation.DataTextField = "CustomerPickupLocationName";
                ddlCustomerPickupLocation.DataValueField = "ID";
                ddlCustomerPickupLocation.DataBind();
            }
            // The placeholder is inserted at index 0 even when no pickup locations come back, so
            // the list always has at least that item.
            ddlCustomerPickupLocation.Items.Insert(0, new ListItem("Select Pick-up Location", "0"));
            // Anything stored in ViewState must be serializable and is sent back and forth inside
            // the page's view state on each round trip.
            ViewState["AllRentalLocationList"] = new LocationEntity().GetAllRentalLocation();
        }

        private void BindParentLocation()
        {
            List<Location> parentLocation = new LocationEntity().GetAllParentLocation();
            if (parentLocation != null && parentLocation.Count > 0)
            {
                ddlParentLocation.DataSource = parentLocation;
                ddlParentLocation.DataTextField = "LocationName";
                ddlParentLocation.DataValueField = "ID";
                ddlParentLocation.DataBind();
            }
            ddlParentLocation.Items.Insert(0, new ListItem("Select Parent Location", "0"));
        }

        private void SaveData()
        {
            string PickupLocationIDwithIsMMsIsPortalSeperator = string.Empty;
            foreach (RepeaterItem item in rptLocationConfiguration.Items)
            {
                CheckBox IsMMSDisplay = item.FindControl("cbIsMMSDisplay") as CheckBox;
                CheckBox IsPortalDisplay = item.FindControl("cbIsPortalDisplay") as CheckBox;
                string destinationLocationID = (item.FindControl("hdnLocationID") as HiddenField).Value;

                if (IsMMSDisplay.Checked || IsPortalDisplay.Checked)
                {
                    // Each row with at least one box checked adds "locationID:mms:portal": row 5
                    // with MMS only and row 8 with both give "5:1:0,8:1:1". Rows with neither box
                    // checked are left out.
                    PickupLocationIDwithIsMMsIsPortalSeperator = string.IsNullOrEmpty(PickupLocationIDwithIsMMsIsPortalSeperator) ? destinationLocationID + ":" + (IsMMSDisplay.Checked ? "1" : "0") + ":" + (IsPortalDisplay.Checked ? "1" : "0") :
                        PickupLocationIDwithIsMMsIsPortalSeperator + "," + destinationLocationID + ":" + (IsMMSDisplay.Checked ? "1" : "0") + ":" + (IsPortalDisplay.Checked ? "1" : "0");
                }
            }
            new CustomerPickupLocationEntity().SetDestinationPickupConfiguration(Convert.ToInt32(ddlParentLocation.SelectedValue), Convert.ToInt32(ddlCustomerPickupLocation.SelectedValue), PickupLocationIDwithIsMMsIsPortalSeperator, Authentication.HasLoggedUserAsSuperAdmin(), Authentication.GetLoggedUserID());
            CommonHelper.ShowMessage(MessageType.Success, "Your changes have been saved.", divMsg, lblMsg);
        }

        private void ClearData()
        {
            // Resets both drop-downs to their "0" placeholders and empties the repeater.
            ddlParentLocation.SelectedIndex = 0;
            ddlCustomerPickupLocation.SelectedIndex = 0;
            rptLocationConfiguration.DataSource = null;
            rptLocationConfiguration.DataBind();
            tblNoDataFound.Visible = false;
        }
        #endregion
    }
}
