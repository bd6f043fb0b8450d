// Stand-in for AjaxControlToolkit's ValidatorCalloutExtender, written for this project: the pages only
// declare it, and their markup sets TargetControlID. It runs no script: when the target validator
// failed, it writes the validator's error message where it stands.
using System.Web;
using System.Web.UI;

namespace AjaxControlToolkit
{
    public class ValidatorCalloutExtender : Control
    {
        /// <summary>ID of the validator whose message this shows.</summary>
        public string TargetControlID { get; set; }

        protected override void Render(HtmlTextWriter writer)
        {
            var validator = NamingContainer.FindControl(TargetControlID ?? "") as IValidator;
            if (validator == null || validator.IsValid || string.IsNullOrEmpty(validator.ErrorMessage))
            {
                return;
            }
            writer.Write("<span class=\"validator-callout\">"
                + HttpUtility.HtmlEncode(validator.ErrorMessage) + "</span>");
        }
    }
}
