/*
 * Reads and writes four kinds of rows through SQL Server stored procedures, with one nested Inner
 * class per kind inside the partial Context, so all of them share the context's connection and
 * transaction. Each write method builds a SqlCommand on the context's SqlConnection and
 * SqlTransaction, binds entity properties to positional @@p parameters, and throws
 * ConcurrencyException when the scalar it gets back is not exactly one. Each read method opens the
 * connection only if it was closed, closes it again only in that case, and turns reader rows into
 * entities through the matching Impl type's Create. The session class also copies two large binary
 * columns in and out through SqlServerDatabaseStream and can blank them with a direct UPDATE.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Microsoft.Win32.SafeHandles;
using Obrotro.AccessObjects;
using Obrotro.AccessObjects.SqlServer;
namespace Obrotro.Msam.AccessObjects
{
    public partial class Context : ContextBase, IDisposable {
        public partial class MasterSessionInner : DBObject {
            /// <summary>
            /// These names are sent as command text with CommandType.StoredProcedure, so each must
            /// match a stored procedure in the database; the parameter order used below has to
            /// match that procedure's parameter order.
            /// </summary>
            private static String _selectAllSql = "ctx_S_291";
            private static String _selectByPrimaryKey = "ctx_S_292";
            private static String _selectByUserName = "ctx_S_293";
            private static String _selectByExpired = "ctx_S_294";
            private static String _updateSql = "ctx_U_295";
            private static String _insertSql = "ctx_I_296";
            private static String _deleteSql = "ctx_D_297";
        
            /// <summary>
            /// Deletes the row only if both the ID and the stored Timestamp still match. The
            /// command runs on the context's connection as it stands, so a caller has to have
            /// opened it first; ExecuteScalar fails on a closed connection.
            /// </summary>
            public override void DoDelete(DBEntity ent) {
                IMasterSession entity = (IMasterSession) ent;
                System.Data.SqlClient.SqlCommand comm = new System.Data.SqlClient.SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
                comm.CommandType = CommandType.StoredProcedure;
                
                System.Data.SqlClient.SqlParameter p;
                p = new System.Data.SqlClient.SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
                p.Value = entity.ID;
                comm.Parameters.Add(p);
                // Eight-byte binary row version captured when the entity was read; if another
                // writer changed the row since then, the procedure matches nothing.
                p = new System.Data.SqlClient.SqlParameter("@@p1", System.Data.SqlDbType.Binary, 8);
                p.Value = entity.Timestamp;
                comm.Parameters.Add(p);
                
                // The procedure is expected to return the affected-row count as the first column
                // of its first row; the cast to int assumes that value is an integer.
                int rows = (int) comm.ExecuteScalar();
                // Zero rows means the row was deleted or changed by someone else since it was
                // loaded. More than one also throws, so the check demands exactly one matched row.
                if (rows != 1) throw new ConcurrencyException("Optimistic collision", null, ent);
            }

            /// <summary>
            /// Opens a stream over the SystemData column of the MasterSession row whose ID column
            /// equals id, with SystemDataHash passed as the companion hash column; the mode and
            /// access decide whether the stream reads or replaces the content.
            /// </summary>
            public System.IO.Stream OpenSystemDataStream(Guid id, FileMode fileMode, FileAccess fileAccess) {
                return new SqlServerDatabaseStream(_context, id, "MasterSession", "ID", "SystemData", "SystemDataHash", fileMode, fileAccess);
            }
            /// <summary>
            /// Replaces the SystemData content with everything read from the caller's stream, from
            /// its current position to its end. The caller's stream is neither rewound nor closed
            /// here.
            /// </summary>
            public void UploadSystemData(Guid id, Stream stream) {
                System.IO.Stream s = OpenSystemDataStream(id, System.IO.FileMode.Create,  System.IO.FileAccess.Write);
                try {
                    // Copies in fixed chunks, so large content is never held in memory at once.
                    // For example, 40,000 source bytes are written as 16,000, 16,000 and 8,000
                    // bytes, and the next Read returns 0 to end the loop.
                    byte[] buffer = new byte[16000];
                    int count;
                    // Read may return fewer bytes than asked for, so only count bytes are written
                    // on each pass, never the whole buffer.
                    while ((count = stream.Read(buffer, 0, buffer.Length)) != 0) {
                        s.Write(buffer, 0, count);
                    }
                } finally {
                    // Closing runs even when a read or write throws, so the database stream is
                    // always released; the caller's stream stays open.
                    s.Close();
                }
            }
            /// <summary>
            /// Writes the stored SystemData content into the caller's stream, which is left open
            /// and positioned after the written bytes.
            /// </summary>
            public void DownloadSystemData(Guid id, Stream stream) {
                // FileMode.Open reads an existing value, unlike the Create mode that the upload
                // path uses.
                System.IO.Stream s = OpenSystemDataStream(id, System.IO.FileMode.Open,  System.IO.FileAccess.Read);
                try {
                    byte[] buffer = new byte[16000];
                    int count;
                    // Here the database stream is the source and the caller's stream the target,
                    // which reverses the direction of the upload loop.
                    while ((count = s.Read(buffer, 0, buffer.Length)) != 0) {
                        stream.Write(buffer, 0, count);
                    }
                } finally {
                    // The database stream is released whether or not the copy completed.
                    s.Close();
                }
            }
            /// <summary>
            /// Sets both SystemData and its hash column to NULL in a single statement, so the two
            /// are cleared together. An ID that matches no row updates nothing and raises no error,
            /// because the affected count from ExecuteNonQuery is ignored.
            /// </summary>
            public void EmptySystemData(Guid id) {
                IDbConnection conn = this._context.Connection;
                // Remembers whether the connection was already open so that the finally block
                // closes it only when this method opened it, leaving a caller's open connection
                // and transaction untouched.
                bool isOpen = conn.State == System.Data.ConnectionState.Open;
                if(!isOpen) conn.Open();
                try {
                    // Uses inline SQL rather than a stored procedure; the cast assumes the
                    // context's connection is a SqlConnection, and the command joins the context's
                    // current transaction.
                    using(System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("update MasterSession set SystemData=null, SystemDataHash=null where ID=@id", (System.Data.SqlClient.SqlConnection) conn, _context.SqlTransaction)) {
                        System.Data.SqlClient.SqlParameter p;
                        p = cmd.Parameters.Add("@id", System.Data.SqlDbType.UniqueIdentifier);
                        p.Value = id;
                        cmd.ExecuteNonQuery();
                    }
                } finally {
                    // Restores the connection to the closed state it was found in, even when the
                    // update throws.
                    if (!isOpen) conn.Close();
                }
            }
            
            /// <summary>
            /// Same as the SystemData stream, but over the DynamicData column and its
            /// DynamicDataHash companion column.
            /// </summary>
            public System.IO.Stream OpenDynamicDataStream(Guid id, FileMode fileMode, FileAccess fileAccess) {
                return new SqlServerDatabaseStream(_context, id, "MasterSession", "ID", "DynamicData", "DynamicDataHash", fileMode, fileAccess);
            }
            /// <summary>
            /// Replaces DynamicData with the rest of the caller's stream in 16,000-byte chunks and
            /// closes only the database stream.
            /// </summary>
            public void UploadDynamicData(Guid id, Stream stream) {
                System.IO.Stream s = OpenDynamicDataStream(id, System.IO.FileMode.Create,  System.IO.FileAccess.Write);
                try {
                    byte[] buffer = new byte[16000];
                    int count;
                    while ((count = stream.Read(buffer, 0, buffer.Length)) != 0) {
                        s.Write(buffer, 0, count);
                    }
                } finally {
                    s.Close();
                }
            }
            /// <summary>
            /// Copies the stored DynamicData into the caller's stream in 16,000-byte chunks; the
            /// database stream is closed in finally.
            /// </summary>
            public void DownloadDynamicData(Guid id, Stream stream) {
                System.IO.Stream s = OpenDynamicDataStream(id, System.IO.FileMode.Open,  System.IO.FileAccess.Read);
                try {
                    byte[] buffer = new byte[16000];
                    int count;
                    while ((count = s.Read(buffer, 0, buffer.Length)) != 0) {
                        stream.Write(buffer, 0, count);
                    }
                } finally {
                    s.Close();
                }
            }
            /// <summary>
            /// Clears DynamicData and DynamicDataHash together for the given ID; a missing row is
            /// silently ignored.
            /// </summary>
            public void EmptyDynamicData(Guid id) {
                IDbConnection conn = this._context.Connection;
                bool isOpen = conn.State == System.Data.ConnectionState.Open;
                if(!isOpen) conn.Open();
                try {
                    using(System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("update MasterSession set DynamicData=null, DynamicDataHash=null where ID=@id", (System.Data.SqlClient.SqlConnection) conn, _context.SqlTransaction)) {
                        System.Data.SqlClient.SqlParameter p;
                        p = cmd.Parameters.Add("@id", System.Data.SqlDbType.UniqueIdentifier);
                        p.Value = id;
                        cmd.ExecuteNonQuery();
                    }
                } finally {
                    if (!isOpen) conn.Close();
                }
            }
        
            /// <summary>
            /// Returns every row from the select-all procedure, then appends any entities of this
            /// type that the context holds but the database did not return.
            /// </summary>
            public MasterSessionCollection GetAll() {
                // The connection is opened here only if it was closed and is closed in finally
                // only in that case, so calls made inside an open transaction keep their
                // connection.
                bool isOpen = _context.Connection.State == System.Data.ConnectionState.Open;
                if(!isOpen) _context.Connection.Open();
                try {
                    System.Data.SqlClient.SqlCommand comm = new System.Data.SqlClient.SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
                    comm.CommandType = CommandType.StoredProcedure;
                    
                    MasterSessionCollection list = new MasterSessionCollection();
                    // With SequentialAccess the reader streams each row, so Create has to read
                    // columns in ascending ordinal order; reading an earlier column after a later
                    // one fails.
                    using(System.Data.SqlClient.SqlDataReader reader = comm.ExecuteReader(CommandBehavior.SequentialAccess)) {
                        while(reader.Read()) {
                            list.Add(MasterSessionImpl.Create(_context, reader));
                        }

                        /* check for new objects that may be in cache */
                        foreach (DBEntity obj in _context.GetKnownListOfType(typeof(MasterSessionImpl))) {
                            IMasterSession EO = (IMasterSession) obj;
                            // Contains decides what counts as a duplicate, so an entity that was
                            // both read from the database and held by the context is added only
                            // once when they compare equal.
                            if(!list.Contains(EO)) {
                                list.Add(EO);
                            }
                        }

                        return list;
                    }
                } finally {
                    // Runs after the list has been returned from inside the using block, so the
                    // reader is disposed before the connection is closed.
                    if(!isOpen) _context.Connection.Close();
                }
            }
            /// <summary>
            /// Returns the single row with this primary key, or null when the procedure returns no
            /// rows. Unlike GetAll, it does not consult the context's known entities.
            /// </summary>
            public IMasterSession GetByPrimaryKey(System.Guid ID) {
                bool isOpen = _context.Connection.State == System.Data.ConnectionState.Open;
                if(!isOpen) _context.Connection.Open();
                try {
                    System.Data.SqlClient.SqlCommand comm = new System.Data.SqlClient.SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
                    comm.CommandType = CommandType.StoredProcedure;
                    System.Data.SqlClient.SqlParameter p;
                    p = new System.Data.SqlClient.SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
                    p.Value = ID;
                    comm.Parameters.Add(p);
                    using(System.Data.SqlClient.SqlDataReader reader = comm.ExecuteReader(CommandBehavior.SequentialAccess)) {
                        // No row means no match; null is returned and the finally block still
                        // restores the connection state.
                        if(!reader.Read()) {
                            return null;
                        }
                        MasterSessionImpl ret = MasterSessionImpl.Create(_context, reader);
                        return ret;
                    }
                } finally {
                    if(!isOpen) _context.Connection.Close();
                }
            }
            
            /// <summary>
            /// Returns every session row for the given user name, or an empty collection when none
            /// match. Entities held only by the context are not added here.
            /// </summary>
            public MasterSessionCollection GetByUserName(System.String UserName) {
                bool isOpen = _context.Connection.State == System.Data.ConnectionState.Open;
                if(!isOpen) _context.Connection.Open();
                try {
                    System.Data.SqlClient.SqlCommand comm = new System.Data.SqlClient.SqlCommand(_selectByUserName, _context.SqlConnection, _context.SqlTransaction);
                    comm.CommandType = CommandType.StoredProcedure;
                    System.Data.SqlClient.SqlParameter p;
                    p = new System.Data.SqlClient.SqlParameter("@@p0", System.Data.SqlDbType.NVarChar);
                    p.Value = UserName;
                    comm.Parameters.Add(p);
                    using(System.Data.SqlClient.SqlDataReader reader = comm.ExecuteReader(CommandBehavior.SequentialAccess)) {
                        MasterSessionCollection list = new MasterSessionCollection();
                        while(reader.Read()) {
                            list.Add(MasterSessionImpl.Create(_context, reader));
                        }
                        return list;
                    }
                } finally {
                    if(!isOpen) _context.Connection.Close();
                }
            }
            /// <summary>
            /// Selects rows by their Expired flag, which is sent as a Bit parameter; the result is
            /// an empty collection when nothing matches.
            /// </summary>
            public MasterSessionCollection GetByExpired(System.Boolean Expired) {
                bool isOpen = _context.Connection.State == System.Data.ConnectionState.Open;
                if(!isOpen) _context.Connection.Open();
                try {
                    System.Data.SqlClient.SqlCommand comm = new System.Data.SqlClient.SqlCommand(_selectByExpired, _context.SqlConnection, _context.SqlTransaction);
                    comm.CommandType = CommandType.StoredProcedure;
                    System.Data.SqlClient.SqlParameter p;
                    p = new System.Data.SqlClient.SqlParameter("@@p0", System.Data.SqlDbType.Bit);
                    p.Value = Expired;
                    comm.Parameters.Add(p);
                    using(System.Data.SqlClient.SqlDataReader reader = comm.ExecuteReader(CommandBehavior.SequentialAccess)) {
                        MasterSessionCollection list = new MasterSessionCollection();
                        while(reader.Read()) {
                            list.Add(MasterSessionImpl.Create(_context, reader));
                        }
                        return list;
                    }
                } finally {
                    if(!isOpen) _context.Connection.Close();
                }
            }
        }
        /// <summary>
        /// Data access for MetaResourceGroup rows: stored-procedure insert, update and delete with
        /// a row-count check, plus reads by all, by ID and by Name.
        /// </summary>
        public class MetaResourceGroupInner : DBObject {
            private Context _context;
            private static String _selectAllSql = "ctx_S_298";
            private static String _selectByPrimaryKey = "ctx_S_299";
            private static String _selectByName = "ctx_S_300";
            private static String _updateSql = "ctx_U_301";
            private static String _insertSql = "ctx_I_302";
            private static String _deleteSql = "ctx_D_303";
        
            /// <summary>
            /// Stores the context and registers this object with it under MetaResourceGroupImpl, so
            /// the context can associate that entity type with these operations.
            /// </summary>
            public MetaResourceGroupInner(Context context) {
                _context = context;
                _context.AddDBObject(typeof(MetaResourceGroupImpl), this);
            }

            /// <summary>
            /// Updates Name and Description for the row whose ID and Timestamp still match; a
            /// mismatch makes the procedure report a count other than one, which raises
            /// ConcurrencyException. The connection has to be open already.
            /// </summary>
            public override void DoUpdate(DBEntity ent) {
                IMetaResourceGroup entity = (IMetaResourceGroup) ent;
                System.Data.SqlClient.SqlCommand comm = new System.Data.SqlClient.SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
                comm.CommandType = CommandType.StoredProcedure;
                
                System.Data.SqlClient.SqlParameter p;
                p = new System.Data.SqlClient.SqlParameter("@@p0", System.Data.SqlDbType.NVarChar);
                    p.Value = entity.Name;
                    comm.Parameters.Add(p);
                p = new System.Data.SqlClient.SqlParameter("@@p1", System.Data.SqlDbType.NVarChar);
                // The DescriptionIsNull flag, not the Description value, decides whether SQL NULL
                // is stored, so an empty string is still written as an empty string.
                if (entity.DescriptionIsNull)
                 {
                    p.Value = System.DBNull.Value;
                 }else
                 {
                    p.Value = entity.Description;
                 }
                comm.Parameters.Add(p);
                // The key and the row version come last in the update, after the changed columns,
                // which is the reverse of the insert where ID comes first.
                p = new System.Data.SqlClient.SqlParameter("@@p2", System.Data.SqlDbType.UniqueIdentifier);
                    p.Value = entity.ID;
                    comm.Parameters.Add(p);
                p = new System.Data.SqlClient.SqlParameter("@@p3", System.Data.SqlDbType.Binary, 8);
                    p.Value = entity.Timestamp;
                    comm.Parameters.Add(p);
                
                // The procedure's first result value is taken as the affected-row count; exactly
                // one row has to be affected.
                int rows = (int) comm.ExecuteScalar();
                if (rows != 1) throw new ConcurrencyException("Optimistic collision", null, ent);
            }
            /// <summary>
            /// Inserts a new row with the entity's own ID, so the key is chosen before saving. No
            /// Timestamp is sent; any count other than one still throws ConcurrencyException.
            /// </summary>
            public override void DoInsert(DBEntity ent) {
                IMetaResourceGroup entity = (IMetaResourceGroup) ent;
                System.Data.SqlClient.SqlCommand comm = new System.Data.SqlClient.SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
                comm.CommandType = CommandType.StoredProcedure;
                
                System.Data.SqlClient.SqlParameter p;
                // The ID comes first in the insert order, while the update sends it second to
                // last.
                p = new System.Data.SqlClient.SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
                p.Value = entity.ID;
                comm.Parameters.Add(p);
                p = new System.Data.SqlClient.SqlParameter("@@p1", System.Data.SqlDbType.NVarChar);
                    p.Value = entity.Name;
                    comm.Parameters.Add(p);
                p = new System.Data.SqlClient.SqlParameter("@@p2", System.Data.SqlDbType.NVarChar);
                if (entity.DescriptionIsNull)
                 {
                    p.Value = System.DBNull.Value;
                 }else
                 {
                    p.Value = entity.Description;
                 }
                comm.Parameters.Add(p);
                
                // An insert that reports zero rows is treated the same as a collision and raises
                // ConcurrencyException.
                int rows = (int) comm.ExecuteScalar();
                if (rows != 1) throw new ConcurrencyException("Optimistic collision", null, ent);
            }
            /// <summary>
            /// Deletes only when the ID and the eight-byte Timestamp both still match the stored
            /// row; a count other than one throws ConcurrencyException.
            /// </summary>
            public override void DoDelete(DBEntity ent) {
                IMetaResourceGroup entity = (IMetaResourceGroup) ent;
                System.Data.SqlClient.SqlCommand comm = new System.Data.SqlClient.SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
                comm.CommandType = CommandType.StoredProcedure;
                
                System.Data.SqlClient.SqlParameter p;
                p = new System.Data.SqlClient.SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
                p.Value = entity.ID;
                comm.Parameters.Add(p);
                p = new System.Data.SqlClient.SqlParameter("@@p1", System.Data.SqlDbType.Binary, 8);
                p.Value = entity.Timestamp;
                comm.Parameters.Add(p);
                
                int rows = (int) comm.ExecuteScalar();
                if (rows != 1) throw new ConcurrencyException("Optimistic collision", null, ent);
            }

        
            /// <summary>
            /// Reads all groups from the database, then adds any group entities the context knows
            /// of that are missing from that result, with Contains deciding duplicates.
            /// </summary>
            public MetaResourceGroupCollection GetAll() {
                bool isOpen = _context.Connection.State == System.Data.ConnectionState.Open;
                if(!isOpen) _context.Connection.Open();
                try {
                    System.Data.SqlClient.SqlCommand comm = new System.Data.SqlClient.SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
                    comm.CommandType = CommandType.StoredProcedure;
                    
                    MetaResourceGroupCollection list = new MetaResourceGroupCollection();
                    using(System.Data.SqlClient.SqlDataReader reader = comm.ExecuteReader(CommandBehavior.SequentialAccess)) {
                        while(reader.Read()) {
                            list.Add(MetaResourceGroupImpl.Create(_context, reader));
                        }

                        /* check for new objects that may be in cache */
                        foreach (DBEntity obj in _context.GetKnownListOfType(typeof(MetaResourceGroupImpl))) {
                            IMetaResourceGroup EO = (IMetaResourceGroup) obj;
                            if(!list.Contains(EO)) {
                                list.Add(EO);
                            }
                        }

                        return list;
                    }
                } finally {
                    if(!isOpen) _context.Connection.Close();
                }
            }
            /// <summary>
            /// Returns the group with this ID or null when none exists; the connection is opened
            /// and closed only if it started out closed.
            /// </summary>
            public IMetaResourceGroup GetByPrimaryKey(System.Guid ID) {
                bool isOpen = _context.Connection.State == System.Data.ConnectionState.Open;
                if(!isOpen) _context.Connection.Open();
                try {
                    System.Data.SqlClient.SqlCommand comm = new System.Data.SqlClient.SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
                    comm.CommandType = CommandType.StoredProcedure;
                    System.Data.SqlClient.SqlParameter p;
                    p = new System.Data.SqlClient.SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
                    p.Value = ID;
                    comm.Parameters.Add(p);
                    using(System.Data.SqlClient.SqlDataReader reader = comm.ExecuteReader(CommandBehavior.SequentialAccess)) {
                        if(!reader.Read()) {
                            return null;
                        }
                        MetaResourceGroupImpl ret = MetaResourceGroupImpl.Create(_context, reader);
                        return ret;
                    }
                } finally {
                    if(!isOpen) _context.Connection.Close();
                }
            }
            
            /// <summary>
            /// Returns the first group the procedure yields for this name, or null. If several rows
            /// match, only the first is used and the rest are left unread.
            /// </summary>
            public IMetaResourceGroup GetSingleByName(System.String Name) {
                bool isOpen = _context.Connection.State == System.Data.ConnectionState.Open;
                if(!isOpen) _context.Connection.Open();
                try {
                    System.Data.SqlClient.SqlCommand comm = new System.Data.SqlClient.SqlCommand(_selectByName, _context.SqlConnection, _context.SqlTransaction);
                    comm.CommandType = CommandType.StoredProcedure;
                    System.Data.SqlClient.SqlParameter p;
                    p = new System.Data.SqlClient.SqlParameter("@@p0", System.Data.SqlDbType.NVarChar);
                    p.Value = Name;
                    comm.Parameters.Add(p);
                    using(System.Data.SqlClient.SqlDataReader reader = comm.ExecuteReader(CommandBehavior.SequentialAccess)) {
                        // Starts as null so that an empty result falls through to return null
                        // without a separate branch.
                        MetaResourceGroupImpl ret = null;
                        if (reader.Read()) { 
                            ret = MetaResourceGroupImpl.Create(_context, reader);
                        }
                        return ret;
                    }
                } finally {
                    if(!isOpen) _context.Connection.Close();
                }
            }
        }
        /// <summary>
        /// Data access for rows that link a MetaResourceGroup to a resource by ResourceID and
        /// ResourceType, with the same procedure-per-operation pattern as the group class.
        /// </summary>
        public class MetaResourceGroupResourceInner : DBObject {
            private Context _context;
            private static String _selectAllSql = "ctx_S_304";
            private static String _selectByPrimaryKey = "ctx_S_305";
            private static String _updateSql = "ctx_U_306";
            private static String _insertSql = "ctx_I_307";
            private static String _deleteSql = "ctx_D_308";
            /// <summary>
            /// Selects the link rows for one group; GetByMetaResourceGroupID below uses it.
            /// </summary>
            private static String _selectByMetaResourceGroupID = "ctx_S_309";
        
            public MetaResourceGroupResourceInner(Context context) {
                _context = context;
                _context.AddDBObject(typeof(MetaResourceGroupResourceImpl), this);
            }

            /// <summary>
            /// Updates the group, resource ID and resource type of a link row, guarded by ID and
            /// Timestamp; the count has to be exactly one.
            /// </summary>
            public override void DoUpdate(DBEntity ent) {
                IMetaResourceGroupResource entity = (IMetaResourceGroupResource) ent;
                System.Data.SqlClient.SqlCommand comm = new System.Data.SqlClient.SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
                comm.CommandType = CommandType.StoredProcedure;
                
                System.Data.SqlClient.SqlParameter p;
                p = new System.Data.SqlClient.SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
                    p.Value = entity.MetaResourceGroupID;
                    comm.Parameters.Add(p);
                p = new System.Data.SqlClient.SqlParameter("@@p1", System.Data.SqlDbType.UniqueIdentifier);
                    p.Value = entity.ResourceID;
                    comm.Parameters.Add(p);
                // ResourceType is bound as VarChar, not NVarChar like the text columns in the
                // other classes, so characters outside the server's code page may not survive.
                p = new System.Data.SqlClient.SqlParameter("@@p2", System.Data.SqlDbType.VarChar);
                    p.Value = entity.ResourceType;
                    comm.Parameters.Add(p);
                p = new System.Data.SqlClient.SqlParameter("@@p3", System.Data.SqlDbType.UniqueIdentifier);
                    p.Value = entity.ID;
                    comm.Parameters.Add(p);
                p = new System.Data.SqlClient.SqlParameter("@@p4", System.Data.SqlDbType.Binary, 8);
                    p.Value = entity.Timestamp;
                    comm.Parameters.Add(p);
                
                int rows = (int) comm.ExecuteScalar();
                if (rows != 1) throw new ConcurrencyException("Optimistic collision", null, ent);
            }
            /// <summary>
            /// Inserts a link row with its ID first, followed by group ID, resource ID and resource
            /// type in the procedure's positional order.
            /// </summary>
            public override void DoInsert(DBEntity ent) {
                IMetaResourceGroupResource entity = (IMetaResourceGroupResource) ent;
                System.Data.SqlClient.SqlCommand comm = new System.Data.SqlClient.SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
                comm.CommandType = CommandType.StoredProcedure;
                
                System.Data.SqlClient.SqlParameter p;
                p = new System.Data.SqlClient.SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
                p.Value = entity.ID;
                comm.Parameters.Add(p);
                p = new System.Data.SqlClient.SqlParameter("@@p1", System.Data.SqlDbType.UniqueIdentifier);
                    p.Value = entity.MetaResourceGroupID;
                    comm.Parameters.Add(p);
                p = new System.Data.SqlClient.SqlParameter("@@p2", System.Data.SqlDbType.UniqueIdentifier);
                    p.Value = entity.ResourceID;
                    comm.Parameters.Add(p);
                p = new System.Data.SqlClient.SqlParameter("@@p3", System.Data.SqlDbType.VarChar);
                    p.Value = entity.ResourceType;
                    comm.Parameters.Add(p);
                
                int rows = (int) comm.ExecuteScalar();
                if (rows != 1) throw new ConcurrencyException("Optimistic collision", null, ent);
            }
            /// <summary>
            /// Deletes a link row by ID and eight-byte Timestamp; a stale Timestamp leaves the row
            /// in place and throws ConcurrencyException.
            /// </summary>
            public override void DoDelete(DBEntity ent) {
                IMetaResourceGroupResource entity = (IMetaResourceGroupResource) ent;
                System.Data.SqlClient.SqlCommand comm = new System.Data.SqlClient.SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
                comm.CommandType = CommandType.StoredProcedure;
                
                System.Data.SqlClient.SqlParameter p;
                p = new System.Data.SqlClient.SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
                p.Value = entity.ID;
                comm.Parameters.Add(p);
                p = new System.Data.SqlClient.SqlParameter("@@p1", System.Data.SqlDbType.Binary, 8);
                p.Value = entity.Timestamp;
                comm.Parameters.Add(p);
                
                int rows = (int) comm.ExecuteScalar();
                if (rows != 1) throw new ConcurrencyException("Optimistic collision", null, ent);
            }

        
            /// <summary>
            /// Merges database rows with the link entities known to the context, so the result can
            /// include entries the database did not return.
            /// </summary>
            public MetaResourceGroupResourceCollection GetAll() {
                bool isOpen = _context.Connection.State == System.Data.ConnectionState.Open;
                if(!isOpen) _context.Connection.Open();
                try {
                    System.Data.SqlClient.SqlCommand comm = new System.Data.SqlClient.SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
                    comm.CommandType = CommandType.StoredProcedure;
                    
                    MetaResourceGroupResourceCollection list = new MetaResourceGroupResourceCollection();
                    using(System.Data.SqlClient.SqlDataReader reader = comm.ExecuteReader(CommandBehavior.SequentialAccess)) {
                        while(reader.Read()) {
                            list.Add(MetaResourceGroupResourceImpl.Create(_context, reader));
                        }

                        /* check for new objects that may be in cache */
                        foreach (DBEntity obj in _context.GetKnownListOfType(typeof(MetaResourceGroupResourceImpl))) {
                            IMetaResourceGroupResource EO = (IMetaResourceGroupResource) obj;
                            if(!list.Contains(EO)) {
                                list.Add(EO);
                            }
                        }

                        return list;
                    }
                } finally {
                    if(!isOpen) _context.Connection.Close();
                }
            }
            /// <summary>
            /// Looks up one link row by ID and returns null when the procedure yields no row.
            /// </summary>
            public IMetaResourceGroupResource GetByPrimaryKey(System.Guid ID) {
                bool isOpen = _context.Connection.State == System.Data.ConnectionState.Open;
                if(!isOpen) _context.Connection.Open();
                try {
                    System.Data.SqlClient.SqlCommand comm = new System.Data.SqlClient.SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
                    comm.CommandType = CommandType.StoredProcedure;
                    System.Data.SqlClient.SqlParameter p;
                    p = new System.Data.SqlClient.SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
                    p.Value = ID;
                    comm.Parameters.Add(p);
                    using(System.Data.SqlClient.SqlDataReader reader = comm.ExecuteReader(CommandBehavior.SequentialAccess)) {
                        if(!reader.Read()) {
                            return null;
                        }
                        MetaResourceGroupResourceImpl ret = MetaResourceGroupResourceImpl.Create(_context, reader);
                        return ret;
                    }
                } finally {
                    if(!isOpen) _context.Connection.Close();
                }
            }
            
            /// <summary>
            /// Returns all link rows whose group ID matches, or an empty collection; entities held
            /// only by the context are not merged in.
            /// </summary>
            public MetaResourceGroupResourceCollection GetByMetaResourceGroupID(System.Guid MetaResourceGroupID) {
                bool isOpen = _context.Connection.State == System.Data.ConnectionState.Open;
                if(!isOpen) _context.Connection.Open();
                try {
                    System.Data.SqlClient.SqlCommand comm = new System.Data.SqlClient.SqlCommand(_selectByMetaResourceGroupID, _context.SqlConnection, _context.SqlTransaction);
                    comm.CommandType = CommandType.StoredProcedure;
                    System.Data.SqlClient.SqlParameter p;
                    p = new System.Data.SqlClient.SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
                    p.Value = MetaResourceGroupID;
                    comm.Parameters.Add(p);
                    using(System.Data.SqlClient.SqlDataReader reader = comm.ExecuteReader(CommandBehavior.SequentialAccess)) {
                        MetaResourceGroupResourceCollection list = new MetaResourceGroupResourceCollection();
                        while(reader.Read()) {
                            list.Add(MetaResourceGroupResourceImpl.Create(_context, reader));
                        }
                        return list;
                    }
                } finally {
                    if(!isOpen) _context.Connection.Close();
                }
            }
        }
        public partial class NavigationUIDisplayNameInner : DBObject {
            private Context _context;
        
            /// <summary>
            /// Stores the context and registers this object with it under
            /// NavigationUIDisplayNameImpl.
            /// </summary>
            public NavigationUIDisplayNameInner(Context context) {
                _context = context;
                _context.AddDBObject(typeof(NavigationUIDisplayNameImpl), this);
            }

            /// <summary>
            /// Updates the display-name columns of one row matched by ID alone. No Timestamp is
            /// sent, so concurrent changes are not detected, and the count check fails only when
            /// the procedure reports other than one row.
            /// </summary>
            public override void DoUpdate(DBEntity ent) {
                INavigationUIDisplayName entity = (INavigationUIDisplayName) ent;
                System.Data.SqlClient.SqlCommand comm = new System.Data.SqlClient.SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
                comm.CommandType = CommandType.StoredProcedure;
                
                System.Data.SqlClient.SqlParameter p;
                p = new System.Data.SqlClient.SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
                    p.Value = entity.FarmSettingID;
                    comm.Parameters.Add(p);
                p = new System.Data.SqlClient.SqlParameter("@@p1", System.Data.SqlDbType.NVarChar);
                    p.Value = entity.Email;
                    comm.Parameters.Add(p);
                p = new System.Data.SqlClient.SqlParameter("@@p2", System.Data.SqlDbType.NVarChar);
                    p.Value = entity.Files;
                    comm.Parameters.Add(p);
                p = new System.Data.SqlClient.SqlParameter("@@p3", System.Data.SqlDbType.NVarChar);
                    p.Value = entity.Applications;
                    comm.Parameters.Add(p);
                p = new System.Data.SqlClient.SqlParameter("@@p4", System.Data.SqlDbType.NVarChar);
                    p.Value = entity.Language;
                    comm.Parameters.Add(p);
                // ID is the last parameter in the update and the first in the insert; both orders
                // must match their procedures.
                p = new System.Data.SqlClient.SqlParameter("@@p5", System.Data.SqlDbType.UniqueIdentifier);
                    p.Value = entity.ID;
                    comm.Parameters.Add(p);
                
                // Taken as the affected-row count; anything but one raises ConcurrencyException
                // even though no row version is compared.
                int rows = (int) comm.ExecuteScalar();
                if (rows != 1) throw new ConcurrencyException("Optimistic collision", null, ent);
            }
            /// <summary>
            /// Inserts a row using the entity's preassigned ID followed by FarmSettingID and the
            /// four text columns; all text values are bound without a DescriptionIsNull-style null
            /// check.
            /// </summary>
            public override void DoInsert(DBEntity ent) {
                INavigationUIDisplayName entity = (INavigationUIDisplayName) ent;
                System.Data.SqlClient.SqlCommand comm = new System.Data.SqlClient.SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
                comm.CommandType = CommandType.StoredProcedure;
                
                System.Data.SqlClient.SqlParameter p;
                p = new System.Data.SqlClient.SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
                p.Value = entity.ID;
                comm.Parameters.Add(p);
                p = new System.Data.SqlClient.SqlParameter("@@p1", System.Data.SqlDbType.UniqueIdentifier);
                    p.Value = entity.FarmSettingID;
                    comm.Parameters.Add(p);
                p = new System.Data.SqlClient.SqlParameter("@@p2", System.Data.SqlDbType.NVarChar);
                    p.Value = entity.Email;
                    comm.Parameters.Add(p);
                p = new System.Data.SqlClient.SqlParameter("@@p3", System.Data.SqlDbType.NVarChar);
                    p.Value = entity.Files;
                    comm.Parameters.Add(p);
                p = new System.Data.SqlClient.SqlParameter("@@p4", System.Data.SqlDbType.NVarChar);
                    p.Value = entity.Applications;
                    comm.Parameters.Add(p);
                p = new System.Data.SqlClient.SqlParameter("@@p5", System.Data.SqlDbType.NVarChar);
                    p.Value = entity.Language;
                    comm.Parameters.Add(p);
                
                int rows = (int) comm.ExecuteScalar();
                if (rows != 1) throw new ConcurrencyException("Optimistic collision", null, ent);
            }
            /// <summary>
            /// Deletes by ID only, so a row changed by someone else since it was loaded is still
            /// deleted.
            /// </summary>
            public override void DoDelete(DBEntity ent) {
                INavigationUIDisplayName entity = (INavigationUIDisplayName) ent;
                System.Data.SqlClient.SqlCommand comm = new System.Data.SqlClient.SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
                comm.CommandType = CommandType.StoredProcedure;
                
                System.Data.SqlClient.SqlParameter p;
                p = new System.Data.SqlClient.SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
                p.Value = entity.ID;
                comm.Parameters.Add(p);
                
                // Zero means no row with that ID remained, which is reported as
                // ConcurrencyException like the version-checked deletes.
                int rows = (int) comm.ExecuteScalar();
                if (rows != 1) throw new ConcurrencyException("Optimistic collision", null, ent);
            }
        }
    }
}
