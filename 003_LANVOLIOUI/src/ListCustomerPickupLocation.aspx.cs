/*
 * Shows customer pick-up locations to super and site admins in a paged, sortable ListView.
 * Page_Load stores a default sort column and direction in view state on first load. Custom_Command
 * flips the direction on a header click, or deletes a row, and then rebinds. Before each load,
 * odsPickupLocation_Selecting copies the view-state sort into the sortField and sortDirection
 * parameters, whose names match those of the static GetPickupLocationData and GetTotalRowCount. At
 * PreRender the header link for the active column gets an ascending or descending CSS class.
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
using System.Web.Services;

#endregion

namespace LANVOLIO.UI
{
    public partial class ListCustomerPickupLocation : System.Web.UI.Page
    {

        #region [ Events ]

        #region [ Page Events ] 

        protected void Page_Load(object sender, EventArgs e)
        {
            // Users who are neither super admin nor site admin go to NoAccess.aspx. The
            // one-argument Response.Redirect ends the response, so nothing below runs for them.
            if (!LANVOLIO.UI.Helper.Authentication.HasLoggedUserAsSuperAdmin() && !LANVOLIO.UI.Helper.Authentication.HasLoggedUserAsSiteAdmin())
            {
                Response.Redirect("NoAccess.aspx");
            }
            // This is hidden on every request, so a message shows only on the request that sets
            // it.
            divMsg.Visible = false;
            if (!Page.IsPostBack)
            {
                this.Page.Title = "Pick-up Location List - " + CommonLogic.GetConfigValue("LANVOLIOTitle"); ;
                // When the query string has status "s", in any case, the saved message shows once,
                // on the first load only.
                if (!string.IsNullOrEmpty(CommonLogic.QueryString("status"))
                            && CommonLogic.QueryString("status").Equals("s", StringComparison.CurrentCultureIgnoreCase))
                {
                    CommonHelper.ShowMessage(MessageType.Success, "Record saved successfully.", divMsg, lblMsg);
                }
                // The default sort is by name, ascending. The Selecting handler calls ToString on
                // both keys, so both must be set before the first bind; view state keeps them
                // across postbacks.
                this.ViewState["SortBy"] = "CustomerPickupLocationName";
                this.ViewState["AscDesc"] = "ASC";
            }
        }

        #endregion

        #region [ Control Events ]

        protected void btnAddPickupLocation_Click(object sender, EventArgs e)
        {
            Response.Redirect("AddCustomerPickupLocation.aspx");
        }
        #endregion

        #region [ Custom Command Events ]

        protected void Custom_Command(object sender, CommandEventArgs e)
        {
            // Every sort click flips the direction, whichever column is clicked: empty gives DESC,
            // ASC gives DESC, and anything else gives ASC. So from the default name ASC, a click
            // on the description header sorts by description DESC.
            if (e.CommandName.ToUpper() == "CUSTOMSORT")
            {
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

                // The command argument is the column name. SetSortImage only knows
                // customerpickuplocationname and description, compared in lower case.
                this.ViewState["SortBy"] = e.CommandArgument;
                lvPickupLocation.DataBind();
            }
            else if (e.CommandName.ToUpper() == "CUSTOMDELETE")
            {
                CustomerPickupLocationEntity objCustomProtocolServiceTypeEntity = new CustomerPickupLocationEntity();
                // The argument is parsed as an Int32 and then widened to Int64 for the lookup.
                CustomerPickupLocation objCustomProtocolServiceType = objCustomProtocolServiceTypeEntity.GetCustomerPickupLocationByID((Int64)Convert.ToInt32(e.CommandArgument));

                // An ID with no matching record does nothing and shows no message.
                if (objCustomProtocolServiceType != null)
                {
                    try
                    {
                        //Delete
                        objCustomProtocolServiceTypeEntity.Delete(objCustomProtocolServiceType);
                        // The rebind reloads the current page without the deleted row. If Delete
                        // throws, both this and the success message are skipped, and the exception
                        // text is shown instead.
                        lvPickupLocation.DataBind();
                        CommonHelper.ShowMessage(MessageType.Success, "Record deleted successfully.", divMsg, lblMsg);
                    }
                    catch (Exception ex)
                    {
                        CommonHelper.ShowMessage(MessageType.Fail, "Pickup Instruction Delete Error : " + ex.Message, divMsg, lblMsg);
                    }
                }
            }
        }

        #endregion

        #region [ List Events ]

        protected void lvPickupLocation_PreRender(object sender, EventArgs e)
        {
            // Header classes are set only when the list has rows.
            if (lvPickupLocation.Items.Count > 0)
            {
                SetSortImage();
            }
        }

        protected void odsPickupLocation_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
        {
            e.InputParameters["sortField"] = this.ViewState["SortBy"].ToString();
            e.InputParameters["sortDirection"] = this.ViewState["AscDesc"].ToString();
        }

        #endregion

        #endregion

        #region [ Methods ]

        public static List<CustomerPickupLocationDetail> GetPickupLocationData(string sortField, string sortDirection, int pageSize, int startRowIndex)
        {
            // This turns the data source's row offset into a zero-based page number. For example,
            // startRowIndex 40 with pageSize 20 gives page 2.
            int currentPage = startRowIndex / pageSize;
            return new CustomerPickupLocationEntity().GetAllPickupLocation(sortField, sortDirection, pageSize, currentPage);
        }

        public static int GetTotalRowCount(string sortField, string sortDirection)
        {
            // The sort arguments only match the select call's parameter list; the total ignores
            // them.
            return new CustomerPickupLocationEntity().GetNoOfPickupLocation();
        }

        /// <summary>
        /// The class is first cleared on both header links, then set on the link for the current
        /// column. A column with no header leaves both cleared.
        /// </summary>
        private void SetSortImage()
        {
            (lvPickupLocation.FindControl("lnkSortName") as LinkButton).Attributes.Add("class", "");
            (lvPickupLocation.FindControl("lnkSortCode") as LinkButton).Attributes.Add("class", "");

            LinkButton actLink = null;

            if (this.ViewState["SortBy"] != null)
            {
                switch (this.ViewState["SortBy"].ToString().ToLower())
                {
                    case "customerpickuplocationname":
                        actLink = lvPickupLocation.FindControl("lnkSortName") as LinkButton;
                        break;
                    case "description":
                        actLink = lvPickupLocation.FindControl("lnkSortCode") as LinkButton;
                        break;
                }
            }

            if (actLink != null)
            {
                // Any direction other than "asc", in any case, shows as descending.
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
