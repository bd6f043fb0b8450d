/*
 * Lists compor records for super administrators in a paged, sortable and searchable list view, and
 * lets them delete records and mark them inactive. The list view's data source calls Selecting to
 * read the sort column, direction and trimmed search text from view state and the search box, then
 * calls the two static methods for one page of rows and the total count. Sort state lives in view
 * state. The search text is turned into an encoded return URL that each row's edit and history
 * links carry, so those pages can send the user back to the same search. Page_Load must seed the
 * sort keys and restore the search text before the first data binding.
 */
using LANVOLIO.BAL;
using LANVOLIO.UI.Helper;
using LANVOLIO.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using LANVOLIO.DAL;

namespace LANVOLIO.UI
{
    public partial class ListCompors : System.Web.UI.Page
    {
        /// <summary>
        /// Kept in view state, so each user's return link follows only that user's own search.
        /// </summary>
        public string encodedQueryStringData
        {
            // Convert.ToString turns a missing entry into an empty string, so row links get no
            // return parameter until a search has been made.
            get { return Convert.ToString(ViewState["EncodedQueryStringData"]); }
            set { ViewState["EncodedQueryStringData"] = value; }
        }

        /*******************************************************************************
        * Event Name : Page-Load                       
        * Event Type : System Generated
        * Created Date : 9-Jan-2019
        * Description : This event is used for Page load event.
        * Parameters : Pgae Object, Event Arguments
        *******************************************************************************/
        protected void Page_Load(object sender, EventArgs e)
        {
            // Response.Redirect with one argument ends the response, so nothing below runs for
            // users who are not super administrators.
            if (!Authentication.HasLoggedUserAsSuperAdmin())
            {
                Response.Redirect("NoAccess.aspx");
            }

            // The message panel is hidden on every request, so a message shows only when something
            // in the same request sets it.
            divMsg.Visible = false;

            if (!Page.IsPostBack)
            {
                if (!string.IsNullOrEmpty(CommonLogic.QueryString("status")))
                {
                    // A status of "s", in either case, is how another page reports a successful
                    // save back to this list.
                    if (CommonLogic.QueryString("status").Equals("s", StringComparison.CurrentCultureIgnoreCase))
                    {
                        CommonHelper.ShowMessage(MessageType.Success, "Record saved successfully.", divMsg, lblMsg);
                    }
                }

                // Default sort is company name, ascending. odsCompor_Selecting calls ToString on
                // both keys, so they must be set before the first data binding.
                ViewState["SortBy"] = "AssociatedCompanyName";
                ViewState["AscDesc"] = "ASC";

                // The order matters: the search box is filled from the query string first, and
                // then the return URL is built from that box, so coming back from an edit page
                // restores both the filter and the links.
                SetEncodedQueryStringData();
                encodedQueryStringData = GetEncodedQueryStringData();
            }
        }

        /*******************************************************************************
        * Event Name : Page PreRender
        * Event Type : System Generated
        * Created Date : 9-Jan-2019
        * Description : This event is used for PreRender event.
        * Parameters : Pgae Object, Event Arguments
        *******************************************************************************/
        protected void lvCompors_PreRender(object sender, EventArgs e)
        {
            SetSortImage();
            // The header cell for the inactive column is shown only when rows exist and the user
            // is a super administrator.
            if (lvCompors.Items.Count > 0)
            {
                if (Authentication.HasLoggedUserAsSuperAdmin())
                {
                    (lvCompors.FindControl("tdInActiveHeader")).Visible = true;
                }
            }
        }

        /*******************************************************************************
        * Event Name : lvCompors_ItemDataBound                
        * Event Type : System Generated
        * Created Date : 9-Jan-2019
        * Description : Make changes in grid on item bind
        * Parameters : Page Objects, Event Arguments
        *******************************************************************************/
        protected void lvCompors_ItemDataBound(object sender, ListViewItemEventArgs e)
        {
            if (e.Item.ItemType == ListViewItemType.DataItem)
            {
                var row = (e.Item.DataItem as GetComporDetail_Result);

                // InActive is nullable, so null and false both leave the checkbox unchecked, and
                // only true checks it.
                if (row.InActive != null)
                {
                    if (row.InActive == true)
                    {
                        (e.Item.FindControl("chkCompor") as CheckBox).Checked = true;
                    }
                }

                (e.Item.FindControl("hypEdit") as HyperLink).NavigateUrl = "AddCompors.aspx?id=" + Convert.ToString(row.ComporID) + encodedQueryStringData;
                (e.Item.FindControl("hypHistory") as HyperLink).NavigateUrl = "ComporOrderHistory.aspx?cid=" + Convert.ToString(row.ComporID) + encodedQueryStringData;
                ImageButton imgbtnDelete = (ImageButton)e.Item.FindControl("imgbtnDelete");

                // The per-row inactive cell is revealed under the same super administrator check
                // as its header.
                if (Authentication.HasLoggedUserAsSuperAdmin())
                {
                    (e.Item.FindControl("tdInActiveCompor")).Visible = true;
                }
            }
        }

