/*
 * Reads AccessPointPSFarm rows through stored procedures on the context's SqlConnection and
 * SqlTransaction, and turns each result row into an entity with AccessPointPSFarmImpl.Create. Rows
 * can be looked up by primary key, by access point ID or by PS farm ID. Each lookup opens the
 * connection only if it found it closed, and closes it again in a finally block. A caller that
 * already holds an open connection and transaction therefore keeps both across these calls.
 */
using System;
using Obrotro.AccessObjects;
using System.Data.SqlClient;

namespace Obrotro.Msam.AccessObjects
{
    public partial class Context
    {
        public partial class AccessPointPSFarmInner:
            Obrotro.AccessObjects.DBObject
        {
            private static string _selectAllSql = "ctx_S_23";

        /// <summary>
        /// Stored procedure used by GetByPrimaryKey. With CommandType.StoredProcedure, SqlClient
        /// calls this name as a procedure rather than running it as SQL text.
        /// </summary>
        private static string _selectByPrimaryKey = "ctx_S_24";

        private static string _updateSql = "ctx_U_25";

        private static string _insertSql = "ctx_I_26";

        private static string _deleteSql = "ctx_D_27";

        /// <summary>
        /// Stored procedure used by GetByAccessPointID.
        /// </summary>
        private static string _selectByAccessPointID = "ctx_S_28";

        /// <summary>
        /// Stored procedure used by GetByPSFarmID.
        /// </summary>
        private static string _selectByPSFarmID = "ctx_S_29";

            public IAccessPointPSFarm GetByPrimaryKey(Guid ID)
            {
                // The prior state is recorded so that the finally block closes only a connection
                // this method opened. For example, when this is called inside an open transaction,
                // wasOpen is true and the connection is still open afterwards.
                bool wasOpen = (_context.Connection.State == System.Data.ConnectionState.Open);
                if (!wasOpen)
                    _context.Connection.Open();
                try
                {
                    SqlCommand cmd = new SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    // For stored procedure calls SqlClient binds parameters by name, so this name
                    // must match the procedure's parameter exactly.
                    SqlParameter param = new SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
                    param.Value = ID;
                    cmd.Parameters.Add(param);
                    // With SequentialAccess, columns have to be read in ascending ordinal order,
                    // so Create must read the row's columns in that order.
                    using (SqlDataReader rdr = cmd.ExecuteReader(System.Data.CommandBehavior.SequentialAccess))
                    {
                        // No row gives null. If several rows come back, only the first becomes an
                        // entity.
                        if (!rdr.Read())
                            return null;
                        else
                        {
                            AccessPointPSFarmImpl ent = AccessPointPSFarmImpl.Create(_context, rdr);
                            return ent;
                        }
                    }
                }
                finally
                {
                    if (!wasOpen)
                        _context.Connection.Close();
                }
            }

        public AccessPointPSFarmCollection GetByAccessPointID(Guid AccessPointID)
        {
                bool wasOpen = (_context.Connection.State == System.Data.ConnectionState.Open);
                if (!wasOpen)
                    _context.Connection.Open();
                try
                {
                    SqlCommand cmd = new SqlCommand(_selectByAccessPointID, _context.SqlConnection, _context.SqlTransaction);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    SqlParameter param = new SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
                    param.Value = AccessPointID;
                    cmd.Parameters.Add(param);
                    using (SqlDataReader rdr = cmd.ExecuteReader(System.Data.CommandBehavior.SequentialAccess))
                    {
                        // An empty result set yields an empty collection, never null.
                        AccessPointPSFarmCollection coll = new AccessPointPSFarmCollection();
                        while (rdr.Read())
                        {
                            coll.Add(AccessPointPSFarmImpl.Create(_context, rdr));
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
        /// Works the same way as GetByAccessPointID; only the procedure and the key value differ.
        /// </summary>
        public AccessPointPSFarmCollection GetByPSFarmID(Guid PSFarmID)
        {
                bool wasOpen = (_context.Connection.State == System.Data.ConnectionState.Open);
                if (!wasOpen)
                    _context.Connection.Open();
                try
                {
                    SqlCommand cmd = new SqlCommand(_selectByPSFarmID, _context.SqlConnection, _context.SqlTransaction);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    SqlParameter param = new SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
                    param.Value = PSFarmID;
                    cmd.Parameters.Add(param);
                    using (SqlDataReader rdr = cmd.ExecuteReader(System.Data.CommandBehavior.SequentialAccess))
                    {
                        AccessPointPSFarmCollection coll = new AccessPointPSFarmCollection();
                        while (rdr.Read())
                        {
                            coll.Add(AccessPointPSFarmImpl.Create(_context, rdr));
                        }
                        return coll;
                    }
                }
                finally
                {
                    // Runs after the reader has been disposed, so the reader is closed before the
                    // connection is.
                    if (!wasOpen)
                        _context.Connection.Close();
                }
		}

        }
    }
}
