/*
 * Tests ChartReportClass.CrystalRpt against a placeholder report file. xUnit builds a new instance
 * for each test, so the constructor writes the file and Dispose deletes it around every test. Run
 * pads the given name/value pairs with empty strings to the 60 slots CrystalRpt takes, and Fields
 * flattens report.paramFields for comparison. The tests check three things: a pair with an empty
 * name is skipped, a missing report file gives 0 and no fields, and a second call replaces the
 * first call's fields.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;

public class ChartReportClassTests : IDisposable
{
    const string ReportName = "TestReport";
    static readonly string ReportPath = Path.Combine(System.Windows.Forms.Application.StartupPath, ReportName + ".rpt");
    readonly ChartReportClass report = new ChartReportClass();

    public ChartReportClassTests()
    {
        // The file holds plain text, not a real report, yet the tests expect CrystalRpt to return
        // 1, so only the file's presence matters to them.
        File.WriteAllText(ReportPath, "test report");
    }

    public void Dispose()
    {
        File.Delete(ReportPath);
    }

    // Calls CrystalRpt with these name/value pairs in the first slots and "" in the others.
    int Run(string rptname, params string[] pairs)
    {
        // For example, six strings get 54 empty strings appended, 60 in all; more than 60 pairs
        // would make the Repeat count negative and throw.
        string[] p = pairs.Concat(Enumerable.Repeat("", 60 - pairs.Length)).ToArray();
        return report.CrystalRpt(p[0], p[1], p[2], p[3], p[4], p[5], p[6], p[7], p[8], p[9], p[10], p[11], p[12], p[13], p[14], p[15],
            p[16], p[17], p[18], p[19], p[20], p[21], p[22], p[23], p[24], p[25], p[26], p[27], p[28], p[29], p[30], p[31], p[32], p[33],
            p[34], p[35], p[36], p[37], p[38], p[39], p[40], p[41], p[42], p[43], p[44], p[45], p[46], p[47], p[48], p[49], p[50], p[51],
            p[52], p[53], p[54], p[55], p[56], p[57], p[58], p[59], rptname, new DataSet());
    }

    // Each gathered field as "name=value,value".
    string[] Fields()
    {
        return report.paramFields.Select(field => field.Name + "=" + string.Join(",", field.CurrentValues.Select(value => value.Value))).ToArray();
    }

    [Fact]
    public void CrystalRptGathersTheNamedSlotsInSlotOrder()
    {
        // The second pair has an empty name but a value, and it is still left out of the gathered
        // fields.
        Assert.Equal(1, Run(ReportName, "First", "1", "", "skipped", "Third", "3"));
        Assert.Equal(new[] { "First=1", "Third=3" }, Fields());
    }

    [Fact]
    public void CrystalRptReturnsZeroWhenTheReportFileIsMissing()
    {
        Assert.Equal(1, Run(ReportName, "First", "1"));
        // The missing report gives 0 and also empties the fields left by the earlier successful
        // call.
        Assert.Equal(0, Run("NoSuchReport", "First", "2"));
        Assert.Empty(report.paramFields);
    }

    [Fact]
    public void ASecondCallLeavesOnlyItsOwnFieldsAndValues()
    {
        Assert.Equal(1, Run(ReportName, "First", "1", "Second", "2"));
        Assert.Equal(1, Run(ReportName, "First", "one"));
        Assert.Equal(new[] { "First=one" }, Fields());
    }
}