        /*******************************************************************************
        * Event Name : Custom_Command    
        * Event Type : System Generated
        * Created Date : 9-Jan-2019
        * Description : This event is used for Customer activities - Sort, Delete.
        * Parameters : Control Object, Event Arguments
        *******************************************************************************/
        protected void Custom_Command(object sender, CommandEventArgs e)
        {
            // Every sort click flips the direction, whichever column is clicked. A null or empty
            // direction becomes DESC, ASC becomes DESC, and anything else becomes ASC.
            if (e.CommandName.ToUpper() == "CUSTOMSORT")
            {
                if (ViewState["AscDesc"] == null || ViewState["AscDesc"].ToString() == string.Empty)
                {
                    ViewState["AscDesc"] = "DESC";
                }
                else if (ViewState["AscDesc"].ToString() == "ASC")
                {
                    ViewState["AscDesc"] = "DESC";
                }
                else
                {
                    ViewState["AscDesc"] = "ASC";
                }

                // The command argument is the column name passed to the data layer. SetSortImage
                // only recognises associatedcompanyname, firstname and inactive.
                ViewState["SortBy"] = e.CommandArgument;
                // Rebinding makes the data source run odsCompor_Selecting again, this time with
                // the new sort values.
                lvCompors.DataBind();
            }
            else if (e.CommandName.ToUpper() == "CUSTOMDELETE")
            {
                ComporEntity compent = new ComporEntity();
                try
                {
                    // DeleteCompor reports a refusal as a returned message rather than an
                    // exception. An empty result means the delete succeeded.
                    string strErrorMsg = compent.DeleteCompor(Convert.ToInt32(e.CommandArgument));
                    // The list is rebound before any message is shown, whether the delete
                    // succeeded or was refused.
                    lvCompors.DataBind();
                    if (!string.IsNullOrEmpty(strErrorMsg))
                    {
                        CommonHelper.ShowMessage(MessageType.Warning, strErrorMsg, divMsg, lblMsg);
                    }
                    else
                    {
                        CommonHelper.ShowMessage(MessageType.Success, "Record deleted successfully.", divMsg, lblMsg);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from the delete or the rebind is caught here and shown as an
                    // error message instead of failing the page.
                    CommonHelper.ShowMessage(MessageType.Error, "Account Delete Error : " + ex.Message, divMsg, lblMsg);
                }
            }
        }

        /*******************************************************************************
        * Event Name : Create Compor                       
        * Event Type : System Generated
        * Created Date : 9-Jan-2019
        * Description : This event is used for Create Compor.
        * Parameters : Pgae Object, Event Arguments
        *******************************************************************************/
        protected void btnCreateCompor_Click(object sender, EventArgs e)
        {
            Response.Redirect("AddCompors.aspx");
        }

        /*******************************************************************************
        * Event Name : btnSearch_Click                     
        * Event Type : System Generated
        * Created Date : 9-Jan-2019
        * Description : This event is used for Search.
        * Parameters : Control Object, Event Arguments
        *******************************************************************************/
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            // The return URL is rebuilt from the current search box before rebinding, so every
            // row's links follow the new search.
            encodedQueryStringData = GetEncodedQueryStringData();
            lvCompors.DataBind();
        }

        /*******************************************************************************
        * Event Name : odsCompor_Selecting                
        * Event Type : System Generated
        * Created Date : 9-Jan-2019
        * Description : This event is used to set input parameter
        * Parameters : Object Object, Event Arguments
        *******************************************************************************/
        protected void odsCompor_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
        {
            e.InputParameters["sortField"] = this.ViewState["SortBy"].ToString();
            e.InputParameters["sortDirection"] = this.ViewState["AscDesc"].ToString();
            // The trimmed box text is the filter; an empty box passes an empty string.
            e.InputParameters["searchText"] = Convert.ToString(txtSearchText.Text.Trim());
        }

        /*******************************************************************************
        * Event Name : GetComporData                       
        * Event Type : System Generated
        * Created Date : 11-Sep-2018
        * Description : This Method is call from ObjectDataSource and used to get
        *               data from stored procedures to bind front end gridview.
        * Parameters : Event arguemets
        *******************************************************************************/
        public static List<GetComporDetail_Result> GetComporData(string sortField, string sortDirection, string searchText, int pageSize, int startRowIndex)
        {
            // The data layer expects a page number rather than a row offset. For example,
            // startRowIndex 20 with pageSize 10 gives page 2. A pageSize of zero would throw a
            // divide-by-zero exception.
            int currentIndex = startRowIndex / pageSize;
            List<GetComporDetail_Result> LstComporDetail = new ComporEntity().GetComporDetailBySearch(sortField, sortDirection, searchText, pageSize, currentIndex);

            return LstComporDetail;
        }

