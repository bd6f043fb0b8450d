/*
 * Shows location categories to super and site admins in a paged list, sorted by one column.
 * Page_Load sets the default sort, CategoryName ascending, in view state on first load.
 * Custom_Command toggles the sort or deletes a category, then rebinds.
 * odsLocationCategory_Selecting passes the stored sort to the static GetLocationCategoryData and
 * GetTotalRowCount, and PreRender marks the name header with the current direction.
 */
#region [ Name Space ]

using System;
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using LANVOLIO.Utility;
using LANVOLIO.UI.Helper;

#endregion

namespace LANVOLIO.UI
{
    public partial class ListLocationCategory : System.Web.UI.Page
    {

        #region [ Events ]

        #region [ Page Events ] 

        protected void Page_Load(object sender, EventArgs e)
        {
            // Anyone without either admin role is redirected to NoAccess.aspx, and the redirect
            // ends the response.
            if (!LANVOLIO.UI.Helper.Authentication.HasLoggedUserAsSuperAdmin() && !LANVOLIO.UI.Helper.Authentication.HasLoggedUserAsSiteAdmin())
            {
                Response.Redirect("NoAccess.aspx");
            }
            // The message area is hidden again on each request, so an earlier message does not
            // stay on screen.
            divMsg.Visible = false;
            if (!Page.IsPostBack)
            {
                // A status of "s" in the query string, in any case, shows the saved message on the
                // first load.
                if (!string.IsNullOrEmpty(CommonLogic.QueryString("status"))
                            && CommonLogic.QueryString("status").Equals("s", StringComparison.CurrentCultureIgnoreCase))
                {
                    CommonHelper.ShowMessage(MessageType.Success, "Record saved successfully.", divMsg, lblMsg);
                }
                // Both keys must exist before binding, because odsLocationCategory_Selecting calls
                // ToString on them.
                this.ViewState["SortBy"] = "CategoryName";
                this.ViewState["AscDesc"] = "ASC";
            }
        }

        #endregion

        #region [ Control Events ]

        protected void btnAddLocationCategory_Click(object sender, EventArgs e)
        {

            Response.Redirect("AddLocationCategory.aspx");

        }
        #endregion

        #region [ Custom Command Events ]

        protected void Custom_Command(object sender, CommandEventArgs e)
        {
            if (e.CommandName.ToUpper() == "CUSTOMSORT")
            {
                // The direction flips on each click, even when the column changes: a missing or
                // empty value becomes DESC, ASC becomes DESC, and DESC becomes ASC.
                if (this.ViewState["AscDesc"] == null || this.ViewState["AscDesc"].ToString() == "")
                {
                    this.ViewState["AscDesc"] = "DESC";
                }
                else
                {
                    if (this.ViewState["AscDesc"].ToString() == "ASC")
                        this.ViewState["AscDesc"] = "DESC";
                    else
                        this.ViewState["AscDesc"] = "ASC";
                }

                // The argument names the sort column. Only categoryname has a header link that
                // SetSortImage can mark.
                this.ViewState["SortBy"] = e.CommandArgument;
                lvLocationCategory.DataBind();
            }
            else if (e.CommandName.ToUpper() == "CUSTOMDELETE")
            {
                LocationCategoryEntity objLocationCategoryEntity = new LocationCategoryEntity();
                // The command argument is parsed as Int32 to look up the category.
                LocationCategory objLocationCategory = objLocationCategoryEntity.GetLocationCategoryByID(Convert.ToInt32(e.CommandArgument));

                // If no category has that ID, the click does nothing.
                if (objLocationCategory != null)
                {
                    try
                    {
                        //Delete
                        objLocationCategoryEntity.Delete(objLocationCategory);
                        // The list rebinds before the success message, so the deleted row is
                        // already gone when it shows. An exception from Delete shows its own
                        // message instead.
                        lvLocationCategory.DataBind();
                        CommonHelper.ShowMessage(MessageType.Success, "Record deleted successfully.", divMsg, lblMsg);
                    }
                    catch (Exception ex)
                    {
                        CommonHelper.ShowMessage(MessageType.Fail, "Accessory Type Delete Error : " + ex.Message, divMsg, lblMsg);
                    }
                }
            }
        }

        #endregion

        #region [ List Events ]

        protected void lvLocationCategory_PreRender(object sender, EventArgs e)
        {
            // Sort marking is skipped when the list is empty.
            if (lvLocationCategory.Items.Count > 0)
            {
                SetSortImage();
            }
        }

        protected void odsLocationCategory_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
        {
            e.InputParameters["sortField"] = this.ViewState["SortBy"].ToString();
            e.InputParameters["sortDirection"] = this.ViewState["AscDesc"].ToString();
        }

        #endregion

        #endregion

        #region [ Methods ]

        public static List<LocationCategoryDetail> GetLocationCategoryData(string sortField, string sortDirection, int pageSize, int startRowIndex)
        {
            // A zero-based page index: for example, a row offset of 30 with a page size of 10
            // gives page 3.
            int currentPage = startRowIndex / pageSize;
            return new LocationCategoryEntity().GetLocationCategoryDetail(sortField, sortDirection, pageSize, currentPage);
        }

        public static int GetTotalRowCount(string sortField, string sortDirection)
        {
            // The count covers all categories; the sort arguments are not used.
            return new LocationCategoryEntity().GetNoOfLocationCategory();
        }


        private void SetSortImage()
        {
            (lvLocationCategory.FindControl("lnkSortName") as LinkButton).Attributes.Add("class", "");
            LinkButton actLink = null;

            // Only the name header exists, so any other sort column leaves it with no class.
            if (this.ViewState["SortBy"] != null && this.ViewState["SortBy"].ToString().ToLower() == "categoryname")
            {
                actLink = lvLocationCategory.FindControl("lnkSortName") as LinkButton;
            }

            if (actLink != null)
            {
                // Any value other than "asc" shows as descending.
                if (this.ViewState["AscDesc"].ToString().ToLower() == "asc")
                {
                    actLink.Attributes.Add("class", "ascending");
                }
                else
                {
                    actLink.Attributes.Add("class", "descending");
                }
            }
        }
        #endregion
    }
}
