using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.Utility;
using LANVOLIO.UI.Helper;

namespace LANVOLIO.UI
{
    public partial class ListReceiptTemplate : System.Web.UI.Page
    {
        public ListReceiptTemplate()
        {
        }

        private int locationID;

        /// <summary>
        /// Handles the Page_Load event of the control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        protected void Page_Load(object sender, EventArgs e)
        {

            // Site users, drivers and site admins are sent away. Response.Redirect ends the
            // response, so nothing below runs for them.
            if (Authentication.HasLoggedUserAsSiteUser() || Authentication.HasLoggedUserAsDriver() || Authentication.HasLoggedUserAsSiteAdmin())
            {
                Response.Redirect("NoAccess.aspx");
            }
            // Set Header According To Passed method Type and Id
            if (!string.IsNullOrEmpty(CommonLogic.QueryString("locationID")))
            {
                // Re-read from the query string on every request, because the field itself is not
                // persisted. Convert.ToInt32 throws on a non-numeric value. When the parameter is
                // absent the field stays 0.
                this.locationID = Convert.ToInt32(CommonLogic.QueryString("locationID"));
                SetHeaderMessage();
            }

            this.divMsg.Visible = false;
            if (!this.Page.IsPostBack)
            {
                if (!string.IsNullOrEmpty(CommonLogic.QueryString("status")) && CommonLogic.QueryString("status").Equals("s", StringComparison.CurrentCultureIgnoreCase))
                {
                    CommonHelper.ShowMessage(MessageType.StatusMessage, "Record saved successfully.", this.divMsg, this.lblMsg);
                }

                //By Default sort by order 
                this.ViewState["SortBy"] = "ID";
                this.ViewState["AscDesc"] = "ASC";
                // Stored in ViewState so odsReceiptTemplate_Selecting can read it on postbacks. It
                // holds 0 when the query string had no locationID.
                this.ViewState["locationID"] = this.locationID;

            }
        }

        /// <summary>
        /// Handles the Command event of the Custom control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.CommandEventArgs"/> instance containing the event data.</param>
        protected void Custom_Command(object sender, CommandEventArgs e)
        {

            if (e.CommandName.ToUpper() == "CUSTOMSORT")
            {
                // Each sort click flips the direction, even when the column changes. An empty or
                // ASC value becomes DESC, and anything else becomes ASC. For example, with ID ASC,
                // clicking FullName gives FullName DESC.
                if (this.ViewState["AscDesc"] == null || this.ViewState["AscDesc"].ToString() == "")
                {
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

                // Stored as given and passed to the data source as sortField. SetSortImage only
                // recognises "id" and "fullname", ignoring case.
                this.ViewState["SortBy"] = e.CommandArgument;

                //BIND DATA  
                this.lvReceiptTemplate.DataBind();
            }
        }

        #region Custom controls

        /// <summary>
        /// Handles the PreRender event of the lvReceiptTemplate control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        protected void lvReceiptTemplate_PreRender(object sender, EventArgs e)
        {
            //To Set Sorting Image 
            this.SetSortImage();
        }

        /// <summary>
        /// Handles the Selecting event of the odsReceiptTemplate control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.ObjectDataSourceSelectingEventArgs" /> instance containing the event data.</param>
        public void odsReceiptTemplate_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
        {
            //To get SortField AND SortOrder
            e.InputParameters["sortField"] = this.ViewState["SortBy"].ToString();
            // These keys are set only on the first request and carried across postbacks by
            // ViewState.
            e.InputParameters["sortDirection"] = this.ViewState["AscDesc"].ToString();

            e.InputParameters["locationID"] = this.ViewState["locationID"].ToString();
        }

        /// <summary>
        /// Handles the ItemDataBound event of the lvReceiptTemplate control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.ListViewItemEventArgs" /> instance containing the event data.</param>
        protected void lvReceiptTemplate_ItemDataBound(object sender, ListViewItemEventArgs e)
        {
            if (e.Item.ItemType == ListViewItemType.DataItem)
            {
                GetAllActiveReceipttemplateWithLocation getallActiveRecieptTemplate = (e.Item.DataItem) as GetAllActiveReceipttemplateWithLocation;
                HyperLink hypeditTemplate = ((HyperLink)e.Item.FindControl("hypEdit"));
                // The edit link carries the template code as tc, plus the current page's
                // locationID.
                hypeditTemplate.NavigateUrl = "AddReceiptTemplate.aspx?tc=" + Convert.ToString(getallActiveRecieptTemplate.TemplateCode) + "&locationID=" + this.locationID.ToString();
            }

        }

        #endregion Custom controls

        #region Methods

        /// <summary>
        /// Get All Active Receipt Template.
        /// </summary>
        /// <param name="sortField">The sort field.</param>
        /// <param name="sortDirection">The sort direction.</param>
        /// <returns> The Generic List of Receipt Template.</returns>
        public static List<GetAllActiveReceipttemplateWithLocation> GetAllActiveReceiptTemplate(string locationID, string sortField, string sortDirection)
        {

            // Static, so ObjectDataSource can call it without creating a page instance. The
            // parameter names must match the InputParameters keys set in
            // odsReceiptTemplate_Selecting. locationID arrives as a string and Convert.ToInt32
            // turns it back into a number.
            List<GetAllActiveReceipttemplateWithLocation> lstReceiptTemplate = new ReceiptTemplateEntity().GetReceiptTemplateWithLocation(Convert.ToInt32(locationID), sortField, sortDirection);

            return lstReceiptTemplate;
        }

        /// <summary>
        /// Sets the sort image.
        /// </summary>
        private void SetSortImage()
        {
            // With no items, the ListView renders its empty template instead of the layout, so the
            // header sort links would not be found.
            if (this.lvReceiptTemplate.Items.Count > 0)
            {
                //Clear All the Images
                //Get The Header Of the lvReceiptTemplate And Apply The Css
                (this.lvReceiptTemplate.FindControl("lnkSortTemplateNumber") as LinkButton).Attributes.Add("class", "");
                (this.lvReceiptTemplate.FindControl("lnkSortFullName") as LinkButton).Attributes.Add("class", "");

                // Both header links are cleared above, so only the active column gets an arrow
                // class. Any other SortBy leaves both cleared.
                LinkButton currentImage = null;

                if (this.ViewState["SortBy"] != null)
                {
                    switch (this.ViewState["SortBy"].ToString().ToLower())
                    {
                        case ("id"):
                            currentImage = (this.lvReceiptTemplate.FindControl("lnkSortTemplateNumber") as LinkButton);
                            break;
                        case ("fullname"):
                            currentImage = (this.lvReceiptTemplate.FindControl("lnkSortFullName") as LinkButton);
                            break;
                        default:
                            break;
                    }
                }
                if (currentImage != null)
                {
                    // Any direction other than "asc" shows the descending arrow.
                    if (this.ViewState["AscDesc"].ToString().ToLower() == "asc")
                    {
                        currentImage.Attributes.Add("class", "ascending");
                    }
                    else
                    {
                        currentImage.Attributes.Add("class", "descending");
                    }
                }
            }
        }

        /// <summary>
        /// Sets the header text with the location name.
        /// </summary>
        public void SetHeaderMessage()
        {
            Location loc = new LocationEntity().GetByLocationID(locationID);
            // The header text is left as it is when no location matches the ID.
            if (loc != null)
            {
                lblHeader.Text = string.Format("Receipt Template List For \"{0}\"", loc.LocationName);
            }
        }

        #endregion Methods
    }
}
