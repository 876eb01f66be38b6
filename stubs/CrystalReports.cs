// Plain stand-in for Crystal Reports (CrystalDecisions.*), a Windows-only report engine that no
// registry serves. It holds only the members that ChartReportClass calls: it reads the report file and
// keeps the data source and parameters, but lays out and renders nothing.
using System.Collections.Generic;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument
    {
        byte[] report;
        System.Data.DataSet dataSource;

        /// <summary>Reads the report file at this path; a missing file throws.</summary>
        public void Load(string filename)
        {
            report = System.IO.File.ReadAllBytes(filename);
        }

        public void SetDataSource(System.Data.DataSet dataSet)
        {
            dataSource = dataSet;
        }
    }
}

namespace CrystalDecisions.Shared
{
    public class ParameterDiscreteValue
    {
        public object Value { get; set; }
    }

    public class ParameterField
    {
        public string Name { get; set; }

        public List<ParameterDiscreteValue> CurrentValues { get; } = new List<ParameterDiscreteValue>();
    }

    public class ParameterFields : List<ParameterField>
    {
    }
}
