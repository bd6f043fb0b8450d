// Stand-in for Microsoft.Reporting.WebForms' LocalReport and the types it takes, written for this
// project: only the members the pages call. The .rdlc file at ReportPath is not read (there is none);
// the report is its parameters, then each data source as a table with a column per public property of
// its items. Render("PDF") writes that same HTML to a PDF through the HiQPdf stand-in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web;

namespace Microsoft.Reporting.WebForms
{
    public class ReportDataSource
    {
        public ReportDataSource()
        {
        }

        public ReportDataSource(string name, object dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }

        public string Name { get; set; }
        /// <summary>The rows: a list of items.</summary>
        public object Value { get; set; }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }

    public class ReportParameter
    {
        public ReportParameter(string name, string value)
            : this(name, value, true)
        {
        }

        public ReportParameter(string name, string value, bool visible)
        {
            Name = name;
            Values.Add(value);
            Visible = visible;
        }

        public string Name { get; set; }
        public StringCollection Values { get; } = new StringCollection();
        public bool Visible { get; set; }
    }

    /// <summary>A note from rendering; the stand-in gives none.</summary>
    public sealed class Warning
    {
    }

    public class LocalReport
    {
        private readonly List<ReportParameter> parameters = new List<ReportParameter>();

        /// <summary>Kept only: the stand-in has no layouts.</summary>
        public string ReportPath { get; set; }
        public bool EnableHyperlinks { get; set; }
        public ReportDataSourceCollection DataSources { get; } = new ReportDataSourceCollection();

        public void SetParameters(ReportParameter parameter)
        {
            SetParameters(new[] { parameter });
        }

        /// <summary>A parameter set again replaces the one of the same name.</summary>
        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (ReportParameter parameter in parameters)
            {
                this.parameters.RemoveAll(p => p.Name == parameter.Name);
                this.parameters.Add(parameter);
            }
        }

        /// <summary>Nothing to redo: the stand-in reads the data sources each time it renders.</summary>
        public void Refresh()
        {
        }

        /// <summary>Renders the report; "PDF" is the only format the pages ask for.</summary>
        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding, out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            if (!string.Equals(format, "PDF", StringComparison.OrdinalIgnoreCase))
            {
                throw new NotSupportedException("The report stand-in renders only PDF, not " + format);
            }
            mimeType = "application/pdf";
            encoding = null;
            fileNameExtension = "pdf";
            streams = new string[0];
            warnings = new Warning[0];
            var converter = new HiQPdf.HtmlToPdf();
            converter.Document.PageOrientation = HiQPdf.PdfPageOrientation.Landscape;
            converter.Document.Margins = new HiQPdf.PdfMargins(28);
            return converter.ConvertHtmlToMemory(ToHtml(), null);
        }

        /// <summary>The parameters as "Name: value" lines, then each data source under its name as a table.</summary>
        internal string ToHtml()
        {
            var html = new StringBuilder();
            foreach (ReportParameter parameter in parameters)
            {
                html.Append("<div>").Append(HttpUtility.HtmlEncode(parameter.Name)).Append(": ")
                    .Append(HttpUtility.HtmlEncode(string.Join(", ", parameter.Values.Cast<string>()))).Append("</div>\n");
            }
            foreach (ReportDataSource dataSource in DataSources)
            {
                var rows = dataSource.Value as IEnumerable ?? new object[0];
                Type itemType = ItemType(rows);
                PropertyInfo[] columns = itemType == null ? new PropertyInfo[0]
                    : itemType.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.GetIndexParameters().Length == 0).ToArray();
                html.Append("<h3>").Append(HttpUtility.HtmlEncode(dataSource.Name)).Append("</h3>\n<table border=\"1\">\n<tr>");
                foreach (PropertyInfo column in columns)
                {
                    html.Append("<th>").Append(HttpUtility.HtmlEncode(column.Name)).Append("</th>");
                }
                html.Append("</tr>\n");
                foreach (object row in rows)
                {
                    html.Append("<tr>");
                    foreach (PropertyInfo column in columns)
                    {
                        html.Append("<td>").Append(HttpUtility.HtmlEncode(Convert.ToString(column.GetValue(row, null)))).Append("</td>");
                    }
                    html.Append("</tr>\n");
                }
                html.Append("</table>\n");
            }
            return html.ToString();
        }

        /// <summary>The T of an IEnumerable&lt;T&gt;, else the type of the first item.</summary>
        private static Type ItemType(IEnumerable rows)
        {
            Type enumerable = rows.GetType().GetInterfaces()
                .FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>));
            return enumerable != null ? enumerable.GetGenericArguments()[0] : rows.Cast<object>().Select(x => x.GetType()).FirstOrDefault();
        }
    }
}
