// The library's start: adds the candidate named on the command line, lists the candidates and
// prepares the Candidates report from them.
using System;
using System.Data;
using System.Linq;

class Program
{
    static int Main(string[] args)
    {
        // Exactly two arguments, a first and a last name, are required; anything else prints the
        // usage line and exits with code 1.
        if (args.Length != 2)
        {
            Console.WriteLine("usage: Example.exe First_Name Last_Name");
            return 1;
        }
        ConnectionClass connection = new ConnectionClass();
        // The id 0 goes with CandidateInsert. The printed value is 1 on success and 0 when the SQL
        // fails, as ConnectionClassTests shows.
        Console.WriteLine("CandidateInsert: " + connection.TableCom(0, args[0], args[1], "CandidateInsert"));
        DataSet candidates = connection.DataS("SELECT CandID, First_Name, Last_Name FROM Candidate ORDER BY CandID");
        foreach (DataRow row in candidates.Tables[0].Rows)
        {
            Console.WriteLine(row["CandID"] + " " + row["First_Name"] + " " + row["Last_Name"]);
        }

        ChartReportClass report = new ChartReportClass();
        // The 60 string slots form name/value pairs. Only the first pair is filled here, and empty
        // names are skipped. CrystalRpt returns 1 when the Candidates report file exists and 0
        // when it is missing.
        int result = report.CrystalRpt("Title", "Candidates", "Count", candidates.Tables[0].Rows.Count.ToString(),
            "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "",
            "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "",
            "", "", "", "", "", "", "Candidates", candidates);
        Console.WriteLine("CrystalRpt: " + result);
        // paramFields holds only the fields gathered by the latest CrystalRpt call.
        foreach (CrystalDecisions.Shared.ParameterField field in report.paramFields)
        {
            Console.WriteLine(field.Name + " = " + string.Join(", ", field.CurrentValues.Select(value => value.Value)));
        }
        return 0;
    }
}
