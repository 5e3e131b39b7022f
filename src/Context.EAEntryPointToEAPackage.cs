/*
 * Reads and writes EA entry-point parameter links, icons and packages in SQL Server, using one
 * nested DBObject implementor per entity inside the partial Context class. Each implementor is
 * built with a Context and registers itself with it. Every command runs as a stored procedure, or
 * in one case as a plain SQL text command, on the context's SqlConnection and SqlTransaction. The
 * write methods map entity properties to named @@pN parameters and throw ConcurrencyException
 * unless the scalar result is 1. The read methods open the connection only when it is closed, turn
 * rows into entities through each Impl type's Create, and close only a connection they opened.
 * Icon image bytes travel separately from the row, through a database stream copied in fixed-size
 * chunks.
 */
using System;
using System.Data;
using System.Collections;
using System.IO;
using System.Data.SqlClient;
using Obrotro.AccessObjects;
using Obrotro.AccessObjects.SqlServer;

namespace Obrotro.Msam.AccessObjects
{
    public partial class Context
    {
        #region EAEntryPointInner
        /// <summary>
        /// Implementor for the EAEntryPoint entity object.
        /// </summary>
        public partial class EAEntryPointInner : DBObject
        {
            /// <summary>
            /// Each field holds one opaque stored procedure name for an EAEntryPoint operation,
            /// stored as a static string in the same style the other implementors use as the
            /// CommandText of their stored-procedure commands.
            /// </summary>
            private static string _selectAllSql = "ctx_S_83";
            private static string _selectByPrimaryKey = "ctx_S_84";
            private static string _selectByEAParameterPrimaryKey = "ctx_M_85";
            private static string _updateSql = "ctx_U_86";
            private static string _insertSql = "ctx_I_87";
            private static string _deleteSql = "ctx_D_88";
            private static string _selectByEACodeModuleID = "ctx_S_89";
        }
        #endregion


        #region EAEntryPointEAParameterInner
        /// <summary>
        /// Implementor for the EAEntryPointEAParameter entity object.
        /// </summary>
        public class EAEntryPointEAParameterInner : DBObject
        {
            /// <summary>
            /// The context that supplies the connection and transaction for every command in this
            /// class, and whose tracked entities GetAll merges in. It is set once, in the
            /// constructor.
            /// </summary>
            private Context _context;
            /// <summary>
            /// Constructor for EAEntryPointEAParameterInner.
            /// </summary>
            /// <param name="context">The context to use.</param>
            public EAEntryPointEAParameterInner(Context context)
            {
                // The context is stored before registration, so it is ready by the time this
                // instance is handed to the context.
                _context = context;
                // Pairs this implementor with the EAEntryPointEAParameterImpl type in the context
                // at construction time, so no separate registration call is needed after new.
                _context.AddDBObject(typeof(EAEntryPointEAParameterImpl), this);
            }

            /// <summary>
            /// DoUpdate for the EAEntryPointEAParameter entity.
            /// </summary>
            public override void DoUpdate(DBEntity ent)
            {
                // The cast throws InvalidCastException for any entity that is not an
                // IEAEntryPointEAParameter, so only this entity type may be passed in.
                IEAEntryPointEAParameter concreteEns = (IEAEntryPointEAParameter) ent;
                // The command joins the context's current transaction, so the update commits or
                // rolls back with it. The connection is not opened here, so it must already be
                // open, or ExecuteScalar throws.
                SqlCommand cmd = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
                cmd.CommandType = CommandType.StoredProcedure;

                // With CommandType.StoredProcedure, SqlClient binds parameters by name, so every
                // @@pN name must match the procedure's declaration. In the update the two foreign
                // keys come first, and ID and Timestamp come last.
                SqlParameter parm1 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                parm1.Value = concreteEns.EAEntryPointID;
                cmd.Parameters.Add(parm1);

                SqlParameter parm2 = new SqlParameter("@@p1", SqlDbType.UniqueIdentifier);
                parm2.Value = concreteEns.EAParameterID;
                cmd.Parameters.Add(parm2);

                SqlParameter parm3 = new SqlParameter("@@p2", SqlDbType.UniqueIdentifier);
                parm3.Value = concreteEns.ID;
                cmd.Parameters.Add(parm3);

                // Timestamp is sent as 8-byte binary next to ID. DoUpdate and DoDelete send it,
                // but DoInsert does not.
                SqlParameter parm4 = new SqlParameter("@@p3", SqlDbType.Binary, 8);
                parm4.Value = concreteEns.Timestamp;
                cmd.Parameters.Add(parm4);

                // ExecuteScalar returns the first column of the first row. The unboxing cast
                // requires an int, so a null result makes the cast throw NullReferenceException
                // before the check below can run.
                int i = (int) cmd.ExecuteScalar();
                // Any result other than exactly 1, such as 0 or 2, counts as an optimistic
                // collision. The entity is attached to the exception so the caller can tell which
                // write failed.
                if (i != 1)
                {
                    throw new ConcurrencyException("Optimistic collision", null, ent);
                }
            }

