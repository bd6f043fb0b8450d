/*
 * Manages the occupants of one operator. It lists them in lvOccupant and edits or deletes one from
 * its row commands. It adds a new occupant from the form, or attaches an existing one whose ID is
 * in hdnOccupantID when btnAddExistingOccupant posts. IDs are parsed from the query string on
 * every request. Edit state is held across postbacks in hdnOperatorID and hdnOccupantID, and
 * SaveOccupant updates when both are positive and adds otherwise. The "same as operator" checkbox
 * copies the operator's own details into the form. The operator name for the header is kept in
 * Session["OperatorName"].
 */
using LANVOLIO.BAL;
using LANVOLIO.BAL.ServiceClass;
using LANVOLIO.DAL;
using LANVOLIO.UI.Helper;
using LANVOLIO.Utility;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace LANVOLIO.UI
{
    public partial class AddOccupant : System.Web.UI.Page
    {
        #region "Private Variable Declaration"

        /// <summary>
        /// Parsed from "operatorId" on every request; it is 0 when that value is missing, empty or
        /// "undefined".
        /// </summary>
        private long operatorID;

        /// <summary>
        /// Only set from the query string when "occupantId" is present, or by Custom_Command within
        /// one postback. Across postbacks, edit state lives in hdnOccupantID instead.
        /// </summary>
        private long occupantID;

        /// <summary>
        /// Only used to build the client call for the existing-occupant search.
        /// </summary>
        private long CustomerID;

        /// <summary>
        /// Refilled by SetDeviceTypeList every time BindDeviceType runs.
        /// </summary>
        private List<OperatorAccessibleDeviceList> deviceTypeList;

        /// <summary>
        /// Holds the accessory list most recently bound by BindAccessoryType.
        /// </summary>
        private List<OperatorAccessibleAccessoryTypeList> accessoryTypeList;

        /// <summary>
        /// Static, so one value is shared by every request in the application.
        /// </summary>
        public static string encodedQueryStringData = string.Empty;

        #endregion "Private Variable Declaration"

        #region "Event Declaration"

        protected void Page_Load(object sender, EventArgs e)
        {
            // An empty value or the literal "undefined" gives 0; any other value is parsed by
            // Convert.ToInt64, which throws when it is not numeric.
            CustomerID = !string.IsNullOrEmpty(Convert.ToString(Request.QueryString["customerID"])) && Convert.ToString(Request.QueryString["customerID"]) != "undefined" ? Convert.ToInt64(Request.QueryString["customerID"]) : 0L;

            // With "occupantId" present, all three IDs are read. Otherwise only the operator ID is
            // read, and the operator name is rebuilt from firstName and lastName.
            if (!string.IsNullOrEmpty(CommonLogic.QueryString("occupantId")))
            {
                CustomerID = !string.IsNullOrEmpty(Convert.ToString(Request.QueryString["customerID"])) && Convert.ToString(Request.QueryString["customerID"]) != "undefined" ? Convert.ToInt64(Request.QueryString["customerID"]) : 0L;
                occupantID = !string.IsNullOrEmpty(Convert.ToString(Request.QueryString["occupantId"])) && Convert.ToString(Request.QueryString["occupantId"]) != "undefined" ? Convert.ToInt64(Request.QueryString["occupantId"]) : 0L;
                operatorID = !string.IsNullOrEmpty(Convert.ToString(Request.QueryString["operatorId"])) && Convert.ToString(Request.QueryString["operatorId"]) != "undefined" ? Convert.ToInt64(Request.QueryString["operatorId"]) : 0L;
            }
            else
            {
                if (!string.IsNullOrEmpty(CommonLogic.QueryString("operatorId")))
                {
                    operatorID = !string.IsNullOrEmpty(Convert.ToString(Request.QueryString["operatorId"])) && Convert.ToString(Request.QueryString["operatorId"]) != "undefined" ? Convert.ToInt64(Request.QueryString["operatorId"]) : 0L;
                }
                // Runs on postbacks too when "occupantId" is absent. For example firstName=A and
                // lastName=B give "A B", and when both are missing the name is a single space.
                Session["OperatorName"] = Convert.ToString(Request.QueryString["firstName"]) + " " + Convert.ToString(Request.QueryString["lastName"]);
            }

            if (!this.Page.IsPostBack)
            {
                // In edit mode, EditOccupantFillData binds all three dropdowns itself before
                // selecting the stored values.
                if (occupantID != 0)
                {
                    SetDeviceTypeList();
                    this.EditOccupantFillData(false);
                }
                else
                {
                    SetDeviceTypeList();
                    BindDeviceType(ddlOperatorDeviceType);
                    BindDeviceStyle(ddlOperatorDeviceStyle, 0);
                    BindAccessoryType(ddlAccessoryType, 0);
                }
                BindOccupantData();
                // The name comes from request values, so it is HTML-encoded before it goes into
                // the label.
                lblHeader.Text = "Manage Occupant For Operator : " + HttpUtility.HtmlEncode(Session["OperatorName"].ToString());
            }
            // The client search receives both the customer ID and the operator ID as quoted
            // strings.
            btnAddExistigOccupant.Attributes.Add("onclick", "SearchExistingOccupant('" + CustomerID + "' , '" + operatorID + "')");
        }

        protected void btnAddExistingOccupant_Click(object sender, EventArgs e)
        {
            // Acts only when the hidden occupant ID is positive; Convert.ToInt32 throws if the
            // field is empty or not numeric. The occupant is linked to the current operator and
            // then the list is rebound.
            if (Convert.ToInt32(hdnOccupantID.Value) > 0)
            {
                OccupantresponseSearch searchOccupant = new OccupantresponseSearch();
                searchOccupant.OccupantID = Convert.ToInt64(hdnOccupantID.Value);
                searchOccupant.OperatorID = operatorID;
                new OccupantEntity().AddSearchedOccupant(searchOccupant);
                BindOccupantData();
            }
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            if (Page.IsValid)
            {
                SaveOccupant();
            }
        }

        /// <summary>
        /// Clears the stored operator name and passes the operator ID to closeWindow as an unquoted
        /// number.
        /// </summary>
        protected void btnReset_Click(object sender, EventArgs e)
        {
            Session["OperatorName"] = null;
            ScriptManager.RegisterStartupScript(this, this.GetType(), "closewindow", "closeWindow(" + operatorID + ");", true);
        }

        /// <summary>
        /// Each lvOccupant row command carries the occupant ID in CommandArgument. Edit loads that
        /// occupant into the form. Delete is refused while equipment order details reference the
        /// occupant. Either delete outcome then clears the form and rebinds the list.
        /// </summary>
        protected void Custom_Command(object sender, CommandEventArgs e)
        {
            if (e.CommandName.ToUpper() == "EDIT")
            {
                occupantID = Convert.ToInt64(e.CommandArgument);

                if (occupantID > 0)
                {
                    this.EditOccupantFillData(false);
                }
            }
            if (e.CommandName.ToUpper() == "DELETE")
            {
                occupantID = Convert.ToInt64(e.CommandArgument);

                if (occupantID > 0)
                {
                    if (new LANVOLIO.BAL.EquipmentOrderDetailEntity().IsEquipmentOrderDetailExistWithOccupantID(occupantID))
                    {
                        CommonHelper.ShowMessage(MessageType.Error, "Record not deleted successfully due to it's reference in Equipment Order Detail record.", divMsg, lblMsg);
                    }
                    else
                    {
                        occupantID = new OccupantEntity().RemoveOccupant(occupantID);
                    }

                    // Also resets hdnOccupantID to "0", so the next submit adds a new occupant
                    // rather than updating the one just handled.
                    ClearData();
                    BindOccupantData();
                }
            }
        }

        protected void ddlOperatorDeviceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.BindDeviceStyle(this.ddlOperatorDeviceStyle, Convert.ToInt32(ddlOperatorDeviceType.SelectedValue));
            // Unlike the style list, the accessory list here is filtered by the chosen device type
            // ID.
            this.BindAccessoryType(ddlAccessoryType, Convert.ToInt32(ddlOperatorDeviceType.SelectedValue));
        }

        /// <summary>
        /// Unchecking clears the whole form, including hdnOccupantID, so an edit in progress
        /// becomes an add.
        /// </summary>
        protected void operatorOccupantSame_CheckedChanged(object sender, EventArgs e)
        {
            if (operatorOccupantSame.Checked)
            {
                this.EditOccupantFillData(operatorOccupantSame.Checked);
            }
            else
            {
                this.ClearData();
            }
        }

        #endregion "Event Declaration"

        #region "Method Declaration"

        /// <summary>
        /// The result is stored in deviceTypeList rather than returned, for BindDeviceType to bind.
        /// </summary>
        private void SetDeviceTypeList()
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
            DeviceTypeEntity ce = new DeviceTypeEntity();
            deviceTypeList = ce.OperatorAccessibleDeviceList(isDriverLogin, isSuperAdminLogin, Authentication.GetLoggedUserID());
        }

        /// <summary>
        /// With isOperator true, the form is filled from the Operator record for operatorID;
        /// otherwise the occupant for occupantID is loaded and both hidden IDs are set so the next
        /// save updates it.
        /// </summary>
        private void EditOccupantFillData(bool isOperator)
        {
            if (isOperator)
            {
                if (operatorID != 0)
                {
                    Operator operatorObj = new OperatorEntity().GetOperatorByID(operatorID);
                    txtOccupantFirstName.Text = operatorObj.FirstName;
                    txtOccupantLastName.Text = operatorObj.LastName;
                    txtOccupantMiddleName.Text = operatorObj.MiddleName;
                    txtOccupantNotes.Text = operatorObj.Note;
                    // Setting SelectedValue throws ArgumentOutOfRangeException when the stored
                    // height is not one of the list's values.
                    ddlOccupantFeet.SelectedValue = Convert.ToString(operatorObj.HeightFeet);
                    ddlOccupantInches.SelectedValue = Convert.ToString(operatorObj.HeightInch);
                    hdnOperatorID.Value = Convert.ToString(operatorObj.ID);
                    hdnOperatorID.Value = Convert.ToString(occupantID);
                    // A weight of 0 shows as an empty box, which SaveOccupant turns back into 0.
                    if (operatorObj.Weight == 0)
                    {
                        txtOccupantWeight.Text = null;
                    }
                    else
                    {
                        txtOccupantWeight.Text = operatorObj.Weight.ToString();
                    }

                    this.BindDeviceType(this.ddlOperatorDeviceType);
                    // Style and accessory lists depend on the device type, so they are rebound for
                    // it before their stored values are selected. Each selection is only made when
                    // FindByValue finds the value in the fresh list.
                    if ((operatorObj.DeviceTypeID != null) && (operatorObj.DeviceTypeID > 0))
                    {
                        if (ddlOperatorDeviceType.Items.FindByValue(operatorObj.DeviceTypeID.ToString()) != null)
                        {
                            ddlOperatorDeviceType.SelectedValue = operatorObj.DeviceTypeID.ToString();
                        }
                        BindDeviceStyle(ddlOperatorDeviceStyle, Convert.ToInt32(operatorObj.DeviceTypeID));
                        if (ddlOperatorDeviceStyle.Items.FindByValue(operatorObj.DeviceStyle) != null)
                        {
                            ddlOperatorDeviceStyle.SelectedValue = operatorObj.DeviceStyle;
                        }
                        BindAccessoryType(ddlAccessoryType, Convert.ToInt32(Convert.ToString(operatorObj.DeviceTypeID).Trim()));
                        if (ddlAccessoryType.Items.FindByValue(Convert.ToString(operatorObj.AccessoryTypeID)) != null)
                        {
                            ddlAccessoryType.SelectedValue = Convert.ToString(operatorObj.AccessoryTypeID).Trim();
                        }
                    }
                }
            }
            else
            {
                Occupant occupantObj = new OccupantEntity().GetOccupantByID(occupantID);
                if (occupantObj != null)
                {
                    txtOccupantFirstName.Text = occupantObj.FirstName;
                    txtOccupantLastName.Text = occupantObj.LastName;
                    txtOccupantMiddleName.Text = occupantObj.MiddleName;
                    txtOccupantNotes.Text = occupantObj.Notes;
                    ddlOccupantFeet.SelectedValue = Convert.ToString(occupantObj.HeightFeet);
                    ddlOccupantInches.SelectedValue = Convert.ToString(occupantObj.HeightInch);
                    hdnOperatorID.Value = Convert.ToString(occupantObj.OperatorID);
                    hdnOccupantID.Value = Convert.ToString(occupantObj.ID);
                    txtOccupantWeight.Text = (occupantObj.Weigth == 0) ? string.Empty : Convert.ToString(occupantObj.Weigth);
                    operatorOccupantSame.Checked = occupantObj.IsDefault;

                    // All three lists are rebound first, so options from an earlier edit are
                    // cleared even when this occupant has no device type.
                    this.BindDeviceType(this.ddlOperatorDeviceType);
                    this.BindDeviceStyle(this.ddlOperatorDeviceStyle, 0);
                    this.BindAccessoryType(this.ddlAccessoryType, 0);

                    if ((occupantObj.DeviceTypeID != null) && (occupantObj.DeviceTypeID > 0))
                    {
                        if (ddlOperatorDeviceType.Items.FindByValue(occupantObj.DeviceTypeID.ToString()) != null)
                        {
                            ddlOperatorDeviceType.SelectedValue = occupantObj.DeviceTypeID.ToString();
                        }
                        BindDeviceStyle(ddlOperatorDeviceStyle, Convert.ToInt32(occupantObj.DeviceTypeID));
                        BindAccessoryType(ddlAccessoryType, Convert.ToInt32(occupantObj.DeviceTypeID));
                        if (ddlOperatorDeviceStyle.Items.FindByValue(occupantObj.DeviceStyle) != null)
                        {
                            ddlOperatorDeviceStyle.SelectedValue = occupantObj.DeviceStyle;
                        }
                        if (!string.IsNullOrEmpty(occupantObj.AccessoryTypeID))
                        {
                            if (ddlAccessoryType.Items.FindByValue(Convert.ToString(occupantObj.AccessoryTypeID).Trim()) != null)
                            {
                                ddlAccessoryType.SelectedValue = Convert.ToString(occupantObj.AccessoryTypeID).Trim();
                            }
                        }
                    }
                }
            }
        }

        private void BindOccupantData()
        {
            // Each occupant's Operator must be loaded, since both its ID and its name are read for
            // every row.
            List<Occupant> occupantList = new OccupantEntity().OccupantList(operatorID);

            List<OperatorOccupant> oOccupantList = new List<OperatorOccupant>();

            foreach (Occupant occupant in occupantList)
            {
                OperatorOccupant occposOrdeper = new OperatorOccupant();
                // Parts are joined with single spaces, so an empty middle name gives two spaces,
                // for example "A  B".
                occposOrdeper.OccupantName = occupant.FirstName + " " + occupant.MiddleName + " " + occupant.LastName;
                occposOrdeper.OperatorID = occupant.Operator.ID;
                occposOrdeper.OccupantID = occupant.ID;
                occposOrdeper.OperatorName = occupant.Operator.FirstName + " " + occupant.Operator.MiddleName + " " + occupant.Operator.LastName;
                occposOrdeper.IsDefaultOccupant = occupant.IsDefault;
                oOccupantList.Add(occposOrdeper);
            }
            lvOccupant.DataSource = oOccupantList;
            lvOccupant.DataBind();
        }

        /// <summary>
        /// Both branches build an OccupantMapper and pass it to MapOccupant; only the update branch
        /// sets ID from hdnOccupantID. Convert.ToInt32 on non-integer weight text throws
        /// FormatException before the try block is reached.
        /// </summary>
        private void SaveOccupant()
        {
            // Both hidden fields must hold numbers, or Convert.ToInt64 throws.
            if (Convert.ToInt64(hdnOperatorID.Value) > 0 && Convert.ToInt64(hdnOccupantID.Value) > 0)
            {
                OccupantMapper search = new OccupantMapper();
                search.FirstName = txtOccupantFirstName.Text.Trim();
                search.LastName = txtOccupantLastName.Text.Trim();
                search.MiddleName = txtOccupantMiddleName.Text.Trim();
                search.HeightFeet = Convert.ToInt32(ddlOccupantFeet.SelectedValue);
                search.HeightInch = Convert.ToInt32(ddlOccupantInches.SelectedValue);
                search.OperatorID = operatorID;
                search.ID = Convert.ToInt64(hdnOccupantID.Value);
                // Both branches give isDefault the checkbox's own value.
                if (operatorOccupantSame.Checked == true)
                {
                    search.isDefault = operatorOccupantSame.Checked;
                }
                else
                {
                    search.isDefault = operatorOccupantSame.Checked;
                }

                if (txtOccupantWeight.Text.Trim() == string.Empty)
                {
                    search.Weight = 0;
                }
                else
                {
                    search.Weight = Convert.ToInt32(txtOccupantWeight.Text.Trim());
                }
                search.Notes = txtOccupantNotes.Text;
                // Placeholders are sent as they are: with nothing chosen, DeviceTypeID is 0 and
                // both DeviceStyle and AccessoryTypeID are "0".
                search.DeviceTypeID = Convert.ToInt32(this.ddlOperatorDeviceType.SelectedValue);
                search.DeviceStyle = ddlOperatorDeviceStyle.SelectedValue;
                search.AccessoryTypeID = ddlAccessoryType.SelectedValue;
                try
                {
                    new OccupantEntity().MapOccupant(search);
                    // Clearing after success resets hdnOccupantID to "0" and rebinds the list, so
                    // the saved occupant appears and the next submit adds.
                    ClearData();
                    CommonHelper.ShowMessage(MessageType.Information, "Record updated successfully", divMsg, lblMsg);
                }
                catch (Exception ex)
                {
                    CommonHelper.ShowMessage(MessageType.Error, "Error at save occupant record : " + ex.Message, divMsg, lblMsg);
                }
            }
            else
            {
                OccupantMapper occpantmpr = new OccupantMapper();
                occpantmpr.FirstName = txtOccupantFirstName.Text.Trim();
                occpantmpr.LastName = txtOccupantLastName.Text.Trim();
                occpantmpr.MiddleName = txtOccupantMiddleName.Text.Trim();
                occpantmpr.HeightFeet = Convert.ToInt32(ddlOccupantFeet.SelectedValue);
                occpantmpr.HeightInch = Convert.ToInt32(ddlOccupantInches.SelectedValue);
                occpantmpr.OperatorID = operatorID;
                occpantmpr.HeightFeet = Convert.ToInt32(ddlOccupantFeet.SelectedValue);
                occpantmpr.HeightInch = Convert.ToInt32(ddlOccupantInches.SelectedValue);
                occpantmpr.DeviceTypeID = Convert.ToInt32(this.ddlOperatorDeviceType.SelectedValue);
                occpantmpr.DeviceStyle = ddlOperatorDeviceStyle.SelectedValue;
                occpantmpr.AccessoryTypeID = ddlAccessoryType.SelectedValue;
                if (txtOccupantWeight.Text.Trim() == string.Empty)
                {
                    occpantmpr.Weight = 0;
                }
                else
                {
                    occpantmpr.Weight = Convert.ToInt32(txtOccupantWeight.Text.Trim());
                }

                if (operatorOccupantSame.Checked == true)
                {
                    occpantmpr.isDefault = operatorOccupantSame.Checked;
                }
                else
                {
                    occpantmpr.isDefault = operatorOccupantSame.Checked;
                }
                occpantmpr.Notes = txtOccupantNotes.Text;

                try
                {
                    new OccupantEntity().MapOccupant(occpantmpr);
                    ClearData();
                    CommonHelper.ShowMessage(MessageType.Information, "Record added successfully", divMsg, lblMsg);
                }
                catch (Exception ex)
                {
                    CommonHelper.ShowMessage(MessageType.Error, "Error at save record : " + ex.Message, divMsg, lblMsg);
                }
            }
        }

        private void ClearData()
        {
            txtOccupantFirstName.Text = "";
            txtOccupantLastName.Text = "";
            txtOccupantMiddleName.Text = "";
            // Resets the height to 4 ft 0 in; both values must exist in the height dropdowns, or
            // SelectedValue throws.
            ddlOccupantFeet.SelectedValue = "4";
            ddlOccupantInches.SelectedValue = "0";
            txtOccupantWeight.Text = "";
            txtOccupantNotes.Text = "";
            operatorOccupantSame.Checked = false;
            hdnOccupantID.Value = "0";
            BindOccupantData();
            // The device type list is rebound before "0" is selected, because the "0" placeholder
            // exists only after BindDeviceType inserts it.
            this.BindDeviceType(this.ddlOperatorDeviceType);
            ddlOperatorDeviceType.SelectedValue = "0";
            BindDeviceStyle(ddlOperatorDeviceStyle, 0);
            BindAccessoryType(ddlAccessoryType, 0);
        }

        private void BindDeviceType(DropDownList deviceTypeDropdown)
        {
            deviceTypeDropdown.Items.Clear();
            // Queries the accessible device types again on every bind, instead of reusing an
            // earlier list.
            SetDeviceTypeList();
            if (deviceTypeList != null && deviceTypeList.Count > 0)
            {
                deviceTypeDropdown.DataSource = deviceTypeList;
                deviceTypeDropdown.DataTextField = "DeviceTypeName";
                deviceTypeDropdown.DataValueField = "ID";
                deviceTypeDropdown.DataBind();
            }
            deviceTypeDropdown.Items.Insert(0, new ListItem("Select Device Type", "0"));
        }

        private void BindDeviceStyle(DropDownList deviceDropdown, int deviceTypeID)
        {
            deviceDropdown.Items.Clear();
            // The styles are plain strings, so each item's text and value are the same style name.
            List<string> deviceStyleList = new InventoryEntity().GetAllDeviceStyleByDeviceTypeID(deviceTypeID);
            if (deviceStyleList != null && deviceStyleList.Count > 0)
            {
                deviceDropdown.DataSource = deviceStyleList;
                deviceDropdown.DataBind();
            }
            deviceDropdown.Items.Insert(0, new ListItem("Select Device Style", "0"));
        }

        private void BindAccessoryType(DropDownList accessoryTypeDropdown, int deviceTypeID)
        {
            AccessoryTypeEntity at = new AccessoryTypeEntity();
            accessoryTypeList = at.OperatorAccessibleAccessoryTypeList(deviceTypeID);
            accessoryTypeDropdown.Items.Clear();
            if (accessoryTypeList != null && accessoryTypeList.Count > 0)
            {
                accessoryTypeDropdown.DataSource = accessoryTypeList;
                accessoryTypeDropdown.DataTextField = "AccessoryTypeName";
                accessoryTypeDropdown.DataValueField = "ID";
                accessoryTypeDropdown.DataBind();
            }
            // Added after binding, so the placeholder stays first even when no accessory types are
            // returned.
            accessoryTypeDropdown.Items.Insert(0, new ListItem("Select Accessory Type", "0"));
        }

        #endregion "Method Declaration"
    }
}
