/*
 * Lists the individual inventory records behind a real-time inventory count, with sortable columns
 * and links to each record's order. Filter values arrive in the query string and are read into
 * fields on every request. The ObjectDataSource's Selecting handler passes them, with the sort
 * field and direction kept in view state, to the static RealTimeAvailableInventoryDetail method,
 * which resolves the style and adds formatted order IDs. Header commands flip the sort direction
 * and rebind, and PreRender marks the sorted column's header link.
 */
using LANVOLIO.BAL;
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
    public partial class RealTimeInventoryDetail : Page
    {
        /// <summary>
        /// Filter fields filled from the query string in Page_Load on each request. Any key that is
        /// missing or empty keeps its default of 0 or an empty string.
        /// </summary>
        private int deviceTypeID = 0;
        private String arrivalDate = String.Empty;
        private String arrivalTime = String.Empty;
        private String departureDate = String.Empty;
        private String departureTime = String.Empty;
        private int parentLocationID = 0;
        private String styleName = String.Empty;
        private String filterType = String.Empty;


        /// <summary>
        /// Query values are read before the postback check because the Selecting handler needs them
        /// on postbacks too, such as those from sort commands.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            //Get data from query string
            if (!string.IsNullOrEmpty(CommonLogic.QueryString("styleName")))
            {
                styleName = CommonLogic.QueryString("styleName");
            }

            if (!string.IsNullOrEmpty(CommonLogic.QueryString("deviceTypeID")))
            {
                deviceTypeID = Convert.ToInt32(CommonLogic.QueryString("deviceTypeID"));
            }

            if (!string.IsNullOrEmpty(CommonLogic.QueryString("parentLocationID")))
            {
                parentLocationID = Convert.ToInt32(CommonLogic.QueryString("parentLocationID"));
            }

            if (!string.IsNullOrEmpty(CommonLogic.QueryString("arrivalDate")))
            {
                arrivalDate = Convert.ToString(CommonLogic.QueryString("arrivalDate"));
            }

            if (!string.IsNullOrEmpty(CommonLogic.QueryString("arrivalTime")))
            {
                arrivalTime = Convert.ToString(CommonLogic.QueryString("arrivalTime"));
            }

            if (!string.IsNullOrEmpty(CommonLogic.QueryString("departureDate")))
            {
                departureDate = Convert.ToString(CommonLogic.QueryString("departureDate"));
            }

            if (!string.IsNullOrEmpty(CommonLogic.QueryString("departureTime")))
            {
                departureTime = Convert.ToString(CommonLogic.QueryString("departureTime"));
            }

            if (!string.IsNullOrEmpty(CommonLogic.QueryString("filterType")))
            {
                filterType = Convert.ToString(CommonLogic.QueryString("filterType"));
            }

            divMsg.Visible = false;

            // First load only: shows a save confirmation when asked for and seeds the sort state.
            // Both view-state keys must exist before the Selecting handler calls ToString on them,
            // and the initial sort field, a single space, matches no header in SetSortImage.
            if (!this.Page.IsPostBack)
            {
                if (!string.IsNullOrEmpty(CommonLogic.QueryString("status")) && CommonLogic.QueryString("status").ToString().Equals("S", StringComparison.CurrentCultureIgnoreCase))
                {
                    CommonHelper.ShowMessage(MessageType.Success, "Record saved successfully.", divMsg, lblMsg);
                }

                //Set initial Sortby and AscDesc value
                this.ViewState["SortBy"] = " ";
                this.ViewState["AscDesc"] = "ASC";              
            }
        }

        /// <summary>
        /// For each data row, points the order link at the customer or company order page and
        /// rewrites the arrival and departure text into MM-dd-yyyy hh:mm tt, a 12-hour time with AM
        /// or PM.
        /// </summary>
        protected void lvRealTimeAvailableInventoryDetail_ItemDataBound(object sender, ListViewItemEventArgs e)
        {
            if (e.Item.ItemType == ListViewItemType.DataItem)
            {
                RealTimeAvailableInventoryDetail_Result record = e.Item.DataItem as RealTimeAvailableInventoryDetail_Result;
                HyperLink hlOrderDetail = (HyperLink)e.Item.FindControl("hlOrderDetail");
                String orderID = record.OrderID;

                if (!string.IsNullOrEmpty(orderID))
                {
                    // The company flag is read as text from a literal in the row. "0" links to the
                    // customer order page, "1" to the company order page, and any other value
                    // leaves the link without a URL.
                    String isCompanyOrder = Convert.ToString(((Literal)e.Item.FindControl("ltrIsCompanyOrder")).Text);

                    if (isCompanyOrder == "0")
                    {
                        hlOrderDetail.NavigateUrl = "AddCustomerOrder.aspx?oid=" + orderID;
                    }

                    if (isCompanyOrder == "1")
                    {
                        hlOrderDetail.NavigateUrl = "AddCompanyOrder.aspx?oid=" + orderID;
                    }
                }

                // The literal's text is parsed with Convert.ToDateTime under the current culture
                // before it is reformatted; blank text is left unchanged.
                Literal ltrArrivalDate = (Literal)e.Item.FindControl("ltrArrivalDate");
                String arrivalDate = ltrArrivalDate.Text;
                if (!string.IsNullOrEmpty(arrivalDate))
                {
                    ltrArrivalDate.Text = Convert.ToDateTime(arrivalDate).ToString("MM-dd-yyyy hh:mm tt");
                }

                Literal ltrDepartureDate = (Literal)e.Item.FindControl("ltrDepartureDate");
                String departureDate = ltrDepartureDate.Text;
                if (!string.IsNullOrEmpty(departureDate))
                {
                    ltrDepartureDate.Text = Convert.ToDateTime(departureDate).ToString("MM-dd-yyyy hh:mm tt");
                }
            }
        }

        /// <summary>
        /// Handles header sort commands; other command names are ignored.
        /// </summary>
        protected void Custom_Command(Object sender, CommandEventArgs e)
        {
            if (e.CommandName.ToUpper() == "CUSTOMSORT")
            {
                // The direction flips on every click, even when a different column is clicked. ASC
                // becomes DESC, DESC becomes ASC, and a missing or empty value becomes DESC.
                if (this.ViewState["AscDesc"] == null || this.ViewState["AscDesc"].ToString() == "")
                    this.ViewState["AscDesc"] = "DESC";
                else if (this.ViewState["AscDesc"].ToString() == "ASC")
                    this.ViewState["AscDesc"] = "DESC";
                else
                    this.ViewState["AscDesc"] = "ASC";

                // The field is stored before DataBind because the rebind fires the Selecting
                // handler, which reads both keys.
                this.ViewState["SortBy"] = e.CommandArgument;
                lvRealTimeAvailableInventoryDetail.DataBind();
            }
        }

        /// <summary>
        /// Runs after data binding, so the header links reflect the sort state just used.
        /// </summary>
        protected void lvRealTimeAvailableInventoryDetail_PreRender(object sender, EventArgs e)
        {
            SetSortImage();
        }

        /// <summary>
        /// Supplies every select argument by name; the names match the parameters of
        /// RealTimeAvailableInventoryDetail. Each bound's date and time strings are merged into one
        /// DateTime.
        /// </summary>
        protected void odsRealTimeAvailableInventoryDetail_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
        {
            e.InputParameters["sortField"] = this.ViewState["SortBy"].ToString();
            e.InputParameters["sortDirection"] = this.ViewState["AscDesc"].ToString();
            e.InputParameters["deviceTypeID"] = deviceTypeID;
            e.InputParameters["parentLocationID"] = parentLocationID;
            e.InputParameters["styleName"] = styleName;
            e.InputParameters["arrivalDate"] = CommonHelper.GetCombineDatetime(arrivalDate, arrivalTime);
            e.InputParameters["departureDate"] = CommonHelper.GetCombineDatetime(departureDate, departureTime);
            e.InputParameters["filterType"] = filterType;
        }

        # region "RealTimeAvailableInventoryDetail"
        /// <summary>
        /// Returns the detail rows for the filters and sort, after resolving the style and filling
        /// a display order ID.
        /// </summary>
        public static List<RealTimeAvailableInventoryDetail_Result> RealTimeAvailableInventoryDetail(string sortField, string sortDirection, int deviceTypeID, int parentLocationID, string styleName, DateTime arrivalDate, DateTime departureDate, String filterType)
        {
            bool isSuperAdmin = Authentication.HasLoggedUserAsSuperAdmin();
            InventoryEntity inventoryEntity = new InventoryEntity();

            // A non-blank style is treated as an inventory ID and parsed to an integer. When that
            // inventory exists, its model name replaces the style before the query; otherwise the
            // original text is passed on.
            if (!string.IsNullOrEmpty(styleName) && styleName != " ")
            {
                Inventory inventory = new Inventory();
                //GetInventoryByID
                inventory = inventoryEntity.GetInventoryByID(Convert.ToInt32(styleName));
                if (inventory != null)
                {
                    styleName = inventory.ModelOfItem;
                }
            }

            EquipmentOrderEntity equipmentOrderEntity = new EquipmentOrderEntity();
            List<RealTimeAvailableInventoryDetail_Result> RealTimeAvailableDeviceList = new List<RealTimeAvailableInventoryDetail_Result>();
            RealTimeAvailableDeviceList = inventoryEntity.RealTimeAvailableInventoryDetail(sortField, sortDirection, deviceTypeID, parentLocationID, styleName, arrivalDate, departureDate, filterType).ToList();

            // Rows with an order ID get FormatedOrderID from GetOrderIDWithPrefix, with the ID
            // first parsed as a 64-bit integer; rows without one leave it unset.
            foreach (var record in RealTimeAvailableDeviceList)
            {
                if (!string.IsNullOrEmpty(record.OrderID))
                {
                    record.FormatedOrderID = equipmentOrderEntity.GetOrderIDWithPrefix(Convert.ToInt64(record.OrderID));
                }
            }

            return RealTimeAvailableDeviceList;
        }
        #endregion

        # region "SetSortImage"
        /// <summary>
        /// Puts an ascending or descending CSS class on the sorted column's header link. It acts
        /// only when the list has rows, since the header links are looked up inside the list.
        /// </summary>
        private void SetSortImage()
        {
            if (this.lvRealTimeAvailableInventoryDetail.Items.Count > 0)
            {
                (this.lvRealTimeAvailableInventoryDetail.FindControl("lnkSortEquipType") as LinkButton).Attributes.Add("class", "");
                (this.lvRealTimeAvailableInventoryDetail.FindControl("lnkSortEMVID") as LinkButton).Attributes.Add("class", "");
                (this.lvRealTimeAvailableInventoryDetail.FindControl("lnkSortStyleName") as LinkButton).Attributes.Add("class", "");
                (this.lvRealTimeAvailableInventoryDetail.FindControl("lnkSortStatus") as LinkButton).Attributes.Add("class", "");
                (this.lvRealTimeAvailableInventoryDetail.FindControl("lnkSortOrder") as LinkButton).Attributes.Add("class", "");
                (this.lvRealTimeAvailableInventoryDetail.FindControl("lnkSortArrivalDate") as LinkButton).Attributes.Add("class", "");
                (this.lvRealTimeAvailableInventoryDetail.FindControl("lnkSortDepartureDate") as LinkButton).Attributes.Add("class", "");
                (this.lvRealTimeAvailableInventoryDetail.FindControl("lnkSortRentalLocation") as LinkButton).Attributes.Add("class", "");

                // All eight header links were reset to an empty class above, so afterwards only
                // the matched link carries a sort class.
                LinkButton sortLinkButton = null;
                if (this.ViewState["SortBy"] != null)
                {
                    // The sort key is lowercased, so the command argument's case does not matter;
                    // for example, SortEMVID selects lnkSortEMVID. A key that matches no case
                    // leaves every header unmarked.
                    switch (this.ViewState["SortBy"].ToString().ToLower())
                    {
                        case "sortequiptype":
                            sortLinkButton = this.lvRealTimeAvailableInventoryDetail.FindControl("lnkSortEquipType") as LinkButton;
                            break;
                        case "sortemvid":
                            sortLinkButton = this.lvRealTimeAvailableInventoryDetail.FindControl("lnkSortEMVID") as LinkButton;
                            break;
                        case "sortstylename":
                            sortLinkButton = this.lvRealTimeAvailableInventoryDetail.FindControl("lnkSortStyleName") as LinkButton;
                            break;
                        case "sortstatus":
                            sortLinkButton = this.lvRealTimeAvailableInventoryDetail.FindControl("lnkSortStatus") as LinkButton;
                            break;
                        case "sortorderid":
                            sortLinkButton = this.lvRealTimeAvailableInventoryDetail.FindControl("lnkSortOrder") as LinkButton;
                            break;
                        case "sortarrivaldate":
                            sortLinkButton = this.lvRealTimeAvailableInventoryDetail.FindControl("lnkSortArrivalDate") as LinkButton;
                            break;
                        case "sortdeparturedate":
                            sortLinkButton = this.lvRealTimeAvailableInventoryDetail.FindControl("lnkSortDepartureDate") as LinkButton;
                            break;
                        case "sortrentallocation":
                            sortLinkButton = this.lvRealTimeAvailableInventoryDetail.FindControl("lnkSortRentalLocation") as LinkButton;
                            break;
                    }
                }

                if (sortLinkButton != null)
                {
                    // Any direction other than asc, in any letter case, is shown as descending.
                    if (this.ViewState["AscDesc"].ToString().ToLower() == "asc")
                        sortLinkButton.Attributes.Add("class", "ascending");
                    else
                        sortLinkButton.Attributes.Add("class", "descending");
                }
            }
        }
        # endregion
    }
}
