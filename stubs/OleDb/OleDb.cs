// Stand-in for the Jet engine and its OLE DB provider (System.Data.OleDb), which Mono does not
// implement: only the members that SQLHelper and Insert call, run on SQLite (Mono.Data.Sqlite).
// The Data Source of the connection string is a SQLite file beside the program; when it is
// missing it is made from the shipped script Database/BeltScale.sql. Jet's #date# literals are
// rewritten to 'date' text and now() gives the local time as yyyy-MM-dd HH:mm:ss text.
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbParameter
    {
        internal readonly object Value;

        public OleDbParameter(string name, object value)
        {
            Value = value;
        }
    }

    public sealed class OleDbParameterCollection
    {
        private readonly SqliteCommand command;

        internal OleDbParameterCollection(SqliteCommand command)
        {
            this.command = command;
        }

        /// <summary>
        /// Unnamed, so they bind to the ? marks by position, as in Jet.
        /// </summary>
        public void AddRange(OleDbParameter[] values)
        {
            foreach (OleDbParameter parameter in values)
                command.Parameters.Add(new SqliteParameter { Value = parameter.Value });
        }
    }

    public sealed class OleDbConnection : IDisposable
    {
        internal readonly SqliteConnection Sqlite;
        private readonly string file;

        static OleDbConnection()
        {
            SqliteFunction.RegisterFunction(typeof(JetNow));
        }

        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, (string)builder["Data Source"]);
            Sqlite = new SqliteConnection("Data Source=" + file);
        }

        public void Open()
        {
            bool create = !File.Exists(file);
            Sqlite.Open();
            if (create)
            {
                string script = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "BeltScale.sql"));
                using (SqliteCommand command = new SqliteCommand(script, Sqlite))
                    command.ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            Sqlite.Dispose();
        }
    }

    public sealed class OleDbCommand : IDisposable
    {
        private static readonly Regex DateLiteral = new Regex(@"#(\d{4}[-/]\d{1,2}[-/]\d{1,2}( \d{1,2}:\d{2}(:\d{2})?)?)#");
        internal readonly SqliteCommand Sqlite;

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            Sqlite = new SqliteCommand(DateLiteral.Replace(cmdText, "'$1'"), connection.Sqlite);
            Parameters = new OleDbParameterCollection(Sqlite);
        }

        public CommandType CommandType { get; set; }

        public OleDbParameterCollection Parameters { get; }

        public int ExecuteNonQuery()
        {
            return Sqlite.ExecuteNonQuery();
        }

        public void Dispose()
        {
            Sqlite.Dispose();
        }
    }

    public sealed class OleDbDataAdapter : IDisposable
    {
        private readonly SqliteDataAdapter adapter;

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            adapter = new SqliteDataAdapter(selectCommand.Sqlite);
        }

        public int Fill(DataTable dataTable)
        {
            return adapter.Fill(dataTable);
        }

        public void Dispose()
        {
            adapter.Dispose();
        }
    }

    [SqliteFunction(Name = "now", Arguments = 0, FuncType = FunctionType.Scalar)]
    internal sealed class JetNow : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }
    }
}
