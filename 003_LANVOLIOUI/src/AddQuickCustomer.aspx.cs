/*
 * Takes a short new-customer form, checks that the cell number is not already used by another
 * customer, and saves a new Customer with a generated encrypted password. The custom validator
 * runs before btnSubmit_Click reads Page.IsValid, so SaveData is only reached for a number that
 * passed the duplicate check.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using LANVOLIO;
using LANVOLIO.DAL;
using LANVOLIO.BAL;
using LANVOLIO.Utility;
using System.IO;

namespace LANVOLIO.UI
{
    public partial class AddQuickCustomer : System.Web.UI.Page
    {

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            Response.Redirect("ListCustomer.aspx", false);
        }
        /// <summary>
        /// Builds the cell number in the same "(area)part1-part2" shape that SaveData stores, e.g.
        /// 555, 123, 4567 gives "(555)123-4567", and fails validation when
        /// IsDuplicateCellNumberOfCustomer returns true for it with 0 as the second argument.
        /// </summary>
        protected void cusCustom_ServerPhoneNumberValidate(object sender, ServerValidateEventArgs e)
        {
            CustomerEntity objBAL = new CustomerEntity();
            string CellNumber = "(" + txtBasicCellAreaCode.Text.Trim() + ")" + txtBasicCellPhone1.Text.Trim() + "-" + txtBasicCellPhone2.Text.Trim();
            if (objBAL.IsDuplicateCellNumberOfCustomer(CellNumber, 0))
            {
                e.IsValid = false;
                return;
            }
            e.IsValid = true;
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            if (Page.IsValid)
            {
                SaveData();
            }
        }

        private void SaveData()
        {

            CustomerEntity objBAL = new CustomerEntity();
            Customer obj = objBAL.Create();
            obj.FirstName = txtFirstName.Text.Trim();
            obj.LastName = txtLastName.Text.Trim();
            // A phone number is set only when all three of its boxes have text; if any box is
            // empty the property keeps whatever value Create gave it.
            if (txtBasicCellAreaCode.Text.Length > 0 && txtBasicCellPhone1.Text.Length > 0 && txtBasicCellPhone2.Text.Length > 0)
            {
                obj.CellNumber = "(" + txtBasicCellAreaCode.Text.Trim() + ")" + txtBasicCellPhone1.Text.Trim() + "-" + txtBasicCellPhone2.Text.Trim();
            }
            if (txtBasicHomeAreaCode.Text.Length > 0 && txtBasicHomePhone1.Text.Length > 0 && txtBasicHomePhone2.Text.Length > 0)
            {
                obj.HomeNumber = "(" + txtBasicHomeAreaCode.Text.Trim() + ")" + txtBasicHomePhone1.Text.Trim() + "-" + txtBasicHomePhone2.Text.Trim();
            }
            obj.EmailAddress = txtEmail.Text.Trim();
            obj.IsCompleted = false;
            obj.CreatedBy = Helper.Authentication.GetLoggedUserID();

            string strpassKey = "12#";
            // Math.Min keeps Substring in range for short names: "Jo" or longer gives two
            // characters, "J" gives "J", and an empty box gives "", which the check below
            // replaces.
            string strFirstChar = txtFirstName.Text.Substring(0, Math.Min(2, txtFirstName.Text.Length));  //extract first 2 characters of firstname

            string strLastChar = txtLastName.Text.Substring(0, Math.Min(2, txtLastName.Text.Length));  //extract first 2 characters of lastname

            //append AB / YZ if empty
            if (strFirstChar == "")
            {
                strFirstChar = "AB";
            }
            if (strLastChar == "")
            {
                strLastChar = "YZ";
            }
            // Two name prefixes, a new GUID as 32 hex digits without hyphens, and a fixed suffix
            // form a different plain text on each save, e.g. "Jo" + "Sm" + 32 digits + 3-character
            // suffix is 39 characters.
            string CombineText = strFirstChar + strLastChar + Guid.NewGuid().ToString("N") + strpassKey;
            string sharedSecret;
            sharedSecret = LANVOLIO.Utility.CommonLogic.GetConfigValue("sharedSecret");
            // The key comes from the "sharedSecret" config value.
            obj.Password = Cryptography.EncryptStringAES(CombineText, sharedSecret);

            objBAL.Save(obj);
            // Passing false lets the request finish instead of ending the response at once, and
            // status=s goes to the list page after the save.
            Response.Redirect("ListCustomer.aspx?status=s", false);
        }

    }
}
