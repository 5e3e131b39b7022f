/*
 * Maps user data, global web proxy configuration, web proxy packages and package blobs onto SQL
 * Server stored procedures, through DBObject subclasses nested in Context. For insert, update and
 * delete, each subclass copies an entity's properties into positional @@pN parameters and expects
 * the procedure's scalar result to be 1, throwing ConcurrencyException for any other value. Read
 * methods open the context's connection only if it is closed and run a select procedure inside the
 * context's transaction. They build each entity with the matching Impl type's Create from a
 * sequential-access reader. GetAll also appends entities that the context already knows and that
 * the query did not return. The write methods never open the connection themselves.
 */
namespace Obrotro.Msam.AccessObjects
{
    using Obrotro.AccessObjects;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Collections;
    using System.Security.AccessControl;

    public partial class Context
    {
        public partial class UserDataInner : DBObject
        {
            /// <summary>
            /// Stored procedure run by GetAll. Every command name here is used with
            /// CommandType.StoredProcedure, so it must match a procedure name in the database
            /// exactly.
            /// </summary>
            private static string _selectAllSql = "ctx_S_454";

            /// <summary>
            /// Procedure run by GetByPrimaryKey with a single uniqueidentifier parameter.
            /// </summary>
            private static string _selectByPrimaryKey = "ctx_S_455";

            /// <summary>
            /// Procedure run by GetByUserSidResource with two nvarchar parameters.
            /// </summary>
            private static string _selectByUserSidResource = "ctx_S_456";

            private static string _selectByUserSid = "ctx_S_457";

            /// <summary>
            /// Procedures run by DoUpdate, DoInsert and DoDelete. Each one must return an int
            /// scalar of 1 for the write to count as successful.
            /// </summary>
            private static string _updateSql = "ctx_U_458";

            private static string _insertSql = "ctx_I_459";

            private static string _deleteSql = "ctx_D_460";

            public override void DoUpdate(DBEntity ent)
            {
                // The cast throws InvalidCastException if this object is given an entity that does
                // not implement IUserData.
                IUserData o = (IUserData)ent;
                // Binding to the context's transaction keeps this write in the same unit of work
                // as the context's other commands. Nothing in this method opens the connection,
                // and ExecuteScalar needs it already open.
                SqlCommand c = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
                c.CommandType = System.Data.CommandType.StoredProcedure;

                // Parameters are matched to the procedure by name, and the names carry no meaning.
                // The property-to-@@pN mapping must therefore stay in step with the procedure:
                // UserSid is @@p0 here but @@p1 in DoInsert.
                SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.NVarChar);
                p0.Value = o.UserSid;
                c.Parameters.Add(p0);

                SqlParameter p1 = new SqlParameter("@@p1", SqlDbType.NVarChar);
                p1.Value = o.Resource;
                c.Parameters.Add(p1);

                SqlParameter p2 = new SqlParameter("@@p2", SqlDbType.NVarChar);
                p2.Value = o.Name;
                c.Parameters.Add(p2);

                SqlParameter p3 = new SqlParameter("@@p3", SqlDbType.NVarChar);
                p3.Value = o.Value;
                c.Parameters.Add(p3);

                SqlParameter p4 = new SqlParameter("@@p4", SqlDbType.UniqueIdentifier);
                p4.Value = o.ID;
                c.Parameters.Add(p4);

                // Size 8 is the width of a SQL Server timestamp (rowversion) value.
                SqlParameter p5 = new SqlParameter("@@p5", SqlDbType.Binary, 8);
                p5.Value = o.Timestamp;
                c.Parameters.Add(p5);

                // ExecuteScalar returns the first column of the first row. Unboxing to int throws
                // if the procedure returns nothing (null) or a different numeric type such as
                // bigint. Example: the procedure reports 0, 0 != 1, and ConcurrencyException is
                // thrown carrying the entity.
                if ((int)c.ExecuteScalar() != 1)
                    throw new ConcurrencyException("Optimistic collision", null, ent);
            }

