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
    public partial class ListBillingProfile : System.Web.UI.Page
    {
        #region Properties
        /// <summary>
        /// Kept in view state so the return-URL suffix survives postbacks and is added to every
        /// row's edit link.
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
            // Response.Redirect(url) ends the response, so users who are not super admins never
            // reach the code below.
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
                this.ViewState["SortBy"] = "DisplaySequence";
                // Defaults are set on first load only. odsBilling_Selecting calls ToString() on
                // both keys, so they must exist before any bind.
                this.ViewState["AscDesc"] = "ASC";
                encodedQueryStringData = GetEncodedQueryStringData();

            }
        }

        /// <summary>
        /// Sort classes are set only when the list has rows.
        /// </summary>
        protected void lvBilling_PreRender(object sender, EventArgs e)
        {
            if (lvBilling.Items.Count > 0)
            {
                //To set the sorting image for listview based on columns
                SetSortImage();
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
                lvBilling.DataBind();
            }
            else if (e.CommandName.ToUpper() == "CUSTOMDELETE")
            {
                BillingProfileEntity billingProfileEntity = new BillingProfileEntity();
                // CommandArgument is the billing profile ID. When no profile is found, nothing is
                // deleted and no message is shown.
                BillingProfile billingProfile = billingProfileEntity.GetBillingProfileByID(Convert.ToInt32(e.CommandArgument));
                if (billingProfile != null)
                {
                    try
                    {
                        // A delete failure is shown in the message area. The list is rebound only
                        // after a successful delete.
                        billingProfileEntity.Delete(billingProfile);

                        lvBilling.DataBind();

                        CommonHelper.ShowMessage(MessageType.Success, "Record deleted successfully.", divMsg, lblMsg);
                    }
                    catch (Exception ex)
                    {
                        CommonHelper.ShowMessage(MessageType.Error, "Billing Profile Delete Error : " + ex.Message, divMsg, lblMsg);
                    }
                }
            }


        }

        #endregion

        #region Datasource events

        //Specifies how the dataset handles a request data before executing the SelectMethod
        protected void odsBilling_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
        {
            // Uses whatever field and direction the last sort command stored in view state.
            e.InputParameters["sortField"] = this.ViewState["SortBy"].ToString();
            e.InputParameters["sortDirection"] = this.ViewState["AscDesc"].ToString();
            // True only when the radio list's selected value is exactly "1". Any other value, or
            // no selection, gives false.
            e.InputParameters["profileType"] = rdtBillingProfileStatus.SelectedValue == "1" ? true : false;
        }

        #endregion

        #endregion


        #region Button Event

        protected void btnBillingProfile_Click(object sender, EventArgs e)
        {
            Response.Redirect("AddBillingProfile.aspx");
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {


            encodedQueryStringData = GetEncodedQueryStringData();
            // The rebind reads the current radio selection through odsBilling_Selecting.
            lvBilling.DataBind();
        }
        #endregion

        #region Listview item event
        //It is called when listview data item(Rows) bound.
        protected void lvBilling_ItemDataBound(object sender, ListViewItemEventArgs e)
        {
            if (e.Item.ItemType == ListViewItemType.DataItem)
            {
                BillingProfileDetail billingProfileDetail = e.Item.DataItem as BillingProfileDetail;

                //Set link for billing profile detail 
                HyperLink hypEditLink = e.Item.FindControl("hypEdit") as HyperLink;
                // The suffix is added as-is because it already begins with "&" or is empty.
                hypEditLink.NavigateUrl = "AddBillingProfile.aspx?id=" + Convert.ToString(billingProfileDetail.ID) + encodedQueryStringData;

            }

        }
        #endregion


        #region ObjectData source method

        /// <summary>
        /// Converts the row offset into a zero-based page index. startRowIndex 30 with pageSize 10
        /// gives page 3. pageSize 0 throws DivideByZeroException.
        /// </summary>
        public static List<BillingProfileDetail> GetBillingData(string sortField, string sortDirection, string searchText, bool profileType, int pageSize, int startRowIndex)
        {
            //First entering into method directly pass -1 as passed by listview pager control. 
            //To reset the value of Start index and page size to work with Stored Procedure.
            int currentPageIndex = startRowIndex / pageSize;

            return new BillingProfileEntity().GetAllBillingDetailBySubmit(sortField, sortDirection, profileType, pageSize, currentPageIndex);
        }
        //Returns total number of records. This returns data from different method based on search value. 
        public static int GetTotalRowCount(string sortField, string sortDirection, string searchText, bool profileType)
        {
            // The count depends only on profileType. The other parameters keep the signature in
            // step with the select method.
            return new BillingProfileEntity().GetNoOfBillingBySearch(profileType);
        }
        #endregion

        #region method
        //This method sets the sorting image(triangle image) of listview.
        private void SetSortImage()
        {
            // The header link is looked up only when rows exist. The cast below assumes it is
            // found.
            if (lvBilling.Items.Count > 0)
            {
                //Reset all columns sorting images.
                System.Web.UI.WebControls.LinkButton imgSortItemName = (System.Web.UI.WebControls.LinkButton)lvBilling.FindControl("lnkSortItemName");

                // Cleared first so only the active sort column carries a class.
                imgSortItemName.Attributes.Add("class", "");



                //Set proper sorting image only when ViewState is not null and sorting column ID is not empty 
                //Based on column ID corresponding sorting column will be fetched into webcontrol.
                //Always column to which image is added and column to be sorted (mentioned in StoredProcedure) should be same.
                System.Web.UI.WebControls.LinkButton btnSortImage = null;
                if (this.ViewState["SortBy"] != null)
                {
                    // Only "itemname" maps to a header link. With the default "DisplaySequence"
                    // sort, no column is marked.
                    switch (this.ViewState["SortBy"].ToString().ToLower())
                    {
                        case "itemname":
                            btnSortImage = (System.Web.UI.WebControls.LinkButton)lvBilling.FindControl("lnkSortItemName");
                            break;
                        default:
                            break;
                    }
                    //image found then set image class 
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


        private string GetEncodedQueryStringData()
        {
            string encodedQueryStringData = string.Empty;

            string btnStatus = string.Empty;


            if (!string.IsNullOrEmpty(btnStatus))
            {
                string strURL = "ListBillingProfile.aspx?searchtype=" + btnStatus;

                encodedQueryStringData = "&returnURL=" + HttpUtility.UrlEncode(strURL);

                CommonLogic.SetSessionValue("LastSearchURL", strURL);

            }

            return encodedQueryStringData;
        }

        /// <summary>
        /// Shows the confirmation, rebuilds the suffix and rebinds with the current sort and radio
        /// selection.
        /// </summary>
        protected void btnDetailSequence_Click(object sender, EventArgs e)
        {
            CommonHelper.ShowMessage(MessageType.Success, "Your changes have been saved.", divMsg, lblMsg);
            encodedQueryStringData = GetEncodedQueryStringData();
            lvBilling.DataBind();
        }
        #endregion
    }
}
