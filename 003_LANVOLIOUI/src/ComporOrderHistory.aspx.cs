/*
 * Shows one compor's order item history and lets staff resend attestations for individual rows.
 * Page_Load reads the `cid` query value into comporID on every request, including postbacks, and
 * redirects to the list page if it is missing. On first load it fills the name and ID literals and
 * builds the back button's client script. odsCustomerOrder_Selecting passes comporID and a
 * comma-separated list of the user's locations; these match the parameters of the static
 * GetCustomerOrderData and GetTotalRowCount. ItemDataBound sets each row's links and status text,
 * and the two click handlers resend an attestation for the clicked row.
 */
using LANVOLIO.BAL; using LANVOLIO.BAL.ServiceClass; using LANVOLIO.DAL; using LANVOLIO.UI.Helper; using LANVOLIO.Utility; using System;
using System.Collections.Generic; using System.Linq; using System.Web; using System.Web.UI;
using System.Web.UI.WebControls;

namespace LANVOLIO.UI
{
    public partial class ComporOrderHistory : System.Web.UI.Page
    {
        #region Global Declaration
        /// <summary>
        /// Set from the `cid` query value at the top of every Page_Load, so BindComporData and the
        /// Selecting handler read it only after Page_Load has run; it stays 0 when the page
        /// redirects.
        /// </summary>
        private int comporID;
        #endregion
        #region Event Method
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(CommonLogic.QueryString("cid")))
            {
                // Convert.ToInt32 throws on a non-numeric `cid`; only a missing or empty value
                // takes the redirect branch.
                comporID = Convert.ToInt32(CommonLogic.QueryString("cid"));
            }
            else
            {
                // This Redirect overload ends the response, so nothing after it runs when `cid` is
                // absent.
                Response.Redirect("ListCompors.aspx");
            }
            if (!Page.IsPostBack)
            {
                BindComporData();
                string backURL = string.Empty;
                // An explicit returnURL wins over the referrer; it is URL-decoded and then dropped
                // unless IsLocalUrl accepts it, leaving backURL empty.
                if (!string.IsNullOrEmpty(Convert.ToString(Request.QueryString["returnURL"])))
                {
                    backURL = HttpUtility.UrlDecode(Convert.ToString(Request.QueryString["returnURL"]));
                    if (!CommonHelper.IsLocalUrl(backURL))
                    {
                        backURL = string.Empty;
                    }
                }
                else if (Request.UrlReferrer != null)
                {
                    // fetching orignal caller page
                    string parentPage = System.IO.Path.GetFileName(Request.UrlReferrer.AbsolutePath);
                    // Example: a referrer of /app/ListCompors.aspx gives parentPage
                    // "ListCompors.aspx"; a stored LastSearchURL of "ListCompors.aspx?name=x"
                    // contains it, so the back button returns to that saved search.
                    string lastsearchURL = CommonLogic.GetSessionValue("LastSearchURL");
                    if (lastsearchURL.Contains(parentPage))
                    {
                        backURL = lastsearchURL; // Set back button click reference to parent
                    }
                }
                // JavaScriptStringEncode escapes quotes in backURL so it cannot break out of the
                // script literal; the trailing "return false" cancels the postback, so clicking
                // the button runs only this script.
                btnBack.OnClientClick = " RedirectURL('" + HttpUtility.JavaScriptStringEncode(backURL) + "'); return false;";
            }
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            // Passing false lets the request finish normally rather than ending it at once.
            Response.Redirect("ListCompors.aspx", false);
        }

        protected void Operator_Click(object sender, EventArgs e)
        {
            LinkButton lnkBtn = sender as LinkButton;
            // The clicked LinkButton's NamingContainer is the ListView row it sits in; that row is
            // used to find the row's own hidden field.
            ListViewDataItem item = (ListViewDataItem)lnkBtn.NamingContainer;
            if (item != null)
            {
                var hfOrderSubOrderId = item.FindControl("OrderSubOrderId") as HiddenField;
                if (hfOrderSubOrderId != null)
                {
                    // The hidden value has the form "orderId-subOrderId": "1024-7" gives
                    // EquipmentOrderID 1024 and EquipmentOrderDetailID 7; a value without a dash
                    // throws on index 1.
                    var currentID = Convert.ToInt32(hfOrderSubOrderId.Value.Split('-')[0]);
                    var currentSubOrderID = Convert.ToInt32(hfOrderSubOrderId.Value.Split('-')[1]);
                    ResendAttestationMapper item1 = new ResendAttestationMapper();
                    item1.EquipmentOrderID = currentID;
                    item1.EquipmentOrderDetailID = currentSubOrderID;
                    string status = new APIBaseCall().ResendAttestation(item1);

                    //api status
                    if (!string.IsNullOrEmpty(status) && status.ToLower().Contains("success"))
                    {
                        // Any status that contains "success", in any letter case, counts as
                        // success and is shown as returned; a null or empty status gets a generic
                        // error, and any other text is shown as a warning.
                        CommonHelper.ShowMessage(MessageType.Success, status, divMsg, lblMsg);
                    }
                    else if (string.IsNullOrEmpty(status))
                    {
                        CommonHelper.ShowMessage(MessageType.Error, "Something went wrong", divMsg, lblMsg);
                    }
                    else
                    {
                        CommonHelper.ShowMessage(MessageType.Warning, status, divMsg, lblMsg);
                    }
                }
            }
        }

        protected void Payor_Click(object sender, EventArgs e)
        {
            LinkButton lnkBtn = sender as LinkButton;
            ListViewDataItem item = (ListViewDataItem)lnkBtn.NamingContainer;
            if (item != null)
            {
                var hfOrderSubOrderId = item.FindControl("OrderSubOrderId") as HiddenField;
                if (hfOrderSubOrderId != null)
                {
                    var currentID = Convert.ToInt32(hfOrderSubOrderId.Value.Split('-')[0]);
                    var currentSubOrderID = Convert.ToInt32(hfOrderSubOrderId.Value.Split('-')[1]);
                    ResendAttestationMapper item1 = new ResendAttestationMapper();
                    item1.EquipmentOrderID = currentID;
                    item1.EquipmentOrderDetailID = currentSubOrderID;
                    // Same resend as Operator_Click, but without the empty-status branch: a null
                    // or empty status falls through to the warning message.
                    string status = new APIBaseCall().ResendAttestation(item1);

                    //api status
                    if (!string.IsNullOrEmpty(status) && status.ToLower().Contains("success"))
                    {
                        CommonHelper.ShowMessage(MessageType.Success, status, divMsg, lblMsg);
                    }
                    else
                    {
                        CommonHelper.ShowMessage(MessageType.Warning, status, divMsg, lblMsg);
                    }
                }
            }
        }

        protected void lvCustomerOrder_ItemDataBound(object sender, ListViewItemEventArgs e)
        {
            if (e.Item.ItemType == ListViewItemType.DataItem)
            {
                OrderHistoryEntity bl = new OrderHistoryEntity();
                var hypCustomerOrderID = e.Item.FindControl("hypCustomerOrderID") as HyperLink;
                var objItems = e.Item.DataItem as GetCustomerOrderItemHistory_Result;
                // The order link opens the primary order when PrimaryOrderId is positive:
                // PrimaryOrderId 500 and EquipmentOrderID 612 give oid=500, while PrimaryOrderId 0
                // gives oid=612.
                hypCustomerOrderID.NavigateUrl = "AddCompanyOrder.aspx?oid=" + ((objItems.PrimaryOrderId > 0) ? objItems.PrimaryOrderId : objItems.EquipmentOrderID).ToString();

                var hypExt = e.Item.FindControl("OrderExtensionLink") as HyperLink;
                // The extension link always targets the row's own EquipmentOrderID.
                hypExt.NavigateUrl = "AddCompanyOrder.aspx?oid=" + ((objItems.EquipmentOrderID)).ToString();
                /*********** Check Modify / Cancel link visibillity starts ***********/

                if ((objItems.IsReturned != null && (Convert.ToBoolean(objItems.IsReturned) || objItems.IsReturnImageUploaded == true) && objItems.IsPrimaryOrder == true))
                {
                    // A primary order that is returned or has a return image uploaded shows
                    // "Complete" whatever its dates; the other states are picked by comparing
                    // ArrivalDate and DepartureDate with now.
                    hypExt.Text = "Complete";
                    hypExt.Attributes.Add("class", "text");
                }
                else if (objItems.ArrivalDate >= DateTime.Now)
                {
                    // For an arrival still ahead, any non-null IsDeclined counts as declined; next
                    // come deleted or cash-refunded orders, then primary orders get the blue
                    // "Modify / Cancel" link, and other rows get blank text.
                    if (objItems.IsDeclined != null)
                    {
                        hypExt.Text = "Declined";
                        hypExt.Attributes.Add("class", "text");
                    }
                    else if ((objItems.IsDelete != null && Convert.ToBoolean(objItems.IsDelete)) || (objItems.IsRefundCash != null && Convert.ToBoolean(objItems.IsRefundCash)))
                    {
                        hypExt.Text = "Cancelled";
                        hypExt.Attributes.Add("class", "text");
                    }
                    else if (objItems.ArrivalDate >= DateTime.Now)
                    {
                        if (objItems.IsPrimaryOrder != null && Convert.ToBoolean(objItems.IsPrimaryOrder))
                        {
                            hypExt.Text = "Modify / Cancel";
                            hypExt.ForeColor = System.Drawing.Color.Blue;
                        }
                        else
                        {
                            hypExt.Text = "";
                            hypExt.Attributes.Add("class", "text");
                        }
                    }
                    else
                    {
                        hypExt.Text = "Complete";
                        hypExt.Attributes.Add("class", "text");
                    }
                }
                else
                {
                    // Once arrival has passed, a credit refund also counts as cancelled; if
                    // departure is still ahead, a primary order shows "Active / Extend", and rows
                    // past departure show "Complete".
                    if ((objItems.IsRefundCredit != null && Convert.ToBoolean(objItems.IsRefundCredit)) || (objItems.IsDelete != null && Convert.ToBoolean(objItems.IsDelete)) || (objItems.IsRefundCash != null && Convert.ToBoolean(objItems.IsRefundCash)))
                    {
                        hypExt.Text = "Cancelled";
                        hypExt.Attributes.Add("class", "text");
                    }
                    else if (objItems.DepartureDate >= DateTime.Now)
                    {
                        // Convert.ToBoolean on a boxed null gives false, so a null IsPrimaryOrder
                        // gets the blank-text branch.
                        if (Convert.ToBoolean(objItems.IsPrimaryOrder))
                        {
                            hypExt.Text = "Active / Extend";
                            hypExt.ForeColor = System.Drawing.Color.Blue;
                        }
                        else
                        {
                            hypExt.Text = "";
                            hypExt.Attributes.Add("class", "text");
                        }
                    }
                    else
                    {
                        hypExt.Text = "Complete";
                        hypExt.Attributes.Add("class", "text");
                    }
                }
            }
        }

        protected void lvCustomerOrder_PreRender(object sender, EventArgs e)
        {
        }

        protected void odsCustomerOrder_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
        {
            // comporID is already set here because Page_Load ran earlier in the same request.
            e.InputParameters["customerID"] = comporID;
            e.InputParameters["locationIds"] = GetAllLocationIds();
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Bind Compor Data
        /// It will fetch the Compor records From Database based on ComporID
        /// </summary>
        private void BindComporData()
        {
            // comporID is 0 only if `cid` parsed as 0, in which case the literals are left empty.
            if (comporID > 0)
            {
                Compor objCompor = new ComporEntity().GetComporByID(comporID);
                if (objCompor != null)
                {
                    ltrComporName.Text = CommonHelper.SetNameInFormate(objCompor.FirstName, "", objCompor.LastName);
                    ltrComporID.Text = objCompor.ID.ToString();
                }
            }
        }

        /// <summary>
        /// FetchData : to get order details
        /// </summary>
        /// <param name="customerID"></param>
        /// <returns></returns>
        public static List<GetCustomerOrderItemHistory_Result> GetCustomerOrderData(long customerID, string locationIds, int pageSize, int startRowIndex)
        {
            // Converts the row offset into a page index: startRowIndex 40 with pageSize 20 gives
            // index 2; a pageSize of 0 throws DivideByZeroException.
            int index = startRowIndex / pageSize;
            // Sorting and removing rows with IsDelete true happen after the page is fetched, so
            // they apply only within that page, and a page can hold fewer than pageSize rows.
            return new EquipmentOrderDetailEntity().GetComporOrderItemHistoryByCustomerID(customerID, locationIds, pageSize, index).OrderByDescending(x => x.ArrivalDate).ToList().Where(x => x.IsDelete != true).ToList();
        }

        /// <summary>
        /// GetTotalRowCount: To get row count of peticular customer
        /// </summary>
        /// <param name="customerID"></param>
        /// <returns></returns>
        public static int GetTotalRowCount(long customerID, string locationIds)
        {
            return new EquipmentOrderDetailEntity().GetOrderItemHistoryTotalRowCountByComporID(customerID, locationIds);
        }

        /// <summary>
        /// GetAllLocationIds
        /// </summary>
        /// <returns></returns>
        private string GetAllLocationIds()
        {
            // Joins the IDs of the user's accessible rental locations with ", ": IDs 3, 7 and 12
            // give "3, 7, 12".
            string locationIds = string.Empty;
            LocationEntity objLocation = new LocationEntity();
            foreach (Location item in objLocation.GetAllAccessibleRentalLocationByUserID(Authentication.GetLoggedUserID()))
            {
                if (string.IsNullOrEmpty(locationIds))
                {
                    locationIds = item.ID.ToString();
                }
                else
                {
                    locationIds += ", " + item.ID.ToString();
                }
            }

            if (string.IsNullOrEmpty(locationIds))
            {
                // If the user has no accessible locations, "0" is sent instead of an empty string.
                locationIds = "0";
            }

            return locationIds;
        }
        #endregion
    }
}
