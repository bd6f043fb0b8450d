// Stand-in for AjaxControlToolkit's ValidatorCalloutExtender, written for this project: the pages only
// declare it, and their markup sets TargetControlID. Where it stands it writes the target validator's
// error message when the validator failed on the server; and a small script writes or clears the message
// there each time the browser's validation (Page_ClientValidate) runs.
using System;
using System.Web;
using System.Web.UI;

namespace AjaxControlToolkit
{
    public class ValidatorCalloutExtender : Control
    {
        // Mono's validation script keeps each validator's result in _isvalid, and its message in errormessage.
        private const string Script = @"(function (validate) {
    if (!validate || validate.callouts) return;
    window.Page_ClientValidate = function () {
        var valid = validate.apply(this, arguments), callouts = document.querySelectorAll('span.validator-callout');
        for (var i = 0; i < callouts.length; i++) {
            var validator = document.getElementById(callouts[i].getAttribute('data-validator'));
            if (validator && typeof validator._isvalid == 'boolean') {
                callouts[i].textContent = validator._isvalid ? '' : validator.errormessage;
            }
        }
        return valid;
    };
    window.Page_ClientValidate.callouts = true;
})(window.Page_ClientValidate);";

        /// <summary>ID of the validator whose message this shows.</summary>
        public string TargetControlID { get; set; }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            // Through the ScriptManager, so that a callout first shown by a partial postback gets it too.
            ScriptManager.RegisterStartupScript(this, typeof(ValidatorCalloutExtender), "callouts", Script, true);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            var validator = NamingContainer.FindControl(TargetControlID ?? "") as IValidator;
            if (validator == null || string.IsNullOrEmpty(validator.ErrorMessage))
            {
                return;
            }
            writer.Write("<span data-validator=\"" + ((Control)validator).ClientID + "\" class=\"validator-callout\">"
                + (validator.IsValid ? "" : HttpUtility.HtmlEncode(validator.ErrorMessage)) + "</span>");
        }
    }
}
