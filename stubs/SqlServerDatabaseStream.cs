// Stand-in for the object-persistence runtime's stream over a binary column of one row
// (SqlServerDatabaseStream), running on the context's connection and transaction.
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Security.Cryptography;

namespace Obrotro.AccessObjects.SqlServer
{
    /// <summary>
    /// Reads the column of the row whose key column equals the id, or (with write access) collects
    /// the written bytes in memory and on Flush/Close stores them in the column and their 20-byte
    /// SHA-1 in the hash column. Table and column names come from code and are spliced in.
    /// </summary>
    public class SqlServerDatabaseStream : Stream
    {
        private readonly ContextBase _context;
        private readonly Guid _id;
        private readonly string _table, _keyColumn, _dataColumn, _hashColumn;
        private readonly bool _canRead, _canWrite;
        private MemoryStream _buffer;
        private bool _changed;

        public SqlServerDatabaseStream(ContextBase context, Guid id, string table, string keyColumn,
            string dataColumn, string hashColumn, FileMode mode, FileAccess access)
        {
            if (context == null)
                throw new ArgumentNullException("context");
            _context = context;
            _id = id;
            _table = table;
            _keyColumn = keyColumn;
            _dataColumn = dataColumn;
            _hashColumn = hashColumn;
            _canRead = (access & FileAccess.Read) != 0;
            _canWrite = (access & FileAccess.Write) != 0;
            if (!_canWrite && mode != FileMode.Open && mode != FileMode.OpenOrCreate)
                throw new ArgumentException("FileMode." + mode + " needs write access.", "mode");

            bool truncate = _canWrite && (mode == FileMode.Create || mode == FileMode.CreateNew || mode == FileMode.Truncate);
            _buffer = new MemoryStream();
            if (truncate)
                _changed = true; // closing stores the empty value even if nothing is written
            else
            {
                byte[] stored = Load();
                _buffer.Write(stored, 0, stored.Length);
                _buffer.Position = mode == FileMode.Append ? stored.Length : 0;
            }
        }

        public override bool CanRead { get { return _buffer != null && _canRead; } }
        public override bool CanWrite { get { return _buffer != null && _canWrite; } }
        public override bool CanSeek { get { return _buffer != null; } }
        public override long Length { get { return Open().Length; } }

        public override long Position
        {
            get { return Open().Position; }
            set { Open().Position = value; }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            if (!_canRead)
                throw new NotSupportedException("The stream was opened without read access.");
            return Open().Read(buffer, offset, count);
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            if (!_canWrite)
                throw new NotSupportedException("The stream was opened without write access.");
            Open().Write(buffer, offset, count);
            _changed = true;
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            return Open().Seek(offset, origin);
        }

        public override void SetLength(long value)
        {
            if (!_canWrite)
                throw new NotSupportedException("The stream was opened without write access.");
            Open().SetLength(value);
            _changed = true;
        }

        /// <summary>Stores what was written so far (the column and its hash).</summary>
        public override void Flush()
        {
            Open();
            if (!_changed)
                return;
            byte[] data = _buffer.ToArray();
            Run(delegate(SqlCommand command)
            {
                command.CommandText = "UPDATE " + _table + " SET " + _dataColumn + " = @data, " + _hashColumn +
                    " = @hash WHERE " + _keyColumn + " = @id";
                command.Parameters.Add("@data", SqlDbType.VarBinary).Value = data;
                command.Parameters.Add("@hash", SqlDbType.Binary).Value = SHA1.HashData(data);
                command.Parameters.Add("@id", SqlDbType.UniqueIdentifier).Value = _id;
                if (command.ExecuteNonQuery() == 0)
                    throw new IOException("No " + _table + " row has " + _keyColumn + " = " + _id + ".");
                return null;
            });
            _changed = false;
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && _buffer != null)
                    Flush();
            }
            finally
            {
                if (_buffer != null)
                    _buffer.Dispose();
                _buffer = null;
                base.Dispose(disposing);
            }
        }

        private MemoryStream Open()
        {
            if (_buffer == null)
                throw new ObjectDisposedException(GetType().Name);
            return _buffer;
        }

        // The stored bytes; a missing row or a NULL column reads as empty.
        private byte[] Load()
        {
            object value = Run(delegate(SqlCommand command)
            {
                command.CommandText = "SELECT " + _dataColumn + " FROM " + _table + " WHERE " + _keyColumn + " = @id";
                command.Parameters.Add("@id", SqlDbType.UniqueIdentifier).Value = _id;
                return command.ExecuteScalar();
            });
            return value as byte[] ?? new byte[0];
        }

        // Runs a command on the context's connection (opened and closed again if it was closed)
        // inside the context's transaction, if one is open.
        private object Run(Func<SqlCommand, object> body)
        {
            SqlConnection connection = (SqlConnection)_context.Connection;
            bool opened = connection.State != ConnectionState.Open;
            if (opened)
                connection.Open();
            try
            {
                SqlCommand command = new SqlCommand(null, connection, (SqlTransaction)_context.Transaction);
                return body(command);
            }
            finally
            {
                if (opened)
                    connection.Close();
            }
        }
    }
}
