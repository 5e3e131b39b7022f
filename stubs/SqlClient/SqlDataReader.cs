// Stand-in for SQL Server's client data reader (System.Data.SqlClient): reads a SQLite result and
// gives each value the CLR type that its column declares.
using System;
using System.Data;
using System.Globalization;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlClient
{
    /// <summary>
    /// Values come back by declared column type: UNIQUEIDENTIFIER Guid, INT int, BIGINT long,
    /// SMALLINT short, TINYINT byte, BIT bool, (N)VARCHAR/(N)CHAR/(N)TEXT string, DATETIME DateTime,
    /// (VAR)BINARY/IMAGE/BLOB/TIMESTAMP byte[], FLOAT/REAL double, DECIMAL/NUMERIC/MONEY decimal;
    /// NULL is DBNull.Value; an undeclared integer (e.g. changes()) is an int when it fits.
    /// </summary>
    public sealed class SqlDataReader : IDataReader
    {
        private readonly SqliteCommand _command;
        private readonly SqliteDataReader _reader;

        internal SqlDataReader(SqliteCommand command, SqliteDataReader reader)
        {
            _command = command;
            _reader = reader;
        }

        public bool Read() { return _reader.Read(); }
        public bool NextResult() { return _reader.NextResult(); }
        public int FieldCount { get { return _reader.FieldCount; } }
        public bool IsClosed { get { return _reader.IsClosed; } }
        public int Depth { get { return 0; } }
        public int RecordsAffected { get { return _reader.RecordsAffected; } }

        public object this[int i] { get { return GetValue(i); } }
        public object this[string name] { get { return GetValue(GetOrdinal(name)); } }

        public string GetName(int i) { return _reader.GetName(i); }
        public int GetOrdinal(string name) { return _reader.GetOrdinal(name); }
        public bool IsDBNull(int i) { return _reader.IsDBNull(i); }

        /// <summary>The declared type of the column without a size, e.g. "NVARCHAR" for NVARCHAR(50).</summary>
        public string GetDataTypeName(int i)
        {
            string name = _reader.GetDataTypeName(i) ?? "";
            int paren = name.IndexOf('(');
            // SqlClient gives these type names in lower case, such as "nvarchar", while here they
            // are upper case.
            return (paren < 0 ? name : name.Substring(0, paren)).Trim().ToUpperInvariant();
        }

        public object GetValue(int i)
        {
            if (_reader.IsDBNull(i))
                return DBNull.Value;
            switch (GetDataTypeName(i))
            {
                case "UNIQUEIDENTIFIER":
                    object raw = _reader.GetValue(i);
                    return raw is byte[] ? new Guid((byte[])raw) : Guid.Parse(Convert.ToString(raw, CultureInfo.InvariantCulture));
                case "INT":
                case "INTEGER":
                    return Narrow(_reader.GetInt64(i));
                case "BIGINT": return _reader.GetInt64(i);
                case "SMALLINT": return _reader.GetInt16(i);
                case "TINYINT": return _reader.GetByte(i);
                case "BIT":
                case "BOOLEAN": return _reader.GetInt64(i) != 0;
                case "CHAR":
                case "NCHAR":
                case "VARCHAR":
                case "NVARCHAR":
                case "TEXT":
                case "NTEXT":
                case "XML": return _reader.GetString(i);
                case "DATETIME":
                case "DATETIME2":
                case "SMALLDATETIME":
                case "DATE": return _reader.GetDateTime(i);
                case "BINARY":
                case "VARBINARY":
                case "IMAGE":
                case "BLOB":
                case "TIMESTAMP":
                case "ROWVERSION": return _reader.GetFieldValue<byte[]>(i);
                case "FLOAT":
                case "REAL":
                case "DOUBLE": return _reader.GetDouble(i);
                case "DECIMAL":
                case "NUMERIC":
                case "MONEY": return _reader.GetDecimal(i);
            }
            object value = _reader.GetValue(i);
            return value is long ? Narrow((long)value) : value;
        }

        private static object Narrow(long value)
        {
            return value >= int.MinValue && value <= int.MaxValue ? (object)(int)value : value;
        }

        /// <summary>
        /// SqlClient gives the column's declared type even on NULL or before Read, while here it is
        /// the current value's type, which is DBNull on a NULL.
        /// </summary>
        public Type GetFieldType(int i) { return GetValue(i).GetType(); }

        public int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < n; i++)
                values[i] = GetValue(i);
            return n;
        }

        public bool GetBoolean(int i) { return (bool)GetValue(i); }
        public byte GetByte(int i) { return Convert.ToByte(GetValue(i), CultureInfo.InvariantCulture); }
        /// <summary>
        /// SqlClient does not support GetChar and throws NotSupportedException, while here it gives
        /// the first character of the string.
        /// </summary>
        public char GetChar(int i) { return GetString(i)[0]; }
        public DateTime GetDateTime(int i) { return (DateTime)GetValue(i); }
        public decimal GetDecimal(int i) { return Convert.ToDecimal(GetValue(i), CultureInfo.InvariantCulture); }
        public double GetDouble(int i) { return Convert.ToDouble(GetValue(i), CultureInfo.InvariantCulture); }
        public float GetFloat(int i) { return Convert.ToSingle(GetValue(i), CultureInfo.InvariantCulture); }
        public Guid GetGuid(int i) { return (Guid)GetValue(i); }
        /// <summary>
        /// Convert lets these getters read other numeric columns, such as GetInt32 on a BIGINT
        /// holding 5, where SqlClient does no conversion and throws InvalidCastException.
        /// </summary>
        public short GetInt16(int i) { return Convert.ToInt16(GetValue(i), CultureInfo.InvariantCulture); }
        public int GetInt32(int i) { return Convert.ToInt32(GetValue(i), CultureInfo.InvariantCulture); }
        public long GetInt64(int i) { return Convert.ToInt64(GetValue(i), CultureInfo.InvariantCulture); }
        public string GetString(int i) { return (string)GetValue(i); }

        public long GetBytes(int i, long fieldOffset, byte[] buffer, int bufferOffset, int length)
        {
            byte[] data = (byte[])GetValue(i);
            if (buffer == null)
                return data.Length;
            int n = (int)Math.Max(0, Math.Min(length, data.Length - fieldOffset));
            Array.Copy(data, fieldOffset, buffer, bufferOffset, n);
            return n;
        }

        public long GetChars(int i, long fieldOffset, char[] buffer, int bufferOffset, int length)
        {
            string data = GetString(i);
            if (buffer == null)
                return data.Length;
            int n = (int)Math.Max(0, Math.Min(length, data.Length - fieldOffset));
            data.CopyTo((int)fieldOffset, buffer, bufferOffset, n);
            return n;
        }

        public IDataReader GetData(int i) { throw new NotSupportedException("GetData"); }
        /// <summary>
        /// SqlClient returns a table that describes the columns, while this stub throws.
        /// </summary>
        public DataTable GetSchemaTable() { throw new NotSupportedException("GetSchemaTable"); }

        public void Close()
        {
            _reader.Dispose();
            _command.Dispose();
        }

        public void Dispose() { Close(); }
    }
}