            /// <summary>
            /// DoInsert for the EAEntryPointEAParameter entity.
            /// </summary>
            public override void DoInsert(DBEntity ent)
            {
                IEAEntryPointEAParameter concreteEns = (IEAEntryPointEAParameter) ent;
                SqlCommand cmd = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
                cmd.CommandType = CommandType.StoredProcedure;

                // The insert sends ID first, then EAEntryPointID and EAParameterID, and no
                // Timestamp. The meaning of each @@pN position therefore differs from DoUpdate,
                // even though the names are the same.
                SqlParameter parm1 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                parm1.Value = concreteEns.ID;
                cmd.Parameters.Add(parm1);

                SqlParameter parm2 = new SqlParameter("@@p1", SqlDbType.UniqueIdentifier);
                parm2.Value = concreteEns.EAEntryPointID;
                cmd.Parameters.Add(parm2);

                SqlParameter parm3 = new SqlParameter("@@p2", SqlDbType.UniqueIdentifier);
                parm3.Value = concreteEns.EAParameterID;
                cmd.Parameters.Add(parm3);

                // A failed insert is reported with the same ConcurrencyException as a failed
                // update, so a caller catching that type handles both.
                int i = (int) cmd.ExecuteScalar();
                if (i != 1)
                {
                    throw new ConcurrencyException("Optimistic collision", null, ent);
                }
            }

            /// <summary>
            /// DoDelete for the EAEntryPointEAParameter entity.
            /// </summary>
            public override void DoDelete(DBEntity ent)
            {
                IEAEntryPointEAParameter concreteEns = (IEAEntryPointEAParameter) ent;
                SqlCommand cmd = new SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
                cmd.CommandType = CommandType.StoredProcedure;

                // The delete sends only ID and Timestamp. The foreign key values are not passed.
                SqlParameter parm1 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                parm1.Value = concreteEns.ID;
                cmd.Parameters.Add(parm1);

                SqlParameter parm2 = new SqlParameter("@@p1", SqlDbType.Binary, 8);
                parm2.Value = concreteEns.Timestamp;
                cmd.Parameters.Add(parm2);

                int i = (int) cmd.ExecuteScalar();
                // A result of 0, for example, throws here, and the entity is not reported as
                // deleted.
                if (i != 1)
                {
                    throw new ConcurrencyException("Optimistic collision", null, ent);
                }
            }

            /// <summary>
            /// Retrieves all EAEntryPointEAParameter objects from the database.
            /// </summary>
            public EAEntryPointEAParameterCollection GetAll()
            {
                // wasOpen is true when the connection was already open. The connection is
                // opened here only when it was not, and the finally block closes it only in that
                // case. This leaves a caller's open connection, and any transaction on it,
                // untouched.
                bool wasOpen = _context.Connection.State == ConnectionState.Open;
                if (!wasOpen)
                {
                    _context.Connection.Open();
                }
                try
                {
                    // The command is built only after the connection state is settled, and it uses
                    // the same transaction as the write methods, so reads inside a transaction see
                    // its uncommitted changes.
                    SqlCommand cmd
                        = new SqlCommand(
                            _selectAllSql,
                            _context.SqlConnection, _context.SqlTransaction);
                    cmd.CommandType = CommandType.StoredProcedure;

                    // The collection is created before the reader so that database rows and
                    // tracked entities end up in the same instance.
                    EAEntryPointEAParameterCollection collection = new EAEntryPointEAParameterCollection();

                    // With SequentialAccess the reader streams each row, so Create must read the
                    // columns in ascending ordinal order. Going back to an earlier column throws.
                    using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
                    {
                        // Each database row becomes one entity through Create, which receives the
                        // context as well as the reader.
                        while (reader.Read())
                        {
                            collection.Add(EAEntryPointEAParameterImpl.Create(_context, reader));
                        }

                        // The entities the context already holds for this Impl type are added
                        // after the rows, so the result also includes tracked entities the query
                        // did not return. For example, 3 rows plus 4 tracked entities, of which 2
                        // match rows, gives 5 items.
                        ArrayList items = _context.GetKnownListOfType(typeof (EAEntryPointEAParameterImpl));
                        foreach (DBEntity ent in items)
                        {
                            IEAEntryPointEAParameter concreteEns = (IEAEntryPointEAParameter) ent;
                            // Contains alone decides whether a tracked entity duplicates a row
                            // that was just read, so the result depends on how the collection
                            // compares its items.
                            if (!collection.Contains(concreteEns))
                            {
                                collection.Add(concreteEns);
                            }
                        }
                        // Returning inside the using block disposes the reader first, and then the
                        // finally block closes the connection. The reader is therefore never left
                        // open on a closed connection.
                        return collection;
                    }
                }
                finally
                {
                    if (!wasOpen)
                    {
                        _context.Connection.Close();
                    }
                }
            }

