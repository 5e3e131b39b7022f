/*
 * Maps four kinds of policy-related records to SQL Server stored procedures, with one nested
 * DBObject class per entity type inside the shared Context. Each class holds the procedure names
 * it calls, reads rows into Impl entities through their static Create factories, and writes
 * entities back through DoUpdate, DoInsert and DoDelete overrides. Every command runs on the
 * context's SqlConnection and SqlTransaction, so reads and writes made through one Context share
 * one connection and, when set, one transaction. Read methods open the connection themselves when
 * it is closed; the write overrides assume the caller has already opened it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
    public partial class Context : ContextBase, IDisposable
    {
    
    
	    public partial class PolicyGatewayConnectionIpPoolInner : DBObject 
	    {
		    /// <summary>
		    /// Stored procedure names, not SQL text: every command built from these fields sets
		    /// CommandType.StoredProcedure, so the strings must match procedures that exist in the
		    /// database.
		    /// </summary>
		    private static string _selectAllSql = "ctx_S_329";
		    private static string _selectByPrimaryKey = "ctx_S_330";
		    private static string _updateSql = "ctx_U_331";
		    private static string _insertSql = "ctx_I_332";
		    private static string _deleteSql = "ctx_D_333";
		    private static string _selectByAccessGatewayID = "ctx_S_334";
		    private static string _selectByPolicyGatewayConnectionID = "ctx_S_335";

            /// <summary>
            /// Returns every stored row plus any entities the context already tracks of this type
            /// that the query did not return, so objects that are in memory but not yet in the
            /// database still show up.
            /// </summary>
            public PolicyGatewayConnectionIpPoolCollection GetAll() 
            {
                // Records the connection state before touching it, so that a caller who opened the
                // connection, for example to hold a transaction, gets it back still open; if it
                // was closed, it is opened here and closed again in the finally block.
                bool connectionWasAlreadyOpen = _context.Connection.State == ConnectionState.Open;
                if (!connectionWasAlreadyOpen) _context.Connection.Open();
                try
                {
				    SqlCommand cmd = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
				    cmd.CommandType = CommandType.StoredProcedure;

				    PolicyGatewayConnectionIpPoolCollection tmp = new PolicyGatewayConnectionIpPoolCollection();
				    // SequentialAccess makes the reader stream columns, so Create must read each
				    // row's columns in ascending ordinal order; reading an earlier column after a
				    // later one fails.
				    using (SqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
				    {
					    while (rdr.Read())
					    {
						    tmp.Add(PolicyGatewayConnectionIpPoolImpl.Create(_context, rdr));
					    }

					    // Merges in the context's known entities after the database rows. For
					    // example, if the database returns A and B and the context knows B and an
					    // unsaved C, the result is A, B, C, provided the collection's Contains
					    // treats the known B as equal to the B read from the row.
					    foreach (DBEntity ent in _context.GetKnownListOfType(typeof(PolicyGatewayConnectionIpPoolImpl)))
					    {
						    IPolicyGatewayConnectionIpPool obj = (IPolicyGatewayConnectionIpPool)ent;
						    // Skips known entities already in the collection, so entities returned
						    // by the query are not added twice.
						    if (!tmp.Contains(obj))
						    {
							    tmp.Add(obj);
						    }
					    }
					    return tmp;
				    }
                }
                finally 
                {
                    // Closes only a connection this method opened; this runs even when the query
                    // or Create throws.
                    if (!connectionWasAlreadyOpen) _context.Connection.Close();
                }
            }
            /// <summary>
            /// Looks up one entity by its ID through the primary-key procedure and returns null
            /// when no row matches.
            /// </summary>
            public IPolicyGatewayConnectionIpPool GetByPrimaryKey(Guid ID) 
            {
                bool connectionWasAlreadyOpen = _context.Connection.State == ConnectionState.Open;
                if (!connectionWasAlreadyOpen) _context.Connection.Open();
                try
                {
				    SqlCommand cmd = new SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
				    cmd.CommandType = CommandType.StoredProcedure;

				    // Parameters are named positionally as @@p0, @@p1 and so on, so each name has
				    // to line up with the parameter declared at that position in the stored
				    // procedure.
				    SqlParameter paramID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier); paramID.Value = ID; cmd.Parameters.Add(paramID);

				    using (SqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
				    {
					    // An empty result yields null rather than an exception; if several rows
					    // came back, only the first would be turned into an entity.
					    if (!rdr.Read()) return null;
					    PolicyGatewayConnectionIpPoolImpl obj = PolicyGatewayConnectionIpPoolImpl.Create(_context, rdr);
					    return obj;
				    }
                }
                finally 
                {
                    if (!connectionWasAlreadyOpen) _context.Connection.Close();
                }
            }
            /// <summary>
            /// Unlike GetAll, this filtered query returns only database rows and does not merge in
            /// entities the context already tracks; with no matching rows the result is an empty
            /// collection, not null.
            /// </summary>
            public PolicyGatewayConnectionIpPoolCollection GetByAccessGatewayID(Guid AccessGatewayID) 
            {
                bool connectionWasAlreadyOpen = _context.Connection.State == ConnectionState.Open;
                if (!connectionWasAlreadyOpen) _context.Connection.Open();
                try
                {
				    SqlCommand cmd = new SqlCommand(_selectByAccessGatewayID, _context.SqlConnection, _context.SqlTransaction);
				    cmd.CommandType = CommandType.StoredProcedure;

				    SqlParameter paramAccessGatewayID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier); paramAccessGatewayID.Value = AccessGatewayID; cmd.Parameters.Add(paramAccessGatewayID);

				    using (SqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
				    {
					    PolicyGatewayConnectionIpPoolCollection tmp = new PolicyGatewayConnectionIpPoolCollection();
					    while (rdr.Read())
					    {
						    tmp.Add(PolicyGatewayConnectionIpPoolImpl.Create(_context, rdr));
					    }
					    return tmp;
				    }
                }
                finally 
                {
                    if (!connectionWasAlreadyOpen) _context.Connection.Close();
                }
            }
            /// <summary>
            /// Same pattern as the gateway lookup: database rows only, and an empty collection when
            /// nothing matches the given connection ID.
            /// </summary>
            public PolicyGatewayConnectionIpPoolCollection GetByPolicyGatewayConnectionID(Guid PolicyGatewayConnectionID) 
            {
                bool connectionWasAlreadyOpen = _context.Connection.State == ConnectionState.Open;
                if (!connectionWasAlreadyOpen) _context.Connection.Open();
                try
                {
				    SqlCommand cmd = new SqlCommand(_selectByPolicyGatewayConnectionID, _context.SqlConnection, _context.SqlTransaction);
				    cmd.CommandType = CommandType.StoredProcedure;

				    SqlParameter paramPolicyGatewayConnectionID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier); paramPolicyGatewayConnectionID.Value = PolicyGatewayConnectionID; cmd.Parameters.Add(paramPolicyGatewayConnectionID);

				    using (SqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
				    {
					    PolicyGatewayConnectionIpPoolCollection tmp = new PolicyGatewayConnectionIpPoolCollection();
					    while (rdr.Read())
					    {
						    tmp.Add(PolicyGatewayConnectionIpPoolImpl.Create(_context, rdr));
					    }
					    return tmp;
				    }
                }
                finally 
                {
                    if (!connectionWasAlreadyOpen) _context.Connection.Close();
                }
            }
	    } // end class PolicyGatewayConnectionIpPoolInner

	    /// <summary>
	    /// Data access for policy resource entities: CRUD through stored procedures, plus lookups
	    /// by policy and by the pair of resource ID and resource type.
	    /// </summary>
	    public class PolicyResourceInner : DBObject 
	    {
		    /// <summary>
		    /// The owning context, which supplies the connection, the transaction and the list of
		    /// entities it already knows about.
		    /// </summary>
		    private Context _context;
		    private static string _selectAllSql = "ctx_S_336";
		    private static string _selectByPrimaryKey = "ctx_S_337";
		    private static string _selectByResourceIDResourceType = "ctx_S_338";
		    private static string _updateSql = "ctx_U_339";
		    private static string _insertSql = "ctx_I_340";
		    private static string _deleteSql = "ctx_D_341";
		    private static string _selectByPolicyID = "ctx_S_342";

            /// <summary>
            /// Registers this object with the context as the handler for PolicyResourceImpl, so the
            /// context can route saves and deletes of that type here.
            /// </summary>
            public PolicyResourceInner(Context context) 
            {
                _context = context;
                _context.AddDBObject(typeof(PolicyResourceImpl), this);
            }
            /// <summary>
            /// Writes the entity's fields back, using its Timestamp as an optimistic concurrency
            /// check. Unlike the read methods, it does not open the connection, so the caller must
            /// have opened it and, if needed, started the transaction.
            /// </summary>
            public override void DoUpdate(DBEntity ent) 
            {
                IPolicyResource obj = (IPolicyResource)ent;
				SqlCommand cmd = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
				cmd.CommandType = CommandType.StoredProcedure;

				SqlParameter paramPolicyID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier); paramPolicyID.Value = obj.PolicyID; cmd.Parameters.Add(paramPolicyID);
				SqlParameter paramResourceID = new SqlParameter("@@p1", SqlDbType.UniqueIdentifier); paramResourceID.Value = obj.ResourceID; cmd.Parameters.Add(paramResourceID);
				SqlParameter paramResourceType = new SqlParameter("@@p2", SqlDbType.VarChar); paramResourceType.Value = obj.ResourceType; cmd.Parameters.Add(paramResourceType);
				// ID and the 8-byte Timestamp come last in the update procedure's parameter order,
				// after the data columns; the insert procedure instead takes ID first and no
				// Timestamp.
				SqlParameter paramID = new SqlParameter("@@p3", SqlDbType.UniqueIdentifier); paramID.Value = obj.ID; cmd.Parameters.Add(paramID);
				SqlParameter paramTimestamp = new SqlParameter("@@p4", SqlDbType.Binary, 8); paramTimestamp.Value = obj.Timestamp; cmd.Parameters.Add(paramTimestamp);

				// The procedure's scalar result must be exactly 1; any other value means the row
				// was not updated, for example because its timestamp changed since it was read,
				// and ConcurrencyException is raised with the entity attached.
				if ((int)cmd.ExecuteScalar() != 1) 
                    throw new ConcurrencyException("Optimistic collision", null, ent);
            }
            /// <summary>
            /// Inserts a new row with the ID the entity already carries; no Timestamp is sent
            /// because the row has none yet.
            /// </summary>
            public override void DoInsert(DBEntity ent) 
            {
                IPolicyResource obj = (IPolicyResource)ent;
				SqlCommand cmd = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
				cmd.CommandType = CommandType.StoredProcedure;

				SqlParameter paramID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier); paramID.Value = obj.ID; cmd.Parameters.Add(paramID);
				SqlParameter paramPolicyID = new SqlParameter("@@p1", SqlDbType.UniqueIdentifier); paramPolicyID.Value = obj.PolicyID; cmd.Parameters.Add(paramPolicyID);
				SqlParameter paramResourceID = new SqlParameter("@@p2", SqlDbType.UniqueIdentifier); paramResourceID.Value = obj.ResourceID; cmd.Parameters.Add(paramResourceID);
				SqlParameter paramResourceType = new SqlParameter("@@p3", SqlDbType.VarChar); paramResourceType.Value = obj.ResourceType; cmd.Parameters.Add(paramResourceType);

				// The insert procedure must also return 1; any other count is reported through the
				// same ConcurrencyException as a failed update.
				if ((int)cmd.ExecuteScalar() != 1) 
                    throw new ConcurrencyException("Optimistic collision", null, ent);
            }
            /// <summary>
            /// Deletes by ID, guarded by the Timestamp, so a row that has changed since it was read
            /// is not removed and the call throws instead.
            /// </summary>
            public override void DoDelete(DBEntity ent) 
            {
                IPolicyResource obj = (IPolicyResource)ent;
				SqlCommand cmd = new SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
				cmd.CommandType = CommandType.StoredProcedure;

				SqlParameter paramID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier); paramID.Value = obj.ID; cmd.Parameters.Add(paramID);
				// Only ID and Timestamp are passed, so the delete procedure identifies the row by
				// key and version alone.
				SqlParameter paramTimestamp = new SqlParameter("@@p1", SqlDbType.Binary, 8); paramTimestamp.Value = obj.Timestamp; cmd.Parameters.Add(paramTimestamp);

				if ((int)cmd.ExecuteScalar() != 1) 
                    throw new ConcurrencyException("Optimistic collision", null, ent);
            }
            /// <summary>
            /// Returns all stored policy resources together with any tracked PolicyResourceImpl
            /// entities the query did not return.
            /// </summary>
            public PolicyResourceCollection GetAll() 
            {
                bool connectionWasAlreadyOpen = _context.Connection.State == ConnectionState.Open;
                if (!connectionWasAlreadyOpen) _context.Connection.Open();
                try
                {
				    SqlCommand cmd = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
				    cmd.CommandType = CommandType.StoredProcedure;

				    PolicyResourceCollection tmp = new PolicyResourceCollection();
				    using (SqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
				    {
					    while (rdr.Read())
					    {
						    tmp.Add(PolicyResourceImpl.Create(_context, rdr));
					    }

					    // Adds context-known policy resources missing from the query result, for
					    // example new ones not yet inserted.
					    foreach (DBEntity ent in _context.GetKnownListOfType(typeof(PolicyResourceImpl)))
					    {
						    IPolicyResource obj = (IPolicyResource)ent;
						    if (!tmp.Contains(obj))
						    {
							    tmp.Add(obj);
						    }
					    }
					    return tmp;
				    }
                }
                finally 
                {
                    if (!connectionWasAlreadyOpen) _context.Connection.Close();
                }
            }
            /// <summary>
            /// Returns the single policy resource with this ID, or null when the procedure returns
            /// no row.
            /// </summary>
            public IPolicyResource GetByPrimaryKey(Guid ID) 
            {
                bool connectionWasAlreadyOpen = _context.Connection.State == ConnectionState.Open;
                if (!connectionWasAlreadyOpen) _context.Connection.Open();
                try
                {
				    SqlCommand cmd = new SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
				    cmd.CommandType = CommandType.StoredProcedure;

				    SqlParameter paramID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier); paramID.Value = ID; cmd.Parameters.Add(paramID);

				    using (SqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
				    {
					    // With no row, null is returned and the reader and connection are still
					    // cleaned up by the using block and the finally block.
					    if (!rdr.Read()) return null;
					    PolicyResourceImpl obj = PolicyResourceImpl.Create(_context, rdr);
					    return obj;
				    }
                }
                finally 
                {
                    if (!connectionWasAlreadyOpen) _context.Connection.Close();
                }
            }
            public PolicyResourceCollection GetByResourceIDResourceType(Guid ResourceID, string ResourceType) 
            {
                bool connectionWasAlreadyOpen = _context.Connection.State == ConnectionState.Open;
                if (!connectionWasAlreadyOpen) _context.Connection.Open();
                try
                {
				    SqlCommand cmd = new SqlCommand(_selectByResourceIDResourceType, _context.SqlConnection, _context.SqlTransaction);
				    cmd.CommandType = CommandType.StoredProcedure;

				    SqlParameter paramResourceID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier); paramResourceID.Value = ResourceID; cmd.Parameters.Add(paramResourceID);
				    // ResourceType is sent as VarChar, matching the type used for this field in
				    // DoUpdate and DoInsert.
				    SqlParameter paramResourceType = new SqlParameter("@@p1", SqlDbType.VarChar); paramResourceType.Value = ResourceType; cmd.Parameters.Add(paramResourceType);

				    using (SqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
				    {
					    PolicyResourceCollection tmp = new PolicyResourceCollection();
					    while (rdr.Read())
					    {
						    tmp.Add(PolicyResourceImpl.Create(_context, rdr));
					    }
					    return tmp;
				    }
                }
                finally 
                {
                    if (!connectionWasAlreadyOpen) _context.Connection.Close();
                }
            }
            /// <summary>
            /// Returns all resources attached to one policy, read only from the database.
            /// </summary>
            public PolicyResourceCollection GetByPolicyID(Guid PolicyID) 
            {
                bool connectionWasAlreadyOpen = _context.Connection.State == ConnectionState.Open;
                if (!connectionWasAlreadyOpen) _context.Connection.Open();
                try
                {
				    SqlCommand cmd = new SqlCommand(_selectByPolicyID, _context.SqlConnection, _context.SqlTransaction);
				    cmd.CommandType = CommandType.StoredProcedure;

				    SqlParameter paramPolicyID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier); paramPolicyID.Value = PolicyID; cmd.Parameters.Add(paramPolicyID);

				    using (SqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
				    {
					    PolicyResourceCollection tmp = new PolicyResourceCollection();
					    while (rdr.Read())
					    {
						    tmp.Add(PolicyResourceImpl.Create(_context, rdr));
					    }
					    return tmp;
				    }
                }
                finally 
                {
                    if (!connectionWasAlreadyOpen) _context.Connection.Close();
                }
            }
	    } // end class PolicyResourceInner

	    /// <summary>
	    /// Data access for per-policy, per-resource-type setting entities, each carrying a Setting
	    /// name and a Value string alongside its PolicyID and ResourceType.
	    /// </summary>
	    public class PolicyResourceTypeGlobalSettingInner : DBObject 
	    {
		    private Context _context;
		    private static string _selectAllSql = "ctx_S_343";
		    private static string _selectByPrimaryKey = "ctx_S_344";
		    private static string _updateSql = "ctx_U_345";
		    private static string _insertSql = "ctx_I_346";
		    private static string _deleteSql = "ctx_D_347";
		    private static string _selectByPolicyID = "ctx_S_348";

            /// <summary>
            /// Registers this object as the context's handler for
            /// PolicyResourceTypeGlobalSettingImpl.
            /// </summary>
            public PolicyResourceTypeGlobalSettingInner(Context context) 
            {
                _context = context;
                _context.AddDBObject(typeof(PolicyResourceTypeGlobalSettingImpl), this);
            }
            /// <summary>
            /// Updates the four data columns, then passes ID and Timestamp last for the optimistic
            /// check; the caller must have the connection open.
            /// </summary>
            public override void DoUpdate(DBEntity ent) 
            {
                IPolicyResourceTypeGlobalSetting obj = (IPolicyResourceTypeGlobalSetting)ent;
				SqlCommand cmd = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
				cmd.CommandType = CommandType.StoredProcedure;

				SqlParameter paramPolicyID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier); paramPolicyID.Value = obj.PolicyID; cmd.Parameters.Add(paramPolicyID);
				SqlParameter paramResourceType = new SqlParameter("@@p1", SqlDbType.VarChar); paramResourceType.Value = obj.ResourceType; cmd.Parameters.Add(paramResourceType);
				// Setting and Value are both sent as VarChar strings, whatever the value
				// represents.
				SqlParameter paramSetting = new SqlParameter("@@p2", SqlDbType.VarChar); paramSetting.Value = obj.Setting; cmd.Parameters.Add(paramSetting);
				SqlParameter paramValue = new SqlParameter("@@p3", SqlDbType.VarChar); paramValue.Value = obj.Value; cmd.Parameters.Add(paramValue);
				SqlParameter paramID = new SqlParameter("@@p4", SqlDbType.UniqueIdentifier); paramID.Value = obj.ID; cmd.Parameters.Add(paramID);
				SqlParameter paramTimestamp = new SqlParameter("@@p5", SqlDbType.Binary, 8); paramTimestamp.Value = obj.Timestamp; cmd.Parameters.Add(paramTimestamp);

				// A result other than 1 means the row was not updated, typically because it has
				// changed or gone since it was read, and raises ConcurrencyException.
				if ((int)cmd.ExecuteScalar() != 1) 
                    throw new ConcurrencyException("Optimistic collision", null, ent);
            }
            /// <summary>
            /// Inserts with a caller-supplied ID first, then PolicyID, ResourceType, Setting and
            /// Value, in that positional order.
            /// </summary>
            public override void DoInsert(DBEntity ent) 
            {
                IPolicyResourceTypeGlobalSetting obj = (IPolicyResourceTypeGlobalSetting)ent;
				SqlCommand cmd = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
				cmd.CommandType = CommandType.StoredProcedure;

				SqlParameter paramID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier); paramID.Value = obj.ID; cmd.Parameters.Add(paramID);
				SqlParameter paramPolicyID = new SqlParameter("@@p1", SqlDbType.UniqueIdentifier); paramPolicyID.Value = obj.PolicyID; cmd.Parameters.Add(paramPolicyID);
				SqlParameter paramResourceType = new SqlParameter("@@p2", SqlDbType.VarChar); paramResourceType.Value = obj.ResourceType; cmd.Parameters.Add(paramResourceType);
				SqlParameter paramSetting = new SqlParameter("@@p3", SqlDbType.VarChar); paramSetting.Value = obj.Setting; cmd.Parameters.Add(paramSetting);
				SqlParameter paramValue = new SqlParameter("@@p4", SqlDbType.VarChar); paramValue.Value = obj.Value; cmd.Parameters.Add(paramValue);

				// The insert is treated as failed unless the procedure reports exactly one row.
				if ((int)cmd.ExecuteScalar() != 1) 
                    throw new ConcurrencyException("Optimistic collision", null, ent);
            }
            /// <summary>
            /// Deletes the setting row matching both ID and Timestamp; a stale Timestamp leads to
            /// the ConcurrencyException below.
            /// </summary>
            public override void DoDelete(DBEntity ent) 
            {
                IPolicyResourceTypeGlobalSetting obj = (IPolicyResourceTypeGlobalSetting)ent;
				SqlCommand cmd = new SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
				cmd.CommandType = CommandType.StoredProcedure;

				SqlParameter paramID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier); paramID.Value = obj.ID; cmd.Parameters.Add(paramID);
				SqlParameter paramTimestamp = new SqlParameter("@@p1", SqlDbType.Binary, 8); paramTimestamp.Value = obj.Timestamp; cmd.Parameters.Add(paramTimestamp);

				if ((int)cmd.ExecuteScalar() != 1) 
                    throw new ConcurrencyException("Optimistic collision", null, ent);
            }
            /// <summary>
            /// Returns every stored setting, then appends tracked setting entities that are not
            /// already in the collection.
            /// </summary>
            public PolicyResourceTypeGlobalSettingCollection GetAll() 
            {
                bool connectionWasAlreadyOpen = _context.Connection.State == ConnectionState.Open;
                if (!connectionWasAlreadyOpen) _context.Connection.Open();
                try
                {
				    SqlCommand cmd = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
				    cmd.CommandType = CommandType.StoredProcedure;

				    PolicyResourceTypeGlobalSettingCollection tmp = new PolicyResourceTypeGlobalSettingCollection();
				    using (SqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
				    {
					    while (rdr.Read())
					    {
						    tmp.Add(PolicyResourceTypeGlobalSettingImpl.Create(_context, rdr));
					    }

					    // Brings in in-memory settings, so callers see unsaved changes alongside
					    // stored rows.
					    foreach (DBEntity ent in _context.GetKnownListOfType(typeof(PolicyResourceTypeGlobalSettingImpl)))
					    {
						    IPolicyResourceTypeGlobalSetting obj = (IPolicyResourceTypeGlobalSetting)ent;
						    if (!tmp.Contains(obj))
						    {
							    tmp.Add(obj);
						    }
					    }
					    return tmp;
				    }
                }
                finally 
                {
                    if (!connectionWasAlreadyOpen) _context.Connection.Close();
                }
            }
            /// <summary>
            /// Returns one setting by ID, or null if none exists.
            /// </summary>
            public IPolicyResourceTypeGlobalSetting GetByPrimaryKey(Guid ID) 
            {
                bool connectionWasAlreadyOpen = _context.Connection.State == ConnectionState.Open;
                if (!connectionWasAlreadyOpen) _context.Connection.Open();
                try
                {
				    SqlCommand cmd = new SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
				    cmd.CommandType = CommandType.StoredProcedure;

				    SqlParameter paramID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier); paramID.Value = ID; cmd.Parameters.Add(paramID);

				    using (SqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
				    {
					    // Null signals that no row was found; the caller must check for it.
					    if (!rdr.Read()) return null;
					    PolicyResourceTypeGlobalSettingImpl obj = PolicyResourceTypeGlobalSettingImpl.Create(_context, rdr);
					    return obj;
				    }
                }
                finally 
                {
                    if (!connectionWasAlreadyOpen) _context.Connection.Close();
                }
            }
            /// <summary>
            /// Returns every setting row for the given policy, or an empty collection; tracked but
            /// unsaved settings are not included.
            /// </summary>
            public PolicyResourceTypeGlobalSettingCollection GetByPolicyID(Guid PolicyID) 
            {
                bool connectionWasAlreadyOpen = _context.Connection.State == ConnectionState.Open;
                if (!connectionWasAlreadyOpen) _context.Connection.Open();
                try
                {
				    SqlCommand cmd = new SqlCommand(_selectByPolicyID, _context.SqlConnection, _context.SqlTransaction);
				    cmd.CommandType = CommandType.StoredProcedure;

				    SqlParameter paramPolicyID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier); paramPolicyID.Value = PolicyID; cmd.Parameters.Add(paramPolicyID);

				    using (SqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
				    {
					    PolicyResourceTypeGlobalSettingCollection tmp = new PolicyResourceTypeGlobalSettingCollection();
					    while (rdr.Read())
					    {
						    tmp.Add(PolicyResourceTypeGlobalSettingImpl.Create(_context, rdr));
					    }
					    return tmp;
				    }
                }
                finally 
                {
                    if (!connectionWasAlreadyOpen) _context.Connection.Close();
                }
            }
	    } // end class PolicyResourceTypeGlobalSettingInner

	    public partial class PolicyRoleInner : DBObject 
	    {
		    /// <summary>
		    /// The owning context, used for the connection, the transaction and the known-entity
		    /// list.
		    /// </summary>
		    private Context _context;

            /// <summary>
            /// Registers this object as the context's handler for PolicyRoleImpl.
            /// </summary>
            public PolicyRoleInner(Context context) 
            {
                _context = context;
                _context.AddDBObject(typeof(PolicyRoleImpl), this);
            }
            /// <summary>
            /// Updates a role's PolicyID and Role, checked against the stored Timestamp; like the
            /// other write methods, it expects an already open connection.
            /// </summary>
            public override void DoUpdate(DBEntity ent) 
            {
                IPolicyRole obj = (IPolicyRole)ent;
				SqlCommand cmd = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
				cmd.CommandType = CommandType.StoredProcedure;

				SqlParameter paramPolicyID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier); paramPolicyID.Value = obj.PolicyID; cmd.Parameters.Add(paramPolicyID);
				// Role is sent as NVarChar, so it keeps Unicode text, whereas the string fields of
				// the other entities here use VarChar.
				SqlParameter paramRole = new SqlParameter("@@p1", SqlDbType.NVarChar); paramRole.Value = obj.Role; cmd.Parameters.Add(paramRole);
				SqlParameter paramID = new SqlParameter("@@p2", SqlDbType.UniqueIdentifier); paramID.Value = obj.ID; cmd.Parameters.Add(paramID);
				SqlParameter paramTimestamp = new SqlParameter("@@p3", SqlDbType.Binary, 8); paramTimestamp.Value = obj.Timestamp; cmd.Parameters.Add(paramTimestamp);

				// Throws ConcurrencyException unless the update procedure reports exactly one
				// affected row.
				if ((int)cmd.ExecuteScalar() != 1) 
                    throw new ConcurrencyException("Optimistic collision", null, ent);
            }
            /// <summary>
            /// Inserts a role row using the entity's own ID, followed by PolicyID and Role.
            /// </summary>
            public override void DoInsert(DBEntity ent) 
            {
                IPolicyRole obj = (IPolicyRole)ent;
				SqlCommand cmd = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
				cmd.CommandType = CommandType.StoredProcedure;

				SqlParameter paramID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier); paramID.Value = obj.ID; cmd.Parameters.Add(paramID);
				SqlParameter paramPolicyID = new SqlParameter("@@p1", SqlDbType.UniqueIdentifier); paramPolicyID.Value = obj.PolicyID; cmd.Parameters.Add(paramPolicyID);
				SqlParameter paramRole = new SqlParameter("@@p2", SqlDbType.NVarChar); paramRole.Value = obj.Role; cmd.Parameters.Add(paramRole);

				if ((int)cmd.ExecuteScalar() != 1) 
                    throw new ConcurrencyException("Optimistic collision", null, ent);
            }
            /// <summary>
            /// Deletes a role by ID and Timestamp, with the same single-row rule as update and
            /// insert.
            /// </summary>
            public override void DoDelete(DBEntity ent) 
            {
                IPolicyRole obj = (IPolicyRole)ent;
				SqlCommand cmd = new SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
				cmd.CommandType = CommandType.StoredProcedure;

				SqlParameter paramID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier); paramID.Value = obj.ID; cmd.Parameters.Add(paramID);
				SqlParameter paramTimestamp = new SqlParameter("@@p1", SqlDbType.Binary, 8); paramTimestamp.Value = obj.Timestamp; cmd.Parameters.Add(paramTimestamp);

				if ((int)cmd.ExecuteScalar() != 1) 
                    throw new ConcurrencyException("Optimistic collision", null, ent);
            }
            /// <summary>
            /// Returns all stored roles plus tracked PolicyRoleImpl entities the query did not
            /// return.
            /// </summary>
            public PolicyRoleCollection GetAll() 
            {
                bool connectionWasAlreadyOpen = _context.Connection.State == ConnectionState.Open;
                if (!connectionWasAlreadyOpen) _context.Connection.Open();
                try
                {
				    SqlCommand cmd = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
				    cmd.CommandType = CommandType.StoredProcedure;

				    PolicyRoleCollection tmp = new PolicyRoleCollection();
				    using (SqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
				    {
					    while (rdr.Read())
					    {
						    tmp.Add(PolicyRoleImpl.Create(_context, rdr));
					    }

					    // Any known role not found by Contains in the query results is appended
					    // after the database rows.
					    foreach (DBEntity ent in _context.GetKnownListOfType(typeof(PolicyRoleImpl)))
					    {
						    IPolicyRole obj = (IPolicyRole)ent;
						    if (!tmp.Contains(obj))
						    {
							    tmp.Add(obj);
						    }
					    }
					    return tmp;
				    }
                }
                finally 
                {
                    if (!connectionWasAlreadyOpen) _context.Connection.Close();
                }
            }
            /// <summary>
            /// Returns the role with this ID, or null when the procedure finds none.
            /// </summary>
            public IPolicyRole GetByPrimaryKey(Guid ID) 
            {
                bool connectionWasAlreadyOpen = _context.Connection.State == ConnectionState.Open;
                if (!connectionWasAlreadyOpen) _context.Connection.Open();
                try
                {
				    SqlCommand cmd = new SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
				    cmd.CommandType = CommandType.StoredProcedure;

				    SqlParameter paramID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier); paramID.Value = ID; cmd.Parameters.Add(paramID);

				    using (SqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
				    {
					    // Only the first row is used; no row means null.
					    if (!rdr.Read()) return null;
					    PolicyRoleImpl obj = PolicyRoleImpl.Create(_context, rdr);
					    return obj;
				    }
                }
                finally 
                {
                    if (!connectionWasAlreadyOpen) _context.Connection.Close();
                }
            }
	    } // end class PolicyRoleInner
    } // end class Context
} // end namespace Obrotro.Msam.AccessObjects
