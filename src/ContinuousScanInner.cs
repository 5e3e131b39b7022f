/*
 * Stores and reads ContinuousScan entities through stored procedures on the context's
 * SqlConnection and SqlTransaction. Creating the object registers it with the Context for the
 * ContinuousScanImpl type. DoInsert, DoUpdate and DoDelete each write one entity on a connection
 * that must already be open, and raise ConcurrencyException when the procedure's scalar result is
 * not 1. GetAll and GetByPrimaryKey open the connection only if it is closed and turn rows into
 * entities with ContinuousScanImpl.Create. GetAll also adds entities the context already tracks.
 */
using System;
using Obrotro.AccessObjects;
using System.Data.SqlClient;

namespace Obrotro.Msam.AccessObjects
{
    public partial class Context
    {
        public partial class ContinuousScanInner:
            Obrotro.AccessObjects.DBObject
        {
            /// <summary>
            /// Context that supplies the connection, the transaction and the tracked ContinuousScan
            /// entities.
            /// </summary>
            private Context _context;

            public ContinuousScanInner(Context context)
            {
                _context = context;
                // Registers this object under ContinuousScanImpl, so the context can associate it
                // with scan entities.
                _context.AddDBObject(typeof(ContinuousScanImpl), this);
            }

            public override void DoUpdate(Obrotro.AccessObjects.DBEntity ent)
            {
                // The cast throws InvalidCastException for an entity that is not an
                // IContinuousScan.
                IContinuousScan val = (IContinuousScan)(ent);
                SqlCommand cmd = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                // Name, RuleType and RuleName have no IsNull flag and are always sent as their
                // values. Checksum, FileScanEffectiveDate and the three registry fields go through
                // their IsNull flags.
                SqlParameter param = new SqlParameter("@@p0", System.Data.SqlDbType.NVarChar);
                param.Value = val.Name;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@@p1", System.Data.SqlDbType.NVarChar);
                param.Value = val.RuleType;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@@p2", System.Data.SqlDbType.NVarChar);
                param.Value = val.RuleName;
                cmd.Parameters.Add(param);
                // Checksum is VarChar, while the other string columns are NVarChar.
                param = new SqlParameter("@@p3", System.Data.SqlDbType.VarChar);
                // For example, when ChecksumIsNull is true, @@p3 carries DBNull.Value and Checksum
                // is not read.
                if (val.ChecksumIsNull)
                    param.Value = System.DBNull.Value;
                else
                    param.Value = val.Checksum;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@@p4", System.Data.SqlDbType.DateTime);
                if (val.FileScanEffectiveDateIsNull)
                    param.Value = System.DBNull.Value;
                else
                    param.Value = val.FileScanEffectiveDate;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@@p5", System.Data.SqlDbType.NVarChar);
                // The registry type, entry name and entry value are each checked on their own, so
                // any combination of them can be null.
                if (val.RegistryTypeIsNull)
                    param.Value = System.DBNull.Value;
                else
                    param.Value = val.RegistryType;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@@p6", System.Data.SqlDbType.NVarChar);
                if (val.RegistryEntryNameIsNull)
                    param.Value = System.DBNull.Value;
                else
                    param.Value = val.RegistryEntryName;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@@p7", System.Data.SqlDbType.NVarChar);
                if (val.RegistryEntryValueIsNull)
                    param.Value = System.DBNull.Value;
                else
                    param.Value = val.RegistryEntryValue;
                cmd.Parameters.Add(param);
                // ID and Timestamp follow the eight data columns, as @@p8 and @@p9.
                param = new SqlParameter("@@p8", System.Data.SqlDbType.UniqueIdentifier);
                param.Value = val.ID;
                cmd.Parameters.Add(param);
                // The entity's Timestamp goes as fixed-length 8-byte binary together with ID.
                param = new SqlParameter("@@p9", System.Data.SqlDbType.Binary, 8);
                param.Value = val.Timestamp;
                cmd.Parameters.Add(param);
                // ExecuteScalar's first column is cast to int. A result of 1 passes, and any other
                // value raises ConcurrencyException carrying the entity.
                int result = (int)cmd.ExecuteScalar();
                if (result != 1)
                    throw new Obrotro.AccessObjects.ConcurrencyException("Optimistic collision", null, ent);
            }

            public override void DoInsert(Obrotro.AccessObjects.DBEntity ent)
            {
                IContinuousScan val = (IContinuousScan)(ent);
                SqlCommand cmd = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                // In the insert, ID is @@p0 and the data columns follow it, so @@p8 here is
                // RegistryEntryValue, whereas in DoUpdate @@p8 is ID.
                SqlParameter param = new SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
                param.Value = val.ID;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@@p1", System.Data.SqlDbType.NVarChar);
                param.Value = val.Name;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@@p2", System.Data.SqlDbType.NVarChar);
                param.Value = val.RuleType;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@@p3", System.Data.SqlDbType.NVarChar);
                param.Value = val.RuleName;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@@p4", System.Data.SqlDbType.VarChar);
                if (val.ChecksumIsNull)
                    param.Value = System.DBNull.Value;
                else
                    param.Value = val.Checksum;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@@p5", System.Data.SqlDbType.DateTime);
                if (val.FileScanEffectiveDateIsNull)
                    param.Value = System.DBNull.Value;
                else
                    param.Value = val.FileScanEffectiveDate;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@@p6", System.Data.SqlDbType.NVarChar);
                if (val.RegistryTypeIsNull)
                    param.Value = System.DBNull.Value;
                else
                    param.Value = val.RegistryType;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@@p7", System.Data.SqlDbType.NVarChar);
                if (val.RegistryEntryNameIsNull)
                    param.Value = System.DBNull.Value;
                else
                    param.Value = val.RegistryEntryName;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@@p8", System.Data.SqlDbType.NVarChar);
                if (val.RegistryEntryValueIsNull)
                    param.Value = System.DBNull.Value;
                else
                    param.Value = val.RegistryEntryValue;
                cmd.Parameters.Add(param);
                int result = (int)cmd.ExecuteScalar();
                // Uses the same rule as DoUpdate: a scalar result other than 1 throws.
                if (result != 1)
                    throw new Obrotro.AccessObjects.ConcurrencyException("Optimistic collision", null, ent);
            }

            public override void DoDelete(Obrotro.AccessObjects.DBEntity ent)
            {
                IContinuousScan val = (IContinuousScan)(ent);
                SqlCommand cmd = new SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                // A delete sends only ID and Timestamp.
                SqlParameter param = new SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
                param.Value = val.ID;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@@p1", System.Data.SqlDbType.Binary, 8);
                param.Value = val.Timestamp;
                cmd.Parameters.Add(param);
                int result = (int)cmd.ExecuteScalar();
                if (result != 1)
                    throw new Obrotro.AccessObjects.ConcurrencyException("Optimistic collision", null, ent);
            }

            public ContinuousScanCollection GetAll()
            {
                // The connection is opened only if it was closed, so the finally block leaves a
                // caller's open connection untouched.
                bool wasOpen = (_context.Connection.State == System.Data.ConnectionState.Open);
                if (!wasOpen)
                    _context.Connection.Open();
                try
                {
                    SqlCommand cmd = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    ContinuousScanCollection coll = new ContinuousScanCollection();
                    // SequentialAccess requires ContinuousScanImpl.Create to read the columns in
                    // ascending ordinal order.
                    using (SqlDataReader rdr = cmd.ExecuteReader(System.Data.CommandBehavior.SequentialAccess))
                    {
                        // Every row returned by the procedure becomes an entity, and the
                        // collection is empty when there are no rows.
                        while (rdr.Read())
                        {
                            coll.Add(ContinuousScanImpl.Create(_context, rdr));
                        }
                        // Scans the context already tracks are appended unless the collection
                        // already contains them. For example, rows A and B plus tracked B and C
                        // give A, B, C, provided Contains matches the tracked B.
                        foreach (Obrotro.AccessObjects.DBEntity inst in _context.GetKnownListOfType(typeof(ContinuousScanImpl)))
                        {
                            IContinuousScan ent = (IContinuousScan)(inst);
                            if (!coll.Contains(ent))
                                coll.Add(ent);
                        }
                        return coll;
                    }
                }
                finally
                {
                    if (!wasOpen)
                        _context.Connection.Close();
                }
            }

            public IContinuousScan GetByPrimaryKey(Guid ID)
            {
                bool wasOpen = (_context.Connection.State == System.Data.ConnectionState.Open);
                if (!wasOpen)
                    _context.Connection.Open();
                try
                {
                    SqlCommand cmd = new SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    SqlParameter param = new SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
                    param.Value = ID;
                    cmd.Parameters.Add(param);
                    using (SqlDataReader rdr = cmd.ExecuteReader(System.Data.CommandBehavior.SequentialAccess))
                    {
                        // No row gives null. Only the first row is used when there are several.
                        if (!rdr.Read())
                            return null;
                        else
                        {
                            ContinuousScanImpl ent = ContinuousScanImpl.Create(_context, rdr);
                            return ent;
                        }
                    }
                }
                finally
                {
                    // Runs even if the read throws, so a connection opened here is not left open.
                    if (!wasOpen)
                        _context.Connection.Close();
                }
            }
        }
    }
}