        /*******************************************************************************
        * Event Name : GetTotalRowCount               
        * Event Type : System Generated
        * Created Date : 11-Sep-2018
        * Description : This Method is call from ObjectDataSource and used to get
        *               total row count of Search Results.
        * Parameters : Event arguemets
        *******************************************************************************/
        public static int GetTotalRowCount(string sortField, string sortDirection, string searchText)
        {
            // Only searchText affects the count; the sort arguments are accepted but not used.
            int result = new ComporEntity().GetNoOfComporDetailBySearch(searchText);
            return result;
        }

        /// <summary>
        /// Copies the searchtext query value into the search box when it is present, so a return
        /// URL reopens the list with the same filter.
        /// </summary>
        private void SetEncodedQueryStringData()
        {
            string searchText = CommonLogic.QueryString("searchtext");
            if (!string.IsNullOrEmpty(searchText))
            {
                txtSearchText.Text = searchText;
            }
        }

        /// <summary>
        /// For the text "abc" this returns "&amp;returnURL=ListCompors.aspx%3fsearchtext%3dabc",
        /// which starts with "&amp;" so it can follow an existing id parameter. It also stores the
        /// unencoded URL in the session as LastSearchURL. With an empty box it returns an empty
        /// string and leaves the session value as it was.
        /// </summary>
        private string GetEncodedQueryStringData()
        {
            string qs = string.Empty;
            if (!string.IsNullOrEmpty(Convert.ToString(txtSearchText.Text)))
            {
                string url = "ListCompors.aspx?searchtext=" + Convert.ToString(txtSearchText.Text);

                qs =  "&returnURL=" + HttpUtility.UrlEncode(url);
                CommonLogic.SetSessionValue("LastSearchURL", url);
            }
          
            return qs;
        }

        private void SetSortImage()
        {
            // The sort links live in the list view's layout, so they are only looked up when rows
            // exist.
            if (lvCompors.Items.Count > 0)
            {
                (lvCompors.FindControl("lnkSortAssociatedCompanyName") as LinkButton).Attributes.Add("class", string.Empty);

                (lvCompors.FindControl("lnkSortFullName") as LinkButton).Attributes.Add("class", string.Empty);

                LinkButton lnkButton = null;

                if (ViewState["SortBy"] != null)
                {
                    switch (ViewState["SortBy"].ToString().ToLower())
                    {
                        case "associatedcompanyname":
                            lnkButton = lvCompors.FindControl("lnkSortAssociatedCompanyName") as LinkButton;
                            break;
                        case "firstname":
                            lnkButton = lvCompors.FindControl("lnkSortFullName") as LinkButton;
                            break;
                        case "inactive":
                            lnkButton = lvCompors.FindControl("lnkSortInActive") as LinkButton;
                            break;
                        default:
                            break;
                    }
                }

                // An unrecognised sort column leaves every link without a direction class.
                if (lnkButton != null)
                {
                    // Any direction other than asc, ignoring case, is shown as descending.
                    if (ViewState["AscDesc"].ToString().ToLower() == "asc")
                    {
                        lnkButton.Attributes.Add("class", "ascending");
                    }
                    else
                    {
                        lnkButton.Attributes.Add("class", "descending");
                    }
                }
            }
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            SaveInActiveCompor();
        }

        /// <summary>
        /// Splits the rows currently in the list view into checked and unchecked IDs, and passes
        /// both lists to GetCurrentInActiveCompor. Only the rows on the page being shown are
        /// included.
        /// </summary>
        public void SaveInActiveCompor()
        {
            List<long> ComporIDs = new List<long>();
            List<long> oComporIDs = new List<long>();

            foreach (ListViewDataItem Row in lvCompors.Items)
            {
                CheckBox chkbox = (CheckBox)Row.FindControl("chkCompor");
                if (chkbox.Checked)
                {
                    // Both branches add the ID in the same way, so each checked row's ID from its
                    // data-ComporID attribute ends up in ComporIDs.
                    if (string.IsNullOrEmpty(Convert.ToString(ComporIDs)))
                    {
                        ComporIDs.Add(Convert.ToInt64(chkbox.Attributes["data-ComporID"]));

                    }
                    else
                    {
                        ComporIDs.Add(Convert.ToInt64(chkbox.Attributes["data-ComporID"]));
                    }
                }
                else
                {
                    // The same applies to unchecked rows, which go to oComporIDs.
                    if (string.IsNullOrEmpty(Convert.ToString(oComporIDs)))
                    {
                        oComporIDs.Add(Convert.ToInt64(chkbox.Attributes["data-ComporID"]));

                    }
                    else
                    {
                        oComporIDs.Add(Convert.ToInt64(chkbox.Attributes["data-ComporID"]));
                    }
                }
            }
            ComporEntity eeentity = new ComporEntity();

            eeentity.GetCurrentInActiveCompor(ComporIDs, oComporIDs);
            // The success message is shown whenever the call returns without throwing.
            CommonHelper.ShowMessage(MessageType.Success, "Record updated Successfully", divMsg, lblMsg);
        }
    }
}