            public override void DoInsert(DBEntity ent)
            {
                IUserData o = (IUserData)ent;
                SqlCommand c = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
                c.CommandType = System.Data.CommandType.StoredProcedure;

                SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                p0.Value = o.ID;
                c.Parameters.Add(p0);

                SqlParameter p1 = new SqlParameter("@@p1", SqlDbType.NVarChar);
                p1.Value = o.UserSid;
                c.Parameters.Add(p1);

                SqlParameter p2 = new SqlParameter("@@p2", SqlDbType.NVarChar);
                p2.Value = o.Resource;
                c.Parameters.Add(p2);

                SqlParameter p3 = new SqlParameter("@@p3", SqlDbType.NVarChar);
                p3.Value = o.Name;
                c.Parameters.Add(p3);

                SqlParameter p4 = new SqlParameter("@@p4", SqlDbType.NVarChar);
                p4.Value = o.Value;
                c.Parameters.Add(p4);

                // A result other than 1 raises the same ConcurrencyException used for update
                // conflicts, so callers cannot tell the two apart by exception type.
                if ((int)c.ExecuteScalar() != 1)
                    throw new ConcurrencyException("Optimistic collision", null, ent);
            }

            /// <summary>
            /// Deletes by ID and Timestamp only and sends none of the data columns. A result other
            /// than 1, for example 0, ends in ConcurrencyException.
            /// </summary>
            public override void DoDelete(DBEntity ent)
            {
                IUserData o = (IUserData)ent;
                SqlCommand c = new SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
                c.CommandType = System.Data.CommandType.StoredProcedure;
                SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                p0.Value = o.ID;
                c.Parameters.Add(p0);
                SqlParameter p1 = new SqlParameter("@@p1", SqlDbType.Binary, 8);
                p1.Value = o.Timestamp;
                c.Parameters.Add(p1);
                if ((int)c.ExecuteScalar() != 1)
                    throw new ConcurrencyException("Optimistic collision", null, ent);
            }

            /// <summary>
            /// Returns the rows from the select-all procedure, then any UserDataImpl entities known
            /// to the context that Contains does not find among those rows.
            /// </summary>
            public UserDataCollection GetAll()
            {
                // Remembering the starting state lets the finally block close the connection only
                // if this method opened it. A connection the caller opened, and any transaction on
                // it, stays open.
                bool wasOpen = _context.Connection.State == ConnectionState.Open;
                if (!wasOpen)
                    _context.Connection.Open();
                try
                {
                    SqlCommand c = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
                    c.CommandType = System.Data.CommandType.StoredProcedure;
                    UserDataCollection coll = new UserDataCollection();
                    // SequentialAccess makes the reader give out columns strictly in ordinal
                    // order. Create must read them in the order the procedure returns them;
                    // reading an earlier column after a later one throws.
                    using (SqlDataReader r = c.ExecuteReader(CommandBehavior.SequentialAccess))
                    {
                        while (r.Read())
                            coll.Add(UserDataImpl.Create(_context, r));
                        // Known entities are appended only after every row has been read. Example:
                        // the rows give A and B and the context knows B and C; if Contains reports
                        // B as present, the result is A, B, C.
                        foreach (DBEntity o in _context.GetKnownListOfType(typeof(UserDataImpl)))
                        {
                            IUserData inst = (IUserData)o;
                            // Whether a loaded row and a known entity count as the same depends on
                            // the Equals used by IList.Contains on this collection. If that
                            // comparison is by reference, both objects for one ID are kept.
                            if (!((IList)coll).Contains(inst))
                                coll.Add(inst);
                        }
                        return coll;
                    }
                }
                finally
                {
                    // Runs even when the query or Create throws, so a connection opened by this
                    // method is not left open.
                    if (!wasOpen)
                        _context.Connection.Close();
                }
            }

            /// <summary>
            /// Returns null when the procedure yields no row. Only the first row is read, so any
            /// further rows are ignored.
            /// </summary>
            public IUserData GetByPrimaryKey(Guid ID)
            {
                bool wasOpen = _context.Connection.State == ConnectionState.Open;
                if (!wasOpen)
                    _context.Connection.Open();
                try
                {
                    SqlCommand c = new SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
                    c.CommandType = System.Data.CommandType.StoredProcedure;
                    SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                    p0.Value = ID;
                    c.Parameters.Add(p0);
                    using (SqlDataReader r = c.ExecuteReader(CommandBehavior.SequentialAccess))
                    {
                        if (!r.Read())
                            return null;
                        // The entity is built while the reader is still open; the using block then
                        // disposes the reader before the finally block may close the connection.
                        UserDataImpl result = UserDataImpl.Create(_context, r);
                        return result;
                    }
                }
                finally
                {
                    if (!wasOpen)
                        _context.Connection.Close();
                }
            }

