/*
 * Maps gateway cluster configurations, ICA access-control entries, STA servers and accessible
 * networks to SQL Server stored procedures, using classes nested inside the partial Context. Fetch
 * methods open the context's shared connection only if it is closed. They run a procedure inside
 * the context's current transaction and build entities through each Impl type's Create from a
 * sequential reader. DoUpdate, DoInsert and DoDelete, defined in the configuration and ICA
 * classes, cast the DBEntity and bind its properties as @@pN parameters. They treat any scalar
 * result other than 1 as a ConcurrencyException. Each constructor stores the Context and registers
 * itself with AddDBObject under its Impl type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
	public partial class Context : ContextBase, IDisposable
	{
		/// <summary>
		/// Reads and writes gateway cluster configuration entities through the five stored
		/// procedures named in its static fields. Every command runs on the owning Context's
		/// connection and transaction.
		/// </summary>
		public class GatewayClusterConfigurationInner : DBObject
		{
			/// <summary>
			/// Owning context, set once by the constructor. It supplies the connection, the
			/// SqlTransaction, the known-entity lists and the DBObject registry that every method
			/// here uses.
			/// </summary>
			Context _context;

			#region IGatewayClusterConfiguration List fetch methods
			public GatewayClusterConfigurationCollection GetAll()
			{
				// Remembers whether the caller already had the connection open, so the finally
				// block closes it only if this call opened it. A caller that opened it for a batch
				// or a transaction keeps it open afterwards.
				bool wasOpen = (_context.Connection.State == ConnectionState.Open);
				if (!wasOpen) { _context.Connection.Open(); }

				try
				{
                    // SqlClient requires every command on a connection with a pending transaction
                    // to carry that transaction, so the context's SqlTransaction is passed here
                    // and on every other command in this class.
                    SqlCommand command = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
                    command.CommandType = CommandType.StoredProcedure;
                    GatewayClusterConfigurationCollection col = new GatewayClusterConfigurationCollection();
                    // SequentialAccess streams each row, so GatewayClusterConfigurationImpl.Create
                    // must read the columns in ordinal order. Going back to an earlier column
                    // after reading a later one throws.
                    using (SqlDataReader reader = command.ExecuteReader(CommandBehavior.SequentialAccess))
                    {
                        while (reader.Read())
                            col.Add(GatewayClusterConfigurationImpl.Create(_context, reader));

                        // Add in any new items that are not in the list already
                        foreach (DBEntity ent in _context.GetKnownListOfType(typeof(GatewayClusterConfigurationImpl)))
                        {
                            // Suppose the reader yields A and B, and the context's known list
                            // holds B and C. The result is then A, B, C, provided Contains treats
                            // the two B entries as equal; otherwise B appears twice.
                            IGatewayClusterConfiguration o = (IGatewayClusterConfiguration)ent;
                            if (!col.Contains(o))
                                col.Add(o);
                        }

                        // Returning inside the using and try blocks still disposes the reader
                        // first, and then closes the connection if this call opened it.
                        return col;
                    }
				}
				finally { if (!wasOpen) { _context.Connection.Close(); } }
			}

			/// <summary>
			/// Looks up one configuration by its Guid key. It returns null when the procedure
			/// yields no row, and uses only the first row if there are several. Unlike GetAll, it
			/// does not consult the context's known entities.
			/// </summary>
			public IGatewayClusterConfiguration GetByPrimaryKey(System.Guid ID)
			{
				bool wasOpen = (_context.Connection.State == ConnectionState.Open);
				if (!wasOpen) { _context.Connection.Open(); }

				try
				{
                    SqlCommand command = new SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
                    command.CommandType = CommandType.StoredProcedure;
                    // With CommandType.StoredProcedure, parameters bind by name, so each @@pN must
                    // match the name the procedure declares.
                    SqlParameter param = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                    param.Value = ID;
                    command.Parameters.Add(param);
                    using (SqlDataReader reader = command.ExecuteReader(CommandBehavior.SequentialAccess))
                    {
                        if (!reader.Read())
                            return null;

                        return GatewayClusterConfigurationImpl.Create(_context, reader);
                    }
				}
				finally { if (!wasOpen) { _context.Connection.Close(); } }
			}
			#endregion

			#region DoUpodate, DoInsert, and DoDelete methods
			/// <summary>
			/// Writes every field of the entity back through the update procedure. Unlike the fetch
			/// methods it never opens the connection, so the caller must already have it open. The
			/// command joins the context's transaction.
			/// </summary>
			public override void DoUpdate(DBEntity ent)
			{
            	IGatewayClusterConfiguration obj = (IGatewayClusterConfiguration)ent;

				SqlCommand command = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
				command.CommandType = CommandType.StoredProcedure;

                // Data fields fill @@p0 to @@p24 in this order, and the key and row version come
                // last. The same field has a different number in DoInsert: SyslogServer is @@p8
                // here and @@p9 there. Any edit must follow each procedure's own list.
                SqlParameter param = new SqlParameter("@@p0", SqlDbType.Bit);
                param.Value = obj.DynamicRoutingEnabled;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p1", SqlDbType.Bit);
                param.Value = obj.SplitTunnelingEnabled;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p2", SqlDbType.Bit);
                param.Value = obj.RequireSslClientCertificate;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p3", SqlDbType.Bit);
                param.Value = obj.InternalFailoverEnabled;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p4", SqlDbType.Bit);
                param.Value = obj.SendFailoverList;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p5", SqlDbType.Bit);
                param.Value = obj.RestrictOutboundTraffic;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p6", SqlDbType.Bit);
                param.Value = obj.ValidateSslInternally;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p7", SqlDbType.Bit);
                param.Value = obj.UdpOptimizationEnabled;
                command.Parameters.Add(param);

                // No size is given, so SqlClient sizes the string parameter from the value it is
                // given.
                param = new SqlParameter("@@p8", SqlDbType.NVarChar);
                param.Value = obj.SyslogServer;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p9", SqlDbType.Int);
                param.Value = obj.SyslogFacilityLevel;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p10", SqlDbType.Int);
                param.Value = obj.SyslogBroadcastInterval;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p11", SqlDbType.Bit);
                param.Value = obj.SnmpEnabled;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p12", SqlDbType.NVarChar);
                param.Value = obj.SnmpLocation;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p13", SqlDbType.NVarChar);
                param.Value = obj.SnmpContact;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p14", SqlDbType.NVarChar);
                param.Value = obj.SnmpCommunity;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p15", SqlDbType.Int);
                param.Value = obj.SnmpPort;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p16", SqlDbType.NVarChar);
                param.Value = obj.DnsServer1;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p17", SqlDbType.NVarChar);
                param.Value = obj.DnsServer2;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p18", SqlDbType.NVarChar);
                param.Value = obj.DnsServer3;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p19", SqlDbType.NVarChar);
                param.Value = obj.DnsSuffixes;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p20", SqlDbType.NVarChar);
                param.Value = obj.WinsServer;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p21", SqlDbType.Bit);
                param.Value = obj.DynamicGatewayEnabled;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p22", SqlDbType.Int);
                param.Value = obj.DynamicRouteEthernetInterface;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p23", SqlDbType.UniqueIdentifier);
                param.Value = obj.DefaultLogonPointID;
                command.Parameters.Add(param);

                // EncryptionCipher is sent as non-Unicode VarChar, while the other strings here
                // are NVarChar.
                param = new SqlParameter("@@p24", SqlDbType.VarChar);
                param.Value = obj.EncryptionCipher;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p25", SqlDbType.UniqueIdentifier);
                // The key is passed after all data fields, so the update cannot change an entity's
                // ID.
                param.Value = obj.ID;
                command.Parameters.Add(param);

                // The entity's 8-byte Timestamp, the size of a SQL Server rowversion, is passed
                // with the ID for the single-row check below.
                param = new SqlParameter("@@p26", SqlDbType.Binary, 8);
                param.Value = obj.Timestamp;
                command.Parameters.Add(param);

                // ExecuteScalar returns the first column of the first row, cast to Int32. Any
                // value other than 1, such as 0 or 2, is reported as an optimistic collision
                // through ConcurrencyException, with the entity attached. Nothing in this method
                // rolls back the transaction.
                if ((Int32)command.ExecuteScalar() != 1)
                    throw new ConcurrencyException("Optimistic collision", null, ent);
            }

			public override void DoInsert(DBEntity ent)
			{
            	IGatewayClusterConfiguration obj = (IGatewayClusterConfiguration)ent;

                SqlCommand command = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
                command.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                param.Value = obj.ID;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p1", SqlDbType.Bit);
                param.Value = obj.DynamicRoutingEnabled;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p2", SqlDbType.Bit);
                param.Value = obj.SplitTunnelingEnabled;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p3", SqlDbType.Bit);
                param.Value = obj.RequireSslClientCertificate;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p4", SqlDbType.Bit);
                param.Value = obj.InternalFailoverEnabled;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p5", SqlDbType.Bit);
                param.Value = obj.SendFailoverList;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p6", SqlDbType.Bit);
                param.Value = obj.RestrictOutboundTraffic;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p7", SqlDbType.Bit);
                param.Value = obj.ValidateSslInternally;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p8", SqlDbType.Bit);
                param.Value = obj.UdpOptimizationEnabled;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p9", SqlDbType.NVarChar);
                param.Value = obj.SyslogServer;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p10", SqlDbType.Int);
                param.Value = obj.SyslogFacilityLevel;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p11", SqlDbType.Int);
                param.Value = obj.SyslogBroadcastInterval;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p12", SqlDbType.Bit);
                param.Value = obj.SnmpEnabled;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p13", SqlDbType.NVarChar);
                param.Value = obj.SnmpLocation;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p14", SqlDbType.NVarChar);
                param.Value = obj.SnmpContact;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p15", SqlDbType.NVarChar);
                param.Value = obj.SnmpCommunity;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p16", SqlDbType.Int);
                param.Value = obj.SnmpPort;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p17", SqlDbType.NVarChar);
                param.Value = obj.DnsServer1;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p18", SqlDbType.NVarChar);
                param.Value = obj.DnsServer2;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p19", SqlDbType.NVarChar);
                param.Value = obj.DnsServer3;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p20", SqlDbType.NVarChar);
                param.Value = obj.DnsSuffixes;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p21", SqlDbType.NVarChar);
                param.Value = obj.WinsServer;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p22", SqlDbType.Bit);
                param.Value = obj.DynamicGatewayEnabled;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p23", SqlDbType.Int);
                param.Value = obj.DynamicRouteEthernetInterface;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p24", SqlDbType.UniqueIdentifier);
                param.Value = obj.DefaultLogonPointID;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p25", SqlDbType.VarChar);
                param.Value = obj.EncryptionCipher;
                command.Parameters.Add(param);

                // The insert uses the same count check as DoUpdate, so a result other than 1 also
                // surfaces as a ConcurrencyException, not as a distinct insert error.
                if ((Int32)command.ExecuteScalar() != 1)
                    throw new ConcurrencyException("Optimistic collision", null, ent);
			}

            /// <summary>
            /// Deletes using only the key and the 8-byte Timestamp. The connection must already be
            /// open, and a scalar result other than 1 raises ConcurrencyException, as in the other
            /// writes.
            /// </summary>
            public override void DoDelete(DBEntity ent)
			{
            	IGatewayClusterConfiguration obj = (IGatewayClusterConfiguration)ent;

                SqlCommand command = new SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
                command.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                param.Value = obj.ID;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p1", SqlDbType.Binary, 8);
                param.Value = obj.Timestamp;
                command.Parameters.Add(param);

                if ((Int32)command.ExecuteScalar() != 1)
                    throw new ConcurrencyException("Optimistic collision", null, ent);
			}
			#endregion

            #region Object specific methods

             #endregion


			/// <summary>
			/// Stored procedure names run with CommandType.StoredProcedure. Renaming a procedure in
			/// the database requires changing the matching string here.
			/// </summary>
			static string _selectAllSql = "ctx_S_222";
			static string _selectByPrimaryKey = "ctx_S_223";
			static string _updateSql = "ctx_U_224";
			static string _insertSql = "ctx_I_225";
			static string _deleteSql = "ctx_D_226";


			/// <summary>
			/// Stores the context before calling AddDBObject, because the registration goes through
			/// that field. The instance is registered under the Impl type.
			/// </summary>
			public GatewayClusterConfigurationInner(Context context)
			{
				_context = context;

				// Track the objects we create
				_context.AddDBObject(typeof(GatewayClusterConfigurationImpl), this);
			}
		}
        /// <summary>
        /// Follows the same pattern as the configuration class, applied to ICA access-control
        /// entries. It adds a query that returns the entries belonging to one cluster
        /// configuration.
        /// </summary>
        public class GatewayIcaAccessControlInner : DBObject
        {
            /// <summary>
            /// Owning context that supplies the connection, transaction, known entities and
            /// registry for every method in this class.
            /// </summary>
            Context _context;

            #region IGatewayIcaAccessControl List fetch methods
            public GatewayIcaAccessControlCollection GetAll()
            {
                // Opens the connection only when it is closed, and the finally block restores that
                // state. A caller's already-open connection is left open.
                bool wasOpen = (_context.Connection.State == ConnectionState.Open);
                if (!wasOpen) { _context.Connection.Open(); }

                try
                {
                    SqlCommand command = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
                    command.CommandType = CommandType.StoredProcedure;
                    GatewayIcaAccessControlCollection col = new GatewayIcaAccessControlCollection();
                    // SequentialAccess means GatewayIcaAccessControlImpl.Create must read the
                    // columns in ordinal order.
                    using (SqlDataReader reader = command.ExecuteReader(CommandBehavior.SequentialAccess))
                    {
                        while (reader.Read())
                            col.Add(GatewayIcaAccessControlImpl.Create(_context, reader));

                        // Add in any new items that are not in the list already
                        foreach (DBEntity ent in _context.GetKnownListOfType(typeof(GatewayIcaAccessControlImpl)))
                        {
                            IGatewayIcaAccessControl o = (IGatewayIcaAccessControl)ent;
                            // Entities the context knows but that the database did not return are
                            // appended after the stored rows. Contains decides what counts as
                            // already present.
                            if (!col.Contains(o))
                                col.Add(o);
                        }

                        return col;
                    }
                }
                finally { if (!wasOpen) { _context.Connection.Close(); } }
            }

            /// <summary>
            /// Returns the single entry with this key, or null when the procedure yields no row.
            /// Known but unsaved entities are not searched.
            /// </summary>
            public IGatewayIcaAccessControl GetByPrimaryKey(System.Guid ID)
            {
                bool wasOpen = (_context.Connection.State == ConnectionState.Open);
                if (!wasOpen) { _context.Connection.Open(); }

                try
                {
                    SqlCommand command = new SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
                    command.CommandType = CommandType.StoredProcedure;
                    SqlParameter param = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                    param.Value = ID;
                    command.Parameters.Add(param);
                    using (SqlDataReader reader = command.ExecuteReader(CommandBehavior.SequentialAccess))
                    {
                        if (!reader.Read())
                            return null;

                        return GatewayIcaAccessControlImpl.Create(_context, reader);
                    }
                }
                finally { if (!wasOpen) { _context.Connection.Close(); } }
            }

            /// <summary>
            /// Returns the entries the procedure selects for one cluster configuration key. An
            /// unknown key gives an empty collection, not null. Unlike GetAll, it does not append
            /// entities that the context knows but has not yet stored.
            /// </summary>
            public GatewayIcaAccessControlCollection GetByGatewayClusterConfigurationID(System.Guid GatewayClusterConfigurationID)
            {
                bool wasOpen = (_context.Connection.State == ConnectionState.Open);
                if (!wasOpen) { _context.Connection.Open(); }

                try
                {
                    SqlCommand command = new SqlCommand(_selectByGatewayClusterConfigurationID, _context.SqlConnection, _context.SqlTransaction);
                    command.CommandType = CommandType.StoredProcedure;
                    SqlParameter param = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                    param.Value = GatewayClusterConfigurationID;
                    command.Parameters.Add(param);
                    using (SqlDataReader reader = command.ExecuteReader(CommandBehavior.SequentialAccess))
                    {
                        // The collection is created only after ExecuteReader succeeds, so a
                        // failing procedure throws and never returns a partial result.
                        GatewayIcaAccessControlCollection col = new GatewayIcaAccessControlCollection();
                        while (reader.Read())
                            col.Add(GatewayIcaAccessControlImpl.Create(_context, reader));

                        return col;
                    }
                }
                finally { if (!wasOpen) { _context.Connection.Close(); } }
            }
            #endregion

            #region DoUpodate, DoInsert, and DoDelete methods
            public override void DoUpdate(DBEntity ent)
            {
                IGatewayIcaAccessControl obj = (IGatewayIcaAccessControl)ent;

                SqlCommand command = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
                command.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                param.Value = obj.GatewayClusterConfigurationID;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p1", SqlDbType.NVarChar);
                param.Value = obj.StartIp;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p2", SqlDbType.NVarChar);
                param.Value = obj.EndIp;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p3", SqlDbType.Int);
                param.Value = obj.Port;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p4", SqlDbType.Int);
                param.Value = obj.Protocol;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p5", SqlDbType.UniqueIdentifier);
                param.Value = obj.ID;
                command.Parameters.Add(param);

                // The Timestamp travels with the ID, and the count check below turns any result
                // other than 1 into a ConcurrencyException.
                param = new SqlParameter("@@p6", SqlDbType.Binary, 8);
                param.Value = obj.Timestamp;
                command.Parameters.Add(param);

                if ((Int32)command.ExecuteScalar() != 1)
                    throw new ConcurrencyException("Optimistic collision", null, ent);
            }

            /// <summary>
            /// Inserts ID first and then the same fields as DoUpdate, without a Timestamp. The
            /// connection must already be open, and any result other than 1 raises
            /// ConcurrencyException.
            /// </summary>
            public override void DoInsert(DBEntity ent)
            {
                IGatewayIcaAccessControl obj = (IGatewayIcaAccessControl)ent;

                SqlCommand command = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
                command.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                param.Value = obj.ID;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p1", SqlDbType.UniqueIdentifier);
                param.Value = obj.GatewayClusterConfigurationID;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p2", SqlDbType.NVarChar);
                param.Value = obj.StartIp;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p3", SqlDbType.NVarChar);
                param.Value = obj.EndIp;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p4", SqlDbType.Int);
                param.Value = obj.Port;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p5", SqlDbType.Int);
                param.Value = obj.Protocol;
                command.Parameters.Add(param);

                if ((Int32)command.ExecuteScalar() != 1)
                    throw new ConcurrencyException("Optimistic collision", null, ent);
            }

            /// <summary>
            /// Deletes by ID and the 8-byte Timestamp. A result other than 1 raises
            /// ConcurrencyException with the entity attached.
            /// </summary>
            public override void DoDelete(DBEntity ent)
            {
                IGatewayIcaAccessControl obj = (IGatewayIcaAccessControl)ent;

                SqlCommand command = new SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
                command.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                param.Value = obj.ID;
                command.Parameters.Add(param);

                param = new SqlParameter("@@p1", SqlDbType.Binary, 8);
                param.Value = obj.Timestamp;
                command.Parameters.Add(param);

                if ((Int32)command.ExecuteScalar() != 1)
                    throw new ConcurrencyException("Optimistic collision", null, ent);
            }
            #endregion

            #region Object specific methods

             #endregion


            /// <summary>
            /// Stored procedure names for this entity. The last one serves the lookup by cluster
            /// configuration key.
            /// </summary>
            static string _selectAllSql = "ctx_S_227";
            static string _selectByPrimaryKey = "ctx_S_228";
            static string _updateSql = "ctx_U_229";
            static string _insertSql = "ctx_I_230";
            static string _deleteSql = "ctx_D_231";
            static string _selectByGatewayClusterConfigurationID = "ctx_S_232";


            /// <summary>
            /// Assigns the context first, because AddDBObject is reached through it, then registers
            /// under GatewayIcaAccessControlImpl.
            /// </summary>
            public GatewayIcaAccessControlInner(Context context)
            {
                _context = context;

                // Track the objects we create
                _context.AddDBObject(typeof(GatewayIcaAccessControlImpl), this);
            }
        }
        public partial class GatewayStaServerInner : DBObject
        {
            /// <summary>
            /// Owning context, used here only to register the instance.
            /// </summary>
            Context _context;

            #region Object specific methods

             #endregion



            /// <summary>
            /// Registers this instance under GatewayStaServerImpl with the context that is passed
            /// in.
            /// </summary>
            public GatewayStaServerInner(Context context)
            {
                _context = context;

                // Track the objects we create
                _context.AddDBObject(typeof(GatewayStaServerImpl), this);
            }
        }

        public partial class GatewayAccessibleNetworkInner : DBObject
        {
            #region IGatewayAccessibleNetwork List fetch methods
            /// <summary>
            /// Looks up one accessible network by key through the context's connection and
            /// transaction. It returns null when no row comes back and uses only the first row
            /// otherwise.
            /// </summary>
            public IGatewayAccessibleNetwork GetByPrimaryKey(System.Guid ID)
            {
                // The connection is opened only if it is closed, and the finally block closes it
                // only when this call opened it.
                bool wasOpen = (_context.Connection.State == ConnectionState.Open);
                if (!wasOpen) { _context.Connection.Open(); }

                try
                {
                    SqlCommand command = new SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
                    command.CommandType = CommandType.StoredProcedure;
                    SqlParameter param = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                    param.Value = ID;
                    command.Parameters.Add(param);
                    // SequentialAccess requires GatewayAccessibleNetworkImpl.Create to read the
                    // columns in ordinal order.
                    using (SqlDataReader reader = command.ExecuteReader(CommandBehavior.SequentialAccess))
                    {
                        if (!reader.Read())
                            return null;

                        return GatewayAccessibleNetworkImpl.Create(_context, reader);
                    }
                }
                finally { if (!wasOpen) { _context.Connection.Close(); } }
            }

            /// <summary>
            /// Returns the networks the procedure selects for one cluster configuration key, or an
            /// empty collection when none match. Entities known only to the context are not
            /// appended.
            /// </summary>
            public GatewayAccessibleNetworkCollection GetByGatewayClusterConfigurationID(System.Guid GatewayClusterConfigurationID)
            {
                bool wasOpen = (_context.Connection.State == ConnectionState.Open);
                if (!wasOpen) { _context.Connection.Open(); }

                try
                {
                    SqlCommand command = new SqlCommand(_selectByGatewayClusterConfigurationID, _context.SqlConnection, _context.SqlTransaction);
                    command.CommandType = CommandType.StoredProcedure;
                    SqlParameter param = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                    param.Value = GatewayClusterConfigurationID;
                    command.Parameters.Add(param);
                    using (SqlDataReader reader = command.ExecuteReader(CommandBehavior.SequentialAccess))
                    {
                        // The collection starts empty, so a key with no rows yields an empty
                        // collection rather than null.
                        GatewayAccessibleNetworkCollection col = new GatewayAccessibleNetworkCollection();
                        while (reader.Read())
                            col.Add(GatewayAccessibleNetworkImpl.Create(_context, reader));

                        return col;
                    }
                }
                finally { if (!wasOpen) { _context.Connection.Close(); } }
            }
            #endregion

            #region DoUpodate, DoInsert, and DoDelete methods

             #endregion

            #region Object specific methods

             #endregion


            /// <summary>
            /// Stored procedure names for accessible networks. The last one is used by the lookup
            /// by cluster configuration key.
            /// </summary>
            static string _selectAllSql = "ctx_S_216";
            static string _selectByPrimaryKey = "ctx_S_217";
            static string _updateSql = "ctx_U_218";
            static string _insertSql = "ctx_I_219";
            static string _deleteSql = "ctx_D_220";
            static string _selectByGatewayClusterConfigurationID = "ctx_S_221";
        }
    }
}
