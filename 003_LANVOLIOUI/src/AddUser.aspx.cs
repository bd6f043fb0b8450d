/*
 * Adds or edits one user account, chosen by the "id" query value, where a missing or zero ID means
 * a new user. On first load the access-level and parent-office lists are bound before BindData,
 * because BindData selects the stored user's values in those lists. The rental sites assigned to a
 * user are held in ViewState between postbacks. "OldAssigedLocationList" is the saved set and
 * "CurrentAssigedLocationList" is the working copy that the add and delete handlers change.
 * SetRentalSiteAssignment switches the form between one parent office and several, based on the
 * chosen access level. SaveData sends the fields and the working rental-site IDs to UsersEntity
 * and then updates or removes the multi-office mapping.
 */
#region Namespace  
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using LANVOLIO.Utility;
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using log4net.Config;
using log4net;
using LANVOLIO.UI.Helper;

#endregion


namespace LANVOLIO.UI
{
    /// <summary>
    /// Page choose to Add/Edit Users.
    /// </summary>
    public partial class AddUser : System.Web.UI.Page
    {
        /// <summary>
        /// Instance fields are not kept across postbacks, so this is parsed from the query string
        /// on every request; 0 means add mode and every method that reads it depends on Page_Load
        /// having run first.
        /// </summary>
        int userID;

        /// <summary>
        /// Runs on every request, but the list binding and data loading only happen on the first
        /// GET; on postbacks the controls keep their values through ViewState.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Hidden by default so a message shown by an earlier postback does not stay on
                // screen; handlers that call ShowMessage make it visible again.
                divMsg.Visible = false;

                // Site users and drivers may not use this page; Response.Redirect with one
                // argument ends the response, so nothing below runs for them.
                if (Authentication.HasLoggedUserAsSiteUser() || Authentication.HasLoggedUserAsDriver())
                {
                    Response.Redirect("NoAccess.aspx");
                }

                if (!string.IsNullOrEmpty(CommonLogic.QueryString("id")))
                {
                    // Convert.ToInt32 throws a FormatException for a non-numeric id, and the catch
                    // below rethrows it unchanged.
                    userID = Convert.ToInt32(CommonLogic.QueryString("id"));
                }

                if (!this.Page.IsPostBack)
                {
                    // The multi-select office list and the rental-site picker start hidden or
                    // disabled; SetRentalSiteAssignment and BindRepeaterAndDropDownLocation switch
                    // them on once an access level and office are chosen.
                    ddlUserMultiParentOffice.Visible = false;
                    ddlRentalSiteAssignment.Enabled = false;
                    btnSubmitAssignment.Enabled = false;

                    BindUserAccessLevel();
                    BindUserParentOffice();

                    // Only an existing user can have its password reset, so the reset span is
                    // shown in edit mode only.
                    if (userID > 0)
                    {
                        BindData();
                        spanResetPassword.Visible = true;
                        lblHeader.Text = "Edit User";

                        this.Page.Title = "Edit User";
                    }
                    else
                    {
                        lblHeader.Text = "Add User";
                        this.Page.Title = "Add User";
                    }


                    string returnURL = string.Empty;
                    if (!string.IsNullOrEmpty(Convert.ToString(Request.QueryString["returnURL"])))
                    {
                        // The back target is decoded from the query string and replaced with an
                        // empty string unless CommonHelper.IsLocalUrl accepts it.
                        returnURL = HttpUtility.UrlDecode(Convert.ToString(Request.QueryString["returnURL"]));
                        if (!CommonHelper.IsLocalUrl(returnURL))
                        {
                            returnURL = string.Empty;
                        }
                    }
                    // JavaScriptStringEncode escapes quotes and backslashes so the URL stays
                    // inside the single-quoted script argument; "return false" stops the button
                    // from posting back.
                    btnBack.OnClientClick = " RedirectURL('" + HttpUtility.JavaScriptStringEncode(returnURL) + "'); return false;";

                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Generates a new random password, stores only its AES-encrypted form (keyed by the
        /// "sharedSecret" config value), and passes the mapped path of the reset e-mail template to
        /// ResetPassword.
        /// </summary>
        protected void btnResetPassword_Click(object sender, EventArgs e)
        {
            UsersEntity usEntity = new UsersEntity();
            User user = usEntity.GetUserByID(userID);

            if (user != null)
            {
                user.Password = Cryptography.EncryptStringAES(GetNewPassword(), CommonLogic.GetConfigValue("sharedSecret"));

                usEntity.ResetPassword(user, Server.MapPath(CommonLogic.GetConfigValue("ResetPasswordTemplate")).ToString());

                CommonHelper.ShowMessage(MessageType.Success, "An email message with user login details has been sent to the current user email address..", divMsg, lblMsg);
            }
            else
            {
                CommonHelper.ShowMessage(MessageType.Failure, "User not found in system.", divMsg, lblMsg);
            }
        }

        /// <summary>
        /// Both the access-level and the parent-office lists feed SetRentalSiteAssignment, so
        /// changing either rebuilds the rental-site section.
        /// </summary>
        protected void ddlUserAccessLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetRentalSiteAssignment();
        }

        protected void ddlUserParentOffice_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetRentalSiteAssignment();
        }

