/*
 * Lets a super admin choose which device types are mapped to one pickup location at one
 * destination location. The DestinationLocationID and CustomerPickupLocationID query values drive
 * the first-load repeater binding and the header. They are also copied into hidden fields, which
 * SaveData reads on postback. SaveData gathers the checked device type IDs into a comma list and
 * saves it through SetPickupLocationConfiguration.
 */
using LANVOLIO.BAL; using LANVOLIO.BAL.ServiceClass; using LANVOLIO.DAL; using LANVOLIO.UI.Helper; using LANVOLIO.Utility; using System;
using System.Collections.Generic; using System.Data; using System.Web; using System.Web.UI;
using System.Web.UI.WebControls;

namespace LANVOLIO.UI
{
    public partial class CustomerPickupInstructionDeviceConfiguration : System.Web.UI.Page
    {
        #region Page Events
        protected void Page_Load(object sender, EventArgs e)
        {
            // Non-super-admins are sent to NoAccess.aspx; this Redirect overload ends the
            // response.
            if (!Authentication.HasLoggedUserAsSuperAdmin())
            {
                Response.Redirect("NoAccess.aspx");
            }
            divMsg.Visible = false;
            if (!Page.IsPostBack)
            {
                // `status=s`, in any letter case, shows the saved message on first load.
                if (!string.IsNullOrEmpty(CommonLogic.QueryString("status")) && CommonLogic.QueryString("status").Equals("s", StringComparison.CurrentCultureIgnoreCase))
                {
                    CommonHelper.ShowMessage(MessageType.Success, "Record saved successfully.", divMsg, lblMsg);
                }
                BindDeviceListPickupInstruction(Convert.ToInt32(CommonLogic.QueryString("DestinationLocationID")), Convert.ToInt32(CommonLogic.QueryString("CustomerPickupLocationID")));
                // These hidden fields carry the two IDs that SaveData converts and sends when the
                // user saves.
                hdnDestinationID.Value = CommonLogic.QueryString("DestinationLocationID");
                hdnPickupLocationID.Value = CommonLogic.QueryString("CustomerPickupLocationID");
                LocationEntity locationEntity = new LocationEntity();
                CustomerPickupLocationEntity customerPickupLocationEntity = new CustomerPickupLocationEntity();
                // Example result: Devices For "Airport's Curbside", where the location name and
                // the pickup location name are joined by "'s".
                lblHeader.Text = string.Format("Devices For \"{0}\"", locationEntity.GetByLocationID(Convert.ToInt32(hdnDestinationID.Value)).LocationName + "'s " + customerPickupLocationEntity.GetCustomerPickupLocationByID(Convert.ToInt32(hdnPickupLocationID.Value)).CustomerPickupLocationName);
            }
        }

        private void BindDeviceListPickupInstruction(int DestinationLocationID, int CustomerPickupLocationID)
        {
            List<GetDevicePickupLocationConfigurationData> getDevicePickupLocationConfigurationData = new PickupLocationConfigurationEntity().GetDestinationPickupConfigurationData(DestinationLocationID, CustomerPickupLocationID);
            tblNoDataFound.Visible = false;
            // A null or empty result shows the no-data table and binds null so the repeater
            // renders no rows.
            if (getDevicePickupLocationConfigurationData != null && getDevicePickupLocationConfigurationData.Count > 0)
            {
                rptDeviceType.DataSource = getDevicePickupLocationConfigurationData;
                rptDeviceType.DataBind();
            }
            else
            {
                tblNoDataFound.Visible = true;
                rptDeviceType.DataSource = null;
                rptDeviceType.DataBind();
            }
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            Response.Redirect("CustomerPickupLocationConfigure.aspx", false);
        }

        public static List<DeviceTypeDetail> GetDeviceTypeData(string sortField, string sortDirection, int pageSize, int startRowIndex)
        {
            // Row offset to page index: startRowIndex 30 with pageSize 10 gives 3; a pageSize of 0
            // throws.
            int index = startRowIndex / pageSize;
            return new DeviceTypeEntity().GetAllDeviceTypeDetail(sortField, sortDirection, pageSize, index);
        }

        protected void rptDeviceType_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
        }

        #endregion

        #region Events
        protected void btnSave_Click(object sender, EventArgs e)
        {
            SaveData();
        }
        protected void btnCancel_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region Private Methods
        private void SaveData()
        {
            string DeviceTypeIDWithComma = string.Empty;
            // Checked rows with device type IDs 4 and 9 give "4,9"; with nothing checked, an empty
            // string is sent.
            foreach (RepeaterItem item in rptDeviceType.Items)
            {
                CheckBox IsMapped = item.FindControl("cbIsMapped") as CheckBox;

                if (IsMapped.Checked)
                {
                    string DeviceTypeID = (item.FindControl("hdnDeviceTypeID") as HiddenField).Value;
                    DeviceTypeIDWithComma = string.IsNullOrEmpty(DeviceTypeIDWithComma) ? DeviceTypeID : DeviceTypeIDWithComma + "," + DeviceTypeID;
                }

            }

            new PickupLocationConfigurationEntity().SetPickupLocationConfiguration(Convert.ToInt32(hdnDestinationID.Value), Convert.ToInt32(hdnPickupLocationID.Value), DeviceTypeIDWithComma);
            CommonHelper.ShowMessage(MessageType.Success, "Your changes have been saved.", divMsg, lblMsg);
        }
        #endregion
    }
}
