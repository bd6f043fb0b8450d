// Stand-in for Microsoft.Reporting.WebForms' ReportViewer, written for this project: only the members
// the pages call. The .rdlc layouts are not read; the viewer shows its LocalReport as LocalReport.ToHtml
// writes it: the parameters, then one table per data source.
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Microsoft.Reporting.WebForms
{
    public enum ProcessingMode
    {
        Local,
        Remote
    }

    public class ReportViewer : WebControl
    {
        public ReportViewer()
            : base(HtmlTextWriterTag.Div)
        {
        }

        public ProcessingMode ProcessingMode { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public LocalReport LocalReport { get; } = new LocalReport();

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.Write(LocalReport.ToHtml());
        }
    }
}