        /// <summary>
        /// A non-numeric selection, such as an empty list, is ignored by TryParse, so nothing is
        /// added.
        /// </summary>
        protected void btnSubmitAssignment_Click(object sender, EventArgs e)
        {
            int locationID;
            if (int.TryParse(ddlRentalSiteAssignment.SelectedValue, out locationID))
            {
                // Falls back to a new list when no assignments exist yet; the result is written
                // back to ViewState below so the addition survives the postback.
                List<LANVOLIO.DAL.Location> currAssingedLocActionList = ViewState["CurrentAssigedLocationList"] as List<LANVOLIO.DAL.Location> ?? new List<LANVOLIO.DAL.Location>();
                currAssingedLocActionList.Add(new Location { ID = locationID, LocationName = ddlRentalSiteAssignment.SelectedItem.Text });

                ViewState["CurrentAssigedLocationList"] = currAssingedLocActionList;
                // Rebinding takes the newly added site out of the dropdown, because that list
                // excludes IDs already in the working list.
                BindRepeaterAndDropDownLocation();
            }
        }

        /// <summary>
        /// Shows the delete column header and cells only to super admins, so only they see the
        /// Delete command handled below.
        /// </summary>
        protected void rptRentalSiteAssignment_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Header)
            {
                if (Authentication.HasLoggedUserAsSuperAdmin())
                {
                    e.Item.FindControl("tdDeleteHeader").Visible = true;
                }
            }
            else if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                if (Authentication.HasLoggedUserAsSuperAdmin())
                {
                    e.Item.FindControl("tdDeleteItem").Visible = true;
                }
            }
        }

        /// <summary>
        /// Removes a site from the working list by the ID carried in the command argument; IDs not
        /// in the list are ignored.
        /// </summary>
        protected void rptRentalSiteAssignment_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            if (e.CommandName == "Delete")
            {
                int removeLocationId = Convert.ToInt32(e.CommandArgument);

                List<LANVOLIO.DAL.Location> currAssingedLocActionList = ViewState["CurrentAssigedLocationList"] as List<LANVOLIO.DAL.Location> ?? new List<LANVOLIO.DAL.Location>();

                Location curLocationToRemove = currAssingedLocActionList.Where(x => x.ID == removeLocationId).FirstOrDefault();
                if (curLocationToRemove != null)
                {
                    // The list is the object held in ViewState and is changed in place, so the
                    // removal persists without writing it back; the rebind returns the site to the
                    // dropdown.
                    if (currAssingedLocActionList.Remove(curLocationToRemove))
                    {
                        BindRepeaterAndDropDownLocation();
                    }
                }
            }
        }

        /// <summary>
        /// Marks the e-mail invalid when UsersEntity reports a duplicate; it passes the edited
        /// user's ID, which is 0 when adding.
        /// </summary>
        protected void cusCustom_ServerEmailAddressValidate(object sender, ServerValidateEventArgs e)
        {
            UsersEntity usEntity = new UsersEntity();
            if (usEntity.IsDuplicateEmailAddress(e.Value, userID))
            {
                e.IsValid = false;
            }
            else
            {
                e.IsValid = true;
            }
        }

        /// <summary>
        /// Saves only when every validator passes, including the server-side duplicate e-mail check
        /// above.
        /// </summary>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            if (this.Page.IsValid)
            {
                SaveData();
            }
        }
        #region Helper Methods

        /// <summary>
        /// Fills the access-level dropdown and always adds a "0" placeholder at the top, even when
        /// the lookup returns nothing.
        /// </summary>
        private void BindUserAccessLevel()
        {
            List<UserAccessLevel> lstUserAccessLevel = new UserAccessLevelEntity().GetAllUserAccessLevel();
            
            if (lstUserAccessLevel != null && lstUserAccessLevel.Count > 0)
            {
                // STANDARD_USER is never offered on this page.
                lstUserAccessLevel = lstUserAccessLevel.Where(x => x.ID != Convert.ToInt32(UserAccessType.STANDARD_USER)).ToList();

                // Site admins may only create or edit USER and DRIVER accounts, so the list is
                // narrowed to those two.
                if (Authentication.HasLoggedUserAsSiteAdmin())
                {
                    lstUserAccessLevel = lstUserAccessLevel.Where(x => x.ID == Convert.ToInt32(UserAccessType.USER) || x.ID == Convert.ToInt32(UserAccessType.DRIVER)).ToList();
                }

                ddlUserAccessLevel.DataSource = lstUserAccessLevel;
                ddlUserAccessLevel.DataTextField = "UserAccessLevelText";
                ddlUserAccessLevel.DataValueField = "ID";
                ddlUserAccessLevel.DataBind();
            }

            ddlUserAccessLevel.Items.Insert(0, new ListItem("Select User Access Level", "0"));
        }

        /// <summary>
        /// Super admins see every parent office; other users see only the offices returned for
        /// their own user ID.
        /// </summary>
        private void BindUserParentOffice()
        {
            LocationEntity locPrntEntity = new LocationEntity();

            List<Location> lstUserParentOffice = new List<Location>();

            // The same office list feeds both the single-select dropdown and the multi-select list
            // box, and only one of them is visible at a time.
            if (Authentication.HasLoggedUserAsSuperAdmin())
            {
                lstUserParentOffice = locPrntEntity.GetAllParentLocation();
            }
            else
            {
                List<Location> UserParentOffice = locPrntEntity.GetParentLocationByUserID(Authentication.GetLoggedUserID());
                if (UserParentOffice != null)
                {
                    foreach (Location loc in UserParentOffice)
                    {
                        lstUserParentOffice.Add(loc);
                    }
                }
            }

            if (lstUserParentOffice != null && lstUserParentOffice.Count > 0)
            {
                ddlUserParentOffice.DataSource = lstUserParentOffice;
                ddlUserParentOffice.DataTextField = "LocationName";
                ddlUserParentOffice.DataValueField = "ID";
                ddlUserParentOffice.DataBind();

                ddlUserMultiParentOffice.DataSource = lstUserParentOffice;
                ddlUserMultiParentOffice.DataTextField = "LocationName";
                ddlUserMultiParentOffice.DataValueField = "ID";
                ddlUserMultiParentOffice.DataBind();
            }

            // Each list gets a "0" placeholder; the list box's placeholder is selected explicitly
            // here, and BindData clears it again for drivers.
            ddlUserParentOffice.Items.Insert(0, new ListItem("Select User's Parent Office", "0"));

            ddlUserMultiParentOffice.Items.Insert(0, new ListItem("Select User's Parent Office", "0"));
            ddlUserMultiParentOffice.SelectedValue = "0";

            // The full rental-location list is cached in ViewState for later postbacks.
            ViewState["AllRentalLocationList"] = locPrntEntity.GetAllRentalLocation();
        }

        /// <summary>
        /// Loads the user into the form and must run after both lists are bound, because it selects
        /// the stored values in them.
        /// </summary>
        private void BindData()
        {
            UsersEntity usEntity = new UsersEntity();
            User user = usEntity.GetUserByID(userID);

            if (user != null)
            {
                if ((int)UserAccessType.DRIVER == Convert.ToInt32(user.UserAccessLevelID))
                {
                    // Marks a list-box office as selected when the driver has a mapping to it; for
                    // example, mappings to offices 4 and 9 select those two items.
                    var driverParentalLocationList = new DriverParentalLocationMappingEntity().GetMappingByDriverId(user.ID);
                    foreach (ListItem item in this.ddlUserMultiParentOffice.Items)
                    {
                        var parentalLocationId = Convert.ToInt32(item.Value);
                        if (driverParentalLocationList.Where(x => x.ParentalLocationId == parentalLocationId).ToList().Count > 0)
                        {
                            item.Selected = true;
                        }

                        // Clears the placeholder that BindUserParentOffice selected, so only real
                        // offices remain selected.
                        if (item.Value == "0")
                        {
                            item.Selected = false;
                        }
                    }
                }


                // Users at access level 1 or 2 can be edited only by a super admin; anyone else is
                // redirected.
                if (user.UserAccessLevelID == 1 || user.UserAccessLevelID == 2)
                {
                    if (!LANVOLIO.UI.Helper.Authentication.HasLoggedUserAsSuperAdmin())
                    {
                        Response.Redirect("NoAccess.aspx");
                        return;
                    }
                }

                txtFirstName.Text = user.FirstName;
                txtLastName.Text = user.LastName;
                txtEmailAddress.Text = user.EmailAddress;
                ddlUserAccessLevel.SelectedValue = user.UserAccessLevelID.ToString();
                ddlUserParentOffice.SelectedValue = user.ParentLocationID.ToString();
                // Remembers the saved parent office so SetRentalSiteAssignment can tell whether
                // the office was changed before restoring the saved rental sites.
                hdnLastParentOffice.Value = user.ParentLocationID.ToString();
                // In the GPS dropdown, index 0 means enabled and index 1 means disabled; SaveData
                // reads it back the same way.
                if (user.IsGPSEnabled)
                {
                    ddlIsGPSEnable.SelectedIndex = 0;
                }
                else
                {
                    ddlIsGPSEnable.SelectedIndex = 1;
                }
                if (user.UserAccessLevelID == 1 && user.IsDefault == true)
                {
                    //Restrict default SuperAdmin from getting modify.
                    ddlUserAccessLevel.Enabled = false;
                    ddlIsGPSEnable.Enabled = false;
                }

                // For access levels 2 and 3, the saved rental-site assignments under the user's
                // parent office are loaded as the reference list. SetRentalSiteAssignment then
                // copies them into the working list.
                if (user.UserAccessLevelID == 2 || user.UserAccessLevelID == 3)
                {
                    List<LANVOLIO.DAL.Location> currAssingedLocActionList = new LocationEntity().GetAllAssigedRentalLocationByUserID(user.ID, user.ParentLocationID);
                    ViewState["OldAssigedLocationList"] = currAssingedLocActionList;
                    SetRentalSiteAssignment();
                }
            }

            // Reads the dropdown rather than the user, so when no user was found it sees the "0"
            // placeholder and takes the single-office branch.
            if ((int)UserAccessType.DRIVER == Convert.ToInt32(ddlUserAccessLevel.SelectedValue))
            {
                ddlUserParentOffice.Visible = false;
                ddlUserMultiParentOffice.Visible = true;

                reqddlUserParentOffice.Enabled = false;
                reqddlUserMultiParentOffice.Enabled = true;
            }
            else
            {
                reqddlUserParentOffice.Enabled = true;
                reqddlUserMultiParentOffice.Enabled = false;
            }
        }

        /// <summary>
        /// Builds the user from the form and saves it together with the working rental-site IDs;
        /// the list is empty when no sites are assigned.
        /// </summary>
        private void SaveData()
        {
            var driverParentalLocationMappingEntity = new DriverParentalLocationMappingEntity();

            List<int> currentAssigedRentalLocationIDs = new List<int>();
            List<LANVOLIO.DAL.Location> currAssingedLocActionList = ViewState["CurrentAssigedLocationList"] as List<LANVOLIO.DAL.Location>;
            if (currAssingedLocActionList != null && currAssingedLocActionList.Count > 0)
            {
                currentAssigedRentalLocationIDs = currAssingedLocActionList.Select(x => x.ID).ToList();
            }

            UsersEntity usEntity = new UsersEntity();
            User user = null;

            // Editing reloads the stored user so that fields not on the form keep their values; a
            // new user is flagged for first login and given a random encrypted password.
            if (userID > 0)
            {
                user = usEntity.GetUserByID(userID);
            }
            else
            {
                user = usEntity.Create();
                user.IsFirstLogin = true;
                user.Password = Cryptography.EncryptStringAES(GetNewPassword(), CommonLogic.GetConfigValue("sharedSecret"));
            }
            user.FirstName = txtFirstName.Text.Trim();
            user.LastName = txtLastName.Text.Trim();
            user.EmailAddress = txtEmailAddress.Text.Trim();
            user.UserAccessLevelID = Convert.ToInt32(ddlUserAccessLevel.SelectedValue);
            // For drivers, ListBox.SelectedValue returns the first selected item in list order. If
            // offices 7 and 9 are both selected, 7 becomes the parent.
            user.ParentLocationID = Convert.ToInt32(ddlUserAccessLevel.SelectedValue) == (int)UserAccessType.DRIVER ? Convert.ToInt32(ddlUserMultiParentOffice.SelectedValue) :
                Convert.ToInt32(ddlUserParentOffice.SelectedValue);
            user.IsGPSEnabled = (ddlIsGPSEnable.SelectedIndex == 0 ? true : false);

            // The mapped path of the welcome e-mail template is passed along with the user and the
            // site IDs.
            usEntity.SaveUserWithRentalSiteAssignment(user, currentAssigedRentalLocationIDs, Server.MapPath(CommonLogic.GetConfigValue("WelcomeTemplate")).ToString());

            // For access level ID 4, every selected list-box office is collected and stored as the
            // user's office mapping.
            if (Convert.ToInt32(ddlUserAccessLevel.SelectedValue) == 4)
            {
                var selectedUserParentOfficeIDs = new List<int>();
                foreach (ListItem item in this.ddlUserMultiParentOffice.Items)
                {
                    if (item.Selected)
                    {
                        selectedUserParentOfficeIDs.Add(Convert.ToInt32(item.Value));
                    }
                }

                // Looks the saved user up again by e-mail address to get the ID used for the
                // mapping.
                var currentUser = new UsersEntity().GetUserByEmailAddress(user.EmailAddress);
                if (currentUser != null)
                {
                    driverParentalLocationMappingEntity.AddUpdateDriverParentalLocationMapping(currentUser.ID, selectedUserParentOfficeIDs);
                }
            }
            else
            {
                // For any other access level, mappings stored under the user's ID are removed.
                driverParentalLocationMappingEntity.RemoveUserAccessRefrence(user.ID);
            }

            // Passing false lets the request finish normally instead of ending it with a
            // ThreadAbortException; "status=s" is passed to the list page.
            Response.Redirect("ListUser.aspx?status=s", false);
        }

        /// <summary>
        /// Returns a random password made from a GUID and makes sure it contains at least one
        /// digit.
        /// </summary>
        private string GetNewPassword()
        {
            // The "N" format gives 32 lowercase hexadecimal characters with no hyphens.
            string newPassword = Guid.NewGuid().ToString("N");
            // With 32 characters the length rule always holds, so this branch runs only when the
            // GUID has no digit, meaning it is made only of the letters a to f.
            if (!isAlphaNumeric(newPassword))
            {
                byte[] randomByte = new byte[1];
                using (var random = System.Security.Cryptography.RandomNumberGenerator.Create())
                {
                    random.GetBytes(randomByte);
                }
                // Replaces the last character with a digit from 1 to 9; for example, a random byte
                // of 200 gives 200 % 9 = 2, plus 1, so the password ends in "3".
                newPassword = newPassword.Substring(0, newPassword.Length - 1) + (randomByte[0] % 9 + 1).ToString();
            }
            newPassword = newPassword.Replace("*", "#"); // replace password * to #
            return newPassword;
        }

        private bool isAlphaNumeric(string strToCheck)
        {
            // The lookaheads require at least six characters and at least one digit anywhere; no
            // other character rule is checked.
            System.Text.RegularExpressions.Regex objAlphaNumericPattern = new System.Text.RegularExpressions.Regex("^.*(?=.{6,})(?=.*[\\d]).*$");
            return objAlphaNumericPattern.IsMatch(strToCheck);
        }


        /// <summary>
        /// Rebuilds the office and rental-site part of the form for the current access level.
        /// Everything is first reset to the single-office layout, then the branch for the chosen
        /// level applies its changes.
        /// </summary>
        private void SetRentalSiteAssignment()
        {
            this.divRentalSite.Visible = false;
            this.divAssignedSite.Visible = false;

            ddlUserParentOffice.Visible = true;
            ddlUserMultiParentOffice.Visible = false;
            reqddlUserParentOffice.Enabled = true;
            reqddlUserMultiParentOffice.Enabled = false;

            if (((int)UserAccessType.ADMIN == Convert.ToInt32(ddlUserAccessLevel.SelectedValue) || (int)UserAccessType.USER == Convert.ToInt32(ddlUserAccessLevel.SelectedValue)))
            {
                if (ddlUserParentOffice.SelectedValue != "0")
                {
                    this.divRentalSite.Visible = true;
                    this.divAssignedSite.Visible = true;
                    ViewState["CurrentAssigedLocationList"] = null;

                    // Saved assignments are restored only when the chosen office is still the one
                    // loaded in BindData; a different office starts with an empty working list.
                    if (hdnLastParentOffice.Value == this.ddlUserParentOffice.SelectedValue && ViewState["OldAssigedLocationList"] != null)
                    {
                        List<LANVOLIO.DAL.Location> oldAssingedLocActionList = ViewState["OldAssigedLocationList"] as List<LANVOLIO.DAL.Location> ?? new List<LANVOLIO.DAL.Location>();
                        // Builds new Location objects so that later adds and deletes on the
                        // working list leave the saved list unchanged.
                        List<LANVOLIO.DAL.Location> currAssingedLocActionList = new List<LANVOLIO.DAL.Location>();
                        foreach (Location loc in oldAssingedLocActionList)
                        {
                            currAssingedLocActionList.Add(new Location { ID = loc.ID, LocationName = loc.LocationName });
                        }
                        ViewState["CurrentAssigedLocationList"] = currAssingedLocActionList;
                    }

                    // Runs whether or not the saved sites were restored, so the dropdown always
                    // lists the sites under the newly chosen office.
                    BindRepeaterAndDropDownLocation();
                }
            }
            else if ((int)UserAccessType.DRIVER == Convert.ToInt32(ddlUserAccessLevel.SelectedValue))
            {
                // Drivers pick several parent offices, so the list box and its validator replace
                // the single dropdown.
                ddlUserParentOffice.Visible = false;
                ddlUserMultiParentOffice.Visible = true;
                reqddlUserParentOffice.Enabled = false;
                reqddlUserMultiParentOffice.Enabled = true;
            }
            else
            {
                // Other access levels have no rental sites, so the working list is cleared and
                // SaveData sends no site IDs.
                ViewState["CurrentAssigedLocationList"] = null;
            }
        }

        /// <summary>
        /// Binds the repeater to the working list and fills the dropdown with rental sites under
        /// the chosen office that are not yet assigned.
        /// </summary>
        private void BindRepeaterAndDropDownLocation()
        {
            List<int> currentAssigedLocationIDs = new List<int>();
            List<LANVOLIO.DAL.Location> currAssingedLocActionList = ViewState["CurrentAssigedLocationList"] as List<LANVOLIO.DAL.Location>;
            if (currAssingedLocActionList != null)
            {
                currentAssigedLocationIDs = currAssingedLocActionList.Select(x => x.ID).ToList();
            }

            LocationEntity locEntity = new LocationEntity();
            List<Location> lstAllRentalLocations = locEntity.GetAllRentalLocationByParentID(Convert.ToInt32(ddlUserParentOffice.SelectedValue));
            // With sites 5, 6 and 7 under the office and site 6 assigned, the dropdown offers only
            // 5 and 7.
            lstAllRentalLocations = lstAllRentalLocations.Where(x => (!currentAssigedLocationIDs.Contains(x.ID))).ToList();

            // The repeater is shown only when the working list has entries; a null or empty list
            // leaves it hidden.
            this.rptRentalSiteAssignment.Visible = false;
            rptRentalSiteAssignment.DataSource = currAssingedLocActionList;
            rptRentalSiteAssignment.DataBind();

            if (currAssingedLocActionList != null && currAssingedLocActionList.Count > 0)
            {
                this.rptRentalSiteAssignment.Visible = true;
            }
            ddlRentalSiteAssignment.Items.Clear();
            ddlRentalSiteAssignment.Enabled = true;
            btnSubmitAssignment.Enabled = true;
            if (lstAllRentalLocations != null)
            {
                ddlRentalSiteAssignment.DataSource = lstAllRentalLocations;
                ddlRentalSiteAssignment.DataTextField = "LocationName";
                ddlRentalSiteAssignment.DataValueField = "ID";
                ddlRentalSiteAssignment.DataBind();
            }

            // When every site is already assigned or the office has none, the picker and its add
            // button are disabled.
            if (ddlRentalSiteAssignment.Items.Count == 0)
            {
                ddlRentalSiteAssignment.Enabled = false;
                btnSubmitAssignment.Enabled = false;
            }

        }

        #endregion
    }
}
