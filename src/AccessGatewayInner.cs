namespace Obrotro.Msam.AccessObjects
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using Obrotro.AccessObjects;

    public partial class Context
    {
        /// <summary>
        /// Inner data access method for AccessGateway
        /// </summary>
        public partial class AccessGatewayInner : DBObject
        {
            /// <summary>Constant holding the SQL text of selectAll SQL command</summary>
            private const string _selectAllSql = "ctx_S_0";


            /// <summary>Constant holding the SQL text of selectByPrimaryKey SQL command</summary>
            private const string _selectByPrimaryKey = "ctx_S_1";


            /// <summary>Constant holding the SQL text of update SQL command</summary>
            private const string _updateSql = "ctx_U_2";

            /// <summary>Constant holding the SQL text of insert SQL command</summary>
            private const string _insertSql = "ctx_I_3";

            /// <summary>Constant holding the SQL text of delete SQL command</summary>
            private const string _deleteSql = "ctx_D_4";


            /// <summary>
            /// The implementation for saving a modified entity
            /// </summary>
            /// <param name="ent">the entity to save</param>
            public override void DoUpdate(DBEntity ent)
            {
                // Only gateway entities may be passed here; any other type fails the cast.
                IAccessGateway entityParam = (IAccessGateway)ent;

                // Runs inside the context's current transaction, so the update shares its commit
                // or rollback with other saves.
                SqlCommand cmd = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
                cmd.CommandType = CommandType.StoredProcedure;

                // add the supplied parameter LastRefreshConfigurationNotificationDetails
                SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.NVarChar);
                // Notification details may be null; that case is sent as SQL NULL.
                if (entityParam.LastRefreshConfigurationNotificationDetailsIsNull)
                {
                    p0.Value = DBNull.Value;
                }
                else
                {
                    p0.Value = entityParam.LastRefreshConfigurationNotificationDetails;
                }
                cmd.Parameters.Add(p0);

                // add the supplied parameter LastRefreshConfigurationNotificationStatus
                SqlParameter p1 = new SqlParameter("@@p1", SqlDbType.Int);
                p1.Value = entityParam.LastRefreshConfigurationNotificationStatus;
                cmd.Parameters.Add(p1);

                // add the supplied parameter LastRefreshStaticWebResourcesNotificationDetails
                SqlParameter p2 = new SqlParameter("@@p2", SqlDbType.NVarChar);
                if (entityParam.LastRefreshStaticWebResourcesNotificationDetailsIsNull)
                {
                    p2.Value = DBNull.Value;
                }
                else
                {
                    p2.Value = entityParam.LastRefreshStaticWebResourcesNotificationDetails;
                }
                cmd.Parameters.Add(p2);

                // add the supplied parameter LastRefreshStaticWebResourcesNotificationStatus
                SqlParameter p3 = new SqlParameter("@@p3", SqlDbType.Int);
                p3.Value = entityParam.LastRefreshStaticWebResourcesNotificationStatus;
                cmd.Parameters.Add(p3);

                // add the supplied parameter MacAddress
                SqlParameter p4 = new SqlParameter("@@p4", SqlDbType.Binary, 6);
                // MAC address is a fixed 6-byte binary parameter.
                p4.Value = entityParam.MacAddress;
                cmd.Parameters.Add(p4);

                // add the supplied parameter NetworkAddress
                SqlParameter p5 = new SqlParameter("@@p5", SqlDbType.VarChar);
                p5.Value = entityParam.NetworkAddress;
                cmd.Parameters.Add(p5);

                // add the supplied parameter NotificationPort
                SqlParameter p6 = new SqlParameter("@@p6", SqlDbType.Int);
                p6.Value = entityParam.NotificationPort;
                cmd.Parameters.Add(p6);

                // add the supplied parameter FailoverAddress
                SqlParameter p7 = new SqlParameter("@@p7", SqlDbType.VarChar);
                p7.Value = entityParam.FailoverAddress;
                cmd.Parameters.Add(p7);

                // add the supplied parameter FailoverPort
                SqlParameter p8 = new SqlParameter("@@p8", SqlDbType.Int);
                p8.Value = entityParam.FailoverPort;
                cmd.Parameters.Add(p8);

                // add the supplied parameter RefreshConfigurationVersion
                SqlParameter p9 = new SqlParameter("@@p9", SqlDbType.Int);
                p9.Value = entityParam.RefreshConfigurationVersion;
                cmd.Parameters.Add(p9);

                // add the supplied parameter RefreshStaticWebResourcesVersion
                SqlParameter p10 = new SqlParameter("@@p10", SqlDbType.Int);
                p10.Value = entityParam.RefreshStaticWebResourcesVersion;
                cmd.Parameters.Add(p10);

                // add the entity primary key
                SqlParameter p11 = new SqlParameter("@@p11", SqlDbType.UniqueIdentifier);
                // Key and timestamp go last, after the eleven data parameters; keep this numbering
                // in step with the stored procedure.
                p11.Value = entityParam.ID;
                cmd.Parameters.Add(p11);

                // add the entity timestamp
                SqlParameter p12 = new SqlParameter("@@p12", SqlDbType.Binary, 8);
                // The 8-byte timestamp read with the entity is the optimistic concurrency token.
                p12.Value = entityParam.Timestamp;
                cmd.Parameters.Add(p12);


                // Exactly one affected row is required; zero means the row was deleted or changed
                // by someone else since it was read.
                if ((int)cmd.ExecuteScalar() != 1)
                {
                    throw new ConcurrencyException("Optimistic collision", null, ent);
                }

            }


            /// <summary>
            /// The implementation for saving a new entity
            /// </summary>
            /// <param name="ent">the entity to save</param>
            public override void DoInsert(DBEntity ent)
            {
                // Insert passes the ID first, followed by the same data fields as update, so every
                // parameter number here is one higher than in DoUpdate.
                IAccessGateway entityParam = (IAccessGateway)ent;

                SqlCommand cmd = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
                cmd.CommandType = CommandType.StoredProcedure;

                // add the supplied parameter ID
                SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                // The key is generated by the caller, not by the database.
                p0.Value = entityParam.ID;
                cmd.Parameters.Add(p0);

                // add the supplied parameter LastRefreshConfigurationNotificationDetails
                SqlParameter p1 = new SqlParameter("@@p1", SqlDbType.NVarChar);
                if (entityParam.LastRefreshConfigurationNotificationDetailsIsNull)
                {
                    p1.Value = DBNull.Value;
                }
                else
                {
                    p1.Value = entityParam.LastRefreshConfigurationNotificationDetails;
                }
                cmd.Parameters.Add(p1);

                // add the supplied parameter LastRefreshConfigurationNotificationStatus
                SqlParameter p2 = new SqlParameter("@@p2", SqlDbType.Int);
                p2.Value = entityParam.LastRefreshConfigurationNotificationStatus;
                cmd.Parameters.Add(p2);

                // add the supplied parameter LastRefreshStaticWebResourcesNotificationDetails
                SqlParameter p3 = new SqlParameter("@@p3", SqlDbType.NVarChar);
                if (entityParam.LastRefreshStaticWebResourcesNotificationDetailsIsNull)
                {
                    p3.Value = DBNull.Value;
                }
                else
                {
                    p3.Value = entityParam.LastRefreshStaticWebResourcesNotificationDetails;
                }
                cmd.Parameters.Add(p3);

                // add the supplied parameter LastRefreshStaticWebResourcesNotificationStatus
                SqlParameter p4 = new SqlParameter("@@p4", SqlDbType.Int);
                p4.Value = entityParam.LastRefreshStaticWebResourcesNotificationStatus;
                cmd.Parameters.Add(p4);

                // add the supplied parameter MacAddress
                SqlParameter p5 = new SqlParameter("@@p5", SqlDbType.Binary, 6);
                p5.Value = entityParam.MacAddress;
                cmd.Parameters.Add(p5);

                // add the supplied parameter NetworkAddress
                SqlParameter p6 = new SqlParameter("@@p6", SqlDbType.VarChar);
                p6.Value = entityParam.NetworkAddress;
                cmd.Parameters.Add(p6);

                // add the supplied parameter NotificationPort
                SqlParameter p7 = new SqlParameter("@@p7", SqlDbType.Int);
                p7.Value = entityParam.NotificationPort;
                cmd.Parameters.Add(p7);

                // add the supplied parameter FailoverAddress
                SqlParameter p8 = new SqlParameter("@@p8", SqlDbType.VarChar);
                p8.Value = entityParam.FailoverAddress;
                cmd.Parameters.Add(p8);

                // add the supplied parameter FailoverPort
                SqlParameter p9 = new SqlParameter("@@p9", SqlDbType.Int);
                p9.Value = entityParam.FailoverPort;
                cmd.Parameters.Add(p9);

                // add the supplied parameter RefreshConfigurationVersion
                SqlParameter p10 = new SqlParameter("@@p10", SqlDbType.Int);
                p10.Value = entityParam.RefreshConfigurationVersion;
                cmd.Parameters.Add(p10);

                // add the supplied parameter RefreshStaticWebResourcesVersion
                SqlParameter p11 = new SqlParameter("@@p11", SqlDbType.Int);
                p11.Value = entityParam.RefreshStaticWebResourcesVersion;
                cmd.Parameters.Add(p11);


                // An insert that does not report exactly one row is treated as a collision too,
                // for example when a row with this ID already exists, if the procedure reports it
                // that way.
                if ((int)cmd.ExecuteScalar() != 1)
                {
                    throw new ConcurrencyException("Optimistic collision", null, ent);
                }

            }


            /// <summary>
            /// The implementation for saving a deleted entity
            /// </summary>
            /// <param name="ent">the entity to save</param>
            public override void DoDelete(DBEntity ent)
            {
                IAccessGateway entityParam = (IAccessGateway)ent;

                // Delete needs only the key and the timestamp; a stale timestamp leaves the row in
                // place.
                SqlCommand cmd = new SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
                cmd.CommandType = CommandType.StoredProcedure;

                // add the supplied parameter ID
                SqlParameter p12 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                p12.Value = entityParam.ID;
                cmd.Parameters.Add(p12);

                // check the timestamp
                SqlParameter p13 = new SqlParameter("@@p1", SqlDbType.Binary, 8);
                p13.Value = entityParam.Timestamp;
                cmd.Parameters.Add(p13);


                // Zero rows deleted means the row was gone or had changed since it was read.
                if ((int)cmd.ExecuteScalar() != 1)
                {
                    throw new ConcurrencyException("Optimistic collision", null, ent);
                }

            }


            /// <summary>
            /// Gets all entities of type AccessGateway
            /// </summary>
            /// <returns>a collection of entities of type AccessGateway</returns>
            public AccessGatewayCollection GetAll()
            {
                // The connection is opened only if the caller has not already opened it, and
                // closed in the finally block only in that case, so a caller's open connection and
                // transaction stay intact.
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

                    AccessGatewayCollection results = new AccessGatewayCollection();
                    // SequentialAccess streams columns; Create must read each row's columns in
                    // increasing ordinal order.
                    using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
                    {
                        while (reader.Read())
                        {
                            results.Add(AccessGatewayImpl.Create(_context, reader));
                        }

                        // Entities the context already tracks are merged in; those already in the
                        // results per the collection's Contains, such as ones just read, are not
                        // added twice.
                        foreach (DBEntity ent in _context.GetKnownListOfType(typeof(AccessGatewayImpl)))
                        {
                            IAccessGateway entity = (IAccessGateway)ent;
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


            /// <summary>
            /// Gets a IAccessGateway
            /// </summary>
            /// <returns>an entity of type AccessGateway. If no row was found then null is returned.</returns>
            public IAccessGateway GetByPrimaryKey(Guid ID)
            {
                // Same open-only-if-closed rule as GetAll.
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
                        // An unknown ID returns null rather than throwing.
                        if (!reader.Read())
                        {
                            return null;
                        }
                        // Only the first row is read; the key is expected to match at most one
                        // row.
                        AccessGatewayImpl eret = AccessGatewayImpl.Create(_context, reader);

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

        }
    }
}
