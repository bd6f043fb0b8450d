/*
 * Serves the account form for super administrators and either adds a company record or edits the
 * one chosen by the id query value. On first load it fills the state and location lists; when
 * editing, BindData then copies the stored company into the controls. BindData splits stored phone
 * strings into area code and two parts, and chooses between the state list and free-text state and
 * country. Two custom validators check the account name and PO number for duplicates. On a valid
 * submit, SaveData reverses that mapping, rebuilds the phone strings, nulls optional clauses whose
 * checkbox is cleared, saves and redirects to the list.
 */
using LANVOLIO.UI.Helper;
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using LANVOLIO.Utility;
using LANVOLIO.DAL;
using LANVOLIO.BAL;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Data.Entity.Core.Objects;
using System.IO;
using System.Xml.Serialization;

namespace LANVOLIO.UI
{
    public partial class AddAccount : System.Web.UI.Page
    {
        private int accountID;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Response.Redirect with one argument ends the response, so users without the super
            // administrator role stop here.
            if (!Authentication.HasLoggedUserAsSuperAdmin())
            {
                Response.Redirect("NoAccess.aspx");
            }
            // Set on every request, postbacks included, because the validators and SaveData read
            // it and the page instance does not keep it between requests.
            if (!string.IsNullOrEmpty(CommonLogic.QueryString("id")))
            {
                accountID = Convert.ToInt32(CommonLogic.QueryString("id"));
            }
            if (!Page.IsPostBack)
            {
                // Both lists are bound before BindData so that the stored state and location
                // values can be found and selected in them.
                BindState();
                BindLocation();
                if (accountID > 0)
                {
                    BindData();
                    lblHeader.Text = "Edit Account";
                    Page.Title = "Edit Account";
                }
                else
                {
                    lblHeader.Text = "Add Account";
                    Page.Title = "Add Account";
                }

                // The returnURL value is URL-decoded and kept only if CommonHelper.IsLocalUrl
                // accepts it; otherwise the back button script gets an empty string.
                string referenceURL = string.Empty;
                if (!string.IsNullOrEmpty(Convert.ToString(Request.QueryString["returnURL"])))
                {
                    referenceURL = HttpUtility.UrlDecode(Convert.ToString(Request.QueryString["returnURL"]));
                    if (!CommonHelper.IsLocalUrl(referenceURL))
                    {
                        referenceURL = string.Empty;
                    }
                }

                // JavaScriptStringEncode escapes quotes and backslashes so the value stays inside
                // the quoted script argument. The trailing return false stops the click from
                // posting back, so btnBack_Click does not run for this click.
                btnBack.OnClientClick = " RedirectURL('" + HttpUtility.JavaScriptStringEncode(referenceURL) + "'); return false;";
            }
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            Response.Redirect("ListAccount.aspx", false);
        }

        protected void cvDuplicateAccountName_ServerAccountNameValidate(object sender, ServerValidateEventArgs e)
        {
            // The name is trimmed, the same way SaveData stores it, and sent with the current id,
            // which is zero for a new account.
            if (new CompanyEntity().IsDuplicateAccountName(e.Value.Trim(), accountID))
            {
                e.IsValid = false;
            }
            else
            {
                e.IsValid = true;
            }
        }

        protected void cusCustom_ServertxtPONumberValidate(object sender, ServerValidateEventArgs e)
        {

            // accountID is widened to long for this call, and the PO value is passed exactly as
            // typed.
            if (new CompanyEntity().IsDuplicatePONumber(e.Value, Convert.ToInt64(accountID)))
            {
                e.IsValid = false;
            }
            else
            {
                e.IsValid = true;
            }
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            if (Page.IsValid)
            {
                SaveData();
            }
        }

        private void BindState()
        {
            var state = new StateEntity().GetAllState();
            if (state != null && state.Count > 0)
            {
                ddlState.DataSource = state;
                ddlState.DataTextField = "StateName";
                ddlState.DataValueField = "ID";
                ddlState.DataBind();
            }

            // The placeholder with value 0 is inserted after DataBind, because binding replaces
            // the items. When no states come back, it is the only entry.
            ddlState.Items.Insert(0, new ListItem("Select State", "0"));
        }

