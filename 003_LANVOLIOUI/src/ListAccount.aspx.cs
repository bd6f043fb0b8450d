using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.UI.Helper;
using LANVOLIO.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace LANVOLIO.UI
{
    public partial class ListAccount : System.Web.UI.Page
    {
        #region Properties
        /// <summary>
        /// Kept in view state so the return-URL suffix survives postbacks. It is either empty or
        /// starts with "&amp;returnURL=".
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
            // Response.Redirect(url) ends the response, so the rest of the load does not run for
            // users who are not super admins.
            if (!Authentication.HasLoggedUserAsSuperAdmin())
            {
                Response.Redirect("NoAccess.aspx");
            }
            // To hide notification when page load
            divMsg.Visible = false;

            if (!Page.IsPostBack)
            {
                //To set the message of the UI
                if (!string.IsNullOrEmpty(CommonLogic.QueryString("status")) && CommonLogic.QueryString("status").Equals("s", StringComparison.CurrentCultureIgnoreCase))
                {
                    CommonHelper.ShowMessage(MessageType.Success, "Record saved successfully.", divMsg, lblMsg);
                }

                //To set the default sort field and order
                this.ViewState["SortBy"] = "AccountName";
                // Defaults are set on first load only. The Selecting handler calls ToString() on
                // both keys, so they must exist before any bind.
                this.ViewState["AscDesc"] = "ASC";

                // Order matters: the search box is filled from the query string first, so the
                // suffix built next includes that text.
                SetEncodedQueryStringData();
                encodedQueryStringData = GetEncodedQueryStringData();
            }
        }

        #region Pagination and Custom Events
        /// <summary>
        /// Handles the sort and delete commands raised from the list view's link buttons.
        /// </summary>
        protected void Custom_Command(object sender, CommandEventArgs e)
        {
            //If user click on column's link button then sort direction switch and set sort field viewstate
            if (e.CommandName.ToUpper() == "CUSTOMSORT")
            {
                //To get sort direction
                if (this.ViewState["AscDesc"] == null || this.ViewState["AscDesc"].ToString() == "")
                {
                    // A missing direction starts at DESC, the same as switching away from ASC. Any
                    // value other than "ASC" switches to ASC.
                    this.ViewState["AscDesc"] = "DESC";
                }
                else if (this.ViewState["AscDesc"].ToString() == "ASC")
                {
                    this.ViewState["AscDesc"] = "DESC";
                }
                else
                {
                    this.ViewState["AscDesc"] = "ASC";
                }
                //Set sort field
                this.ViewState["SortBy"] = e.CommandArgument;

                //To rebind the listview after sort order is stored into viewstate
                lvAccount.DataBind();
            }
            else if (e.CommandName.ToUpper() == "CUSTOMDELETE")
            {
                CompanyEntity companyEntity = new CompanyEntity();
                // CommandArgument is the company ID. When no company is found, nothing is deleted
                // and no message is shown.
                Company company = companyEntity.GetCompanyByID(Convert.ToInt32(e.CommandArgument));
                if (company != null)
                {
                    try
                    {
                        // A delete failure is shown in the message area instead of an error page.
                        // The list is rebound only after a successful delete.
                        companyEntity.Delete(company);

                        lvAccount.DataBind();

                        CommonHelper.ShowMessage(MessageType.Success, "Record deleted successfully.", divMsg, lblMsg);
                    }
                    catch (Exception ex)
                    {
                        CommonHelper.ShowMessage(MessageType.Error, "Account Delete Error : " + ex.Message, divMsg, lblMsg);
                    }
                }
            }



        }
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            //To set the encoded query string parameter
            encodedQueryStringData = GetEncodedQueryStringData();

            //Refresh the listview if search field have some value then apply filter on listview otherwise show all records
            lvAccount.DataBind();
        }



        #endregion

        #region Datasource events

        //Specifies how the dataset handles a request data before executing the SelectMethod
        protected void odsAccount_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
        {
            // Uses whatever field and direction the last sort command stored in view state.
            e.InputParameters["sortField"] = this.ViewState["SortBy"].ToString();
            e.InputParameters["sortDirection"] = this.ViewState["AscDesc"].ToString();

            // Trimmed so surrounding spaces do not change the search.
            e.InputParameters["searchText"] = txtSearchText.Text.Trim();

        }

        #endregion

       


        //It is called before control's markup generated.In this method call, a function to set sorting image of listview.
        protected void lvAccount_PreRender(object sender, EventArgs e)
        {
            SetSortImage();
        }

        //It is called when listview data item(Rows) bound.
        protected void lvAccount_ItemDataBound(object sender, ListViewItemEventArgs e)
        {

            if (e.Item.ItemType == ListViewItemType.DataItem)
            {
                AccountDetail accountDetail = e.Item.DataItem as AccountDetail;


                //Set link for user detail 
                HyperLink hypEditLink = e.Item.FindControl("hypEdit") as HyperLink;
                // ID 7 with the search "abc" gives
                // "AddAccount.aspx?id=7&returnURL=ListAccount.aspx%3fsearchtext%3dabc".
                hypEditLink.NavigateUrl = "AddAccount.aspx?id=" + Convert.ToString(accountDetail.ID) + encodedQueryStringData;


            }
        }

        #endregion

        #region ObjectData source method

        /// <summary>
        /// Converts the row offset into a zero-based page index. startRowIndex 40 with pageSize 20
        /// gives page 2. pageSize 0 throws DivideByZeroException.
        /// </summary>
        public static List<AccountDetail> GetAccountData(string sortField, string sortDirection, string searchText, int pageSize, int startRowIndex)
        {
            //First entering into method directly pass -1 as passed by listview pager control. 
            //To reset the value of Start index and page size to work with Stored Procedure.
            int currentPageIndex = startRowIndex / pageSize;

            return new CompanyEntity().GetAllAccountDetailBySearch(sortField, sortDirection, searchText, pageSize, currentPageIndex);
        }
        //Returns total number of records. This returns data from different method based on search value. 
        public static int GetTotalRowCount(string sortField, string sortDirection, string searchText)
        {
            // The count depends only on searchText. The sort parameters stay in the signature so
            // the data source can match this method with the same parameter set.
            return new CompanyEntity().GetNoOfAccountDetailBySearch(searchText);
        }
        #endregion
        #region Method

        //This method sets the sorting image(triangle image) of listview.
        private void SetSortImage()
        {
            // The header link is looked up only when rows exist. The cast below assumes it is
            // found.
            if (lvAccount.Items.Count > 0)
            {
                //Reset all columns sorting images.
                LinkButton imgSortUser = (LinkButton)lvAccount.FindControl("lnkSortAccount");

                // Cleared first so only the active sort column carries a class.
                imgSortUser.Attributes.Add("class", "");



                //Set proper sorting image only when ViewState is not null and sorting column ID is not empty 
                //Based on column ID corresponding sorting column will be fetched into webcontrol.
                //Always column to which image is added and column to be sorted (mentioned in StoredProcedure) should be same.
                LinkButton btnSortImage = null;
                if (this.ViewState["SortBy"] != null)
                {
                    // Only "accountname", in any case, maps to a header link. Any other sort field
                    // leaves no column marked.
                    switch (this.ViewState["SortBy"].ToString().ToLower())
                    {
                        case "accountname":
                            btnSortImage = (LinkButton)lvAccount.FindControl("lnkSortAccount");
                            break;
                        default:
                            break;
                    }

                    // if sorting field and image found then set image class 
                    if (btnSortImage != null)
                    {
                        // Any value other than "asc", in any case, renders as descending.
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
        }

        /// <summary>
        /// Restores the search box from the "searchtext" query value, so a return link brings back
        /// the earlier search.
        /// </summary>
        private void SetEncodedQueryStringData()
        {
            string qs_SearchText = CommonLogic.QueryString("searchtext");

            if (!string.IsNullOrEmpty(qs_SearchText))
            {
                txtSearchText.Text = qs_SearchText;
            }
        }

        /// <summary>
        /// Builds the suffix for edit links and stores the same unencoded URL in session as
        /// "LastSearchURL". When the box is empty it returns an empty string and leaves the session
        /// value unchanged.
        /// </summary>
        private string GetEncodedQueryStringData()
        {
            string encodedQueryStringData = string.Empty;

            if (!string.IsNullOrEmpty(Convert.ToString(txtSearchText.Text)))
            {
                string strURL = "ListAccount.aspx?searchtext=" + Convert.ToString(txtSearchText.Text);

                encodedQueryStringData = "&returnURL=" + HttpUtility.UrlEncode(strURL);

                CommonLogic.SetSessionValue("LastSearchURL", strURL);

            }

            return encodedQueryStringData;
        }
        #endregion

        #region Button Event

        protected void btnCreateAccount_Click(object sender, EventArgs e)
        {
            Response.Redirect("AddAccount.aspx");
        }

        #endregion
    }
}
