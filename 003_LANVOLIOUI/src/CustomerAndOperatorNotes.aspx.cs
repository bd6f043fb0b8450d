/*
 * Shows the note stored on one customer or one operator, picked by the forcustomer and id query
 * values, under a header naming that person. Both branches load the record by ID and HTML-encode
 * the formatted name into the header. They then either render the note or reveal the no-data row.
 */
using System;
using System.Web;
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.UI.Helper;
using LANVOLIO.Utility;

namespace LANVOLIO.UI
{
    public partial class CustomerAndOperatorNotes : System.Web.UI.Page
    {
        #region[--Page Load Event--]
        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding happens only on the first GET and only when both query values are present;
            // postbacks and incomplete query strings bind nothing.
            if (!Page.IsPostBack && !String.IsNullOrEmpty(CommonLogic.QueryString("forcustomer")) && !String.IsNullOrEmpty(CommonLogic.QueryString("id")))
            {
                // forcustomer is lower-cased before comparing, so 'yes' or 'YES' picks the
                // customer branch and any other value picks the operator branch.
                BindCustomerAndOperatorNotes(CommonLogic.QueryString("forcustomer").ToLower() == "yes", Convert.ToInt32(CommonLogic.QueryString("id")));
            }
        }
        #endregion

        #region --- Method ---

        /// <summary>
        /// Bind customer and operator notes
        /// </summary>
        /// <param name="isForCustomer"></param>
        /// <param name="entityID"></param>
        private void BindCustomerAndOperatorNotes(bool isForCustomer, long entityID)
        {
            // Hidden up front and shown only when a record is found but its note is empty, so an
            // unknown ID leaves both the note and this row empty.
            trNoDataFound.Visible = false;
            if (isForCustomer)
            {
                CustomerEntity objCustomerEntity = new CustomerEntity();
                Customer objCustomer = objCustomerEntity.GetCustomerByID(entityID);
                if (objCustomer != null)
                {
                    ltrCustomerOperatorNoteHeader.Text = "Customer Notes for '" + HttpUtility.HtmlEncode(CommonHelper.SetNameInFormate(objCustomer.FirstName, Convert.ToString(objCustomer.MiddleName), objCustomer.LastName))+"'";

                    if (string.IsNullOrEmpty(objCustomer.Note))
                    {
                        trNoDataFound.Visible = true;
                    }
                    else
                    {
                        // Encoding runs before the newline replacement, so the inserted break tags
                        // are the only markup; only the exact Environment.NewLine sequence becomes
                        // two breaks.
                        ltrCustomerOperatorNote.Text = HttpUtility.HtmlEncode(objCustomer.Note).Replace(Environment.NewLine, "<br><br>");
                    }
                }
            }
            else
            {
                OperatorEntity objEntity = new OperatorEntity();
                Operator objOperator = objEntity.GetOperatorByID(entityID);

                if (objOperator != null)
                {
                    ltrCustomerOperatorNoteHeader.Text = "Operator Notes for '" + HttpUtility.HtmlEncode(CommonHelper.SetNameInFormate(objOperator.FirstName, Convert.ToString(objOperator.MiddleName), objOperator.LastName))+"'";

                    // Unlike the customer branch, a note made only of whitespace also counts as
                    // empty here.
                    if (!String.IsNullOrEmpty(objOperator.Note) && !String.IsNullOrEmpty(objOperator.Note.Trim()))
                    {
                        ltrCustomerOperatorNote.Text = HttpUtility.HtmlEncode(objOperator.Note).Replace(Environment.NewLine, "<br><br>");
                    }
                    else
                    {
                        trNoDataFound.Visible = true;
                    }
                }
            }
        }
        #endregion
    }
}
