/*
 * Creates or edits one inventory record, which is either a device or an accessory, and adds notes
 * to a record that already exists. Page_Load parses the record ID from the "id" query string on
 * every request. It redirects drivers away, and it also redirects non-super-admins when the
 * record's location is not among the locations they can access. On the first load it fills the
 * dropdowns and then either loads the record or sets up an empty add form. The selected location
 * drives the device-type, accessory-type and default-accessory lists, so the handlers rebind them
 * whenever the location or the device/accessory choice changes. Submit copies the controls into an
 * Inventory and saves it through InventoryEntity, while the note button saves a note and rebinds
 * the latest notes.
 */
using System;
using System.Collections.Generic;
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.UI.Helper;
using LANVOLIO.Utility;
using AjaxControlToolkit;
using System.Linq;
using System.Web;
using Newtonsoft.Json;
using System.IO;
using System.Web.UI.WebControls;

namespace LANVOLIO.UI
{
    public partial class AddInventory : System.Web.UI.Page
    {

        /// <summary>
        /// Set from the query string on every request, including postbacks, and left at 0 in add
        /// mode; the note methods, the EMVID validator and BindDefaultDeviceAccessory all pass or
        /// test this value.
        /// </summary>
        private int inventoryID;
        /// <summary>
        /// Assigned only by BindData; SaveData works on its own local Inventory instead.
        /// </summary>
        private Inventory inventory;
        /// <summary>
        /// Shared by Page_Load's access check and BindData; SaveData creates a separate instance.
        /// </summary>
        InventoryEntity inventoryEntity = new InventoryEntity();

        /// <summary>
        /// Access checks run before any binding, so a redirected user never triggers data loading.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Helper.Authentication.HasLoggedUserAsDriver())
            {
                // Redirect with one argument ends the response, so the rest of Page_Load does not
                // run for a driver.
                Response.Redirect("NoAccess.aspx");
            }

            if (!string.IsNullOrEmpty(CommonLogic.QueryString("id")))
            {
                // Convert.ToInt32 throws a FormatException when the id is not numeric.
                inventoryID = Convert.ToInt32(CommonLogic.QueryString("id"));
            }

            // Super admins skip this check; an ID that finds no record gives null and passes
            // through without a redirect.
            if (inventoryID > 0 && !Authentication.HasLoggedUserAsSuperAdmin())
            {
                Inventory requestedInventory = inventoryEntity.GetInventoryByID(inventoryID);
                if (requestedInventory != null && !new LocationEntity().GetAllAccessibleRentalLocationByUserID(Authentication.GetLoggedUserID()).Any(x => x.ID == requestedInventory.LocationID))
                {
                    Response.Redirect("NoAccess.aspx");
                }
            }

            // Device fields are required for a device only, the accessory type for an accessory only.
            reqddlDeviceType.Enabled = reqtxtSerialNumber.Enabled = reqtxtEMVID.Enabled = reqtxtMaximumWeightCapacity.Enabled = rdDevice.Checked;
            // These flags are recomputed from the radio state before the postback's validation and
            // click handlers run.
            reqddlAccessoryType.Enabled = !rdDevice.Checked;

