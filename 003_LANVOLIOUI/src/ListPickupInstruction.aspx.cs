/*
 * Lists pick-up instructions for super and site administrators, with column sorting and row
 * deletion. Sort column and direction live in ViewState: Page_Load seeds them, Custom_Command
 * flips them, and odsPickupInstruction_Selecting passes them to the data source. The data source
 * then calls the static GetPickupInstructionData and GetTotalRowCount to fill the paged list view.
 * After data binding, SetSortImage marks the active sort header with an "ascending" or
 * "descending" class.
 */
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.UI.Helper;
using LANVOLIO.Utility;
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace LANVOLIO.UI
{
    public partial class ListPickupInstruction : Page
    {
        #region Event Functions


        protected void Page_Load(object sender, EventArgs e)
        {
           

            // Users with neither admin role are sent away; Response.Redirect with one argument
            // ends the current response, so the rest of the load does not run for them.
            if (!Authentication.HasLoggedUserAsSuperAdmin() && !Authentication.HasLoggedUserAsSiteAdmin())
            {
                Response.Redirect("NoAccess.aspx");
            }

            divMsg.Visible = false;

            if (!Page.IsPostBack)
            {
                this.Page.Title = "Pick-up Instruction List - " + CommonLogic.GetConfigValue("LANVOLIOTitle");

                // A "status=s" query value, in any letter case, shows the saved message after a
                // redirect back from the add page.
                if (!string.IsNullOrEmpty(CommonLogic.QueryString("status")) && CommonLogic.QueryString("status").Equals("s", StringComparison.CurrentCultureIgnoreCase))
                {
                    CommonHelper.ShowMessage(MessageType.Success, "Record saved successfully.", divMsg, lblMsg);
                }

                // These defaults must be set on first load, because the Selecting handler and
                // SetSortImage call ToString on both keys.
                this.ViewState["SortBy"] = "LocationName";
                this.ViewState["AscDesc"] = "ASC";
            }
        }

        protected void btnAddPickupInstruction_Click(object sender, EventArgs e)
        {
            #region Redirect User To Add Pickup Instruction

            Response.Redirect("AddPickupInstruction.aspx");

            #endregion
        }

        protected void Custom_Command(object sender, CommandEventArgs e)
        {
            #region Sort PickupInstruction

            if (e.CommandName.ToUpper() == "CUSTOMSORT")
            {

                // Direction toggles on every sort click, whichever column was clicked: starting
                // from ASC, a click on any header gives DESC, and the next click gives ASC.
                if (this.ViewState["AscDesc"] == null || this.ViewState["AscDesc"].ToString() == "")
                    this.ViewState["AscDesc"] = "DESC";
                else if (this.ViewState["AscDesc"].ToString() == "ASC")
                    this.ViewState["AscDesc"] = "DESC";
                else
                    this.ViewState["AscDesc"] = "ASC";

                this.ViewState["SortBy"] = e.CommandArgument;
                lvPickupInstruction.DataBind();
            }

            #endregion

            #region Delete Pickup Instruction

            if (e.CommandName.ToUpper() == "CUSTOMDELETE")
            {
                PickupInstructionEntity entity = new PickupInstructionEntity();

                // The command argument is read as a location ID, and the instruction is looked up
                // by that location, not by its own key.
                PickupInstruction data = entity.GetPickupInstructionBylocationID(Convert.ToInt32(e.CommandArgument));

                // When no instruction is found for the location, nothing is deleted and no message
                // is shown.
                if (data != null)
                {
                    try
                    {
                        entity.Delete(data);
                        lvPickupInstruction.DataBind();
                        CommonHelper.ShowMessage(MessageType.Success, "Record deleted successfully.", divMsg, lblMsg);
                    }
                    catch (Exception ex)
                    {
                        CommonHelper.ShowMessage(MessageType.Error, "Pickup Instruction Delete Error : " + ex.Message, divMsg, lblMsg);
                    }
                }
            }

            #endregion
        }


        protected void lvPickupInstruction_PreRender(object sender, EventArgs e)
        {
            // Sort classes are only set when there are rows.
            if (lvPickupInstruction.Items.Count > 0)
            {
                SetSortImage();
            }
        }

        protected void odsPickupInstruction_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
        {
            e.InputParameters["sortField"] = this.ViewState["SortBy"].ToString();
            e.InputParameters["sortDirection"] = this.ViewState["AscDesc"].ToString();
        }

        #endregion
                  
        #region Helper Functions

        public static List<LANVOLIO.DAL.PickupInstructionDetail> GetPickupInstructionData(string sortField, string sortDirection, int pageSize, int startRowIndex)
        {
            // Integer division turns a row offset into a zero-based page number: startRowIndex 20
            // with pageSize 10 gives page 2, and 25 also gives page 2. A pageSize of zero throws
            // DivideByZeroException.
            int pageIndex = startRowIndex / pageSize;

            return new PickupInstructionEntity().GetAllPickupInstructionDetail(sortField, sortDirection, pageSize, pageIndex);
        }

        public static int GetTotalRowCount(string sortField, string sortDirection)
        {
            // The total does not depend on the sort arguments, so it is the same count whatever
            // the order.
            return new PickupInstructionEntity().GetNoOfPickupInstructionDetail();
        }

        private void SetSortImage()
        {
            // Both header links are cleared first, so only the currently sorted column keeps an
            // arrow class.
            LinkButton linkSortName = lvPickupInstruction.FindControl("lnkSortName") as LinkButton;
            linkSortName.Attributes.Add("class", "");

            LinkButton linkSortCode = lvPickupInstruction.FindControl("lnkSortCode") as LinkButton;
            linkSortCode.Attributes.Add("class", "");

            LinkButton linkTable = null;

            if (this.ViewState["SortBy"] != null)
            {
                // Matching is case-insensitive. For example, SortBy "DeviceTypeName" with AscDesc
                // "DESC" gives lnkSortCode the "descending" class; any other sort field leaves
                // both links plain.
                switch (this.ViewState["SortBy"].ToString().ToLower())
                {
                    case "locationname":
                        linkTable = lvPickupInstruction.FindControl("lnkSortName") as LinkButton;
                        break;
                    case "devicetypename":
                        linkTable = lvPickupInstruction.FindControl("lnkSortCode") as LinkButton;
                        break;                    
                }
            }

            if (linkTable != null)
            {
                if (this.ViewState["AscDesc"].ToString().ToLower() == "asc")
                    linkTable.Attributes.Add("class", "ascending");
                else
                    linkTable.Attributes.Add("class", "descending");
            }

        }
        #endregion


    }
}
