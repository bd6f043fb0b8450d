/*
 * Lists receipt templates in a ListView whose ObjectDataSource reads the sort field and direction
 * from ViewState during its Selecting event and passes them to the static
 * GetAllActiveReceiptTemplate. Custom_Command flips the direction, stores the clicked column and
 * rebinds the list. PreRender then marks the active header link with an ascending or descending
 * class. Users logged in as a site user, driver or site admin are sent to NoAccess.aspx before
 * anything else runs.
 */
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.Utility;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace LANVOLIO.UI
{
    public partial class DefaultReceiptTemplate : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Helper.Authentication.HasLoggedUserAsSiteUser() || Helper.Authentication.HasLoggedUserAsDriver()|| Helper.Authentication.HasLoggedUserAsSiteAdmin())
            {
                Response.Redirect("NoAccess.aspx");
            }
            // The message box is hidden on every request, so a message shows only on the request
            // that sets it.
            divMsg.Visible = false;
            if (!Page.IsPostBack)
            {
                // A status query value of "s", in any letter case, shows the save confirmation on
                // first load.
                if (!string.IsNullOrEmpty(CommonLogic.QueryString("status")) && CommonLogic.QueryString("status").Equals("s", StringComparison.CurrentCultureIgnoreCase))
                {
                    Helper.CommonHelper.ShowMessage(MessageType.success, "Record saved successfully.", divMsg, lblMsg);
                }
                // These defaults must exist before the data source selects, because the Selecting
                // handler calls ToString on both values.
                ViewState["SortBy"] = "ID"; ;
                ViewState["AscDesc"] = "ASC";
            }
        }
        protected void Custom_Command(object sender, CommandEventArgs e)
        {
            if (e.CommandName.ToUpper() == "CUSTOMSORT")
            {
                // The direction flips on every sort click, even when the column changes; for
                // example, ASC by ID followed by a FullName click gives DESC by FullName.
                if (ViewState["AscDesc"] == null || ViewState["AscDesc"].ToString() == "")
                {
                    ViewState["AscDesc"] = "DESC";
                }
                else
                {
                    if (ViewState["AscDesc"].ToString() == "ASC")
                    {
                        ViewState["AscDesc"] = "DESC";
                    }
                    else
                    {
                        ViewState["AscDesc"] = "ASC";
                    }
                }
                ViewState["SortBy"] = e.CommandArgument;
                // Rebinding fires the Selecting handler, which picks up the values stored just
                // above.
                lvReceiptTemplate.DataBind();
            }
        }

        protected void lvReceiptTemplate_PreRender(object sender, EventArgs e)
        {
            SetSortImage();
        }
        public void odsReceiptTemplate_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
        {
            // The keys sortField and sortDirection match the parameter names of
            // GetAllActiveReceiptTemplate.
            e.InputParameters["sortField"] = ViewState["SortBy"].ToString();
            e.InputParameters["sortDirection"] = ViewState["AscDesc"].ToString();
        }
        protected void lvReceiptTemplate_ItemDataBound(object sender, ListViewItemEventArgs e)
        {
            if (e.Item.ItemType == ListViewItemType.DataItem)
            {
                // Each data row's edit link carries that template's ID in the query string of
                // UpdateReceiptTemplate.aspx.
                DAL.ReceiptTemplate dataItem = e.Item.DataItem as DAL.ReceiptTemplate;

                ((e.Item.FindControl("hypEdit") as HyperLink)).NavigateUrl = "UpdateReceiptTemplate.aspx?id=" + Convert.ToString(dataItem.ID);
            }
        }
        /// <summary>
        /// Static, with parameter names matching the input parameters filled in
        /// odsReceiptTemplate_Selecting.
        /// </summary>
        public static List<LANVOLIO.DAL.ReceiptTemplate> GetAllActiveReceiptTemplate(string sortField, string sortDirection)
        {
            return new ReceiptTemplateEntity().GetAllActiveReceiptTemplate(sortField, sortDirection);
        }
        private void SetSortImage()
        {
            // The header links are looked up only when the list has rows.
            if (lvReceiptTemplate.Items.Count > 0)
            {
                LinkButton lnkTemplateNumber = (lvReceiptTemplate.FindControl("lnkSortTemplateNumber") as LinkButton);
                // Both header classes are cleared first, so only the active column keeps a sort
                // marker.
                lnkTemplateNumber.Attributes.Add("class", "");
                LinkButton lnkFullName = (lvReceiptTemplate.FindControl("lnkSortFullName") as LinkButton);
                lnkFullName.Attributes.Add("class", "");

                LinkButton lnkSort = null;
                if (ViewState["SortBy"] != null)
                {
                    // Only the "id" and "fullname" sort values map to a header link; any other
                    // value leaves both links without a class.
                    switch (ViewState["SortBy"].ToString().ToLower())
                    {
                        case "id":
                            lnkSort = (lvReceiptTemplate.FindControl("lnkSortTemplateNumber") as LinkButton);
                            break;
                        case "fullname":
                            lnkSort = (lvReceiptTemplate.FindControl("lnkSortFullName") as LinkButton);
                            break;
                    }
                }
                if (lnkSort != null)
                {
                    if (ViewState["AscDesc"].ToString().ToLower() == "asc")
                    {
                        lnkSort.Attributes.Add("class", "ascending");
                    }
                    else
                    {
                        lnkSort.Attributes.Add("class", "descending");
                    }
                }
            }
        }
    }
}
