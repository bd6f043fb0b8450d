/*
 * Edits the pickup instruction text for one combination of destination location, device type and
 * customer pickup location, all read from the query string. On first load with a location it shows
 * the device, pickup location and destination names and puts any saved text in
 * itemPickupInstruction for the markup to use. Saving finds an existing instruction for the same
 * three IDs, updates it or creates one, and takes the text from the posted form field
 * "taItemPickupInstruction" rather than from a server control. After saving it redirects back to
 * the device configuration page with status=s.
 */
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.Utility;
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using LANVOLIO.UI.Helper;
using DataTransferObj = LANVOLIO.DAL.PickupInstruction;


namespace LANVOLIO.UI
{
    public partial class AddPickupInstruction : System.Web.UI.Page
    {

        /// <summary>
        /// Re-read from the query string on every request, because the back and save redirects
        /// depend on these IDs and page fields are not kept across postbacks.
        /// </summary>
        int locationID = 0;
        int deviceTypeID = 0;
        int pickupLocationID = 0;

        /// <summary>
        /// Protected so the page markup can read it. It is set only in BindData or the device type
        /// handler, so it is empty on any other request.
        /// </summary>
        protected string itemPickupInstruction
        {
            get;
            set;
        }

        protected string htmlTemplateValue
        {
            get;
            set;
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            divMsg.Visible = false;

            // Site users, drivers and site admins are sent to NoAccess.aspx. This
            // Response.Redirect overload ends the response, so nothing after it runs for them.
            if (Authentication.HasLoggedUserAsSiteUser() || Authentication.HasLoggedUserAsDriver() || Authentication.HasLoggedUserAsSiteAdmin()) { Response.Redirect("NoAccess.aspx"); }

            // Only the presence of "id" is checked; the location and pickup location values are
            // converted as they are given.
            if (!string.IsNullOrEmpty(CommonLogic.QueryString("id")))
            {
                locationID = Convert.ToInt32(CommonLogic.QueryString("DestinationID"));
                deviceTypeID = Convert.ToInt32(CommonLogic.QueryString("id"));
                pickupLocationID = Convert.ToInt32(CommonLogic.QueryString("CustomerPickupLocationID"));
            }

            if (!this.Page.IsPostBack)
            {
                // Names and saved text are loaded only on first load and only for a positive
                // location ID; otherwise the labels keep their markup values.
                if (locationID > 0)
                {
                    BindData();
                    this.Page.Title = "Pickup Location Instruction";
                }
            }
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            // Passes both IDs back so the configuration page reopens for the same location and
            // pickup location.
            Response.Redirect("CustomerPickupInstructionDeviceConfiguration.aspx?DestinationLocationID=" + locationID.ToString() + "&CustomerPickupLocationID=" + pickupLocationID.ToString(), false);
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            if (this.Page.IsValid)
            {
                SaveData();
            }
        }

        public void SetHeaderMessage()
        {
            PickupInstructionEntity pickupInstructionBO = new PickupInstructionEntity();
            DataTransferObj pickupInstructionDAO = new DataTransferObj();
            if ((pickupInstructionBO.GetByPickupInstructionID(locationID)) != null)
            {
                lblHeader.Text = string.Format("Edit Pickup Location Instruction", "");
            }
        }

        private void SaveData()
        {
            PickupInstructionEntity pickupInstructionBO = new PickupInstructionEntity();
            // The lookup by all three IDs decides between update and insert, so saving again for
            // the same combination updates one record. An existing record gets UpdatedBy, and a
            // new one gets CreatedBy and IsDeleted false.
            DataTransferObj pickupInstructionDAO = pickupInstructionBO.GetPickupInstructionByLocationandDeviceTypeIdPickupLocationID(locationID, deviceTypeID, pickupLocationID);

            if (pickupInstructionDAO != null)
            {
                //Auditing
                pickupInstructionDAO.UpdatedBy = Authentication.GetLoggedUserID();
            }
            else
            {
                pickupInstructionDAO = pickupInstructionBO.Create();
                pickupInstructionDAO.IsDeleted = false;

                //Auditing
                pickupInstructionDAO.CreatedBy = Authentication.GetLoggedUserID();

            }

            pickupInstructionDAO.LocationID = locationID;
            pickupInstructionDAO.DeviceTypeID = deviceTypeID;
            pickupInstructionDAO.PickuplocationID = pickupLocationID;
            // The text is read from the raw posted field by name. If it is missing or empty, an
            // error is shown and nothing is saved.
            string contents = Convert.ToString(Request.Form["taItemPickupInstruction"]);

            if (string.IsNullOrEmpty(contents))
            {
                CommonHelper.ShowMessage(MessageType.Error, "Device pickup instruction is required!", divMsg, lblMsg);
                return;
            }

            pickupInstructionDAO.PickupInstructionContent = contents;
            pickupInstructionBO.Save(pickupInstructionDAO);
            // The status=s flag tells the configuration page the save succeeded.
            Response.Redirect("CustomerPickupInstructionDeviceConfiguration.aspx?DestinationLocationID=" + locationID.ToString() + "&CustomerPickupLocationID=" + pickupLocationID.ToString() + "&status=s", false);
        }

        private void BindData()
        {
            // When a saved instruction exists, all names come from it. Otherwise each name is
            // fetched separately by its ID from the device type, pickup location and location
            // lookups.
            var instruction = new PickupInstructionEntity().GetPickupInstructionData(locationID, pickupLocationID, deviceTypeID);

            if (instruction != null)
            {
                lbldeviceName.Text = instruction.DeviceTypeName;
                lblPickupLocation.Text = instruction.CustomerPickupLocationName;
                this.lblHeader.Text = string.Format("Pickup Location Instruction For \"{0}\"", instruction.LocationName);
                if (!string.IsNullOrEmpty(instruction.PickupInstructionContent))
                {
                    itemPickupInstruction = instruction.PickupInstructionContent;
                }
            }
            else
            {
                LocationEntity locationBO = new LocationEntity();
                DeviceTypeEntity devicetypeBO = new DeviceTypeEntity();
                CustomerPickupLocationEntity custpickuploc = new CustomerPickupLocationEntity();
                lbldeviceName.Text = devicetypeBO.GetDeviceTypeByID(deviceTypeID).DeviceTypeName;
                lblPickupLocation.Text = custpickuploc.GetCustomerPickupLocationByID(pickupLocationID).CustomerPickupLocationName;
                this.lblHeader.Text = string.Format("Pickup Location Instruction For \"{0}\"", locationBO.GetByLocationID(locationID).LocationName);
            }
        }

        protected void ddlDeviceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            PickupInstructionEntity pickupInstructionBO = new PickupInstructionEntity();
            DataTransferObj pickupInstructionDAO = pickupInstructionBO.GetPickupInstructionByLocationandDeviceTypeId(locationID, deviceTypeID);
            // Registers the client call loadItemPickupInstruction, then loads saved text matched
            // by location and device type only, without the pickup location.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "closewindow", "loadItemPickupInstruction();", true);

            if (pickupInstructionDAO != null && !string.IsNullOrEmpty(pickupInstructionDAO.PickupInstructionContent))
            {
                itemPickupInstruction = pickupInstructionDAO.PickupInstructionContent;
            }
        }
    }
}
