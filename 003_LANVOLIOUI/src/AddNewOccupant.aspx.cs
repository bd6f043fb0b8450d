/*
 * Creates one occupant for the operator whose ID arrives in the "opid" query value. On first load
 * it fills the device type, device style and accessory type dropdowns, and changing the device
 * type rebinds the other two for that type. Saving reads the form into an Occupant, checks the
 * weight, saves it through OccupantEntity and passes the new ID to the client-side closeWindow
 * function. Errors are shown in divMsg. OperatorID is parsed again on every request because page
 * fields do not survive a postback.
 */
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.UI.Helper;
using LANVOLIO.Utility;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace LANVOLIO.UI
{
    public partial class AddNewOccupant : System.Web.UI.Page
    {
        #region "Private Variable Declaration"

        /// <summary>
        /// Stays 0 when "opid" is missing or empty, and SaveOccupant then stores 0 as the
        /// occupant's operator.
        /// </summary>
        private long OperatorID;

        #endregion "Private Variable Declaration"

        #region "Event Declaration"

        protected void Page_Load(object sender, EventArgs e)
        {
            // Hidden at the start of every request, so a message only shows on the postback that
            // produced it.
            divMsg.Visible = false;
            if (!string.IsNullOrEmpty(CommonLogic.QueryString("opid")))
            {
                // Convert.ToInt64 throws FormatException when the value is not numeric.
                OperatorID = Convert.ToInt64(CommonLogic.QueryString("opid").ToString());
            }
            // Bound only on the first load; on postbacks the posted selections are kept rather
            // than reset to the placeholders.
            if (!IsPostBack)
            {
                BindDeviceType();
                BindDeviceStyle(ddlOccupantDeviceStyle, 0);
                // Must run after BindDeviceType, because it reads
                // ddlOccupantDeviceType.SelectedValue, which is the "0" placeholder right after
                // that bind.
                BindAccessoryType(ddlOccupantAccessoryType);
            }
        }

        protected void ddlOccupantDeviceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selecting the placeholder passes 0, and any earlier style or accessory selection is
            // lost on rebind.
            this.BindDeviceStyle(this.ddlOccupantDeviceStyle, Convert.ToInt32(ddlOccupantDeviceType.SelectedValue));
            this.BindAccessoryType(ddlOccupantAccessoryType);
        }
        protected void btnSaveOccupant_Click(object sender, EventArgs e)
        {
            // Only saves when every server-side validator on the page passes.
            if (Page.IsValid)
            {
                SaveOccupant();
            }
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            // Reloads the same URL with its query string, which gives a fresh first load with
            // empty fields; false lets the response finish instead of aborting the thread.
            Response.Redirect(Request.Url.ToString(), false);
        }

        #endregion "Event Declaration"

        #region "Methods Declaration"

        /// <summary>
        /// Both role flags and the logged user ID go to the BAL, so the list reflects what the
        /// current user may access.
        /// </summary>
        private void BindDeviceType()
        {
            bool isSuperAdminLogin = false;
            if (Authentication.HasLoggedUserAsSuperAdmin())
            {
                isSuperAdminLogin = true;
            }
            bool isDriverLogin = false;
            if (Authentication.HasLoggedUserAsDriver())
            {
                isDriverLogin = true;
            }
            ddlOccupantDeviceType.Items.Clear();
            List<LANVOLIO.DAL.OperatorAccessibleDeviceList> deviceTypeList = new LANVOLIO.BAL.DeviceTypeEntity().OperatorAccessibleDeviceList(isDriverLogin, isSuperAdminLogin, Authentication.GetLoggedUserID());
            if (deviceTypeList != null && deviceTypeList.Count > 0)
            {
                ddlOccupantDeviceType.DataSource = deviceTypeList;
                ddlOccupantDeviceType.DataTextField = "DeviceTypeName";
                ddlOccupantDeviceType.DataValueField = "ID";
                ddlOccupantDeviceType.DataBind();
            }
            // Inserted after DataBind so the bind does not wipe it, and it is present even when
            // the list is null or empty; SaveOccupant turns its "0" into a null DeviceTypeID.
            ddlOccupantDeviceType.Items.Insert(0, new ListItem("Select Device Type", "0"));
        }

        private void BindDeviceStyle(DropDownList deviceStyleDropdown, int deviceTypeID)
        {
            deviceStyleDropdown.Items.Clear();
            // The styles are plain strings, so each item's text and value are the same style name.
            List<string> deviceStyleList = new LANVOLIO.BAL.InventoryEntity().GetAllDeviceStyleByDeviceTypeID(deviceTypeID);
            if (deviceStyleList != null && deviceStyleList.Count > 0)
            {
                deviceStyleDropdown.DataSource = deviceStyleList;
                deviceStyleDropdown.DataBind();
            }
            deviceStyleDropdown.Items.Insert(0, new ListItem("Select Device Style", "0"));
        }

        private void BindAccessoryType(DropDownList accessoryTypeDropdown)
        {
            Authentication.HasLoggedUserAsSuperAdmin();
            Authentication.HasLoggedUserAsDriver();
            // Accessory types are looked up by the device type that is currently selected, which
            // is 0 while the placeholder is chosen.
            List<LANVOLIO.DAL.OperatorAccessibleAccessoryTypeList> accessoryTypeList = new LANVOLIO.BAL.AccessoryTypeEntity().OperatorAccessibleAccessoryTypeList(Convert.ToInt32(this.ddlOccupantDeviceType.SelectedValue));
            accessoryTypeDropdown.Items.Clear();
            if (accessoryTypeList != null && accessoryTypeList.Count > 0)
            {
                accessoryTypeDropdown.DataSource = accessoryTypeList;
                accessoryTypeDropdown.DataTextField = "AccessoryTypeName";
                accessoryTypeDropdown.DataValueField = "ID";
                accessoryTypeDropdown.DataBind();
            }
            accessoryTypeDropdown.Items.Insert(0, new ListItem("Select Accessory Type", "0"));
        }

        private void ClearData()
        {
            ddlOccupantDeviceType.SelectedValue = "0";
            BindDeviceStyle(ddlOccupantDeviceStyle, 0);
        }

        private void SaveOccupant()
        {
            LANVOLIO.DAL.Occupant objOccupant = new LANVOLIO.BAL.OccupantEntity().Create();
            objOccupant.FirstName = txtOccupantFirstName.Text.Trim();
            objOccupant.LastName = txtOccupantLastName.Text.Trim();
            objOccupant.MiddleName = txtOccupantMiddleName.Text.Trim();
            objOccupant.IsDefault = false;
            objOccupant.OperatorID = OperatorID;
            objOccupant.HeightFeet = Convert.ToInt32(this.ddlOccupantHeightft.SelectedValue);
            objOccupant.HeightInch = Convert.ToInt32(this.ddlOccupantHeightin.SelectedValue);
            int weight = 0;
            // An empty box keeps weight 0, and non-integer text stops the save before anything is
            // stored. For example "150" gives 150, "" gives 0, and "150.5" shows the error.
            if (txtOccupantWeight.Text.Trim() != string.Empty && !int.TryParse(txtOccupantWeight.Text.Trim(), out weight))
            {
                CommonHelper.ShowMessage(MessageType.Error, "Please enter a valid whole number for weight.", divMsg, lblMsg);
                return;
            }
            objOccupant.Weigth = weight;
            // The placeholders map to null, null and an empty string. Style is tested by index
            // because its values are style names, not IDs.
            objOccupant.DeviceTypeID = this.ddlOccupantDeviceType.SelectedValue == "0" ? (int?)null : Convert.ToInt32(this.ddlOccupantDeviceType.SelectedValue);
            objOccupant.DeviceStyle = ddlOccupantDeviceStyle.SelectedIndex == 0 ? null : ddlOccupantDeviceStyle.SelectedValue;
            objOccupant.AccessoryTypeID = ddlOccupantAccessoryType.SelectedValue == "0" ? string.Empty : ddlOccupantAccessoryType.SelectedValue;
            objOccupant.Notes = txtOccupantNote.Text;
            try
            {
                long occupantID = new LANVOLIO.BAL.OccupantEntity().Save(objOccupant);
                // The new ID is passed to closeWindow as a quoted string.
                ScriptManager.RegisterStartupScript(this, this.GetType(), "closewindow", "closeWindow('" + Convert.ToString(occupantID) + "');", true);
            }
            catch (Exception ex)
            {
                // The exception message is shown to the user as part of the error text.
                CommonHelper.ShowMessage(MessageType.Error, "Error at save record : " + ex.Message, divMsg, lblMsg);
            }
        }

        #endregion "Methods Declaration"
    }
}
