/*
 * Runs an admin page that creates or edits a compor record, with its name, email, cell number,
 * access level, associated company and the accounts assigned under that company. Page_Load
 * re-reads the record ID from the query string on every request and fills the lists on first load
 * only. Account assignments live in ViewState as a list of Company objects.
 * SetAccountNameAssignment resets or restores that list, the add and delete handlers change it,
 * and BindRepeaterAndDropDownCompany redraws it. SaveData reads the list and passes the IDs, with
 * the record, to a single save call that also takes a welcome email template path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using LANVOLIO.Utility;
using LANVOLIO.BAL;
using LANVOLIO.UI.Helper;
using LANVOLIO.DAL;

namespace LANVOLIO.UI
{
    public partial class AddCompors : Page
    {
        /// <summary>
        /// Record being edited, taken from the "id" query value; zero means a new compor. Fields
        /// don't survive postbacks, so Page_Load must set it again on every request before any
        /// handler reads it.
        /// </summary>
        long comporID;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Hidden on every load, so a status message shows only on the request that produced
            // it.
            this.divMsg.Visible = false;

            // Site users and drivers are sent away before any data is bound or any handler runs.
            if (Authentication.HasLoggedUserAsSiteUser() || Authentication.HasLoggedUserAsDriver())
            {
                Response.Redirect("NoAccess.aspx");
            }

            if (!string.IsNullOrEmpty(CommonLogic.QueryString("id")))
            {
                comporID = Convert.ToInt32(CommonLogic.QueryString("id"));

            }
            // BindData selects values in these dropdowns, so they are filled first, and only on
            // the first request; later postbacks keep their items through ViewState.
            if (!this.Page.IsPostBack)
            {
                // bind user access level type dropdownlist
                this.BindUserAccessLevel();

                //bind Account Name dropdownlist
                this.BindAccountName();

                //bind Associated Company dropdownlist
                this.BindAssociatedCompany();

                if (comporID > 0)
                {
                    this.BindData();

                    // The names come from the text boxes BindData just filled. They are
                    // JavaScript-encoded because they are placed inside single-quoted string
                    // literals in the onclick script below.
                    string firstName = string.Empty;
                    string lastName = string.Empty;
                    if (!string.IsNullOrEmpty(this.txtFirstName.Text))
                        firstName = HttpUtility.JavaScriptStringEncode(this.txtFirstName.Text);
                    if (!string.IsNullOrEmpty(this.txtLastName.Text))
                        lastName = HttpUtility.JavaScriptStringEncode(this.txtLastName.Text);
                    CustomerOrderNotificationLog.Attributes.Add("onclick", "OrderNotificationLog(0, false, " + comporID.ToString() + ",'" + firstName + "','" + lastName + "',true)");
                    spanResetPassword.Visible = true;
                    this.lblHeader.Text = "Edit Compor";
                    this.Page.Title = "Edit Compor";


                }
                else
                {
                    // A record not yet saved has no notification log, so the link is hidden rather
                    // than given an ID of zero.
                    CustomerOrderNotificationLog.Visible = false;
                    this.lblHeader.Text = "Add Compor";

                    this.Page.Title = "Add Compor";
                }

                string returnURL = string.Empty;

                // The return URL is decoded and kept only if CommonHelper.IsLocalUrl accepts it;
                // otherwise the back button gets an empty string.
                if (!string.IsNullOrEmpty(Convert.ToString(Request.QueryString["returnURL"])))
                {
                    returnURL = HttpUtility.UrlDecode(Convert.ToString(Request.QueryString["returnURL"]));
                    if (!CommonHelper.IsLocalUrl(returnURL))
                    {
                        returnURL = string.Empty;
                    }
                }

                btnBack.OnClientClick = " RedirectURL('" + HttpUtility.JavaScriptStringEncode(returnURL) + "'); return false;";
            }


        }

        /// <summary>
        /// Rejects a cell number already held by another compor. It builds the same
        /// "(area)part1-part2" text that SaveData stores, so the check compares like with like.
        /// comporID is passed so that, on edit, the record's own number is not counted as a
        /// duplicate.
        /// </summary>
        protected void cusCustom_ServerPhoneNumberValidate(object sender, ServerValidateEventArgs e)
        {
            ComporEntity comporEntity = new ComporEntity();
            string numerb = "(" + this.txtBasicCellAreaCode.Text.Trim() + ")" + this.txtBasicCellPhone1.Text.Trim() + "-" + this.txtBasicCellPhone2.Text.Trim();

            if (comporEntity.IsDuplicateCellNumberOfCompor(numerb, comporID))
            {
                e.IsValid = false;
                return;
            }

            e.IsValid = true;
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            Response.Redirect("ListCompors.aspx", false);
        }

        /// <summary>
        /// Adds the selected account to the working assignment list. A missing list starts empty,
        /// and the list is written back to ViewState before the repeater and dropdown are rebuilt
        /// from it.
        /// </summary>
        protected void btnSubmitAssignment_Click(object sender, EventArgs e)
        {
            // assign sites to account name
            int companyID;
            if (int.TryParse(ddlAccountName.SelectedValue, out companyID))
            {
                List<Company> currentAssigedAssociatedCompany = this.ViewState["CurrentAssigedAssociatedCompanyList"] as List<Company>;
                if (currentAssigedAssociatedCompany == null)
                {
                    currentAssigedAssociatedCompany = new List<Company>();
                }
                currentAssigedAssociatedCompany.Add(new Company()
                {
                    ID = companyID,
                    AccountName = ddlAccountName.SelectedItem.Text
                });

                this.ViewState["CurrentAssigedAssociatedCompanyList"] = currentAssigedAssociatedCompany;

                this.BindRepeaterAndDropDownCompany();
            }
        }

        /// <summary>
        /// Removes the assigned account whose ID matches the row's command argument. The list taken
        /// from ViewState is changed in place, and ViewState still holds that same object, so the
        /// removal persists without writing it back. An unknown ID leaves everything unchanged and
        /// skips the rebind.
        /// </summary>
        protected void rptAccountSiteAssignment_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            if (e.CommandName == "Delete")
            {
                int removeCompanyId = Convert.ToInt32(e.CommandArgument);

                List<Company> currentAssigedAssociatedCompany = this.ViewState["CurrentAssigedAssociatedCompanyList"] as List<Company>;
                if (currentAssigedAssociatedCompany == null)
                {
                    currentAssigedAssociatedCompany = new List<Company>();
                }
                Company removeCompany = currentAssigedAssociatedCompany.Where(x => x.ID == removeCompanyId).FirstOrDefault();
                if (removeCompany != null)
                {
                    if (currentAssigedAssociatedCompany.Remove(removeCompany))
                    {
                        this.BindRepeaterAndDropDownCompany();
                    }
                }
            }
        }

        /// <summary>
        /// The delete column, in both header and rows, is made visible only for super admins.
        /// </summary>
        protected void rptAccountSiteAssignment_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Header)
            {
                if (LANVOLIO.UI.Helper.Authentication.HasLoggedUserAsSuperAdmin())
                {
                    e.Item.FindControl("tdDeleteHeader").Visible = true;
                }
            }
            else if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {

                if (LANVOLIO.UI.Helper.Authentication.HasLoggedUserAsSuperAdmin())
                {
                    e.Item.FindControl("tdDeleteItem").Visible = true;
                }
            }
        }

        /// <summary>
        /// SaveData runs only when every validator passed, including the server-side duplicate
        /// checks for email and cell number.
        /// </summary>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            if (this.Page.IsValid)
            {
                SaveData();
            }
        }
        /// <summary>
        /// Same duplicate rule as the phone check, applied to the email value the validator
        /// supplies, excluding the record being edited.
        /// </summary>
        protected void custxtEmailAddress_ServerValidate(object source, ServerValidateEventArgs e)
        {
            ComporEntity comporEntity = new ComporEntity();

            if (comporEntity.IsDuplicateEmailAddress(e.Value, comporID))
            {
                e.IsValid = false;
                return;
            }

            e.IsValid = true;
        }
        protected void ddlAssociatedCompany_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetAccountNameAssignment();
        }

        /// <summary>
        /// Keeps only the level whose ID equals UserAccessType.Compor, so this page can assign no
        /// other access level. If the service returns nothing, the dropdown stays empty.
        /// </summary>
        private void BindUserAccessLevel()
        {
            UserAccessLevelEntity entityUserAccessLevel = new UserAccessLevelEntity();

            List<UserAccessLevel> lstUserAccessLevel = entityUserAccessLevel.GetAllUserAccessLevel();

            if (lstUserAccessLevel != null && lstUserAccessLevel.Count > 0)
            {
                lstUserAccessLevel = lstUserAccessLevel.Where(x => x.ID == Convert.ToInt32(UserAccessType.Compor)).ToList();

                ddlUserAccessLevel.DataSource = lstUserAccessLevel;
                ddlUserAccessLevel.DataTextField = "UserAccessLevelText";
                ddlUserAccessLevel.DataValueField = "ID";
                ddlUserAccessLevel.DataBind();
            }
        }

        /// <summary>
        /// The "0" placeholder is inserted even when no companies come back;
        /// SetAccountNameAssignment reads "0" as no company chosen.
        /// </summary>
        private void BindAssociatedCompany()
        {
            CompanyEntity entityCompany = new CompanyEntity();
            List<string> lstCompany = entityCompany.GetAllUniqueAssociatedCompany();

            if (lstCompany != null && lstCompany.Count > 0)
            {
                ddlAssociatedCompany.DataSource = lstCompany;
                ddlAssociatedCompany.DataBind();
            }
            ddlAssociatedCompany.Items.Insert(0, new ListItem("Select Associated Company", "0"));
        }

        private void BindAccountName()
        {
            CompanyEntity entityCompany = new CompanyEntity();
            List<Company> lstCompany = entityCompany.GetAllCompany();

            if (lstCompany != null && lstCompany.Count > 0)
            {
                ddlAccountName.DataSource = lstCompany;
                ddlAccountName.DataTextField = "AccountName";
                ddlAccountName.DataValueField = "ID";
                ddlAccountName.DataBind();
            }

            ddlAccountName.Items.Insert(0, new ListItem("Select Account Name", "0"));
        }

        /// <summary>
        /// Shows the account section only when an associated company is chosen, and resets the
        /// working list each time the choice changes. If the choice matches the company loaded from
        /// the database, the stored assignments are restored. So switching to another company and
        /// back discards any unsaved additions or removals and brings back the saved set.
        /// </summary>
        private void SetAccountNameAssignment()
        {
            divAccountName.Visible = false;
            divAssignedAccounts.Visible = false;

            if (ddlAssociatedCompany.SelectedValue != "0")
            {
                divAccountName.Visible = true;
                divAssignedAccounts.Visible = true;

                this.ViewState["CurrentAssigedAssociatedCompanyList"] = null;

                if (hdnLastAssociatedCompany.Value == this.ddlAssociatedCompany.SelectedValue && this.ViewState["OldAssigedLocationList"] != null)
                {
                    List<ComporAccountDetail> oldAssignedComporCompany = this.ViewState["OldAssigedLocationList"] as List<ComporAccountDetail>;
                    List<Company> newAssigedAssociatedCompany = new List<Company>();

                    CompanyEntity entityComapny = new CompanyEntity();
                    // Each stored assignment holds only a company ID, so the account name is
                    // looked up one company at a time to build the repeater's display list.
                    foreach (var compor in oldAssignedComporCompany)
                    {
                        Company c = new Company();
                        c = entityComapny.GetCompanyByID(compor.CompanyID);

                        newAssigedAssociatedCompany.Add(new Company
                        {
                            ID = compor.CompanyID,
                            AccountName = c.AccountName
                        });

                    }

                    this.ViewState["CurrentAssigedAssociatedCompanyList"] = newAssigedAssociatedCompany;
                }

                this.BindRepeaterAndDropDownCompany();
            }
            else
            {
                this.ViewState["CurrentAssigedAssociatedCompanyList"] = null;
            }
        }

        /// <summary>
        /// Rebuilds both controls from the working list. The repeater shows the assigned accounts,
        /// and the dropdown offers the associated company's accounts that are not yet assigned. For
        /// example, if the company has accounts 1, 2 and 3 and account 2 is assigned, the dropdown
        /// offers 1 and 3.
        /// </summary>
        private void BindRepeaterAndDropDownCompany()
        {
            List<long> currentAssigedCompanyIDs = new List<long>();
            //get the current assigned company from the view state
            List<Company> currentAssigedAssociatedCompany = this.ViewState["CurrentAssigedAssociatedCompanyList"] as List<Company>;
            if (currentAssigedAssociatedCompany != null)
            {
                currentAssigedCompanyIDs = currentAssigedAssociatedCompany.Select(x => x.ID).ToList();
            }

            CompanyEntity entityCompany = new CompanyEntity();
            //get all company company by associated company
            List<Company> allCompanyByAssociatedCompany = entityCompany.GetAllCompanyByAssociatedCompany(ddlAssociatedCompany.SelectedValue);

            //filter out companies that are already assigned
            allCompanyByAssociatedCompany = allCompanyByAssociatedCompany.Where(x => !currentAssigedCompanyIDs.Contains(x.ID)).ToList();

            // The repeater is bound even when the list is null or empty, which clears stale rows.
            // It is then hidden unless at least one account is assigned.
            rptAccountSiteAssignment.Visible = false;
            rptAccountSiteAssignment.DataSource = currentAssigedAssociatedCompany;
            rptAccountSiteAssignment.DataBind();
            if (currentAssigedAssociatedCompany != null && currentAssigedAssociatedCompany.Count > 0)
            {
                rptAccountSiteAssignment.Visible = true;
            }

            // Clearing the items also drops the "Select Account Name" placeholder that
            // BindAccountName inserted.
            ddlAccountName.Items.Clear();
            ddlAccountName.Enabled = true;
            btnSubmitAssignment.Enabled = true;

            if (allCompanyByAssociatedCompany != null)
            {
                ddlAccountName.DataSource = allCompanyByAssociatedCompany;
                ddlAccountName.DataTextField = "AccountName";
                ddlAccountName.DataValueField = "ID";
                ddlAccountName.DataBind();
            }
            // When every account is already assigned, adding is turned off so nothing can be
            // submitted from an empty list.
            if (ddlAccountName.Items.Count == 0)
            {
                ddlAccountName.Enabled = false;
                btnSubmitAssignment.Enabled = false;
            }

        }
        /// <summary>
        /// Loads the record into the form. It saves the stored assignments and the original
        /// associated company so SetAccountNameAssignment can restore them, then calls it to draw
        /// the account section. If no record is found, the form stays blank.
        /// </summary>
        private void BindData()
        {
            ComporEntity entityCompor = new ComporEntity();

            Compor compor = entityCompor.GetComporByID(comporID);

            if (compor != null)
            {
                this.txtFirstName.Text = compor.FirstName;
                this.txtLastName.Text = compor.LastName;
                this.txtEmailAddress.Text = compor.EmailAddress;

                this.ddlUserAccessLevel.SelectedValue = compor.UserAccessLevelID.ToString();
                this.ddlAssociatedCompany.SelectedValue = compor.AssociatedCompanyName.ToString();
                this.hdnLastAssociatedCompany.Value = compor.AssociatedCompanyName.ToString();

                // Access level is fixed once the record exists.
                this.ddlUserAccessLevel.Enabled = false;

                if (!string.IsNullOrEmpty(compor.CellNumber))
                {
                    string[] phoneNumber = SetNumber(compor.CellNumber);

                    // The three boxes are filled only when the split yields exactly three parts.
                    // Any other stored format leaves them empty.
                    if (phoneNumber != null && (phoneNumber.Count() == 3))
                    {
                        this.txtBasicCellAreaCode.Text = phoneNumber[0];
                        this.txtBasicCellPhone1.Text = phoneNumber[1];
                        this.txtBasicCellPhone2.Text = phoneNumber[2];
                    }
                }

                List<ComporAccountDetail> assignedComporAccount = new ComporAccountDetailEntity().GetComporAccountAssignmentByComporID(comporID);
                this.ViewState["OldAssigedLocationList"] = assignedComporAccount;

                SetAccountNameAssignment();
            }
        }

        /// <summary>
        /// Turns a stored "(area)part1-part2" string into its three parts. For example,
        /// "(555)123-4567" becomes "555)123-4567", then "555-123-4567", then splits on "-" into
        /// "555", "123" and "4567". Null or empty input returns null.
        /// </summary>
        private string[] SetNumber(string number)
        {
            string[] phoneNumber = null;

            if (!string.IsNullOrEmpty(number))
            {
                number = number.Replace("(", "").Replace(")", "-");

                phoneNumber = number.Split('-');
            }

            return phoneNumber;
        }

        private void SaveData()
        {

            // Starts empty, so a save with no assigned accounts passes an empty list rather than
            // null.
            List<long> lstAssignedCompany = new List<long>();
            List<Company> currentAssigedAssociatedCompany = this.ViewState["CurrentAssigedAssociatedCompanyList"] as List<Company>;
            if (currentAssigedAssociatedCompany != null && currentAssigedAssociatedCompany.Count > 0)
            {
                lstAssignedCompany = currentAssigedAssociatedCompany.Select(x => x.ID).ToList();
            }

            ComporEntity entityCompor = new ComporEntity();

            Compor compor = null;

            if (comporID > 0)
            {
                compor = entityCompor.GetComporByID(comporID);
            }
            else
            {
                // Only new records get a generated password, encrypted with the configured shared
                // secret; edits keep the stored one.
                compor = entityCompor.Create();
                compor.IsDeleted = false;
                compor.Password = Cryptography.EncryptStringAES(GetNewPassword(), CommonLogic.GetConfigValue("sharedSecret"));
            }

            // The number is written only when all three parts are non-empty. When editing,
            // clearing any part therefore keeps the previously stored number rather than erasing
            // it.
            if (txtBasicCellAreaCode.Text.Length > 0 && txtBasicCellPhone1.Text.Length > 0 && txtBasicCellPhone2.Text.Length > 0)
            {
                compor.CellNumber = "(" + txtBasicCellAreaCode.Text.Trim() + ")" + txtBasicCellPhone1.Text.Trim() + "-" + txtBasicCellPhone2.Text.Trim();
            }
            compor.FirstName = this.txtFirstName.Text.Trim();
            compor.LastName = txtLastName.Text.Trim();
            compor.EmailAddress = this.txtEmailAddress.Text.Trim();
            compor.UserAccessLevelID = Convert.ToInt32(this.ddlUserAccessLevel.SelectedValue);
            compor.AssociatedCompanyName = this.ddlAssociatedCompany.SelectedValue;
            compor.InActive = false;

            // The compor, its account IDs and the welcome template's physical path are saved in
            // one call.
            entityCompor.SaveUserWithComporUserAssignment(compor, lstAssignedCompany, Server.MapPath(CommonLogic.GetConfigValue("WelcomeTemplate")).ToString());

            // Passing false lets the request finish normally rather than being ended where the
            // redirect is called.
            Response.Redirect("ListCompors.aspx?status=s", false);
        }


        /// <summary>
        /// Uses a 32-character hex GUID, without hyphens, as the password. If the text fails the
        /// at-least-6-characters-with-a-digit check, its last character is replaced by a random
        /// digit from 1 to 9: one random byte taken modulo 9 plus 1. For example, byte 200 gives
        /// 200 % 9 = 2, plus 1, so the digit is 3.
        /// </summary>
        private string GetNewPassword()
        {
            string newPassword = System.Guid.NewGuid().ToString("N");

            if (!isAlphaNumeric(newPassword))
            {
                using (var random = System.Security.Cryptography.RandomNumberGenerator.Create())
                {
                    byte[] buffer = new byte[1];
                    random.GetBytes(buffer);

                    newPassword = newPassword.Substring(0, newPassword.Length - 1) + ((buffer[0] % 9) + 1).ToString();
                }
            }

            newPassword = newPassword.Replace("*", "#");

            return newPassword;
        }

        private bool isAlphaNumeric(String strToCheck)
        {
            // Matches any string of six or more characters that contains at least one digit;
            // despite the method's name, it does not require letters.
            const string pattern = @"^.*(?=.{6,})(?=.*[\d]).*$";

            var r = new System.Text.RegularExpressions.Regex(pattern);

            return r.IsMatch(strToCheck);
        }

        /// <summary>
        /// Generates and encrypts a fresh password for the loaded record, then passes it with the
        /// reset template path to ResetComporPassword. The on-page message reports success or a
        /// missing record.
        /// </summary>
        protected void btnResetPassword_Click(object sender, EventArgs e)
        {
            ComporEntity entityCompor = new ComporEntity();

            Compor compor = entityCompor.GetComporByID(comporID);

            if (compor != null)
            {
                compor.Password = Cryptography.EncryptStringAES(GetNewPassword(), CommonLogic.GetConfigValue("sharedSecret"));

                entityCompor.ResetComporPassword(compor, Server.MapPath(CommonLogic.GetConfigValue("ResetPasswordTemplate")).ToString());

                CommonHelper.ShowMessage(MessageType.Success, "An email message with compor login details has been sent to the current compor email address.", this.divMsg, this.lblMsg);
            }
            else
            {
                CommonHelper.ShowMessage(MessageType.Error, "Compor not found in system.", this.divMsg, this.lblMsg);
            }
        }
    }
}
