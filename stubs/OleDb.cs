// Stand-in for the Jet OLE DB provider, which Mono lacks: only the members the program calls,
// each handed on to SQLite through Mono.Data.Sqlite. The Data Source names an SQLite file.
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        internal readonly SqliteConnection connection;

        public OleDbConnection(string connectionString)
        {
            // Only Data Source is kept, with backslashes turned to slashes; Provider and the other
            // keys are ignored, whereas a real OleDbConnection requires a Provider.
            string source = Regex.Match(connectionString, "Data Source=([^;]*)", RegexOptions.IgnoreCase).Groups[1].Value;
            connection = new SqliteConnection("Data Source=" + source.Replace('\\', '/'));
        }

        public void Open() { connection.Open(); }
        public void Close() { connection.Close(); }
        public void Dispose() { connection.Dispose(); }
    }

    public class OleDbCommand : IDisposable
    {
        internal readonly SqliteCommand command;

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            command = new SqliteCommand(cmdText, connection.connection);
        }

        public SqliteParameterCollection Parameters { get { return command.Parameters; } }
        public int ExecuteNonQuery() { return command.ExecuteNonQuery(); }
        public void Dispose() { command.Dispose(); }
    }

    public class OleDbDataAdapter : IDisposable
    {
        private readonly SqliteDataAdapter adapter;

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            adapter = new SqliteDataAdapter(selectCommand.command);
        }

        public int Fill(DataTable dataTable) { return adapter.Fill(dataTable); }
        public void Dispose() { adapter.Dispose(); }
    }
}
