/*
 * Reads and writes two on/off settings, whether a state-issued ID and driver license are mandatory
 * for cash rentals and for complementary rentals, each kept as a named setting row whose Value is
 * "1" or "0". On the first request BindLANVOLIOSettings loads both rows into check boxes. The
 * submit handler looks the same rows up again, creates any that is missing, and saves the check
 * box states back.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using LANVOLIO.BAL;
using LANVOLIO.BAL.ServiceClass;
using LANVOLIO.DAL;
using LANVOLIO.Utility;
using LANVOLIO.UI.Helper;
using System.IO;

namespace LANVOLIO.UI
{
    public partial class LANVOLIOSetting : System.Web.UI.Page
    {
        #region Page Events

        /// <summary>
        /// Page Load Event Method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding only on the first request keeps a postback from resetting the check boxes
            // before btnSubmit_Click reads the user's changes.
            if (!IsPostBack)
            {
                BindLANVOLIOSettings();
            }
        }
        #endregion
        #region Method
        /// <summary>
        /// This method is used to bind LANVOLIO Settins data.
        /// </summary>
        private void BindLANVOLIOSettings()
        {
            try
            {
                // Each setting is looked up by the string form of its lookup key, the same name
                // btnSubmit_Click writes when it creates the row.
                var lanvolioSettingBlo = new LANVOLIOSettingEntity();
                LANVOLIO.DAL.LANVOLIOSetting lanvolioSetting = lanvolioSettingBlo.GetLANVOLIOSettingValueByName(LANVOLIOSettingLookUp.StateIssuedIDAndDriverLicenseMandatoryForCashRentalKey.ToString());
                if (lanvolioSetting != null)
                {
                    // Only the exact string "1" checks the box; "0", an empty value or any other
                    // text leaves it clear.
                    chckStateIssuedIDAndDriverLicenseMandatoryForCash.Checked = (lanvolioSetting.Value == "1" ? true : false);
                }
                else
                {
                    // A missing row is shown as checked, so unless the user clears it the first
                    // save stores "1" for it.
                    chckStateIssuedIDAndDriverLicenseMandatoryForCash.Checked = true;
                }
                LANVOLIO.DAL.LANVOLIOSetting lanvolioSettingForComp = lanvolioSettingBlo.GetLANVOLIOSettingValueByName(LANVOLIOSettingLookUp.StateIssuedIDAndDriverLicenseMandatoryForComplementaryKey.ToString());
                // The complementary setting is read the same way and independently, so one row can
                // exist while the other is still missing.
                if (lanvolioSettingForComp != null)
                {
                    chckStateIssuedIDAndDriverLicenseMandatoryForComp.Checked = (lanvolioSettingForComp.Value == "1" ? true : false);
                }
                else
                {
                    chckStateIssuedIDAndDriverLicenseMandatoryForComp.Checked = true;
                }
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        #region Controls Event

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                var lanvolioSettingBlo = new LANVOLIOSettingEntity();
                LANVOLIO.DAL.LANVOLIOSetting lanvolioSetting = lanvolioSettingBlo.GetLANVOLIOSettingValueByName(LANVOLIOSettingLookUp.StateIssuedIDAndDriverLicenseMandatoryForCashRentalKey.ToString());
                // With no row yet, Create supplies a new entity that is named and saved here;
                // otherwise the fetched row is updated in place. Both branches write the same Name
                // and Value.
                if (lanvolioSetting == null)
                {
                    lanvolioSetting = lanvolioSettingBlo.Create();
                    lanvolioSetting.Name = LANVOLIOSettingLookUp.StateIssuedIDAndDriverLicenseMandatoryForCashRentalKey.ToString();
                    // A checked box is stored as "1" and a cleared one as "0", the two values
                    // BindLANVOLIOSettings tells apart.
                    lanvolioSetting.Value = chckStateIssuedIDAndDriverLicenseMandatoryForCash.Checked ? "1" : "0";
                    lanvolioSettingBlo.Save(lanvolioSetting);
                }
                else
                {
                    lanvolioSetting.Name = LANVOLIOSettingLookUp.StateIssuedIDAndDriverLicenseMandatoryForCashRentalKey.ToString();
                    lanvolioSetting.Value = chckStateIssuedIDAndDriverLicenseMandatoryForCash.Checked ? "1" : "0";
                    lanvolioSettingBlo.Save(lanvolioSetting);
                }

                // The complementary setting takes the same create-or-update path after the first
                // save; if that first save throws, this one is never reached.
                LANVOLIO.DAL.LANVOLIOSetting lanvolioSettingForComp = lanvolioSettingBlo.GetLANVOLIOSettingValueByName(LANVOLIOSettingLookUp.StateIssuedIDAndDriverLicenseMandatoryForComplementaryKey.ToString());
                if (lanvolioSettingForComp == null)
                {
                    lanvolioSettingForComp = lanvolioSettingBlo.Create();
                    lanvolioSettingForComp.Name = LANVOLIOSettingLookUp.StateIssuedIDAndDriverLicenseMandatoryForComplementaryKey.ToString();
                    lanvolioSettingForComp.Value = chckStateIssuedIDAndDriverLicenseMandatoryForComp.Checked ? "1" : "0";
                    lanvolioSettingBlo.Save(lanvolioSettingForComp);
                }
                else
                {
                    lanvolioSettingForComp.Name = LANVOLIOSettingLookUp.StateIssuedIDAndDriverLicenseMandatoryForComplementaryKey.ToString();
                    lanvolioSettingForComp.Value = chckStateIssuedIDAndDriverLicenseMandatoryForComp.Checked ? "1" : "0";
                    lanvolioSettingBlo.Save(lanvolioSettingForComp);
                }

                // Reached only after both saves return; an exception from any lookup or save shows
                // the failure message instead.
                CommonHelper.ShowMessage(MessageType.Success, "Setting saved successfully.", this.divMsg, this.lblMsg);
            }
            catch (Exception ex)
            {
                CommonHelper.ShowMessage(MessageType.Fail, "Error occured while saving record.", this.divMsg, this.lblMsg);
            }
        }
        #endregion
    }
}