        private void BindData()
        {
            CompanyEntity companyEntity = new CompanyEntity();
            LANVOLIO.DAL.Company company = companyEntity.GetCompanyByID(accountID);


            txtAccountName.Text = company.AccountName;
            txtAssociatedCompany.Text = company.AssociatedCompany;
            txtAddress1.Text = company.Address1;
            txtAddress2.Text = company.Address2;
            txtCity.Text = company.City;

            // Setting SelectedValue to a value not in the list throws, so the lookup guards it. An
            // unknown or null state id (null gives an empty string) leaves the placeholder
            // selected.
            if (ddlState.Items.FindByValue(company.StateID.ToString()) != null)
            {
                ddlState.SelectedValue = company.StateID.ToString();
            }

            // There are three cases. A stored country equal to CommonHelper.country selects that
            // entry. Otherwise, a positive state id selects the first country entry. Otherwise,
            // the form switches to Other mode: it shows the free-text state and country boxes,
            // hides the state list and fills the boxes from the record.
            if (company.OtherCountry != null && company.OtherCountry.ToLower() == CommonHelper.country.ToLower())
            {
                ddlOtherCountry.SelectedValue = company.OtherCountry;
            }
            else
            {
                if (company.StateID != null && Convert.ToInt32(company.StateID) > 0)
                {
                    ddlOtherCountry.SelectedIndex = 0;
                }
                else
                {
                    divOtherCountryText.Attributes.Add("style", "display:block");
                    divOtherStateText.Attributes.Add("style", "display:block");
                    divOtherStateDropDown.Attributes.Add("style", "display:none");
                    ddlOtherCountry.SelectedValue = "Other";
                    txtOtherState.Text = company.OtherState;
                    txtOtherCountry.Text = company.OtherCountry;
                }


            }

            txtZip.Text = company.Zip;

            if (ddlLocation.Items.FindByValue(company.LocationID.ToString()) != null)
            {
                ddlLocation.SelectedValue = company.LocationID.ToString();
            }
            // The fields are filled only when the stored phone splits into exactly three parts;
            // any other format leaves the three boxes empty.
            string[] officePhoneNumber = SetNumber(company.OfficePhoneNumber);
            if (officePhoneNumber != null && officePhoneNumber.Count() == 3)
            {
                txtOfficeAreaCode.Text = officePhoneNumber[0];
                txtOfficePhone1.Text = officePhoneNumber[1];
                txtOfficePhone2.Text = officePhoneNumber[2];
            }
            string[] officeFaxNumber = SetNumber(company.OfficeFax);
            if (officeFaxNumber != null && officeFaxNumber.Count() == 3)
            {
                txtOfficeFaxAreaCode.Text = officeFaxNumber[0];
                txtOfficeFaxPhone1.Text = officeFaxNumber[1];
                txtOfficeFaxPhone2.Text = officeFaxNumber[2];
            }
            txtTaxRate.Text = company.TaxRate.ToString();
            txtPONumber.Text = company.PONumber;
            txtEmailAddress.Text = company.CompanyEmail;
            txtContactName.Text = company.ContactName;
            txtContactPersonEmail.Text = company.ContactEmail;


            string[] contactPersonCellNumber = SetNumber(company.ContactCellPhone);
            if (contactPersonCellNumber != null && contactPersonCellNumber.Count() == 3)
            {
                txtContactPersonCellAreaCode.Text = contactPersonCellNumber[0];
                txtContactPersonCellPhone1.Text = contactPersonCellNumber[1];
                txtContactPersonCellPhone2.Text = contactPersonCellNumber[2];
            }

            // Each optional clause ticks its checkbox only when text is stored; SaveData nulls the
            // text whenever the box is unticked, so the two stay in step.
            if (!string.IsNullOrEmpty(company.ProvidedBy))
            {
                chkProvidedBy.Checked = true;
                txtProvidedBy.Text = company.ProvidedBy;
            }
            if (!string.IsNullOrEmpty(company.AndItsAffiliates))
            {
                chkAndTtsAffiliates.Checked = true;
                txtAndTtsAffiliates.Text = company.AndItsAffiliates;
            }
            if (!string.IsNullOrEmpty(company.CompanyName))
            {
                chkCompanyName.Checked = true;
                txtCompanyName.Text = company.CompanyName;
            }
            if (!string.IsNullOrEmpty(company.Complaints))
            {
                chkComplaints.Checked = true;
                txtComplaints.Text = company.Complaints;
            }
            if (!string.IsNullOrEmpty(company.EquipmentThrough))
            {
                chkEquipmentThrough.Checked = true;
                txtEquipmentThrough.Text = company.EquipmentThrough;
            }

        }

        /// <summary>
        /// Turns the stored form (area)prefix-line back into parts. For example, (555)123-4567
        /// loses the ( to give 555)123-4567, the ) then becomes -, giving 555-123-4567, and
        /// splitting on - yields three items. Null or empty input returns null.
        /// </summary>
        private string[] SetNumber(string number)
        {
            if (!string.IsNullOrEmpty(number))
            {
                string newNumber = number.Replace("(", "");
                newNumber = newNumber.Replace(")", "-");

                var areaCode = newNumber.Split('-');

                return areaCode.ToArray();
            }
            else
            {
                return null;
            }

        }

