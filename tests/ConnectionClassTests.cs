/*
 * Integration tests of ConnectionClass against the database named by the test program's own app
 * setting. Each test gives its candidates random first names from NewName, and Dispose then
 * deletes every Candidate row with one of those names through CandidateDelete. WithAppSettings
 * runs a static check in a new AppDomain with a temporary config file, so the missing-setting and
 * unreachable-server cases get their own settings. The tests cover pcon, DataS, DataT, Pcommand
 * and TableCom, and they show that failing SQL returns 0.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using Xunit;

// The tests share one database and one app setting, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ConnectionClassTests : IDisposable
{
    const string SelectCandidates = "SELECT CandID, First_Name, Last_Name FROM Candidate";
    readonly ConnectionClass connection = new ConnectionClass();
    readonly List<string> names = new List<string>();

    // A first name of this test's own, so that its rows are told apart and removed afterwards.
    string NewName()
    {
        // A GUID in "N" form is 32 hex digits without dashes, so each name is "T" plus 12 of them,
        // 13 characters in all.
        string name = "T" + Guid.NewGuid().ToString("N").Substring(0, 12);
        names.Add(name);
        return name;
    }

    void Add(string first, string last)
    {
        Assert.Equal(1, connection.TableCom(0, first, last, "CandidateInsert"));
    }

    DataRow Find(string first)
    {
        // SingleOrDefault gives null when no row matches and throws if two rows share the name,
        // which is why names come from NewName.
        return connection.DataT(SelectCandidates).Rows.Cast<DataRow>().SingleOrDefault(row => row["First_Name"] as string == first);
    }

    public void Dispose()
    {
        foreach (DataRow row in connection.DataT(SelectCandidates).Rows)
        {
            if (names.Contains(row["First_Name"] as string))
            {
                // CandID must come back as a boxed Int32 or the cast throws. The id alone chooses
                // the row, as the delete test below shows.
                connection.TableCom((int)row["CandID"], "", "", "CandidateDelete");
            }
        }
    }

    // Runs check in a new application domain whose config file holds these appSettings, as a
    // program configured so would run it.
    static void WithAppSettings(string appSettings, CrossAppDomainDelegate check)
    {
        string file = Path.GetTempFileName();
        File.WriteAllText(file, "<configuration><appSettings>" + appSettings + "</appSettings></configuration>");
        // The new domain keeps the test directory as its base, so it can load the same assemblies,
        // but it reads its app settings from the temporary file.
        AppDomainSetup setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = file };
        AppDomain domain = AppDomain.CreateDomain("settings", null, setup);
        try
        {
            // DoCallBack runs the delegate inside the other domain, so MissingSetting and
            // UnreachableServer are static methods and need no instance of this class there.
            domain.DoCallBack(check);
        }
        finally
        {
            // The finally block unloads the domain and deletes the temporary file even when the
            // check fails, and the failure still reaches xUnit.
            AppDomain.Unload(domain);
            File.Delete(file);
        }
    }

    [Fact]
    public void PconBuildsAnUnopenedConnectionFromTheAppSetting()
    {
        var con = connection.pcon();
        // pcon returns the connection closed, so the caller must open and close it.
        Assert.Equal(ConnectionState.Closed, con.State);
        con.Open();
        Assert.Equal(ConnectionState.Open, con.State);
        con.Close();
    }

    [Fact]
    public void PconThrowsWhenTheAppSettingIsMissing()
    {
        WithAppSettings("", MissingSetting);
    }

    static void MissingSetting()
    {
        // A missing setting surfaces as a NullReferenceException, not as a configuration error.
        Assert.Throws<NullReferenceException>(() => new ConnectionClass().pcon());
    }

    [Fact]
    public void DataSReturnsTheRowsAndKeepsOnlyTheLatestResult()
    {
        string first = NewName();
        Add(first, "Query");
        DataSet candidates = connection.DataS(SelectCandidates);
        Assert.Contains(candidates.Tables[0].Rows.Cast<DataRow>(), row => row["First_Name"] as string == first);
        // The second DataS call replaces DtSet and DtView, and both now point at the count query.
        // Its Total equals the first row count only because no rows change in between, which
        // relies on the tests running one at a time.
        DataSet total = connection.DataS("SELECT COUNT(*) AS Total FROM Candidate");
        Assert.Same(total, connection.DtSet);
        Assert.Same(total.Tables[0], connection.DtView.Table);
        Assert.Equal(candidates.Tables[0].Rows.Count, Convert.ToInt32(connection.DtView[0]["Total"]));
    }

    [Fact]
    public void DataTReturnsTheRowsOfTheQuery()
    {
        string first = NewName();
        Add(first, "Table");
        Assert.Equal("Table", Find(first)["Last_Name"]);
    }

    [Fact]
    public void PcommandRunsTheSql()
    {
        // CREATE TABLE affects no rows, yet Pcommand returns 1, so its result is a success flag,
        // not a row count.
        Assert.Equal(1, connection.Pcommand("CREATE TABLE PcommandCheck (Id int)"));
        Assert.Contains(connection.DataT("SHOW TABLES").Rows.Cast<DataRow>(), row => row[0] as string == "PcommandCheck");
        Assert.Equal(1, connection.Pcommand("DROP TABLE PcommandCheck"));
    }

    [Fact]
    public void TableComAddsRenamesAndDeletesOnlyTheNamedCandidate()
    {
        string first = NewName(), other = NewName(), renamed = NewName();
        Add(first, "Before");
        Add(other, "Other");
        int id = (int)Find(first)["CandID"];
        // The update matches on id and changes both names. The checks that follow confirm that the
        // old first name is gone and the other candidate is unchanged.
        Assert.Equal(1, connection.TableCom(id, renamed, "After", "CandidateUpdate"));
        Assert.Null(Find(first));
        Assert.Equal("After", Find(renamed)["Last_Name"]);
        Assert.Equal("Other", Find(other)["Last_Name"]);
        Assert.Equal(1, connection.TableCom(id, "", "", "CandidateDelete"));
        Assert.Null(Find(renamed));
        Assert.Equal("Other", Find(other)["Last_Name"]);
    }

    [Fact]
    public void FailingSqlReturnsZero()
    {
        // Invalid SQL and an unknown procedure name both return 0 instead of throwing.
        Assert.Equal(0, connection.Pcommand("SELECT FROM"));
        Assert.Equal(0, connection.TableCom(0, "A", "B", "NoSuchProcedure"));
    }

    [Fact]
    public void AConnectionThatCannotOpenGivesZeroFromPcommandAndThrowsFromTableCom()
    {
        // Nothing listens on port 1, so opening the connection fails.
        WithAppSettings("<add key=\"GarririxSoftwares\" value=\"Server=localhost;Port=1;User ID=nobody\" />", UnreachableServer);
    }

    static void UnreachableServer()
    {
        Assert.Equal(0, new ConnectionClass().Pcommand("SELECT 1"));
        // Pcommand hides the open failure behind 0, while TableCom lets the provider's DbException
        // through.
        Assert.ThrowsAny<DbException>(() => new ConnectionClass().TableCom(0, "A", "B", "CandidateInsert"));
    }
}
