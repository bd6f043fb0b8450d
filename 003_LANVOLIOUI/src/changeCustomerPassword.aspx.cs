/*
 * When the submit button is clicked, loads the customers returned by
 * customerRecordWithNullPassword and gives each one a new password through ChangeCustomerPassword.
 * Each password is the first name, the last name, 32 hex digits from a new GUID, and a fixed
 * suffix; blank names are replaced by placeholders. A success message is shown unless fetching the
 * list throws, in which case the exception message is shown.
 */
using LANVOLIO.BAL; using LANVOLIO.DAL; using LANVOLIO.UI.Helper; using LANVOLIO.Utility; using System; using System.Collections.Generic;
using System.Linq; using System.Web; using System.Web.UI; using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace LANVOLIO.UI
{
    public partial class changeCustomerPassword : System.Web.UI.Page
    {
        #region Page Events
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected void submit_Click(object sender, EventArgs e)
        {
            getAllEmptyPasswordDataAndupdate();
        }
        #endregion

        #region Public Method
        private void getAllEmptyPasswordDataAndupdate()
        {
            try
            {
                CustomerEntity customerEntity = new CustomerEntity();
                List<Customer> customerList = new List<Customer>();
                customerList = customerEntity.customerRecordWithNullPassword();

                string dd = DateTime.Now.ToString("yyyyMMdd");
                string lastChar = "12#";
                for (int i = 0; i < customerList.Count; i++)
                {
                    string fname = customerList[i].FirstName;
                    string lname = customerList[i].LastName;
                    // Only empty strings are replaced; a null name stays null and adds nothing
                    // when the password is concatenated.
                    if (fname == "")
                    {
                        fname = "AB";
                    }
                    if (lname == "")
                    {
                        lname = "YZ";
                    }
                    // The bool result is not checked, so a customer whose update fails or throws
                    // is skipped silently and the success message still appears.
                    updateCustomerPasswod(fname, lname, dd, lastChar, customerList[i].ID);
                }
                CommonHelper.ShowMessage(MessageType.Success, "Success", divMsg, lblMsg);
            }
            catch (Exception ex)
            {
                CommonHelper.ShowMessage(MessageType.Error, ex.Message, divMsg, lblMsg);
            }
        }

        private bool updateCustomerPasswod(string firstName, string lastName, string todayDate, string lastChar, long customerID)
        {
            try
            {
                // With both names blank this gives "AB" + "YZ" + 32 hex characters (GUID format
                // "N" has no dashes) + "12#", 39 characters in all.
                string pass = firstName + lastName + Guid.NewGuid().ToString("N") + lastChar;
                CustomerEntity customerEntity = new CustomerEntity();
                return customerEntity.ChangeCustomerPassword(customerID, pass);
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion
    }
}
