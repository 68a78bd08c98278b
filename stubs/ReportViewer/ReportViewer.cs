/*
 * Stand-in for the report viewer library (Microsoft.Reporting.WinForms), which no package
 * registry serves here. It holds only the members the program calls. It reads the report
 * definition (.rdlc) embedded in the assembly that set ReportEmbeddedResource and fails where the
 * real viewer fails: no such definition, SetParameters naming a parameter the definition lacks,
 * RefreshReport with a data set of the definition that got no data source. It does not render the
 * definition: RefreshReport shows, as plain text in the control, the report's name, its parameters
 * and the rows of each bound data source, so a person sees what the program computed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Microsoft.Reporting.WinForms
{
    public enum ZoomMode { FullPage, PageWidth, Percent }

    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }
        public string Value { get; private set; }
    }

    public class ReportDataSource
    {
        public ReportDataSource(string name, DataTable value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }
        public DataTable Value { get; private set; }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }

    public class LocalReport
    {
        private string reportEmbeddedResource;
        private readonly List<ReportParameter> parameters = new List<ReportParameter>();

        public LocalReport()
        {
            DataSources = new ReportDataSourceCollection();
        }

        public ReportDataSourceCollection DataSources { get; private set; }

        internal Assembly ResourceAssembly { get; private set; }

        internal IList<ReportParameter> Parameters { get { return parameters; } }

        /// <summary>The definition is looked up in the assembly that names it.</summary>
        public string ReportEmbeddedResource
        {
            get { return reportEmbeddedResource; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                reportEmbeddedResource = value;
                ResourceAssembly = Assembly.GetCallingAssembly();
            }
        }

        public void SetParameters(IEnumerable<ReportParameter> values)
        {
            List<string> defined = DefinedNames("ReportParameter");
            foreach (ReportParameter parameter in values)
            {
                if (parameter == null) continue;
                if (!defined.Contains(parameter.Name))
                    throw new InvalidOperationException("An attempt was made to set a report parameter '" + parameter.Name
                        + "' that is not defined in this report (" + reportEmbeddedResource + ").");
                parameters.RemoveAll(p => p.Name == parameter.Name);
                parameters.Add(parameter);
            }
        }

        /// <summary>Checks that each data set of the definition has a data source of its name.</summary>
        internal void CheckDataSources()
        {
            foreach (string dataSet in DefinedNames("DataSet"))
            {
                bool found = false;
                foreach (ReportDataSource source in DataSources) found |= source.Name == dataSet;
                if (!found)
                    throw new InvalidOperationException("A data source instance has not been supplied for the data source '"
                        + dataSet + "' (" + reportEmbeddedResource + ").");
            }
        }

        /// <summary>The Name of each element of that name in the embedded definition.</summary>
        private List<string> DefinedNames(string element)
        {
            XmlDocument definition = new XmlDocument();
            using (Stream stream = reportEmbeddedResource == null ? null : ResourceAssembly.GetManifestResourceStream(reportEmbeddedResource))
            {
                if (stream == null)
                    throw new InvalidOperationException("The report definition '" + reportEmbeddedResource
                        + "' is not embedded in the assembly that named it.");
                definition.Load(stream);
            }
            List<string> names = new List<string>();
            foreach (XmlElement node in definition.GetElementsByTagName(element, definition.DocumentElement.NamespaceURI))
                names.Add(node.GetAttribute("Name"));
            return names;
        }
    }

    public class ReportViewer : UserControl
    {
        private readonly TextBox page = new TextBox();

        public ReportViewer()
        {
            LocalReport = new LocalReport();
            ZoomMode = ZoomMode.Percent;
            ZoomPercent = 100;
            page.Multiline = true;
            page.ReadOnly = true;
            page.ScrollBars = ScrollBars.Both;
            page.WordWrap = false;
            page.Dock = DockStyle.Fill;
            Controls.Add(page);
        }

        public event CancelEventHandler ReportRefresh;

        public LocalReport LocalReport { get; private set; }

        public ZoomMode ZoomMode { get; set; }

        public int ZoomPercent { get; set; }

        /// <summary>The text the viewer shows.</summary>
        public string PageText { get { return page.Text; } }

        public void Reset()
        {
            LocalReport = new LocalReport();
            page.Text = "";
        }

        public void RefreshReport()
        {
            CancelEventArgs args = new CancelEventArgs();
            if (ReportRefresh != null) ReportRefresh(this, args);
            if (args.Cancel) return;
            LocalReport.CheckDataSources();

            StringBuilder sb = new StringBuilder();
            sb.Append("Report: ").Append(LocalReport.ReportEmbeddedResource).Append("\r\n");
            foreach (ReportParameter parameter in LocalReport.Parameters)
            {
                sb.Append(parameter.Name).Append(" = ").Append(parameter.Value).Append("\r\n");
            }
            foreach (ReportDataSource source in LocalReport.DataSources)
            {
                sb.Append("\r\n[").Append(source.Name).Append("]\r\n");
                List<string> columns = new List<string>();
                foreach (DataColumn column in source.Value.Columns) columns.Add(column.ColumnName);
                sb.Append(string.Join(" | ", columns)).Append("\r\n");
                foreach (DataRow row in source.Value.Rows)
                {
                    List<string> cells = new List<string>();
                    foreach (object cell in row.ItemArray) cells.Add(Convert.ToString(cell));
                    sb.Append(string.Join(" | ", cells)).Append("\r\n");
                }
            }
            page.Text = sb.ToString();
        }
    }
}