            if (!this.Page.IsPostBack)
            {
                // Location is bound before anything else because BindData selects a location in it
                // and every type list depends on that selection.
                BindLocation();
                BindEquipmentColor();

                if (inventoryID > 0)
                {
                    // In edit mode BindData selects the saved location and values, and the note
                    // panel appears only for an existing record.
                    BindData();
                    BindInventoryNoteData();
                    divInventoryNote.Visible = true;
                    lblHeader.Text = "Edit Inventory";
                    this.Page.Title = "Edit Inventory";
                }
                else
                {
                    lblHeader.Text = "Add Inventory";
                    this.Page.Title = "Add Inventory";
                    // The location is still the "0" placeholder here, so this list gets the
                    // "Select Destination First" entry.
                    BindDefaultDeviceAccessory();
                }

                // These run in both modes after the location is set and bind the type lists for
                // the selected location.
                BindDeviceType();
                BindAccessoryType();

                string backURL = string.Empty;
                if (!string.IsNullOrEmpty(Convert.ToString(Request.QueryString["returnURL"])))
                {
                    backURL = HttpUtility.UrlDecode(Convert.ToString(Request.QueryString["returnURL"]));
                    // A return URL that CommonHelper.IsLocalUrl rejects is dropped, and the back
                    // button then passes an empty string.
                    if (!CommonHelper.IsLocalUrl(backURL))
                    {
                        backURL = string.Empty;
                    }
                }

                // JavaScriptStringEncode escapes quotes so the URL fits inside the single-quoted
                // script literal, and "return false" stops the button from posting back.
                btnBack.OnClientClick = " RedirectURL('" + HttpUtility.JavaScriptStringEncode(backURL) + "'); return false;";
            }
        }

        /// <summary>
        /// The duplicate EMVID check applies only to devices; for accessories the value is always
        /// valid. inventoryID, which is 0 when adding, is passed along with the value.
        /// </summary>
        protected void cusCustom_ServerEMVIDValidate(object sender, System.Web.UI.WebControls.ServerValidateEventArgs e)
        {
            if (rdDevice.Checked)
            {
                InventoryEntity ie = new InventoryEntity();
                if (ie.IsDuplicateEMVAcrossAllLocation(e.Value, inventoryID))
                {
                    e.IsValid = false;
                }
                else
                {
                    e.IsValid = true;
                }
            }
            else
            {
                e.IsValid = true;
            }
        }

