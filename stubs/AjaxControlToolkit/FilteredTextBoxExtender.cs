// Stand-in for AjaxControlToolkit's FilteredTextBoxExtender, written for this project: the pages only
// declare it, and their markup sets TargetControlID, FilterType, FilterMode, ValidChars and
// InvalidChars. It renders nothing itself; a small script keeps in the target box only the characters
// these settings allow, each time the user types or pastes. The validators still check what is posted.
using System;
using System.Linq;
using System.Web;
using System.Web.UI;

namespace AjaxControlToolkit
{
    [Flags]
    public enum FilterTypes
    {
        Custom = 1,
        Numbers = 2,
        UppercaseLetters = 4,
        LowercaseLetters = 8
    }

    public enum FilterModes
    {
        ValidChars,
        InvalidChars
    }

    public class FilteredTextBoxExtender : Control
    {
        public string TargetControlID { get; set; }
        public FilterTypes FilterType { get; set; } = FilterTypes.Custom;
        public FilterModes FilterMode { get; set; }
        public string ValidChars { get; set; }
        public string InvalidChars { get; set; }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Control box = NamingContainer.FindControl(TargetControlID ?? "");
            if (box == null)
            {
                return;
            }
            // The characters that are taken out: those outside the allowed kinds and ValidChars, or
            // (FilterMode InvalidChars) those in InvalidChars.
            string chars = (FilterType.HasFlag(FilterTypes.Numbers) ? "0-9" : "") + (FilterType.HasFlag(FilterTypes.UppercaseLetters) ? "A-Z" : "")
                + (FilterType.HasFlag(FilterTypes.LowercaseLetters) ? "a-z" : "") + Escape(FilterType.HasFlag(FilterTypes.Custom) ? ValidChars : "");
            string removed = FilterMode == FilterModes.InvalidChars ? "[" + Escape(InvalidChars) + "]" : "[^" + chars + "]";
            ScriptManager.RegisterStartupScript(this, typeof(FilteredTextBoxExtender), box.ClientID, "(function (box) {\n"
                + "    if (box) box.addEventListener('input', function () { var kept = box.value.replace(new RegExp('" + HttpUtility.JavaScriptStringEncode(removed) + "', 'g'), ''); if (kept != box.value) box.value = kept; });\n"
                + "})(document.getElementById('" + box.ClientID + "'));", true);
        }

        /// <summary>The characters as they stand in a character class of a script's regular expression.</summary>
        private static string Escape(string chars) =>
            string.Concat((chars ?? "").Select(ch => char.IsLetterOrDigit(ch) ? ch.ToString() : "\\" + ch));
    }
}
