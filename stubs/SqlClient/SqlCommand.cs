// Stand-in for SQL Server's client command and parameters (System.Data.SqlClient), running
// SQLite SQL and procedures that are stored inside the database file itself.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlClient
{
    /// <summary>
    /// CommandType.Text runs SQLite SQL; in ExecuteNonQuery a script may hold several batches
    /// separated by lines reading GO, and a batch "CREATE PROCEDURE name AS body" stores body under
    /// name in the table __procedures. CommandType.StoredProcedure runs the body stored under
    /// CommandText with the parameters (@@p0 is bound as @p0).
    /// </summary>
    public sealed class SqlCommand : IDisposable
    {
        private static readonly Regex GoLine = new Regex(@"^[ \t]*GO[ \t]*;?[ \t]*\r?$", RegexOptions.Multiline | RegexOptions.IgnoreCase);
        private static readonly Regex CreateProcedure = new Regex(
            @"^\s*(?:--[^\n]*\n\s*)*CREATE\s+PROC(?:EDURE)?\s+(?<name>[^\s(]+)\s+AS\s+(?<body>.*)$",
            RegexOptions.Singleline | RegexOptions.IgnoreCase);

        private readonly SqlParameterCollection _parameters = new SqlParameterCollection();

        public SqlCommand(string commandText, SqlConnection connection) : this(commandText, connection, null) { }

        public SqlCommand(string commandText, SqlConnection connection, SqlTransaction transaction)
        {
            CommandText = commandText;
            Connection = connection;
            Transaction = transaction;
            CommandType = CommandType.Text;
        }

        public string CommandText { get; set; }
        public CommandType CommandType { get; set; }
        public SqlConnection Connection { get; set; }
        public SqlTransaction Transaction { get; set; }
        public SqlParameterCollection Parameters { get { return _parameters; } }

        public int ExecuteNonQuery()
        {
            if (CommandType == CommandType.StoredProcedure)
                using (SqliteCommand command = Build(ProcedureBody()))
                    return command.ExecuteNonQuery();

            // The total never drops below zero, so a script of only DDL or procedure definitions
            // gives 0, where SqlClient gives -1 for statements other than UPDATE, INSERT and
            // DELETE.
            int affected = 0;
            // SqlClient sends the whole text as one batch and does not split on GO, which only
            // tools such as sqlcmd treat as a batch separator.
            foreach (string batch in GoLine.Split(CommandText ?? ""))
            {
                if (batch.Trim().Length == 0)
                    continue;
                Match procedure = CreateProcedure.Match(batch);
                if (procedure.Success)
                {
                    // The body is only stored as text, so a syntax error in it shows only when the
                    // procedure runs, whereas SQL Server rejects it at CREATE PROCEDURE.
                    StoreProcedure(procedure.Groups["name"].Value, procedure.Groups["body"].Value.Trim());
                    continue;
                }
                using (SqliteCommand command = Build(batch))
                    affected += Math.Max(0, command.ExecuteNonQuery());
            }
            return affected;
        }

        public SqlDataReader ExecuteReader()
        {
            return ExecuteReader(CommandBehavior.Default);
        }

        /// <summary>The behavior (e.g. SequentialAccess) is accepted and not needed.</summary>
        public SqlDataReader ExecuteReader(CommandBehavior behavior)
        {
            // The behavior is ignored, so CommandBehavior.CloseConnection leaves the connection
            // open when the reader closes, unlike SqlClient, which then closes it.
            SqliteCommand command = Build(CommandType == CommandType.StoredProcedure ? ProcedureBody() : CommandText);
            try
            {
                return new SqlDataReader(command, command.ExecuteReader());
            }
            catch
            {
                command.Dispose();
                throw;
            }
        }

        /// <summary>The first column of the first row of the first result set that has a row.</summary>
        public object ExecuteScalar()
        {
            using (SqlDataReader reader = ExecuteReader())
            {
                do
                {
                    if (reader.FieldCount > 0 && reader.Read())
                        return reader.GetValue(0);
                } while (reader.NextResult());
            }
            return null;
        }

        public void Dispose() { }

        private SqliteConnection OpenInner()
        {
            if (Connection == null || Connection.Inner == null || Connection.State != ConnectionState.Open)
                throw new InvalidOperationException("The command needs an open connection.");
            return Connection.Inner;
        }

        // A SQLite command on the connection, inside the command's transaction. As with SQL Server,
        // a command without the transaction still open on its connection is refused on execution.
        private SqliteCommand Build(string sql)
        {
            SqliteCommand command = OpenInner().CreateCommand();
            command.CommandText = sql;
            command.Transaction = Transaction != null ? Transaction.Inner : null;
            // Only the name and value reach SQLite: SqlDbType and Size are ignored, so a string
            // longer than Size is not cut off as SqlClient does for an input parameter.
            foreach (SqlParameter p in _parameters)
                command.Parameters.AddWithValue("@" + p.ParameterName.TrimStart('@'), ToSqlite(p));
            return command;
        }

        private static object ToSqlite(SqlParameter p)
        {
            object value = p.Value;
            if (value == null || value is DBNull)
                return DBNull.Value;
            if (value is Guid)
                return ((Guid)value).ToByteArray();
            if (value is bool)
                return (bool)value ? 1L : 0L;
            if (value is DateTime)
                return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture);
            return value;
        }

        private static string ProcedureName(string name)
        {
            name = name.Trim().Replace("[", "").Replace("]", "");
            return name.StartsWith("dbo.", StringComparison.OrdinalIgnoreCase) ? name.Substring(4) : name;
        }

        private void StoreProcedure(string name, string body)
        {
            using (SqliteCommand command = Build(
                "CREATE TABLE IF NOT EXISTS __procedures(name TEXT PRIMARY KEY COLLATE NOCASE, body TEXT NOT NULL);" +
                "INSERT OR REPLACE INTO __procedures(name, body) VALUES($name, $body);"))
            {
                command.Parameters.Clear();
                command.Parameters.AddWithValue("$name", ProcedureName(name));
                command.Parameters.AddWithValue("$body", body);
                command.ExecuteNonQuery();
            }
        }

        private string ProcedureBody()
        {
            string name = ProcedureName(CommandText ?? "");
            object body = null;
            using (SqliteCommand command = Build(
                "SELECT body FROM __procedures WHERE name = $name"))
            {
                command.Parameters.Clear();
                command.Parameters.AddWithValue("$name", name);
                try
                {
                    body = command.ExecuteScalar();
                }
                catch (SqliteException e)
                {
                    if (e.Message.IndexOf("no such table", StringComparison.OrdinalIgnoreCase) < 0)
                        throw;
                }
            }
            // SqlClient reports a missing procedure as a SqlException from the server, not as an
            // InvalidOperationException.
            if (body == null || body is DBNull)
                throw new InvalidOperationException("Could not find stored procedure '" + name + "'.");
            return ((string)body).Replace("@@", "@");
        }
    }

    public sealed class SqlParameter
    {
        public SqlParameter(string parameterName, SqlDbType dbType)
        {
            ParameterName = parameterName;
            SqlDbType = dbType;
        }

        public SqlParameter(string parameterName, SqlDbType dbType, int size) : this(parameterName, dbType)
        {
            Size = size;
        }

        public string ParameterName { get; set; }
        public SqlDbType SqlDbType { get; set; }
        public int Size { get; set; }
        public object Value { get; set; }
    }

    public sealed class SqlParameterCollection : IEnumerable
    {
        private readonly List<SqlParameter> _items = new List<SqlParameter>();

        public SqlParameter Add(SqlParameter parameter)
        {
            if (parameter == null)
                throw new ArgumentNullException("parameter");
            _items.Add(parameter);
            return parameter;
        }

        public SqlParameter Add(string parameterName, SqlDbType dbType)
        {
            return Add(new SqlParameter(parameterName, dbType));
        }

        public SqlParameter this[string parameterName]
        {
            get
            {
                foreach (SqlParameter p in _items)
                    if (string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase))
                        return p;
                throw new IndexOutOfRangeException("No parameter named " + parameterName + ".");
            }
        }

        public IEnumerator GetEnumerator() { return _items.GetEnumerator(); }
    }
}
