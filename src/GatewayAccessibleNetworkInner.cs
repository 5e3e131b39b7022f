/*
 * Persists and loads gateway accessible network entities through stored procedures on the
 * context's connection and transaction. The constructor stores the context and registers the
 * instance for GatewayAccessibleNetworkImpl. DoInsert, DoUpdate and DoDelete map an entity onto
 * positional @@pN parameters and raise ConcurrencyException when the procedure's scalar result is
 * not 1, and none of them opens the connection. GetAll opens the connection only if it is closed,
 * reads every row, adds tracked entities the read did not return, and closes the connection only
 * when it opened it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.IO;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
    public partial class Context : ContextBase
    {
        public partial class GatewayAccessibleNetworkInner : DBObject
        {
            private Context _context;
            public GatewayAccessibleNetworkInner(Context context)
                : base()
            {
                this._context = context;
                // Registration links this object to GatewayAccessibleNetworkImpl in the context,
                // so a null context throws NullReferenceException here.
                this._context.AddDBObject(typeof(GatewayAccessibleNetworkImpl), this);
            }

            // Implementation of contract for protected methods required by parent class.
            public override void DoUpdate(DBEntity ent)
            {
                IGatewayAccessibleNetwork obj = (IGatewayAccessibleNetwork)ent;
                // The connection must already be open, because this method only attaches to the
                // context's connection and transaction.
                SqlCommand cmd = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
                cmd.CommandType = CommandType.StoredProcedure;
                // The update sends the four data values as @@p0 to @@p3, then the key as @@p4 and
                // the 8-byte Timestamp as @@p5. NetMask goes as NVarChar, while MaskType and
                // NetworkAddress go as VarChar.
                SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                p0.Value = obj.GatewayClusterConfigurationID;
                cmd.Parameters.Add(p0);
                SqlParameter p1 = new SqlParameter("@@p1", SqlDbType.VarChar);
                p1.Value = obj.MaskType;
                cmd.Parameters.Add(p1);
                SqlParameter p2 = new SqlParameter("@@p2", SqlDbType.VarChar);
                p2.Value = obj.NetworkAddress;
                cmd.Parameters.Add(p2);
                SqlParameter p3 = new SqlParameter("@@p3", SqlDbType.NVarChar);
                p3.Value = obj.NetMask;
                cmd.Parameters.Add(p3);
                SqlParameter p4 = new SqlParameter("@@p4", SqlDbType.UniqueIdentifier);
                p4.Value = obj.ID;
                cmd.Parameters.Add(p4);
                SqlParameter p5 = new SqlParameter("@@p5", SqlDbType.Binary, 8);
                p5.Value = obj.Timestamp;
                cmd.Parameters.Add(p5);
                // Any scalar other than 1, for example 0, raises ConcurrencyException with the
                // entity attached. A null scalar fails the int unboxing first.
                if ((int)cmd.ExecuteScalar() != 1)
                {
                    throw new ConcurrencyException("Optimistic collision", null, ent);
                }
            }

            public override void DoInsert(DBEntity ent)
            {
                IGatewayAccessibleNetwork obj = (IGatewayAccessibleNetwork)ent;
                SqlCommand cmd = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
                cmd.CommandType = CommandType.StoredProcedure;
                // Insert puts the ID first and sends no Timestamp, so
                // GatewayClusterConfigurationID moves from @@p0 in the update to @@p1 here.
                SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                p0.Value = obj.ID;
                cmd.Parameters.Add(p0);
                SqlParameter p1 = new SqlParameter("@@p1", SqlDbType.UniqueIdentifier);
                p1.Value = obj.GatewayClusterConfigurationID;
                cmd.Parameters.Add(p1);
                SqlParameter p2 = new SqlParameter("@@p2", SqlDbType.VarChar);
                p2.Value = obj.MaskType;
                cmd.Parameters.Add(p2);
                SqlParameter p3 = new SqlParameter("@@p3", SqlDbType.VarChar);
                p3.Value = obj.NetworkAddress;
                cmd.Parameters.Add(p3);
                SqlParameter p4 = new SqlParameter("@@p4", SqlDbType.NVarChar);
                p4.Value = obj.NetMask;
                cmd.Parameters.Add(p4);
                if ((int)cmd.ExecuteScalar() != 1)
                {
                    throw new ConcurrencyException("Optimistic collision", null, ent);
                }
            }

            public override void DoDelete(DBEntity ent)
            {
                IGatewayAccessibleNetwork obj = (IGatewayAccessibleNetwork)ent;
                SqlCommand cmd = new SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                // Delete sends only the key and the Timestamp, and any result other than 1 raises
                // the same exception as an update.
                p0.Value = obj.ID;
                cmd.Parameters.Add(p0);
                SqlParameter p1 = new SqlParameter("@@p1", SqlDbType.Binary, 8);
                p1.Value = obj.Timestamp;
                cmd.Parameters.Add(p1);
                if ((int)cmd.ExecuteScalar() != 1)
                {
                    throw new ConcurrencyException("Optimistic collision", null, ent);
                }
            }

            public GatewayAccessibleNetworkCollection GetAll()
            {
                // wasOpen lets the finally block close the connection only when this call opened
                // it.
                bool wasOpen = (_context.Connection.State == ConnectionState.Open);
                if (!wasOpen)
                {
                    _context.Connection.Open();
                }
                try
                {
                    SqlCommand cmd = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
                    cmd.CommandType = CommandType.StoredProcedure;
                    GatewayAccessibleNetworkCollection result = new GatewayAccessibleNetworkCollection();
                    // SequentialAccess requires GatewayAccessibleNetworkImpl.Create to read
                    // columns in ascending order.
                    using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
                    {
                        while (reader.Read())
                        {
                            result.Add(GatewayAccessibleNetworkImpl.Create(_context, reader));
                        }
                    }
                    // Tracked entities of this type are appended when result.Contains does not
                    // find them, so the list can hold entities the procedure did not return.
                    foreach (DBEntity o in _context.GetKnownListOfType(typeof(GatewayAccessibleNetworkImpl)))
                    {
                        IGatewayAccessibleNetwork obj = (IGatewayAccessibleNetwork)o;
                        if (!result.Contains(obj)) result.Add(obj);
                    }
                    return result;
                }
                finally
                {
                    if (!wasOpen)
                    {
                        _context.Connection.Close();
                    }
                }
            }
        }
    }
}