            /// <summary>
            /// Retrieves an EAEntryPointEAParameter from the database based on a 
            /// primary key.
            /// </summary>
            public IEAEntryPointEAParameter GetByPrimaryKey(Guid ID)
            {
                // Same open-only-if-closed rule as GetAll. A caller that opened the connection
                // keeps it open afterwards.
                bool wasOpen = _context.Connection.State == ConnectionState.Open;
                if (!wasOpen)
                {
                    _context.Connection.Open();
                }
                try
                {
                    SqlCommand cmd
                        = new SqlCommand(
                            _selectByPrimaryKey,
                            _context.SqlConnection, _context.SqlTransaction);
                    cmd.CommandType = CommandType.StoredProcedure;

                    SqlParameter parm1 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                    parm1.Value = ID;
                    cmd.Parameters.Add(parm1);

                    using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
                    {
                        // Only the first row is read. No row gives null, not an exception, and
                        // unlike GetAll the context's tracked entities are not consulted.
                        if (!reader.Read())
                        {
                            return null;
                        }
                        else
                        {
                            // The entity is built from the row while the reader is still
                            // positioned on it, before the using block disposes the reader.
                            EAEntryPointEAParameterImpl concreteObject = EAEntryPointEAParameterImpl.Create(_context, reader);
                            return concreteObject;
                        }
                    }
                }
                finally
                {
                    if (!wasOpen)
                    {
                        _context.Connection.Close();
                    }
                }
            }

            /// <summary>
            /// Retrieves an EAEntryPointEAParameterCollection from the database based on a 
            /// foreign key.
            /// </summary>
            public EAEntryPointEAParameterCollection GetByEAEntryPointID(Guid EAEntryPointID)
            {
                bool wasOpen = _context.Connection.State == ConnectionState.Open;
                if (!wasOpen)
                {
                    _context.Connection.Open();
                }
                try
                {
                    // The procedure name comes from _selectByEAEntryPointID, declared with the
                    // other names at the end of this class.
                    SqlCommand cmd
                        = new SqlCommand(
                            _selectByEAEntryPointID,
                            _context.SqlConnection, _context.SqlTransaction);
                    cmd.CommandType = CommandType.StoredProcedure;

                    // The single parameter carries the foreign key value that every returned link
                    // must share.
                    SqlParameter parm1 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                    parm1.Value = EAEntryPointID;
                    cmd.Parameters.Add(parm1);

                    using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
                    {
                        // An empty result set gives an empty collection, never null. No tracked
                        // entities are merged in, so links the context holds but the query does
                        // not return are missing from the result.
                        EAEntryPointEAParameterCollection collection = new EAEntryPointEAParameterCollection();

                        while (reader.Read())
                        {
                            collection.Add(EAEntryPointEAParameterImpl.Create(_context, reader));
                        }
                        return collection;
                    }
                }
                finally
                {
                    if (!wasOpen)
                    {
                        _context.Connection.Close();
                    }
                }
            }

            /// <summary>
            /// Retrieves an EAEntryPointEAParameterCollection from the database based on a 
            /// foreign key.
            /// </summary>
            public EAEntryPointEAParameterCollection GetByEAParameterID(Guid EAParameterID)
            {
                bool wasOpen = _context.Connection.State == ConnectionState.Open;
                if (!wasOpen)
                {
                    _context.Connection.Open();
                }
                try
                {
                    // The same shape as GetByEAEntryPointID, keyed on the other foreign key of the
                    // link, through _selectByEAParameterID.
                    SqlCommand cmd
                        = new SqlCommand(
                            _selectByEAParameterID,
                            _context.SqlConnection, _context.SqlTransaction);
                    cmd.CommandType = CommandType.StoredProcedure;

                    SqlParameter parm1 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                    parm1.Value = EAParameterID;
                    cmd.Parameters.Add(parm1);

                    using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
                    {
                        // As in GetByEAEntryPointID, the result holds database rows only and is
                        // empty rather than null when nothing matches.
                        EAEntryPointEAParameterCollection collection = new EAEntryPointEAParameterCollection();

                        while (reader.Read())
                        {
                            collection.Add(EAEntryPointEAParameterImpl.Create(_context, reader));
                        }
                        return collection;
                    }
                }
                finally
                {
                    // If Create or the procedure throws, this block still closes a connection the
                    // call opened, and the exception reaches the caller.
                    if (!wasOpen)
                    {
                        _context.Connection.Close();
                    }
                }
            }

