// Stand-in for SQL Server's client connection and transaction (System.Data.SqlClient), handing
// on to a SQLite database file through Microsoft.Data.Sqlite.
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlClient
{
    /// <summary>
    /// A connection to the SQLite file that the connection string names: a bare path or
    /// "Data Source=path". Several connections may have the same file open.
    /// </summary>
    public sealed class SqlConnection : IDbConnection
    {
        private string _connectionString = "";
        private SqliteConnection _inner;

        public SqlConnection() { }

        public string ConnectionString
        {
            get { return _connectionString; }
            set
            {
                if (State != ConnectionState.Closed)
                    throw new InvalidOperationException("The connection string cannot change while the connection is open.");
                _connectionString = value ?? "";
            }
        }

        public ConnectionState State { get { return _inner == null ? ConnectionState.Closed : _inner.State; } }

        /// <summary>The SQLite connection while open (for the commands of this stand-in).</summary>
        internal SqliteConnection Inner { get { return _inner; } }

        /// <summary>The transaction begun on this connection and not yet finished.</summary>
        internal SqlTransaction Current;

        public void Open()
        {
            if (State == ConnectionState.Open)
                throw new InvalidOperationException("The connection is already open.");
            _inner = new SqliteConnection(ToSqlite(_connectionString));
            _inner.Open();
            using (SqliteCommand pragma = _inner.CreateCommand())
            {
                // WAL lets a reader on one connection and a writer on another proceed together.
                pragma.CommandText = "PRAGMA busy_timeout=5000; PRAGMA journal_mode=WAL;";
                pragma.ExecuteNonQuery();
            }
        }

        public void Close()
        {
            if (_inner == null)
                return;
            Current = null;
            _inner.Dispose(); // rolls back a transaction left open
            _inner = null;
        }

        public void Dispose()
        {
            Close();
        }

        public SqlTransaction BeginTransaction()
        {
            if (State != ConnectionState.Open)
                throw new InvalidOperationException("The connection is not open.");
            if (Current != null)
                throw new InvalidOperationException("The connection already has a transaction.");
            Current = new SqlTransaction(this, _inner.BeginTransaction());
            return Current;
        }

        IDbTransaction IDbConnection.BeginTransaction() { return BeginTransaction(); }
        IDbTransaction IDbConnection.BeginTransaction(IsolationLevel il) { return BeginTransaction(); }
        int IDbConnection.ConnectionTimeout { get { return 5; } }
        string IDbConnection.Database { get { return "main"; } }
        void IDbConnection.ChangeDatabase(string databaseName) { throw new NotSupportedException("ChangeDatabase"); }
        IDbCommand IDbConnection.CreateCommand() { throw new NotSupportedException("Use new SqlCommand(text, connection)."); }

        /// <summary>Maps a bare path or "Data Source=path" to a SQLite connection string.</summary>
        private static string ToSqlite(string dsn)
        {
            string path = dsn.Trim();
            if (path.Contains("="))
            {
                DbConnectionStringBuilder parsed = new DbConnectionStringBuilder();
                parsed.ConnectionString = path;
                object value;
                if (!parsed.TryGetValue("Data Source", out value) && !parsed.TryGetValue("DataSource", out value) && !parsed.TryGetValue("Filename", out value))
                    throw new ArgumentException("The connection string names no Data Source: " + dsn);
                path = Convert.ToString(value);
            }
            if (path.Length == 0)
                throw new ArgumentException("The connection string names no database file.");
            SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder();
            builder.DataSource = path;
            builder.Mode = SqliteOpenMode.ReadWriteCreate;
            builder.DefaultTimeout = 30;
            builder.Pooling = false; // a pooled handle could outlive a database file that was replaced
            return builder.ToString();
        }
    }

    public sealed class SqlTransaction : IDbTransaction
    {
        private readonly SqlConnection _connection;
        private SqliteTransaction _inner;

        internal SqlTransaction(SqlConnection connection, SqliteTransaction inner)
        {
            _connection = connection;
            _inner = inner;
        }

        /// <summary>The SQLite transaction, or null once committed or rolled back.</summary>
        internal SqliteTransaction Inner { get { return _inner; } }

        public SqlConnection Connection { get { return _inner == null ? null : _connection; } }
        IDbConnection IDbTransaction.Connection { get { return Connection; } }
        public IsolationLevel IsolationLevel { get { return IsolationLevel.Serializable; } }

        public void Commit()
        {
            Live().Commit();
            Finish();
        }

        public void Rollback()
        {
            Live().Rollback();
            Finish();
        }

        public void Dispose()
        {
            if (_inner != null)
                Finish();
        }

        private SqliteTransaction Live()
        {
            if (_inner == null)
                throw new InvalidOperationException("The transaction has already been committed or rolled back.");
            return _inner;
        }

        private void Finish()
        {
            _inner.Dispose(); // rolls back if neither committed nor rolled back
            _inner = null;
            if (_connection.Current == this)
                _connection.Current = null;
        }
    }
}
