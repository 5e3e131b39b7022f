/*
 * Reads and deletes DeploymentOptimization rows through stored procedures on the context's
 * connection and current transaction. Deletion sends the row's ID with its 8-byte timestamp and
 * treats any procedure result other than 1 as a concurrency conflict. GetAll merges the rows it
 * reads with entities of the same type that the context already knows about, while GetByPrimaryKey
 * reads only the store. Both read methods open the connection only when it is closed, and close it
 * again only in that case.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using System.IO;
using Obrotro.AccessObjects;
using Obrotro.AccessObjects.SqlServer;

namespace Obrotro.Msam.AccessObjects {
public partial class Context : ContextBase, IDisposable {
    public partial class DeploymentOptimizationInner : DBObject {
        static string _selectAllSql = "ctx_S_66";
        static string _selectByPrimaryKey = "ctx_S_67";
        static string _updateSql = "ctx_U_68";
        static string _insertSql = "ctx_I_69";
        static string _deleteSql = "ctx_D_70";

        /// <summary>
        /// Unlike the read methods, this never opens the connection, so ExecuteScalar fails if the
        /// caller has not already opened it.
        /// </summary>
        public override void DoDelete(DBEntity ent) {
            IDeploymentOptimization enti = (IDeploymentOptimization)ent;
    		
            System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
            command.CommandType = CommandType.StoredProcedure;
            System.Data.SqlClient.SqlParameter Param0 = new System.Data.SqlClient.SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
            Param0.Value = enti.ID;
            command.Parameters.Add(Param0);
            System.Data.SqlClient.SqlParameter Param1 = new System.Data.SqlClient.SqlParameter("@@p1", SqlDbType.Binary, 8);
            Param1.Value = enti.Timestamp;
            command.Parameters.Add(Param1);
            // The procedure's scalar result must be exactly 1; any other value, such as 0, ends in
            // a ConcurrencyException that carries the entity.
            int rc = (int)command.ExecuteScalar();
            if (rc!=1)
                throw new ConcurrencyException("Optimistic collision", null, ent);
    	}
        public DeploymentOptimizationCollection GetAll() {
            // Because the prior state is remembered, a connection the caller opened, and any
            // transaction on it, stays open after this call.
            bool wasOpen = _context.Connection.State == ConnectionState.Open;
            if (!wasOpen) _context.Connection.Open();
            try {
                

                System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
                command.CommandType = CommandType.StoredProcedure;
                DeploymentOptimizationCollection rc = new DeploymentOptimizationCollection();
                // SequentialAccess lets columns be read only in ordinal order, so Create must
                // consume each row's columns front to back.
                using (System.Data.SqlClient.SqlDataReader cursor = command.ExecuteReader(CommandBehavior.SequentialAccess)) 
                {
                    while (cursor.Read()) 
                    {
                        rc.Add( DeploymentOptimizationImpl.Create(_context, cursor));
                    }
                    // include known objects that haven't been inserted yet
                    foreach (DBEntity oEnt in _context.GetKnownListOfType(typeof(DeploymentOptimizationImpl))) {
                        IDeploymentOptimization taggedEnt = (IDeploymentOptimization)oEnt;
                        if (!rc.Contains(taggedEnt))
                            rc.Add(taggedEnt);
                    }

                    return rc;
                }
            } finally {
                if (!wasOpen) _context.Connection.Close();
            }
        }
        /// <summary>
        /// Returns null when the procedure yields no row and otherwise reads only the first row;
        /// entities known only to the context are not searched.
        /// </summary>
        public IDeploymentOptimization GetByPrimaryKey(System.Guid ID) {
            bool wasOpen = _context.Connection.State == ConnectionState.Open;
            if (!wasOpen) _context.Connection.Open();
            try {
                

                System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
                command.CommandType = CommandType.StoredProcedure;

                System.Data.SqlClient.SqlParameter Param0 = new System.Data.SqlClient.SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                Param0.Value = ID;
                command.Parameters.Add(Param0);

                using (System.Data.SqlClient.SqlDataReader cursor = command.ExecuteReader(CommandBehavior.SequentialAccess)) 
                {

                    if (!cursor.Read()) return null;
                    DeploymentOptimizationImpl rc = DeploymentOptimizationImpl.Create(_context, cursor);
                    return rc;
                }
            } finally {
                if (!wasOpen) _context.Connection.Close();
            }
        }
    }
}
}
