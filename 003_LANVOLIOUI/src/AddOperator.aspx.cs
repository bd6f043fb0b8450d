/*
 * Collects a new operator's personal, contact, device and signature details and saves them under
 * the customer given by the "cid" query value. On first load it fills the device type, device
 * style and accessory type lists, and changing the device type refills the other two, since both
 * depend on the selected type. Saving builds an operator record from the controls and marks it
 * default only when the customer has no default operator yet. On success it runs the client
 * function closeWindow with the new ID; an exception from the save is shown in the message panel.
 */
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.UI.Helper;
using LANVOLIO.Utility;
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace LANVOLIO.UI
{
    public partial class AddOperator : System.Web.UI.Page
    {
        /// <summary>
        /// Customer the new operator is saved under. It stays 0 when "cid" is absent, and it is
        /// re-read from the query string on every request because page fields are not kept across
        /// postbacks.
        /// </summary>
        long customerID = 0;

        /// <summary>
        /// On first load the lists are bound in order: device types first, because
        /// BindAccessoryType reads ddlOperatorDeviceType.SelectedValue, which is then the "0"
        /// placeholder. On postbacks the lists come back from view state, so they are not rebound
        /// and the user's selections survive.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Hidden on every request so an earlier error does not linger; SaveOperator shows it
            // again only when a save fails.
            divMsg.Visible = false;

            if (!string.IsNullOrEmpty(CommonLogic.QueryString("cid")))
            {
                // Convert.ToInt64 throws on a non-numeric "cid" value.
                customerID = Convert.ToInt64(CommonLogic.QueryString("cid"));
            }
            // Initial Load
            if (!this.IsPostBack)
            {
                //Device Type
                BindDeviceType();

                //Device Style
                BindDeviceStyle(ddlOperatorDeviceStyle, 0);

                //Device Accessory
                BindAccessoryType(ddlOperatorAccessoryType);
            }
        }

        /// <summary>
        /// PreRender runs after the event handlers on every request, postbacks included, so the
        /// readonly attribute is present on each rendered response and the browser won't accept
        /// typing in the signed-date box.
        /// </summary>
        protected void Page_PreRender(object sender, EventArgs e)
        {
            txtSignedDate.Attributes.Add("readonly", "readonly");
        }

        /// <summary>
        /// Choosing the placeholder passes 0 as the type ID. The accessory list is rebound too,
        /// because BindAccessoryType filters by the device type that is now selected.
        /// </summary>
        protected void ddlOperatorDeviceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Device Style
            BindDeviceStyle(ddlOperatorDeviceStyle, Convert.ToInt32(ddlOperatorDeviceType.SelectedValue));

            //Device Accessory
            BindAccessoryType(ddlOperatorAccessoryType);
        }

        //On Save Button Clicked
        protected void btnSaveOperator_Click(object sender, EventArgs e)
        {
            // Page.IsValid is false if any server-side validator failed, and nothing is saved
            // then.
            if (Page.IsValid)
            {
                SaveOperator();
            }
        }

        //On Cancel Button Clicked
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            // Redirecting to the same URL keeps the query string, and so cid, while discarding
            // entered values through a fresh GET. Passing false lets the request finish instead of
            // aborting the thread.
            Response.Redirect(Request.Url.ToString(), false);
        }

        /// <summary>
        /// The device list depends on the logged user: a super-admin flag, a driver flag and the
        /// user ID are passed to OperatorAccessibleDeviceList. The list is cleared first so items
        /// don't pile up. The "0" placeholder is inserted after DataBind, so it survives binding
        /// and is present even when no types come back.
        /// </summary>
        private void BindDeviceType()
        {
            bool hasLoggedUserAsSuperAdmin = false;
            if (Authentication.HasLoggedUserAsSuperAdmin())
            {
                hasLoggedUserAsSuperAdmin = true;
            }
            bool hasDriverDeviceType = false;

            if (Authentication.HasLoggedUserAsDriver())
            {
                hasDriverDeviceType = true;
            }

            ddlOperatorDeviceType.Items.Clear();
            var devicetype = new DeviceTypeEntity().OperatorAccessibleDeviceList(hasDriverDeviceType, hasLoggedUserAsSuperAdmin, Authentication.GetLoggedUserID());

            if (devicetype != null && devicetype.Count > 0)
            {
                ddlOperatorDeviceType.DataSource = devicetype;
                ddlOperatorDeviceType.DataTextField = "DeviceTypeName";
                ddlOperatorDeviceType.DataValueField = "ID";
                ddlOperatorDeviceType.DataBind();
            }

            ddlOperatorDeviceType.Items.Insert(0, new ListItem("Select Device Type", "0"));
        }

        /// <summary>
        /// No DataTextField or DataValueField is set, so each item's text and value come from the
        /// bound item's ToString. A type ID of 0 is passed on first load, before any type is
        /// chosen.
        /// </summary>
        private void BindDeviceStyle(DropDownList deviceStyleDropdown, int deviceTypeID)
        {
            deviceStyleDropdown.Items.Clear();
            var devicestyle = new InventoryEntity().GetAllDeviceStyleByDeviceTypeID(deviceTypeID);

            if (devicestyle != null && devicestyle.Count > 0)
            {
                deviceStyleDropdown.DataSource = devicestyle;
                deviceStyleDropdown.DataBind();
            }

            // SaveOperator tests this placeholder by index 0, not by its "0" value.
            deviceStyleDropdown.Items.Insert(0, new ListItem("Select Device Style", "0"));
        }

        private void BindAccessoryType(DropDownList accessoryTypeDropdown)
        {
            bool hasLoggedUserAsSuperAdmin = false;
            if (Authentication.HasLoggedUserAsSuperAdmin())
            {
                hasLoggedUserAsSuperAdmin = true;
            }
            bool hasDriverDeviceType = false;

            if (Authentication.HasLoggedUserAsDriver())
            {
                hasDriverDeviceType = true;
            }

            // Accessory types are filtered by the device type currently selected in
            // ddlOperatorDeviceType, so that list must already be bound and selected. A "0"
            // selection is passed as 0.
            var accessorytype = new AccessoryTypeEntity().OperatorAccessibleAccessoryTypeList(Convert.ToInt32(ddlOperatorDeviceType.SelectedValue));
            accessoryTypeDropdown.Items.Clear();
            if (accessorytype != null && accessorytype.Count > 0)
            {
                accessoryTypeDropdown.DataSource = accessorytype;
                accessoryTypeDropdown.DataTextField = "AccessoryTypeName";
                accessoryTypeDropdown.DataValueField = "ID";
                accessoryTypeDropdown.DataBind();
            }

            accessoryTypeDropdown.Items.Insert(0, new ListItem("Select Accessory Type", "0"));
        }

        private void ClearData()
        {
            ddlOperatorDeviceType.SelectedValue = "0";
            BindDeviceStyle(ddlOperatorDeviceStyle, 0);
        }

        /// <summary>
        /// Save Operator Details
        /// </summary>
        private void SaveOperator()
        {
            OperatorEntity operatorBO = new OperatorEntity();
            // Create supplies the empty record that the following lines fill from the controls.
            LANVOLIO.DAL.Operator operatorDAO = operatorBO.Create();
            operatorDAO.FirstName = txtOperatorFirstName.Text.Trim();
            operatorDAO.LastName = txtOperatorLastName.Text.Trim();
            operatorDAO.MiddleName = txtOperatorMiddleName.Text.Trim();
            operatorDAO.LicenceNo = txtOperatorLicenceNo.Text.Trim();
            operatorDAO.EmailId = txtOperatorEmailAddress.Text.Trim();
            operatorDAO.CustomerID = customerID;

            // The expiry date is kept only when both expiry and licence number are entered; for
            // example, an expiry with a blank licence saves null. Dates are parsed with the
            // server's current culture.
            if (string.IsNullOrEmpty(txtOperatorExpiryDate.Text) || string.IsNullOrEmpty(txtOperatorLicenceNo.Text))
            {
                operatorDAO.ExpiryDate = null;
            }
            else
            {
                operatorDAO.ExpiryDate = Convert.ToDateTime(txtOperatorExpiryDate.Text);
            }

            if (string.IsNullOrEmpty(txtOperatorDOB.Text))
            {
                operatorDAO.DOB = null;
            }
            else
            {
                operatorDAO.DOB = Convert.ToDateTime(txtOperatorDOB.Text);
            }

            // The customer's first operator becomes the default, and every later one does not.
            LANVOLIO.DAL.Operator defaultOperator = operatorBO.GetDefaultOperatorByCustomerID(customerID);
            if (defaultOperator != null)
            {
                operatorDAO.IsDefault = false;
            }
            else
            {
                operatorDAO.IsDefault = true;
            }


            // A phone number is stored only when all three parts are non-empty. The parts are
            // trimmed when joined, so "555", "123" and "4567" become "(555)123-4567". Otherwise
            // the number is left unset.
            if (txtOperatorCellAreaCode.Text.Length > 0 && txtOperatorCellPhone1.Text.Length > 0 && txtOperatorCellPhone2.Text.Length > 0)
            {
                operatorDAO.CellNumber = "(" + txtOperatorCellAreaCode.Text.Trim() + ")" + txtOperatorCellPhone1.Text.Trim() + "-" + txtOperatorCellPhone2.Text.Trim();
            }
            if (txtOperatorHomeAreaCode.Text.Length > 0 && txtOperatorHomePhone1.Text.Length > 0 && txtOperatorHomePhone2.Text.Length > 0)
            {
                operatorDAO.HomeNumber = "(" + txtOperatorHomeAreaCode.Text.Trim() + ")" + txtOperatorHomePhone1.Text.Trim() + "-" + txtOperatorHomePhone2.Text.Trim();
            }
            operatorDAO.HeightFeet = Convert.ToInt32(ddlOperatorHeightft.SelectedValue);
            operatorDAO.HeightInch = Convert.ToInt32(ddlOperatorHeightin.SelectedValue);
            // A blank weight becomes 0; any other text must be a whole number.
            operatorDAO.Weight = txtOperatorWeight.Text.Trim() == string.Empty ? 0 : Convert.ToInt32(txtOperatorWeight.Text.Trim());

            // The "0" placeholder means no device type and is stored as null.
            if (ddlOperatorDeviceType.SelectedValue == "0")
            {
                operatorDAO.DeviceTypeID = null;
            }
            else
            {
                operatorDAO.DeviceTypeID = Convert.ToInt32(ddlOperatorDeviceType.SelectedValue);
            }
            // The placeholder is detected by index. Any other choice stores the item's value as a
            // string.
            operatorDAO.DeviceStyle = ddlOperatorDeviceStyle.SelectedIndex == 0 ? null : ddlOperatorDeviceStyle.SelectedValue;
            if (ddlOperatorAccessoryType.SelectedValue == "0")
            {
                operatorDAO.AccessoryTypeID = null;
            }
            else
            {
                operatorDAO.AccessoryTypeID = Convert.ToInt32(ddlOperatorAccessoryType.SelectedValue);
            }
            operatorDAO.IsSignOnFile = chkSignatureOnFile.Checked;
            // A signed date is kept only when the checkbox is ticked and a date is present;
            // otherwise it is null, even if a date was entered.
            if (operatorDAO.IsSignOnFile && !string.IsNullOrEmpty(txtSignedDate.Text))
            {
                operatorDAO.SignedDate = Convert.ToDateTime(txtSignedDate.Text);
            }
            else
            {
                operatorDAO.SignedDate = null;
            }
            operatorDAO.Note = txtOperatorNote.Text;

            try
            {
                // Save returns the new operator's ID, which is passed to the client script as a
                // quoted string, e.g. closeWindow('42').
                long operatorID = operatorBO.Save(operatorDAO);

                ScriptManager.RegisterStartupScript(this, this.GetType(), "closewindow", "closeWindow('" + Convert.ToString(operatorID) + "');", true);
            }
            catch (Exception ex)
            {
                // Only exceptions from Save and script registration reach here; the exception
                // message is shown with a fixed prefix.
                CommonHelper.ShowMessage(MessageType.Error, "Error at save record : " + ex.Message, divMsg, lblMsg);
            }
        }
    }
}
