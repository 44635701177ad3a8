// Stand-in for Microsoft.Reporting.WinForms.ReportViewer, a report renderer that is not served here.
// It reads the report definition for its data sets, fields and parameters, and shows the rows of the
// report's data source in a grid under a line with its parameters. Only the members velleTo calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public enum ProcessingMode
    {
        Local,
        Remote
    }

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
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class LocalReport
    {
        internal readonly List<ReportParameter> Parameters = new List<ReportParameter>();
        private readonly Collection<ReportDataSource> _dataSources = new Collection<ReportDataSource>();

        public string ReportPath { get; set; }
        public bool EnableExternalImages { get; set; }

        public Collection<ReportDataSource> DataSources
        {
            get { return _dataSources; }
        }

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (ReportParameter p in parameters)
            {
                Parameters.RemoveAll(q => q.Name == p.Name);
                Parameters.Add(p);
            }
        }
    }

    public class ReportViewer : UserControl
    {
        private readonly Label _parameters = new Label { Name = "lblParameters", Dock = DockStyle.Top, Height = 24 };
        private readonly DataGridView _grid = new DataGridView { Name = "grid", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };

        public ReportViewer()
        {
            LocalReport = new LocalReport();
            Controls.Add(_grid);
            Controls.Add(_parameters);
        }

        public ProcessingMode ProcessingMode { get; set; }
        public LocalReport LocalReport { get; private set; }

        public void Reset()
        {
            LocalReport = new LocalReport();
            _grid.DataSource = null;
            _parameters.Text = "";
        }

        /// <summary>Shows the report: its parameters, and its data set's fields for every row.</summary>
        public void RefreshReport()
        {
            _grid.DataSource = null;
            try
            {
                XElement report = XDocument.Load(LocalReport.ReportPath).Root;
                XNamespace ns = report.Name.Namespace;
                _parameters.Text = string.Join("  ", report.Descendants(ns + "ReportParameter").Select(p => (string)p.Attribute("Name"))
                    .Select(n => n + ": " + LocalReport.Parameters.Where(q => q.Name == n).Select(q => q.Value).SingleOrDefault()));
                XElement dataSet = report.Descendants(ns + "DataSet").First();
                string name = (string)dataSet.Attribute("Name");
                ReportDataSource source = LocalReport.DataSources.FirstOrDefault(d => d.Name == name);
                if (source == null)
                    throw new InvalidOperationException("A data source instance has not been supplied for the data source '" + name + "'.");
                DataTable rows = (DataTable)source.Value;
                DataTable shown = new DataTable(name);
                string[] fields = dataSet.Descendants(ns + "DataField").Select(f => f.Value).ToArray();
                foreach (string f in fields)
                    shown.Columns.Add(f, rows.Columns[f].DataType);
                foreach (DataRow r in rows.Rows)
                    shown.Rows.Add(fields.Select(f => r[f]).ToArray());
                _grid.DataSource = shown;
            }
            catch (Exception e)
            {
                _parameters.Text = e.Message;
            }
        }
    }
}
