// Stand-in for System.Data.OleDb: the Jet/Access engine behind OleDb does not exist on Mono.
// Declares only the members the data layer calls and hands the work on to SQLite (Mono.Data.Sqlite).
// "Data Source" in the connection string names the SQLite file; a missing file fails to open, as Jet does.
// CommandType.StoredProcedure runs the saved query of that name from table Saved_Query(Name, Sql),
// its parameters bound by name; '?' in plain SQL is bound by position.
using System.Collections.Generic;
using System.IO;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        Integer = 3,
        Double = 5,
        Date = 7,
        Boolean = 11,
        VarChar = 200
    }

    public class OleDbConnection : IDisposable
    {
        internal SqliteConnection sqlite;

        public OleDbConnection(string connectionString)
        {
            this.ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }

        public void Open()
        {
            string file = null;
            foreach (string part in this.ConnectionString.Split(';'))
            {
                string[] pair = part.Split(new char[] { '=' }, 2);
                if (pair.Length == 2 && pair[0].Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    file = pair[1].Trim();
            }
            // A missing file throws InvalidOperationException in this stub; real OleDb with Jet
            // raises OleDbException.
            if (file == null || !File.Exists(file))
                throw new InvalidOperationException("Could not find file '" + file + "'.");
            this.sqlite = new SqliteConnection("Data Source=" + file);
            this.sqlite.Open();
        }

        public void Close()
        {
            if (this.sqlite != null)
                this.sqlite.Close();
        }

        public void Dispose()
        {
            this.Close();
        }
    }

    public class OleDbParameter
    {
        public OleDbParameter(string name, object value)
        {
            this.ParameterName = name;
            this.Value = value;
        }

        /// <summary>
        /// Size and sourceColumn are ignored in this stub; the real OleDbParameter stores them as
        /// Size and SourceColumn.
        /// </summary>
        public OleDbParameter(string name, OleDbType dbType, int size, string sourceColumn)
        {
            this.ParameterName = name;
            this.OleDbType = dbType;
        }

        public string ParameterName { get; set; }
        public OleDbType OleDbType { get; set; }
        public object Value { get; set; }
    }

    public class OleDbParameterCollection
    {
        internal readonly List<OleDbParameter> items = new List<OleDbParameter>();

        public OleDbParameter Add(OleDbParameter parameter)
        {
            this.items.Add(parameter);
            return parameter;
        }

        public OleDbParameter AddWithValue(string name, object value)
        {
            return this.Add(new OleDbParameter(name, value));
        }

        public OleDbParameter this[string name]
        {
            // An unknown name gives null in this stub; the real collection throws
            // IndexOutOfRangeException.
            get { return this.items.Find(p => p.ParameterName == name); }
        }

        public OleDbParameter this[int index]
        {
            get { return this.items[index]; }
        }

        public int Count
        {
            get { return this.items.Count; }
        }
    }

    public class OleDbCommand : IDisposable
    {
        public OleDbCommand()
        {
            this.CommandType = CommandType.Text;
            this.Parameters = new OleDbParameterCollection();
        }

        public OleDbCommand(string commandText) : this()
        {
            this.CommandText = commandText;
        }

        public OleDbCommand(string commandText, OleDbConnection connection) : this(commandText)
        {
            this.Connection = connection;
        }

        public string CommandText { get; set; }
        public CommandType CommandType { get; set; }
        public OleDbConnection Connection { get; set; }
        public OleDbParameterCollection Parameters { get; private set; }

        public IDataReader ExecuteReader()
        {
            return this.Build().ExecuteReader();
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = this.Build())
                return command.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand command = this.Build())
                return command.ExecuteScalar();
        }

        public void Dispose()
        {
        }

        private SqliteCommand Build()
        {
            SqliteCommand command = this.Connection.sqlite.CreateCommand();
            string sql = this.CommandText;
            if (this.CommandType == CommandType.StoredProcedure)
            {
                command.CommandText = "select Sql from Saved_Query where Name = @Name";
                command.Parameters.AddWithValue("@Name", sql);
                sql = command.ExecuteScalar() as string;
                command.Parameters.Clear();
                if (sql == null)
                    throw new InvalidOperationException("The saved query '" + this.CommandText + "' does not exist.");
            }
            int position = 0;
            StringBuilder text = new StringBuilder();
            bool quoted = false;
            foreach (char c in sql)
            {
                if (c == '\'')
                    quoted = !quoted;
                if (c == '?' && !quoted)
                    text.Append("@p").Append(position++);
                else
                    text.Append(c);
            }
            command.CommandText = text.ToString();
            for (int i = 0; i < this.Parameters.Count; i++)
            {
                OleDbParameter parameter = this.Parameters[i];
                string name = i < position ? "@p" + i : parameter.ParameterName;
                // Parameters beyond the '?' count are bound by name and dropped if that name is
                // absent from the SQL. Real OleDb ignores names and binds every parameter by
                // position.
                if (i < position || command.CommandText.IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0)
                    command.Parameters.AddWithValue(name, parameter.Value ?? DBNull.Value);
            }
            return command;
        }
    }
}
