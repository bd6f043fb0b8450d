/*
 * Fills a small instruction panel, chosen by the type query value. Operator and Occupant load the
 * content of the receipt template for the matching template code, noteForOccupant shows a fixed
 * note with an empty header, and any other value leaves both labels unchanged.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using LANVOLIO.BAL;
using LANVOLIO.BAL.ServiceClass;
using LANVOLIO.DAL;
using LANVOLIO.Utility;


namespace LANVOLIO.UI
{
    public partial class QuestionMarkData : Page
    {
        private string Type = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(CommonLogic.QueryString("type")))
            {
                // The literal "undefined" is treated like a missing value and leaves Type empty.
                Type = !string.IsNullOrEmpty(Convert.ToString(Request.QueryString["type"])) && Convert.ToString(Request.QueryString["type"]) != "undefined" ? Convert.ToString(Request.QueryString["type"]) : "";
            }
            DefineOperatorOccupant definedata = new DefineOperatorOccupant();

            // The type comparisons are case-sensitive.
            if (Type == "Operator")
            {
                // If no template exists for the code, reading TemplateContent from the null result
                // throws.
                definedata.DefineOperator = new ReceiptTemplateEntity().GetReceiptTemplateByTemplateCode(Convert.ToInt32(TemplateCode.Operator)).TemplateContent;
                lblQuestionMarkMsg.Text = definedata.DefineOperator;
                headerValue.Text = "Operator Instruction";
            }
            else if (Type == "Occupant")
            {
                definedata.DefineOccupant = new ReceiptTemplateEntity().GetReceiptTemplateByTemplateCode(Convert.ToInt32(TemplateCode.Occupant)).TemplateContent;
                lblQuestionMarkMsg.Text = definedata.DefineOccupant;
                headerValue.Text = "Occupant Instruction";
            }
            else if (Type == "noteForOccupant")
            {
                headerValue.Text = "";
                lblQuestionMarkMsg.Text = "Note : For this Device, the Operator may be a different individual than the Occupant.Please be sure to make the correct selection(s) as per the Operator definitions.";
            }
        }
    }
}
