/*
 * Lets the user pick billing profiles for the device type and location given by the "dID" and
 * "lID" query values. On first load the assigned and unassigned profiles are fetched, sorted by
 * DisplaySequence and kept in ViewState. The repeater lists the unassigned ones with checkboxes.
 * Search rebinds the repeater from a name-filtered query, and a Delete command moves a profile
 * from the assigned list back to the unassigned one. Save sends the checked IDs as one
 * comma-separated string and then closes the window through a startup script.
 */
#region Namespace  
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using LANVOLIO.Utility;
using log4net;
using log4net.Config;
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.UI.Helper;
using System.Web;
using System.Web.Configuration;

#endregion

namespace LANVOLIO.UI
{
    public partial class BillingProfileDetailConfiguration : System.Web.UI.Page
    {
        # region Page Events

        /// <summary>
        /// Loads and binds only on the first request; on postbacks the checkbox states and
        /// ViewState lists stay as they are.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                SetBillingProfile(Convert.ToInt32(CommonLogic.QueryString("dID")), Convert.ToInt32(CommonLogic.QueryString("lID")));
                BindBillingProfileData();
            }
        }

        protected void rptBillingProfileDetailConfiguration_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            if (e.CommandName == "Delete")
            {
                int billingProfileId = Convert.ToInt32(e.CommandArgument);
                UpdateBillingProfile("Remove", billingProfileId);
            }
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            SaveData();
        }

        # endregion

        # region Helper Methods

        /// <summary>
        /// Each list is sorted by DisplaySequence when it has items; a null or empty list is stored
        /// unchanged.
        /// </summary>
        private void SetBillingProfile(int deviceTypeID, int locationID)
        {
            BillingProfileEntity billentity = new BillingProfileEntity();

            //bind active billing profile
            List<BillingProfile> selectedBillingProfileList = billentity.GetAllAssingedBillingProfile(deviceTypeID, locationID);
            ViewState["selectedBillingProfileList"] = (selectedBillingProfileList != null && selectedBillingProfileList.Count > 0) ? selectedBillingProfileList.OrderBy(x => x.DisplaySequence).ToList() : selectedBillingProfileList;

            //bind inactive billing profiles
            List<BillingProfile> unassignedBillingProfileList = billentity.GetAllUnassingedBillingProfile(deviceTypeID, locationID);
            ViewState["UnassignedBillingProfileList"] = (unassignedBillingProfileList != null && unassignedBillingProfileList.Count > 0) ? unassignedBillingProfileList.OrderBy(x => x.DisplaySequence).ToList() : unassignedBillingProfileList;
        }

        private void BindBillingProfile()
        {
            List<BillingProfile> billingPrflDetlList = new BillingProfileEntity().GetAllBillingProfile();
        }

        /// <summary>
        /// Moves one profile between the assigned and unassigned ViewState lists; the mode is
        /// matched without regard to case, so the "Remove" sent from the command handler matches
        /// "REMOVE".
        /// </summary>
        private void UpdateBillingProfile(string mode, int billingProfileID)
        {
            List<BillingProfile> selectedBillingProfileList = ViewState["selectedBillingProfileList"] as List<BillingProfile>;
            List<BillingProfile> unassignedBillingProfileList = ViewState["UnassignedBillingProfileList"] as List<BillingProfile>;

            if (mode.ToUpper() == "INSERT")
            {
                // An ID missing from the source list changes nothing, but the repeater is still
                // rebound.
                BillingProfile billingProfile = unassignedBillingProfileList.Where(x => x.ID == billingProfileID).FirstOrDefault();
                if (billingProfile != null)
                {
                    selectedBillingProfileList.Add(billingProfile);
                    unassignedBillingProfileList.Remove(billingProfile);
                }
            }
            else if (mode.ToUpper() == "REMOVE")
            {
                BillingProfile billingProfile = selectedBillingProfileList.Where(x => x.ID == billingProfileID).FirstOrDefault();
                if (billingProfile != null)
                {
                    selectedBillingProfileList.Remove(billingProfile);
                    unassignedBillingProfileList.Add(billingProfile);
                }
            }

            ViewState["selectedBillingProfileList"] = selectedBillingProfileList;
            ViewState["UnassignedBillingProfileList"] = unassignedBillingProfileList;

            BindBillingProfileAndSelectBillingProfile();
        }


        /// <summary>
        /// Binds the unassigned list; with no items the repeater is bound to null and renders no
        /// rows.
        /// </summary>
        private void BindBillingProfileData()
        {
            List<BillingProfile> unassignedBillingProfileList = ViewState["UnassignedBillingProfileList"] as List<BillingProfile>;

            if (unassignedBillingProfileList != null && unassignedBillingProfileList.Count > 0)
            {
                rptBillingProfileDetailConfiguration.DataSource = unassignedBillingProfileList;
                rptBillingProfileDetailConfiguration.DataBind();
            }
            else
            {
                rptBillingProfileDetailConfiguration.DataSource = null;
                rptBillingProfileDetailConfiguration.DataBind();
            }
        }

        //bind the selected items
        private void BindBillingProfileAndSelectBillingProfile()
        {
            BindBillingProfileData();
            List<BillingProfile> selectedBillingProfileList = ViewState["UnassignedBillingProfileList"] as List<BillingProfile>;
        }

        /// <summary>
        /// Collects the hidden profile IDs of the checked rows in repeater order, for example
        /// "3,7,12". Only rows the repeater currently shows are read, so after a search only the
        /// search results count.
        /// </summary>
        private void SaveData()
        {
            List<BillingProfile> selectedBillingProfileList = ViewState["selectedBillingProfileList"] as List<BillingProfile>;
            string strBillingProfileIDs = string.Empty;

            foreach (RepeaterItem item in rptBillingProfileDetailConfiguration.Items)
            {
                if ((item.FindControl("chkbillingProfile") as CheckBox).Checked)
                {
                    if (!string.IsNullOrEmpty(strBillingProfileIDs))
                        strBillingProfileIDs = strBillingProfileIDs + "," + (item.FindControl("hdnBillingProfileID") as HiddenField).Value;
                    else
                        strBillingProfileIDs = (item.FindControl("hdnBillingProfileID") as HiddenField).Value;
                }
            }

            BillingProfileDetailEntity billentity = new BillingProfileDetailEntity();

            // The device type and location come from the query string again, and the ID string is
            // passed as built, so it can be empty when nothing is checked.
            billentity.BillingProfileDetailInsertNDelete(Convert.ToInt32(CommonLogic.QueryString("dID")), Convert.ToInt32(CommonLogic.QueryString("lID")), strBillingProfileIDs);
            // Registered through ScriptManager so the closeWindow() call also runs after a partial
            // postback inside the update panel.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "closewindow", "closeWindow();", true);

        }

        /// <summary>
        /// Rebinds the repeater straight from the name-filtered query, with the same device type
        /// and location, and leaves the ViewState lists unchanged.
        /// </summary>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            //BindData
            List<BillingProfile> unassignedBillingProfileList = new BillingProfileEntity().GetAllUnassingedBillingProfileByProfileName(Convert.ToInt32(CommonLogic.QueryString("dID")), Convert.ToInt32(CommonLogic.QueryString("lID")), txtBillingProfile.Text.Trim());

            if (unassignedBillingProfileList != null && unassignedBillingProfileList.Count > 0)
            {
                rptBillingProfileDetailConfiguration.DataSource = unassignedBillingProfileList;
                rptBillingProfileDetailConfiguration.DataBind();
            }
            else
            {
                rptBillingProfileDetailConfiguration.DataSource = null;
                rptBillingProfileDetailConfiguration.DataBind();
            }
        }


        # endregion
    }
}