            /// <summary>
            /// The names are static, so every instance of this class shares them. Each is the
            /// CommandText of a stored-procedure command, so changing one changes which procedure
            /// every instance calls.
            /// </summary>
            private static string _selectAllSql = "ctx_S_90";
            private static string _selectByPrimaryKey = "ctx_S_91";
            private static string _updateSql = "ctx_U_92";
            private static string _insertSql = "ctx_I_93";
            private static string _deleteSql = "ctx_D_94";
            private static string _selectByEAEntryPointID = "ctx_S_95";
            private static string _selectByEAParameterID = "ctx_S_96";
        }
        #endregion


        #region EAIconInner
        /// <summary>
        /// Implementor for the EAIcon entity object.
        /// </summary>
        public class EAIconInner : DBObject
        {
            /// <summary>
            /// The context supplies the connection, the transaction and the tracked EAIcon
            /// entities, and OpenDataStream passes it on to the database stream.
            /// </summary>
            private Context _context;
            /// <summary>
            /// Constructor for EAIconInner.
            /// </summary>
            /// <param name="context">The context to use.</param>
            public EAIconInner(Context context)
            {
                _context = context;
                // Registers this implementor for EAIconImpl as soon as it is constructed.
                _context.AddDBObject(typeof(EAIconImpl), this);
            }

            /// <summary>
            /// DoUpdate for the EAIcon entity.
            /// </summary>
            public override void DoUpdate(DBEntity ent)
            {
                IEAIcon concreteEns = (IEAIcon) ent;
                SqlCommand cmd = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
                cmd.CommandType = CommandType.StoredProcedure;

                // In the update EAPackageID leads, the size and colour-depth ints follow, and ID
                // and Timestamp close the list at @@p4 and @@p5.
                SqlParameter parm1 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                parm1.Value = concreteEns.EAPackageID;
                cmd.Parameters.Add(parm1);

                SqlParameter parm2 = new SqlParameter("@@p1", SqlDbType.Int);
                parm2.Value = concreteEns.WidthHeight;
                cmd.Parameters.Add(parm2);

                SqlParameter parm3 = new SqlParameter("@@p2", SqlDbType.Int);
                parm3.Value = concreteEns.ColorDepth;
                cmd.Parameters.Add(parm3);

                // DataHash is sized as binary(20). When DataHashIsNull is set, DBNull is sent
                // instead, so the column becomes SQL NULL rather than holding whatever DataHash
                // returns.
                SqlParameter parm4 = new SqlParameter("@@p3", SqlDbType.Binary, 20);
                if (concreteEns.DataHashIsNull)
                {
                    parm4.Value = DBNull.Value;
                }
                else
                {
                    parm4.Value = concreteEns.DataHash;
                }
                cmd.Parameters.Add(parm4);

                SqlParameter parm5 = new SqlParameter("@@p4", SqlDbType.UniqueIdentifier);
                parm5.Value = concreteEns.ID;
                cmd.Parameters.Add(parm5);

                SqlParameter parm6 = new SqlParameter("@@p5", SqlDbType.Binary, 8);
                parm6.Value = concreteEns.Timestamp;
                cmd.Parameters.Add(parm6);

                // The same rule as the other writes applies: only a scalar result of exactly 1 is
                // accepted.
                int i = (int) cmd.ExecuteScalar();
                if (i != 1)
                {
                    throw new ConcurrencyException("Optimistic collision", null, ent);
                }
            }

            /// <summary>
            /// DoInsert for the EAIcon entity.
            /// </summary>
            public override void DoInsert(DBEntity ent)
            {
                IEAIcon concreteEns = (IEAIcon) ent;
                SqlCommand cmd = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
                cmd.CommandType = CommandType.StoredProcedure;

                // The insert carries ID, package, size, depth and hash, but not the Data bytes.
                // Those go through OpenDataStream, usually via UploadData.
                SqlParameter parm1 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                parm1.Value = concreteEns.ID;
                cmd.Parameters.Add(parm1);

                SqlParameter parm2 = new SqlParameter("@@p1", SqlDbType.UniqueIdentifier);
                parm2.Value = concreteEns.EAPackageID;
                cmd.Parameters.Add(parm2);

                SqlParameter parm3 = new SqlParameter("@@p2", SqlDbType.Int);
                parm3.Value = concreteEns.WidthHeight;
                cmd.Parameters.Add(parm3);

                SqlParameter parm4 = new SqlParameter("@@p3", SqlDbType.Int);
                parm4.Value = concreteEns.ColorDepth;
                cmd.Parameters.Add(parm4);

                // The nullable hash is handled as in DoUpdate, only at position @@p4 instead of
                // @@p3, because ID leads the insert.
                SqlParameter parm5 = new SqlParameter("@@p4", SqlDbType.Binary, 20);
                if (concreteEns.DataHashIsNull)
                {
                    parm5.Value = DBNull.Value;
                }
                else
                {
                    parm5.Value = concreteEns.DataHash;
                }
                cmd.Parameters.Add(parm5);

                int i = (int) cmd.ExecuteScalar();
                if (i != 1)
                {
                    throw new ConcurrencyException("Optimistic collision", null, ent);
                }
            }

