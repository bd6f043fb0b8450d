  /*
   * Builds and sends an HTML notification email for a complimentary equipment order, and also
   * holds small order helpers for refunds and reward points. The send path loads receipt template
   * 16, fills its `{{...}}` placeholders with HTML-encoded values from the model, resolves the
   * recipient name and order prefix through order and customer lookups, and hands the finished
   * body to `CommonLogic.SendMail`. The other methods each run one query or update on `db` and do
   * not depend on the email method or on each other.
   */
  using System;
  using System.Linq;
  using System.Transactions;
  using System.Net.Mail;
  using System.Configuration;
  using System.Runtime.InteropServices.WindowsRuntime;
  using System.Text;
  using LANVOLIO.BAL.ServiceClass;
  using LANVOLIO.DAL;
  using LANVOLIO.Utility;
  using System.Net.NetworkInformation;
  using System.Data.SqlClient;
  using System.Security.Policy;
  using Newtonsoft.Json;
  using System.ServiceModel.Web;

  namespace LANVOLIO.BAL
  {
      public partial class EquipmentOrderEntity : BaseEntity
      {

          /// <summary>
          /// Placeholders are filled in a fixed order: name first, then order, guest, pricing and
          /// billing fields, then the address block and chair pad rows. Any exception during
          /// building or sending is replaced by a generic exception, so callers see only that
          /// message and not the original cause.
          /// </summary>
          public void CompOrderNotificationEmail(LANVOLIO.BAL.ServiceClass.CompOrderNotificationModel comporderNotificationModel)
          {
              try
              {
                  string body = string.Empty;
                  string OrderPrefix = string.Empty;
                  ReceiptTemplateEntity receiptTemplateEntity = new ReceiptTemplateEntity();
                  // If no template with code 16 exists, `body` stays empty, every `Replace` below
                  // returns an empty string, and the email is still sent with an empty body.
                  LANVOLIO.DAL.ReceiptTemplate receiptTemplate = receiptTemplateEntity.GetReceiptTemplateByTemplateCode(16);
                  if (receiptTemplate != null)
                  {
                      body = receiptTemplate.TemplateContent;
                  }
                

                  // The operator's name wins only when both first and last name are non-empty. For
                  // example, first name "A" with an empty last name falls through to the order
                  // lookup. With no usable name and an `EquipmentOrderID` of 0 or less, the
                  // placeholder is removed.
                  if (!string.IsNullOrEmpty(comporderNotificationModel.OperatorFirstName) && !string.IsNullOrEmpty(comporderNotificationModel.OperatorLastName))
                  {
                      body = body.Replace("{{FullName}}", HtmlText(comporderNotificationModel.OperatorFirstName + " " + comporderNotificationModel.OperatorLastName));
                  }
                  else if (comporderNotificationModel.EquipmentOrderID > 0)
                  {

                      EquipmentOrderEntity equipmentOrderEntity = new EquipmentOrderEntity();
                      CustomerEntity customerEntity = new CustomerEntity();
                      EquipmentOrder equipmentOrder = equipmentOrderEntity.GetEquipmentOrderByID(comporderNotificationModel.EquipmentOrderID);
                      if (equipmentOrder != null)
                      {
                          // `OrderPrefix` is only set on this lookup path. When the operator name
                          // branch is taken, it stays empty, and the subject line shows just the
                          // numeric order ID.
                          OrderPrefix = new OrderPrefixEntity().GetOrderPrefixByID(equipmentOrder.OrderPrefixID);
                          // For a company order, the customer is taken from the order's detail row
                          // rather than from the order itself. Every missing record along the way
                          // blanks `{{FullName}}` instead of leaving the placeholder in the mail.
                          if (Convert.ToBoolean(equipmentOrder.IsCompanyOrder))
                          {
                              EquipmentOrderDetailEntity equipmentOrderDetailEntity = new EquipmentOrderDetailEntity();
                              EquipmentOrderDetail equipmentOrderDetail = equipmentOrderDetailEntity.GetEquipmentOrderDetailByOrderID(equipmentOrder.ID);
                              if (equipmentOrderDetail != null)
                              {
                                  LANVOLIO.DAL.Customer customerdata = customerEntity.GetCustomerByID(Convert.ToInt64(equipmentOrderDetail.CustomerID));
                                  if (customerdata != null)
                                  {
                                      body = body.Replace("{{FullName}}", HtmlText(customerdata.FirstName + " " + customerdata.LastName));
                                  }
                                  else
                                  {
                                      body = body.Replace("{{FullName}}", string.Empty);
                                  }

                              }
                              else
                              {
                                  body = body.Replace("{{FullName}}", string.Empty);
                              }

                          }
                          else
                          {
                              LANVOLIO.DAL.Customer customerdata = customerEntity.GetCustomerByID(Convert.ToInt64(equipmentOrder.CustomerID));
                              if (customerdata != null)
                              {
                                  body = body.Replace("{{FullName}}", HtmlText(customerdata.FirstName + " " + customerdata.LastName));
                              }
                              else
                              {
                                  body = body.Replace("{{FullName}}", string.Empty);
                              }
                          }
                          
                      }
                      else
                      {
                          body = body.Replace("{{FullName}}", string.Empty);
                      }

                  }
                  else
                  {
                      body = body.Replace("{{FullName}}", string.Empty);
                  }
                  // The body's order number comes from `GetOrderIDWithPrefix`, while the subject
                  // line builds its own prefix-plus-ID string from `OrderPrefix`.
                  string getfinalorderID = GetOrderIDWithPrefix(comporderNotificationModel.EquipmentOrderID);
                  string currentdate = DateFormat(DateTime.Now);

                  // Text values pass through `HtmlText` so that user-entered characters cannot add
                  // markup. The amounts below are inserted with `Convert.ToString` and are not
                  // encoded.
                  body = body.Replace("{{OrderNumber}}", HtmlText(getfinalorderID));
                  body = body.Replace("{{CurrentDate}}", HtmlText(currentdate));
                  body = body.Replace("{{CompGuestFullName}}", HtmlText(comporderNotificationModel.CompCustomerFullName));
                  body = body.Replace("{{GuestContactNumber}}", HtmlText(comporderNotificationModel.CompCustomerContact));
                  body = body.Replace("{{SlipNumber}}", HtmlText(comporderNotificationModel.SlipNumber));
                  body = body.Replace("{{ComporFullName}}", HtmlText(comporderNotificationModel.Compor));
                  body = body.Replace("{{DeviceName}}", HtmlText(comporderNotificationModel.ItemName));
                  body = body.Replace("{{ComplimentaryAccessory}}", HtmlText(comporderNotificationModel.AccessoryType));
                  body = body.Replace("{{Notes}}", HtmlText(comporderNotificationModel.Note));
                  body = body.Replace("{{RentalPeriod}}", HtmlText(comporderNotificationModel.RentalPeriod));
                  body = body.Replace("{{PickupDate}}", HtmlText(comporderNotificationModel.PickUpDate));
                  body = body.Replace("{{PickupTime}}", HtmlText(comporderNotificationModel.PickUpTime));
                  body = body.Replace("{{ReturnDate}}", HtmlText(comporderNotificationModel.ReturnDate));
                  body = body.Replace("{{ReturnTime}}", HtmlText(comporderNotificationModel.ReturnTime));
                  // Quantity is written as the constant 1, whatever the model holds.
                  body = body.Replace("{{Quantity}}", Convert.ToString(1));
                  // The promo flag picks which extended price becomes the subtotal. For example,
                  // with `IsPromoCodeUsed` true, `ExtPriceWithPromoCodeEffect` is shown; otherwise
                  // `ExtPriceWithOutPromoCodeEffect` is shown.
                  body = body.Replace("{{SubTotal}}", comporderNotificationModel.IsPromoCodeUsed ? Convert.ToString(comporderNotificationModel.ExtPriceWithPromoCodeEffect) : Convert.ToString(comporderNotificationModel.ExtPriceWithOutPromoCodeEffect));
                  // `{{DevicePrice}}` always uses
                  // `ExtPriceWithOutPromoCodeEffectAndChairPadPrice`, whatever the promo flag
                  // says.
                  body = body.Replace("{{DevicePrice}}", Convert.ToString(comporderNotificationModel.ExtPriceWithOutPromoCodeEffectAndChairPadPrice));
                  body = body.Replace("{{Deliveryfee}}", Convert.ToString(comporderNotificationModel.DeliveryFee));
                  body = body.Replace("{{PaymentMethod}}", HtmlText(comporderNotificationModel.UsedPaymentMethod));
                  body = body.Replace("{{Total}}", Convert.ToString(comporderNotificationModel.PriceWithTax));
                  body = body.Replace("{{Tax}}", Convert.ToString(comporderNotificationModel.TaxOnPrice));
                  body = body.Replace("{{CellNumber}}", HtmlText(comporderNotificationModel.CellNumber));
                  body = body.Replace("{{Email}}", HtmlText(comporderNotificationModel.Email));
                  body = body.Replace("{{HomeNumber}}", HtmlText(comporderNotificationModel.HomeNumber));
                  body = body.Replace("{{AccountName}}", HtmlText(comporderNotificationModel.AccountName));
                  body = body.Replace("{{CustomerName}}", HtmlText(comporderNotificationModel.FirstName + " " + comporderNotificationModel.LastName));
                  body = body.Replace("{{BillAddress1}}", HtmlText(comporderNotificationModel.Address1));
                  body = body.Replace("{{BillAddress2}}", HtmlText(comporderNotificationModel.Address2));
                  body = body.Replace("{{BillCity}}", HtmlText(comporderNotificationModel.City));
                  body = body.Replace("{{BillZip}}", HtmlText(comporderNotificationModel.Zip));
                  body = body.Replace("{{BillState}}", HtmlText(comporderNotificationModel.ShippingStateName));

                  // A positive `PickupLocationID` is looked up in `db.Locations` to get the name.
                  // An ID of 0 or less uses the name already carried in the model.
                  string PickupLocationName = comporderNotificationModel.PickupLocationID > 0 ? db.Locations.Where(x => x.ID == comporderNotificationModel.PickupLocationID).FirstOrDefault().LocationName : comporderNotificationModel.PickuplocationNameReceipt;
                  body = body.Replace("{{Destination}}", HtmlText(PickupLocationName));

                  // `{{PickupLocation}}` gets either a shipping address or a pickup location,
                  // never both.
                  var shippingAddress = new StringBuilder();
                  if (comporderNotificationModel.IsShippingAddress)
                  {
                      // The state name for the shipping block is fetched by ID here, separately
                      // from the `ShippingStateName` used for `{{BillState}}`.
                      State shippingState = new StateEntity().GetStateByID(Convert.ToInt32(comporderNotificationModel.ShippingStateID));

                      shippingAddress.Append(HtmlText(comporderNotificationModel.ShippingAddressLine1) + ", ");
                      if (!string.IsNullOrEmpty(comporderNotificationModel.ShippingAddressLine2))
                      {
                          shippingAddress.Append(HtmlText(comporderNotificationModel.ShippingAddressLine2) + ", ");
                      }

                      shippingAddress.Append("<br/>" + HtmlText(comporderNotificationModel.ShippingCity) + ", ");
                      shippingAddress.Append(HtmlText(shippingState.StateName) + ", ");
                      shippingAddress.Append(HtmlText(comporderNotificationModel.ShippingZipcode));

                      if (!string.IsNullOrEmpty(comporderNotificationModel.ShippingDeliveryNote))
                      {
                          shippingAddress.Append("<br/>" + HtmlText(comporderNotificationModel.ShippingDeliveryNote));
                      }

                      body = body.Replace("{{PickupLocation}}", shippingAddress.ToString());

                  }
                  else
                  {
                      // In the pickup case, only the customer pickup location is written, followed
                      // by a trailing `<br/>`.
                      shippingAddress.Append(HtmlText(comporderNotificationModel.CustomerPickupLocation) + "<br/>");
                      body = body.Replace("{{PickupLocation}}", shippingAddress.ToString());
                  }

                  // When no chair pad option exists, all three chair pad placeholders are set to
                  // empty strings so their row shows no text. When it does exist, the price gets a
                  // "$" prefix and is not HTML-encoded.
                  if (comporderNotificationModel.IsChairPadOptionAvailable)
                  {
                      body = body.Replace("{{ChairPaid}}", "Chair Pad Requirement");
                      body = body.Replace("{{ChairPaidQuantity}}", Convert.ToString(1));
                      body = body.Replace("{{ChairPaidPrice}}", "$" + comporderNotificationModel.ChairPadPrice);
                  }
                  else
                  {
                      body = body.Replace("{{ChairPaid}}", "");
                      body = body.Replace("{{ChairPaidQuantity}}", "");
                      body = body.Replace("{{ChairPaidPrice}}", "");
                  }


                  // Sender address and name come from config through `CommonLogic`, the reply-to
                  // address comes from the `RentalToEmail` app setting, and the Bcc archive
                  // address is fixed in code.
                  MailAddress fromMail = new MailAddress(CommonLogic.GetConfigValue("FromNoReplyEmail"), CommonLogic.GetConfigValue("FromNoReplyName"));
                  MailAddress Bcc = new MailAddress("orders-archive@contoso.example", "Order Archive");
                  MailAddress replyTo = new MailAddress(ConfigurationManager.AppSettings["RentalToEmail"].ToString(), "Contoso Rentals Team");
                  // The subject ends with the same formatted current date used for
                  // `{{CurrentDate}}`, followed by two trailing spaces.
                  var subject = "[Contoso Rentals] New customer order (" + OrderPrefix + Convert.ToString(comporderNotificationModel.EquipmentOrderID) + ") - " + DateFormat(DateTime.Now) + "  ";
                  CommonLogic.SendMail(fromMail, replyTo, null, Bcc, body, subject, "Order Confirmation Email", comporderNotificationModel.EquipmentOrderID);
              }
              catch (Exception ex)
              {
                  throw new Exception("There was an error in mail sending");
              }
          }

          /// <summary>
          /// `WebUtility.HtmlEncode` returns null for a null input. `String.Replace` with a null
          /// replacement removes the placeholder, so null model fields leave no `{{...}}` text
          /// behind.
          /// </summary>
          private static string HtmlText(string value)
          {
              return System.Net.WebUtility.HtmlEncode(value);
          }

          /// <summary>
          /// Returns the order only if it is credit billed, not deleted and not yet
          /// refund-credited; otherwise it returns null.
          /// </summary>
          public EquipmentOrder GetEquipmentOrderDetail(long Orderid)
          {
              return db.EquipmentOrders.Where(x => x.ID == Orderid && x.IsCreditBilled == true && x.IsDeleted == false && x.IsRefundCredit == false).FirstOrDefault();
          }

          /// <summary>
          /// Marks the order's delivery fee as refunded and saves at once. An unknown ID does
          /// nothing and saves nothing.
          /// </summary>
          public void UpdateOrderForrefunddelivery(long orderid)
          {
              EquipmentOrder _equipmentOrdered = db.EquipmentOrders.Where(x => x.ID == orderid).FirstOrDefault();
              if (_equipmentOrdered != null)
              {
                  _equipmentOrdered.IsRefundDeliveryFee = true;
                  db.SaveChanges();
              }
          }

          /// <summary>
          /// Follows the order's `DeliveryEquipmentOrderDetailID` to that detail row and returns
          /// its `PaymentMethodID`. It returns 0 when either the order or the detail is missing.
          /// </summary>
          public int GetDeliveryFeePaymentOptionByOrderDetailID(long OrderID)
          {
              var detailPaymentOption = 0;
              var EquipmentOrder = db.EquipmentOrders.Where(x => x.ID == OrderID).FirstOrDefault();
              if (EquipmentOrder != null)
              {
                  var EquipmentOrderdetail = db.EquipmentOrderDetails.Where(x => x.ID == EquipmentOrder.DeliveryEquipmentOrderDetailID).FirstOrDefault();
                  if (EquipmentOrderdetail != null)
                  {
                      detailPaymentOption = EquipmentOrderdetail.PaymentMethodID;
                  }
              }
              return detailPaymentOption;
          }
          /// <summary>
          /// Adds back reward points from the order's non-bonus, non-deleted detail rows, and only
          /// when the order is not a company order. Any exception is caught here and not rethrown,
          /// so the caller gets no sign of failure and the points may be left unchanged.
          /// </summary>
          public void RewardPointAdjustmentPayorBilling(EquipmentOrder equipmentOrder, string refundforcashorcreditcard)
          {
              try
              {
                  if (equipmentOrder != null)
                  {
                      var detailbilling = db.EquipmentOrderDetails.Where(x => x.EquipmentOrderID == equipmentOrder.ID && x.IsBonusBillingProfile == false && x.EquipmentOrder.IsCompanyOrder == false && x.IsDeleted == false).ToList();
                      if (detailbilling != null && detailbilling.Count > 0)
                      {
                          CustomerEntity customerEntity = new CustomerEntity();
                          var currentrewardpoint = customerEntity.GetCustomerRewardPointByID(equipmentOrder.CustomerID.Value);
                          // Only the exact lowercase string "cod" sums rows with `PaymentMethodID`
                          // 3; any other value, including "COD", sums rows with `PaymentMethodID`
                          // 1. For example, with current points 10 and method-3 rows worth 5 and
                          // 2, "cod" stores 17.
                          var rewardPointForCodOrcreditCard = refundforcashorcreditcard == "cod" ? detailbilling.Where(x => x.PaymentMethodID == 3).Sum(x => x.RiderRewardPoint) : detailbilling.Where(x => x.PaymentMethodID == 1).Sum(x => x.RiderRewardPoint);
                          customerEntity.UpdateCustomerRewardPointByID(equipmentOrder.CustomerID.Value, (currentrewardpoint + rewardPointForCodOrcreditCard));
                      }
                  }
              }
              catch (Exception ex)
              {

              }
          }
      }
  }
