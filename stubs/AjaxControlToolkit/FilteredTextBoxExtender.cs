// Stand-in for AjaxControlToolkit's FilteredTextBoxExtender, written for this project: the pages only
// declare it, and their markup sets TargetControlID, FilterType, FilterMode, ValidChars and
// InvalidChars. Filtering keystrokes needs the toolkit's script, so it keeps the settings and renders
// nothing (as a plain Control with no children does); the validators still check what is posted.
using System;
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
    }
}