            /// <summary>
            /// DoDelete for the EAIcon entity.
            /// </summary>
            public override void DoDelete(DBEntity ent)
            {
                IEAIcon concreteEns = (IEAIcon) ent;
                SqlCommand cmd = new SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
                cmd.CommandType = CommandType.StoredProcedure;

                // Like the other deletes, only ID and Timestamp identify the row.
                SqlParameter parm1 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                parm1.Value = concreteEns.ID;
                cmd.Parameters.Add(parm1);

                SqlParameter parm2 = new SqlParameter("@@p1", SqlDbType.Binary, 8);
                parm2.Value = concreteEns.Timestamp;
                cmd.Parameters.Add(parm2);

                int i = (int) cmd.ExecuteScalar();
                if (i != 1)
                {
                    throw new ConcurrencyException("Optimistic collision", null, ent);
                }
            }

            /// <summary> Open the Data as a Stream </summary> 
            /// <param name="id">The ID of an entity having a column mapped Data</param> 
            /// <param name="fileMode">The desired file mode.</param> 
            /// <param name="fileAccess">The desired file access mode.</param> 
            /// <returns>A Stream object from which the Data can be accessed.</returns> 
            public System.IO.Stream OpenDataStream(
                Guid id,
                System.IO.FileMode fileMode,
                System.IO.FileAccess fileAccess)
            {
                // The stream gets the context, the entity id and the table and column names as
                // literals. These are the same EAIcon, ID, Data and DataHash that EmptyData's
                // statement names, so a schema rename must change both places.
                return new SqlServerDatabaseStream(
                    _context, id, "EAIcon", "ID", "Data", "DataHash",
                    fileMode, fileAccess);
            }

