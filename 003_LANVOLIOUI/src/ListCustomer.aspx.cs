/*
 * Lists customers in a paged, sortable ListView backed by an ObjectDataSource whose static select
 * and count methods call CustomerEntity. Sort column, sort direction and the encoded return-URL
 * fragment live in ViewState; odsCustomer_Selecting passes the sort values and the search text to
 * those methods on each bind. Edit and order-history links carry the fragment so the target pages
 * can send the user back to the same search. Super and site admins also see reward-adjustment and
 * block/unblock columns, and without search text only super administrators get any rows.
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
using System.Web.UI.WebControls;

namespace LANVOLIO.UI
{
    public partial class ListCustomer : System.Web.UI.Page
    {
        #region Properties
        /// <summary>
        /// Kept in ViewState so the fragment survives postbacks; before anything is stored,
        /// Convert.ToString(null) makes the getter return an empty string.
        /// </summary>
        public string encodedQueryStringData
        {
            get { return Convert.ToString(ViewState["EncodedQueryStringData"]); }
            set { ViewState["EncodedQueryStringData"] = value; }
        }

        #endregion


        #region Events
        protected void Page_Load(object sender, EventArgs e)
        {
            // To hide notification when page load
            divMsg.Visible = false;

            // Defaults are set only on the first load; on postbacks the values kept in ViewState
            // (possibly changed by sorting or searching) stay in effect.
            if (!Page.IsPostBack)
            {
                //To set the message of the UI
                if (!string.IsNullOrEmpty(CommonLogic.QueryString("status")) && CommonLogic.QueryString("status").Equals("s", StringComparison.CurrentCultureIgnoreCase))
                {
                    // Matches status "s" in any case.
                    CommonHelper.ShowMessage(MessageType.Success, "Record saved successfully.", divMsg, lblMsg);
                }

                //To set the success message of the UI
                if (CommonLogic.QueryString("status") == "Sucess")
                {
                    // This check is exact and case-sensitive, so only the literal "Sucess" shows
                    // the blacklist message.
                    CommonHelper.ShowMessage(MessageType.Success, "Customer added to Blacklist successfully", divMsg, lblMsg);
                }
                //To set the default sort field and order
                this.ViewState["SortBy"] = "ID";
                // SortBy and AscDesc must be set here because odsCustomer_Selecting calls ToString
                // on them without a null check.
                this.ViewState["AscDesc"] = "ASC";

                // Order matters: the search box must first be filled from the query string so
                // GetEncodedQueryStringData can build the return URL from it.
                SetEncodedQueryStringData();
                encodedQueryStringData = GetEncodedQueryStringData();
            }
        }

        /// <summary>
        /// Handles the empty-result template, which has its own copies of the admin-only header
        /// cells.
        /// </summary>
        protected void lvCustomers_ItemCreated(object sender, ListViewItemEventArgs e)
        {
            // Set visible true only if logged user is super admin or site admin
            if ((e.Item.ItemType == ListViewItemType.EmptyItem))
            {

                // Both header cells are hidden unless the user is a super admin or site admin.
                if ((Helper.Authentication.HasLoggedUserAsSuperAdmin()) || (Helper.Authentication.HasLoggedUserAsSiteAdmin()))
                {
                    e.Item.FindControl("tdRewardsAdjuEmptyHeader").Visible = true;
                    e.Item.FindControl("tdBlockUnBlockEmptyHeader").Visible = true;
                }
            }
        }

        //It is called when listview data item(Rows) bound.
        protected void lvCustomers_ItemDataBound(object sender, ListViewItemEventArgs e)
        {
            // Header, separator and empty items are skipped; only data rows carry a customer
            // record.
            if (e.Item.ItemType == ListViewItemType.DataItem)
            {
                // The select method returns GetCustomerDetail_Result rows, so the as-cast yields
                // the bound record.
                GetCustomerDetail_Result customerDetail = e.Item.DataItem as GetCustomerDetail_Result;


                //Set link for user detail 
                HyperLink hypEditLink = e.Item.FindControl("hypEdit") as HyperLink;
                // With search text "smith" and ID 5, this becomes
                // "AddCustomer.aspx?id=5&returnURL=ListCustomer.aspx%3fsearchtext%3dsmith".
                hypEditLink.NavigateUrl = "AddCustomer.aspx?id=" + Convert.ToString(customerDetail.ID) + encodedQueryStringData;




                //Set link for order history details  
                HyperLink hypHistory = e.Item.FindControl("hypHistory") as HyperLink;
                // The history page takes the ID as "cid" instead of "id".
                hypHistory.NavigateUrl = "CustomerOrderHistory.aspx?cid=" + Convert.ToString(customerDetail.ID) + encodedQueryStringData;


                //Set the navigation link
                HyperLink hypEditLinkID = e.Item.FindControl("hypCustomerID") as HyperLink;
                // The customer ID cell links to the same edit page as the edit link.
                hypEditLinkID.NavigateUrl = "AddCustomer.aspx?id=" + Convert.ToString(customerDetail.ID) + encodedQueryStringData;


                // Set visible true only if logged user is super admin or site admin
                if ((Helper.Authentication.HasLoggedUserAsSuperAdmin()) || (Helper.Authentication.HasLoggedUserAsSiteAdmin()))
                {
                    // The admin-only cells are shown per row here, matching the header cells shown
                    // in lvCustomers_PreRender.
                    e.Item.FindControl("tdRewardsAdjuLink").Visible = true;
                    e.Item.FindControl("tdBlockUnblockCustomer").Visible = true;
                    HyperLink blockCustomerlnkbtn = e.Item.FindControl("BlockCustomer") as HyperLink;
                    ImageButton unBlockCustomerlnkbtn = e.Item.FindControl("UnBlockCustomer") as ImageButton;

                    // A null IsBlacklisted counts as not blacklisted, so exactly one of the block
                    // or unblock controls is shown per row.
                    if ((customerDetail.IsBlacklisted != null) && (Convert.ToBoolean(customerDetail.IsBlacklisted)))
                    {
                        unBlockCustomerlnkbtn.Visible = true;
                    }
                    else
                    {
                        blockCustomerlnkbtn.Visible = true;
                    }
                }

            }
        }

        #region Pagination and Custom Events
        /// <summary>
        /// Handles row and header commands by name, compared case-insensitively via ToUpper.
        /// </summary>
        protected void Custom_Command(object sender, CommandEventArgs e)
        {
            //If user click on column's link button then sort direction switch and set sort field viewstate
            if (e.CommandName.ToUpper() == "CUSTOMSORT")
            {
                //To get sort direction
                if (this.ViewState["AscDesc"] == null || this.ViewState["AscDesc"].ToString() == "")
                {
                    // A missing or empty direction becomes DESC.
                    this.ViewState["AscDesc"] = "DESC";
                }
                else if (this.ViewState["AscDesc"].ToString() == "ASC")
                {
                    // Direction toggles on every sort click, even when a different column is
                    // chosen; clicking a new column after ASC gives DESC on that column.
                    this.ViewState["AscDesc"] = "DESC";
                }
                else
                {
                    // Any value other than ASC, including DESC, becomes ASC.
                    this.ViewState["AscDesc"] = "ASC";
                }
                //Set sort field
                this.ViewState["SortBy"] = e.CommandArgument;

                //To rebind the listview after sort order is stored into viewstate
                lvCustomers.DataBind();
            }
            else if (e.CommandName.ToUpper() == "CUSTOMDELETE")
            {
                // The command argument is the row's customer ID.
                CustomerEntity customerEntity = new CustomerEntity();
                Customer customer = customerEntity.GetCustomerByID(Convert.ToInt32(e.CommandArgument));
                // If the ID no longer exists, nothing happens and no message is shown.
                if (customer != null)
                {
                    try
                    {
                        // Deletion goes through DeleteWithOperator on the loaded entity.
                        customerEntity.DeleteWithOperator(customer);

                        // Rebinds so the ListView reflects the delete.
                        lvCustomers.DataBind();

                        // Reloads the page at its current URL, so query-string state such as
                        // searchtext is reapplied.
                        Response.Redirect(Request.RawUrl);

                        CommonHelper.ShowMessage(MessageType.Success, "Record deleted successfully.", divMsg, lblMsg);
                    }
                    catch (Exception ex)
                    {
                        // The error text is prefixed so the user can tell which action failed.
                        CommonHelper.ShowMessage(MessageType.Error, "Customer Delete Error : " + ex.Message, divMsg, lblMsg);
                    }
                }
            }
            //If User clicks on 'Unblock Customer' link button then set 'Is Blacklisted' value to 'false'.
            else if (e.CommandName.ToUpper() == "UNBLOCKCUSTOMER")
            {
                // IDs of zero or below are ignored.
                long customerId = Convert.ToInt64(e.CommandArgument);
                if (customerId > 0)
                {
                    CustomerEntity customerEntity = new CustomerEntity();
                    Customer customer = customerEntity.GetCustomerByID(customerId);
                    // Clears the blacklist flag on the loaded customer object.
                    customer.IsBlacklisted = false;

                    // Looks up the blacklist log record for this customer; if none is found, this
                    // step is skipped.
                    CustomerBlackListLog customerBlackListLog = new CustomerBlackListEntity().GetCustomerBlackListRecordByID(customerId);
                    if (customerBlackListLog != null)
                    {
                        // Stamps the log record with the logged-in user before saving it.
                        customerBlackListLog.UpdatedBy = Helper.Authentication.GetLoggedUserID();

                        CustomerBlackListEntity customerBlackListEntity = new CustomerBlackListEntity();
                        customerBlackListEntity.Save(customerBlackListLog);

                    }

                    // Rebinds so the ListView picks up any change.
                    lvCustomers.DataBind();

                    // Reloads the page at its current URL, as after a delete.
                    Response.Redirect(Request.RawUrl);

                    CommonHelper.ShowMessage(MessageType.Success, "Record updated successfully.", divMsg, lblMsg);
                }
            }

        }

        #endregion

        #region Datasource events

        //Specifies how the dataset handles a request data before executing the SelectMethod
        protected void odsCustomer_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
        {
            // Runs before every select and count call; these keys must match the parameter names
            // of GetCustomerData and GetTotalRowCount.
            e.InputParameters["sortField"] = this.ViewState["SortBy"].ToString();
            e.InputParameters["sortDirection"] = this.ViewState["AscDesc"].ToString();

            // The search text is trimmed so surrounding spaces do not count as a search.
            e.InputParameters["searchText"] = txtSearchText.Text.Trim();

        }

        #endregion

        //It is called before control's markup generated.In this method call, a function to set sorting image of listview.
        protected void lvCustomers_PreRender(object sender, EventArgs e)
        {
            // The LayoutTemplate header controls exist only when there are rows, so FindControl
            // below would return null on an empty list.
            if (lvCustomers.Items.Count > 0)
            {
                // Sets the ascending or descending class on the header of the current sort column.
                SetSortImage();

                // Set visible true only if logged user is super admin or site admin
                if ((Helper.Authentication.HasLoggedUserAsSuperAdmin()) || (Helper.Authentication.HasLoggedUserAsSiteAdmin()))
                {
                    // Shows the admin-only header cells to match the per-row cells shown in
                    // lvCustomers_ItemDataBound.
                    lvCustomers.FindControl("tdRewardsAdjuHeader").Visible = true;
                    lvCustomers.FindControl("tdBlockUpBlockHeader").Visible = true;
                }
            }
        }

        /// <summary>
        /// Rebuilds the return-URL fragment before rebinding so links in the new rows point back to
        /// this search.
        /// </summary>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            //To set the encoded query string parameter
            encodedQueryStringData = GetEncodedQueryStringData();

            //Refresh the listview if search field have some value then apply filter on listview otherwise show all records
            lvCustomers.DataBind();
        }

        protected void btnCreatePayor_Click(object sender, EventArgs e)
        {
            // Passes the current trimmed search text to the add page as its SearchText query
            // value.
            Response.Redirect("AddCustomer.aspx?SearchText=" + txtSearchText.Text.Trim());
        }
        #endregion

        #region ObjectData source method

        /// <summary>
        /// Called by the ObjectDataSource with sortField, sortDirection and searchText from
        /// odsCustomer_Selecting plus the pager's page size and start row.
        /// </summary>
        public static List<GetCustomerDetail_Result> GetCustomerData(string sortField, string sortDirection, string searchText, int pageSize, int startRowIndex)
        {
            LocationEntity locationEntity = new LocationEntity();
            // Rows are loaded only when there is search text or the logged-in user is a super
            // administrator.
            if (!string.IsNullOrEmpty(searchText) || locationEntity.IsSuperAdministrator(Authentication.GetLoggedUserID()))
            {
                //First entering into method directly pass -1 as passed by listview pager control. 
                //To reset the value of Start index and page size to work with Stored Procedure.
                int currentPageIndex = startRowIndex / pageSize;

                // The start row is turned into a page index; with pageSize 10 and startRowIndex
                // 20, page index 2 is requested. pageSize must be above zero.
                return new CustomerEntity().GetAllCustomerBySearch(sortField, sortDirection, searchText, pageSize, currentPageIndex);
            }

            // With no search text and no super-administrator rights, nothing is loaded, so the
            // list stays empty until a search is made.
            return null;
        }

        //Returns total number of records. This returns data from different method based on search value. 
        public static int GetTotalRowCount(string sortField, string sortDirection, string searchText)
        {
            // Uses the same search and super-administrator condition as GetCustomerData so the
            // pager's count agrees with the rows returned.
            LocationEntity locationEntity = new LocationEntity();
            if (!string.IsNullOrEmpty(searchText) || locationEntity.IsSuperAdministrator(Authentication.GetLoggedUserID()))
            {
                // Sort parameters are ignored; the count depends only on the search text.
                return new CustomerEntity().GetNoOfCustomerBySearch(searchText);
            }

            // Zero matches the null row set returned by GetCustomerData in this case.
            return 0;
        }
        #endregion

        #region Methods
        /// <summary>
        /// To set the image for sorting in listview
        /// </summary>
        private void SetSortImage()
        {
            // These four header link buttons live in the LayoutTemplate; lvCustomers_PreRender
            // calls this only when items exist, so they are present.
            LinkButton imgCustomerID = (LinkButton)lvCustomers.FindControl("lnkSortCustomerID");
            LinkButton imgPayorName = (LinkButton)lvCustomers.FindControl("lnkSortPayorName");
            LinkButton imgAlternateName = (LinkButton)lvCustomers.FindControl("lnkAlternateName");
            LinkButton imgOperator = (LinkButton)lvCustomers.FindControl("lnkOperatorName");

            // Clears any previous sort class on all four headers so only the active column is
            // marked.
            imgCustomerID.Attributes.Add("class", "");
            imgPayorName.Attributes.Add("class", "");
            imgAlternateName.Attributes.Add("class", "");
            imgOperator.Attributes.Add("class", "");

            LinkButton btnSortImage = null;
            if (this.ViewState["SortBy"] != null)
            {
                // SortBy is lowercased so command arguments in any case match; an unknown column
                // leaves every header unmarked.
                switch (this.ViewState["SortBy"].ToString().ToLower())
                {
                    case "id":
                        btnSortImage = (LinkButton)lvCustomers.FindControl("lnkSortCustomerID");
                        break;
                    case "payorname":
                        btnSortImage = (LinkButton)lvCustomers.FindControl("lnkSortPayorName");
                        break;
                    case "alternatename":
                        btnSortImage = (LinkButton)lvCustomers.FindControl("lnkAlternateName");
                        break;
                    case "operatorname":
                        btnSortImage = (LinkButton)lvCustomers.FindControl("lnkOperatorName");
                        break;
                    default:
                        break;
                }

                if (btnSortImage != null)
                {
                    // Any direction other than "asc", in any case, is shown as descending.
                    if (this.ViewState["AscDesc"].ToString().ToLower() == "asc")
                    {
                        btnSortImage.Attributes.Add("class", "ascending");
                    }
                    else
                    {
                        btnSortImage.Attributes.Add("class", "descending");
                    }
                }
            }
        }

        /// <summary>
        /// Restores the search box from the searchtext query value, as in the return URL built by
        /// GetEncodedQueryStringData.
        /// </summary>
        private void SetEncodedQueryStringData()
        {
            string qs_SearchText = CommonLogic.QueryString("searchtext");

            if (!string.IsNullOrEmpty(qs_SearchText))
            {
                // A searchtext of "testopt", in any case, leaves the box empty.
                txtSearchText.Text = qs_SearchText.ToLower() == "testopt" ? "" : qs_SearchText;
            }
        }

        /// <summary>
        /// Returns an empty string when there is no search text, so row links get no returnURL.
        /// </summary>
        private string GetEncodedQueryStringData()
        {
            string encodedQueryStringData = string.Empty;
            if (!string.IsNullOrEmpty(Convert.ToString(txtSearchText.Text)))
            {
                string strURL = "ListCustomer.aspx?searchtext=" + Convert.ToString(txtSearchText.Text);

                // UrlEncode escapes ? and = so the whole URL travels as a single returnURL value.
                encodedQueryStringData = "&returnURL=" + HttpUtility.UrlEncode(strURL);

                // The unencoded URL is also saved in session under LastSearchURL.
                CommonLogic.SetSessionValue("LastSearchURL", strURL);

            }

            return encodedQueryStringData;
        }

        #endregion

        #region Web Method
        /// <summary>
        /// Exposed as a page method that client script can call; returns the customer search texts
        /// that CustomerEntity gives for the typed text.
        /// </summary>
        [System.Web.Services.WebMethod()]
        public static List<string> BindAutoComplete(string searchText)
        {
            return new CustomerEntity().GetCustomerSearchText(searchText, false);
        }

        #endregion
    }
}
