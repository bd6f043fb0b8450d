/*
 * Shows the devices of one location, given by the locationid query value, and saves the order the
 * user puts them in. On first load the location name is HTML-encoded into the heading, and
 * BindDevices fills the repeater from LocationRestrictionEntity. On save, the comma-separated IDs
 * in hfDeviceSequence are numbered by their position, and each matching LocationRestriction is
 * saved with that number as its DisplaySequence before the rows are reloaded.
 */
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.UI.Helper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace LANVOLIO.UI
{
    public partial class ManageDeviceSequence : System.Web.UI.Page
    {
        /// <summary>
        /// Set again from the query string in the save handler, because field values are lost
        /// between postbacks.
        /// </summary>
        public int locationId;
        public List<ManageDeviceSequenceModel> lstManageDeviceSequenceModel;

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (!IsPostBack)
                {
                    if (!string.IsNullOrEmpty(Request.QueryString["locationid"]))
                    {
                        lstManageDeviceSequenceModel = new List<ManageDeviceSequenceModel>();
                        // A missing name is shown as two quote marks.
                        ltrlLocationName.Text = !string.IsNullOrEmpty(Request.QueryString["locationname"]) ? "'" + HttpUtility.HtmlEncode(Request.QueryString["locationname"].ToString()) + "'" : "''";
                        locationId = Convert.ToInt32(Request.QueryString["locationid"]);
                        BindDevices(locationId);
                    }                    
                }
            }
            catch (Exception ex)
            {
                // Do nothing
            }
        }

        private void BindDevices(int locationId)
        {
            try
            {
                lstManageDeviceSequenceModel = new LocationRestrictionEntity().GetAllDeviceBasedOnLocationId(locationId);
                // With no rows the repeater is not bound, so it keeps whatever it already held.
                if (lstManageDeviceSequenceModel != null && lstManageDeviceSequenceModel.Count > 0)
                {
                    rptDeviceSequence.DataSource = lstManageDeviceSequenceModel;
                    rptDeviceSequence.DataBind();
                }
            }
            catch (Exception ex)
            {
                // Do nothing
            }
        }

        protected void btnSaveDeviceSequence_Click(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(hfDeviceSequence.Value))
                {
                    locationId = Convert.ToInt32(Request.QueryString["locationid"]);
                    var locationRestrictionEntity = new LocationRestrictionEntity();

                    // ToList converts every entry before the positions are attached, so a
                    // non-numeric entry throws before any record is saved. Positions follow the
                    // string, so 12,5,9 gives ID 12 sequence 1, ID 5 sequence 2 and ID 9 sequence
                    // 3.
                    var listOfIds = hfDeviceSequence.Value.Split(',').Select(x => Convert.ToInt32(x)).ToList().Select((value, i) => new { i, value });
                    foreach (var currentIdDetail in listOfIds)
                    {
                        LocationRestriction locationRestriction = locationRestrictionEntity.GetLocationRestrictionById(currentIdDetail.value);

                        // An ID with no matching record is skipped, but it still takes up its
                        // position number.
                        if(locationRestriction != null)
                        {
                            locationRestriction.DisplaySequence = (currentIdDetail.i + 1);
                            locationRestrictionEntity.Save(locationRestriction);
                        }
                    }

                    CommonHelper.ShowMessage(Utility.MessageType.Success, "Record saved successfully.", divMsg, lblMsg);
                    // The rows are reloaded after the updates.
                    BindDevices(locationId);
                }
            }
            catch (Exception ex)
            {
                // Every failure shows the same generic message. Records already saved earlier in
                // the loop stay saved.
                CommonHelper.ShowMessage(Utility.MessageType.Error, "Error occured while saving record.", divMsg, lblMsg);
            }
        }
    }
}
