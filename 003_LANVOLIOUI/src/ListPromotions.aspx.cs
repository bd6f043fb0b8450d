/*
 * Shows super admins a sorted, paged list of promotions through an ObjectDataSource bound to the
 * static GetPromotionData and GetTotalRowCount methods. The sort column and direction live in
 * ViewState. Page_Load seeds them, Custom_Command changes them, and odsPromotion_Selecting passes
 * them into each data request. The same command handler also deletes a promotion by ID and rebinds
 * the list. Before rendering, SetSortImage gives the active header link an "ascending" or
 * "descending" CSS class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using LANVOLIO.Utility;
using LANVOLIO.UI.Helper;
using LANVOLIO.BAL;
using LANVOLIO.DAL;

namespace LANVOLIO.UI
{
    public partial class ListPromotions : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Only super admins may see this page; everyone else is redirected to NoAccess.aspx.
            if (!Authentication.HasLoggedUserAsSuperAdmin())
            {
                Response.Redirect("NoAccess.aspx");
            }
            // The message panel is hidden on every request, so a message shows only when something
            // in this same request calls ShowMessage.
            divMsg.Visible = false;
            if (!Page.IsPostBack)
            {
                // A "status=s" query value, in any letter case, shows the save confirmation on the
                // first load.
                if (!string.IsNullOrEmpty(CommonLogic.QueryString("status")) && CommonLogic.QueryString("status").Equals("s", StringComparison.CurrentCultureIgnoreCase))
                {
                    CommonHelper.ShowMessage(MessageType.Info, "Record saved successfully.", divMsg, lblMsg);
                }
                // These defaults must exist before the first data request, because
                // odsPromotion_Selecting calls ToString on both ViewState entries.
                ViewState["SortBy"] = "PromotionName"; ViewState["AscDesc"] = "ASC";
            }
        }

        protected void btnAddPromotion_Click(object sender, EventArgs e)
        {
            Response.Redirect("AddPromotion.aspx");
        }

        protected void Custom_Command(object sender, CommandEventArgs e)
        {
            if (e.CommandName.ToUpper() == "CUSTOMSORT")
            {
                // Any click flips the direction, even when the clicked column differs from the
                // current one. With no stored direction it becomes DESC; otherwise ASC becomes
                // DESC and anything else becomes ASC.
                if (ViewState["AscDesc"] == null || ViewState["AscDesc"].ToString() == "")
                {
                    ViewState["AscDesc"] = "DESC";//Default DESC sorting
                }
                else
                {
                    if (ViewState["AscDesc"].ToString() == "ASC")
                    {
                        this.ViewState["AscDesc"] = "DESC";
                    }
                    else
                    {
                        this.ViewState["AscDesc"] = "ASC";
                    }
                }
                // The command argument is the column name and is passed on unchanged as the
                // sortField of the next data request.
                ViewState["SortBy"] = e.CommandArgument;
                lvPromotion.DataBind();
            }
            else if (e.CommandName.ToUpper() == "CUSTOMDELETE")
            {
                PromotionEntity promotionEntity = new PromotionEntity();
                // The command argument must be a numeric promotion ID; when no promotion has that
                // ID, nothing is deleted and no message is shown.
                var promotionEntityObjectToDelete = promotionEntity.GetByPromotionID(Convert.ToInt32(e.CommandArgument));
                if (promotionEntityObjectToDelete != null)
                {
                    try
                    {
                        promotionEntity.Delete(promotionEntityObjectToDelete);
                        lvPromotion.DataBind();
                        CommonHelper.ShowMessage(MessageType.Info, "Record deleted successfully.", divMsg, lblMsg);
                    }
                    catch (Exception p)
                    {
                        // Any failure from the delete is shown to the user with its exception
                        // message, and the list is not rebound.
                        CommonHelper.ShowMessage(MessageType.Error, "Promotion Delete Error : " + p.Message, divMsg, lblMsg);
                    }
                }
            }
        }

        protected void lvPromotion_PreRender(object sender, EventArgs e)
        {
            // The header sort links are looked up only when there are rows, because with no items
            // the ListView does not render its layout template, and those links would not exist.
            if (lvPromotion.Items.Count > 0)
            {
                SetSortImage();
            }
        }

        protected void odsPromotion_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
        {
            // Both values come from ViewState, so the sort chosen on an earlier postback carries
            // through paging and rebinding.
            e.InputParameters["sortField"] = ViewState["SortBy"].ToString();
            e.InputParameters["sortDirection"] = ViewState["AscDesc"].ToString();
        }

        /// <summary>
        /// GetPromotionData is called from ObjectDataSource (In Frontend)
        /// Purpose : Method to Get Promotion Data
        /// </summary>
        /// <param name="sortField"></param>
        /// <param name="sortDirection"></param>
        /// <param name="pageSize"></param>
        /// <param name="startRowIndex"></param>
        /// <returns>List of Promotion Records</returns>
        public static List<PromotionDetail> GetPromotionData(string sortField, string sortDirection, int pageSize, int startRowIndex)
        {
            // The ObjectDataSource gives a row offset, and this turns it into a zero-based page
            // number; for example, startRowIndex 30 with pageSize 10 gives page 3. pageSize must
            // be above zero.
            int pageIndex = startRowIndex / pageSize;
            return new PromotionEntity().GetAllPromotionDetail(sortField, sortDirection, pageSize, pageIndex);
        }

        /// <summary>
        /// GetTotalRowCount is called from ObjectDataSource (In Frontend)
        /// Purpose : Method to Get Total Record Count
        /// </summary>
        /// <param name="sortField"></param>
        /// <param name="sortDirection"></param>
        /// <returns>Total number of records</returns>
        public static int GetTotalRowCount(string sortField, string sortDirection)
        {           
            // The total ignores both sort arguments; it takes them only so its signature matches
            // the parameters the ObjectDataSource sends.
            return new PromotionEntity().GetNoOfPromotionDetail();
        }

        private void SetSortImage()
        {
            LinkButton lnkPromotionNameHeader = (LinkButton)lvPromotion.FindControl("lnkSortName");
            LinkButton lnkPromotionCodeHeader = (LinkButton)lvPromotion.FindControl("lnkSortCode");
            // Both header classes are cleared first, so only the column currently sorted keeps an
            // arrow class.
            lnkPromotionNameHeader.Attributes.Add("class", "");
            lnkPromotionCodeHeader.Attributes.Add("class", "");
            LinkButton liSortButton = null;
            if (ViewState["SortBy"] != null)
            {
                // Sort names are matched in lower case; a column name other than these two leaves
                // no header marked.
                switch (ViewState["SortBy"].ToString().ToLower())
                {
                    case "promotionname":
                        liSortButton = lvPromotion.FindControl("lnkSortName") as LinkButton;
                        break;
                    case "promotioncode":
                        liSortButton = lvPromotion.FindControl("lnkSortCode") as LinkButton;
                        break;                   
                }
            }

            if (liSortButton != null)
            {
                if (ViewState["AscDesc"].ToString().ToLower() == "asc")
                {
                    liSortButton.Attributes.Add("class", "ascending");
                }
                else
                {
                    liSortButton.Attributes.Add("class", "descending");
                }
            }
        }
    }
}
