/*
 * Looks up rate rows for a chosen device type and location. On first load both dropdowns are
 * filled, each with a "0" placeholder at the top. The Search button passes both selected IDs to
 * the billing profile lookup and binds the result to the ListView, binding null when nothing comes
 * back so the list is emptied.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using LANVOLIO.BAL;
using LANVOLIO.Utility;
using LANVOLIO.DAL;
using System.Collections.Generic;

namespace LANVOLIO.UI
{
    public partial class RateInformation : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

            if (!this.Page.IsPostBack)
            {
                BindDeviceType();
                BindLocation();
            }
        }

        protected void lvBilling_PreRender(object sender, EventArgs e)
        {

        }

        private void BindDeviceType()
        {
            DeviceTypeEntity deviceTypeEntity = new DeviceTypeEntity();
            // Items are cleared first, and the placeholder is inserted after DataBind, because
            // binding replaces the item list and would drop an earlier insert. An empty or null
            // list still leaves the placeholder.
            ddlDeviceType.Items.Clear();
            List<DeviceType> deviceTypeList = deviceTypeEntity.GetAllDeviceType();
            if (deviceTypeList != null && deviceTypeList.Count > 0)
            {
                ddlDeviceType.DataSource = deviceTypeList;
                ddlDeviceType.DataTextField = "DeviceTypeName";
                ddlDeviceType.DataValueField = "ID";
                ddlDeviceType.DataBind();
            }
            ddlDeviceType.Items.Insert(0, new ListItem("Select Device Type", "0"));
        }

        private void BindLocation()
        {
            LocationEntity locationEntity = new LocationEntity();
            ddlLocation.Items.Clear();
            // This lists every location, not only the ones the user can access.
            List<Location> locationList = locationEntity.GetAllLocation();
            if (locationList != null && locationList.Count > 0)
            {
                ddlLocation.DataSource = locationList;
                ddlLocation.DataTextField = "LocationName";
                ddlLocation.DataValueField = "ID";
                ddlLocation.DataBind();
            }
            ddlLocation.Items.Insert(0, new ListItem("Select Location", "0"));
        }

        private void BindRateInformation(int deviceTypeID, int locationID)
        {
            BillingProfileEntity billingProfileEntity = new BillingProfileEntity();
            List<GetRateInformationByDeviceTypeandLocationID> lstRateInformation = billingProfileEntity.GetRateInformationByDeviceTypeAndLocation(deviceTypeID, locationID);
            if (lstRateInformation != null && lstRateInformation.Count > 0)
            {
                lvBilling.DataSource = lstRateInformation;
                lvBilling.DataBind();
            }
            else
            {
                // Binding null clears any rows left from an earlier search.
                lvBilling.DataSource = null;
                lvBilling.DataBind();
            }
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            // A placeholder selection converts to 0 and is passed on as 0.
            BindRateInformation(Convert.ToInt32(ddlDeviceType.SelectedValue), Convert.ToInt32(ddlLocation.SelectedValue));
        }
    }
}