        private void SaveData()
        {

            CompanyEntity companyEntity = new CompanyEntity();
            LANVOLIO.DAL.Company company;

            // Edits load the stored row and stamp UpdatedBy; new records come from Create and
            // stamp CreatedBy, both with the logged-in user id.
            if (accountID > 0)
            {
                company = companyEntity.GetCompanyByID(accountID);
                company.UpdatedBy = Authentication.GetLoggedUserID();
            }
            else
            {
                company = companyEntity.Create();
                company.CreatedBy = Authentication.GetLoggedUserID();
            }

            company.AssociatedCompany = txtAssociatedCompany.Text.Trim();
            company.AccountName = txtAccountName.Text.Trim();
            company.PONumber = txtPONumber.Text.Trim();
            company.Address1 = txtAddress1.Text.Trim();
            company.Address2 = txtAddress2.Text.Trim();
            company.City = txtCity.Text.Trim();
            // This mirrors BindData. When the chosen country equals CommonHelper.country, the
            // state comes from the list, placeholder 0 stores null and OtherState is cleared. Any
            // other choice stores the typed country and state and clears StateID.
            if (ddlOtherCountry.SelectedValue.ToLower() == CommonHelper.country.ToLower())
            {
                company.OtherCountry = ddlOtherCountry.SelectedValue;
                company.OtherState = null;
                if (ddlState.SelectedValue == "0")
                {
                    company.StateID = null;
                }
                else
                {
                    company.StateID = Convert.ToInt32(ddlState.SelectedValue);
                }
            }
            else
            {
                company.OtherCountry = txtOtherCountry.Text.Trim();
                company.OtherState = txtOtherState.Text.Trim();
                company.StateID = null;
            }
            company.Zip = txtZip.Text.Trim();
            // If no destination is chosen, the placeholder value 0 is stored as is.
            company.LocationID = Convert.ToInt32(ddlLocation.SelectedValue);

            // A phone is rebuilt as (area)prefix-line only when all three boxes have text; for
            // example, 555, 123 and 4567 give (555)123-4567. If any box is empty, the property is
            // not assigned, so an edited record keeps its previous value.
            if (txtOfficeAreaCode.Text.Length > 0 && txtOfficePhone1.Text.Length > 0 && txtOfficePhone2.Text.Length > 0)
            {
                company.OfficePhoneNumber = "(" + txtOfficeAreaCode.Text.Trim() + ")" + txtOfficePhone1.Text.Trim() + "-" + txtOfficePhone2.Text.Trim();
            }
            if (txtOfficeFaxAreaCode.Text.Length > 0 && txtOfficeFaxPhone1.Text.Length > 0 && txtOfficeFaxPhone2.Text.Length > 0)
            {
                company.OfficeFax = "(" + txtOfficeFaxAreaCode.Text.Trim() + ")" + txtOfficeFaxPhone1.Text.Trim() + "-" + txtOfficeFaxPhone2.Text.Trim();
            }
            // Convert.ToDecimal parses with the current culture and throws FormatException on text
            // that is not a number.
            company.TaxRate = Convert.ToDecimal(txtTaxRate.Text.Trim());
            company.CompanyEmail = txtEmailAddress.Text.Trim();
            company.ContactName = txtContactName.Text.Trim();
            company.ContactEmail = txtContactPersonEmail.Text.Trim();
            if (txtContactPersonCellAreaCode.Text.Length > 0 && txtContactPersonCellPhone1.Text.Length > 0 && txtContactPersonCellPhone2.Text.Length > 0)
            {
                company.ContactCellPhone = "(" + txtContactPersonCellAreaCode.Text.Trim() + ")" + txtContactPersonCellPhone1.Text.Trim() + "-" + txtContactPersonCellPhone2.Text.Trim();
            }

            // Each optional clause is stored only while its checkbox is ticked; unticking the box
            // sets the field to null, which BindData later reads as unchecked.
            if (chkProvidedBy.Checked)
            {
                company.ProvidedBy = txtProvidedBy.Text.Trim();
            }
            else
            {
                company.ProvidedBy = null;
            }

            if (chkAndTtsAffiliates.Checked)
            {
                company.AndItsAffiliates = txtAndTtsAffiliates.Text.Trim();
            }
            else
            {
                company.AndItsAffiliates = null;
            }

            if (chkComplaints.Checked)
            {
                company.Complaints = txtComplaints.Text.Trim();
            }
            else
            {
                company.Complaints = null;
            }

            if (chkCompanyName.Checked)
            {
                company.CompanyName = txtCompanyName.Text.Trim();
            }
            else
            {
                company.CompanyName = null;
            }

            if (chkEquipmentThrough.Checked)
            {
                company.EquipmentThrough = txtEquipmentThrough.Text.Trim();
            }
            else
            {
                company.EquipmentThrough = null;
            }

            companyEntity.Save(company);
            // Passing false lets the request finish normally instead of ending it; status=s is
            // carried to the list page.
            Response.Redirect("ListAccount.aspx?status=s", false);
        }
        private void BindLocation()
        {
            // Items are cleared before binding. The Select Destination entry with value 0 is
            // inserted after DataBind so that it stays first.
            ddlLocation.Items.Clear();
            var location = new LocationEntity().GetAllLocation();
            if (location != null && location.Count > 0)
            {
                ddlLocation.DataSource = location;
                ddlLocation.DataTextField = "LocationName";
                ddlLocation.DataValueField = "ID";
                ddlLocation.DataBind();
            }
            ddlLocation.Items.Insert(0, new ListItem("Select Destination", "0"));
        }
    }
}
