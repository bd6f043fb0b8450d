using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.UI.Helper;
using LANVOLIO.UI;
using LANVOLIO.Utility;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;

namespace LANVOLIO.UI
{
    public partial class AddCustomerOrder : Page
    {
        private bool SaveNewCustomerOperatoerAndOrder(bool isOnlyNewCreditCardOrder, List<CustomerOrderItem> customerOrderEquipmentItemList)
        {
            bool flag;
            bool flag1 = false;
            CustomerEntity customerEntity = new CustomerEntity();
            LANVOLIO.DAL.Customer customer = customerEntity.Create();
            customer.FirstName = this.txtFirstName.Text.Trim();
            customer.MiddleName = this.txtMiddleName.Text.Trim();
            customer.LastName = this.txtLastName.Text.Trim();
            customer.EmailAddress = this.txtEmailAddress.Text.Trim();
            if (this.txtPhoneAreaCode.Text.Length > 0 && this.txtPhone1.Text.Length > 0 && this.txtPhone2.Text.Length > 0)
            {
                customer.CellNumber = string.Concat(new string[] { "(", this.txtPhoneAreaCode.Text.Trim(), ")", this.txtPhone1.Text.Trim(), "-", this.txtPhone2.Text.Trim() });
            }
            customer.BillAddress1 = this.txtAddress1.Text.Trim();
            customer.BillAddress2 = this.txtAddress2.Text.Trim();
            customer.BillCity = this.txtCity.Text.Trim();
            customer.BillZip = this.txtZip.Text.Trim();
            if (this.dvState.Visible)
            {
                customer.BillStateID = new int?(Convert.ToInt32(this.ddlState.SelectedValue));
            }
            else
            {
                customer.OtherBillState = this.txtOtherState.Text.Trim();
                customer.OtherBillCountry = this.txtOtherCountry.Text.Trim();
                customer.BillStateID = null;
            }
            customerEntity.Save(customer);
            this.ViewState["CustomerIDForOtherPayment"] = this.hdfCustomerID.Value;
            this.hdfCustomerID.Value = Convert.ToString(customer.ID);
            EquipmentOrderEntity equipmentOrderEntity = new EquipmentOrderEntity();
            LANVOLIO.DAL.EquipmentOrder equipmentOrder = null;
            bool flag2 = false;
            if (this.equipmentOrderID > (long)0 && this.IsOrderExtension.Text.ToLower() == "no")
            {
                equipmentOrder = equipmentOrderEntity.GetEquipmentOrderByID(this.equipmentOrderID);
            }
            else if (this.ViewState["NewEquipmentOrderID"] != null)
            {
                equipmentOrder = equipmentOrderEntity.GetEquipmentOrderByID((long)Convert.ToInt32(this.ViewState["NewEquipmentOrderID"]));
            }
            List<LANVOLIO.DAL.EquipmentOrder> equipmentOrders = new List<LANVOLIO.DAL.EquipmentOrder>();
            List<CustomerOrderItem> customerOrderItems = this.ViewState["customerOrderEquipmentItemList"] as List<CustomerOrderItem>;
            customerOrderItems = customerOrderItems.Where<CustomerOrderItem>((CustomerOrderItem x) => {
                return x.OrderId == (long)0;
            }).ToList<CustomerOrderItem>();
            if (this.equipmentOrderID > (long)0 && this.IsOrderExtension.Text.ToLower() == "no")
            {
                customerOrderItems = this.ViewState["customerOrderEquipmentItemList"] as List<CustomerOrderItem>;
            }
            if (customerOrderItems.Count > 1 && this.IsOrderExtension.Text.ToLower() == "no")
            {
                int num = 0;
                foreach (CustomerOrderItem customerOrderItem in customerOrderItems)
                {
                    bool flag3 = false;
                    flag2 = false;
                    LANVOLIO.DAL.EquipmentOrder equipmentOrder1 = new LANVOLIO.DAL.EquipmentOrder();
                    if (customerOrderItem.OrderId == (long)0)
                    {
                        flag2 = true;
                        equipmentOrder1 = new LANVOLIO.DAL.EquipmentOrder()
                        {
                            IsPrimaryOrder = new bool?(true),
                            CustomerID = new long?((long)Convert.ToInt32(this.hdfCustomerID.Value)),
                            PickupLocationID = new int?(Convert.ToInt32(this.ddlPickUpLocation.SelectedValue)),
                            PickupLocationTaxRate = new decimal?(Convert.ToDecimal(this.hdfTaxRate.Value)),
                            IsAcceptBonusDayLocation = new bool?(Convert.ToBoolean(this.hdfIsAcceptBonusDay.Value)),
                            IsRewardTurnOn = Convert.ToBoolean(this.hdnCustomerRewardTurn.Value),
                            PercentageOff = 0,
                            BillAtLaterDate = this.chkBillCustomerLaterDate.Checked
                        };
                        flag3 = true;
                    }
                    else
                    {
                        equipmentOrder1 = (new EquipmentOrderEntity()).GetEquipmentOrderByID(customerOrderItem.OrderId);
                        int? pickupLocationID = equipmentOrder1.PickupLocationID;
                        int num1 = Convert.ToInt32(this.ddlPickUpLocation.SelectedValue);
                        if (!(pickupLocationID.GetValueOrDefault() == num1 & pickupLocationID.HasValue))
                        {
                            equipmentOrder1.PickupLocationID = new int?(Convert.ToInt32(this.ddlPickUpLocation.SelectedValue));
                            equipmentOrder1.PickupLocationTaxRate = new decimal?(Convert.ToDecimal(this.hdfTaxRate.Value));
                            flag3 = true;
                        }
                    }
                    equipmentOrder1.IsCompanyOrder = new bool?(false);
                    equipmentOrder1.CompanyTaxRate = null;
                    equipmentOrder1.CashTotal = (decimal)0;
                    decimal cashTotal = new decimal(0, 0, 0, false, 1);
                    decimal percentageOff = new decimal(0, 0, 0, false, 1);
                    if (customerOrderItem.PaymentMethodID == 1)
                    {
                        cashTotal = cashTotal + customerOrderItem.ExtPrice;
                    }
                    if (flag2)
                    {
                        equipmentOrder1.OrderPrefixID = (long)Convert.ToInt32(OrderPrefixSuffix.NuCashDealerOrder);
                        equipmentOrder1.CreatedBy = Authentication.GetLoggedUserID();
                        if (!string.IsNullOrEmpty(this.txtPercentageOff.Text.Trim()))
                        {
                            percentageOff = CommonLogic.GetDecimalValue(Convert.ToDecimal(this.txtPercentageOff.Text.Trim()));
                        }
                        if (percentageOff > (decimal)0 && cashTotal > (decimal)0)
                        {
                            cashTotal = CommonLogic.GetDecimalValue(cashTotal - percentageOff * (cashTotal / Convert.ToDecimal(100)));
                        }
                        equipmentOrder1.IsExcludeDeliveryFee = this.chckExcludeOrderDeliveryFee.Checked;
                        if (!string.IsNullOrEmpty(this.txtPercentageOff.Text))
                        {
                            equipmentOrder1.PercentageOff = Convert.ToInt32(Convert.ToDecimal(this.txtPercentageOff.Text.Trim()));
                        }
                        equipmentOrder1.BounceBackOff = 0;
                        equipmentOrder1.ReasonOfPercentageOff = this.txtReasonPercentageOff.Text.Trim();
                    }
                    else
                    {
                        equipmentOrder1.UpdatedBy = new long?(Authentication.GetLoggedUserID());
                    }
                    LANVOLIO.DAL.Location byLocationID = (new LocationEntity()).GetByLocationID(Convert.ToInt32(this.ddlPickUpLocation.SelectedItem.Value));
                    if (byLocationID != null && !this.chckExcludeOrderDeliveryFee.Checked)
                    {
                        if (num == 0)
                        {
                            if (flag3)
                            {
                                equipmentOrder1.DeliveryFee = byLocationID.DeliveryFee;
                                equipmentOrder1.DeliveryFeeWithTax = byLocationID.DeliveryFee + CommonLogic.GetDecimalValue(byLocationID.DeliveryFee * (Convert.ToDecimal(this.hdfTaxRate.Value) / Convert.ToDecimal(100)));
                            }
                        }
                        else
                        {
                            equipmentOrder1.IsExcludeDeliveryFee = true;
                        }
                        num++;
                    }
                    else
                    {
                        LANVOLIO.DAL.EquipmentOrder equipmentOrder2 = equipmentOrder1;
                        LANVOLIO.DAL.EquipmentOrder equipmentOrder3 = equipmentOrder1;
                        decimal num3 = new decimal(0, 0, 0, false, 1);
                        decimal num4 = num3;
                        equipmentOrder3.DeliveryFeeWithTax = num3;
                        equipmentOrder2.DeliveryFee = num4;
                    }
                    equipmentOrder1.CreditTotal = Convert.ToDecimal(cashTotal + (cashTotal > decimal.Zero ? equipmentOrder1.DeliveryFee : (decimal)0));
                    equipmentOrder1.CreditTotal = equipmentOrder1.CreditTotal + CommonLogic.GetDecimalValue(equipmentOrder1.CreditTotal * (Convert.ToDecimal(this.hdfTaxRate.Value) / Convert.ToDecimal(100)));
                    equipmentOrders.Add(equipmentOrder1);
                }
            }
            else
            {
                if (equipmentOrder == null)
                {
                    equipmentOrder = equipmentOrderEntity.Create();
                    flag2 = true;
                }
                LANVOLIO.DAL.EquipmentOrder equipmentOrderByID = equipmentOrderEntity.GetEquipmentOrderByID(this.equipmentOrderID);
                if (this.IsOrderExtension.Text.ToLower() == "no")
                {
                    equipmentOrder.BillAtLaterDate = this.chkBillCustomerLaterDate.Checked;
                    equipmentOrder.IsPrimaryOrder = new bool?(true);
                }
                else
                {
                    equipmentOrder.BillAtLaterDate = false;
                    this.chkBillCustomerLaterDate.Checked = false;
                    equipmentOrder.IsPrimaryOrder = new bool?(false);
                    if (equipmentOrderByID != null)
                    {
                        equipmentOrder.PrimaryOrderId = new long?(equipmentOrderByID.ID);
                    }
                }
                equipmentOrder.CustomerID = new long?((long)Convert.ToInt32(this.hdfCustomerID.Value));
                equipmentOrder.PickupLocationID = new int?(Convert.ToInt32(this.ddlPickUpLocation.SelectedValue));
                equipmentOrder.PickupLocationTaxRate = new decimal?(Convert.ToDecimal(this.hdfTaxRate.Value));
                equipmentOrder.IsAcceptBonusDayLocation = new bool?(Convert.ToBoolean(this.hdfIsAcceptBonusDay.Value));
                equipmentOrder.IsRewardTurnOn = Convert.ToBoolean(this.hdnCustomerRewardTurn.Value);
                equipmentOrder.PercentageOff = 0;
                equipmentOrder.IsCompanyOrder = new bool?(false);
                equipmentOrder.CompanyTaxRate = null;
                equipmentOrder.CashTotal = (decimal)0;
                decimal num5 = new decimal(0, 0, 0, false, 1);
                decimal num6 = new decimal(0, 0, 0, false, 1);
                if (this.IsOrderExtension.Text.ToLower() == "no")
                {
                    foreach (CustomerOrderItem viewState in this.ViewState["customerOrderEquipmentItemList"] as List<CustomerOrderItem>)
                    {
                        if (viewState.PaymentMethodID != 1)
                        {
                            continue;
                        }
                        num6 = num6 + viewState.ExtPrice;
                    }
                }
                else if (customerOrderItems.FirstOrDefault<CustomerOrderItem>() != null && customerOrderItems.FirstOrDefault<CustomerOrderItem>().PaymentMethodID == 1)
                {
                    num6 = customerOrderItems.FirstOrDefault<CustomerOrderItem>().ExtPrice;
                }
                if (!string.IsNullOrEmpty(this.txtPercentageOff.Text.Trim()))
                {
                    num5 = CommonLogic.GetDecimalValue(Convert.ToDecimal(this.txtPercentageOff.Text.Trim()));
                }
                if (num5 > decimal.Zero && num6 > decimal.Zero)
                {
                    num6 = CommonLogic.GetDecimalValue(num6 - num5 * (num6 / Convert.ToDecimal(100)));
                }
                equipmentOrder.IsExcludeDeliveryFee = this.chckExcludeOrderDeliveryFee.Checked;
                LANVOLIO.DAL.Location location = (new LocationEntity()).GetByLocationID(Convert.ToInt32(this.ddlPickUpLocation.SelectedItem.Value));
                if (location != null && !this.chckExcludeOrderDeliveryFee.Checked)
                {
                    equipmentOrder.DeliveryFee = location.DeliveryFee;
                    equipmentOrder.DeliveryFeeWithTax = location.DeliveryFee + CommonLogic.GetDecimalValue(location.DeliveryFee * (Convert.ToDecimal(this.hdfTaxRate.Value) / Convert.ToDecimal(100)));
                }
                else
                {
                    LANVOLIO.DAL.EquipmentOrder equipmentOrder4 = equipmentOrder;
                    LANVOLIO.DAL.EquipmentOrder equipmentOrder5 = equipmentOrder;
                    decimal num8 = new decimal(0, 0, 0, false, 1);
                    decimal num9 = num8;
                    equipmentOrder5.DeliveryFeeWithTax = num8;
                    equipmentOrder4.DeliveryFee = num9;
                }
                equipmentOrder.CreditTotal = Convert.ToDecimal(num6 + (num6 > decimal.Zero ? equipmentOrder.DeliveryFee : (decimal)0));
                equipmentOrder.CreditTotal = equipmentOrder.CreditTotal + CommonLogic.GetDecimalValue(equipmentOrder.CreditTotal * (Convert.ToDecimal(this.hdfTaxRate.Value) / Convert.ToDecimal(100)));
                if (!string.IsNullOrEmpty(this.txtPercentageOff.Text))
                {
                    equipmentOrder.PercentageOff = Convert.ToInt32(Convert.ToDecimal(this.txtPercentageOff.Text.Trim()));
                }
                equipmentOrder.BounceBackOff = 0;
                equipmentOrder.ReasonOfPercentageOff = this.txtReasonPercentageOff.Text.Trim();
                if (flag2)
                {
                    equipmentOrder.OrderPrefixID = (long)Convert.ToInt32(OrderPrefixSuffix.NuCashDealerOrder);
                    equipmentOrder.CreatedBy = Authentication.GetLoggedUserID();
                }
                else
                {
                    equipmentOrder.UpdatedBy = new long?(Authentication.GetLoggedUserID());
                }
            }
            List<LANVOLIO.DAL.EquipmentOrderDetail> equipmentOrderDetails = new List<LANVOLIO.DAL.EquipmentOrderDetail>();
            EquipmentOrderDetailEntity equipmentOrderDetailEntity = new EquipmentOrderDetailEntity();
            if (this.IsOrderExtension.Text.ToLower() == "no")
            {
                foreach (CustomerOrderItem customerOrderItem1 in customerOrderEquipmentItemList)
                {
                    if (customerOrderItem1.PaymentMethodID != 1)
                    {
                        continue;
                    }
                    LANVOLIO.DAL.EquipmentOrderDetail equipmentOrderDetailByID = equipmentOrderDetailEntity.GetEquipmentOrderDetailByID(customerOrderItem1.CustomerOrderItemID);
                    if (equipmentOrderDetailByID == null)
                    {
                        equipmentOrderDetailByID = equipmentOrderDetailEntity.Create();
                    }
                    equipmentOrderDetailByID.BillingProfileID = customerOrderItem1.BillingProfileID;
                    equipmentOrderDetailByID.IsBonusBillingProfile = customerOrderItem1.IsBonusBillingProfile;
                    equipmentOrderDetailByID.DeviceTypeID = customerOrderItem1.DeviceTypeID;
                    if (customerOrderItem1.AccessoryTypeID > 0)
                    {
                        equipmentOrderDetailByID.AccessoryTypeID = new int?(customerOrderItem1.AccessoryTypeID);
                    }
                    else
                    {
                        equipmentOrderDetailByID.AccessoryTypeID = null;
                    }
                    equipmentOrderDetailByID.StyleName = customerOrderItem1.StyleName;
                    equipmentOrderDetailByID.OperatorID = (new CustomerEntity()).CreateDuplicateOperatorByID(customerOrderItem1.OperatorID, (long)Convert.ToInt32(this.hdfCustomerID.Value));
                    LANVOLIO.DAL.EquipmentOrderDetail equipmentOrderDetail = equipmentOrderDetailByID;
                    long? nullable;
                    if (customerOrderItem1.OccupantID <= (long)0)
                    {
                        nullable = null;
                    }
                    else
                    {
                        nullable = new long?(customerOrderItem1.OccupantID);
                    }
                    equipmentOrderDetail.OccupantID = nullable;
                    equipmentOrderDetailByID.IsSignOnFile = new bool?(customerOrderItem1.IsSignOnFile);
                    equipmentOrderDetailByID.ArrivalDate = customerOrderItem1.ArrivalDate;
                    equipmentOrderDetailByID.DepartureDate = customerOrderItem1.DepartureDate;
                    equipmentOrderDetailByID.Price = customerOrderItem1.Price;
                    if (!Convert.ToBoolean(this.hdfIsAcceptBonusDay.Value))
                    {
                        equipmentOrderDetailByID.RiderRewardPoint = decimal.Zero;
                    }
                    else
                    {
                        equipmentOrderDetailByID.RiderRewardPoint = customerOrderItem1.RiderRewardPoint;
                    }
                    if (customerOrderItem1.PromotionID <= 0)
                    {
                        equipmentOrderDetailByID.PromotionID = null;
                        equipmentOrderDetailByID.PromotionType = null;
                        equipmentOrderDetailByID.PromotionFigure = null;
                        equipmentOrderDetailByID.PromotionCode = null;
                    }
                    else
                    {
                        equipmentOrderDetailByID.PromotionID = new int?(customerOrderItem1.PromotionID);
                        equipmentOrderDetailByID.PromotionCode = customerOrderItem1.PromotionName;
                        equipmentOrderDetailByID.PromotionType = new bool?(customerOrderItem1.PromotionType);
                        equipmentOrderDetailByID.PromotionFigure = new int?(customerOrderItem1.PromotionFigure);
                    }
                    equipmentOrderDetailByID.ExtPrice = customerOrderItem1.ExtPrice;
                    equipmentOrderDetailByID.PaymentMethodID = customerOrderItem1.PaymentMethodID;
                    equipmentOrderDetailByID.Note = customerOrderItem1.Note;
                    equipmentOrderDetailByID.PickupLocationID = new int?(customerOrderItem1.PickupLocationID);
                    equipmentOrderDetails.Add(equipmentOrderDetailByID);
                }
            }
            else
            {
                List<CustomerOrderItem> customerOrderItems1 = new List<CustomerOrderItem>();
                customerOrderItems1.Add(customerOrderEquipmentItemList.Where<CustomerOrderItem>((CustomerOrderItem x) => {
                    return x.OrderId == (long)0;
                }).LastOrDefault<CustomerOrderItem>());
                foreach (CustomerOrderItem customerOrderItem2 in customerOrderItems1)
                {
                    if (customerOrderItem2.PaymentMethodID != 1)
                    {
                        continue;
                    }
                    LANVOLIO.DAL.EquipmentOrderDetail equipmentOrderDetail1 = equipmentOrderDetailEntity.GetEquipmentOrderDetailByID(customerOrderItem2.CustomerOrderItemID);
                    if (equipmentOrderDetail1 == null)
                    {
                        equipmentOrderDetail1 = equipmentOrderDetailEntity.Create();
                    }
                    if (this.ViewState["NewEquipmentOrderID"] != null)
                    {
                        equipmentOrderDetail1.EquipmentOrderID = (long)Convert.ToInt32(this.ViewState["NewEquipmentOrderID"]);
                    }
                    else
                    {
                        equipmentOrderDetail1.EquipmentOrderID = this.equipmentOrderID;
                    }
                    equipmentOrderDetail1.BillingProfileID = customerOrderItem2.BillingProfileID;
                    equipmentOrderDetail1.IsBonusBillingProfile = customerOrderItem2.IsBonusBillingProfile;
                    equipmentOrderDetail1.DeviceTypeID = customerOrderItem2.DeviceTypeID;
                    if (customerOrderItem2.AccessoryTypeID > 0)
                    {
                        equipmentOrderDetail1.AccessoryTypeID = new int?(customerOrderItem2.AccessoryTypeID);
                    }
                    else
                    {
                        equipmentOrderDetail1.AccessoryTypeID = null;
                    }
                    equipmentOrderDetail1.StyleName = customerOrderItem2.StyleName;
                    equipmentOrderDetail1.OperatorID = (new CustomerEntity()).CreateDuplicateOperatorByID(customerOrderItem2.OperatorID, (long)Convert.ToInt32(this.hdfCustomerID.Value));
                    LANVOLIO.DAL.EquipmentOrderDetail equipmentOrderDetail2 = equipmentOrderDetail1;
                    long? nullable;
                    if (customerOrderItem2.OccupantID <= (long)0)
                    {
                        nullable = null;
                    }
                    else
                    {
                        nullable = new long?(customerOrderItem2.OccupantID);
                    }
                    equipmentOrderDetail2.OccupantID = nullable;
                    equipmentOrderDetail1.IsSignOnFile = new bool?(customerOrderItem2.IsSignOnFile);
                    equipmentOrderDetail1.ArrivalDate = customerOrderItem2.ArrivalDate;
                    equipmentOrderDetail1.DepartureDate = customerOrderItem2.DepartureDate;
                    equipmentOrderDetail1.Price = customerOrderItem2.Price;
                    if (!Convert.ToBoolean(this.hdfIsAcceptBonusDay.Value))
                    {
                        equipmentOrderDetail1.RiderRewardPoint = decimal.Zero;
                    }
                    else
                    {
                        equipmentOrderDetail1.RiderRewardPoint = customerOrderItem2.RiderRewardPoint;
                    }
                    if (customerOrderItem2.PromotionID <= 0)
                    {
                        equipmentOrderDetail1.PromotionID = null;
                        equipmentOrderDetail1.PromotionType = null;
                        equipmentOrderDetail1.PromotionFigure = null;
                        equipmentOrderDetail1.PromotionCode = null;
                    }
                    else
                    {
                        equipmentOrderDetail1.PromotionID = new int?(customerOrderItem2.PromotionID);
                        equipmentOrderDetail1.PromotionCode = customerOrderItem2.PromotionName;
                        equipmentOrderDetail1.PromotionType = new bool?(customerOrderItem2.PromotionType);
                        equipmentOrderDetail1.PromotionFigure = new int?(customerOrderItem2.PromotionFigure);
                    }
                    equipmentOrderDetail1.ExtPrice = customerOrderItem2.ExtPrice;
                    equipmentOrderDetail1.PaymentMethodID = customerOrderItem2.PaymentMethodID;
                    equipmentOrderDetail1.Note = customerOrderItem2.Note;
                    equipmentOrderDetail1.PickupLocationID = new int?(customerOrderItem2.PickupLocationID);
                    equipmentOrderDetails.Add(equipmentOrderDetail1);
                }
            }
            try
            {
                if (equipmentOrders != null && equipmentOrders.Count > 0)
                {
                    long num10 = (long)0;
                    LANVOLIO.DAL.AuthorizedPaymentProfile authorizedPaymentProfile = new LANVOLIO.DAL.AuthorizedPaymentProfile();
                    if (!this.divSelectPaymentOption.Visible || !this.chkSelectPaymentOption.Checked)
                    {
                        authorizedPaymentProfile = this.CreateCustomerProfileAndPaymentProfile();
                        if (authorizedPaymentProfile != null)
                        {
                            num10 = authorizedPaymentProfile.ID;
                        }
                    }
                    foreach (var orderPair in equipmentOrders.Zip(equipmentOrderDetails, (LANVOLIO.DAL.EquipmentOrder a, LANVOLIO.DAL.EquipmentOrderDetail b) => new { equipment = a, equipmentDetail = b }))
                    {
                        List<LANVOLIO.DAL.EquipmentOrderDetail> equipmentOrderDetails1 = new List<LANVOLIO.DAL.EquipmentOrderDetail>();
                        equipmentOrderDetails1.Add(orderPair.equipmentDetail);
                        equipmentOrderEntity.SaveOrderWithEquipmnetItem(orderPair.equipment, equipmentOrderDetails1);
                        this.ViewState["NewEquipmentOrderID"] = orderPair.equipment.ID;
                        if (!this.chkBillCustomerLaterDate.Checked)
                        {
                            if (this.ViewState["NewEquipmentOrderID"] != null)
                            {
                                try
                                {
                                    if (Convert.ToDecimal(this.ltrCreditTotal.Text.Replace("$", "")) > decimal.Zero)
                                    {
                                        try
                                        {
                                            if (!orderPair.equipment.IsCreditBilled && authorizedPaymentProfile != null)
                                            {
                                                this.MakePaymentByAuthorizedPaymentProfile(authorizedPaymentProfile, orderPair.equipment.ID);
                                            }
                                        }
                                        catch (Exception exception)
                                        {
                                            this.SetCustomerOrderEquipmentData(Convert.ToInt32(this.ViewState["NewEquipmentOrderID"]));
                                            this.SetCustomerRewardsPoints(true);
                                            equipmentOrderEntity.MarkOrderAsDeclined((long)Convert.ToInt32(this.ViewState["NewEquipmentOrderID"]));
                                            this.divSearchCustomer.Visible = false;
                                            CommonHelper.ShowMessage(MessageType.Error, string.Concat(new string[] { "Order saved successfully, but credit card payment failed. <br />Error : ", exception.Message, (exception.InnerException != null ? "<br /> Inner Exception :" + exception.InnerException.Message : "") }), this.divMsg, this.lblMsg);
                                            this.hdnCCPaymentFailed.Value = "1";
                                            bool flag4 = true;
                                            flag = flag4;
                                            return flag;
                                        }
                                    }
                                }
                                catch (Exception exception1)
                                {
                                    this.SetCustomerOrderEquipmentData(Convert.ToInt32(this.ViewState["NewEquipmentOrderID"]));
                                    this.divSearchCustomer.Visible = false;
                                    equipmentOrderEntity.MarkOrderAsDeclined((long)Convert.ToInt32(this.ViewState["NewEquipmentOrderID"]));
                                    CommonHelper.ShowMessage(MessageType.Error, string.Concat(new string[] { "Order saved successfully, payment failed. <br />Error : ", exception1.Message, (exception1.InnerException != null ? "<br /> Inner Exception :" + exception1.InnerException.Message : "") }), this.divMsg, this.lblMsg);
                                    this.hdfCustomerID.Value = Convert.ToString(this.ViewState["CustomerIDForOtherPayment"]);
                                    bool flag5 = true;
                                    flag = flag5;
                                    return flag;
                                }
                                if (orderPair.equipment.IsCreditBilled)
                                {
                                    long? primaryOrderId = orderPair.equipment.PrimaryOrderId;
                                    if (primaryOrderId.HasValue)
                                    {
                                        primaryOrderId = orderPair.equipment.PrimaryOrderId;
                                        long num11 = (long)0;
                                        if (!(primaryOrderId.GetValueOrDefault() == num11 & primaryOrderId.HasValue))
                                        {
                                            LANVOLIO.DAL.EquipmentOrderDetail equipmentOrderDetailByOrderID = (new EquipmentOrderEntity()).GetEquipmentOrderDetailByOrderID(Convert.ToInt64(orderPair.equipment.PrimaryOrderId));
                                            equipmentOrderDetailByOrderID.DepartureDate = orderPair.equipmentDetail.DepartureDate;
                                            (new EquipmentOrderDetailEntity()).Save(equipmentOrderDetailByOrderID);
                                        }
                                    }
                                    equipmentOrderEntity.MMSAttestationSigning(orderPair.equipment.ID, 3);
                                }
                            }
                        }
                        else
                        {
                            if (this.ViewState["NewEquipmentOrderID"] != null)
                            {
                                try
                                {
                                    if (Convert.ToDecimal(this.ltrCreditTotal.Text.Replace("$", "")) > decimal.Zero)
                                    {
                                        orderPair.equipment.CapturePaymentProfileID = new long?(num10);
                                        equipmentOrderEntity.Save(orderPair.equipment);
                                    }
                                }
                                catch (Exception exception2)
                                {
                                    equipmentOrderEntity.MarkOrderAsDeclined((long)Convert.ToInt32(this.ViewState["NewEquipmentOrderID"]));
                                    this.SetCustomerOrderEquipmentData(Convert.ToInt32(this.ViewState["NewEquipmentOrderID"]));
                                    this.SetCustomerRewardsPoints(true);
                                    this.divSearchCustomer.Visible = false;
                                    CommonHelper.ShowMessage(MessageType.Error, string.Concat("Order saved successfully, but creating customer profile or payment profile failed with Authorized.Net. <br /> Authorized.Net Error : ", exception2.Message, (exception2.InnerException != null ? "<br /> Inner Exception :" + exception2.InnerException.Message : "")), this.divMsg, this.lblMsg);
                                    this.hdnCCPaymentFailed.Value = "1";
                                    bool flag6 = true;
                                    flag = flag6;
                                    return flag;
                                }
                            }
                            if (isOnlyNewCreditCardOrder)
                            {
                                base.Response.Redirect("Default.aspx?status=scus", false);
                            }
                            else
                            {
                                this.hdfCustomerID.Value = Convert.ToString(this.ViewState["CustomerIDForOtherPayment"]);
                                this.ViewState["NewEquipmentOrderID"] = null;
                            }
                        }
                    }
                    if (isOnlyNewCreditCardOrder)
                    {
                        base.Response.Redirect("Default.aspx?status=scus", false);
                    }
                    else
                    {
                        this.hdfCustomerID.Value = Convert.ToString(this.ViewState["CustomerIDForOtherPayment"]);
                        this.ViewState["NewEquipmentOrderID"] = null;
                    }
                }
                else
                {
                    equipmentOrderEntity.SaveOrderWithEquipmnetItem(equipmentOrder, equipmentOrderDetails);
                    this.ViewState["NewEquipmentOrderID"] = equipmentOrder.ID;
                    if (!equipmentOrder.BillAtLaterDate)
                    {
                        if (this.ViewState["NewEquipmentOrderID"] != null)
                        {
                            try
                            {
                                if (Convert.ToDecimal(this.ltrCreditTotal.Text.Replace("$", "")) > decimal.Zero)
                                {
                                    try
                                    {
                                        if (!equipmentOrder.IsCreditBilled)
                                        {
                                            this.AddCreditCardSettingAndMakePaymentByAuthorized(Convert.ToInt32(this.ViewState["NewEquipmentOrderID"]));
                                            long? nullable = equipmentOrder.PrimaryOrderId;
                                            if (nullable.HasValue)
                                            {
                                                nullable = equipmentOrder.PrimaryOrderId;
                                                long num12 = (long)0;
                                                if (!(nullable.GetValueOrDefault() == num12 & nullable.HasValue))
                                                {
                                                    (new EquipmentOrderEntity()).UpdatePrimaryOrderDepartureDate(Convert.ToInt64(equipmentOrder.PrimaryOrderId), equipmentOrderDetails);
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception exception3)
                                    {
                                        this.SetCustomerOrderEquipmentData(Convert.ToInt32(this.ViewState["NewEquipmentOrderID"]));
                                        this.SetCustomerRewardsPoints(true);
                                        equipmentOrderEntity.MarkOrderAsDeclined((long)Convert.ToInt32(this.ViewState["NewEquipmentOrderID"]));
                                        this.divSearchCustomer.Visible = false;
                                        CommonHelper.ShowMessage(MessageType.Error, string.Concat(new string[] { "Order saved successfully, but credit card payment failed. <br />Error : ", exception3.Message, (exception3.InnerException != null ? "<br /> Inner Exception :" + exception3.InnerException.Message : "") }), this.divMsg, this.lblMsg);
                                        this.hdnCCPaymentFailed.Value = "1";
                                        bool flag7 = true;
                                        flag = flag7;
                                        return flag;
                                    }
                                }
                            }
                            catch (Exception exception6)
                            {
                                this.SetCustomerOrderEquipmentData(Convert.ToInt32(this.ViewState["NewEquipmentOrderID"]));
                                this.divSearchCustomer.Visible = false;
                                equipmentOrderEntity.MarkOrderAsDeclined((long)Convert.ToInt32(this.ViewState["NewEquipmentOrderID"]));
                                CommonHelper.ShowMessage(MessageType.Error, string.Concat(new string[] { "Order saved successfully, payment failed. <br />Error : ", exception6.Message, (exception6.InnerException != null ? "<br /> Inner Exception :" + exception6.InnerException.Message : "") }), this.divMsg, this.lblMsg);
                                this.hdfCustomerID.Value = Convert.ToString(this.ViewState["CustomerIDForOtherPayment"]);
                                bool flag10 = true;
                                flag = flag10;
                                return flag;
                            }
                            if (equipmentOrder.IsCreditBilled)
                            {
                                equipmentOrderEntity.MMSAttestationSigning(equipmentOrder.ID, 3);
                            }
                            if (isOnlyNewCreditCardOrder)
                            {
                                base.Response.Redirect("Default.aspx?status=scus", false);
                            }
                            else
                            {
                                this.hdfCustomerID.Value = Convert.ToString(this.ViewState["CustomerIDForOtherPayment"]);
                                this.ViewState["NewEquipmentOrderID"] = null;
                            }
                        }
                    }
                    else
                    {
                        if (this.ViewState["NewEquipmentOrderID"] != null)
                        {
                            try
                            {
                                if (Convert.ToDecimal(this.ltrCreditTotal.Text.Replace("$", "")) > decimal.Zero)
                                {
                                    long num13 = (long)0;
                                    LANVOLIO.DAL.AuthorizedPaymentProfile authorizedPaymentProfile1 = this.CreateCustomerProfileAndPaymentProfile();
                                    if (authorizedPaymentProfile1 != null)
                                    {
                                        num13 = authorizedPaymentProfile1.ID;
                                    }
                                    equipmentOrder.CapturePaymentProfileID = new long?(num13);
                                    equipmentOrderEntity.Save(equipmentOrder);
                                }
                            }
                            catch (Exception exception4)
                            {
                                equipmentOrderEntity.MarkOrderAsDeclined((long)Convert.ToInt32(this.ViewState["NewEquipmentOrderID"]));
                                this.SetCustomerOrderEquipmentData(Convert.ToInt32(this.ViewState["NewEquipmentOrderID"]));
                                this.SetCustomerRewardsPoints(true);
                                this.divSearchCustomer.Visible = false;
                                CommonHelper.ShowMessage(MessageType.Error, string.Concat("Order saved successfully, but creating customer profile or payment profile failed with Authorized.Net. <br /> Authorized.Net Error : ", exception4.Message, (exception4.InnerException != null ? "<br /> Inner Exception :" + exception4.InnerException.Message : "")), this.divMsg, this.lblMsg);
                                this.hdnCCPaymentFailed.Value = "1";
                                bool flag8 = true;
                                flag = flag8;
                                return flag;
                            }
                        }
                        if (isOnlyNewCreditCardOrder)
                        {
                            base.Response.Redirect("Default.aspx?status=scus", false);
                        }
                        else
                        {
                            this.hdfCustomerID.Value = Convert.ToString(this.ViewState["CustomerIDForOtherPayment"]);
                            this.ViewState["NewEquipmentOrderID"] = null;
                        }
                    }
                }
            }
            catch (Exception exception5)
            {
                CommonHelper.ShowMessage(MessageType.Error, "Error at save record : " + exception5.Message, this.divMsg, this.lblMsg);
                bool flag9 = true;
                flag = flag9;
                return flag;
            }
            return flag1;
        }
    }
}
