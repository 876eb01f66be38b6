// Stand-in for SQL Server Compact (System.Data.SqlServerCe), a Windows-only engine that no registry
// serves. It holds only the members that ConnectionClass calls and hands all the work on to MariaDB
// through MySqlConnector: the connection string, command text, command type and parameters go on as
// they are.
using MySqlConnector;
using System.Collections.Generic;

namespace System.Data.SqlServerCe
{
    public class SqlCeConnection
    {
        internal readonly MySqlConnection Connection;

        public SqlCeConnection(string connectionString)
        {
            Connection = new MySqlConnection(connectionString);
        }

        public ConnectionState State
        {
            get { return Connection.State; }
        }

        public void Open()
        {
            Connection.Open();
        }

        public void Close()
        {
            Connection.Close();
        }
    }

    public class SqlCeParameter
    {
        internal readonly MySqlParameter Parameter;

        public SqlCeParameter(string parameterName, SqlDbType dbType, int size, string sourceColumn)
        {
            Parameter = new MySqlParameter(parameterName, null)
            {
                // SqlClient's own mapping turns the SqlDbType into the provider-neutral DbType.
                DbType = new SqlClient.SqlParameter { SqlDbType = dbType }.DbType,
                Size = size,
                SourceColumn = sourceColumn
            };
        }

        public object Value
        {
            get { return Parameter.Value; }
            set { Parameter.Value = value; }
        }
    }

    public class SqlCeParameterCollection
    {
        readonly MySqlParameterCollection parameters;
        readonly Dictionary<string, SqlCeParameter> byName = new Dictionary<string, SqlCeParameter>();

        internal SqlCeParameterCollection(MySqlParameterCollection parameters)
        {
            this.parameters = parameters;
        }

        public SqlCeParameter this[string parameterName]
        {
            get { return byName[parameterName]; }
        }

        public SqlCeParameter Add(SqlCeParameter value)
        {
            parameters.Add(value.Parameter);
            byName[value.Parameter.ParameterName] = value;
            return value;
        }
    }

    public class SqlCeCommand
    {
        readonly MySqlCommand command;

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            command = new MySqlCommand(commandText, connection.Connection);
            Parameters = new SqlCeParameterCollection(command.Parameters);
        }

        public SqlCeParameterCollection Parameters { get; private set; }

        /// <summary>
        /// SQL Server Compact has no stored procedures. A StoredProcedure command type works here
        /// only because MariaDB runs the command.
        /// </summary>
        public CommandType CommandType
        {
            get { return command.CommandType; }
            set { command.CommandType = value; }
        }

        public int ExecuteNonQuery()
        {
            return command.ExecuteNonQuery();
        }
    }

    public class SqlCeDataAdapter
    {
        readonly MySqlDataAdapter adapter;

        public SqlCeDataAdapter(string selectCommandText, SqlCeConnection selectConnection)
        {
            adapter = new MySqlDataAdapter(selectCommandText, selectConnection.Connection);
        }

        public int Fill(DataSet dataSet)
        {
            return adapter.Fill(dataSet);
        }

        public int Fill(DataTable dataTable)
        {
            return adapter.Fill(dataTable);
        }
    }
}
