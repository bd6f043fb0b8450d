/*
 * Runs the postback handlers and the loading code for the page that creates and edits a customer
 * equipment order. BindCustomerOrderData reads the order and passes control to BindCustomerData,
 * which renders the customer's addresses and copies billing fields into hidden fields. It also
 * fills the saved-card list that decides which payment sections show. Later handlers read those
 * hidden fields: the billing-address checkbox copies them back into the text boxes, and pricing
 * and rewards code parse the "True"/"False" strings kept in hdfIsAcceptBonusDay and
 * hdnCustomerRewardTurn. The order item list kept in ViewState under
 * "customerOrderEquipmentItemList" is shared by the payment-type change, operator binding and
 * reward totals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using LANVOLIO.DAL;
using LANVOLIO.BAL;
using LANVOLIO.UI.Helper;
using LANVOLIO.Utility;
using System.Transactions;

namespace LANVOLIO.UI
{
    public partial class AddCustomerOrder : System.Web.UI.Page
    {
        /// <summary>
        /// Radio button toggle for existing or new credit card 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void chkSelectPaymentOption_CheckedChanged(object sender, EventArgs e)
        {
            EnabledDisabledCreditCardOption();
            divCreditCardDetail.Visible = true; 

            // divSelectPaymentOption is shown by BindCustomerData only when the customer has saved
            // cards, so when it is hidden the new-card entry is the only choice, whatever the
            // checkbox says.
            if(divSelectPaymentOption.Visible)
            {                
                // Checked means pay with a saved card and unchecked means enter a new card. The
                // duplicate-name validator below runs only while the new-card section is visible,
                // so this toggle also decides whether that check happens.
                if (chkSelectPaymentOption.Checked)
                {
                    divExistCreditCardSection.Visible = true;
                    divNewCreditCardSection.Visible = false;
                }
                else if (!chkSelectPaymentOption.Checked)
                {
                    divExistCreditCardSection.Visible = false;
                    divNewCreditCardSection.Visible = true;
                    // Only the new-card path turns its input fields on. The saved-card path leaves
                    // them in whatever state they were already in.
                    EnabledDisabledNewCreditCardField(true);
                }
            }
            else
            {
                divExistCreditCardSection.Visible = false;
                divNewCreditCardSection.Visible = true;
                EnabledDisabledNewCreditCardField(true);
            }                         
        }

        /// <summary>
        /// Button click submits the order
        /// Saves the order into the database
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // Page.IsValid includes the server-side duplicate-name validator, so an order whose
            // new-card name matches another customer is never saved.
            if (Page.IsValid)
            {
                SaveCustomerOrderDetail();
            }
        }

        /// <summary>
        /// Button click chnages the payment type in the equipment order
        /// Saves the order into the database
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnChangePaymentType_Click(object sender, EventArgs e)
        {
            // The order's items are loaded again from storage before the payment method is
            // changed. The next line reads the list from ViewState, so it relies on this call
            // having stored it there.
            SetCustomerOrderEquipmentData(Convert.ToInt32(ViewState["NewEquipmentOrderID"]));
            // Where returns the same item objects that sit in the ViewState list, so changing them
            // in the loop also changes the stored list with no need to assign it again.
            List<CustomerOrderItem> lstItem = (ViewState["customerOrderEquipmentItemList"] as List<CustomerOrderItem>).Where(x => x.PaymentMethodID == 1).ToList();
            foreach (var item in lstItem)
            {
                // Every item whose PaymentMethodID is 1 is moved to ID 3 with the name "Cash".
                // Items with any other method are left as they are.
                item.PaymentMethodID = 3;//Cash
                item.PaymentMethodName = "Cash";
            }
            // The grid is rebound and the totals are worked out again before the save, so the
            // saved order matches the changed payment methods.
            BindCustomerOrderEquipmentData();
            SetTotalOrderSumDetail();

            SaveCustomerOrderDetail();
        }

        /// <summary>
        /// Page refreshes on cancel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            // Redirecting to the full current URL, query string included, drops all postback and
            // ViewState changes and reloads the same order from scratch.
            Response.Redirect(Request.Url.ToString());
        }

        /// <summary>
        /// Server custom validator to check the input for duplicate customer name
        /// False is returned if there is an existing name.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void cvDuplicateCustomerName_ServerCustomerNameValidate(object sender, ServerValidateEventArgs e)
        {
            CustomerEntity be = new CustomerEntity();            

            // Check only when new credit card details is entered
            if (divNewCreditCardSection.Visible)
            {
                // The names are trimmed before comparing. The current customer ID is passed as
                // well, and Convert.ToInt32 throws if hdfCustomerID holds an empty or non-numeric
                // string. When the new-card section is hidden, e.IsValid is left as it is.
                if (be.IsDuplicateCustomerName(txtFirstName.Text.Trim(), txtMiddleName.Text.Trim(), txtLastName.Text.Trim(), Convert.ToInt32(hdfCustomerID.Value)))
                {
                    e.IsValid = false;
                }
                else
                {
                    e.IsValid = true;
                }  
            }          
        }

        protected void rptOperator_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            RepeaterItem item = e.Item;
            // Header, footer and separator rows carry no data item, so only item and alternating
            // rows get their own list of associated companies.
            if (item.ItemType == ListItemType.Item || item.ItemType == ListItemType.AlternatingItem)
            {
                OperatorAssociatedCompany oData = e.Item.DataItem as OperatorAssociatedCompany;

                bool IsSuperAdmin = false;
                // The super-admin flag and the logged-in user ID go to the query along with the
                // operator, so what each user sees can depend on their role.
                if (Authentication.HasLoggedUserAsSuperAdmin())
                {
                    IsSuperAdmin = true;
                }

                OperatorSignOnFileEntity entity = new OperatorSignOnFileEntity();
                // The nested data is keyed on the pickup location selected right now, so changing
                // the location needs the operator repeater to be bound again for the lists to
                // follow.
                List<AssociatedCompanyDataByOperator> lstAssociatedComanyData = entity.GetAssociatedCompanyDataByOperatorID(Convert.ToInt32(oData.OperatorID), IsSuperAdmin, Authentication.GetLoggedUserID(), Convert.ToInt32(ddlPickUpLocation.SelectedValue), Convert.ToInt32(oData.DeviceTypeID));
                Repeater rptOperatorAssociatedCompany = (Repeater)e.Item.FindControl("rptOperatorAssociatedCompany");
                rptOperatorAssociatedCompany.DataSource = lstAssociatedComanyData;
                rptOperatorAssociatedCompany.DataBind();
            }
        }

        protected void ddlCountry_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The match uses the lower-cased text of the selected item, so "USA" in any letter
            // case shows the state dropdown. Any other country shows the free-text state and
            // country boxes.
            if (ddlCountry.SelectedItem.Text.ToLower() == "usa")
            {
                dvOtherState.Visible = false;
                dvState.Visible = true;               
                dvOtherCountry.Visible = false;
            }
            else
            {
                dvOtherState.Visible = true;
                dvOtherCountry.Visible = true;
                dvState.Visible = false;
            }
        }

        /// <summary>
        /// Copies the customer's billing details, which BindCustomerData saved in hidden fields,
        /// back into the editable billing text boxes. It runs on every change, so clearing the
        /// checkbox also refills the fields rather than emptying them.
        /// </summary>
        protected void chkCheckBillingAddress_CheckedChanged(object sender, EventArgs e)
        {
            // Billing to same as shipping address
            
            txtFirstName.Text = hdfFirstName.Value;
            txtMiddleName.Text = hdfMiddleName.Value;
            txtLastName.Text = hdfLastName.Value;
            txtEmailAddress.Text = hdfEmailAddress.Value;
            txtAddress1.Text = hdfAddress1.Value;
            txtAddress2.Text = hdfAddress2.Value;
            txtCity.Text = hdfCity.Value;
            txtZip.Text = hdfZip.Value;
            txtOtherState.Text = hfOtherState.Value;
            txtOtherCountry.Text = hfOtherCountry.Value;

            // An empty hidden country value falls back to "0", so the dropdown always receives a
            // value to select.
            ddlCountry.SelectedValue = Convert.ToString(hfCountry.Value) != "" ? hfCountry.Value : "0";
            dvOtherState.Visible = false;
            dvState.Visible = false;
            dvOtherCountry.Visible = false;

            // BindCustomerData sets hfCountry to "0" for a US or missing country and to "1" for
            // any other. "0" shows the state dropdown, and anything else shows the free-text state
            // and country boxes.
            if (hfCountry.Value == "0")
            {
                ddlState.SelectedValue = Convert.ToString(hdfState.Value) != "" ? hdfState.Value : "0";                
                dvState.Visible = true;
            }
            else
            {
                dvOtherState.Visible = true;
                dvOtherCountry.Visible = true;

                txtOtherState.Text = hfOtherState.Value;
                txtOtherCountry.Text = hfOtherCountry.Value;
            }            
        }

        public bool IsOperatorHasSignOnLocation(string operatorId, string pickUpLocationID, string deviceTypeID)
        {
            bool IsSignOn = false;
            // The flag is false with no lookup when the operator is empty or any ID is "0". A
            // non-numeric ID would make Convert.ToInt32 throw.
            if (!string.IsNullOrEmpty(operatorId) && operatorId != "0" && pickUpLocationID != "0" && deviceTypeID != "0")
            {
                IsSignOn = new OperatorSignOnFileEntity().IsOperatorHasSignOnLocation(Convert.ToInt32(operatorId), Convert.ToInt32(pickUpLocationID), Convert.ToInt32(deviceTypeID));
            }
            
            return IsSignOn;
        }

        public void BindOperatorWithAssociatedCompany()
        {
            // The item list must already be in ViewState, because the loop below goes straight
            // over it.
            List<CustomerOrderItem> lstOrderItem = ViewState["customerOrderEquipmentItemList"] as List<CustomerOrderItem>;
            List<OperatorAssociatedCompany> lstOperatorAssociatedCompanyData = new List<OperatorAssociatedCompany>();
            List<OperatorAssociatedCompany> lstOperatorRepeatorSource = new List<OperatorAssociatedCompany>();
            List<long> lstOperator = new List<long>();
            // Two lists are built. One has an entry for every order item and is saved to
            // ViewState, and the other has one entry per distinct operator and feeds the repeater.
            foreach (CustomerOrderItem objOrderItem in lstOrderItem)
            {
              
                OperatorAssociatedCompany obj = new OperatorAssociatedCompany();
                obj.OperatorID = objOrderItem.OperatorID;
                obj.OperatorName = objOrderItem.OperatorName;
                obj.DeviceTypeID = objOrderItem.DeviceTypeID;
                lstOperatorAssociatedCompanyData.Add(obj);

                // Duplicates are found by OperatorID alone. When one operator appears under
                // several device types, only the first item's entry goes into the repeater source.
                if(!lstOperator.Contains(objOrderItem.OperatorID))
                {
                    OperatorAssociatedCompany objRepeat = new OperatorAssociatedCompany();
                    objRepeat.OperatorID = objOrderItem.OperatorID;
                    objRepeat.OperatorName = objOrderItem.OperatorName;
                    objRepeat.DeviceTypeID = objOrderItem.DeviceTypeID;
                    lstOperatorRepeatorSource.Add(obj);
                    lstOperator.Add(objOrderItem.OperatorID);
                }
            }
            ViewState["operatorAssociatedCompany"] = lstOperatorAssociatedCompanyData;
            if (lstOperatorRepeatorSource != null && lstOperatorRepeatorSource.Count > 0)
            {
                // Each operator column takes 212 pixels, so three distinct operators give a
                // container style of "width:636px".
                int width = lstOperatorRepeatorSource.Count() * 212;
                dvrptOperatorWidth.Attributes.Add("style", "width:" + Convert.ToString(width) + "px");
                dvAssociatedCompanyDataByOperator.Visible = true;
            }
            else
            {
                dvAssociatedCompanyDataByOperator.Visible = false;
            }
           
            rptOperator.DataSource = lstOperatorRepeatorSource;
            rptOperator.DataBind();
        }

        private void BindCustomerOrderData()
        {
            EquipmentOrderEntity entity = new EquipmentOrderEntity();
            // equipmentOrderID is a member of the page class that is not declared here. A missing
            // order sends the user to default.aspx.
            EquipmentOrder orderEntity = entity.GetEquipmentOrderByID(equipmentOrderID);

            if (orderEntity != null)
            {
                // Company orders are handled by AddCompanyOrder.aspx, and the redirect further
                // down keeps the current query string. IsCompanyOrder.Value throws if the stored
                // value is null.
                if (!orderEntity.IsCompanyOrder.Value)
                {
                    chckExcludeOrderDeliveryFee.Checked = orderEntity.IsExcludeDeliveryFee;
                    chkBillCustomerLaterDate.Checked = orderEntity.BillAtLaterDate;

                    divSearchCustomer.Visible = false;
                    // Super admin users can choose any location while creating the order
                    if (!Authentication.HasLoggedUserAsSuperAdmin())
                    {
                        // Select the pickup location in dropdown
                        if (ddlPickUpLocation.Items.FindByValue(orderEntity.PickupLocationID.ToString()) == null)
                        {
                            // When the order's pickup location is not among the user's choices,
                            // the dropdown is reduced to that one location and disabled. This lets
                            // the selection below find the value while keeping the location from
                            // being changed.
                            LocationEntity locationEntity = new LocationEntity();
                            Location location = locationEntity.GetByLocationID(Convert.ToInt32(orderEntity.PickupLocationID.ToString()));

                            if (location != null)
                            {
                                ddlPickUpLocation.Items.Clear();
                                ddlPickUpLocation.Enabled = false;
                                ddlPickUpLocation.Items.Add(new ListItem(location.LocationName, location.ID.ToString()));
                            }
                        }
                    }
                                        
                    ddlPickUpLocation.SelectedValue = orderEntity.PickupLocationID.ToString();
                    // The location's tax rate is saved in a hidden field for use in later total
                    // calculations.
                    hdfTaxRate.Value = orderEntity.PickupLocationTaxRate.ToString();

                    // This hidden flag holds bool.ToString() output, "True" or "False", because
                    // SetCustomerRewardsPoints parses it with Convert.ToBoolean. BindCustomerData
                    // may replace it with the customer's own setting when hdnIsNewRecord is "1".
                    hdnCustomerRewardTurn.Value = orderEntity.IsRewardTurnOn.ToString();
                    if (orderEntity.IsRewardTurnOn)
                    {
                        // Bonus-day pricing needs rewards to be on and the location flag to be
                        // true. A null flag counts as "False", so Convert.ToBoolean in
                        // SetPriceOfOrderItem always gets a value it can parse.
                        hdfIsAcceptBonusDay.Value = orderEntity.IsAcceptBonusDayLocation == null ? "False" : orderEntity.IsAcceptBonusDayLocation.Value.ToString();
                    }
                    else
                    {
                        hdfIsAcceptBonusDay.Value = "False";
                    }
                                                            
                    hdfCustomerID.Value = orderEntity.CustomerID.ToString();
                    ViewState["CustomerID"] = hdfCustomerID.Value;
                    // hdfCustomerID must be set before BindCustomerData, because that method loads
                    // the customer by this hidden value.
                    BindCustomerData();
                    // An order marked bill-later that has not been billed either way fills the
                    // discount fields of the credit-card section. Every other order fills the
                    // EXT-prefixed pair instead.
                    if (orderEntity.BillAtLaterDate && !orderEntity.IsCashBilled && !orderEntity.IsCreditBilled)
                    {
                        // Credit option
                        if (orderEntity.PercentageOff > 0)
                        {
                            txtPercentageOff.Text = orderEntity.PercentageOff.ToString();
                        }
                        txtReasonPercentageOff.Text = orderEntity.ReasonOfPercentageOff;

                        divCreditCardInformation.Visible = true;
                    }
                    else
                    {
                        // Cash option
                        if (orderEntity.PercentageOff > 0)
                        {
                            EXTtxtPercentageOff.Text = orderEntity.PercentageOff.ToString();
                        }
                        EXTReasonPercentageOff.Text = orderEntity.ReasonOfPercentageOff;
                    }
                    string orderLabel = "Order Number : ";
                    // Convert.ToInt32 turns a missing "oid" parameter into 0, so the "Primary"
                    // label appears only when a positive oid is in the query.
                    if(Convert.ToInt32(Request.QueryString["oid"]) > 0)
                    {
                        orderLabel = "Primary Order Number : ";
                    }

                    OrderHistoryEntity ohe = new OrderHistoryEntity();

                    // Status lines are added to this literal one after another, starting with the
                    // order number that carries the prefix. Only RefundNote goes through
                    // HtmlEncode, and the other parts are fixed markup.
                    ltrOrderDetail.Text = "<div class='alignleft'><div class='order-label'><b>" + orderLabel + "</b></div><div class='order-info'>" + entity.GetOrderIDWithPrefix(orderEntity.ID) + "</div></div>";                    
                    RefundTransactionEntity refunds = new RefundTransactionEntity();
                    // The first matching case wins, in this order: declined, then billed with both
                    // refund flags, cash refund, credit refund, and last the partial refunds found
                    // from transaction totals. An order that is declined and also billed is shown
                    // only as Declined.
                    if (orderEntity.IsDeclined != null && orderEntity.IsDeclined == true)
                    {
                        ltrOrderDetail.Text += "<div class='alignleft'><div class='order-label'><b>Current Status : </b></div><div class='order-info'>Declined</div></div>";                        
                    }
                    else if (orderEntity.IsCashBilled || orderEntity.IsCreditBilled)
                    {
                        if (orderEntity.IsRefundCash && orderEntity.IsRefundCredit)
                        {
                            // The status texts in these branches pair refund payment type 1 with
                            // credit and type 3 with cash. Here, any voided type-1 refund changes
                            // the wording to "Cash & Voided".
                            var vRefunds = refunds.GetAllVoidRefundTransactionByOrderIdAndPaymentType(orderEntity.ID, 1);

                            if (vRefunds.Count() > 0)
                            {
                                btnAddOrderExtension.Visible = false;
                                ltrOrderDetail.Text += "<div class='alignleft'><div class='order-label'><b>Current Status : </b></div><div class='order-info'>Billed (Cash & Voided)</div></div>";                                
                            }
                            else
                            {
                                btnAddOrderExtension.Visible = false;
                                ltrOrderDetail.Text += "<div class='alignleft'><div class='order-label'><b>Current Status : </b></div><div class='order-info'>Billed (Cash & Credit Refunded)</div></div>";                                
                            }

                            ltrOrderDetail.Text += "<div class='alignleft'><div class='order-label'><b>Refunded Note : </b></div><div class='order-info'>" + HttpUtility.HtmlEncode(orderEntity.RefundNote) + "</div></div>";                            
                        }
                        else if (orderEntity.IsRefundCash)
                        {
                            // With a full cash refund, a credit total above zero together with
                            // credit-type refunds is labelled as a partial credit refund on top of
                            // the cash refund.
                            if (orderEntity.CreditTotal > 0 && refunds.GetTotalRefundTransactionByOrderIdAndPaymentType(orderEntity.ID, 1) > 0)
                            {
                                btnAddOrderExtension.Visible = false;
                                ltrOrderDetail.Text += "<div class='alignleft'><div class='order-label'><b>Current Status : </b></div><div class='order-info'>Billed (Full Cash and Partial Credit Refunded)</div></div>";                                
                            }
                            else
                            {
                                btnAddOrderExtension.Visible = false;
                                ltrOrderDetail.Text += "<div class='alignleft'><div class='order-label'><b>Current Status : </b></div><div class='order-info'>Billed (Cash Refunded)</div></div>";                                
                            }                            
                            ltrOrderDetail.Text += "<div class='alignleft'><div class='order-label'><b>Refunded Note : </b></div><div class='order-info'>" + HttpUtility.HtmlEncode(orderEntity.RefundNote) + "</div></div>";
                        }
                        else if (orderEntity.IsRefundCredit)
                        {
                            // The mirror of the cash case. A cash total above zero together with
                            // cash-type refunds means a partial cash refund alongside the full
                            // credit refund.
                            if (orderEntity.CashTotal > 0 && refunds.GetTotalRefundTransactionByOrderIdAndPaymentType(orderEntity.ID, 3) > 0)
                            {
                                btnAddOrderExtension.Visible = false;
                                ltrOrderDetail.Text += "<div class='alignleft'><div class='order-label'><b>Current Status : </b></div><div class='order-info'>Billed (Partial Cash and Full Credit Refunded)</div></div>";                                
                            }
                            else
                            {
                                if (refunds.GetAllVoidRefundTransactionByOrderIdAndPaymentType(orderEntity.ID, 1).Count() > 0)
                                {
                                    btnAddOrderExtension.Visible = false;
                                    ltrOrderDetail.Text += "<div class='alignleft'><div class='order-label'><b>Current Status : </b></div><div class='order-info'>Billed (Voided)</div></div>";                                    
                                }
                                else
                                {
                                    btnAddOrderExtension.Visible = false;
                                    ltrOrderDetail.Text += "<div class='alignleft'><div class='order-label'><b>Current Status : </b></div><div class='order-info'>Billed (Refunded)</div></div>";                                    
                                }                                
                            }                            
                            ltrOrderDetail.Text += "<div class='alignleft'><div class='order-label'><b>Refunded Note : </b></div><div class='order-info'>" + HttpUtility.HtmlEncode(orderEntity.RefundNote) + "</div></div>";                            
                        }
                        else if (refunds.GetTotalRefundTransactionByOrderIdAndPaymentType(orderEntity.ID, 1) > 0 && refunds.GetTotalRefundTransactionByOrderIdAndPaymentType(orderEntity.ID, 3) > 0)
                        {
                            btnAddOrderExtension.Visible = false;
                            ltrOrderDetail.Text += "<div class='alignleft'><div class='order-label'><b>Current Status : </b></div><div class='order-info'>Billed (Partial Cash and Credit Refunded)</div></div>";                            
                            ltrOrderDetail.Text += "<div class='alignleft'><div class='order-label'><b>Refunded Note : </b></div><div class='order-info'>" + HttpUtility.HtmlEncode(orderEntity.RefundNote) + "</div></div>";                            
                        }
                        else if (refunds.GetTotalRefundTransactionByOrderIdAndPaymentType(orderEntity.ID, 1) > 0)
                        {
                            btnAddOrderExtension.Visible = false;
                            ltrOrderDetail.Text += "<div class='alignleft'><div class='order-label'><b>Current Status : </b></div><div class='order-info'>Billed (Partial Credit Refunded)</div></div>";                            
                            ltrOrderDetail.Text += "<div class='alignleft'><div class='order-label'><b>Refunded Note : </b></div><div class='order-info'>" + HttpUtility.HtmlEncode(orderEntity.RefundNote) + "</div></div>";                            
                        }
                        else if (refunds.GetTotalRefundTransactionByOrderIdAndPaymentType(orderEntity.ID, 3) > 0)
                        {
                            btnAddOrderExtension.Visible = false;
                            ltrOrderDetail.Text += "<div class='alignleft'><div class='order-label'><b>Current Status : </b></div><div class='order-info'>Billed (Partial Cash Refunded)</div></div>";
                            ltrOrderDetail.Text += "<div class='alignleft'><div class='order-label'><b>Refunded Note : </b></div><div class='order-info'>" + HttpUtility.HtmlEncode(orderEntity.RefundNote) + "</div></div>";                            
                        }
                        else
                        {                            
                            // The plain "Billed" status is the only billed case that keeps the
                            // order-extension button visible.
                            ltrOrderDetail.Text += "<div class='alignleft'><div class='order-label'><b>Current Status : </b></div><div class='order-info'>Billed</div></div>";
                        }
                        // Every billed order, refunded or not, is flagged and made read-only.
                        // Declined and unbilled orders stay editable.
                        IsBilledOrder = true;
                        DisableFieldWhenBilledOrder();
                    }
                    else
                    {
                        ltrOrderDetail.Text += "<div class='alignleft'><div class='order-label'><b>Current Status : </b></div><div class='order-info'>Not Billed</div></div>";
                    }
                    // The items are loaded after the status is worked out, and the rewards display
                    // is refreshed again. BindCustomerData has already refreshed it once without
                    // counting points used by the order.
                    SetCustomerOrderEquipmentData(equipmentOrderID);
                    SetCustomerRewardsPoints(false);
                }
                else
                {
                    Response.Redirect("AddCompanyOrder.aspx" + Request.Url.Query);
                }
            }
            else
            {
                Response.Redirect("default.aspx");
            }
        }

        /// <summary>
        /// Locks a billed order against editing. It makes all four discount boxes read-only and
        /// hides the bill-later option, the add-operator button and the submit panel. It also turns
        /// off the location and delivery-fee controls. The "AddOperatorButtonDisabled" class set
        /// here is the class that CancelAddNew and BindCustomerData remove.
        /// </summary>
        private void DisableFieldWhenBilledOrder()
        {
            txtPercentageOff.ReadOnly = true;
            txtReasonPercentageOff.ReadOnly = true;
            EXTtxtPercentageOff.ReadOnly = true;
            EXTReasonPercentageOff.ReadOnly = true;
            divBillCustomerLaterDate.Visible = false;
            btnAddAnotherOperator.Visible = false;
            divAddOperator.Attributes.Add("class", "AddOperatorButtonDisabled");
            divSumbitOrderPanel.Visible = false;
            ddlPickUpLocation.Enabled = false;
            chckExcludeOrderDeliveryFee.Enabled = false;
        }
                
        /// <summary>
        /// Fills one order row's price, promotion and extended-price controls from its billing
        /// profile, promotion, equipment type and location. It also shows reward points when the
        /// location accepts bonus days. The controls are passed in so the same logic can work on
        /// whichever list view row is being edited.
        /// </summary>
        private void SetPriceOfOrderItem(
            DropDownList ddlBillingProfile,
            DropDownList ddlPromotion,
            DropDownList ddlPaymentMethod,
            Label lblPrice,
            Label lblPromoFigure,
            Label lblExtPrice,
            TextBox txtPrice,
            TextBox txtPromoFigure,
            TextBox txtPromoType,
            TextBox txtExtPrice,
            Label lblRiderRwards,
            DropDownList ddlEquipType,
            DropDownList ddlPickUpLocation)
        {
            // Reward points start at zero on each call and are filled only when a matching profile
            // detail is found and hdfIsAcceptBonusDay parses as true.
            lblRiderRwards.Text = "0.0";

            // Payment method values "5", "4" or "2", or no billing profile chosen, set every price
            // to zero. They also reset the promotion to "0" and lock it, so no discount can be
            // applied to such a row.
            if (ddlPaymentMethod.SelectedValue == "5" || ddlBillingProfile.SelectedValue == "0" || ddlPaymentMethod.SelectedValue == "4" || ddlPaymentMethod.SelectedValue == "2")
            {
                lblPrice.Text = "$0.00"; 
                txtPrice.Text = "0.00";

                lblPromoFigure.Text = "";
                txtPromoType.Text = "";
                txtPromoFigure.Text = "0.00";

                lblExtPrice.Text = "$0.00";
                txtExtPrice.Text = "0.00";

                ddlPromotion.SelectedValue = "0";
                ddlPromotion.Enabled = false;

                BillingProfileDetailEntity bpdEntity = new BillingProfileDetailEntity();
                // Even at zero price the profile detail is still looked up, so reward points can
                // show. With billing profile "0" this lookup runs with ID 0.
                BillingProfileDetails bpd = bpdEntity.GetBillingProfileDetailByIDAndDeviceTypeAndLocation(Convert.ToInt32(ddlBillingProfile.SelectedValue), Convert.ToInt32(ddlEquipType.SelectedValue), Convert.ToInt32(ddlPickUpLocation.SelectedValue));
                if (bpd != null)
                {
                    if(Convert.ToBoolean(hdfIsAcceptBonusDay.Value))
                    {
                        lblRiderRwards.Text = bpd.RewardPoint.ToString();
                    }
                }
            }
            else
            {
                ddlPromotion.Enabled = true;
                lblPromoFigure.Text = "";
                int promotionFigure = 0 ;
                bool promotionType = false;
                // A promotion of "0" or one that cannot be found leaves the figure at 0, which
                // further down means no discount.
                if (ddlPromotion.SelectedValue != "0")
                {
                    PromotionEntity promoOptions = new PromotionEntity();
                    Promotion promoDetail = promoOptions.GetByPromotionID(Convert.ToInt32(ddlPromotion.SelectedValue));

                    if (promoDetail != null)
                    {
                        promotionFigure = promoDetail.PromotionFigure;
                        txtPromoFigure.Text = promoDetail.PromotionFigure.ToString();
                        txtPromoType.Text = promoDetail.PromotionType.ToString();
                        promotionType = promoDetail.PromotionType;
                        if (promotionType)
                        {
                            lblPromoFigure.Text = "$" + promotionFigure.ToString();
                        }
                        else
                        {
                            lblPromoFigure.Text = promotionFigure.ToString() + "%";
                        }
                    }
                }

                // When no billing profile is chosen, the price text boxes keep whatever values
                // they had before.
                if (ddlBillingProfile.SelectedValue != "0")
                {
                    BillingProfileDetailEntity bpdEntity = new BillingProfileDetailEntity();
                    BillingProfileDetails bpd = bpdEntity.GetBillingProfileDetailByIDAndDeviceTypeAndLocation(Convert.ToInt32(ddlBillingProfile.SelectedValue), Convert.ToInt32(ddlEquipType.SelectedValue), Convert.ToInt32(ddlPickUpLocation.SelectedValue));
                    if (bpd != null)
                    {
                        if (Convert.ToBoolean(hdfIsAcceptBonusDay.Value))
                        {
                            lblRiderRwards.Text = bpd.RewardPoint.ToString();
                        }

                        lblPrice.Text = "$" + bpd.RegularPrice.ToString();
                        txtPrice.Text = bpd.RegularPrice.ToString();

                        // PromotionType true is a fixed dollar amount and false is a percentage.
                        // With a regular price of 50 and a figure of 10, the fixed case gives 40
                        // and the percentage case gives 50 − 50×10/100 = 45.
                        if (promotionFigure > 0)
                        {
                            if (promotionType)
                            {
                                txtExtPrice.Text = (bpd.RegularPrice - promotionFigure).ToString();
                                lblExtPrice.Text = "$" + txtExtPrice.Text;
                            }
                            else
                            {
                                // The percentage is worked out in decimal arithmetic, so a figure
                                // of 15 on 20.00 gives 20.00 − 3.00 = 17.00 with no rounding to
                                // whole units.
                                txtExtPrice.Text = (bpd.RegularPrice - (bpd.RegularPrice * Convert.ToDecimal(promotionFigure) / Convert.ToDecimal(100))).ToString();
                                lblExtPrice.Text = "$" + txtExtPrice.Text;
                            }
                        }
                        else
                        {
                            txtExtPrice.Text = bpd.RegularPrice.ToString();
                            lblExtPrice.Text = "$" + txtExtPrice.Text;
                        }
                    }
                }                
            }
        }

        private void CancelAddNew()
        {
            // Hides the list view's insert row and makes the add-operator button usable again.
            // Removing the whole class attribute also drops the disabled style that
            // DisableFieldWhenBilledOrder adds.
            lvEquipmentOrder.InsertItemPosition = InsertItemPosition.None;
            btnAddAnotherOperator.Enabled = true;
            divAddOperator.Attributes.Remove("class");
        }

        private void BindCustomerData()
        {
            CustomerEntity entity = new CustomerEntity();
            ViewState["CustomerID"] = hdfCustomerID.Value;
            // Convert.ToInt32 throws on an empty hdfCustomerID, so callers must set it first. A
            // customer that is not found leaves every display and hidden field unchanged.
            Customer customer = entity.GetCustomerByID(Convert.ToInt32(hdfCustomerID.Value));
            btnAddAnotherOperator.Enabled = true;
            divAddOperator.Attributes.Remove("class");

            if (customer != null)
            {
                string sbInformation = string.Empty;

                // Each value from the customer record is HTML-encoded before it goes into the
                // markup. The customer ID in the notes link is an integer formatted by ToString.
                sbInformation = HttpUtility.HtmlEncode(customer.FirstName + " " + customer.MiddleName + " " + customer.LastName) + " <a class='customer-operator-notes' href='CustomerAndOperatorNotes.aspx?forcustomer=yes&id=" + customer.ID.ToString() + "' style='color:Blue; text-decoration:underline;' title='Click to see customer Note(s)'>Note</a>";
                sbInformation += !string.IsNullOrEmpty(customer.BillAddress1) ? "<br />" + HttpUtility.HtmlEncode(customer.BillAddress1) : "";
                sbInformation += !string.IsNullOrEmpty(customer.BillAddress2) ? "<br/>" + HttpUtility.HtmlEncode(customer.BillAddress2) : "";

                string sbCity = string.Empty;

                if (!string.IsNullOrEmpty(customer.BillCity))
                {
                    sbCity = customer.BillCity;
                }

                // The city line joins city, state abbreviation, other state, zip and other country
                // with ", ", skipping empty parts. City "Springfield", state "IL" and zip "62701"
                // give "Springfield, IL, 62701".
                if (customer.State != null)
                {
                    if (!string.IsNullOrEmpty(sbCity))
                    {
                        sbCity = sbCity + ", " + customer.State.Abbreviation;
                    }
                    else
                    {
                        sbCity = customer.State.Abbreviation;
                    }
                }

                if (customer.OtherBillState != null)
                {
                    if (!string.IsNullOrEmpty(sbCity))
                    {
                        sbCity = sbCity + ", " + customer.OtherBillState;
                    }
                    else
                    {
                        sbCity = customer.OtherBillState;
                    }
                }                
                
                if (!string.IsNullOrEmpty(customer.BillZip))
                {
                    if (!string.IsNullOrEmpty(sbCity))
                    {
                        sbCity = sbCity + ", " + customer.BillZip;
                    }
                    else
                    {
                        sbCity = customer.BillZip;
                    }
                }    
            
                if (!string.IsNullOrEmpty(customer.OtherBillCountry))
                {
                    if (!string.IsNullOrEmpty(sbCity))
                    {
                        sbCity = sbCity + ", " + customer.OtherBillCountry;
                    }
                    else
                    {
                        sbCity = customer.OtherBillCountry;
                    }
                }

                // The joined city line is encoded as a whole and gets a leading line break only
                // when it is not empty, so no blank line shows for a customer without these
                // fields.
                if (!string.IsNullOrEmpty(sbCity))
                {
                    sbCity = "<br />" + HttpUtility.HtmlEncode(sbCity);
                }

                sbInformation += sbCity;
                sbInformation += !string.IsNullOrEmpty(customer.CellNumber) ? "<br />" + HttpUtility.HtmlEncode(customer.CellNumber) : "";
                sbInformation += "<br /><br />" + HttpUtility.HtmlEncode(customer.EmailAddress);

                string shippingInformation = string.Empty;
                shippingInformation = HttpUtility.HtmlEncode(customer.ShipAddress1);
                // Unlike the billing block, the shipping block adds "<br/>" only between parts
                // that are not empty, so it never starts with a line break.
                shippingInformation += !string.IsNullOrEmpty(customer.ShipAddress2) ? ((!string.IsNullOrEmpty(shippingInformation)) ? "<br/>" : "") + HttpUtility.HtmlEncode(customer.ShipAddress2) : "";

                string sbShipCity = string.Empty;

                if (!string.IsNullOrEmpty(customer.ShipCity))
                {
                    sbShipCity = customer.ShipCity;
                }

                if (customer.State1 != null)
                {
                    if (!string.IsNullOrEmpty(sbShipCity))
                    {
                        sbShipCity = sbShipCity + ", " + customer.State1.Abbreviation;
                    }
                    else
                    {
                        sbShipCity = customer.State1.Abbreviation;
                    }
                }

                if (customer.OtherShipState != null)
                {
                    if (!string.IsNullOrEmpty(sbShipCity))
                    {
                        sbShipCity = sbShipCity + ", " + customer.OtherShipState;
                    }
                    else
                    {
                        sbShipCity = customer.OtherShipState;
                    }
                } 
                
                if (!string.IsNullOrEmpty(customer.ShipZip))
                {
                    if (!string.IsNullOrEmpty(sbShipCity))
                    {
                        sbShipCity = sbShipCity + ", " + customer.ShipZip;
                    }
                    else
                    {
                        sbShipCity = customer.ShipZip;
                    }
                }

                if (!string.IsNullOrEmpty(customer.OtherShipCountry))
                {
                    if (!string.IsNullOrEmpty(sbShipCity))
                    {
                        sbShipCity = sbShipCity + ", " + customer.OtherShipCountry;
                    }
                    else
                    {
                        sbShipCity = customer.OtherShipCountry;
                    }
                } 

                if (!string.IsNullOrEmpty(sbShipCity))
                {
                    // The shipping city line is built in the same order as the billing one and
                    // starts on a new line only when earlier shipping text exists.
                    sbShipCity = ((!string.IsNullOrEmpty(shippingInformation)) ? "<br/>" : "") +  HttpUtility.HtmlEncode(sbShipCity);
                }
                shippingInformation += sbShipCity;


                // These hidden fields keep the raw, unencoded billing values so
                // chkCheckBillingAddress_CheckedChanged can copy them into the text boxes on a
                // later postback.
                hdfFirstName.Value = customer.FirstName;
                hdfMiddleName.Value = customer.MiddleName;
                hdfLastName.Value = customer.LastName;
                hdfEmailAddress.Value = customer.EmailAddress;
                hdfAddress1.Value = customer.BillAddress1;
                hdfAddress2.Value = customer.BillAddress2;
                hdfCity.Value = customer.BillCity;

                hfOtherCountry.Value = Convert.ToString(customer.OtherBillCountry);
                hfOtherState.Value = Convert.ToString(customer.OtherBillState);
                hdfState.Value = customer.BillStateID.ToString();

                // "0" stands for a US or missing country and "1" for any other country, compared
                // in lower case against "usa". The billing-address checkbox uses this to choose
                // between the state dropdown and the free-text fields.
                hfCountry.Value = "0";
                if(customer.OtherBillCountry != null && customer.OtherBillCountry.ToLower() != "usa")
                {
                    hfCountry.Value = "1";                    
                }
                
                hdfZip.Value = customer.BillZip;

                // The same billing and shipping markup fills both the billing and the payor
                // panels.
                ltrBillingInformation.Text = sbInformation;
                ltrPayorInformation.Text = sbInformation;
                if (string.IsNullOrEmpty(shippingInformation))
                {
                    // An empty shipping address is shown as a non-breaking space, so the literal
                    // still renders something.
                    shippingInformation = "&nbsp;";
                }
                ltrShippingInformation.Text = shippingInformation;
                ltrPayorShippingAddress.Text = shippingInformation;
                divOrderDetail.Visible = true;


                // Set the used credit card information only when it's a new record. Not in auto save
                if (hdnIsNewRecord.Value == "1")
                {
                    // For a new record the reward setting comes from the customer, replacing any
                    // value that BindCustomerOrderData set from the order.
                    hdnCustomerRewardTurn.Value = customer.RewardTurn.ToString();
                    trCardNoInformation.Visible = false;
                    // The saved-card list drives both the read-only card table and the saved-card
                    // dropdown. When no cards are found, a message row appears instead.
                    List<UsedCreditCardDetail> list = new AuthorizedPaymentProfileEntity().GetUsedCreditCardInfomationByCustomerID(Convert.ToInt32(hdfCustomerID.Value));
                    rptUsedCardInformation.DataSource = null;
                    rptUsedCardInformation.Visible = false;
                    if (list != null && list.Count > 0)
                    {
                        rptUsedCardInformation.Visible = true;
                        rptUsedCardInformation.DataSource = list;
                    }
                    else
                    {
                        tdCardNoInformation.InnerText = "Card Information not found";
                        trCardNoInformation.Visible = true;
                    }
                    rptUsedCardInformation.DataBind();

                    // SET CUSTOMER WISE PAYMENT AUTHORIZE.Net PROFILE AND PAYMENT ID.
                    divSelectPaymentOption.Visible = false;
                    // The payment-option selector and saved-card section are hidden unless at
                    // least one saved card exists, which leaves new-card entry as the only option.
                    divExistCreditCardSection.Visible = false;
                    ddlExistingCard.Items.Clear();
                    if (list != null && list.Count > 0)
                    {
                        foreach (var ld in list)
                        {
                            // Each dropdown entry shows the card's last four digits, its type name
                            // and its expiry as a short month name and four-digit year. The value
                            // is the saved record's ID.
                            ddlExistingCard.Items.Add(new ListItem(ld.CardLastFourDigit + " (" + ld.CardTypeName + " - " + ld.CardExpDate.ToString("MMM/yyyy") + ")", ld.ID.ToString()));
                        }
                        divSelectPaymentOption.Visible = true;
                        divExistCreditCardSection.Visible = true;
                        divCreditCardDetail.Visible = true;
                    }
                }

                // Rewards are shown without counting points used by the current order, because
                // false is passed.
                SetCustomerRewardsPoints(false);
            }
        }

        private void SetCustomerRewardsPoints(bool IsIncludeOrderUsedPoint)
        {
            // hdnCustomerRewardTurn must hold "True" or "False". Any other text, including an
            // empty string, makes Convert.ToBoolean throw.
            if (Convert.ToBoolean(hdnCustomerRewardTurn.Value))
            {
                ltrCustomerRewardsPoint.Text = "0.00 (0 Day)";
                ltrCustomerRewardsPoint1.Text = "0.00 (0 Day)";
                ltrActualCustomerRewardsPoint.Text = "0.00";

                decimal RewardsPoint = 0.0m;
                decimal RewardsUsedPoint = 0.0m;
                CustomerEntity entity = new CustomerEntity();
                Customer customer = entity.GetCustomerByID(Convert.ToInt32(hdfCustomerID.Value));

                if (customer != null)
                {
                    RewardsPoint = customer.RewardsPoint;
                }

                // When asked, points that this order's bonus billing-profile items already use are
                // added back, so the display shows the balance as it was before the order took
                // them.
                if (IsIncludeOrderUsedPoint)
                {
                    if (ViewState["customerOrderEquipmentItemList"] != null)
                    {
                        List<CustomerOrderItem> lstItem = ViewState["customerOrderEquipmentItemList"] as List<CustomerOrderItem>;
                        if (lstItem.Count > 0)
                        {
                            RewardsUsedPoint = lstItem.Where(x => x.IsBonusBillingProfile == true).Sum(x => x.RiderRewardPoint);
                        }
                    }
                }

                // The actual points literal shows the raw sum, while the two other literals also
                // show the number of whole days.
                ltrActualCustomerRewardsPoint.Text = (RewardsPoint + RewardsUsedPoint).ToString();

                int totalDay = 0;

                // Fourteen points make one day and fractions are dropped. A total of 30 gives 2
                // days, and 13 or less gives 0 days.
                if (RewardsPoint + RewardsUsedPoint > 13)
                {
                    totalDay = (int)((RewardsPoint + RewardsUsedPoint) / 14.0m);
                }

                ltrCustomerRewardsPoint.Text = (RewardsPoint + RewardsUsedPoint).ToString() + " (" + totalDay.ToString() + " Day)";
                ltrCustomerRewardsPoint1.Text = ltrCustomerRewardsPoint.Text; 
                
            }// end of IsCustomerRewardTurnOn 
            else
            {
                // When rewards are off, both literals show a fixed text and the actual points are
                // shown as "0.00".
                ltrCustomerRewardsPoint.Text = "Reward Turn Off";
                ltrCustomerRewardsPoint1.Text = "Reward Turn Off";
                ltrActualCustomerRewardsPoint.Text = "0.00";
            }
        }
    }
}
