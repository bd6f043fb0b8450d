/*
 * Lets a user choose a parent location and decide which rental locations are assigned to it,
 * including a per-rental bonus-day flag and a flag on the parent itself. Choosing a parent loads
 * two lists into ViewState: rental locations already under that parent, shown in the repeater, and
 * unassigned ones, offered in the dropdown. Adding and removing entries only moves locations
 * between these two ViewState lists and rebinds the controls, so nothing is written to the
 * database until Save. Save copies each row's checkbox into the assigned list and sends the parent
 * ID, the parent flag, the assigned list and the IDs still unassigned to the configuration entity.
 * The location objects must be serializable, because they are held in ViewState.
 */
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.UI.Helper;
using LANVOLIO.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
namespace LANVOLIO.UI
{
    public partial class LocationConfigurations : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            divMsg.Visible = false;
                if (!Page.IsPostBack)
                {
                    // The rental dropdown and add button stay disabled until a parent location has
                    // been chosen.
                    ddlRentalLocation.Enabled = false;
                    btnSelectSite.Enabled = false;
                    BindParentLocation();
                }
            }

            protected void ddlParentLocation_SelectedIndexChanged(object sender, EventArgs e)
            {
                // The rental controls are reset first, so choosing the placeholder entry leaves
                // them empty and disabled.
                ClearData();
                // The placeholder item has value "0", so only a real parent ID loads data.
                if (Convert.ToInt32(ddlParentLocation.SelectedValue) > 0)
                {
                    SetParentRentalLocation();
                    BindRentalLocationAndSelectRentalLocation();
                    LocationEntity locationEntity = new LocationEntity();
                    // The parent's own bonus-day setting fills the page-level checkbox that is
                    // saved with the configuration.
                    var config = locationEntity.GetByLocationID(Convert.ToInt32(ddlParentLocation.SelectedValue));
                    chkGenerate.Checked = config.IsGenerateAcceptBonusDay;
                }
            }

            protected void btnSelectSite_Click(object sender, EventArgs e)
            {
                // The move happens only when the page validators pass.
                if (Page.IsValid)
                {
                    UpdateParentRentalLocation("Insert", Convert.ToInt32(ddlRentalLocation.SelectedValue));
                }
            }

            protected void rptLocationConfiguration_ItemCommand(object source, RepeaterCommandEventArgs e)
            {
                // The command name is compared case-sensitively, and the argument is the rental
                // location ID to move back to the unassigned list.
                if (e.CommandName == "Delete")
                {
                    int locationId = Convert.ToInt32(e.CommandArgument);
                    UpdateParentRentalLocation("Remove", locationId);
                }
            }

            protected void btnBack_Click(object sender, EventArgs e)
            {
                // Passing false lets the request finish instead of ending the response at once.
                Response.Redirect("ListLocation.aspx", false);
            }

            protected void btnSave_Click(object sender, EventArgs e)
            {
                SaveData();
            }

            #region User Defined Methods
            /// <summary>
            /// BindParentLocation
            /// </summary>
            private void BindParentLocation()
            {
                LocationEntity locationEntity = new LocationEntity();
                List<Location> parentLocationList = locationEntity.GetAllParentLocation();
                if (parentLocationList != null && parentLocationList.Count > 0)
                {
                    ddlParentLocation.DataSource = parentLocationList;
                    ddlParentLocation.DataTextField = "LocationName";
                    ddlParentLocation.DataValueField = "ID";
                    // The placeholder is inserted after DataBind, because binding replaces the
                    // item list and would drop an item added earlier.
                    ddlParentLocation.DataBind();
                }
                ddlParentLocation.Items.Insert(0, new ListItem("Select Parent Location", "0"));
                // The full rental location list is kept in ViewState under its own key; the
                // methods here read only the two per-parent lists.
                ViewState["AllRentalLocationList"] = locationEntity.GetAllRentalLocation(); ;
            }

            /// <summary>
            /// SetParentRentalLocation
            /// </summary>
            private void SetParentRentalLocation()
            {
                LocationEntity locationEntity = new LocationEntity();
                List<Location> SelectedRentalSiteLocationList = locationEntity.GetAllRentalLocationByParentID(Convert.ToInt32(ddlParentLocation.SelectedValue));
                // Both lists are cached in ViewState so that later add, remove and save postbacks
                // work from them without querying again.
                ViewState["selectedRentalSiteLocationList"] = SelectedRentalSiteLocationList;
                List<Location> unassignedRentalSiteLocationList = locationEntity.GetAllUnassingedRentalLocation();
                ViewState["UnassignedRentalSiteLocationList"] = unassignedRentalSiteLocationList;
            }

            /// <summary>
            /// BindRentalLocationAndSelectRentalLocation
            /// </summary>
            private void BindRentalLocationAndSelectRentalLocation()
            {
                ddlRentalLocation.Items.Clear();
                // The dropdown and button are disabled first and enabled again only when there are
                // unassigned locations to offer.
                ddlRentalLocation.Enabled = false;
                btnSelectSite.Enabled = false;
                List<LANVOLIO.DAL.Location> SelectedRentalSiteLocationList = ViewState["selectedRentalSiteLocationList"] as List<LANVOLIO.DAL.Location>;
                if (SelectedRentalSiteLocationList != null && SelectedRentalSiteLocationList.Count > 0)
                {
                    rptLocationConfiguration.DataSource = SelectedRentalSiteLocationList;
                    rptLocationConfiguration.DataBind();
                }
                else
                {
                    // Binding a null source clears any rows left from a previously chosen parent.
                    rptLocationConfiguration.DataSource = null;
                    rptLocationConfiguration.DataBind();
                }
                List<LANVOLIO.DAL.Location> unassignedRentalSiteLocationList = ViewState["UnassignedRentalSiteLocationList"] as List<LANVOLIO.DAL.Location>;
                if (unassignedRentalSiteLocationList.Count > 0)
                {
                    ddlRentalLocation.Enabled = true;
                    btnSelectSite.Enabled = true;
                    ddlRentalLocation.DataSource = unassignedRentalSiteLocationList;
                    ddlRentalLocation.DataTextField = "LocationName";
                    ddlRentalLocation.DataValueField = "ID";
                    ddlRentalLocation.DataBind();
                }
                else
                {
                    // With nothing left to assign, a single "No Location" item with value "0" is
                    // shown and the controls stay disabled; SaveData skips that value.
                    ddlRentalLocation.Items.Insert(0, new ListItem("No Location", "0"));
                }

            }

            /// <summary>
            /// UpdateParentRentalLocation
            /// </summary>
            /// <param name="mode"></param>
            /// <param name="locationID"></param>
            private void UpdateParentRentalLocation(string mode, int locationID)
            {
                List<LANVOLIO.DAL.Location> SelectedRentalSiteLocationList = ViewState["selectedRentalSiteLocationList"] as List<LANVOLIO.DAL.Location>;
                List<LANVOLIO.DAL.Location> unAssignedRentalSiteLocationList = ViewState["UnassignedRentalSiteLocationList"] as List<LANVOLIO.DAL.Location>;
                // The mode is matched without regard to case; any other value changes neither list
                // but still stores and rebinds them.
                if (mode.ToUpper() == "INSERT")
                {
                    // Adding moves the location from the unassigned list to the assigned list; an
                    // ID missing from the unassigned list changes nothing, so a repeated add has
                    // no effect.
                    LANVOLIO.DAL.Location unAssignedLocation = unAssignedRentalSiteLocationList.Where(x => x.ID == locationID).FirstOrDefault();
                    if (unAssignedLocation != null)
                    {
                        SelectedRentalSiteLocationList.Add(unAssignedLocation);
                        unAssignedRentalSiteLocationList.Remove(unAssignedLocation);
                    }
                }
                else if (mode.ToUpper() == "REMOVE")
                {
                    // Removing is the reverse move; the location goes back into the dropdown
                    // choices.
                    LANVOLIO.DAL.Location selectedLocation = SelectedRentalSiteLocationList.Where(x => x.ID == locationID).FirstOrDefault();
                    if (selectedLocation != null)
                    {
                        SelectedRentalSiteLocationList.Remove(selectedLocation);
                        unAssignedRentalSiteLocationList.Add(selectedLocation);
                    }
                }
                // The updated lists are written back so the next postback sees the move, then the
                // repeater and dropdown are rebound from them.
                ViewState["selectedRentalSiteLocationList"] = SelectedRentalSiteLocationList;
                ViewState["UnassignedRentalSiteLocationList"] = unAssignedRentalSiteLocationList;
                BindRentalLocationAndSelectRentalLocation();
            }

            /// <summary>
            /// SaveData
            /// </summary>
            private void SaveData()
            {
                List<LANVOLIO.DAL.Location> SelectedRentalSiteLocationList = ViewState["selectedRentalSiteLocationList"] as List<LANVOLIO.DAL.Location>;
                if (SelectedRentalSiteLocationList != null && SelectedRentalSiteLocationList.Count > 0)
                {
                    // Each repeater row carries its location ID in a hidden field, which is used
                    // to find the matching object in the assigned list and copy the row's checkbox
                    // into it.
                    foreach (RepeaterItem item in rptLocationConfiguration.Items)
                    {
                        int locationID = Convert.ToInt32(((HiddenField)item.FindControl("hdnLocationID")).Value);
                        CheckBox chkIsGenerateBonusDays = item.FindControl("chkIsGenerateAcceptBonusDay") as CheckBox;
                        LANVOLIO.DAL.Location rentalLocationObj = SelectedRentalSiteLocationList.Where(x => x.ID == locationID).FirstOrDefault();
                        if (rentalLocationObj != null)
                        {
                            rentalLocationObj.IsGenerateAcceptBonusDay = chkIsGenerateBonusDays.Checked;
                        }
                    }
                }
                List<int> parentRentalLocationIds = new List<int>();
                // Whatever remains in the dropdown is the unassigned set, so its IDs go to the
                // save; the "0" placeholder is left out.
                foreach (ListItem item in ddlRentalLocation.Items)
                {
                    int itemValue = Convert.ToInt32(item.Value);
                    if (itemValue > 0)
                    {
                        parentRentalLocationIds.Add(itemValue);
                    }
                }
                // The parent ID, the parent-level flag, the assigned locations with their flags
                // and the unassigned IDs are all saved in one call.
                new LocationConfigurationEntity().UpdateParentRentalSiteConfiguration(Convert.ToInt32(ddlParentLocation.SelectedValue), chkGenerate.Checked, SelectedRentalSiteLocationList, parentRentalLocationIds);
                CommonHelper.ShowMessage(MessageType.Info, "Your changes have been saved.", divMsg, lblMsg);
            }

            private void ClearData()
            {
                // Clears the dropdown and repeater and disables adding, so no rows from the
                // previous parent remain on screen.
                ddlRentalLocation.Items.Clear();
                ddlRentalLocation.Enabled = false;
                btnSelectSite.Enabled = false;
                rptLocationConfiguration.DataSource = null;
                rptLocationConfiguration.DataBind();
            }
            #endregion
        }
}
