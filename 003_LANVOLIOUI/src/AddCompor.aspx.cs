/*
 * Code-behind for a page that adds or edits a compor user and assigns that user to company
 * accounts. Page_Load reads the "id" query string into comporID (0 means add mode), fills the
 * dropdowns, and in edit mode loads the stored compor and its saved account assignments. The
 * assignments being edited live in ViewState under "CurrentAssigedAssociatedCompanyList", so they
 * survive postbacks. Picking an associated company, adding an account and deleting an account all
 * rebuild the repeater and the account dropdown from that list. SaveData writes the compor and
 * that list of IDs in one call, then hands the new ID to client script that closes the window.
 */
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.UI.Helper;
using LANVOLIO.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace LANVOLIO.UI
{
    public partial class AddCompor : Page
    {
        /// <summary>
        /// Holds the "id" query-string value for the current request, or 0 when there is none,
        /// which puts the page in add mode.
        /// </summary>
        private long comporID;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Hidden on every request, so a message from ShowMessage appears only on the postback
            // that set it.
            divMsg.Visible = false;

            // Site users and drivers are redirected away; this Redirect overload ends the
            // response, so the rest of the page does not run for them.
            if (Authentication.HasLoggedUserAsSiteUser() || Authentication.HasLoggedUserAsDriver())
            {
                Response.Redirect("NoAccess.aspx");
            }

            // The page instance is rebuilt on every request, so the ID is read again on postbacks
            // as well as on the first load.
            if (!string.IsNullOrEmpty(CommonLogic.QueryString("id")))
            {
                comporID = Convert.ToInt32(CommonLogic.QueryString("id"));
            }

            if (!Page.IsPostBack)
            {
                // The three lists are filled before BindData because BindData picks values in
                // them.
                this.BindUserAccessLevel();
                this.BindAccountName();
                this.BindAssociatedCompany();
                if (comporID > 0)
                {
                    this.BindData();
                    spanResetPassword.Visible = true;
                    lblHeader.Text = "Edit Compor";
                    Page.Title = "Edit Compor";
                }
                else
                {
                    lblHeader.Text = "Add Compor";
                    Page.Title = "Add Compor";
                }
            }

        }

        /// <summary>
        /// Builds the cell number as "(area)first-second", the same shape SaveData stores, and
        /// marks the field invalid when ComporEntity reports that number as a duplicate for
        /// comporID.
        /// </summary>
        protected void cusCustom_ServerPhoneNumberValidate(object sender, ServerValidateEventArgs e)
        {
            ComporEntity comporEntity = new ComporEntity();
            string cellNumber = "(" + txtBasicCellAreaCode.Text.Trim() + ")" + txtBasicCellPhone1.Text.Trim() + "-" + txtBasicCellPhone2.Text.Trim();
            if (comporEntity.IsDuplicateCellNumberOfCompor(cellNumber, comporID))
            {
                e.IsValid = false;
            }
            else
            {
                e.IsValid = true;
            }
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            // Passing false lets the current request finish instead of ending the response.
            Response.Redirect("ListCompors.aspx", false);
        }

        /// <summary>
        /// Adds the selected account to the working assignment list kept in ViewState. A missing
        /// list is treated as empty, and the rebind then drops the new account from the dropdown.
        /// </summary>
        protected void btnSubmitAssignment_Click(object sender, EventArgs e)
        {
            int selectedCompanyId;
            if (int.TryParse(ddlAccountName.SelectedValue, out selectedCompanyId))
            {
                List<Company> companyList = ViewState["CurrentAssigedAssociatedCompanyList"] as List<Company>;
                if (companyList == null)
                {
                    companyList = new List<Company>();
                }

                Company newcompany = new Company();
                newcompany.ID = selectedCompanyId;
                newcompany.AccountName = ddlAccountName.SelectedItem.Text;
                companyList.Add(newcompany);
                ViewState["CurrentAssigedAssociatedCompanyList"] = companyList;
                this.BindRepeaterAndDropDownCompany();
            }

        }
        /// <summary>
        /// Handles the repeater's Delete command. The list is changed in place, and since it is the
        /// object held in ViewState, the removal persists. An ID not found in the list leaves
        /// everything unchanged.
        /// </summary>
        protected void rptAccountSiteAssignment_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            if (e.CommandName == "Delete")
            {
                int removeCompanyId = Convert.ToInt32(e.CommandArgument);
                List<Company> companyList = ViewState["CurrentAssigedAssociatedCompanyList"] as List<Company>;
                if (companyList == null)
                {
                    companyList = new List<Company>();
                }
                Company itemToRemove = companyList.Where(x => x.ID == removeCompanyId).FirstOrDefault();
                if (itemToRemove != null)
                {
                    if (companyList.Remove(itemToRemove))
                    {
                        this.BindRepeaterAndDropDownCompany();
                    }
                }
            }
        }
        /// <summary>
        /// The delete cell is shown only for super admins, in both the header and every item row,
        /// so the columns stay aligned.
        /// </summary>
        protected void rptAccountSiteAssignment_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Header)
            {
                if (Authentication.HasLoggedUserAsSuperAdmin())
                {
                    Control tdDelete = e.Item.FindControl("tdDeleteHeader");
                    tdDelete.Visible = true;
                }
            }
            else if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                if (Authentication.HasLoggedUserAsSuperAdmin())
                {
                    Control tdDelete = e.Item.FindControl("tdDeleteItem");
                    tdDelete.Visible = true;
                }
            }
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // Saves only when every validator has passed, including the server-side duplicate
            // email and cell number checks.
            if (Page.IsValid)
            {
                this.SaveData();
            }
        }

        /// <summary>
        /// Fails validation when ComporEntity reports the entered email as a duplicate for
        /// comporID, which is 0 when adding.
        /// </summary>
        protected void custxtEmailAddress_ServerValidate(object source, ServerValidateEventArgs e)
        {
            ComporEntity comporEntity = new ComporEntity();
            if (comporEntity.IsDuplicateEmailAddress(e.Value, comporID))
            {
                e.IsValid = false;
            }
            else
            {
                e.IsValid = true;
            }
        }

        protected void ddlAssociatedCompany_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetAccountNameAssignment();
        }

        /// <summary>
        /// Loads every access level but binds only the Compor level, so the dropdown offers that
        /// single choice.
        /// </summary>
        private void BindUserAccessLevel()
        {
            UserAccessLevelEntity userAccessLevelEntity = new UserAccessLevelEntity();
            List<UserAccessLevel> userAccessLevelList = userAccessLevelEntity.GetAllUserAccessLevel();
            if (userAccessLevelList != null && userAccessLevelList.Count > 0)
            {
                userAccessLevelList = userAccessLevelList.Where(x => x.ID == Convert.ToInt32(UserAccessType.Compor)).ToList();
                ddlUserAccessLevel.DataSource = userAccessLevelList;
                ddlUserAccessLevel.DataTextField = "UserAccessLevelText";
                ddlUserAccessLevel.DataValueField = "ID";
                ddlUserAccessLevel.DataBind();
            }
        }

        /// <summary>
        /// The "for" query string is passed through Convert.ToInt32, which turns a missing value
        /// into 0.
        /// </summary>
        private void BindAssociatedCompany()
        {
            string accountfor = Request.QueryString["for"];

            CompanyEntity companyEntity = new CompanyEntity();
            List<string> associatedCompanyList = companyEntity.GetAllUniqueAssociatedCompanyUsingId(Convert.ToInt32(accountfor));
            if (associatedCompanyList != null && associatedCompanyList.Count > 0)
            {
                ddlAssociatedCompany.DataSource = associatedCompanyList;
                ddlAssociatedCompany.DataBind();
            }
            // The placeholder with value "0" is always inserted, even when no companies came back.
            // SetAccountNameAssignment treats "0" as "nothing selected".
            ddlAssociatedCompany.Items.Insert(0, new ListItem("Select Associated Company", "0"));

        }

        private void BindAccountName()
        {
            CompanyEntity companyEntity = new CompanyEntity();
            List<Company> CompanyList = companyEntity.GetAllCompany();
            if (CompanyList != null && CompanyList.Count > 0)
            {
                ddlAccountName.DataSource = CompanyList;
                ddlAccountName.DataTextField = "AccountName";
                ddlAccountName.DataValueField = "ID";
                ddlAccountName.DataBind();
            }
            ddlAccountName.Items.Insert(0, new ListItem("Select Account Name", "0"));

        }
        
        /// <summary>
        /// Rebuilds the assignment panel for the chosen associated company. Any change clears the
        /// working list. The saved assignments come back only when the chosen company matches
        /// hdnLastAssociatedCompany, the one the compor was loaded with. Switching away and back
        /// therefore restores the stored accounts and drops any unsaved edits.
        /// </summary>
        private void SetAccountNameAssignment()
        {
            divAccountName.Visible = false;
            divAssignedAccounts.Visible = false;
            if (ddlAssociatedCompany.SelectedValue != "0")
            {
                divAccountName.Visible = true;
                divAssignedAccounts.Visible = true;
                ViewState["CurrentAssigedAssociatedCompanyList"] = null;
                if (hdnLastAssociatedCompany.Value == ddlAssociatedCompany.SelectedValue && ViewState["OldAssigedLocationList"] != null)
                {
                    // Each saved assignment carries only a CompanyID, so the account name is
                    // fetched one company at a time.
                    List<ComporAccountDetail> compoasslist = ViewState["OldAssigedLocationList"] as List<ComporAccountDetail>;
                    List<Company> selectedCompany = new List<Company>();
                    CompanyEntity companyEntity = new CompanyEntity();
                    foreach (ComporAccountDetail data in compoasslist)
                    {
                        Company c = new Company();
                        c = companyEntity.GetCompanyByID(data.CompanyID);
                        selectedCompany.Add(new Company() { ID = data.CompanyID, AccountName = c.AccountName });

                    }
                    ViewState["CurrentAssigedAssociatedCompanyList"] = selectedCompany;
                }
                this.BindRepeaterAndDropDownCompany();
            }
            else
            {
                // Choosing the "0" placeholder hides both panels and empties the list, so SaveData
                // will refuse to save.
                ViewState["CurrentAssigedAssociatedCompanyList"] = null;
            }
        }

        /// <summary>
        /// The repeater shows the assigned accounts. The dropdown offers the accounts of the
        /// selected associated company that are not yet assigned.
        /// </summary>
        private void BindRepeaterAndDropDownCompany()
        {
            List<long> currentAssigedCompanyIDs = new List<long>();
            List<Company> companyList = ViewState["CurrentAssigedAssociatedCompanyList"] as List<Company>;
            if (companyList != null)
            {
                currentAssigedCompanyIDs = companyList.Select(x => x.ID).ToList();
            }

            var companyEntity = new CompanyEntity();
            List<Company> AccountNameList = companyEntity.GetAllCompanyByAssociatedCompany(ddlAssociatedCompany.SelectedValue);
            // With companies 1, 2 and 3 available and 2 already assigned, the dropdown offers 1
            // and 3.
            AccountNameList = AccountNameList.Where(x => !currentAssigedCompanyIDs.Contains(x.ID)).ToList();
            rptAccountSiteAssignment.Visible = false;
            rptAccountSiteAssignment.DataSource = companyList;
            rptAccountSiteAssignment.DataBind();
            if (companyList != null && companyList.Count > 0)
            {
                rptAccountSiteAssignment.Visible = true;
            }

            // Clearing the items removes any "Select Account Name" placeholder. From here on, the
            // dropdown holds only real accounts.
            ddlAccountName.Items.Clear();
            ddlAccountName.Enabled = true;
            btnSubmitAssignment.Enabled = true;
            if (AccountNameList != null)
            {

                ddlAccountName.DataSource = AccountNameList;
                ddlAccountName.DataTextField = "AccountName";
                ddlAccountName.DataValueField = "ID";
                ddlAccountName.DataBind();
            }

            // When every account is already assigned, the dropdown and the add button are
            // disabled.
            if (ddlAccountName.Items.Count == 0)
            {
                ddlAccountName.Enabled = false;
                btnSubmitAssignment.Enabled = false;
            }
        }

        /// <summary>
        /// Fills the form from the stored compor. Its saved assignments are stored in ViewState
        /// before SetAccountNameAssignment runs, which needs them to restore the list.
        /// </summary>
        private void BindData()
        {

            ComporEntity comporEntity = new ComporEntity();
            Compor selectedCompor = comporEntity.GetComporByID(comporID);
            if (selectedCompor != null)
            {
                txtFirstName.Text = selectedCompor.FirstName;
                txtLastName.Text = selectedCompor.LastName;
                txtEmailAddress.Text = selectedCompor.EmailAddress;
                ddlUserAccessLevel.SelectedValue = selectedCompor.UserAccessLevelID.ToString();
                ddlAssociatedCompany.SelectedValue = selectedCompor.AssociatedCompanyName.ToString();
                // Remembers the stored associated company, so SetAccountNameAssignment can tell
                // whether the selection still matches it.
                hdnLastAssociatedCompany.Value = selectedCompor.AssociatedCompanyName.ToString();
                if (!string.IsNullOrEmpty(selectedCompor.CellNumber))
                {
                    string[] number = SetNumber(selectedCompor.CellNumber);
                    // Fills the three phone boxes only when the stored number splits into exactly
                    // three parts. Otherwise they stay empty.
                    if (number != null && number.Count() == 3)
                    {
                        txtBasicCellAreaCode.Text = number[0];
                        txtBasicCellPhone1.Text = number[1];
                        txtBasicCellPhone2.Text = number[2];
                    }
                }
                // The access level cannot be changed once a compor exists.
                ddlUserAccessLevel.Enabled = false;
                ComporAccountDetailEntity comporAccountDetailEntity = new ComporAccountDetailEntity();
                List<ComporAccountDetail> oldComporAccountDetailList = comporAccountDetailEntity.GetComporAccountAssignmentByComporID(comporID);
                ViewState["OldAssigedLocationList"] = oldComporAccountDetailList;

                this.SetAccountNameAssignment();

            }
        }

        /// <summary>
        /// Turns a stored number back into its three parts. For "(555)123-4567", removing "(" and
        /// turning ")" into "-" gives "555-123-4567", which splits into "555", "123" and "4567".
        /// Returns null for a null or empty input.
        /// </summary>
        private string[] SetNumber(string number)
        {
            if (!string.IsNullOrEmpty(number))
            {
                string num = number.Replace("(", "").Replace(")", "-");
                string[] numbers = num.Split('-');
                return numbers;
            }
            return null;
        }

        private void SaveData()
        {
            List<long> CompanyIdList = new List<long>();
            List<Company> companyList = ViewState["CurrentAssigedAssociatedCompanyList"] as List<Company>;
            // At least one assigned account is needed. Without one, an error is shown and nothing
            // is saved.
            if (companyList != null && companyList.Count > 0)
            {
                CompanyIdList = companyList.Select(x => x.ID).ToList();
            }
            else
            {
                CommonHelper.ShowMessage(MessageType.Error, "Please Save Submit assignmest.", divMsg, lblMsg);
                return;
            }

            ComporEntity comporEntity = new ComporEntity();
            Compor insertCompor = null;
            if (comporID > 0)
            {
                insertCompor = comporEntity.GetComporByID(comporID);
            }
            else
            {
                // Only new compors get a generated password, stored encrypted with AES under the
                // "sharedSecret" config value. Edits keep the existing password.
                insertCompor = comporEntity.Create();
                insertCompor.IsDeleted = false;

                string newPassword = GetNewPassword();
                insertCompor.Password = LANVOLIO.Utility.Cryptography.EncryptStringAES(newPassword, CommonLogic.GetConfigValue("sharedSecret"));
            }
           

            // The cell number is written only when all three parts are filled in. On an edit with
            // any part left blank, the stored number stays unchanged.
            if (txtBasicCellAreaCode.Text.Length > 0 && txtBasicCellPhone1.Text.Length > 0 && txtBasicCellPhone2.Text.Length > 0)
            {
                insertCompor.CellNumber = "(" + txtBasicCellAreaCode.Text.Trim() + ")" + txtBasicCellPhone1.Text.Trim() + "-" + txtBasicCellPhone2.Text.Trim();
            }
            insertCompor.InActive = false;
            insertCompor.FirstName = txtFirstName.Text.Trim();
            insertCompor.LastName = txtLastName.Text.Trim();
            insertCompor.EmailAddress = txtEmailAddress.Text.Trim();
            insertCompor.UserAccessLevelID = Convert.ToInt32(ddlUserAccessLevel.SelectedValue);
            insertCompor.AssociatedCompanyName = ddlAssociatedCompany.SelectedValue;
            // Saves the compor and its account IDs in one call, with the mapped path of the
            // "WelcomeTemplate" file.
            comporEntity.SaveUserWithComporUserAssignment(insertCompor, CompanyIdList, Server.MapPath(CommonLogic.GetConfigValue("WelcomeTemplate")).ToString());

            // The saved compor is fetched again by its details to get its ID, which the client
            // reads from hdnChildComporId before closeWindow runs.
            Compor comporDetails = comporEntity.GetComporIdUsingComporDetails(insertCompor);
            hdnChildComporId.Value = Convert.ToString(comporDetails.ID);
            ScriptManager.RegisterStartupScript(this, this.GetType(), "closewindow", "closeWindow();", true);

        }
        /// <summary>
        /// Starts from a GUID in "N" format, which is 32 hex characters. If the pattern check finds
        /// no digit, the last character is replaced by a random digit from 1 to 9. For example, a
        /// random byte of 200 gives 200 % 9 + 1 = 3.
        /// </summary>
        private string GetNewPassword()
        {
            string password = Guid.NewGuid().ToString("N");
            if (!isAlphaNumeric(password))
            {
                byte[] randomByte = new byte[1];
                using (System.Security.Cryptography.RandomNumberGenerator rng = System.Security.Cryptography.RandomNumberGenerator.Create())
                {
                    rng.GetBytes(randomByte);
                }
                password = password.Substring(0, password.Length - 1) + (randomByte[0] % 9 + 1).ToString();
            }

            password = password.Replace("*", "#");
            return password;
        }
        private bool isAlphaNumeric(string strToCheck)
        {
            // Matches when the string has at least 6 characters and contains at least one digit. A
            // GUID always meets the length part, so only the digit part can fail.
            System.Text.RegularExpressions.Regex objAlphaNumericPattern = new System.Text.RegularExpressions.Regex("^.*(?=.{6,})(?=.*[\\d]).*$");
            return objAlphaNumericPattern.IsMatch(strToCheck);
        }
        /// <summary>
        /// Uses comporID from the query string. It generates and encrypts a new password, then
        /// passes the compor to ResetComporPassword with the mapped path of the
        /// "ResetPasswordTemplate" file.
        /// </summary>
        protected void btnResetPassword_Click(object sender, EventArgs e)
        {
            ComporEntity comporEntity = new ComporEntity();
            Compor selectedCompor = comporEntity.GetComporByID(comporID);
            if (selectedCompor != null)
            {
                string newPassword = GetNewPassword();

                selectedCompor.Password = LANVOLIO.Utility.Cryptography.EncryptStringAES(newPassword, CommonLogic.GetConfigValue("sharedSecret"));
                comporEntity.ResetComporPassword(selectedCompor, Server.MapPath(CommonLogic.GetConfigValue("ResetPasswordTemplate")).ToString());
                CommonHelper.ShowMessage(MessageType.Success, "An email message with compor login details has been sent to the current compor email address.", divMsg, lblMsg);
            }
            else
            {
                CommonHelper.ShowMessage(MessageType.Error, "Compor not found in system.", divMsg, lblMsg);
            }
        }
    }
}
