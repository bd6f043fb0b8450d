/*
 * Handles postbacks from the dropdowns and buttons inside a row of lvEquipmentOrder. Each handler
 * walks three parents up from the sender to reach the row's ListViewItem. It then looks up
 * controls with an Insert or Edit suffix, depending on whether the list view currently places an
 * insert item last. Changing the operator, the occupant or the equipment type rebinds the lists
 * that depend on it, preselects values stored on the chosen operator or occupant, and turns the
 * occupant choice on or off. The operator handler and the refresh button call the occupant handler
 * directly, so one user action can run several handlers in a row. The shared dropdown handler
 * shows or hides the delivery address inputs, may rebind payment methods, and then reprices the
 * row.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using LANVOLIO.DAL;
using LANVOLIO.BAL;
using LANVOLIO.BAL.ServiceClass;
using Newtonsoft.Json;
using System.Data.Entity.Validation;
using System.Web.UI.HtmlControls;

namespace LANVOLIO.UI
{
    public partial class AddCustomerOrder : System.Web.UI.Page
    {

        /// <summary>
        /// Shared SelectedIndexChanged handler for the row's pricing dropdowns. It first decides
        /// whether the chosen pickup location is a shipping address, and shows or hides the address
        /// inputs to match. If bonus days are accepted and the sender is the billing profile
        /// dropdown, it also refreshes the payment methods. Last, it passes all the row's price
        /// controls to SetPriceOfOrderItem. Nothing happens unless the sender is a DropDownList
        /// nested exactly three levels below a ListViewItem.
        /// </summary>
        protected void CommonDropdown_SelectedIndexChanged(object sender, EventArgs e)
        {
            WriteLog("CommonDropdown_SelectedIndexChanged Method Called");
            // Starts false and becomes true only when a matching shipping-address location is
            // found, so the address fields stay hidden by default.
            bool IsPickupLocation = false;
            DropDownList ddlCommon = sender as DropDownList;

            if (ddlCommon != null)
            {
                WriteLog("dropdown is not null");
                // Relies on the markup keeping the dropdown exactly three levels below its
                // ListViewItem; any other nesting gives null here, and the handler does nothing.
                ListViewItem row = ddlCommon.Parent.Parent.Parent as ListViewItem;
                if (row != null)
                {
                    WriteLog("ListViewItem is not null");
                    DropDownList ddlBillingProfile = null;
                    DropDownList ddlPromo = null;
                    DropDownList ddlPaymentMethod = null;
                    DropDownList ddlEquipTypeInsert = null;
                    Label PriceLabel = null;
                    Label PromoPriceLabel = null;
                    Label ExtendedPriceLabel = null;
                    TextBox txtPrice = null;
                    TextBox txtPromoFigure = null;
                    TextBox txtPromoType = null;
                    TextBox txtExtPriceInsert = null;
                    Label lblRiderRewardsInsert = null;


                    // An insert item shown last means the event came from the insert row, so the
                    // controls with the Insert suffix are used; otherwise the Edit suffix is used.
                    if (lvEquipmentOrder.InsertItemPosition == InsertItemPosition.LastItem)
                    {
                        WriteLog("lvEquipmentOrder.InsertItemPosition");
                        ddlBillingProfile = row.FindControl("ddlBillingProfileInsert") as DropDownList;
                        ddlPromo = row.FindControl("ddlPromosInsert") as DropDownList;
                        ddlPaymentMethod = row.FindControl("ddlPaymentMethodInsert") as DropDownList;
                        ddlEquipTypeInsert = row.FindControl("ddlEquipTypeInsert") as DropDownList;
                        PriceLabel = row.FindControl("lblPriceInsert") as Label;
                        PromoPriceLabel = row.FindControl("lblPromoFigureInsert") as Label;
                        ExtendedPriceLabel = row.FindControl("lblExtPriceInsert") as Label;
                        txtPrice = row.FindControl("txtPriceInsert") as TextBox;
                        txtPromoFigure = row.FindControl("txtPromoFigureInsert") as TextBox;
                        txtPromoType = row.FindControl("txtPromoTypeInsert") as TextBox;
                        txtExtPriceInsert = row.FindControl("txtExtPriceInsert") as TextBox;

                        lblRiderRewardsInsert = row.FindControl("lblRiderRewardsInsert") as Label;
                    }
                    else
                    {
                        WriteLog("Not lvEquipmentOrder.InsertItemPosition");
                        ddlBillingProfile = row.FindControl("ddlBillingProfileEdit") as DropDownList;
                        ddlPromo = row.FindControl("ddlPromosEdit") as DropDownList;
                        ddlPaymentMethod = row.FindControl("ddlPaymentMethodEdit") as DropDownList;
                        ddlEquipTypeInsert = row.FindControl("ddlEquipTypeEdit") as DropDownList;
                        PriceLabel = row.FindControl("lblPriceEdit") as Label;
                        PromoPriceLabel = row.FindControl("lblPromoFigureEdit") as Label;
                        ExtendedPriceLabel = row.FindControl("lblExtPriceEdit") as Label;
                        txtExtPriceInsert = row.FindControl("txtExtPriceEdit") as TextBox;
                        txtPrice = row.FindControl("txtPriceEdit") as TextBox;
                        txtPromoFigure = row.FindControl("txtPromoFigureEdit") as TextBox;
                        txtPromoType = row.FindControl("txtPromoTypeEdit") as TextBox;
                        lblRiderRewardsInsert = row.FindControl("lblRiderRewardsEdit") as Label;
                    }

                    // Both the Insert and the Edit pickup controls are looked up whatever the
                    // mode. FindControl returns null for an ID the row lacks, so the null checks
                    // on the two equipment-type dropdowns below decide which visibility block
                    // runs.
                    DropDownList ddlPickUpLocationInsert = row.FindControl("ddlPickupLocationInsert") as DropDownList;
                    DropDownList ddlDeviceTypeIDInsert = row.FindControl("ddlEquipTypeInsert") as DropDownList;
                    DropDownList ddlStatePickupLocationInsert = row.FindControl("ddlStatePickupLocationInsert") as DropDownList;

                    DropDownList ddlPickupLocation = row.FindControl("ddlPickupLocationEdit") as DropDownList;
                    DropDownList ddlDeviceTypeIDEdit = row.FindControl("ddlEquipTypeEdit") as DropDownList;
                    DropDownList ddlStatePickupLocationEdit = row.FindControl("ddlStatePickupLocationEdit") as DropDownList;

                    if (ddlDeviceTypeIDInsert != null)
                    {
                        WriteLog("ddlDeviceTypeIDInsert is not null");
                        WriteLog("ddlPickUpLocation is " + ((ddlPickUpLocation != null) ? "not null" : "null"));

                        // The lookup runs only when both the pickup location and the device type
                        // hold a value other than 0. Note that ddlPickUpLocation here is a member
                        // of the page class, not a control taken from this row.
                        if (Convert.ToInt32(ddlPickUpLocation.SelectedItem.Value) != 0 && Convert.ToInt32(ddlDeviceTypeIDInsert.SelectedItem.Value) != 0)
                        {
                            WriteLog("ddlPickUpLocation.SelectedItem.Value : " + ddlPickUpLocation.SelectedItem.Value.ToString());
                            WriteLog("ddlDeviceTypeIDInsert.SelectedItem.Value : " + ddlDeviceTypeIDInsert.SelectedItem.Value.ToString());

                            WriteLog("get lstCustomerPickupLocationDestination");
                            ListCustomerPickupLocationResponse lstCustomerPickupLocationDestination = GetCustomerPickupLocationByDestination(Convert.ToInt32(ddlPickUpLocation.SelectedItem.Value), Convert.ToInt32(ddlDeviceTypeIDInsert.SelectedItem.Value));
                            WriteLog("lstCustomerPickupLocationDestination is " + ((lstCustomerPickupLocationDestination != null) ? " not null " : " null "));
                            WriteLog("lstCustomerPickupLocationDestination.listCustomerPickupLocation : " + ((lstCustomerPickupLocationDestination != null && lstCustomerPickupLocationDestination.listCustomerPickupLocation != null) ? " not null " : " null "));

                            if (lstCustomerPickupLocationDestination != null && lstCustomerPickupLocationDestination.listCustomerPickupLocation != null)
                            {
                                // Example: if the lookup returns location 5 (IsShippingAddress
                                // false) and location 7 (true), and the row's insert pickup
                                // dropdown holds 7, the loop sets IsPickupLocation and stops; if
                                // it holds 5, the flag stays false.
                                foreach (CustomerPickupLocationResponse oCustomerPickupLocationResponse in lstCustomerPickupLocationDestination.listCustomerPickupLocation)
                                {
                                    if (oCustomerPickupLocationResponse.CustomerPickupLocationID == Convert.ToInt32(ddlPickUpLocationInsert.SelectedItem.Value) && oCustomerPickupLocationResponse.IsShippingAddress == true)
                                    {
                                        IsPickupLocation = true;
                                        break;
                                    }
                                }
                            }
                            WriteLog("IsPickupLocation : " + IsPickupLocation.ToString());

                            HtmlGenericControl spnbox;
                            TextBox txtPickupLocationAddress1Insert = row.FindControl("txtPickupLocationAddress1Insert") as TextBox;
                            TextBox txtPickupLocationAddress2Insert = row.FindControl("txtPickupLocationAddress2Insert") as TextBox;
                            TextBox txtCityInsert = row.FindControl("txtCityInsert") as TextBox;
                            TextBox txtZipCodeInsert = row.FindControl("txtZipCodeInsert") as TextBox;
                            TextBox txtdeliveryNoteInsert = row.FindControl("txtdeliveryNoteInsert") as TextBox;
                            spnbox = row.FindControl("spnboxInsert") as HtmlGenericControl;

                            // The two address lines, city, zip, delivery note, state dropdown and
                            // the spnboxInsert element are shown or hidden together, so they
                            // always share one visibility state.
                            if (IsPickupLocation)
                            {
                                txtPickupLocationAddress1Insert.Visible = true;
                                txtPickupLocationAddress2Insert.Visible = true;
                                txtCityInsert.Visible = true;
                                txtZipCodeInsert.Visible = true;
                                txtdeliveryNoteInsert.Visible = true;
                                ddlStatePickupLocationInsert.Visible = true;
                                spnbox.Visible = true;
                               
                            }
                            else
                            {
                                txtPickupLocationAddress1Insert.Visible = false;
                                txtPickupLocationAddress2Insert.Visible = false;
                                txtCityInsert.Visible = false;
                                txtZipCodeInsert.Visible = false;
                                txtdeliveryNoteInsert.Visible = false;
                                ddlStatePickupLocationInsert.Visible = false;
                                spnbox.Visible = false;
                            }
                        }
                    }

                    if (ddlDeviceTypeIDEdit != null)
                    {
                        WriteLog("ddlDeviceTypeIDEdit is not null");
                        // Same test as the insert branch, but the matching loop below compares
                        // against the row's own Edit pickup dropdown (ddlPickupLocation).
                        if (Convert.ToInt32(ddlPickUpLocation.SelectedItem.Value) != 0 && Convert.ToInt32(ddlDeviceTypeIDEdit.SelectedItem.Value) != 0)
                        {

                            ListCustomerPickupLocationResponse lstCustomerPickupLocationDestination = GetCustomerPickupLocationByDestination(Convert.ToInt32(ddlPickUpLocation.SelectedItem.Value), Convert.ToInt32(ddlDeviceTypeIDEdit.SelectedItem.Value));

                            WriteLog("lstCustomerPickupLocationDestination count are : " + (lstCustomerPickupLocationDestination != null ? lstCustomerPickupLocationDestination.listCustomerPickupLocation.Count().ToString() : "0"));

                            foreach (CustomerPickupLocationResponse oCustomerPickupLocationResponse in lstCustomerPickupLocationDestination.listCustomerPickupLocation)
                            {
                                if (oCustomerPickupLocationResponse.CustomerPickupLocationID == Convert.ToInt32(ddlPickupLocation.SelectedItem.Value) && oCustomerPickupLocationResponse.IsShippingAddress)
                                {
                                    IsPickupLocation = true;
                                    break;
                                }
                            }
                            WriteLog("IsPickupLocation : " + IsPickupLocation.ToString());

                            TextBox txtPickupLocationAddress1Edit = row.FindControl("txtPickupLocationAddress1Edit") as TextBox;
                            TextBox txtPickupLocationAddress2Edit = row.FindControl("txtPickupLocationAddress2Edit") as TextBox;
                            TextBox txtCityEdit = row.FindControl("txtCityEdit") as TextBox;
                            TextBox txtZipCodeEdit = row.FindControl("txtZipCodeEdit") as TextBox;
                            TextBox txtdeliveryNoteEdit = row.FindControl("txtdeliveryNoteEdit") as TextBox;
                            HtmlGenericControl spnbox = row.FindControl("spnboxEdit") as HtmlGenericControl;

                            if (IsPickupLocation)
                            {
                                txtPickupLocationAddress1Edit.Visible = true;
                                txtPickupLocationAddress2Edit.Visible = true;
                                txtCityEdit.Visible = true;
                                txtZipCodeEdit.Visible = true;
                                txtdeliveryNoteEdit.Visible = true;
                                ddlStatePickupLocationEdit.Visible = true;
                                spnbox.Visible = true;
                            }
                            else
                            {
                                txtPickupLocationAddress1Edit.Visible = false;
                                txtPickupLocationAddress2Edit.Visible = false;
                                txtCityEdit.Visible = false;
                                txtZipCodeEdit.Visible = false;
                                txtdeliveryNoteEdit.Visible = false;
                                ddlStatePickupLocationEdit.Visible = false;
                                spnbox.Visible = false;
                            }
                        }
                    }
                    // Runs only when the page's hdfIsAcceptBonusDay value parses to true and the
                    // sender is this row's billing profile dropdown. Comparing ClientID picks out
                    // that exact control, so other dropdowns wired to this handler skip the step.
                    if (Convert.ToBoolean(hdfIsAcceptBonusDay.Value) && ddlCommon.ClientID == ddlBillingProfile.ClientID)
                    {
                        WriteLog("enable bonus day payment method only when billing profile is bonus day profile");
                        // Looks up the profile detail by three keys: the selected billing profile,
                        // the equipment type and the page-level pickup location. All three
                        // selected values must convert to integers.
                        BillingProfileDetails bpd = new BillingProfileDetailEntity().GetBillingProfileDetailByIDAndDeviceTypeAndLocation(Convert.ToInt32(ddlBillingProfile.SelectedValue), Convert.ToInt32(ddlEquipTypeInsert.SelectedValue), Convert.ToInt32(ddlPickUpLocation.SelectedValue));
                        if (bpd != null)
                        {
                            // Only type 3 rebinds the payment methods. Other types just reset the
                            // flag and leave the current payment list as it is. The flag holds the
                            // exact strings "yes" or "false", so any code that reads it must
                            // compare against those.
                            if (bpd.BillingProfileType == 3)
                            {
                                this.ViewState["isBonusDayProfile"] = "yes";
                                BindPaymentMethod(ddlPaymentMethod);
                            }
                            else
                            {
                                this.ViewState["isBonusDayProfile"] = "false";
                            }
                            WriteLog("BindPaymentMethod successfull");
                        }
                    }
                    // Runs after the visibility and payment-method updates, so the price is
                    // recalculated on every change handled here, whether or not the bonus-day
                    // block ran.
                    SetPriceOfOrderItem(ddlBillingProfile, ddlPromo, ddlPaymentMethod, PriceLabel, PromoPriceLabel, ExtendedPriceLabel, txtPrice, txtPromoFigure, txtPromoType, txtExtPriceInsert, lblRiderRewardsInsert, ddlEquipTypeInsert, ddlPickUpLocation);
                    WriteLog("SetPriceOfOrderItem successfull.");
                }
            }
        }

        /// <summary>
        /// Handles a change of operator. It clears the sign-on-file display, loads the operator
        /// record, and preselects that operator's device type, accessory type and style where the
        /// dropdowns contain them. It then rebinds the occupants for the operator and runs the
        /// occupant handler directly.
        /// </summary>
        protected void OperatorDropdown_SelectedIndexChanged(object sender, EventArgs e)
        {
            DropDownList ddlOperator = sender as DropDownList;
            if (ddlOperator != null)
            {
                // No null check follows, so this handler requires the operator dropdown to sit
                // exactly three levels below a ListViewItem.
                ListViewItem row = ddlOperator.Parent.Parent.Parent as ListViewItem;

                Label lblSigonFile = null;
                TextBox txtIsSignOnFileInsert = null;
                DropDownList ddlEquipTypeInsert = null;
                DropDownList ddlAccessoryTypeInsert = null;
                DropDownList ddlDeviceStyle = null;
                DropDownList ddlBillingProfile = null;
                DropDownList ddlPick = null;
                DropDownList ddlOccupantInsert = null;

                if (lvEquipmentOrder.InsertItemPosition == InsertItemPosition.LastItem)
                {
                    lblSigonFile = row.FindControl("lblSigonFileInsert") as Label;
                    txtIsSignOnFileInsert = row.FindControl("txtIsSignOnFileInsert") as TextBox;
                    ddlEquipTypeInsert = row.FindControl("ddlEquipTypeInsert") as DropDownList;
                    ddlAccessoryTypeInsert = row.FindControl("ddlAccessoryTypeInsert") as DropDownList;
                    ddlDeviceStyle = row.FindControl("ddlStyleInsert") as DropDownList;
                    ddlBillingProfile = row.FindControl("ddlBillingProfileInsert") as DropDownList;
                    ddlPick = row.FindControl("ddlPickupLocationInsert") as DropDownList;
                    ImageButton noteForOccupant = row.FindControl("noteForOccupant") as ImageButton;
                    ddlOccupantInsert = row.FindControl("ddlOccupantNameInsert") as DropDownList;
                    HyperLink hypAddNewOccupant = row.FindControl("hypAddNewOccupantInsert") as HyperLink;
                }
                else
                {
                    lblSigonFile = row.FindControl("lblSigonFileEdit") as Label;
                    txtIsSignOnFileInsert = row.FindControl("txtIsSignOnFileEdit") as TextBox;
                    ddlEquipTypeInsert = row.FindControl("ddlEquipTypeEdit") as DropDownList;
                    ddlAccessoryTypeInsert = row.FindControl("ddlAccessoryTypeEdit") as DropDownList;
                    ddlDeviceStyle = row.FindControl("ddlStyleEdit") as DropDownList;
                    ddlBillingProfile = row.FindControl("ddlBillingProfileEdit") as DropDownList;
                    ddlPick = row.FindControl("ddlPickupLocationEdit") as DropDownList;
                    ImageButton noteForOccupant = row.FindControl("noteForOccupantEdit") as ImageButton;
                    ddlOccupantInsert = row.FindControl("ddlOccupantNameEdit") as DropDownList;
                    HyperLink hypAddNewOccupant = row.FindControl("hypAddNewOccupantEdit") as HyperLink;
                }
                // Cleared first, so that an empty selection or an operator that is not found
                // leaves the display blank rather than showing the previous operator's result.
                lblSigonFile.Text = "";
                txtIsSignOnFileInsert.Text = "";

                if (!string.IsNullOrEmpty(ddlOperator.SelectedValue))
                {
                    OperatorEntity oe = new OperatorEntity();
                    Operator operData = oe.GetOperatorByID(Convert.ToInt32(ddlOperator.SelectedValue));
                    if (operData != null)
                    {
                        // The device type is applied only if it is set, greater than 0 and present
                        // in the list. Setting SelectedValue to a value the list lacks throws
                        // ArgumentOutOfRangeException. Rates and accessory types are rebound only
                        // when the type was changed here.
                        if (operData.DeviceTypeID != null && operData.DeviceTypeID > 0 && ddlEquipTypeInsert.Items.FindByValue(operData.DeviceTypeID.ToString()) != null)
                        {
                            ddlEquipTypeInsert.SelectedValue = operData.DeviceTypeID.ToString();

                            BindRateInformation(ddlBillingProfile, Convert.ToInt32(ddlEquipTypeInsert.SelectedValue));
                            BindAccessoryType(ddlAccessoryTypeInsert, ddlEquipTypeInsert);
                        }
                        // Pickup locations are rebound for whatever equipment type is now
                        // selected, whether it was just preselected above or was already chosen.
                        BindPickupLocation(ddlPick, Convert.ToInt32(ddlEquipTypeInsert.SelectedValue));
                        // The sign-on check uses the page-level ddlPickUpLocation together with
                        // the current operator and equipment type. The label shows "Yes" or "No",
                        // while the text box stores "True" or "False" for later reading.
                        bool isSignOnFile = IsOperatorHasSignOnLocation(ddlOperator.SelectedValue, ddlPickUpLocation.SelectedValue, ddlEquipTypeInsert.SelectedValue);
                        lblSigonFile.Text = isSignOnFile ? "Yes" : "No";
                        txtIsSignOnFileInsert.Text = isSignOnFile ? "True" : "False";

                        // This selection comes after BindAccessoryType, so rebinding the list
                        // cannot discard it.
                        if (operData.AccessoryTypeID != null && ddlAccessoryTypeInsert.Items.FindByValue(operData.AccessoryTypeID.ToString()) != null)
                        {
                            ddlAccessoryTypeInsert.SelectedValue = operData.AccessoryTypeID.ToString();
                        }

                        // Styles are bound before the operator's stored style is selected;
                        // reversing the order would lose the selection when the items are
                        // replaced.
                        BindDeviceStyle(ddlDeviceStyle, Convert.ToInt32(ddlEquipTypeInsert.SelectedValue));
                        if (!string.IsNullOrEmpty(operData.DeviceStyle) && ddlDeviceStyle.Items.FindByValue(operData.DeviceStyle) != null)
                        {
                            ddlDeviceStyle.SelectedValue = operData.DeviceStyle;
                        }
                    }
                }

                // Rebinds occupants for the chosen operator, passing the current occupant
                // selection. This runs even when no operator is selected.
                BindOccupant(ddlOccupantInsert, ddlOccupantInsert.SelectedValue, ddlOperator.SelectedValue);
                // Calls the occupant handler directly, with null event args, so the
                // occupant-dependent controls follow the new operator without a second postback.
                OccupantDropdown_SelectedIndexChanged(ddlOccupantInsert, null);

            }
        }

        /// <summary>
        /// Handles a change of occupant, and also runs when called from the operator handler and
        /// the refresh button. It applies the occupant's stored device type, accessory type and
        /// style in the same order as the operator handler. It then decides whether the occupant
        /// choice, its note button and the add-occupant link are available.
        /// </summary>
        protected void OccupantDropdown_SelectedIndexChanged(object sender, EventArgs e)
        {
            DropDownList ddlOccupant = sender as DropDownList;
            if (ddlOccupant != null)
            {
                ListViewItem row = ddlOccupant.Parent.Parent.Parent as ListViewItem;
                DropDownList ddlEquipTypeInsert = null;
                DropDownList ddlAccessoryTypeInsert = null;
                DropDownList ddlDeviceStyle = null;
                DropDownList ddlBillingProfile = null;
                DropDownList ddlPick = null;
                ImageButton noteForOccupant = null;
                DropDownList ddlOverateByOperNameInsert = null;
                HyperLink hypAddNewOccupant = null;

                if (lvEquipmentOrder.InsertItemPosition == InsertItemPosition.LastItem)
                {
                    noteForOccupant = row.FindControl("noteForOccupant") as ImageButton;
                    DropDownList ddlOccupantNameInsert = row.FindControl("ddlOccupantNameInsert") as DropDownList;
                    ddlOverateByOperNameInsert = row.FindControl("ddlOperatorNameInsert") as DropDownList;
                    hypAddNewOccupant = row.FindControl("hypAddNewOccupantInsert") as HyperLink;
                    ddlEquipTypeInsert = row.FindControl("ddlEquipTypeInsert") as DropDownList;
                    ddlAccessoryTypeInsert = row.FindControl("ddlAccessoryTypeInsert") as DropDownList;
                    ddlDeviceStyle = row.FindControl("ddlStyleInsert") as DropDownList;
                    ddlBillingProfile = row.FindControl("ddlBillingProfileInsert") as DropDownList;
                    ddlPick = row.FindControl("ddlPickupLocationInsert") as DropDownList;
                }
                else
                {
                    ddlOverateByOperNameInsert = row.FindControl("ddlOperatorNameEdit") as DropDownList;
                    noteForOccupant = row.FindControl("noteForOccupantEdit") as ImageButton;
                    DropDownList ddlOccupantNameInsert = row.FindControl("ddlOccupantNameEdit") as DropDownList;
                    hypAddNewOccupant = row.FindControl("hypAddNewOccupantEdit") as HyperLink;
                    ddlEquipTypeInsert = row.FindControl("ddlEquipTypeEdit") as DropDownList;
                    ddlAccessoryTypeInsert = row.FindControl("ddlAccessoryTypeEdit") as DropDownList;
                    ddlDeviceStyle = row.FindControl("ddlStyleEdit") as DropDownList;
                    ddlBillingProfile = row.FindControl("ddlBillingProfileEdit") as DropDownList;
                    ddlPick = row.FindControl("ddlPickupLocationEdit") as DropDownList;
                }


                if (!string.IsNullOrEmpty(ddlOccupant.SelectedValue))
                {
                    Occupant occData = new OccupantEntity().GetOccupantByID(Convert.ToInt32(ddlOccupant.SelectedValue));
                    if (occData != null)
                    {
                        if (occData.DeviceTypeID != null && occData.DeviceTypeID > 0 && ddlEquipTypeInsert.Items.FindByValue(occData.DeviceTypeID.ToString()) != null)
                        {
                            ddlEquipTypeInsert.SelectedValue = occData.DeviceTypeID.ToString();

                            BindRateInformation(ddlBillingProfile, Convert.ToInt32(ddlEquipTypeInsert.SelectedValue));
                            BindAccessoryType(ddlAccessoryTypeInsert, ddlEquipTypeInsert);
                        }
                        BindPickupLocation(ddlPick, Convert.ToInt32(ddlEquipTypeInsert.SelectedValue));

                        // Unlike the operator record, the occupant's AccessoryTypeID is checked
                        // with string.IsNullOrEmpty, and the value must also exist in the
                        // accessory list before it is selected.
                        if (!string.IsNullOrEmpty(occData.AccessoryTypeID) && ddlAccessoryTypeInsert.Items.FindByValue(occData.AccessoryTypeID.ToString()) != null)
                        {
                            ddlAccessoryTypeInsert.SelectedValue = occData.AccessoryTypeID.ToString();
                        }

                        BindDeviceStyle(ddlDeviceStyle, Convert.ToInt32(ddlEquipTypeInsert.SelectedValue));
                        if (!string.IsNullOrEmpty(occData.DeviceStyle) && ddlDeviceStyle.Items.FindByValue(occData.DeviceStyle) != null)
                        {
                            ddlDeviceStyle.SelectedValue = occData.DeviceStyle;
                        }
                    }
                }

                // The occupant choice is enabled only when a non-zero equipment type is selected
                // and IsOperatorOccupantSame returns false for it. In every other case the
                // occupant list is disabled and rebound with "0".
                if (!string.IsNullOrEmpty(ddlEquipTypeInsert.SelectedValue) && ddlEquipTypeInsert.SelectedValue != "0" && !new DeviceTypeEntity().IsOperatorOccupantSame(Convert.ToInt32(ddlEquipTypeInsert.SelectedValue)))
                {
                    // The add-occupant link is shown only for an operator value above 0, and the
                    // operator ID is carried in its opid query parameter. Example: operator 42
                    // gives AddNewOccupant.aspx?opid=42.
                    if (!string.IsNullOrEmpty(ddlOverateByOperNameInsert.SelectedValue) && Convert.ToInt32(ddlOverateByOperNameInsert.SelectedValue) > 0)
                    {
                        hypAddNewOccupant.NavigateUrl = "AddNewOccupant.aspx?opid=" + ddlOverateByOperNameInsert.SelectedValue;
                        hypAddNewOccupant.Visible = true;
                    }
                    else
                    {
                        hypAddNewOccupant.Visible = false;
                    }
                    ddlOccupant.Enabled = true;
                    noteForOccupant.Visible = true;
                }
                else
                {
                    hypAddNewOccupant.Visible = false;
                    noteForOccupant.Visible = false;
                    ddlOccupant.Enabled = false;
                    // Rebinding with "0" resets the occupant list for the current operator while
                    // it is disabled.
                    BindOccupant(ddlOccupant, "0", ddlOverateByOperNameInsert.SelectedValue);
                }
            }
        }

        /// <summary>
        /// Handles a change of equipment type. It rebinds styles, operators, billing rates,
        /// accessory types and pickup locations for the new type, and recomputes the sign-on-file
        /// display. It then applies the same occupant enable/disable rule as the occupant handler.
        /// The selected value must convert to an integer.
        /// </summary>
        protected void EquipTypeDropDown_SelectedIndexChanged(object sender, EventArgs e)
        {
            DropDownList ddlEquipType = sender as DropDownList;
            if (ddlEquipType != null)
            {
                ListViewItem row = ddlEquipType.Parent.Parent.Parent as ListViewItem;
                HyperLink hypAddNewOccupant = null;
                DropDownList ddlDeviceStyle = null;
                DropDownList ddlOperator = null;
                DropDownList ddlOccupant = null;
                Label lblSigonFile = null;
                TextBox txtIsSignOnFileInsert = null;
                DropDownList ddlBillingProfile = null;
                DropDownList ddlAccessoryType = null;
                DropDownList ddlPickup = null;
                ImageButton noteForOccupant = null;

                if (lvEquipmentOrder.InsertItemPosition == InsertItemPosition.LastItem)
                {
                    hypAddNewOccupant = row.FindControl("hypAddNewOccupantInsert") as HyperLink;
                    noteForOccupant = row.FindControl("noteForOccupant") as ImageButton;
                    ddlDeviceStyle = row.FindControl("ddlStyleInsert") as DropDownList;
                    ddlOperator = row.FindControl("ddlOperatorNameInsert") as DropDownList;
                    ddlOccupant = row.FindControl("ddlOccupantNameInsert") as DropDownList;
                    lblSigonFile = row.FindControl("lblSigonFileInsert") as Label;
                    txtIsSignOnFileInsert = row.FindControl("txtIsSignOnFileInsert") as TextBox;
                    ddlBillingProfile = row.FindControl("ddlBillingProfileInsert") as DropDownList;
                    ddlAccessoryType = row.FindControl("ddlAccessoryTypeInsert") as DropDownList;
                    ddlPickup = row.FindControl("ddlPickupLocationInsert") as DropDownList;
                }
                else
                {
                    hypAddNewOccupant = row.FindControl("hypAddNewOccupantEdit") as HyperLink;
                    noteForOccupant = row.FindControl("noteForOccupantEdit") as ImageButton;
                    ddlDeviceStyle = row.FindControl("ddlStyleEdit") as DropDownList;
                    ddlOperator = row.FindControl("ddlOperatorNameEdit") as DropDownList;
                    ddlOccupant = row.FindControl("ddlOccupantNameEdit") as DropDownList;
                    lblSigonFile = row.FindControl("lblSigonFileEdit") as Label;
                    txtIsSignOnFileInsert = row.FindControl("txtIsSignOnFileEdit") as TextBox;
                    ddlBillingProfile = row.FindControl("ddlBillingProfileEdit") as DropDownList;
                    ddlAccessoryType = row.FindControl("ddlAccessoryTypeEdit") as DropDownList;
                    ddlPickup = row.FindControl("ddlPickupLocationEdit") as DropDownList;
                }
                BindDeviceStyle(ddlDeviceStyle, Convert.ToInt32(ddlEquipType.SelectedValue));

                // Operators are rebound for the new type before the sign-on check, so the check
                // uses the operator selection as it stands after rebinding.
                BindOperator(ddlOperator, ddlOperator.SelectedValue, ddlEquipType.SelectedValue);

                bool isSignOnFile = IsOperatorHasSignOnLocation(ddlOperator.SelectedValue, ddlPickUpLocation.SelectedValue, ddlEquipType.SelectedValue);

                lblSigonFile.Text = isSignOnFile ? "Yes" : "No";
                txtIsSignOnFileInsert.Text = isSignOnFile ? "True" : "False";

                BindRateInformation(ddlBillingProfile, Convert.ToInt32(ddlEquipType.SelectedValue));

                BindAccessoryType(ddlAccessoryType, ddlEquipType);

                BindPickupLocation(ddlPickup, Convert.ToInt32(ddlEquipType.SelectedValue));

                if (!string.IsNullOrEmpty(ddlEquipType.SelectedValue) && ddlEquipType.SelectedValue != "0" && !new DeviceTypeEntity().IsOperatorOccupantSame(Convert.ToInt32(ddlEquipType.SelectedValue)))
                {
                    // Occupants are rebound with the current selection only while the occupant
                    // choice is enabled; the disabled branch rebinds them with "0" instead.
                    BindOccupant(ddlOccupant, ddlOccupant.SelectedValue, ddlOperator.SelectedValue);
                    if (!string.IsNullOrEmpty(ddlOperator.SelectedValue) && Convert.ToInt32(ddlOperator.SelectedValue) > 0)
                    {
                        hypAddNewOccupant.NavigateUrl = "AddNewOccupant.aspx?opid=" + ddlOperator.SelectedValue;
                        hypAddNewOccupant.Visible = true;
                    }
                    else
                    {
                        hypAddNewOccupant.Visible = false;
                    }
                    ddlOccupant.Enabled = true;
                    noteForOccupant.Visible = true;
                }
                else
                {
                    hypAddNewOccupant.Visible = false;
                    noteForOccupant.Visible = false;
                    ddlOccupant.Enabled = false;
                    BindOccupant(ddlOccupant, "0", ddlOperator.SelectedValue);
                }
            }
        }

        /// <summary>
        /// Rebinds the operator and occupant lists of the button's row, preferring IDs typed into
        /// the hidden new-operator and new-occupant text boxes. It then runs both dropdown handlers
        /// directly so the dependent controls follow.
        /// </summary>
        protected void btnRefreshOperatorData_Click(object sender, EventArgs e)
        {
            Button btnSaverecord = sender as Button;

            if (btnSaverecord != null)
            {
                ListViewItem currentRow = btnSaverecord.Parent.Parent.Parent as ListViewItem;
                DropDownList ddlEqType = null;
                DropDownList ddlOperator = null;
                DropDownList ddlOccupant = null;
                TextBox txtNewOperatorID = null;
                TextBox txtNewOccupantID = null;
                if (lvEquipmentOrder.InsertItemPosition == InsertItemPosition.LastItem)
                {
                    DropDownList ddlEquipTypeInsert = currentRow.FindControl("ddlEquipTypeInsert") as DropDownList;
                    ddlEqType = (currentRow.FindControl("ddlEquipTypeInsert") as DropDownList);
                    ddlOperator = (currentRow.FindControl("ddlOperatorNameInsert") as DropDownList);
                    ddlOccupant = (currentRow.FindControl("ddlOccupantNameInsert") as DropDownList);
                    txtNewOperatorID = (currentRow.FindControl("txtNewOperatorIDInsert") as TextBox);
                    txtNewOccupantID = (currentRow.FindControl("txtNewOccupantIDInsert") as TextBox);
                }
                else
                {
                    DropDownList ddlEquipTypeInsert = currentRow.FindControl("ddlEquipTypeInsert") as DropDownList;
                    ddlEqType = (currentRow.FindControl("ddlEquipTypeEdit") as DropDownList);
                    ddlOperator = (currentRow.FindControl("ddlOperatorNameEdit") as DropDownList);
                    ddlOccupant = (currentRow.FindControl("ddlOccupantNameEdit") as DropDownList);
                    txtNewOperatorID = (currentRow.FindControl("txtNewOperatorIDEdit") as TextBox);
                    txtNewOccupantID = (currentRow.FindControl("txtNewOccupantIDEdit") as TextBox);
                }
                // The occupant ID is taken as entered, without trimming, and may be empty. The
                // operator ID is the trimmed new-operator text when that is not blank; otherwise
                // it is the current selection. Example: "42 " becomes "42".
                string occId = txtNewOccupantID.Text;
                string optId = string.Empty;
                if (txtNewOperatorID.Text.Trim() != string.Empty)
                {
                    optId = txtNewOperatorID.Text.Trim();
                }
                else
                {
                    optId = ddlOperator.SelectedValue;
                }

                BindOperator(ddlOperator, optId, ddlEqType.SelectedValue);
                // The operator handler itself rebinds the occupants with the previous selection.
                // The following BindOccupant call therefore runs afterwards, so that occId is what
                // ends up being applied, and the occupant handler is then rerun for it.
                OperatorDropdown_SelectedIndexChanged(ddlOperator, null);
                BindOccupant(ddlOccupant, occId, optId);
                OccupantDropdown_SelectedIndexChanged(ddlOccupant, null);
            }
        }

        /// <summary>
        /// Recomputes the order total summary on request; the handler below does the same thing for
        /// a second button.
        /// </summary>
        protected void btnRefreshTotalOrderSum_Click(object sender, EventArgs e)
        {
            SetTotalOrderSumDetail();
        }
        protected void EXTbtnRefreshTotalOrderSum_Click(object sender, EventArgs e)
        {
            SetTotalOrderSumDetail();
        }
        protected void chkBillCustomerLaterDate_CheckedChanged(object sender, EventArgs e)
        {

        }
    }
}
