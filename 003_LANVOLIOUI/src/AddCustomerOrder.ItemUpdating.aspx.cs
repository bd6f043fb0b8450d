/*
 * Handles edit, delete and cancel events for the equipment rows of a customer order, and looks up
 * the pickup locations for a destination and device type. The working copy of the rows is a
 * List<CustomerOrderItem> kept in ViewState under "customerOrderEquipmentItemList". Each handler
 * finds a row by the GUID in its lblCustomerOrderRandomID label, changes that list, and then
 * rebinds through BindCustomerOrderEquipmentData and BindOperatorWithAssociatedCompany. The update
 * handler asks the pickup-location lookup whether the chosen location is a shipping address, and
 * keeps or clears the shipping state based on the answer. The two lookup methods do the same work,
 * one as an instance method and one static.
 */
using LANVOLIO.BAL;
using LANVOLIO.BAL.ServiceClass;
using LANVOLIO.DAL;
using LANVOLIO.UI.Helper;
using LANVOLIO.Utility;
using Newtonsoft.Json;
using iTextSharp.text;
using iTextSharp.text.pdf;
using opt = iTextSharp.text.pdf;
using static System.Net.Mime.MediaTypeNames;
using Amazon.S3.Model;
using Amazon.S3.Transfer;
using Amazon.S3;
using Amazon.Runtime;
using Amazon;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Caching;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace LANVOLIO.UI
{
    public partial class AddCustomerOrder : System.Web.UI.Page
    {
        /// <summary>
        /// Copies the edited controls of one row back into the matching item of the ViewState list;
        /// nothing is written to the database here. The row is found by its GUID label rather than
        /// by e.ItemIndex into the list. If no item has that GUID, no fields change, but the edit
        /// row still closes and the data is rebound.
        /// </summary>
        protected void lvEquipmentOrder_ItemUpdating(object sender, ListViewUpdateEventArgs e)
        {
            // The items are changed in place, and the list object is still referenced by ViewState
            // when page state is saved at the end of the request, so the edits carry over to later
            // postbacks.
            List<CustomerOrderItem> lstCustomerOrderItem = ViewState["customerOrderEquipmentItemList"] as List<CustomerOrderItem>;

            var item = lvEquipmentOrder.Items[e.ItemIndex];
            // This is the pickup location chosen in the row's edit dropdown, not the page-level
            // ddlPickUpLocation. It is used both to load the location record and to match against
            // the lookup results further down.
            int destinationNewID = Convert.ToInt32(((DropDownList)item.FindControl("ddlPickupLocationEdit")).SelectedValue);

            // The Guid constructor throws a FormatException if the label text is not a valid GUID.
            Guid customerorderRandomID = new Guid(((System.Web.UI.WebControls.Label)(item.FindControl("lblCustomerOrderRandomID"))).Text);
            var selectedRow = lstCustomerOrderItem.Where(x => x.CustomerOrderRandomID == customerorderRandomID).FirstOrDefault();
            if (selectedRow != null)
            {
                selectedRow.BillingProfileID = Convert.ToInt32(((DropDownList)item.FindControl("ddlBillingProfileEdit")).SelectedValue);
                selectedRow.BillingProfileName = ((DropDownList)item.FindControl("ddlBillingProfileEdit")).SelectedItem.Text;
                // The flag is reset before the lookup so that moving a row away from a type-3
                // profile clears it. If no detail record is found, the flag stays false.
                selectedRow.IsBonusBillingProfile = false;
                BillingProfileEntity objBillingProfileEntity = new BillingProfileEntity();
                // The detail is looked up by the selected profile, the device type chosen in the
                // row, and the page-level ddlPickUpLocation value. Only BillingProfileType 3 marks
                // the row as a bonus profile.
                BillingProfileDetails objbillingProfileDetails = new BillingProfileDetailEntity().GetBillingProfileDetailByIDAndDeviceTypeAndLocation(Convert.ToInt32(selectedRow.BillingProfileID), Convert.ToInt32(((DropDownList)item.FindControl("ddlEquipTypeEdit")).SelectedValue), Convert.ToInt32(ddlPickUpLocation.SelectedValue));
                if (objbillingProfileDetails != null)
                {
                    if (objbillingProfileDetails.BillingProfileType == 3)
                    {
                        selectedRow.IsBonusBillingProfile = true;
                    }
                }

                selectedRow.DeviceTypeID = Convert.ToInt32(((DropDownList)item.FindControl("ddlEquipTypeEdit")).SelectedValue);
                selectedRow.DeviceTypeName = ((DropDownList)item.FindControl("ddlEquipTypeEdit")).SelectedItem.Text;
                selectedRow.AccessoryTypeID = Convert.ToInt32(((DropDownList)item.FindControl("ddlAccessoryTypeEdit")).SelectedValue);
                selectedRow.AccessoryTypeName = ((DropDownList)item.FindControl("ddlAccessoryTypeEdit")).SelectedItem.Text;
                selectedRow.StyleName = ((DropDownList)item.FindControl("ddlStyleEdit")).SelectedValue;
                selectedRow.OperatorID = Convert.ToInt32(((DropDownList)item.FindControl("ddlOperatorNameEdit")).SelectedValue);
                selectedRow.OccupantID = Convert.ToInt32(((DropDownList)item.FindControl("ddlOccupantNameEdit")).SelectedValue);
                selectedRow.OperatorName = ((DropDownList)item.FindControl("ddlOperatorNameEdit")).SelectedItem.Text;
                selectedRow.OccupantName = ((DropDownList)item.FindControl("ddlOccupantNameEdit")).SelectedItem.Text;
                // Reward points come from a label, not an input. Convert.ToDecimal throws on empty
                // or non-numeric text.
                selectedRow.RiderRewardPoint = Convert.ToDecimal(((Label)item.FindControl("lblRiderRewardsEdit")).Text);
                // IsShippingAddress comes from the record of the chosen pickup location. An ID
                // with no record gives false, which later clears every shipping field on the row.
                var objCustomerPickupLocation = new CustomerPickupLocationEntity().GetCustomerPickupLocationByID((long)destinationNewID);
                if (objCustomerPickupLocation != null)
                {
                    selectedRow.IsShippingAddress = Convert.ToBoolean((objCustomerPickupLocation.IsShippingAddress));
                }
                else
                {
                    selectedRow.IsShippingAddress = false;
                }
                // The shipping text fields are copied unconditionally here. They are blanked again
                // near the end if the location turns out not to be a shipping address.
                selectedRow.ShippingAddressLine1 = ((TextBox)item.FindControl("txtPickupLocationAddress1Edit")).Text;
                selectedRow.ShippingAddressLine2 = ((TextBox)item.FindControl("txtPickupLocationAddress2Edit")).Text;
                selectedRow.ShippingCity = ((TextBox)item.FindControl("txtCityEdit")).Text;
                selectedRow.ShippingZipcode = ((TextBox)item.FindControl("txtZipCodeEdit")).Text;
                selectedRow.ShippingDeliveryNote = ((TextBox)item.FindControl("txtdeliveryNoteEdit")).Text;
                if (selectedRow.IsShippingAddress)
                {
                    // A shipping address must have a state with a value above zero. Returning here
                    // skips the EditIndex reset and the rebind, so the row stays in edit mode.
                    // Fields already copied above remain changed in the list.
                    if (Convert.ToInt32(((DropDownList)item.FindControl("ddlStatePickupLocationEdit")).SelectedValue) <= 0)
                    {
                        CommonHelper.ShowMessage(MessageType.error, "Please select state in pick-up location", divMsg, lblMsg);
                        return;
                    }
                }

                // The lookup runs only when both the page destination and the row's device type
                // are non-zero. Otherwise this stays false and the shipping state is cleared.
                bool IsPickupAddressCorrect = false;
                if (Convert.ToInt32(ddlPickUpLocation.SelectedItem.Value) != 0 && selectedRow.DeviceTypeID != 0)
                {
                    // The lookup returns a null list when it finds no records or fails, which is
                    // why the loop falls back to an empty list. Example: if the lookup returns
                    // location 12 flagged as a shipping address and destinationNewID is 12, the
                    // state is kept.
                    var pickUpLocationList = GetCustomerPickupLocationByDestination(Convert.ToInt32(ddlPickUpLocation.SelectedItem.Value), ((CustomerOrderItem)selectedRow).DeviceTypeID);
                    foreach (var item1 in pickUpLocationList.listCustomerPickupLocation ?? new List<CustomerPickupLocationResponse>())
                    {
                        // This compares against the pickup location chosen in the edit dropdown.
                        // The state is kept only when that location is a shipping address for the
                        // current destination and equipment type.
                        if (item1.CustomerPickupLocationID == destinationNewID && item1.IsShippingAddress == true)
                        {
                            IsPickupAddressCorrect = true;
                            break;
                        }
                    }
                }

                if (IsPickupAddressCorrect)
                {
                    // The state ID is taken from the edit dropdown, and its name is read from the
                    // state table by that ID. If GetStateByID finds nothing, the ID is updated
                    // while ShippingStateName keeps its previous value.
                    selectedRow.ShippingStateID = Convert.ToInt32(((DropDownList)item.FindControl("ddlStatePickupLocationEdit")).SelectedValue);

                    StateEntity objState = new StateEntity();
                    LANVOLIO.DAL.State state = new LANVOLIO.DAL.State();
                    state = objState.GetStateByID((int)selectedRow.ShippingStateID);
                    if (state != null)
                    {
                        selectedRow.ShippingStateName = state.StateName;
                    }
                }
                else
                {

                    // The chosen location is not a shipping address for this destination and
                    // device type, so no state is stored.
                    selectedRow.ShippingStateName = "";
                    selectedRow.ShippingStateID = null;
                }
                // The sign-on-file flag changes only when its hidden text box has a value.
                // Convert.ToBoolean accepts "True" or "False" in any letter case and throws on
                // anything else.
                if (!string.IsNullOrEmpty((((TextBox)item.FindControl("txtIsSignOnFileEdit")).Text)))
                {
                    selectedRow.IsSignOnFile = Convert.ToBoolean((((TextBox)item.FindControl("txtIsSignOnFileEdit")).Text));
                }
                TextBox txtArrivalDate = (TextBox)item.FindControl("txtArrivalDateEdit");
                TextBox txtArrivalTime = (TextBox)item.FindControl("txtArrivalTimeEdit");
                // Arrival is replaced only when both the date and the time are filled in;
                // otherwise the earlier value stays. The departure block below follows the same
                // rule.
                if (!string.IsNullOrEmpty(txtArrivalDate.Text) && !string.IsNullOrEmpty(txtArrivalTime.Text))
                {
                    selectedRow.ArrivalDate = CommonHelper.GetCombineDatetime(txtArrivalDate.Text.Trim(), txtArrivalTime.Text.Trim());
                }
                TextBox txtDepartureDate = (TextBox)item.FindControl("txtDepartureDateEdit");
                TextBox txtDepartureTime = (TextBox)item.FindControl("txtDepartureTimeEdit");
                if (!string.IsNullOrEmpty(txtDepartureDate.Text) && !string.IsNullOrEmpty(txtDepartureTime.Text))
                {
                    selectedRow.DepartureDate = CommonHelper.GetCombineDatetime(txtDepartureDate.Text.Trim(), txtDepartureTime.Text.Trim());
                }
                // Price and ExtPrice are stored as typed in the edit row and are not recalculated
                // here. Both throw on non-numeric text.
                selectedRow.Price = Convert.ToDecimal(((TextBox)item.FindControl("txtPriceEdit")).Text);
                selectedRow.PromotionID = Convert.ToInt32(((DropDownList)item.FindControl("ddlPromosEdit")).SelectedValue);
                // Promotion details are read only when a promotion ID above zero is selected;
                // otherwise they are reset to empty, zero and false. PromotionFigure uses
                // Convert.ToInt32, so text such as "10.5" throws.
                if (selectedRow.PromotionID > 0)
                {
                    selectedRow.PromotionName = ((DropDownList)item.FindControl("ddlPromosEdit")).SelectedItem.Text;
                    selectedRow.PromotionFigure = Convert.ToInt32(((TextBox)item.FindControl("txtPromoFigureEdit")).Text);
                    selectedRow.PromotionType = Convert.ToBoolean(((TextBox)item.FindControl("txtPromoTypeEdit")).Text);
                }
                else
                {
                    selectedRow.PromotionName = "";
                    selectedRow.PromotionFigure = 0;
                    selectedRow.PromotionType = false;
                }
                selectedRow.ExtPrice = Convert.ToDecimal(((TextBox)item.FindControl("txtExtPriceEdit")).Text);
                selectedRow.PaymentMethodID = Convert.ToInt32(((DropDownList)item.FindControl("ddlPaymentMethodEdit")).SelectedValue);
                selectedRow.PaymentMethodName = ((DropDownList)item.FindControl("ddlPaymentMethodEdit")).SelectedItem.Text;
                // The same value as destinationNewID, read again from the same dropdown.
                selectedRow.PickupLocationID = Convert.ToInt32(((DropDownList)item.FindControl("ddlPickupLocationEdit")).SelectedValue);
                selectedRow.PickupLocationName = ((DropDownList)item.FindControl("ddlPickupLocationEdit")).SelectedItem.Text;
                selectedRow.Note = (((TextBox)item.FindControl("txtNotesEdit")).Text).Trim();
                // Shipping and pickup are kept mutually exclusive. A shipping row loses its pickup
                // name; a pickup row loses every shipping field, including the state set above.
                if (selectedRow.IsShippingAddress)
                {
                    selectedRow.PickupLocationName = string.Empty;
                }
                else
                {
                    selectedRow.ShippingAddressLine1 = string.Empty;
                    selectedRow.ShippingAddressLine2 = string.Empty;
                    selectedRow.ShippingCity = string.Empty;
                    selectedRow.ShippingZipcode = string.Empty;
                    selectedRow.ShippingDeliveryNote = string.Empty;
                    selectedRow.ShippingStateName = string.Empty;
                    selectedRow.ShippingStateID = null;
                }
            }
            // Leaves edit mode, re-enables the add-operator button and drops the class from
            // divAddOperator. Then it rebinds so the list view shows the updated items.
            lvEquipmentOrder.EditIndex = -1;
            btnAddAnotherOperator.Enabled = true;
            divAddOperator.Attributes.Remove("class");

            BindCustomerOrderEquipmentData();
            BindOperatorWithAssociatedCompany();
        }
        /// <summary>
        /// Removes the row with the matching GUID from the ViewState list. Panel visibility then
        /// follows the removed row's OrderId: 0 hides the submit and credit-card panels, and any
        /// other value shows the submit panel.
        /// </summary>
        protected void lvEquipmentOrder_ItemDeleting(object sender, ListViewDeleteEventArgs e)
        {
            List<CustomerOrderItem> lstCustomerOrderItem = ViewState["customerOrderEquipmentItemList"] as List<CustomerOrderItem>;
            var item = lvEquipmentOrder.Items[e.ItemIndex];
            Guid customerorderRandomID = new Guid(((System.Web.UI.WebControls.Label)(item.FindControl("lblCustomerOrderRandomID"))).Text);
            var selectedRow = lstCustomerOrderItem.Where(x => x.CustomerOrderRandomID == customerorderRandomID).FirstOrDefault();
            if (selectedRow != null)
            {
                lstCustomerOrderItem.Remove(selectedRow);
            }
            if (selectedRow.OrderId == 0)
            {
                divSumbitOrderPanel.Visible = false;
                divCreditCardInformation.Visible = false;
            }
            else
            {
                divSumbitOrderPanel.Visible = true;
            }
            lvEquipmentOrder.EditIndex = -1;
            BindCustomerOrderEquipmentData();
            BindOperatorWithAssociatedCompany();
        }
        /// <summary>
        /// Cancelling an insert is handed to CancelAddNew, while cancelling an edit only resets
        /// EditIndex. After the rebind, the submit panel is shown only while some item still has
        /// OrderId 0. The credit-card panel is hidden in both cases.
        /// </summary>
        protected void lvEquipmentOrder_ItemCanceling(object sender, ListViewCancelEventArgs e)
        {
            if (e.CancelMode == ListViewCancelMode.CancelingInsert)
            {
                CancelAddNew();
            }
            else
            {
                lvEquipmentOrder.EditIndex = -1;
            }
            BindCustomerOrderEquipmentData();
            // The list is read after binding, so the OrderId check sees its current contents.
            List<CustomerOrderItem> lstCustomerOrderItem = ViewState["customerOrderEquipmentItemList"] as List<CustomerOrderItem>;
            if (lstCustomerOrderItem.Where(x => x.OrderId == 0).FirstOrDefault() != null)
            {
                divSumbitOrderPanel.Visible = true;
                divCreditCardInformation.Visible = false;
            }
            else
            {
                divSumbitOrderPanel.Visible = false;
                divCreditCardInformation.Visible = false;
            }

        }
        /// <summary>
        /// When the insert row is at the end of the list, the UniqueID of its refresh button is
        /// written into the span's inner HTML, so the button's server name appears in the rendered
        /// page. Totals are computed at PreRender, after every event handler of the request has
        /// changed the list.
        /// </summary>
        protected void lvEquipmentOrder_PreRender(object sender, EventArgs e)
        {
            if (lvEquipmentOrder.InsertItemPosition == InsertItemPosition.LastItem)
            {
                ((HtmlGenericControl)lvEquipmentOrder.InsertItem.FindControl("spanRefreshOperatorDataIDInsert")).InnerHtml = ((Button)lvEquipmentOrder.InsertItem.FindControl("btnRefreshOperatorDataInsert")).UniqueID.ToString();
            }
            SetTotalOrderSumDetail();
        }

        /// <summary>
        /// Converts the data-layer rows for a destination and device type into response objects;
        /// true is passed as the third argument of the data call. There are three outcomes. With
        /// records, it returns ServicesConstant.StatusCode and the list. With no records, it
        /// returns an empty status, NoRecord and a null list. On an exception, it returns
        /// SomeErrorOccure with the exception text in ErrorMessage.
        /// </summary>
        public ListCustomerPickupLocationResponse GetCustomerPickupLocationByDestination(int destinationID, int deviceTypeID)
        {
            CustomerPickupLocationEntity objCustomerPickupLocationEntity = new CustomerPickupLocationEntity();
            ListCustomerPickupLocationResponse objListWebsiteCouponResponse = new ListCustomerPickupLocationResponse();
            try
            {
                List<LANVOLIO.DAL.CustomerPickupLocationByDestination> lstCustomerPickupLocation = new List<LANVOLIO.DAL.CustomerPickupLocationByDestination>();
                lstCustomerPickupLocation = objCustomerPickupLocationEntity.GetCustomerPickupLocationByDestination(destinationID, deviceTypeID, true);
                // Both a null and an empty result from the data layer take the NoRecord branch, so
                // callers must handle a null listCustomerPickupLocation.
                if (lstCustomerPickupLocation != null && lstCustomerPickupLocation.Count > 0)
                {
                    var lstCustomerPickupLocationResponse = new List<CustomerPickupLocationResponse>();
                    foreach (var item in lstCustomerPickupLocation)
                    {
                        lstCustomerPickupLocationResponse.Add(new CustomerPickupLocationResponse
                        {
                            CustomerPickupLocationID = item.ID,
                            CustomerPickuplocationName = item.CustomerPickupLocationName,
                            IsAvailableOrNot = Convert.ToBoolean(item.IsAvailableOrNot),
                            IsShippingAddress = Convert.ToBoolean(item.IsShippingAddress)

                        });
                    }
                    objListWebsiteCouponResponse.StatusCode = ServicesConstant.StatusCode;
                    objListWebsiteCouponResponse.Message = string.Empty;
                    objListWebsiteCouponResponse.listCustomerPickupLocation = lstCustomerPickupLocationResponse;
                }
                else
                {
                    objListWebsiteCouponResponse.StatusCode = string.Empty;
                    objListWebsiteCouponResponse.Message = ServicesConstant.NoRecord;
                    objListWebsiteCouponResponse.listCustomerPickupLocation = null;
                }
                return objListWebsiteCouponResponse;
            }
            catch (Exception ex)
            {
                objListWebsiteCouponResponse.StatusCode = string.Empty;
                objListWebsiteCouponResponse.Message = ServicesConstant.SomeErrorOccure;
                objListWebsiteCouponResponse.ErrorMessage = ex != null ? Convert.ToString(ex) : string.Empty;
                return objListWebsiteCouponResponse;
            }
        }
        /// <summary>
        /// The same lookup and the same three outcomes as the instance method above, declared
        /// static so it can be called without a page instance.
        /// </summary>
        public static ListCustomerPickupLocationResponse GetCustomerPickupLocationByDestinations(int destinationID, int deviceTypeID)
        {
            CustomerPickupLocationEntity objCustomerPickupLocationEntity = new CustomerPickupLocationEntity();
            ListCustomerPickupLocationResponse objListWebsiteCouponResponse = new ListCustomerPickupLocationResponse();
            try
            {
                List<LANVOLIO.DAL.CustomerPickupLocationByDestination> lstCustomerPickupLocation = new List<LANVOLIO.DAL.CustomerPickupLocationByDestination>();
                lstCustomerPickupLocation = objCustomerPickupLocationEntity.GetCustomerPickupLocationByDestination(destinationID, deviceTypeID, true);
                if (lstCustomerPickupLocation != null && lstCustomerPickupLocation.Count > 0)
                {
                    var lstCustomerPickupLocationResponse = new List<CustomerPickupLocationResponse>();
                    foreach (var item in lstCustomerPickupLocation)
                    {
                        lstCustomerPickupLocationResponse.Add(new CustomerPickupLocationResponse
                        {
                            CustomerPickupLocationID = item.ID,
                            CustomerPickuplocationName = item.CustomerPickupLocationName,
                            IsAvailableOrNot = Convert.ToBoolean(item.IsAvailableOrNot),
                            IsShippingAddress = Convert.ToBoolean(item.IsShippingAddress)

                        });
                    }
                    objListWebsiteCouponResponse.StatusCode = ServicesConstant.StatusCode;
                    objListWebsiteCouponResponse.Message = string.Empty;
                    objListWebsiteCouponResponse.listCustomerPickupLocation = lstCustomerPickupLocationResponse;
                }
                else
                {
                    objListWebsiteCouponResponse.StatusCode = string.Empty;
                    objListWebsiteCouponResponse.Message = ServicesConstant.NoRecord;
                    objListWebsiteCouponResponse.listCustomerPickupLocation = null;
                }
                return objListWebsiteCouponResponse;
            }
            catch (Exception ex)
            {
                objListWebsiteCouponResponse.StatusCode = string.Empty;
                objListWebsiteCouponResponse.Message = ServicesConstant.SomeErrorOccure;
                objListWebsiteCouponResponse.ErrorMessage = ex != null ? Convert.ToString(ex) : string.Empty;
                return objListWebsiteCouponResponse;
            }
        }

    }
}
