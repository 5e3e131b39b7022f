namespace Obrotro.Msam.AccessObjects
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using Obrotro.AccessObjects;

    public partial class Context
    {
        /// <summary>
        /// Inner data access method for AccessGatewayConfigurationVersion
        /// </summary>
        public class AccessGatewayConfigurationVersionInner : DBObject
        {
            /// <summary>
            /// Context that owns the connection, the transaction and the registry of data access
            /// objects.
            /// </summary>
            private Context _context;

            #region Constructor

            /// <summary>
            /// Default constructor
            /// </summary>
            /// <param name="context">context object</param>
            public AccessGatewayConfigurationVersionInner(Context context)
            {
                _context = context;
                // Registers this object as the handler for AccessGatewayConfigurationVersionImpl
                // entities.
                _context.AddDBObject(typeof(AccessGatewayConfigurationVersionImpl), this);
            }

            #endregion


            #region Constants

            /// <summary>Constant holding the SQL text of selectAll SQL command</summary>
            private const string _selectAllSql = "ctx_S_5";


            /// <summary>Constant holding the SQL text of selectByPrimaryKey SQL command</summary>
            private const string _selectByPrimaryKey = "ctx_S_6";


            /// <summary>Constant holding the SQL text of update SQL command</summary>
            private const string _updateSql = "ctx_U_7";

            /// <summary>Constant holding the SQL text of insert SQL command</summary>
            private const string _insertSql = "ctx_I_8";

            /// <summary>Constant holding the SQL text of delete SQL command</summary>
            private const string _deleteSql = "ctx_D_9";

            #endregion


            #region DoUpdate

            /// <summary>
            /// The implementation for saving a modified entity
            /// </summary>
            /// <param name="ent">the entity to save</param>
            public override void DoUpdate(DBEntity ent)
            {
                // The entity must implement IAccessGatewayConfigurationVersion, or the cast
                // throws.
                IAccessGatewayConfigurationVersion entityParam = (IAccessGatewayConfigurationVersion)ent;

                SqlCommand cmd = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
                cmd.CommandType = CommandType.StoredProcedure;

                // add the supplied parameter NotificationType
                SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.Int);
                p0.Value = entityParam.NotificationType;
                cmd.Parameters.Add(p0);

                // add the supplied parameter Version
                SqlParameter p1 = new SqlParameter("@@p1", SqlDbType.Int);
                // Parameter names must follow the stored procedure's positional order:
                // NotificationType, Version, then key and timestamp.
                p1.Value = entityParam.Version;
                cmd.Parameters.Add(p1);

                // add the entity primary key
                SqlParameter p2 = new SqlParameter("@@p2", SqlDbType.UniqueIdentifier);
                p2.Value = entityParam.ID;
                cmd.Parameters.Add(p2);

                // add the entity timestamp
                SqlParameter p3 = new SqlParameter("@@p3", SqlDbType.Binary, 8);
                // The timestamp is the 8-byte row version read with the entity; a mismatch makes
                // the procedure update nothing.
                p3.Value = entityParam.Timestamp;
                cmd.Parameters.Add(p3);


                // Anything other than exactly one affected row is treated as an optimistic
                // concurrency collision.
                if ((int)cmd.ExecuteScalar() != 1)
                {
                    throw new ConcurrencyException("Optimistic collision", null, ent);
                }

            }

            #endregion


            #region DoInsert

            /// <summary>
            /// The implementation for saving a new entity
            /// </summary>
            /// <param name="ent">the entity to save</param>
            public override void DoInsert(DBEntity ent)
            {
                IAccessGatewayConfigurationVersion entityParam = (IAccessGatewayConfigurationVersion)ent;

                SqlCommand cmd = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
                cmd.CommandType = CommandType.StoredProcedure;

                // add the supplied parameter ID
                SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                // The caller supplies the new row's ID; parameter numbers are shifted by one
                // compared with DoUpdate.
                p0.Value = entityParam.ID;
                cmd.Parameters.Add(p0);

                // add the supplied parameter NotificationType
                SqlParameter p1 = new SqlParameter("@@p1", SqlDbType.Int);
                p1.Value = entityParam.NotificationType;
                cmd.Parameters.Add(p1);

                // add the supplied parameter Version
                SqlParameter p2 = new SqlParameter("@@p2", SqlDbType.Int);
                p2.Value = entityParam.Version;
                cmd.Parameters.Add(p2);


                // A result other than one row is reported as a collision, with the entity
                // attached.
                if ((int)cmd.ExecuteScalar() != 1)
                {
                    throw new ConcurrencyException("Optimistic collision", null, ent);
                }

            }

            #endregion


            #region DoDelete

            /// <summary>
            /// The implementation for saving a deleted entity
            /// </summary>
            /// <param name="ent">the entity to save</param>
            public override void DoDelete(DBEntity ent)
            {
                IAccessGatewayConfigurationVersion entityParam = (IAccessGatewayConfigurationVersion)ent;

                SqlCommand cmd = new SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
                cmd.CommandType = CommandType.StoredProcedure;

                // add the entity primary key
                SqlParameter p4 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                // The delete procedure takes only the key and the timestamp, numbered from @@p0
                // regardless of the local variable names.
                p4.Value = entityParam.ID;
                cmd.Parameters.Add(p4);

                // check the timestamp
                SqlParameter p5 = new SqlParameter("@@p1", SqlDbType.Binary, 8);
                p5.Value = entityParam.Timestamp;
                cmd.Parameters.Add(p5);


                // Zero rows means the row was already deleted or changed since it was loaded.
                if ((int)cmd.ExecuteScalar() != 1)
                {
                    throw new ConcurrencyException("Optimistic collision", null, ent);
                }

            }

            #endregion


            #region GetAll

            /// <summary>
            /// Gets all entities of type AccessGatewayConfigurationVersion
            /// </summary>
            /// <returns>a collection of entities of type AccessGatewayConfigurationVersion</returns>
            public AccessGatewayConfigurationVersionCollection GetAll()
            {
                // The connection is opened here only if it was closed, and closed again afterwards
                // only in that case.
                bool connAlreadyOpen = (_context.Connection.State == ConnectionState.Open);
                if (!connAlreadyOpen)
                {
                    _context.Connection.Open();
                }

                try
                {
                    SqlCommand cmd;
                    cmd = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
                    cmd.CommandType = CommandType.StoredProcedure;

                    AccessGatewayConfigurationVersionCollection results = new AccessGatewayConfigurationVersionCollection();
                    // SequentialAccess requires Create to read the columns in increasing ordinal
                    // order.
                    using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
                    {
                        while (reader.Read())
                        {
                            results.Add(AccessGatewayConfigurationVersionImpl.Create(_context, reader));
                        }

                        // Adds context-tracked entities not already present, so unsaved new ones
                        // appear in the results too.
                        foreach (DBEntity ent in _context.GetKnownListOfType(typeof(AccessGatewayConfigurationVersionImpl)))
                        {
                            IAccessGatewayConfigurationVersion entity = (IAccessGatewayConfigurationVersion)ent;
                            if (!results.Contains(entity))
                            {
                                results.Add(entity);
                            }
                        }
                        return results;
                    }
                }
                finally
                {
                    if (!connAlreadyOpen)
                    {
                        _context.Connection.Close();
                    }
                }
            }

            #endregion


            #region GetByPrimaryKey

            /// <summary>
            /// Gets an IAccessGatewayConfigurationVersion
            /// </summary>
            /// <returns>an entity of type AccessGatewayConfigurationVersion. If no row was found then null is returned.</returns>
            public IAccessGatewayConfigurationVersion GetByPrimaryKey(Guid ID)
            {
                // Leaves an already-open connection open for the caller.
                bool connAlreadyOpen = (_context.Connection.State == ConnectionState.Open);
                if (!connAlreadyOpen)
                {
                    _context.Connection.Open();
                }

                try
                {
                    SqlCommand cmd;
                    cmd = new SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
                    cmd.CommandType = CommandType.StoredProcedure;
                    SqlParameter selectParam0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                    selectParam0.Value = ID;
                    cmd.Parameters.Add(selectParam0);

                    using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
                    {
                        // Returns null when no row matches the ID.
                        if (!reader.Read())
                        {
                            return null;
                        }
                        AccessGatewayConfigurationVersionImpl eret = AccessGatewayConfigurationVersionImpl.Create(_context, reader);

                        return eret;
                    }
                }
                finally
                {
                    if (!connAlreadyOpen)
                    {
                        _context.Connection.Close();
                    }
                }
            }

            #endregion

        }
    }
}
