/*
 * Lists one customer's order items and the actions for each row. Page_Load takes the customer ID
 * from the "cid" query string, fills the header once, and gives the Back button a client-side
 * return URL. odsCustomerOrder_Selecting supplies customerID and a location list under the
 * parameter names that the static GetCustomerOrderData and GetTotalRowCount take.
 * lvCustomerOrder_ItemDataBound sets each row's link targets, status text, button states, card
 * image and resend links from the row's data. The row buttons read an "orderID-detailID" hidden
 * field, call a resend or late-notification service, and report the outcome in the shared message
 * panel.
 */
using LANVOLIO.BAL;
using LANVOLIO.BAL.ServiceClass;
using LANVOLIO.DAL;
using LANVOLIO.UI.Helper;
using LANVOLIO.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace LANVOLIO.UI
{
    public partial class CustomerOrderHistory : System.Web.UI.Page
    {
        #region "Private Members..."
            /// <summary>
            /// Stays 0 when "cid" is absent; BindCustomerData skips every value that is not
            /// positive.
            /// </summary>
            private long customerID = 0;
        #endregion

        #region "Page Method..."
        protected void Page_Load(object sender, EventArgs e)
        {
            // Convert.ToInt32 throws on text that is not a number or is outside the int range. The
            // redirect passes endResponse false, so the request keeps running and the rest of
            // Page_Load still runs with customerID 0.
            if (!string.IsNullOrEmpty(Utility.CommonLogic.QueryString("cid")))
                customerID = Convert.ToInt32(Utility.CommonLogic.QueryString("cid"));
            else
                Response.Redirect("ListCustomer.aspx", false);

            // Header binding and the Back-button script are set only on the first GET; the button
            // keeps its OnClientClick across postbacks through view state.
            if (!Page.IsPostBack)
            {
                BindCustomerData();

                string returnURL = string.Empty;
                // An explicit returnURL takes priority over the referrer. After URL-decoding it is
                // kept only if CommonHelper.IsLocalUrl accepts it; otherwise the value is reset to
                // empty.
                if (!string.IsNullOrEmpty(Convert.ToString(Request.QueryString["returnURL"])))
                {
                    returnURL = System.Web.HttpUtility.UrlDecode(Convert.ToString(Request.QueryString["returnURL"]));
                    if (!CommonHelper.IsLocalUrl(returnURL))
                        returnURL = string.Empty;
                }
                else if (Request.UrlReferrer != null)
                {
                    // GetFileName keeps only the last path segment, so "/admin/ListCustomer.aspx"
                    // becomes "ListCustomer.aspx". The session's LastSearchURL is used only when
                    // it contains that file name.
                    string previousPageFileName = System.IO.Path.GetFileName(Request.UrlReferrer.AbsolutePath);
                    string lastSearchURL = Utility.CommonLogic.GetSessionValue("LastSearchURL");
                    if (lastSearchURL.Contains(previousPageFileName))
                        returnURL = lastSearchURL;
                }
                // JavaScriptStringEncode escapes the URL so it can sit inside the single-quoted
                // JavaScript literal. The trailing "return false" stops the button from posting
                // back, and an empty returnURL is passed as ''.
                btnBack.OnClientClick = " RedirectURL('" + System.Web.HttpUtility.JavaScriptStringEncode(returnURL) + "'); return false;";
            }
        }
        /// <summary>
        /// Server-side path for the Back button. A normal click does not post back here because the
        /// client script returns false.
        /// </summary>
        protected void btnBack_Click(object sender, EventArgs e)
        {
            Response.Redirect("ListCustomer.aspx", false);
        }

        protected void Operator_Click(object sender, EventArgs e)
        {
            // The sender is the clicked LinkButton; its NamingContainer is the ListView row that
            // holds it, which is how the row's hidden field is found.
            var buuton = (LinkButton)sender;
            ListViewDataItem rootContainer = (ListViewDataItem)buuton.NamingContainer;
            if (rootContainer != null)
            {
                HiddenField OrderSubOrderId = rootContainer.FindControl("OrderSubOrderId") as HiddenField;
                if (OrderSubOrderId != null)
                {

                    // The hidden value must be "orderID-detailID". For example, "1204-3307" gives
                    // 1204 and 3307. A value with no '-' makes Ids[1] throw
                    // IndexOutOfRangeException, and non-numeric parts make Convert.ToInt64 throw.
                    // Neither exception is caught here.
                    var Ids = OrderSubOrderId.Value.ToString().Split('-');
                    var equipmentOrderID = Convert.ToInt64(Ids[0]);
                    var equipmentOrderDetailID = Convert.ToInt64(Ids[1]);
                    ResendAttestationMapper resendAttestationMapper = new ResendAttestationMapper();
                    resendAttestationMapper.EquipmentOrderID = equipmentOrderID;
                    resendAttestationMapper.EquipmentOrderDetailID = equipmentOrderDetailID;
                    APIBaseCall aPIBaseCall = new APIBaseCall();
                    string result = aPIBaseCall.ResendAttestation(resendAttestationMapper);
                    // The service reply is sorted three ways. Text containing "success" in any
                    // letter case is shown as success. A null or empty reply becomes a generic
                    // error. Any other text is shown as a warning.
                    if (!string.IsNullOrEmpty(result) && result.ToLower().Contains("success"))
                    {
                        CommonHelper.ShowMessage(Utility.MessageType.Success, result, divMsg, lblMsg);
                    }
                    else if (string.IsNullOrEmpty(result))
                    {
                        CommonHelper.ShowMessage(Utility.MessageType.Error, "Something went wrong", divMsg, lblMsg);
                    }
                    else
                    {
                        CommonHelper.ShowMessage(Utility.MessageType.Warning, result, divMsg, lblMsg);
                    }
                }
            }
        }
        protected void Payor_Click(object sender, EventArgs e)
        {
            // Same lookup and ResendAttestation call as Operator_Click, with the same hidden-field
            // format and the same exceptions on a malformed value.
            var buuton = (LinkButton)sender;
            ListViewDataItem rootContainer = (ListViewDataItem)buuton.NamingContainer;
            if (rootContainer != null)
            {
                HiddenField OrderSubOrderId = rootContainer.FindControl("OrderSubOrderId") as HiddenField;
                if (OrderSubOrderId != null)
                {

                    var Ids = OrderSubOrderId.Value.ToString().Split('-');
                    var equipmentOrderID = Convert.ToInt64(Ids[0]);
                    var equipmentOrderDetailID = Convert.ToInt64(Ids[1]);
                    ResendAttestationMapper resendAttestationMapper = new ResendAttestationMapper();
                    resendAttestationMapper.EquipmentOrderID = equipmentOrderID;
                    resendAttestationMapper.EquipmentOrderDetailID = equipmentOrderDetailID;
                    APIBaseCall aPIBaseCall = new APIBaseCall();
                    string result = aPIBaseCall.ResendAttestation(resendAttestationMapper);
                    if (!string.IsNullOrEmpty(result) && result.ToLower().Contains("success"))
                    {
                        CommonHelper.ShowMessage(Utility.MessageType.Success, result, divMsg, lblMsg);
                    }
                    else
                    {
                        // There is no separate empty-reply branch here, so a null or empty result
                        // is shown as a warning with that empty text.
                        CommonHelper.ShowMessage(Utility.MessageType.Warning, result, divMsg, lblMsg);
                    }
                }
            }
        }
        protected void LateReturnSMSButton_Click(object sender, EventArgs e)
        {
            // This handler's sender is a Button, not a LinkButton. The row lookup and
            // "orderID-detailID" parsing match the other row handlers.
            var buuton = (Button)sender;
            ListViewDataItem rootContainer = (ListViewDataItem)buuton.NamingContainer;
            if (rootContainer != null)
            {
                HiddenField OrderSubOrderId = rootContainer.FindControl("OrderSubOrderId") as HiddenField;
                if (OrderSubOrderId != null)
                {

                    var Ids = OrderSubOrderId.Value.ToString().Split('-');
                    var equipmentOrderID = Convert.ToInt64(Ids[0]);
                    var equipmentOrderDetailID = Convert.ToInt64(Ids[1]);
                    OrderNotificationEntity orderNotificationEntity = new OrderNotificationEntity();

                    string result = orderNotificationEntity.ManualLateOrderNotification(equipmentOrderID, equipmentOrderDetailID);
                    // Only an exact match with ServicesConstant.StatusCode counts as sent. An
                    // exact ServicesConstant.SomeErrorOccure is shown as an error, and any other
                    // reply text as a warning.
                    if (result == ServicesConstant.StatusCode)
                    {
                        CommonHelper.ShowMessage(Utility.MessageType.Success, "Late return SMS sent successfully for Order Id :" + equipmentOrderID, divMsg, lblMsg);
                    }
                    else if (result == ServicesConstant.SomeErrorOccure)
                    {
                        CommonHelper.ShowMessage(Utility.MessageType.Error, result, divMsg, lblMsg);
                    }
                    else
                    {
                        CommonHelper.ShowMessage(Utility.MessageType.Warning, result, divMsg, lblMsg);
                    }
                }
            }
        }
        protected void lvCustomerOrder_ItemDataBound(object sender, ListViewItemEventArgs e)
        {
            // Header, footer and empty-data items are skipped; only data rows carry a
            // GetCustomerOrderItemHistory_Result.
            if (e.Item.ItemType == ListViewItemType.DataItem)
            {
                OrderHistoryEntity OrderHistoryEntity = new OrderHistoryEntity();
                HyperLink hypCustomerOrderID = e.Item.FindControl("hypCustomerOrderID") as HyperLink;
                Button lateReturnSMSButton = e.Item.FindControl("LateReturnSMSButton") as Button;
                GetCustomerOrderItemHistory_Result dataitem = e.Item.DataItem as GetCustomerOrderItemHistory_Result;
                // The button is greyed out only when departure is still ahead and the item counts
                // as returned. IsReturned must have a value even when the return image is
                // uploaded, so a null IsReturned leaves the button enabled.
                if (dataitem.DepartureDate > DateTime.Now && dataitem.IsReturned.HasValue && (Convert.ToBoolean(dataitem.IsReturned) || dataitem.IsReturnImageUploaded == true))
                {
                    lateReturnSMSButton.Enabled = false;
                    lateReturnSMSButton.Style.Add("background-color", "#dac2c2");
                    lateReturnSMSButton.Style.Add("cursor", "not-allowed");
                }
                else
                {
                    // Enabled here can still be turned off below for declined or cancelled rows.
                    lateReturnSMSButton.Enabled = true;
                }
                if (dataitem.IsCompanyOrder)
                {
                    // The order link goes to the primary order when one exists, otherwise to the
                    // row's own order. For example, PrimaryOrderId 0 and EquipmentOrderID 58 give
                    // "AddCustomerOrder.aspx?oid=58". Company orders use AddCompanyOrder.aspx
                    // instead.
                    hypCustomerOrderID.NavigateUrl = "AddCompanyOrder.aspx?oid=" + (dataitem.PrimaryOrderId > 0 ? dataitem.PrimaryOrderId : dataitem.EquipmentOrderID);
                }
                else
                {
                    hypCustomerOrderID.NavigateUrl = "AddCustomerOrder.aspx?oid=" + (dataitem.PrimaryOrderId > 0 ? dataitem.PrimaryOrderId : dataitem.EquipmentOrderID);
                }
                #region Extension Hyperlink

                // Unlike the order link, the status link always targets this row's own
                // EquipmentOrderID.
                HyperLink hypOrderExtensionLink = e.Item.FindControl("OrderExtensionLink") as HyperLink;
                if (dataitem.IsCompanyOrder)
                {
                    hypOrderExtensionLink.NavigateUrl = "AddCompanyOrder.aspx?oid=" + dataitem.EquipmentOrderID;
                }
                else
                {
                    hypOrderExtensionLink.NavigateUrl = "AddCustomerOrder.aspx?oid=" + dataitem.EquipmentOrderID;
                }
                // Status checks run in order and stop at the first match. Complete needs a
                // returned primary order. Declined is chosen when IsDeclined holds any value, true
                // or false. Otherwise the arrival date decides which branch follows.
                if (dataitem.IsReturned.HasValue && (Convert.ToBoolean(dataitem.IsReturned) || dataitem.IsReturnImageUploaded == true) && dataitem.IsPrimaryOrder == true)
                {
                    hypOrderExtensionLink.Text = "Complete";
                    hypOrderExtensionLink.Attributes.Add("class", "text");
                }
                else if (dataitem.IsDeclined.HasValue)
                {
                    lateReturnSMSButton.Enabled = false;
                    lateReturnSMSButton.Style.Add("background-color", "#dac2c2");
                    lateReturnSMSButton.Style.Add("cursor", "not-allowed");
                    hypOrderExtensionLink.Text = "Declined";
                    hypOrderExtensionLink.Attributes.Add("class", "text");
                }
                else if (dataitem.ArrivalDate >= DateTime.Now)
                {
                    // A refund by credit, a refund by cash or a delete flag set to true marks the
                    // row Cancelled and disables the SMS button.
                    if ((dataitem.IsRefundCredit.HasValue && Convert.ToBoolean(dataitem.IsRefundCredit))
                                  || (dataitem.IsDelete.HasValue && Convert.ToBoolean(dataitem.IsDelete))
                                  || (dataitem.IsRefundCash.HasValue && Convert.ToBoolean(dataitem.IsRefundCash)))
                    {
                        lateReturnSMSButton.Enabled = false;
                        lateReturnSMSButton.Style.Add("background-color", "#dac2c2");
                        lateReturnSMSButton.Style.Add("cursor", "not-allowed");
                        hypOrderExtensionLink.Text = "Cancelled";
                        hypOrderExtensionLink.Attributes.Add("class", "text");
                    }
                    else if (dataitem.ArrivalDate >= DateTime.Now)
                    {
                        // Only primary orders get the blue "Modify / Cancel" action; other rows
                        // get empty link text.
                        if (Convert.ToBoolean(dataitem.IsPrimaryOrder))
                        {
                            hypOrderExtensionLink.Text = "Modify / Cancel";
                            hypOrderExtensionLink.ForeColor = System.Drawing.Color.Blue;
                        }
                        else
                        {
                            hypOrderExtensionLink.Text = "";
                            hypOrderExtensionLink.Attributes.Add("class", "text");
                        }
                    }
                    else
                    {
                        hypOrderExtensionLink.Text = "Complete";
                        hypOrderExtensionLink.Attributes.Add("class", "text");
                    }
                }
                else
                {
                    // Past-arrival rows apply the same cancellation test first. Rows whose
                    // departure is still ahead are active rentals; all others are shown as
                    // Complete.
                    if ((dataitem.IsRefundCredit.HasValue && Convert.ToBoolean(dataitem.IsRefundCredit))
                                   || (dataitem.IsDelete.HasValue && Convert.ToBoolean(dataitem.IsDelete))
                                   || (dataitem.IsRefundCash.HasValue && Convert.ToBoolean(dataitem.IsRefundCash)))
                    {
                        lateReturnSMSButton.Enabled = false;
                        lateReturnSMSButton.Style.Add("background-color", "#dac2c2");
                        lateReturnSMSButton.Style.Add("cursor", "not-allowed");
                        hypOrderExtensionLink.Text = "Cancelled";
                        hypOrderExtensionLink.Attributes.Add("class", "text");
                    }
                    else if (dataitem.DepartureDate >= DateTime.Now) // activerental
                    {
                        if (Convert.ToBoolean(dataitem.IsPrimaryOrder))
                        {
                            hypOrderExtensionLink.Text = "Active / Extend";
                            hypOrderExtensionLink.ForeColor = System.Drawing.Color.Blue;
                        }
                        else
                        {
                            hypOrderExtensionLink.Text = "";
                            hypOrderExtensionLink.Attributes.Add("class", "text");
                        }
                    }
                    else
                    {
                        hypOrderExtensionLink.Text = "Complete";
                        hypOrderExtensionLink.Attributes.Add("class", "text");
                    }
                }
                #endregion
                #region card Type

                // Reads the text already bound into the row's ltrCardTypeName literal. Only the
                // four exact names below set an image and make it visible; any other or empty name
                // leaves imgCardImage as the markup defines it.
                string cardTypeName = ((Literal)e.Item.FindControl("ltrCardTypeName")).Text;
                if (!string.IsNullOrEmpty(cardTypeName))
                {
                    Image cardImage = e.Item.FindControl("imgCardImage") as Image;
                    if (cardTypeName == "Visa")
                    {
                        cardImage.ImageUrl = "~/Images/bgi/Visa.png";
                        cardImage.Visible = true;
                    }
                    else if (cardTypeName == "American Express")
                    {
                        cardImage.ImageUrl = "~/Images/bgi/AmericanExpress.png";
                        cardImage.Visible = true;
                    }
                    else if (cardTypeName == "MasterCard")
                    {
                        cardImage.ImageUrl = "~/Images/bgi/MasterCard.png";
                        cardImage.Visible = true;
                    }
                    else if (cardTypeName == "Discover")
                    {
                        cardImage.ImageUrl = "~/Images/bgi/Discover.png";
                        cardImage.Visible = true;
                    }
                }

                #endregion

                #region Recepient Link & Payor Link

                // The cell gets plain "equipbg" only when arrival is ahead, IsDeclined is not
                // true, and IsRefundCredit and IsDelete are both exactly false. A null flag fails
                // "== false", so a row with null IsDelete gets "none-Link equipbg". IsRefundCash
                // is not checked here.
                HtmlTableCell ResendColumn = e.Item.FindControl("ResendColumn") as HtmlTableCell;
                if (dataitem.ArrivalDate >= DateTime.Now)
                {
                    if (dataitem.IsDeclined != true
                        && dataitem.IsRefundCredit == false && dataitem.IsDelete == false)
                    {
                        ResendColumn.Attributes.Add("class","equipbg");
                    }
                    else
                    {
                        ResendColumn.Attributes.Add("class", "none-Link equipbg");
                    }
                }
                else
                {
                    ResendColumn.Attributes.Add("class", "none-Link equipbg");
                }

                LinkButton RecepientLink = e.Item.FindControl("RecepientLink") as LinkButton;
                LinkButton OperatorLink = e.Item.FindControl("OperatorLink") as LinkButton;
                // For customer orders, RecepientLink is hidden first and OperatorLink is shown
                // when EAID is 0. Request portal 3 with PayorStatus not true then swaps to
                // RecepientLink. With a nonzero EAID and any other portal, OperatorLink keeps its
                // markup state.
                if (dataitem.IsCompanyOrder == false)
                {
                    RecepientLink.Visible = false;
                    if (dataitem.EAID == 0)
                    {
                        OperatorLink.Visible = true;
                        OperatorLink.Enabled = true;
                    }
                    if (dataitem.RequestPortal == 3 && dataitem.PayorStatus != true)
                    {
                        OperatorLink.Visible = false;
                        RecepientLink.Enabled = true;
                        RecepientLink.Visible = true;
                    }
                }
                else if (dataitem.IsCompanyOrder == true)
                {
                    // For company orders, EAID 0 shows the recipient link, PayorStatus true shows
                    // the operator link, and every other case shows the recipient link.
                    if (dataitem.EAID == 0)
                    {
                        RecepientLink.Visible = true;
                        RecepientLink.Enabled = true;
                        OperatorLink.Visible = false;
                    }
                    else if (dataitem.PayorStatus == true)
                    {
                        RecepientLink.Visible = false;
                        OperatorLink.Visible = true;
                        OperatorLink.Enabled = true;
                    }
                    else
                    {
                        OperatorLink.Visible = false;
                        RecepientLink.Enabled = true;
                        RecepientLink.Visible = true;
                    }
                }
                #endregion
            }
        }
        protected void lvCustomerOrder_PreRender(object sender, EventArgs e)
        {
        }
        #endregion

        #region "User Define Method..."
        /// <summary>
        /// Runs on each data-source select, so the accessible-location list is rebuilt for every
        /// page or count request rather than cached.
        /// </summary>
        protected void odsCustomerOrder_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
        {
            e.InputParameters["customerID"] = customerID;
            e.InputParameters["locationIds"] = GetAllLocationIds();
        }
        private void BindCustomerData()
        {
            if (customerID > 0)
            {
                CustomerEntity customerEntity = new CustomerEntity();
                Customer customer = customerEntity.GetCustomerByID(customerID);
                if (customer != null)
                {
                    ltrCustomerName.Text = CommonHelper.SetNameInFormate(customer.FirstName, Convert.ToString(customer.MiddleName), customer.LastName);
                    ltrCustomerID.Text = customer.ID.ToString();
                }
            }
        }
        /// <summary>
        /// Converts the ObjectDataSource row offset into a page number. For example, startRowIndex
        /// 40 with pageSize 20 gives page 2. A pageSize of 0 throws DivideByZeroException. The
        /// descending ArrivalDate sort applies only within the page returned.
        /// </summary>
        public static List<GetCustomerOrderItemHistory_Result> GetCustomerOrderData(long customerID, string locationIds, int pageSize, int startRowIndex)
        {
            int pageIndex = startRowIndex / pageSize;
            return new EquipmentOrderDetailEntity().GetCustomerOrderItemHistoryByCustomerID(customerID, locationIds, pageSize, pageIndex).OrderByDescending(x => x.ArrivalDate).ToList();
        }
        public static int GetTotalRowCount(long customerID, string locationIds)
        {
            return new EquipmentOrderDetailEntity().GetOrderItemHistoryTotalRowCountByCustomerID(customerID, locationIds);
        }
        /// <summary>
        /// Joins the accessible location IDs with ", ", for example "3, 7, 12". It returns "0" when
        /// the user has no accessible locations, so the parameter is never empty.
        /// </summary>
        private string GetAllLocationIds()
        {
            string locationIds = string.Empty;
            LocationEntity locationEntity = new LocationEntity();
            List<Location> lstLocation = locationEntity.GetAllAccessibleRentalLocationByUserID(Helper.Authentication.GetLoggedUserID());
            foreach (var item in lstLocation)
            {
                if (string.IsNullOrEmpty(locationIds))
                    locationIds = item.ID.ToString();
                else
                    locationIds = locationIds + ", " + item.ID.ToString();
            }
            if (string.IsNullOrEmpty(locationIds))
                locationIds = "0";
            return locationIds;
        }
        #endregion
    }
}
