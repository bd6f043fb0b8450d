/*
 * Lets a super-admin add or edit a destination through an ASP.NET Web Forms page. Page_Load reads
 * the optional "id" query value into locationID, which every later handler uses. On the first
 * request it fills the state, type and category drop-downs and, when locationID is positive,
 * copies the stored record into the controls. On submit, the page validators (including the
 * duplicate-name check keyed by locationID) must pass before SaveData copies the controls onto
 * either the loaded record or a new one, saves it and redirects to the list. Phone and fax numbers
 * are stored as "(area)prefix-line" and split back into three boxes by SetNumber.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using LANVOLIO.Utility;
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.UI.Helper;

namespace LANVOLIO.UI
{
    public partial class AddLocation : System.Web.UI.Page
    {
        #region Variable
        /// <summary>
        /// Zero means a new destination. Page fields do not survive between requests, so Page_Load
        /// sets this again on every request, postbacks included; that keeps the validator and
        /// SaveData working on the same ID as the first load.
        /// </summary>
        int locationID = 0;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Response.Redirect with one argument ends the response, so nothing below runs for
            // users who are not super-admins.
            if (!Helper.Authentication.HasLoggedUserAsSuperAdmin())
            {
                Response.Redirect("NoAccess.aspx");
            }
            // The message panel is hidden again on every request.
            divMsg.Visible = false;
            if (!string.IsNullOrEmpty(CommonLogic.QueryString("id")))
            {
                // Convert.ToInt32 throws FormatException for a non-numeric id such as "abc".
                locationID = Convert.ToInt32(CommonLogic.QueryString("id"));
            }

            // Binding happens only on the first request, so selections and text posted back are
            // not overwritten by fresh data. The lists are filled before BindData because setting
            // SelectedValue needs the items to be present already.
            if (!Page.IsPostBack)
            {
                BindState();
                BindLocationType();
                BindLocationCategory();
                if (locationID > 0)
                {
                    BindData();
                    lblHeader.Text = "Edit Destination";
                    this.Page.Title = "Edit Destination";
                }
                else
                {
                    lblHeader.Text = "Add Destination";
                    this.Page.Title = "Add Destination";
                }
                ddlLocationType.Attributes.Add("onchange", "LocationChange()");
            }
        }

        #endregion

        #region btnBack click

        protected void btnBack_Click(object sender, EventArgs e)
        {
            // Passing false lets the current request finish instead of ending the response at
            // once.
            Response.Redirect("ListLocation.aspx", false);
        }

        #endregion

        #region custom Validation

        /// <summary>
        /// Passes the entered name and the current locationID (0 when adding) to the duplicate
        /// check; a duplicate fails this validator, which makes Page.IsValid false in
        /// btnSubmit_Click.
        /// </summary>
        protected void cusCustom_ServerLocationnameValidate(object sender, ServerValidateEventArgs e)
        {
            LocationEntity locEntity = new LocationEntity();
            bool isDupicate = locEntity.IsDuplicateLocation(e.Value, locationID);
            if (isDupicate == true)
            {
                e.IsValid = false;
            }
            else
            {
                e.IsValid = true;
            }
        }

        #endregion

        #region btnSubmit click

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // IsValid covers every validator on the page, including the duplicate-name check, so
            // SaveData runs only when all of them passed.
            if (Page.IsValid)
            {
                SaveData();
            }
        }

        #endregion

        #region Method

        /// <summary>
        /// Fill State
        /// </summary>
        private void BindState()
        {
            List<State> state = new BAL.StateEntity().GetAllState();
            if (state != null && state.Count > 0)
            {
                ddlState.DataSource = state;
                ddlState.DataTextField = "StateName";
                ddlState.DataValueField = "ID";
                ddlState.DataBind();
            }
            // The placeholder goes in at index 0 even when no states come back, so the list always
            // has at least this item; SaveData treats its value "0" as no state.
            ddlState.Items.Insert(0, new ListItem("Select State", "0"));
        }

        /// <summary>
        /// Bind Location Type
        /// </summary>
        private void BindLocationType()
        {
            List<LocationType> locationType = new BAL.LocationTypeEntity().GetAllLocationType();
            if (locationType != null && locationType.Count > 0)
            {
                ddlLocationType.DataSource = locationType;
                ddlLocationType.DataTextField = "LocationTypeName";
                ddlLocationType.DataValueField = "ID";
                ddlLocationType.DataBind();
            }
            // Its value "0" is converted to a LocationTypeID of 0 by SaveData if it is left
            // selected.
            ddlLocationType.Items.Insert(0, new ListItem("Select Destination Type", "0"));
        }

        /// <summary>
        /// Bind data for editing
        /// </summary>
        private void BindData()
        {
            BAL.LocationEntity locEntity = new BAL.LocationEntity();
            // When no record is found, the form stays empty.
            DAL.Location location = locEntity.GetByLocationID(locationID);
            if (location != null)
            {
                txtAssociatedCompany.Text = location.AssociatedCompany;
                txtLocationName.Text = location.LocationName;
                txtAddress1.Text = location.Address1;
                txtAddress2.Text = location.Address2;
                txtCity.Text = location.City;
                ddlState.SelectedValue = location.StateID.ToString();
                // Three cases. If the stored country matches CommonHelper.country (ignoring case),
                // that country is selected. If both the country and the state are null, null is
                // passed to SelectedValue. In any other case the country is shown as "Other" with
                // free-text boxes: for example, OtherCountry "Canada" with OtherState "ON" lands
                // here, provided CommonHelper.country is not "Canada".
                if (location.OtherCountry != null && location.OtherCountry.ToLower() == CommonHelper.country.ToLower())
                {
                    ddlOtherCountry.SelectedValue = location.OtherCountry;
                }
                else if (location.OtherState == null && location.OtherCountry == null)
                {
                    ddlOtherCountry.SelectedValue = location.OtherCountry;
                }
                else
                {
                    // These inline styles show the free-text country and state boxes and hide the
                    // state drop-down on the server side, so the page opens matching the "Other"
                    // selection.
                    divOtherCountryText.Attributes.Add("style", "display:block");
                    divOtherStateText.Attributes.Add("style", "display:block");
                    divOtherStateDropDown.Attributes.Add("style", "display:none");
                    ddlOtherCountry.SelectedValue = "Other";
                    txtOtherState.Text = location.OtherState;
                    txtOtherCountry.Text = location.OtherCountry;
                }
                txtZip.Text = location.Zip;
                // The boxes are filled only when the stored number splits into exactly three
                // parts.
                string[] array = SetNumber(location.Phone);
                if (array != null && array.Count() == 3)
                {
                    txtAreaCode.Text = array[0];
                    txtPhone1.Text = array[1];
                    txtPhone2.Text = array[2];
                }
                txtTaxRate.Text = location.TaxRate.ToString();
                txtDeliveryFee.Text = Convert.ToString(location.DeliveryFee);
                ddlLocationType.SelectedValue = location.LocationTypeID.ToString();
                string[] arrayCell = SetNumber(location.ContactCellPhone);
                if (arrayCell != null && arrayCell.Count() == 3)
                {
                    txtContactPersonCellAreaCode.Text = arrayCell[0];
                    txtContactPersonCellPhone1.Text = arrayCell[1];
                    txtContactPersonCellPhone2.Text = arrayCell[2];
                }

                string[] officeFaxArray = SetNumber(location.OfficeFax);
                if (officeFaxArray != null && officeFaxArray.Count() == 3)
                {
                    txtOfficeFaxAreaCode.Text = officeFaxArray[0];
                    txtOfficeFaxPhone1.Text = officeFaxArray[1];
                    txtOfficeFaxPhone2.Text = officeFaxArray[2];
                }


                txtEmailAddress.Text = location.Email;
                txtContactName.Text = location.ContactName;
                txtContactPersonEmail.Text = location.ContactEmail;
                txtDescription.Text = location.Description;


                // Only location type 1 has the extra fields below, matching the check on "1" in
                // SaveData.
                if (location.LocationTypeID == 1)
                {
                    if (!string.IsNullOrEmpty(location.ProvidedBy))
                    {
                        chkProvidedBy.Checked = true;
                        txtProvidedBy.Text = location.ProvidedBy;
                    }
                    if (!string.IsNullOrEmpty(location.AndItsAffiliates))
                    {
                        chkAndTtsAffiliates.Checked = true;
                        txtAndTtsAffiliates.Text = location.AndItsAffiliates;
                    }
                    if (!string.IsNullOrEmpty(location.CompanyName))
                    {
                        chkCompanyName.Checked = true;
                        txtCompanyName.Text = location.CompanyName;
                    }
                    if (!string.IsNullOrEmpty(location.Complaints))
                    {
                        chkComplaints.Checked = true;
                        txtComplaints.Text = location.Complaints;
                    }
                    if (!string.IsNullOrEmpty(location.EquipmentThrough))
                    {
                        chkEquipmentThrough.Checked = true;
                        txtEquipmentThrough.Text = location.EquipmentThrough;
                    }

                    if (location.LocationCategoryID != null)
                    {
                        ddlLocationCategory.SelectedValue = Convert.ToString(location.LocationCategoryID);
                    }

                    if (location.IsTwentyFourBySevenAvailability == true)
                    {
                        chkTwentyFourBySevenAvailable.Checked = true;
                    }
                    // Convert.ToBoolean turns a null value into false, which leaves the box
                    // unchecked.
                    chckDisplayOnReservationPortals.Checked = Convert.ToBoolean(location.IsDisplayOnReservationPortal);
                }

            }
        }

        /// <summary>
        /// Set number Like Area Code , Telephone, etc
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        private string[] SetNumber(string number)
        {
            // Trace: "(555)123-4567" becomes "555-123-4567", which splits into
            // {"555","123","4567"}. A value in another shape, such as "5551234567", gives one
            // part, so the callers skip it. Null or empty input returns null.
            if (!string.IsNullOrEmpty(number))
            {
                string replaceNumber = number.Replace("(", "").Replace(")", "-");
                string[] arrayNumber = new string[3];
                return arrayNumber = replaceNumber.Split('-').ToArray();
            }
            return null;
        }


        /// <summary>
        /// Save data
        /// </summary>
        private void SaveData()
        {
            // Editing reloads the stored record and stamps UpdatedBy. Adding gets a new record
            // from Create and stamps CreatedBy. The same field assignments then apply to both.
            LocationEntity locEntity = new LocationEntity();
            DAL.Location location;

            //For editing
            if (locationID > 0)
            {
                location = locEntity.GetByLocationID(locationID);
                location.UpdatedBy = Helper.Authentication.GetLoggedUserID();
            }
            else //for adding new
            {
                location = locEntity.Create();
                location.CreatedBy = Helper.Authentication.GetLoggedUserID();
            }
            location.AssociatedCompany = txtAssociatedCompany.Text.Trim();
            location.LocationName = txtLocationName.Text.Trim();
            location.Address1 = txtAddress1.Text.Trim();
            location.Address2 = txtAddress2.Text.Trim();
            location.City = txtCity.Text.Trim();
            // Both branches of the country check below assign StateID again.
            location.StateID = Convert.ToInt32(ddlState.SelectedValue);

            // If other country is selected
            if (ddlOtherCountry.SelectedValue.ToLower() == CommonHelper.country.ToLower())
            {
                // For the country matched by CommonHelper.country, OtherState is cleared and the
                // "0" placeholder state becomes a null StateID. This gives the same three-way
                // split that BindData reads back.
                location.OtherCountry = ddlOtherCountry.SelectedValue;
                location.OtherState = null;
                if (ddlState.SelectedValue == "0")
                {
                    location.StateID = null;
                }
                else
                {
                    location.StateID = Convert.ToInt32(ddlState.SelectedValue);
                }
            }
            else
            {
                // For any other country, the free-text country and state are stored and StateID is
                // null.
                location.OtherCountry = txtOtherCountry.Text.Trim();
                location.OtherState = txtOtherState.Text.Trim();
                location.StateID = null;

            }
            location.Zip = txtZip.Text.Trim();
            // The number is written only when all three boxes have text, for example "555", "123"
            // and "4567" gives "(555)123-4567", the shape SetNumber splits. Otherwise an edited
            // record keeps its old number.
            if (txtAreaCode.Text.Length > 0 && txtPhone1.Text.Length > 0 && txtPhone2.Text.Length > 0)
            {
                location.Phone = "(" + txtAreaCode.Text.Trim() + ")" + txtPhone1.Text.Trim() + "-" + txtPhone2.Text.Trim();
            }

            //office fax
            if (txtOfficeFaxAreaCode.Text.Length > 0 && txtOfficeFaxPhone1.Text.Length > 0 && txtOfficeFaxPhone2.Text.Length > 0)
            {
                location.OfficeFax = "(" + txtOfficeFaxAreaCode.Text.Trim() + ")" + txtOfficeFaxPhone1.Text.Trim() + "-" + txtOfficeFaxPhone2.Text.Trim();
            }
            // Convert.ToDecimal throws FormatException for empty or non-numeric text, so the tax
            // rate and delivery fee must hold numbers by the time SaveData runs.
            location.TaxRate = Convert.ToDecimal(txtTaxRate.Text.Trim());
            location.LocationTypeID = Convert.ToInt32(ddlLocationType.SelectedValue);
            location.DeliveryFee = Convert.ToDecimal(txtDeliveryFee.Text.Trim());
            // Index 0 is the placeholder. When it is selected, LocationCategoryID is left as it
            // was: the old value when editing, unset when adding.
            if (ddlLocationCategory.SelectedIndex > 0)
            {
                location.LocationCategoryID = Convert.ToInt32(ddlLocationCategory.SelectedValue);
            }
            // These five fields are cleared first, so a type other than 1, or an unchecked box,
            // stores null.
            location.ProvidedBy = null;
            location.AndItsAffiliates = null;
            location.Complaints = null;
            location.CompanyName = null;
            location.EquipmentThrough = null;
            if (ddlLocationType.SelectedValue == "1")
            {
                if (chkProvidedBy.Checked)
                {
                    location.ProvidedBy = txtProvidedBy.Text.Trim();
                }
                if (chkAndTtsAffiliates.Checked)
                {
                    location.AndItsAffiliates = txtAndTtsAffiliates.Text.Trim();
                }
                if (chkComplaints.Checked)
                {
                    location.Complaints = txtComplaints.Text.Trim();
                }
                if (chkCompanyName.Checked)
                {
                    location.CompanyName = txtCompanyName.Text.Trim();
                }
                if (chkEquipmentThrough.Checked)
                {
                    location.EquipmentThrough = txtEquipmentThrough.Text.Trim();
                }
                // The 24/7 and portal flags are set only for type 1; other types keep whatever
                // values they already had.
                if (chkTwentyFourBySevenAvailable.Checked)
                {
                    location.IsTwentyFourBySevenAvailability = true;
                }
                else
                {
                    location.IsTwentyFourBySevenAvailability = false;
                }
                // saving flag id portal should be show on reservation portal
                location.IsDisplayOnReservationPortal = chckDisplayOnReservationPortals.Checked;
            }
            location.Email = txtEmailAddress.Text.Trim();
            location.ContactName = txtContactName.Text.Trim();
            if (txtContactPersonCellAreaCode.Text.Length > 0 && txtContactPersonCellPhone1.Text.Length > 0 && txtContactPersonCellPhone2.Text.Length > 0)
            {
                // Same "(area)prefix-line" shape as the office phone, written only when all three
                // cell boxes have text.
                location.ContactCellPhone = "(" + txtContactPersonCellAreaCode.Text.Trim() + ")" + txtContactPersonCellPhone1.Text.Trim() + "-" + txtContactPersonCellPhone2.Text.Trim();
            }
            location.ContactEmail = txtContactPersonEmail.Text.Trim();
            location.Description = txtDescription.Text.Trim();

            // save data here
            locEntity.Save(location);
            // The "status=s" value is passed to the list page, and false lets the request finish
            // instead of ending the response at once.
            Response.Redirect("ListLocation.aspx?status=s", false);
        }

        /// <summary>
        /// Fill Location Category
        /// </summary>
        private void BindLocationCategory()
        {
            List<LocationCategory> locationCategory = new BAL.LocationCategoryEntity().GetAllLocationCategory();
            if (locationCategory != null && locationCategory.Count > 0)
            {
                ddlLocationCategory.DataSource = locationCategory;
                ddlLocationCategory.DataTextField = "CategoryName";
                ddlLocationCategory.DataValueField = "ID";
                ddlLocationCategory.DataBind();
            }
            // SaveData tests SelectedIndex rather than this "0" value to tell the placeholder
            // apart.
            ddlLocationCategory.Items.Insert(0, new ListItem("Select Destination Category", "0"));
        }

        #endregion

    }
}