        /// <summary>
        /// Both branches rebind the two type lists for the new location; only device mode also
        /// reloads the default-accessory list, and accessory mode empties it.
        /// </summary>
        protected void ddlLocationofItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (rdDevice.Checked)
            {
                BindDefaultDeviceAccessory();
                BindDeviceType();
                BindAccessoryType();
            }
            else
            {
                BindAccessoryType();
                BindDeviceType();
                ddlDefaultDeviceAccessory.Items.Clear();
            }
        }

        /// <summary>
        /// This handler and rdAccessory_CheckedChanged have the same body and test rdDevice, so
        /// whichever radio raises the event, the result depends only on the final device state.
        /// </summary>
        protected void rdDevice_CheckedChanged(object sender, EventArgs e)
        {
            if (rdDevice.Checked)
            {
                BindDefaultDeviceAccessory();
            }
            else
            {
                ddlDefaultDeviceAccessory.Items.Clear();
            }
        }

        protected void rdAccessory_CheckedChanged(object sender, EventArgs e)
        {
            if (rdDevice.Checked)
            {
                BindDefaultDeviceAccessory();
            }
            else
            {
                ddlDefaultDeviceAccessory.Items.Clear();
            }
        }

        protected void lnkbtnViewAllNote_Click(object sender, EventArgs e)
        {
            // inventoryID is 0 in add mode, which yields "id=0".
            Response.Redirect("ListInventoryNote.aspx?id=" + inventoryID.ToString());
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // IsValid reflects the validators that Page_Load enabled for the current
            // device/accessory choice.
            if (this.Page.IsValid)
            {
                SaveData();
            }
        }

        protected void btnAddNoteRecord_Click(object sender, EventArgs e)
        {
            // IsValid here also covers reqtxtInventoryNote.
            if (this.Page.IsValid)
            {
                SaveInventoryNoteData();
            }
        }

        /// <summary>
        /// With a real location selected (index above the placeholder), the types for that location
        /// are bound under a value-0 prompt. Otherwise only a placeholder is inserted: value "0" at
        /// index 0 gives "Select Destination First".
        /// </summary>
        private void BindDeviceType()
        {
            DeviceTypeEntity deviceTypeEntity = new DeviceTypeEntity();
            ddlDeviceType.Items.Clear();
            if (ddlLocationofItem.SelectedIndex > 0)
            {
                List<DeviceType> deviceTypeList = deviceTypeEntity.GetAllDeviceTypeByLocationID(Convert.ToInt32(ddlLocationofItem.SelectedValue));
                if (Convert.ToInt32(ddlLocationofItem.SelectedValue) != 0)
                {
                    // SelectedIndex > 0 normally means a non-zero value, so this branch supplies
                    // the "Select Device Type" prompt.
                    deviceTypeList.Insert(0, new DeviceType() { ID = 0, DeviceTypeName = "Select Device Type" });
                }
                else
                {
                    deviceTypeList.Insert(0, new DeviceType() { ID = 0, DeviceTypeName = "Select Destination First" });
                }
                if (deviceTypeList != null && deviceTypeList.Count > 0)
                {
                    ddlDeviceType.DataSource = deviceTypeList;
                    ddlDeviceType.DataTextField = "DeviceTypeName";
                    ddlDeviceType.DataValueField = "ID";
                    ddlDeviceType.DataBind();
                }
            }
            else
            {
                if (Convert.ToInt32(ddlLocationofItem.SelectedValue) != 0)
                {
                    ddlDeviceType.Items.Insert(0, new ListItem("Select Device Type", "0"));
                }
                else
                {
                    ddlDeviceType.Items.Insert(0, new ListItem("Select Destination First", "0"));
                }
            }
        }

        /// <summary>
        /// Colors do not depend on location; the value-0 prompt is inserted at the top even when
        /// the list comes back empty.
        /// </summary>
        private void BindEquipmentColor()
        {
            EquipmentColorEntity equipmentColorEntity = new EquipmentColorEntity();
            List<EquipmentColor> equipmentColorList = equipmentColorEntity.GetAllEquipmentColor();

            if (equipmentColorList != null && equipmentColorList.Count > 0)
            {
                ddlEquipmentColor.DataSource = equipmentColorList;
                ddlEquipmentColor.DataTextField = "EquipmentColorName";
                ddlEquipmentColor.DataValueField = "ID";
                ddlEquipmentColor.DataBind();
            }
            ddlEquipmentColor.Items.Insert(0, new ListItem("Select Equipment Color", "0"));
        }

        private void BindLocation()
        {
            LocationEntity locationEntity = new LocationEntity();
            List<Location> locationList = new List<Location>();
            // Super admins see every location, and other users see only the rental locations
            // accessible to them.
            if (Authentication.HasLoggedUserAsSuperAdmin())
            {
                locationList = locationEntity.GetAllLocation();
            }
            else
            {
                locationList = locationEntity.GetAllAccessibleRentalLocationByUserID(Authentication.GetLoggedUserID());
            }
            // Only locations whose LocationTypeID is 1 are offered, whichever source the list came
            // from.
            locationList = locationList.Where(x => x.LocationTypeID == 1).ToList();
            if (locationList != null && locationList.Count > 0)
            {
                ddlLocationofItem.DataSource = locationList;
                ddlLocationofItem.DataTextField = "LocationName";
                ddlLocationofItem.DataValueField = "ID";
                ddlLocationofItem.DataBind();
            }
            // The prompt with value "0" sits at index 0, and the dependent lists read both the
            // index and the value to tell it apart from a real location.
            ddlLocationofItem.Items.Insert(0, new ListItem("Select Destination of Item", "0"));
        }

        /// <summary>
        /// Keeps the user's choice across a rebind. It remembers the selected value, reloads the
        /// list for the current location and inventoryID, and reselects the value only if it still
        /// exists. For example, if "7" was selected and the new location's list has no 7, the
        /// value-0 prompt stays selected.
        /// </summary>
        private void BindDefaultDeviceAccessory()
        {

            string selectedValue = string.Empty;
            if (ddlDefaultDeviceAccessory.Items.Count > 0)
            {
                selectedValue = ddlDefaultDeviceAccessory.SelectedValue;
            }
            ddlDefaultDeviceAccessory.Items.Clear();

            List<DefaultDeviceAccessory> defaultDeviceList = new InventoryEntity()
                .DefaultDeviceAccessoryByLocationID(Convert.ToInt32(ddlLocationofItem.SelectedValue), inventoryID);

            if (defaultDeviceList != null && defaultDeviceList.Count > 0)
            {
                ddlDefaultDeviceAccessory.DataSource = defaultDeviceList;
                ddlDefaultDeviceAccessory.DataTextField = "AccessoryItemName";
                ddlDefaultDeviceAccessory.DataValueField = "ID";
                ddlDefaultDeviceAccessory.DataBind();
            }
            if (Convert.ToInt32(ddlLocationofItem.SelectedValue) != 0)
            {
                ddlDefaultDeviceAccessory.Items.Insert(0, new ListItem("Select Default Device Accessory", "0"));
            }
            else
            {
                ddlDefaultDeviceAccessory.Items.Insert(0, new ListItem("Select Destination First", "0"));
            }

            if (!string.IsNullOrEmpty(selectedValue) && ddlDefaultDeviceAccessory.Items.FindByValue(selectedValue) != null)
            {
                ddlDefaultDeviceAccessory.SelectedValue = selectedValue;
            }
        }

        private void BindAccessoryType()
        {
            AccessoryTypeEntity accessoryTypeEntity = new AccessoryTypeEntity();
            ddlAccessoryType.Items.Clear();
            // The list is fetched only past the placeholder, but the prompt below is chosen from
            // the selected value and is always inserted at index 0.
            if (ddlLocationofItem.SelectedIndex > 0)
            {
                List<AccessoryType> accessoryTypeList = accessoryTypeEntity.GetAllAccessoryTypeByLocationID(Convert.ToInt32(ddlLocationofItem.SelectedValue));
                if (accessoryTypeList != null && accessoryTypeList.Count > 0)
                {
                    ddlAccessoryType.DataSource = accessoryTypeList;
                    ddlAccessoryType.DataTextField = "AccessoryTypeName";
                    ddlAccessoryType.DataValueField = "ID";
                    ddlAccessoryType.DataBind();
                }
            }
            if (Convert.ToInt32(ddlLocationofItem.SelectedValue) != 0)
            {
                ddlAccessoryType.Items.Insert(0, new ListItem("Select Accessory Type", "0"));
            }
            else
            {
                ddlAccessoryType.Items.Insert(0, new ListItem("Select Destination First", "0"));
            }
        }

        /// <summary>
        /// Copies the stored record into the controls. It must run after BindLocation and
        /// BindEquipmentColor because it selects values in those lists.
        /// </summary>
        private void BindData()
        {
            inventory = inventoryEntity.GetInventoryByID(inventoryID);
            if (inventory != null)
            {
                txtEquipmentName.Text = inventory.ItemName;
                txtMakeOfItem.Text = inventory.MakeOfItem;
                txtModelOfItem.Text = inventory.ModelOfItem;
                ddlEquipmentColor.SelectedValue = inventory.EquipmentColorID.ToString();

                // When the record's location is not among the offered ones, the location stays on
                // the placeholder and the default-accessory list binds for location 0.
                if (ddlLocationofItem.Items.FindByValue(inventory.LocationID.ToString()) != null)
                {
                    ddlLocationofItem.SelectedValue = inventory.LocationID.ToString();
                    BindDefaultDeviceAccessory();
                }
                else
                {
                    BindDefaultDeviceAccessory();
                }

                if (inventory.EquipmentType == true) //(actual value)
                {
                    rdDevice.Checked = true; //(control)
                    rdAccessory.Checked = false;
                    BindDeviceType();

                    // The device type is selected only if BindDeviceType produced an entry with
                    // that ID.
                    if (ddlDeviceType.Items.FindByValue(inventory.DeviceTypeID.Value.ToString()) != null)
                    {
                        ddlDeviceType.SelectedValue = inventory.DeviceTypeID.Value.ToString();
                    }

                    if (inventory.DefaultDeviceAccessoryID.HasValue)
                    {
                        // The default accessory is selected only when it appears in the list
                        // BindDefaultDeviceAccessory built for this location and record.
                        if (ddlDefaultDeviceAccessory.Items.FindByValue(inventory.DefaultDeviceAccessoryID.Value.ToString()) != null)
                        {
                            ddlDefaultDeviceAccessory.SelectedValue = inventory.DefaultDeviceAccessoryID.Value.ToString();
                        }
                    }

                    txtSerialNumber.Text = inventory.SerialNumber; //(control)
                    txtEMVID.Text = inventory.EMVID; //(control)
                    txtMaximumWeightCapacity.Text = inventory.MaxWeightCapacity.ToString(); //control
                }
                else
                {
                    rdAccessory.Checked = true;
                    rdDevice.Checked = false;
                    // The accessory type ID is checked against the location's types first, so an
                    // ID that is no longer offered leaves the prompt selected.
                    List<AccessoryType> accessoryTypeList = new AccessoryTypeEntity().GetAllAccessoryTypeByLocationID(Convert.ToInt32(ddlLocationofItem.SelectedValue));

                    if (inventory.AccessoryTypeID.HasValue && (accessoryTypeList.Where(x => x.ID == inventory.AccessoryTypeID.Value).Count() > 0))
                    {
                        ddlAccessoryType.SelectedValue = inventory.AccessoryTypeID.Value.ToString();
                    }
                }

                if (inventory.IsActive == true) //(actual value)
                {
                    // SaveData reads this list by value instead of index and treats value 1 as
                    // active.
                    ddlActive.SelectedIndex = 0; //Yes option(control)
                }
                else
                {
                    ddlActive.SelectedIndex = 1;//no option(control)
                }

                if (inventory.IsGPSEnabled == true) //(actual value)
                {
                    ddlIsGPSEnable.SelectedIndex = 0; //Yes option (control)
                    // The GPS tracking text box is filled only when GPS is enabled; otherwise it
                    // keeps its markup default.
                    txtGPSTrackingID.Text = string.IsNullOrEmpty(inventory.ShadowPinDeviceUniqueID) ? string.Empty : inventory.ShadowPinDeviceUniqueID; //(control)
                }
                else
                {
                    ddlIsGPSEnable.SelectedIndex = 1;//no option (control)
                }
            }
        }



        /// <summary>
        /// Rejects a GPS-enabled device that has no tracking ID, loads or creates the record,
        /// copies the controls into it, clears the fields of the other kind, saves it and redirects
        /// to the list.
        /// </summary>
        private void SaveData()
        {
            InventoryEntity inventoryEntity = new InventoryEntity();

            // GPS index 0 is the Yes option, the same mapping BindData uses.
            if (rdDevice.Checked && Convert.ToInt32(ddlIsGPSEnable.SelectedIndex) == 0 && string.IsNullOrEmpty(txtGPSTrackingID.Text))
            {
                Helper.CommonHelper.ShowMessage(MessageType.Error, "GPS Tracking Device ID is Required!", divMsg, lblMsg);
                return;
            }

            Inventory inventory;

            if (inventoryID > 0)
            {
                inventory = inventoryEntity.GetInventoryByID(inventoryID);
                // Existing records get UpdatedBy, and new ones get CreatedBy further down.
                inventory.UpdatedBy = Authentication.GetLoggedUserID();
            }
            else
            {
                inventory = inventoryEntity.Create();
                inventory.CreatedBy = Authentication.GetLoggedUserID();
            }

            inventory.ItemName = txtEquipmentName.Text.Trim();
            inventory.MakeOfItem = txtMakeOfItem.Text.Trim();
            inventory.ModelOfItem = txtModelOfItem.Text.Trim();
            inventory.EquipmentType = rdDevice.Checked;
            if (rdDevice.Checked)
            {
                inventory.DeviceTypeID = Convert.ToInt32(ddlDeviceType.SelectedValue);
                // When the prompt is selected, this stores 0 rather than null.
                inventory.DefaultDeviceAccessoryID = Convert.ToInt32(ddlDefaultDeviceAccessory.SelectedValue);
                inventory.AccessoryTypeID = null;
                inventory.SerialNumber = txtSerialNumber.Text.Trim();
                inventory.EMVID = txtEMVID.Text.Trim();
                // The required validator only ensures text is present; non-numeric text makes
                // Convert.ToInt32 throw here.
                inventory.MaxWeightCapacity = Convert.ToInt32(txtMaximumWeightCapacity.Text.Trim());
                if (Convert.ToInt32(ddlIsGPSEnable.SelectedIndex) == 1)
                {
                    inventory.IsGPSEnabled = false;
                    inventory.ShadowPinDeviceUniqueID = string.Empty;
                }
                else
                {
                    inventory.IsGPSEnabled = true;
                    inventory.ShadowPinDeviceUniqueID = txtGPSTrackingID.Text;
                }
            }


            else
            {
                // Device-only fields are nulled for an accessory, while MaxWeightCapacity,
                // IsGPSEnabled and ShadowPinDeviceUniqueID keep their previous values.
                inventory.AccessoryTypeID = Convert.ToInt32(ddlAccessoryType.SelectedValue);
                inventory.DeviceTypeID = null;
                inventory.DefaultDeviceAccessoryID = null;
                inventory.SerialNumber = null;
                inventory.EMVID = null;
            }

            inventory.EquipmentColorID = Convert.ToInt32(ddlEquipmentColor.SelectedValue);
            inventory.LocationID = Convert.ToInt32(ddlLocationofItem.SelectedValue);
            if (Convert.ToInt32(ddlActive.SelectedValue) == 1)
            {
                inventory.IsActive = true;
            }
            else
            {
                inventory.IsActive = false;
            }
            inventoryEntity.Save(inventory);
            // Passing false lets the response finish instead of ending it, and the list page
            // receives status=s.
            Response.Redirect("ListInventory.aspx?status=s", false);
        }

        private void SaveInventoryNoteData()
        {
            // Notes attach only to a saved record, so in add mode this does nothing.
            if (inventoryID > 0)
            {
                InventoryNoteEntity ie = new InventoryNoteEntity();
                LANVOLIO.DAL.InventoryNote i = ie.Create();
                i.InventoryID = inventoryID;
                i.NoteText = txtInventoryNote.Text.Trim();
                i.CreatedDate = System.DateTime.Now;
                i.CreatedBy = LANVOLIO.UI.Helper.Authentication.GetLoggedUserID();
                ie.Save(i);
                // The box is reset to its prompt text, and the list is rebound so the new note
                // shows without a reload.
                txtInventoryNote.Text = "Enter record info here.";
                BindInventoryNoteData();
            }
        }

        private void BindInventoryNoteData()
        {
            if (inventoryID > 0)
            {
                InventoryNoteEntity ie = new InventoryNoteEntity();
                List<InventoryNote> ln = ie.GetLatestInventoryNoteByInventoryID(inventoryID);
                rptLatestInventoryComment.DataSource = ln;
                rptLatestInventoryComment.DataBind();
                // The "no notes" row is hidden first and shown again only when the latest-notes
                // list is empty.
                trNoNotesFounds.Visible = false;
                if (ln.Count == 0)
                {
                    trNoNotesFounds.Visible = true;
                }

            }
        }
    }

}
