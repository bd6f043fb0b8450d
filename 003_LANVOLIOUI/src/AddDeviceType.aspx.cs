/*
 * An ASP.NET Web Forms page for adding or editing a device type, open only to super admins and
 * site admins. Page_Load reads the "id" query value into deviceTypeID, and that value selects add
 * or edit mode; the duplicate-name validators and SaveData also use it. On first load the device
 * property checkbox list is bound before BindData, so the stored property IDs can be ticked.
 * Submit runs the validators, then SaveData copies controls and posted textareas into the entity,
 * saves it, records document versions for three texts and redirects to the list. A static web
 * method returns receipt template content to client script.
 */
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.UI.Helper;
using LANVOLIO.Utility;
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.Script.Services;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace LANVOLIO.UI
{
    public partial class AddDeviceType : System.Web.UI.Page
    {
        #region Local Variables

        /// <summary>
        /// Zero means add mode. It is read again from the query string on every request and is not
        /// kept in view state, so a postback stays in edit mode only while the URL still carries
        /// id.
        /// </summary>
        private int deviceTypeID;
        /// <summary>
        /// Set only by BindData, and only when the stored value is non-empty; otherwise it stays
        /// null. It is protected so the page markup can read it.
        /// </summary>
        protected string itemFullDescription { get; set; }
        protected string itemShortDescription { get; set; }

        #endregion Local Variables

        #region Events

        /// Page Load Event
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Authentication.HasLoggedUserAsSuperAdmin() && !Authentication.HasLoggedUserAsSiteAdmin())
            {
                // The single-argument Redirect ends the response, so nothing below runs for a user
                // without either admin role.
                Response.Redirect("NoAccess.aspx");
            }

            // A missing, zero or negative id leaves deviceTypeID at zero or below, which every
            // later check treats as add mode.
            if (!string.IsNullOrEmpty(CommonLogic.QueryString("id")))
            {
                deviceTypeID = Convert.ToInt32(CommonLogic.QueryString("id"));
            }

            #region Load All Informations

            if (!Page.IsPostBack)
            {
                // This must run before BindData, because BindData can only tick checkbox items
                // that already exist.
                BindDeviceProperties();

                Page.Title = "Device Type - " + CommonLogic.GetConfigValue("LANVOLIOTitle");

                //// If deviceId is greater than 0, Bind Data for Update
                if (deviceTypeID > 0)
                {
                    BindData();
                    lblHeader.Text = "Edit Device Type";
                    Page.Title = "Edit Device Type";
                }
                else
                {
                    // Add mode has no stored settings, so the client-side SetDefaultSetting script
                    // runs once the page has loaded.
                    System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), "SetDefaultSetting", "SetDefaultSetting();", true);

                    lblHeader.Text = "Add Device Type";
                    Page.Title = "Add Device Type";
                }
            }

            #endregion Load All Informations
        }

        /// Back button click event
        protected void btnBack_Click(object sender, EventArgs e)
        {
            // Passing false lets the current response finish instead of ending it at once.
            Response.Redirect("ListDeviceType.aspx", false);
        }

        /// Validate Device Type Name for Duplication
        /// sender object
        /// event arguments
        protected void cusCustom_ServerDeviceTypeNameValidate(object sender, ServerValidateEventArgs e)
        {
            DeviceTypeEntity deviceTypeEntity = new DeviceTypeEntity();
            // The current deviceTypeID, zero in add mode, is passed along with the entered name.
            if (deviceTypeEntity.IsDuplicateDeviceTypeName(e.Value, deviceTypeID))
            {
                e.IsValid = false;
            }
            else
            {
                e.IsValid = true;
            }
        }

        /// Validate Device Type Short Name for Duplication
        /// sender object
        /// event arguments
        protected void cusCustom_ServerDeviceTypeShortNameValidate(object sender, ServerValidateEventArgs e)
        {
            DeviceTypeEntity deviceTypeEntity = new DeviceTypeEntity();
            if (deviceTypeEntity.IsDuplicateDeviceTypeShortName(e.Value, deviceTypeID))
            {
                e.IsValid = false;
            }
            else
            {
                e.IsValid = true;
            }
        }

        /// Submit button click event
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // Page.IsValid includes both custom duplicate validators, so nothing is saved while
            // either name is already taken.
            if (Page.IsValid)
            {
                SaveData();
            }
        }

        #endregion Events

        #region Methods

        /// Bind All Data on Edit Mode
        private void BindData()
        {
            DeviceTypeEntity deviceTypeEntity = new DeviceTypeEntity();
            DeviceType deviceType = deviceTypeEntity.GetDeviceTypeByID(deviceTypeID);
            bool isNoNeedToAddEditSetting = false;
            // If no record matches the id, the form stays empty and no edit script is registered.
            if (deviceType != null)
            {
                txtDeviceTypeName.Text = deviceType.DeviceTypeName;
                txtDeviceTypeShortName.Text = deviceType.DeviceTypeShortName;
                txtChairPadPrice.Text = Convert.ToString(deviceType.ChairPadPrice);
                // A null stored value leaves the box unchecked.
                chkOccupantRequirement.Checked = deviceType.OperatorOccupantSame.HasValue ? Convert.ToBoolean(deviceType.OperatorOccupantSame) : false;
                if (!string.IsNullOrEmpty(deviceType.ItemImagePath))
                {
                    // An existing image disables the required-file validator, so an edit need not
                    // upload the image again.
                    rfvDeviceImage.Enabled = false;
                    imgDevice.ImageUrl = "~/" + deviceType.ItemImagePath;
                }

                if (!string.IsNullOrEmpty(deviceType.ItemShortDescription))
                {
                    itemShortDescription = deviceType.ItemShortDescription;
                }

                if (!string.IsNullOrEmpty(deviceType.ItemFullDescription))
                {
                    itemFullDescription = deviceType.ItemFullDescription;
                }

                if (!string.IsNullOrEmpty(deviceType.VideoText))
                {
                    txtItemTrainingVideoAttestation.Text = deviceType.VideoText;
                }

                if (!string.IsNullOrEmpty(deviceType.RentalAgreementText))
                {
                    txtItemRentalOperatingSafety.Text = deviceType.RentalAgreementText;
                }

                if (!string.IsNullOrEmpty(deviceType.TermsAndConditionText))
                {
                    txtItemTermsAndCondition.Text = deviceType.TermsAndConditionText;
                }

                if (!string.IsNullOrEmpty(deviceType.DevicePropertyIDs))
                {
                    // The stored value is the comma-joined list that SaveData writes, e.g. "1,3"
                    // ticks the items whose values are 1 and 3.
                    string[] assignDrugTest = deviceType.DevicePropertyIDs.Split(',');

                    foreach (string selectTestOption in assignDrugTest)
                    {
                        for (int j = 0; j < chkBoxListDeviceProperties.Items.Count; j++)
                        {
                            if (chkBoxListDeviceProperties.Items[j].Value == selectTestOption.ToString())
                            {
                                chkBoxListDeviceProperties.Items[j].Selected = true;
                            }

                            // This test sits inside the item loop, so it only fires when the list
                            // has at least one item. A stored "3" puts the disabled attribute on
                            // the chair pad price validator and picks SetRemoveEditSetting below
                            // instead of SetEditSetting.
                            if (selectTestOption.ToString() == (Convert.ToString(3)))
                            {
                                reqtxtChairPadPrice.Attributes.Add("disabled", "false");
                                isNoNeedToAddEditSetting = true;
                            }
                        }
                    }
                    //  if it is required enabled
                    if (!isNoNeedToAddEditSetting)
                    {
                        System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), "SetEditSetting", "SetEditSetting();", true);
                    }
                    else
                    {
                        System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), "SetRemoveEditSetting", "SetRemoveEditSetting();", true);
                    }
                }
                else if (string.IsNullOrEmpty(deviceType.DevicePropertyIDs))
                {
                    // A record with no stored properties always gets SetEditSetting.
                    System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), "SetEditSetting", "SetEditSetting();", true);
                }
            }
        }

        /// Bind All Device Property
        private void BindDeviceProperties()
        {
            DevicePropertyEntity devicePropertyEntity = new DevicePropertyEntity();
            List<DeviceProperty> devicePropertyRecords = devicePropertyEntity.GetAllDeviceProperty();
            // A null or empty result leaves the list with no items, so BindData has nothing to
            // tick.
            if (devicePropertyRecords != null && devicePropertyRecords.Count > 0)
            {
                chkBoxListDeviceProperties.DataSource = devicePropertyRecords;
                chkBoxListDeviceProperties.DataTextField = "DevicePropertyName";
                chkBoxListDeviceProperties.DataValueField = "ID";
                chkBoxListDeviceProperties.DataBind();
            }
        }

        /// Save all Records
        private void SaveData()
        {
            // Collects the values of the checked property items, joined by commas.
            var securityQuestionIds = string.Empty;
            DeviceTypeEntity deviceTypeEntity = new DeviceTypeEntity();
            // Add mode uses this fresh entity. Edit mode replaces it with the loaded record, so
            // fields this method does not set keep their stored values.
            DeviceType deviceType = deviceTypeEntity.Create();

            if (deviceTypeID > 0)
            {
                deviceType = deviceTypeEntity.GetDeviceTypeByID(deviceTypeID);
            }
            deviceType.OperatorOccupantSame = chkOccupantRequirement.Checked;
            deviceType.DeviceTypeName = txtDeviceTypeName.Text.Trim();
            // The short name is trimmed and upper-cased, e.g. " ab " becomes "AB".
            deviceType.DeviceTypeShortName = txtDeviceTypeShortName.Text.Trim().ToUpper();
            deviceType.Description = string.Empty;

            string itemImagepath = string.Empty;

            if (fuDeviceImage.HasFile && fuDeviceImage.PostedFile != null)
            {
                string imageExtension = Path.GetExtension(fuDeviceImage.PostedFile.FileName);
                // MimeMapping works from the extension, so the name "image.png" maps to
                // "image/png" and passes, while ".txt" maps to "text/plain" and is rejected. A
                // file with no extension is rejected before anything is written.
                if (string.IsNullOrEmpty(imageExtension)
                    || !MimeMapping.GetMimeMapping("image" + imageExtension).StartsWith("image/", StringComparison.OrdinalIgnoreCase))
                {
                    CommonHelper.ShowMessage(MessageType.Error, "Device image must be an image file!", divMsg, lblMsg);
                    return;
                }
                // The file name is the current time to the second in 14 digits plus the original
                // extension, under ItemImage/.
                itemImagepath = "ItemImage/" + DateTime.Now.ToString("yyyyMMddHHmmss") + imageExtension;
            }
            if (fuDeviceImage.HasFile && fuDeviceImage.PostedFile != null)
            {
                deviceType.ItemImagePath = itemImagepath;
                // The file is written to disk here, before the required-text checks below, so a
                // later early return leaves the file on disk without saving the record.
                fuDeviceImage.SaveAs(Server.MapPath(itemImagepath));
            }

            // Both descriptions come from form fields posted by name rather than from server
            // controls. The full description is required; an empty short description leaves the
            // loaded value unchanged in edit mode.
            string itemFulldescription = Convert.ToString(Request.Form["taItemFullDescription"]);
            if (string.IsNullOrEmpty(itemFulldescription))
            {
                CommonHelper.ShowMessage(MessageType.Error, "Item full description is required!", divMsg, lblMsg);
                return;
            }
            deviceType.ItemFullDescription = itemFulldescription;

            string itemShortdescription = Convert.ToString(Request.Form["taItemShortDescription"]);
            if (!string.IsNullOrEmpty(itemShortdescription))
            {
                deviceType.ItemShortDescription = itemShortdescription;
            }

            // Each of these three checks shows its message and returns before Save, so nothing
            // reaches the database.
            if (string.IsNullOrEmpty(txtItemTrainingVideoAttestation.Text))
            {
                CommonHelper.ShowMessage(MessageType.Error, "Training Video Text is required!", divMsg, lblMsg);
                return;
            }

            if (string.IsNullOrEmpty(txtItemRentalOperatingSafety.Text))
            {
                CommonHelper.ShowMessage(MessageType.Error, "Rental & Operating Safety Instructions is required!", divMsg, lblMsg);
                return;
            }

            if (string.IsNullOrEmpty(txtItemTermsAndCondition.Text))
            {
                CommonHelper.ShowMessage(MessageType.Error, "Terms & Conditions is required!", divMsg, lblMsg);
                return;
            }

            deviceType.VideoText = txtItemTrainingVideoAttestation.Text;
            deviceType.RentalAgreementText = txtItemRentalOperatingSafety.Text;
            deviceType.TermsAndConditionText = txtItemTermsAndCondition.Text;

            // Values are joined in list order, e.g. with items 1, 2 and 3 and only 1 and 3 checked
            // the result is "1,3". With nothing checked it stays an empty string, which BindData
            // later treats as no properties.
            for (int i = 0; i < chkBoxListDeviceProperties.Items.Count; i++)
            {
                if (chkBoxListDeviceProperties.Items[i].Selected)
                {
                    if (securityQuestionIds == string.Empty)
                    {
                        securityQuestionIds = chkBoxListDeviceProperties.Items[i].Value;
                    }
                    else
                    {
                        securityQuestionIds = securityQuestionIds + "," + chkBoxListDeviceProperties.Items[i].Value;
                    }
                }
            }
            deviceType.DevicePropertyIDs = securityQuestionIds;

            // Only an exactly empty box becomes 0. Any other text is trimmed and parsed as a
            // decimal.
            if (txtChairPadPrice.Text == "")
            {
                deviceType.ChairPadPrice = Convert.ToDecimal(0);
            }
            else
            {
                deviceType.ChairPadPrice = Convert.ToDecimal(txtChairPadPrice.Text.Trim());
            }
            deviceTypeEntity.Save(deviceType);
            deviceTypeID = Convert.ToInt32(deviceType.ID);

            #region Save, Edit Document Versioning

            DocumentVersioningEntity documentEntity = new DocumentVersioningEntity();

            // Each of the three texts is sent with its own numeric code, the logged-in user's ID,
            // false and the saved device type's ID. The earlier required checks mean all three
            // calls run.
            if (txtItemTermsAndCondition.Text != string.Empty)
            {
                documentEntity.AddUpdateVersioningData(16L,
                txtItemTermsAndCondition.Text, Authentication.GetLoggedUserID(), false, deviceType.ID);
            }
            if (txtItemTrainingVideoAttestation.Text != string.Empty)
            {
                documentEntity.AddUpdateVersioningData(19L,
                    txtItemTrainingVideoAttestation.Text, Authentication.GetLoggedUserID(), false, deviceType.ID);
            }
            if (txtItemRentalOperatingSafety.Text != string.Empty)
            {
                documentEntity.AddUpdateVersioningData(20L,
                    txtItemRentalOperatingSafety.Text, Authentication.GetLoggedUserID(), false, deviceType.ID);
            }

            #endregion Save, Edit Document Versioning
            // The status=s query value is added only after a save reaches this point; false lets
            // the response finish normally.
            Response.Redirect("ListDeviceType.aspx?status=s", false);
        }

        /// <summary>
        /// Exposed to page script as a JSON POST. It parses templateCodeID as an int, looks up that
        /// receipt template and returns only its TemplateContent.
        /// </summary>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = false)]
        public static string ImportDefaultTemplate(string templateCodeID)
        {
            ReceiptTemplateEntity oReceiptTemplateEntity = new ReceiptTemplateEntity();
            return oReceiptTemplateEntity.GetReceiptTemplateByID(Convert.ToInt32(templateCodeID)).TemplateContent;
        }

        #endregion Methods
    }
}
