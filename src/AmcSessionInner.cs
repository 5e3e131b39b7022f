/*
 * Maps AmcSession entities to stored procedure calls. DoInsert, DoUpdate and DoDelete each write
 * one entity, while GetAll and GetByPrimaryKey read rows back as AmcSessionImpl objects. The
 * constructor registers the instance with the shared Context under the AmcSessionImpl type. The
 * write methods do not open the connection, so they expect it to be open already; the read methods
 * open and close it themselves when needed. Every write checks the procedure's scalar result and
 * raises ConcurrencyException unless that result is 1.
 */
using System;
using Obrotro.AccessObjects;
using System.Data.SqlClient;

namespace Obrotro.Msam.AccessObjects
{
    public partial class Context
    {
        public class AmcSessionInner:
            Obrotro.AccessObjects.DBObject
        {
            /// <summary>
            /// Shared context that supplies the connection, the transaction and the list of
            /// entities it already tracks.
            /// </summary>
            private Context _context;

            public AmcSessionInner(Context context)
            {
                _context = context;
                // Registers this object under the Impl type, so the context can associate it with
                // entities of that type.
                _context.AddDBObject(typeof(AmcSessionImpl), this);
            }

            public override void DoUpdate(Obrotro.AccessObjects.DBEntity ent)
            {
                // The cast throws InvalidCastException if the entity passed in is not an
                // IAmcSession.
                IAmcSession val = (IAmcSession)(ent);
                SqlCommand cmd = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter("@@p0", System.Data.SqlDbType.NVarChar);
                // Nullable columns go through their IsNull flag. When the flag is true,
                // DBNull.Value is sent and the property itself is not read; otherwise the property
                // value is sent.
                if (val.MachineNameIsNull)
                    param.Value = System.DBNull.Value;
                else
                    param.Value = val.MachineName;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@@p1", System.Data.SqlDbType.DateTime);
                if (val.SessionStartTimeIsNull)
                    param.Value = System.DBNull.Value;
                else
                    param.Value = val.SessionStartTime;
                cmd.Parameters.Add(param);
                // Here ID and Timestamp follow the data columns, whereas DoInsert sends ID as
                // @@p0. Each procedure's parameters follow its own numbering.
                param = new SqlParameter("@@p2", System.Data.SqlDbType.UniqueIdentifier);
                param.Value = val.ID;
                cmd.Parameters.Add(param);
                // The entity's Timestamp is sent as fixed-length 8-byte binary together with ID.
                param = new SqlParameter("@@p3", System.Data.SqlDbType.Binary, 8);
                param.Value = val.Timestamp;
                cmd.Parameters.Add(param);
                // ExecuteScalar returns the first column of the first row, and the cast assumes
                // that value is an int. A result of 1 passes; 0, 2 or any other value raises
                // ConcurrencyException carrying the entity.
                int result = (int)cmd.ExecuteScalar();
                if (result != 1)
                    throw new Obrotro.AccessObjects.ConcurrencyException("Optimistic collision", null, ent);
            }

            public override void DoInsert(Obrotro.AccessObjects.DBEntity ent)
            {
                IAmcSession val = (IAmcSession)(ent);
                SqlCommand cmd = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                // The insert sends ID first and sends no Timestamp, so every parameter number here
                // is shifted relative to DoUpdate.
                SqlParameter param = new SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
                param.Value = val.ID;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@@p1", System.Data.SqlDbType.NVarChar);
                if (val.MachineNameIsNull)
                    param.Value = System.DBNull.Value;
                else
                    param.Value = val.MachineName;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@@p2", System.Data.SqlDbType.DateTime);
                if (val.SessionStartTimeIsNull)
                    param.Value = System.DBNull.Value;
                else
                    param.Value = val.SessionStartTime;
                cmd.Parameters.Add(param);
                // The same check as in DoUpdate applies: any scalar result other than 1 raises
                // ConcurrencyException.
                int result = (int)cmd.ExecuteScalar();
                if (result != 1)
                    throw new Obrotro.AccessObjects.ConcurrencyException("Optimistic collision", null, ent);
            }

            public override void DoDelete(Obrotro.AccessObjects.DBEntity ent)
            {
                IAmcSession val = (IAmcSession)(ent);
                SqlCommand cmd = new SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                // A delete sends only ID and Timestamp; none of the data columns are passed.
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

            /// <summary>
            /// Stored procedure names, one for each operation. Each command in this class uses one
            /// of them as its CommandText.
            /// </summary>
            private static string _selectAllSql = "ctx_S_30";

            private static string _selectByPrimaryKey = "ctx_S_31";

            private static string _updateSql = "ctx_U_32";

            private static string _insertSql = "ctx_I_33";

            private static string _deleteSql = "ctx_D_34";

            public AmcSessionCollection GetAll()
            {
                // The connection is opened only if it was closed, and the finally block closes it
                // only in that case. A connection that was already open stays open.
                bool wasOpen = (_context.Connection.State == System.Data.ConnectionState.Open);
                if (!wasOpen)
                    _context.Connection.Open();
                try
                {
                    SqlCommand cmd = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    AmcSessionCollection coll = new AmcSessionCollection();
                    // SequentialAccess requires AmcSessionImpl.Create to read the columns in
                    // ascending order.
                    using (SqlDataReader rdr = cmd.ExecuteReader(System.Data.CommandBehavior.SequentialAccess))
                    {
                        while (rdr.Read())
                        {
                            coll.Add(AmcSessionImpl.Create(_context, rdr));
                        }
                        // Entities the context already tracks for this type are appended when the
                        // collection does not already contain them. For example, rows A and B plus
                        // tracked B and C give A, B, C, provided Contains matches the tracked B.
                        foreach (Obrotro.AccessObjects.DBEntity inst in _context.GetKnownListOfType(typeof(AmcSessionImpl)))
                        {
                            IAmcSession ent = (IAmcSession)(inst);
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

            /// <summary>
            /// Reads a single session by ID through its own procedure; tracked entities are not
            /// consulted here.
            /// </summary>
            public IAmcSession GetByPrimaryKey(Guid ID)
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
                        // No row gives null. If more than one row comes back, only the first is
                        // used.
                        if (!rdr.Read())
                            return null;
                        else
                        {
                            AmcSessionImpl ent = AmcSessionImpl.Create(_context, rdr);
                            return ent;
                        }
                    }
                }
                finally
                {
                    // Runs even if the query throws, so a connection opened here is not left open.
                    if (!wasOpen)
                        _context.Connection.Close();
                }
            }
        }
    }
}