            /// <summary>
            /// Unlike GetAll, this method returns only rows from the procedure; entities known to
            /// the context are not merged in. No match gives an empty collection, not null.
            /// </summary>
            public UserDataCollection GetByUserSidResource(string UserSid, string Resource)
            {
                bool wasOpen = _context.Connection.State == ConnectionState.Open;
                if (!wasOpen)
                    _context.Connection.Open();
                try
                {
                    // Runs inside the context's transaction, so rows written earlier in that
                    // transaction are visible to this query.
                    SqlCommand c = new SqlCommand(_selectByUserSidResource, _context.SqlConnection, _context.SqlTransaction);
                    c.CommandType = System.Data.CommandType.StoredProcedure;
                    SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.NVarChar);
                    p0.Value = UserSid;
                    c.Parameters.Add(p0);
                    SqlParameter p1 = new SqlParameter("@@p1", SqlDbType.NVarChar);
                    p1.Value = Resource;
                    c.Parameters.Add(p1);
                    using (SqlDataReader r = c.ExecuteReader(CommandBehavior.SequentialAccess))
                    {
                        // The collection is created inside the using block, so it is returned only
                        // after the reader has been fully walked.
                        UserDataCollection coll = new UserDataCollection();
                        while (r.Read())
                            coll.Add(UserDataImpl.Create(_context, r));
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
            /// Follows the same pattern as GetByUserSidResource but with a single filter parameter.
            /// The reader is disposed by the using block before the finally block runs.
            /// </summary>
            public UserDataCollection GetByUserSid(string UserSid)
            {
                bool wasOpen = _context.Connection.State == ConnectionState.Open;
                if (!wasOpen)
                    _context.Connection.Open();
                try
                {
                    SqlCommand c = new SqlCommand(_selectByUserSid, _context.SqlConnection, _context.SqlTransaction);
                    c.CommandType = System.Data.CommandType.StoredProcedure;
                    SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.NVarChar);
                    p0.Value = UserSid;
                    c.Parameters.Add(p0);
                    using (SqlDataReader r = c.ExecuteReader(CommandBehavior.SequentialAccess))
                    {
                        UserDataCollection coll = new UserDataCollection();
                        while (r.Read())
                            coll.Add(UserDataImpl.Create(_context, r));
                        return coll;
                    }
                }
                finally
                {
                    // The connection is closed only if this method opened it.
                    if (!wasOpen)
                        _context.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Persists the global web proxy configuration. Construction stores the context and
        /// registers this object for WebProxyGlobalConfigImpl.
        /// </summary>
        public class WebProxyGlobalConfigInner : DBObject
        {
            /// <summary>
            /// The context supplies the connection, the transaction, the known-entity lists and the
            /// DBObject registry used by every method below.
            /// </summary>
            private Context _context;

            /// <summary>
            /// Procedure names for this entity's select, update, insert and delete commands.
            /// </summary>
            private static string _selectAllSql = "ctx_S_461";

            private static string _selectByPrimaryKey = "ctx_S_462";

            private static string _updateSql = "ctx_U_463";

            private static string _insertSql = "ctx_I_464";

            private static string _deleteSql = "ctx_D_465";

            /// <summary>
            /// Registration happens in the constructor, so the context holds this object as soon as
            /// it exists. Building a second instance calls AddDBObject again for the same type.
            /// </summary>
            public WebProxyGlobalConfigInner(Context context)
            {
                _context = context;
                _context.AddDBObject(typeof(WebProxyGlobalConfigImpl), this);
            }

            public override void DoUpdate(DBEntity ent)
            {
                IWebProxyGlobalConfig o = (IWebProxyGlobalConfig)ent;
                SqlCommand c = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
                c.CommandType = System.Data.CommandType.StoredProcedure;

                SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.Int);
                p0.Value = o.LoggingFlag;
                c.Parameters.Add(p0);

                SqlParameter p1 = new SqlParameter("@@p1", SqlDbType.Int);
                p1.Value = o.ResolveTimeout;
                c.Parameters.Add(p1);

                SqlParameter p2 = new SqlParameter("@@p2", SqlDbType.Int);
                p2.Value = o.ConnectTimeout;
                c.Parameters.Add(p2);

                // VarChar sends text through the database code page, unlike the NVarChar used for
                // user data.
                SqlParameter p3 = new SqlParameter("@@p3", SqlDbType.VarChar);
                p3.Value = o.ForceUserName;
                c.Parameters.Add(p3);

                SqlParameter p4 = new SqlParameter("@@p4", SqlDbType.VarChar);
                p4.Value = o.ForcePassword;
                c.Parameters.Add(p4);

                SqlParameter p5 = new SqlParameter("@@p5", SqlDbType.UniqueIdentifier);
                p5.Value = o.ID;
                c.Parameters.Add(p5);

                SqlParameter p6 = new SqlParameter("@@p6", SqlDbType.Binary, 8);
                p6.Value = o.Timestamp;
                c.Parameters.Add(p6);

                if ((int)c.ExecuteScalar() != 1)
                    throw new ConcurrencyException("Optimistic collision", null, ent);
            }

            public override void DoInsert(DBEntity ent)
            {
                IWebProxyGlobalConfig o = (IWebProxyGlobalConfig)ent;
                SqlCommand c = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
                c.CommandType = System.Data.CommandType.StoredProcedure;

                SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                p0.Value = o.ID;
                c.Parameters.Add(p0);

                SqlParameter p1 = new SqlParameter("@@p1", SqlDbType.Int);
                p1.Value = o.LoggingFlag;
                c.Parameters.Add(p1);

                SqlParameter p2 = new SqlParameter("@@p2", SqlDbType.Int);
                p2.Value = o.ResolveTimeout;
                c.Parameters.Add(p2);

                SqlParameter p3 = new SqlParameter("@@p3", SqlDbType.Int);
                p3.Value = o.ConnectTimeout;
                c.Parameters.Add(p3);

                SqlParameter p4 = new SqlParameter("@@p4", SqlDbType.VarChar);
                p4.Value = o.ForceUserName;
                c.Parameters.Add(p4);

                SqlParameter p5 = new SqlParameter("@@p5", SqlDbType.VarChar);
                p5.Value = o.ForcePassword;
                c.Parameters.Add(p5);

                if ((int)c.ExecuteScalar() != 1)
                    throw new ConcurrencyException("Optimistic collision", null, ent);
            }

            /// <summary>
            /// Sends only ID and Timestamp. Any result other than 1 raises ConcurrencyException.
            /// </summary>
            public override void DoDelete(DBEntity ent)
            {
                IWebProxyGlobalConfig o = (IWebProxyGlobalConfig)ent;
                SqlCommand c = new SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
                c.CommandType = System.Data.CommandType.StoredProcedure;
                SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                p0.Value = o.ID;
                c.Parameters.Add(p0);
                SqlParameter p1 = new SqlParameter("@@p1", SqlDbType.Binary, 8);
                p1.Value = o.Timestamp;
                c.Parameters.Add(p1);
                if ((int)c.ExecuteScalar() != 1)
                    throw new ConcurrencyException("Optimistic collision", null, ent);
            }

            /// <summary>
            /// Uses the same merge as the user data GetAll: procedure rows first, then known
            /// WebProxyGlobalConfigImpl entities that are not already contained.
            /// </summary>
            public WebProxyGlobalConfigCollection GetAll()
            {
                bool wasOpen = _context.Connection.State == ConnectionState.Open;
                if (!wasOpen)
                    _context.Connection.Open();
                try
                {
                    SqlCommand c = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
                    c.CommandType = System.Data.CommandType.StoredProcedure;
                    WebProxyGlobalConfigCollection coll = new WebProxyGlobalConfigCollection();
                    using (SqlDataReader r = c.ExecuteReader(CommandBehavior.SequentialAccess))
                    {
                        while (r.Read())
                            coll.Add(WebProxyGlobalConfigImpl.Create(_context, r));
                        foreach (DBEntity o in _context.GetKnownListOfType(typeof(WebProxyGlobalConfigImpl)))
                        {
                            // The cast requires every known entity of this type to implement
                            // IWebProxyGlobalConfig.
                            IWebProxyGlobalConfig inst = (IWebProxyGlobalConfig)o;
                            if (!((IList)coll).Contains(inst))
                                coll.Add(inst);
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
            /// Returns null when no row matches; otherwise returns an entity built from the first
            /// row only.
            /// </summary>
            public IWebProxyGlobalConfig GetByPrimaryKey(Guid ID)
            {
                bool wasOpen = _context.Connection.State == ConnectionState.Open;
                if (!wasOpen)
                    _context.Connection.Open();
                try
                {
                    SqlCommand c = new SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
                    c.CommandType = System.Data.CommandType.StoredProcedure;
                    SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                    p0.Value = ID;
                    c.Parameters.Add(p0);
                    using (SqlDataReader r = c.ExecuteReader(CommandBehavior.SequentialAccess))
                    {
                        if (!r.Read())
                            return null;
                        WebProxyGlobalConfigImpl result = WebProxyGlobalConfigImpl.Create(_context, r);
                        return result;
                    }
                }
                finally
                {
                    if (!wasOpen)
                        _context.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Persists web proxy packages and registers itself with the context for
        /// WebProxyPackageImpl on construction.
        /// </summary>
        public class WebProxyPackageInner : DBObject
        {
            private Context _context;

            /// <summary>
            /// Procedure names for the package select-all, select-by-key, update, insert and delete
            /// commands.
            /// </summary>
            private static string _selectAllSql = "ctx_S_466";

            private static string _selectByPrimaryKey = "ctx_S_467";

            private static string _updateSql = "ctx_U_468";

            private static string _insertSql = "ctx_I_469";

            private static string _deleteSql = "ctx_D_470";

            public WebProxyPackageInner(Context context)
            {
                _context = context;
                _context.AddDBObject(typeof(WebProxyPackageImpl), this);
            }

            public override void DoUpdate(DBEntity ent)
            {
                IWebProxyPackage o = (IWebProxyPackage)ent;
                SqlCommand c = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
                c.CommandType = System.Data.CommandType.StoredProcedure;

                SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.VarChar);
                p0.Value = o.Name;
                c.Parameters.Add(p0);

                SqlParameter p1 = new SqlParameter("@@p1", SqlDbType.Int);
                p1.Value = o.PassThroughAuthenticationType;
                c.Parameters.Add(p1);

                // Bit parameters carry the boolean flags: true is stored as 1 and false as 0.
                SqlParameter p2 = new SqlParameter("@@p2", SqlDbType.Bit);
                p2.Value = o.ReadOnlyPackage;
                c.Parameters.Add(p2);

                SqlParameter p3 = new SqlParameter("@@p3", SqlDbType.Bit);
                p3.Value = o.Visible;
                c.Parameters.Add(p3);

                SqlParameter p4 = new SqlParameter("@@p4", SqlDbType.Bit);
                p4.Value = o.EmailApp;
                c.Parameters.Add(p4);

                SqlParameter p5 = new SqlParameter("@@p5", SqlDbType.Bit);
                p5.Value = o.ManageServerCookies;
                c.Parameters.Add(p5);

                SqlParameter p6 = new SqlParameter("@@p6", SqlDbType.VarChar);
                p6.Value = o.CookieNames;
                c.Parameters.Add(p6);

                SqlParameter p7 = new SqlParameter("@@p7", SqlDbType.UniqueIdentifier);
                p7.Value = o.ID;
                c.Parameters.Add(p7);

                SqlParameter p8 = new SqlParameter("@@p8", SqlDbType.Binary, 8);
                p8.Value = o.Timestamp;
                c.Parameters.Add(p8);

                if ((int)c.ExecuteScalar() != 1)
                    throw new ConcurrencyException("Optimistic collision", null, ent);
            }

            public override void DoInsert(DBEntity ent)
            {
                IWebProxyPackage o = (IWebProxyPackage)ent;
                SqlCommand c = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
                c.CommandType = System.Data.CommandType.StoredProcedure;

                SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                p0.Value = o.ID;
                c.Parameters.Add(p0);

                SqlParameter p1 = new SqlParameter("@@p1", SqlDbType.VarChar);
                p1.Value = o.Name;
                c.Parameters.Add(p1);

                SqlParameter p2 = new SqlParameter("@@p2", SqlDbType.Int);
                p2.Value = o.PassThroughAuthenticationType;
                c.Parameters.Add(p2);

                SqlParameter p3 = new SqlParameter("@@p3", SqlDbType.Bit);
                p3.Value = o.ReadOnlyPackage;
                c.Parameters.Add(p3);

                SqlParameter p4 = new SqlParameter("@@p4", SqlDbType.Bit);
                p4.Value = o.Visible;
                c.Parameters.Add(p4);

                SqlParameter p5 = new SqlParameter("@@p5", SqlDbType.Bit);
                p5.Value = o.EmailApp;
                c.Parameters.Add(p5);

                SqlParameter p6 = new SqlParameter("@@p6", SqlDbType.Bit);
                p6.Value = o.ManageServerCookies;
                c.Parameters.Add(p6);

                SqlParameter p7 = new SqlParameter("@@p7", SqlDbType.VarChar);
                p7.Value = o.CookieNames;
                c.Parameters.Add(p7);

                if ((int)c.ExecuteScalar() != 1)
                    throw new ConcurrencyException("Optimistic collision", null, ent);
            }

            /// <summary>
            /// Deletes by ID and Timestamp only. The package's other columns are not sent.
            /// </summary>
            public override void DoDelete(DBEntity ent)
            {
                IWebProxyPackage o = (IWebProxyPackage)ent;
                SqlCommand c = new SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
                c.CommandType = System.Data.CommandType.StoredProcedure;
                SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                p0.Value = o.ID;
                c.Parameters.Add(p0);
                SqlParameter p1 = new SqlParameter("@@p1", SqlDbType.Binary, 8);
                p1.Value = o.Timestamp;
                c.Parameters.Add(p1);
                if ((int)c.ExecuteScalar() != 1)
                    throw new ConcurrencyException("Optimistic collision", null, ent);
            }

            /// <summary>
            /// Returns procedure rows first, then known WebProxyPackageImpl entities that Contains
            /// does not find in the result.
            /// </summary>
            public WebProxyPackageCollection GetAll()
            {
                bool wasOpen = _context.Connection.State == ConnectionState.Open;
                if (!wasOpen)
                    _context.Connection.Open();
                try
                {
                    SqlCommand c = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
                    c.CommandType = System.Data.CommandType.StoredProcedure;
                    WebProxyPackageCollection coll = new WebProxyPackageCollection();
                    using (SqlDataReader r = c.ExecuteReader(CommandBehavior.SequentialAccess))
                    {
                        while (r.Read())
                            coll.Add(WebProxyPackageImpl.Create(_context, r));
                        // Reads the context's known entities after the reader loop, while the
                        // reader is still open but fully consumed.
                        foreach (DBEntity o in _context.GetKnownListOfType(typeof(WebProxyPackageImpl)))
                        {
                            IWebProxyPackage inst = (IWebProxyPackage)o;
                            if (!((IList)coll).Contains(inst))
                                coll.Add(inst);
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
            /// Returns null for an ID with no row; otherwise builds the entity from the first row
            /// only.
            /// </summary>
            public IWebProxyPackage GetByPrimaryKey(Guid ID)
            {
                bool wasOpen = _context.Connection.State == ConnectionState.Open;
                if (!wasOpen)
                    _context.Connection.Open();
                try
                {
                    SqlCommand c = new SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
                    c.CommandType = System.Data.CommandType.StoredProcedure;
                    SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                    p0.Value = ID;
                    c.Parameters.Add(p0);
                    using (SqlDataReader r = c.ExecuteReader(CommandBehavior.SequentialAccess))
                    {
                        if (!r.Read())
                            return null;
                        WebProxyPackageImpl result = WebProxyPackageImpl.Create(_context, r);
                        return result;
                    }
                }
                finally
                {
                    if (!wasOpen)
                        _context.Connection.Close();
                }
            }
        }

        public partial class WebProxyPackageBlobInner : DBObject
        {
            /// <summary>
            /// The context whose connection and transaction every command below uses. The
            /// constructor also registers this object for WebProxyPackageBlobImpl.
            /// </summary>
            private Context _context;

            /// <summary>
            /// AddDBObject is called once per instance, keyed by WebProxyPackageBlobImpl.
            /// </summary>
            public WebProxyPackageBlobInner(Context context)
            {
                _context = context;
                _context.AddDBObject(typeof(WebProxyPackageBlobImpl), this);
            }

            public override void DoUpdate(DBEntity ent)
            {
                IWebProxyPackageBlob o = (IWebProxyPackageBlob)ent;
                SqlCommand c = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
                c.CommandType = System.Data.CommandType.StoredProcedure;

                SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                p0.Value = o.WebProxyPackageID;
                c.Parameters.Add(p0);

                SqlParameter p1 = new SqlParameter("@@p1", SqlDbType.Binary, 20);
                // The IsNull flag, not the hash value, decides whether SQL NULL is sent. While the
                // flag is set, whatever PackageXmlHash holds is ignored.
                if (o.PackageXmlHashIsNull)
                    p1.Value = DBNull.Value;
                else
                    p1.Value = o.PackageXmlHash;
                c.Parameters.Add(p1);

                SqlParameter p2 = new SqlParameter("@@p2", SqlDbType.UniqueIdentifier);
                p2.Value = o.ID;
                c.Parameters.Add(p2);

                SqlParameter p3 = new SqlParameter("@@p3", SqlDbType.Binary, 8);
                p3.Value = o.Timestamp;
                c.Parameters.Add(p3);

                if ((int)c.ExecuteScalar() != 1)
                    throw new ConcurrencyException("Optimistic collision", null, ent);
            }

            /// <summary>
            /// The insert sends ID, the package ID and the optional hash, with no timestamp.
            /// </summary>
            public override void DoInsert(DBEntity ent)
            {
                IWebProxyPackageBlob o = (IWebProxyPackageBlob)ent;
                SqlCommand c = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
                c.CommandType = System.Data.CommandType.StoredProcedure;

                SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                p0.Value = o.ID;
                c.Parameters.Add(p0);

                SqlParameter p1 = new SqlParameter("@@p1", SqlDbType.UniqueIdentifier);
                p1.Value = o.WebProxyPackageID;
                c.Parameters.Add(p1);

                SqlParameter p2 = new SqlParameter("@@p2", SqlDbType.Binary, 20);
                // Follows the same null rule as DoUpdate: DBNull.Value is sent whenever
                // PackageXmlHashIsNull is true.
                if (o.PackageXmlHashIsNull)
                    p2.Value = DBNull.Value;
                else
                    p2.Value = o.PackageXmlHash;
                c.Parameters.Add(p2);

                // Any result other than 1 raises ConcurrencyException, even though an insert has
                // no stored version to compare.
                if ((int)c.ExecuteScalar() != 1)
                    throw new ConcurrencyException("Optimistic collision", null, ent);
            }

            /// <summary>
            /// Deletes by ID and Timestamp; the package ID and hash are not sent.
            /// </summary>
            public override void DoDelete(DBEntity ent)
            {
                IWebProxyPackageBlob o = (IWebProxyPackageBlob)ent;
                SqlCommand c = new SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
                c.CommandType = System.Data.CommandType.StoredProcedure;
                SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                p0.Value = o.ID;
                c.Parameters.Add(p0);
                SqlParameter p1 = new SqlParameter("@@p1", SqlDbType.Binary, 8);
                p1.Value = o.Timestamp;
                c.Parameters.Add(p1);
                // Example: if the procedure matches on Timestamp and the entity's value is stale,
                // it reports 0, and 0 != 1 raises the exception.
                if ((int)c.ExecuteScalar() != 1)
                    throw new ConcurrencyException("Optimistic collision", null, ent);
            }
        }
    }
}
