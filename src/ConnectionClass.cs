/*
 * Runs SQL text against a SQL Server Compact database whose connection string comes from the app
 * settings, opening a new connection for each call and closing it before returning. The query
 * methods fill a DataSet or a DataTable. The command methods swallow exceptions and report 1 for
 * success or 0 for failure. TableCom chooses which parameters to send from the stored procedure
 * name.
 */
using System.Data;
using System.Configuration;
using System.Data.SqlServerCe;

public class ConnectionClass
{
  /// <summary>
  /// These hold the results of the most recent successful DataS call and are left unchanged when it
  /// throws.
  /// </summary>
  public DataSet DtSet;
  public DataView DtView;

    /// <summary>
    /// Each call returns a new, unopened connection that the caller must open and close. A missing
    /// setting makes ToString throw.
    /// </summary>
    public SqlCeConnection pcon()
    {
        return new SqlCeConnection(ConfigurationManager.AppSettings["GarririxSoftwares"].ToString());
    }

    public DataSet DataS(string qry)
    {
        DataSet objDS = new DataSet();

        DataView objDV;
        var con = this.pcon();
        // Open sits outside the try, so a failed open throws to the caller and the finally block
        // never runs.
        con.Open();
        try
        {
            SqlCeDataAdapter objda = new SqlCeDataAdapter(qry, con);
            objda.Fill(objDS);
            // The view wraps only the first result table.
            objDV = new DataView(objDS.Tables[0]);
            DtSet = objDS;
            DtView = objDV;
        }
        finally
        {
            con.Close();
        }
        return objDS;

    }
    public DataTable DataT(string Qry)
    {
        DataTable objDT= new DataTable();
        var con = this.pcon();
        con.Open();
        try
        {
            SqlCeDataAdapter objda = new SqlCeDataAdapter(Qry, con);
            // Filling the table directly leaves DtSet and DtView untouched.
            objda.Fill(objDT);
        }
        finally
        {
            con.Close();
        }
        return objDT;
    }
    
    public int Pcommand(string Qry)
    {
        int result = 0;
        var con = this.pcon();
        try
        {
            // Open is inside the try here, so connection failures also come back as 0 instead of
            // throwing.
            con.Open();
            SqlCeCommand cmd= new SqlCeCommand(Qry, con);
            cmd.ExecuteNonQuery();
            con.Close();
            result = 1;
        }
        catch
        {
            result = 0;
        }
        finally
        {
            if (con.State == ConnectionState.Open)
            {
                con.Close();
            }
        }
        return result;
    }
    public int TableCom(int CandID,string First_Name,string Last_Name,string ProcedureName)
    {
        var con = this.pcon();
        con.Open();
        int result = 0;
        try
        {
            SqlCeCommand cmd = new SqlCeCommand(ProcedureName, con);
            cmd.CommandType = CommandType.StoredProcedure;
            // The match is exact and case-sensitive. Any name other than these two sends only the
            // two name values and no CandID.
            if (ProcedureName == "CandidateUpdate")
            {
                 cmd.Parameters.Add(new SqlCeParameter("@CandID", SqlDbType.Int, 0, "CandID"));
                 cmd.Parameters["@CandID"].Value = CandID;
                 cmd.Parameters.Add(new SqlCeParameter("@First_Name", SqlDbType.VarChar, 20, "First_Name"));
                 cmd.Parameters["@First_Name"].Value = First_Name;
                 cmd.Parameters.Add(new SqlCeParameter("@Last_Name", SqlDbType.VarChar, 20, "Last_Name"));
                 cmd.Parameters["@Last_Name"].Value = Last_Name;
            }
            else if (ProcedureName == "CandidateDelete")
            {
                cmd.Parameters.Add(new SqlCeParameter("@CandID", SqlDbType.Int, 0, "CandID"));
                cmd.Parameters["@CandID"].Value = CandID;
            }
            else
            {
                cmd.Parameters.Add(new SqlCeParameter("@First_Name", SqlDbType.VarChar, 20, "First_Name"));
                cmd.Parameters["@First_Name"].Value = First_Name;
                cmd.Parameters.Add(new SqlCeParameter("@Last_Name", SqlDbType.VarChar, 20, "Last_Name"));
                cmd.Parameters["@Last_Name"].Value = Last_Name;
            }
            cmd.ExecuteNonQuery();
            con.Close();
            result = 1;
        }
        catch
        {
            result = 0;
        }
        finally
        {
            // The connection is still open only when the try stopped before its own Close, so
            // result is forced back to 0.
            if(con.State == ConnectionState.Open)
            {
                con.Close();
                result = 0;
            }
           
        }
        return result;
    }

    }
