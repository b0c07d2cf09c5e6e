// Stand-in for the Access database engine behind System.Data.OleDb, which does not run here. Only
// the members that the Dal's table adapters call are given. The "Data Source" of the OLE DB
// connection string names a SQLite file that takes the place of the Access file, and
// Microsoft.Data.Sqlite does the reading.
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection
    {
        public string ConnectionString { get; set; }

        internal SqliteConnection OpenSqlite()
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = ConnectionString };
            var connection = new SqliteConnection(new SqliteConnectionStringBuilder
            {
                DataSource = (string)builder["Data Source"],
                Mode = SqliteOpenMode.ReadOnly
            }.ToString());
            connection.Open();
            return connection;
        }
    }

    public sealed class OleDbCommand
    {
        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }
    }

    public sealed class OleDbDataAdapter
    {
        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public OleDbCommand SelectCommand { get; set; }

        /// <summary>Runs the select command and loads its rows into the table; returns the row count.</summary>
        public int Fill(DataTable dataTable)
        {
            using (var connection = SelectCommand.Connection.OpenSqlite())
            using (var command = new SqliteCommand(SelectCommand.CommandText, connection))
            using (var reader = command.ExecuteReader())
            {
                var before = dataTable.Rows.Count;
                dataTable.Load(reader);
                return dataTable.Rows.Count - before;
            }
        }
    }
}