            /// <summary> Fill the Data by calling Write on the specified Stream. </summary> 
            /// <param name="id">The ID of an entity having a column mapped Data</param> 
            /// <param name="stream">A stream containing the data to upload.</param>
            public void UploadData(Guid id, System.IO.Stream stream)
            {
                // UploadData and DownloadData differ only in the FileMode and FileAccess they pass
                // here, and in which side of the copy is read.
                System.IO.Stream tempStream = OpenDataStream(id, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                try
                {
                    // The copy runs in chunks of at most 16000 bytes. For example, a 40000-byte
                    // source read in full chunks is written as 16000, 16000 and 8000 bytes, and
                    // the loop ends when Read returns 0.
                    byte[] buffer = new byte[16000];
                    int bytesRead;
                    while (0 != (bytesRead = stream.Read(buffer, 0, buffer.Length)))
                    {
                        // Only bytesRead bytes are written, so a short read never copies stale
                        // bytes left in the buffer from an earlier pass. An empty source writes
                        // nothing.
                        tempStream.Write(buffer, 0, bytesRead);
                    }
                }
                finally
                {
                    // Closing the database stream is the last step of the upload, also when Read
                    // or Write throws.
                    tempStream.Close();
                }
            }

            /// <summary> Copy the Data by calling Read on the specified Stream. </summary> 
            /// <param name="id">The ID of an entity having a column mapped Data</param> 
            /// <param name="stream">A stream to which the data will be written.</param>
            public void DownloadData(Guid id, System.IO.Stream stream)
            {
                // The caller's stream is written to but never flushed, closed or rewound here. Its
                // position after the call is wherever the last Write left it.
                System.IO.Stream tempStream = OpenDataStream(id, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                try
                {
                    byte[] buffer = new byte[16000];
                    int bytesRead;
                    // The same chunk loop as UploadData, reading from the database stream and
                    // writing to the caller's stream.
                    while (0 != (bytesRead = tempStream.Read(buffer, 0, buffer.Length)))
                    {
                        stream.Write(buffer, 0, bytesRead);
                    }
                }
                finally
                {
                    // Closed in finally, so the database stream is released even when the caller's
                    // Write throws.
                    tempStream.Close();
                }
            }

            /// <summary> Erase the Data contents. </summary> 
            /// <param name="id">The ID of an entity having a column mapped Data</param>
            public void EmptyData(Guid id)
            {
                // Casts the context's Connection to SqlConnection, which throws
                // InvalidCastException if the connection is of any other type.
                SqlConnection s = (SqlConnection) _context.Connection;
                bool wasOpen = s.State == ConnectionState.Open;
                if (!wasOpen)
                {
                    s.Open();
                }
                try
                {
                    // Data and DataHash are set to null in one statement, so a cleared icon never
                    // keeps a hash of its old content.
                    SqlCommand c = new SqlCommand(
                        "update EAIcon set Data=null, DataHash=null where ID=@id", s, _context.SqlTransaction);
                    // The ID is passed as the @id parameter named in the statement text, not
                    // concatenated into the SQL string.
                    SqlParameter p = c.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
                    p.Value = id;
                    // The affected row count is ignored, so an ID with no row returns without
                    // error, unlike the write methods' result check.
                    c.ExecuteNonQuery();
                }
                finally
                {
                    if (!wasOpen)
                    {
                        s.Close();
                    }
                }
            }

            /// <summary>
            /// Retrieves all EAIcon objects from the database.
            /// </summary>
            public EAIconCollection GetAll()
            {
                bool wasOpen = _context.Connection.State == ConnectionState.Open;
                if (!wasOpen)
                {
                    _context.Connection.Open();
                }
                try
                {
                    SqlCommand cmd
                        = new SqlCommand(
                            _selectAllSql,
                            _context.SqlConnection, _context.SqlTransaction);
                    cmd.CommandType = CommandType.StoredProcedure;

                    EAIconCollection collection = new EAIconCollection();

                    using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
                    {
                        while (reader.Read())
                        {
                            collection.Add(EAIconImpl.Create(_context, reader));
                        }

                        // As in the other GetAll methods, tracked EAIconImpl entities the query
                        // did not return are appended after the rows.
                        ArrayList items = _context.GetKnownListOfType(typeof (EAIconImpl));
                        foreach (DBEntity ent in items)
                        {
                            IEAIcon concreteEns = (IEAIcon) ent;
                            if (!collection.Contains(concreteEns))
                            {
                                collection.Add(concreteEns);
                            }
                        }
                        return collection;
                    }
                }
                finally
                {
                    if (!wasOpen)
                    {
                        _context.Connection.Close();
                    }
                }
            }

            /// <summary>
            /// Retrieves an EAIcon from the database based on a 
            /// primary key.
            /// </summary>
            public IEAIcon GetByPrimaryKey(Guid ID)
            {
                bool wasOpen = _context.Connection.State == ConnectionState.Open;
                if (!wasOpen)
                {
                    _context.Connection.Open();
                }
                try
                {
                    SqlCommand cmd
                        = new SqlCommand(
                            _selectByPrimaryKey,
                            _context.SqlConnection, _context.SqlTransaction);
                    cmd.CommandType = CommandType.StoredProcedure;

                    SqlParameter parm1 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                    parm1.Value = ID;
                    cmd.Parameters.Add(parm1);

                    using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
                    {
                        // A missing ID returns null. Tracked icons that the database does not hold
                        // are not found this way.
                        if (!reader.Read())
                        {
                            return null;
                        }
                        else
                        {
                            EAIconImpl concreteObject = EAIconImpl.Create(_context, reader);
                            return concreteObject;
                        }
                    }
                }
                finally
                {
                    if (!wasOpen)
                    {
                        _context.Connection.Close();
                    }
                }
            }

            /// <summary>
            /// Retrieves an EAIconCollection from the database based on a 
            /// foreign key.
            /// </summary>
            public EAIconCollection GetByEAPackageID(Guid EAPackageID)
            {
                bool wasOpen = _context.Connection.State == ConnectionState.Open;
                if (!wasOpen)
                {
                    _context.Connection.Open();
                }
                try
                {
                    SqlCommand cmd
                        = new SqlCommand(
                            _selectByEAPackageID,
                            _context.SqlConnection, _context.SqlTransaction);
                    cmd.CommandType = CommandType.StoredProcedure;

                    SqlParameter parm1 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                    parm1.Value = EAPackageID;
                    cmd.Parameters.Add(parm1);

                    using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
                    {
                        // The result holds database rows only, and is empty rather than null when
                        // the package has no icons.
                        EAIconCollection collection = new EAIconCollection();

                        while (reader.Read())
                        {
                            collection.Add(EAIconImpl.Create(_context, reader));
                        }
                        return collection;
                    }
                }
                finally
                {
                    if (!wasOpen)
                    {
                        _context.Connection.Close();
                    }
                }
            }

            /// <summary>
            /// Retrieves an EAIcon from the database based on a 
            /// non-primary key index.
            /// </summary>
            public IEAIcon GetSingleByEAPackageIDWidthHeightColorDepth(
                Guid EAPackageID,
                int WidthHeight,
                int ColorDepth)
            {
                bool wasOpen = _context.Connection.State == ConnectionState.Open;
                if (!wasOpen)
                {
                    _context.Connection.Open();
                }
                try
                {
                    SqlCommand cmd
                        = new SqlCommand(
                            _selectByEAPackageIDWidthHeightColorDepth,
                            _context.SqlConnection, _context.SqlTransaction);
                    cmd.CommandType = CommandType.StoredProcedure;

                    // Package, size and colour depth are sent together, so all three values take
                    // part in the match.
                    SqlParameter parm1 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                    parm1.Value = EAPackageID;
                    cmd.Parameters.Add(parm1);

                    SqlParameter parm2 = new SqlParameter("@@p1", SqlDbType.Int);
                    parm2.Value = WidthHeight;
                    cmd.Parameters.Add(parm2);

                    SqlParameter parm3 = new SqlParameter("@@p2", SqlDbType.Int);
                    parm3.Value = ColorDepth;
                    cmd.Parameters.Add(parm3);

                    using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
                    {
                        // concreteObject starts as null, so a query with no matching row returns
                        // null. If several rows come back, only the first becomes an entity, and
                        // the rest are discarded when the reader is disposed.
                        EAIconImpl concreteObject = null;
                        if (reader.Read())
                        {
                            concreteObject = EAIconImpl.Create(_context, reader);
                        }
                        return concreteObject;
                    }
                }
                finally
                {
                    if (!wasOpen)
                    {
                        _context.Connection.Close();
                    }
                }
            }

            /// <summary>
            /// These static procedure names are shared by every EAIconInner instance, like those of
            /// the other implementors.
            /// </summary>
            private static string _selectAllSql = "ctx_S_97";
            private static string _selectByPrimaryKey = "ctx_S_98";
            private static string _selectByEAPackageIDWidthHeightColorDepth = "ctx_S_99";
            private static string _updateSql = "ctx_U_100";
            private static string _insertSql = "ctx_I_101";
            private static string _deleteSql = "ctx_D_102";
            private static string _selectByEAPackageID = "ctx_S_103";
        }
        #endregion


        #region EAPackageInner
        /// <summary>
        /// Implementor for the EAPackage entity object.
        /// </summary>
        public partial class EAPackageInner : DBObject
        {
            /// <summary>
            /// The context supplies the connection, the transaction and the tracked EAPackage
            /// entities for this implementor.
            /// </summary>
            private Context _context;
            /// <summary>
            /// Constructor for EAPackageInner.
            /// </summary>
            /// <param name="context">The context to use.</param>
            public EAPackageInner(Context context)
            {
                _context = context;
                // Registers this implementor for EAPackageImpl at construction time.
                _context.AddDBObject(typeof(EAPackageImpl), this);
            }

            /// <summary>
            /// DoUpdate for the EAPackage entity.
            /// </summary>
            public override void DoUpdate(DBEntity ent)
            {
                IEAPackage concreteEns = (IEAPackage) ent;
                SqlCommand cmd = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
                cmd.CommandType = CommandType.StoredProcedure;

                // EAPackageGroupingID is the one nullable value here. When
                // EAPackageGroupingIDIsNull is set, DBNull is sent, otherwise the ID.
                SqlParameter parm1 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                if (concreteEns.EAPackageGroupingIDIsNull)
                {
                    parm1.Value = DBNull.Value;
                }
                else
                {
                    parm1.Value = concreteEns.EAPackageGroupingID;
                }
                cmd.Parameters.Add(parm1);

                // IdentifyingUri goes as VarChar and the two resource IDs as NVarChar, all without
                // an explicit Size, so SqlClient sizes each parameter from its value at run time.
                SqlParameter parm2 = new SqlParameter("@@p1", SqlDbType.VarChar);
                parm2.Value = concreteEns.IdentifyingUri;
                cmd.Parameters.Add(parm2);

                SqlParameter parm3 = new SqlParameter("@@p2", SqlDbType.Int);
                parm3.Value = concreteEns.VersionMajor;
                cmd.Parameters.Add(parm3);

                SqlParameter parm4 = new SqlParameter("@@p3", SqlDbType.Int);
                parm4.Value = concreteEns.VersionMinor;
                cmd.Parameters.Add(parm4);

                SqlParameter parm5 = new SqlParameter("@@p4", SqlDbType.Int);
                parm5.Value = concreteEns.VersionBuild;
                cmd.Parameters.Add(parm5);

                SqlParameter parm6 = new SqlParameter("@@p5", SqlDbType.Int);
                parm6.Value = concreteEns.VersionRevision;
                cmd.Parameters.Add(parm6);

                SqlParameter parm7 = new SqlParameter("@@p6", SqlDbType.NVarChar);
                parm7.Value = concreteEns.ExternalNameResourceID;
                cmd.Parameters.Add(parm7);

                SqlParameter parm8 = new SqlParameter("@@p7", SqlDbType.NVarChar);
                parm8.Value = concreteEns.DescriptionResourceID;
                cmd.Parameters.Add(parm8);

                // ID and Timestamp come last in the update, at @@p8 and @@p9.
                SqlParameter parm9 = new SqlParameter("@@p8", SqlDbType.UniqueIdentifier);
                parm9.Value = concreteEns.ID;
                cmd.Parameters.Add(parm9);

                SqlParameter parm10 = new SqlParameter("@@p9", SqlDbType.Binary, 8);
                parm10.Value = concreteEns.Timestamp;
                cmd.Parameters.Add(parm10);

                int i = (int) cmd.ExecuteScalar();
                if (i != 1)
                {
                    throw new ConcurrencyException("Optimistic collision", null, ent);
                }
            }

            /// <summary>
            /// DoInsert for the EAPackage entity.
            /// </summary>
            public override void DoInsert(DBEntity ent)
            {
                IEAPackage concreteEns = (IEAPackage) ent;
                SqlCommand cmd = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
                cmd.CommandType = CommandType.StoredProcedure;

                // The insert puts ID first, so every other value sits one position later than in
                // DoUpdate. For example, IdentifyingUri is @@p2 here but @@p1 in DoUpdate.
                SqlParameter parm1 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                parm1.Value = concreteEns.ID;
                cmd.Parameters.Add(parm1);

                SqlParameter parm2 = new SqlParameter("@@p1", SqlDbType.UniqueIdentifier);
                if (concreteEns.EAPackageGroupingIDIsNull)
                {
                    parm2.Value = DBNull.Value;
                }
                else
                {
                    parm2.Value = concreteEns.EAPackageGroupingID;
                }
                cmd.Parameters.Add(parm2);

                SqlParameter parm3 = new SqlParameter("@@p2", SqlDbType.VarChar);
                parm3.Value = concreteEns.IdentifyingUri;
                cmd.Parameters.Add(parm3);

                SqlParameter parm4 = new SqlParameter("@@p3", SqlDbType.Int);
                parm4.Value = concreteEns.VersionMajor;
                cmd.Parameters.Add(parm4);

                SqlParameter parm5 = new SqlParameter("@@p4", SqlDbType.Int);
                parm5.Value = concreteEns.VersionMinor;
                cmd.Parameters.Add(parm5);

                SqlParameter parm6 = new SqlParameter("@@p5", SqlDbType.Int);
                parm6.Value = concreteEns.VersionBuild;
                cmd.Parameters.Add(parm6);

                SqlParameter parm7 = new SqlParameter("@@p6", SqlDbType.Int);
                parm7.Value = concreteEns.VersionRevision;
                cmd.Parameters.Add(parm7);

                SqlParameter parm8 = new SqlParameter("@@p7", SqlDbType.NVarChar);
                parm8.Value = concreteEns.ExternalNameResourceID;
                cmd.Parameters.Add(parm8);

                SqlParameter parm9 = new SqlParameter("@@p8", SqlDbType.NVarChar);
                parm9.Value = concreteEns.DescriptionResourceID;
                cmd.Parameters.Add(parm9);

                // The insert fails with ConcurrencyException unless the procedure returns exactly
                // 1.
                int i = (int) cmd.ExecuteScalar();
                if (i != 1)
                {
                    throw new ConcurrencyException("Optimistic collision", null, ent);
                }
            }

            /// <summary>
            /// DoDelete for the EAPackage entity.
            /// </summary>
            public override void DoDelete(DBEntity ent)
            {
                IEAPackage concreteEns = (IEAPackage) ent;
                SqlCommand cmd = new SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
                cmd.CommandType = CommandType.StoredProcedure;

                // The delete sends only ID and Timestamp, so none of the package's other values
                // take part.
                SqlParameter parm1 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                parm1.Value = concreteEns.ID;
                cmd.Parameters.Add(parm1);

                SqlParameter parm2 = new SqlParameter("@@p1", SqlDbType.Binary, 8);
                parm2.Value = concreteEns.Timestamp;
                cmd.Parameters.Add(parm2);

                int i = (int) cmd.ExecuteScalar();
                if (i != 1)
                {
                    throw new ConcurrencyException("Optimistic collision", null, ent);
                }
            }

            /// <summary>
            /// Retrieves all EAPackage objects from the database.
            /// </summary>
            public EAPackageCollection GetAll()
            {
                bool wasOpen = _context.Connection.State == ConnectionState.Open;
                if (!wasOpen)
                {
                    _context.Connection.Open();
                }
                try
                {
                    SqlCommand cmd
                        = new SqlCommand(
                            _selectAllSql,
                            _context.SqlConnection, _context.SqlTransaction);
                    cmd.CommandType = CommandType.StoredProcedure;

                    EAPackageCollection collection = new EAPackageCollection();

                    using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
                    {
                        while (reader.Read())
                        {
                            collection.Add(EAPackageImpl.Create(_context, reader));
                        }

                        // Tracked EAPackageImpl entities the query missed are appended, so the
                        // count can exceed the number of rows returned.
                        ArrayList items = _context.GetKnownListOfType(typeof (EAPackageImpl));
                        foreach (DBEntity ent in items)
                        {
                            IEAPackage concreteEns = (IEAPackage) ent;
                            if (!collection.Contains(concreteEns))
                            {
                                collection.Add(concreteEns);
                            }
                        }
                        return collection;
                    }
                }
                finally
                {
                    // If the procedure or Create throws, this still closes a connection the call
                    // opened, and the exception reaches the caller.
                    if (!wasOpen)
                    {
                        _context.Connection.Close();
                    }
                }
            }
        }
        #endregion
    }
}
