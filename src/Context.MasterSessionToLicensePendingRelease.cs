/*
 * Maps four entity types (master sessions, licenses, license-holding servers and pending license
 * releases) to SQL Server stored procedures, with one nested DBObject class per type inside the
 * partial Context. Each write method casts the DBEntity to its interface and builds a
 * StoredProcedure command on the context's shared SqlConnection and SqlTransaction. It binds the
 * entity's properties as @@pN parameters in a fixed order and treats any scalar result other than
 * 1 as an optimistic-concurrency collision. Read methods open the shared connection only when it
 * is closed, and close it again only in that case. They build objects through the Impl types'
 * Create factories using sequential access, and GetAll also merges in entities the context already
 * knows of. Constructors register each instance with the context under the matching Impl type.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    public partial class Context: Obrotro.AccessObjects.ContextBase, System.IDisposable
    {
        public partial class MasterSessionInner: global::Obrotro.AccessObjects.DBObject {
			// fields
			private Context _context;
			// constructors
			public MasterSessionInner(Context context) {
				_context = context;
				// Registers this instance with the shared context, keyed by the entity type
				// MasterSessionImpl rather than by this class's own type, so each construction
				// changes the context's state.
				_context.AddDBObject(typeof(MasterSessionImpl), this);
			}
			// methods
			public override void DoUpdate(global::Obrotro.AccessObjects.DBEntity ent) {
				// The cast throws InvalidCastException if the entity does not implement
				// IMasterSession, before any command is built or sent.
				global::Obrotro.Msam.AccessObjects.IMasterSession obj = (global::Obrotro.Msam.AccessObjects.IMasterSession)ent;
				// Binding to the context's connection and current transaction makes this write
				// part of whatever transaction the context holds. Unlike the Get methods, nothing
				// here opens the connection, so it must already be open when this runs or
				// ExecuteScalar throws.
				System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(_updateSql, _context.SqlConnection, this._context.SqlTransaction);
				// With StoredProcedure, _updateSql is used as a procedure name and SqlClient
				// passes the parameters by name, so each "@@pN" must match a parameter declared by
				// that procedure.
				cmd.CommandType = System.Data.CommandType.StoredProcedure;
				// The update binds the data columns at p0 to p9, then the key ID at p10 and the
				// row version at p11. The insert below numbers them differently, with ID at p0 and
				// no row version, so the two lists cannot be swapped.
				System.Data.SqlClient.SqlParameter param0 = new System.Data.SqlClient.SqlParameter("@@p0", System.Data.SqlDbType.DateTime);
				param0.Value = obj.CreationTime;
				cmd.Parameters.Add(param0);
				System.Data.SqlClient.SqlParameter param1 = new System.Data.SqlClient.SqlParameter("@@p1", System.Data.SqlDbType.DateTime);
				param1.Value = obj.LastAccessTime;
				cmd.Parameters.Add(param1);
				System.Data.SqlClient.SqlParameter param2 = new System.Data.SqlClient.SqlParameter("@@p2", System.Data.SqlDbType.Int);
				param2.Value = obj.Timeout;
				cmd.Parameters.Add(param2);
				System.Data.SqlClient.SqlParameter param3 = new System.Data.SqlClient.SqlParameter("@@p3", System.Data.SqlDbType.DateTime);
				param3.Value = obj.ExpirationTime;
				cmd.Parameters.Add(param3);
				// Boolean flags go to Bit parameters, which SqlClient sends as 1 for true and 0
				// for false.
				System.Data.SqlClient.SqlParameter param4 = new System.Data.SqlClient.SqlParameter("@@p4", System.Data.SqlDbType.Bit);
				param4.Value = obj.Expired;
				cmd.Parameters.Add(param4);
				System.Data.SqlClient.SqlParameter param5 = new System.Data.SqlClient.SqlParameter("@@p5", System.Data.SqlDbType.Bit);
				param5.Value = obj.Locked;
				cmd.Parameters.Add(param5);
				// String columns are NVarChar with no size given, so SqlClient takes the size from
				// the value. Unlike the hash columns below, they get no DBNull mapping.
				System.Data.SqlClient.SqlParameter param6 = new System.Data.SqlClient.SqlParameter("@@p6", System.Data.SqlDbType.NVarChar);
				param6.Value = obj.UserName;
				cmd.Parameters.Add(param6);
				System.Data.SqlClient.SqlParameter param7 = new System.Data.SqlClient.SqlParameter("@@p7", System.Data.SqlDbType.NVarChar);
				param7.Value = obj.Domain;
				cmd.Parameters.Add(param7);
				// Hash columns are fixed 20-byte Binary. The IsNull flag, not the array, decides
				// whether SQL NULL is sent, so a hash flagged as null is stored as NULL whatever
				// SystemDataHash holds.
				System.Data.SqlClient.SqlParameter param8 = new System.Data.SqlClient.SqlParameter("@@p8", System.Data.SqlDbType.Binary, 20);
				if (obj.SystemDataHashIsNull) {
				    param8.Value = System.DBNull.Value;
				}
				else {
				    param8.Value = obj.SystemDataHash;
				}
				cmd.Parameters.Add(param8);
				System.Data.SqlClient.SqlParameter param9 = new System.Data.SqlClient.SqlParameter("@@p9", System.Data.SqlDbType.Binary, 20);
				if (obj.DynamicDataHashIsNull) {
				    param9.Value = System.DBNull.Value;
				}
				else {
				    param9.Value = obj.DynamicDataHash;
				}
				cmd.Parameters.Add(param9);
				System.Data.SqlClient.SqlParameter param10 = new System.Data.SqlClient.SqlParameter("@@p10", System.Data.SqlDbType.UniqueIdentifier);
				param10.Value = obj.ID;
				cmd.Parameters.Add(param10);
				// The 8-byte Timestamp held by the entity is paired with ID at p10 as the criteria
				// the procedure matches the row against.
				System.Data.SqlClient.SqlParameter param11 = new System.Data.SqlClient.SqlParameter("@@p11", System.Data.SqlDbType.Binary, 8);
				param11.Value = obj.Timestamp;
				cmd.Parameters.Add(param11);
				// The procedure must return a single integer in its first column. The unboxing
				// cast throws if the result is null, DBNull or another type, and that surfaces as
				// a cast error rather than a ConcurrencyException.
				int _rows = ((int)(cmd.ExecuteScalar()));
				// Exactly one affected row counts as success. For example, a result of 0 (nothing
				// matched the ID and row version) throws, and so would 2. The entity is passed
				// into the exception so the object that collided travels with it.
				if ((_rows != 1)) {
					throw new global::Obrotro.AccessObjects.ConcurrencyException("Optimistic collision", null, ent);
				}
			}
			
			/// <summary>
			/// The insert sends ID first and carries no Timestamp, because there is no earlier row
			/// version to check. The same result rule applies, so an insert that reports any count
			/// other than 1 is raised as a collision.
			/// </summary>
			public override void DoInsert(global::Obrotro.AccessObjects.DBEntity ent) {
				global::Obrotro.Msam.AccessObjects.IMasterSession obj = (global::Obrotro.Msam.AccessObjects.IMasterSession)ent;
				System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(_insertSql, _context.SqlConnection, this._context.SqlTransaction);
				cmd.CommandType = System.Data.CommandType.StoredProcedure;
				System.Data.SqlClient.SqlParameter param0 = new System.Data.SqlClient.SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
				param0.Value = obj.ID;
				cmd.Parameters.Add(param0);
				System.Data.SqlClient.SqlParameter param1 = new System.Data.SqlClient.SqlParameter("@@p1", System.Data.SqlDbType.DateTime);
				param1.Value = obj.CreationTime;
				cmd.Parameters.Add(param1);
				System.Data.SqlClient.SqlParameter param2 = new System.Data.SqlClient.SqlParameter("@@p2", System.Data.SqlDbType.DateTime);
				param2.Value = obj.LastAccessTime;
				cmd.Parameters.Add(param2);
				System.Data.SqlClient.SqlParameter param3 = new System.Data.SqlClient.SqlParameter("@@p3", System.Data.SqlDbType.Int);
				param3.Value = obj.Timeout;
				cmd.Parameters.Add(param3);
				System.Data.SqlClient.SqlParameter param4 = new System.Data.SqlClient.SqlParameter("@@p4", System.Data.SqlDbType.DateTime);
				param4.Value = obj.ExpirationTime;
				cmd.Parameters.Add(param4);
				System.Data.SqlClient.SqlParameter param5 = new System.Data.SqlClient.SqlParameter("@@p5", System.Data.SqlDbType.Bit);
				param5.Value = obj.Expired;
				cmd.Parameters.Add(param5);
				System.Data.SqlClient.SqlParameter param6 = new System.Data.SqlClient.SqlParameter("@@p6", System.Data.SqlDbType.Bit);
				param6.Value = obj.Locked;
				cmd.Parameters.Add(param6);
				System.Data.SqlClient.SqlParameter param7 = new System.Data.SqlClient.SqlParameter("@@p7", System.Data.SqlDbType.NVarChar);
				param7.Value = obj.UserName;
				cmd.Parameters.Add(param7);
				System.Data.SqlClient.SqlParameter param8 = new System.Data.SqlClient.SqlParameter("@@p8", System.Data.SqlDbType.NVarChar);
				param8.Value = obj.Domain;
				cmd.Parameters.Add(param8);
				System.Data.SqlClient.SqlParameter param9 = new System.Data.SqlClient.SqlParameter("@@p9", System.Data.SqlDbType.Binary, 20);
				// Same null rule as the update: a set IsNull flag sends DBNull; otherwise the byte
				// array is bound as 20-byte Binary.
				if (obj.SystemDataHashIsNull) {
				    param9.Value = System.DBNull.Value;
				}
				else {
				    param9.Value = obj.SystemDataHash;
				}
				cmd.Parameters.Add(param9);
				System.Data.SqlClient.SqlParameter param10 = new System.Data.SqlClient.SqlParameter("@@p10", System.Data.SqlDbType.Binary, 20);
				if (obj.DynamicDataHashIsNull) {
				    param10.Value = System.DBNull.Value;
				}
				else {
				    param10.Value = obj.DynamicDataHash;
				}
				cmd.Parameters.Add(param10);
				// Result check as in DoUpdate: anything other than 1 throws ConcurrencyException
				// carrying the entity.
				int _rows = ((int)(cmd.ExecuteScalar()));
				if ((_rows != 1)) {
					throw new global::Obrotro.AccessObjects.ConcurrencyException("Optimistic collision", null, ent);
				}
			}
        }

        public partial class LicenseInner: global::Obrotro.AccessObjects.DBObject
        {
			// fields
			private static string _selectAllSql = "ctx_S_273";
			/// <summary>
			/// Each string is a stored procedure name passed as CommandText. Pointing a field at
			/// another procedure requires that procedure to accept exactly the parameters the
			/// matching method binds.
			/// </summary>
			private static string _selectByPrimaryKey = "ctx_S_274";
			private static string _updateSql = "ctx_U_275";
			private static string _insertSql = "ctx_I_276";
			private static string _deleteSql = "ctx_D_277";
			// methods
			public  override void DoInsert(global::Obrotro.AccessObjects.DBEntity ent) {
				// The license insert binds ID, port number, the default-port flag and server name
				// as p0 to p3. No column here is nullable-mapped, so each value goes in as the
				// entity holds it.
				global::Obrotro.Msam.AccessObjects.ILicense obj = (global::Obrotro.Msam.AccessObjects.ILicense)ent;
				System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(_insertSql, _context.SqlConnection, this._context.SqlTransaction);
				cmd.CommandType = System.Data.CommandType.StoredProcedure;
				System.Data.SqlClient.SqlParameter param0 = new System.Data.SqlClient.SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
				param0.Value = obj.ID;
				cmd.Parameters.Add(param0);
				System.Data.SqlClient.SqlParameter param1 = new System.Data.SqlClient.SqlParameter("@@p1", System.Data.SqlDbType.Int);
				param1.Value = obj.LicensePortNumber;
				cmd.Parameters.Add(param1);
				System.Data.SqlClient.SqlParameter param2 = new System.Data.SqlClient.SqlParameter("@@p2", System.Data.SqlDbType.Bit);
				param2.Value = obj.UseDefaultPort;
				cmd.Parameters.Add(param2);
				System.Data.SqlClient.SqlParameter param3 = new System.Data.SqlClient.SqlParameter("@@p3", System.Data.SqlDbType.NVarChar);
				param3.Value = obj.LicenseServerName;
				cmd.Parameters.Add(param3);
				int _rows = ((int)(cmd.ExecuteScalar()));
				if ((_rows != 1)) {
					throw new global::Obrotro.AccessObjects.ConcurrencyException("Optimistic collision", null, ent);
				}
			}
			/// <summary>
			/// The delete matches on ID alone, with no Timestamp, so its only check is that exactly
			/// one row was reported. If the procedure reports 0, for example because the row is
			/// already gone, ConcurrencyException is raised.
			/// </summary>
			public  override void DoDelete(global::Obrotro.AccessObjects.DBEntity ent) {
				global::Obrotro.Msam.AccessObjects.ILicense obj = (global::Obrotro.Msam.AccessObjects.ILicense)ent;
				System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(_deleteSql, _context.SqlConnection, this._context.SqlTransaction);
				cmd.CommandType = System.Data.CommandType.StoredProcedure;
				System.Data.SqlClient.SqlParameter param0 = new System.Data.SqlClient.SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
				param0.Value = obj.ID;
				cmd.Parameters.Add(param0);
				int _rows = ((int)(cmd.ExecuteScalar()));
				if ((_rows != 1)) {
					throw new global::Obrotro.AccessObjects.ConcurrencyException("Optimistic collision", null, ent);
				}
			}
			/// <summary>
			/// Reads every license row, then appends entities the context already knows of that the
			/// query did not return, so the result reflects the context as well as the table.
			/// </summary>
			public LicenseCollection GetAll() {
				System.Data.SqlClient.SqlConnection connection = _context.SqlConnection;
				// Records whether the caller had the connection open. Only when it was closed does
				// this method open it here and close it again in finally, so a caller's open
				// connection and its transaction remain usable afterwards.
				bool open = (connection.State == System.Data.ConnectionState.Open);
				if ((open == false)) {
					connection.Open();
				}
				try {
					System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(_selectAllSql, _context.SqlConnection, this._context.SqlTransaction);
					cmd.CommandType = System.Data.CommandType.StoredProcedure;
					LicenseCollection results = new LicenseCollection();
					// SequentialAccess streams each row, so LicenseImpl.Create must read columns
					// in ordinal order; reading an earlier column after a later one throws.
					using (System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader(System.Data.CommandBehavior.SequentialAccess)) {
						while (reader.Read()) {
							results.Add(LicenseImpl.Create(_context, reader));
						}
						// add any new entries from the cache
						foreach (global::Obrotro.AccessObjects.DBEntity ent in _context.GetKnownListOfType(typeof(LicenseImpl))) {
							// Whether a known entity counts as already present depends on how
							// LicenseCollection.Contains compares items. For example, 3 loaded
							// rows plus 4 known entities, 3 of which compare equal to loaded ones,
							// give 4 results.
							global::Obrotro.Msam.AccessObjects.ILicense obj = (global::Obrotro.Msam.AccessObjects.ILicense)ent;
							if ((results.Contains(obj) == false)) {
								results.Add(obj);
							}
						}
						// Returning inside the using block disposes the reader before the finally
						// block runs, so the reader is closed before the connection is.
						return results;
					}
				}
				finally {
					// Closes only a connection this method opened; one that was open on entry is
					// left open.
					if ((open == false)) {
						connection.Close();
					}
				}
			}
			/// <summary>
			/// Looks up one license by ID against the database only. Unlike GetAll, it does not
			/// consult the context's known entities, and it returns null when no row comes back.
			/// </summary>
			public global::Obrotro.Msam.AccessObjects.ILicense GetByPrimaryKey(System.Guid ID) {
				System.Data.SqlClient.SqlConnection connection = _context.SqlConnection;
				bool open = (connection.State == System.Data.ConnectionState.Open);
				if ((open == false)) {
					connection.Open();
				}
				try {
					System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(_selectByPrimaryKey, _context.SqlConnection, this._context.SqlTransaction);
					cmd.CommandType = System.Data.CommandType.StoredProcedure;
					System.Data.SqlClient.SqlParameter ID_param = new System.Data.SqlClient.SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
					ID_param.Value = ID;
					cmd.Parameters.Add(ID_param);
					using (System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader(System.Data.CommandBehavior.SequentialAccess)) {
						if ((reader.Read() == false)) {
							return null;
						}
						// Only the first row is turned into an object; any further rows the
						// procedure returns are not read.
						global::Obrotro.Msam.AccessObjects.LicenseImpl obj = LicenseImpl.Create(_context, reader);
						return obj;
					}
				}
				finally {
					if ((open == false)) {
						connection.Close();
					}
				}
			}
        }

        public class LicenseHoldingServerInner: global::Obrotro.AccessObjects.DBObject
        {
			// fields
			private Context _context;
			private static string _selectAllSql = "ctx_S_278";
			private static string _selectByPrimaryKey = "ctx_S_279";
			private static string _selectByMasterSessionID = "ctx_S_280";
			private static string _selectByServerID = "ctx_S_281";
			private static string _updateSql = "ctx_U_282";
			private static string _insertSql = "ctx_I_283";
			private static string _deleteSql = "ctx_D_284";
			// constructors
			public LicenseHoldingServerInner(Context context) {
				_context = context;
				// Registers this instance with the context under LicenseHoldingServerImpl, as the
				// other constructors here do for their types.
				_context.AddDBObject(typeof(LicenseHoldingServerImpl), this);
			}

			// methods
			public override void DoUpdate(global::Obrotro.AccessObjects.DBEntity ent) {
				// Update order: MasterSessionID at p0, CheckOutData at p1, the nullable ServerID
				// at p2, then ID at p3 and Timestamp at p4.
				global::Obrotro.Msam.AccessObjects.ILicenseHoldingServer obj = (global::Obrotro.Msam.AccessObjects.ILicenseHoldingServer)ent;
				global::System.Data.SqlClient.SqlCommand cmd = new global::System.Data.SqlClient.SqlCommand(_updateSql, _context.SqlConnection, this._context.SqlTransaction);

				cmd.CommandType = global::System.Data.CommandType.StoredProcedure;

				// MasterSessionID is bound as VarChar here, in the insert and in
				// GetSingleByMasterSessionID, so it is sent as non-Unicode text.
				// LicensePendingReleaseInner binds its MasterSessionID as NVarChar.
				global::System.Data.SqlClient.SqlParameter param0 = new global::System.Data.SqlClient.SqlParameter("@@p0", System.Data.SqlDbType.VarChar);
				param0.Value = obj.MasterSessionID;
				cmd.Parameters.Add(param0);

				System.Data.SqlClient.SqlParameter param1 = new System.Data.SqlClient.SqlParameter("@@p1", System.Data.SqlDbType.NVarChar);
				param1.Value = obj.CheckOutData;
				cmd.Parameters.Add(param1);

				System.Data.SqlClient.SqlParameter param2 = new System.Data.SqlClient.SqlParameter("@@p2", System.Data.SqlDbType.UniqueIdentifier);
				// ServerID is optional here: when ServerIDIsNull is set, SQL NULL is sent;
				// otherwise the Guid is sent.
				if (obj.ServerIDIsNull) {
				    param2.Value = System.DBNull.Value;
				}
				else {
				    param2.Value = obj.ServerID;
				}
				cmd.Parameters.Add(param2);

				System.Data.SqlClient.SqlParameter param3 = new System.Data.SqlClient.SqlParameter("@@p3", System.Data.SqlDbType.UniqueIdentifier);
				param3.Value = obj.ID;
				cmd.Parameters.Add(param3);

				// Timestamp at p4 ties the update to the row version the entity was read with.
				System.Data.SqlClient.SqlParameter param4 = new System.Data.SqlClient.SqlParameter("@@p4", System.Data.SqlDbType.Binary, 8);
				param4.Value = obj.Timestamp;
				cmd.Parameters.Add(param4);
				// Same single-integer result rule as the other writes: any count other than 1
				// raises ConcurrencyException.
				int _rows = ((int) (cmd.ExecuteScalar()));

				if ((_rows != 1)) {
					throw new global::Obrotro.AccessObjects.ConcurrencyException("Optimistic collision", null, ent);
				}
			}

			/// <summary>
			/// The insert puts ID at p0 ahead of the data columns and sends no Timestamp. The
			/// ServerID null rule matches the update.
			/// </summary>
			public override void DoInsert(global::Obrotro.AccessObjects.DBEntity ent) {
				global::Obrotro.Msam.AccessObjects.ILicenseHoldingServer obj = (global::Obrotro.Msam.AccessObjects.ILicenseHoldingServer)ent;
				global::System.Data.SqlClient.SqlCommand cmd = new global::System.Data.SqlClient.SqlCommand(_insertSql, _context.SqlConnection, this._context.SqlTransaction);

				cmd.CommandType = global::System.Data.CommandType.StoredProcedure;

				global::System.Data.SqlClient.SqlParameter param0 = new global::System.Data.SqlClient.SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
				param0.Value = obj.ID;
				cmd.Parameters.Add(param0);

				global::System.Data.SqlClient.SqlParameter param1 = new global::System.Data.SqlClient.SqlParameter("@@p1", System.Data.SqlDbType.VarChar);
				param1.Value = obj.MasterSessionID;
				cmd.Parameters.Add(param1);

				global::System.Data.SqlClient.SqlParameter param2 = new global::System.Data.SqlClient.SqlParameter("@@p2", System.Data.SqlDbType.NVarChar);
				param2.Value = obj.CheckOutData;
				cmd.Parameters.Add(param2);

				global::System.Data.SqlClient.SqlParameter param3 = new global::System.Data.SqlClient.SqlParameter("@@p3", System.Data.SqlDbType.UniqueIdentifier);
				if (obj.ServerIDIsNull) {
				    param3.Value = System.DBNull.Value;
				}
				else {
				    param3.Value = obj.ServerID;
				}
				cmd.Parameters.Add(param3);
				int _rows = ((int) (cmd.ExecuteScalar()));

				if ((_rows != 1)) {
					throw new global::Obrotro.AccessObjects.ConcurrencyException("Optimistic collision", null, ent);
				}
			}

			/// <summary>
			/// Unlike LicenseInner.DoDelete, this delete also sends the Timestamp, so the procedure
			/// can match on the row version too. Any count other than 1 raises
			/// ConcurrencyException.
			/// </summary>
			public override void DoDelete(global::Obrotro.AccessObjects.DBEntity ent) {
				global::Obrotro.Msam.AccessObjects.ILicenseHoldingServer obj = (global::Obrotro.Msam.AccessObjects.ILicenseHoldingServer)ent;
				global::System.Data.SqlClient.SqlCommand cmd = new global::System.Data.SqlClient.SqlCommand(_deleteSql, _context.SqlConnection, this._context.SqlTransaction);

				cmd.CommandType = global::System.Data.CommandType.StoredProcedure;

				global::System.Data.SqlClient.SqlParameter param0 = new global::System.Data.SqlClient.SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
				param0.Value = obj.ID;
				cmd.Parameters.Add(param0);

				global::System.Data.SqlClient.SqlParameter param1 = new global::System.Data.SqlClient.SqlParameter("@@p1", System.Data.SqlDbType.Binary, 8);
				param1.Value = obj.Timestamp;
				cmd.Parameters.Add(param1);
				int _rows = ((int) (cmd.ExecuteScalar()));

				if ((_rows != 1)) {
					throw new global::Obrotro.AccessObjects.ConcurrencyException("Optimistic collision", null, ent);
				}
			}

			/// <summary>
			/// Same open-if-closed and merge-known-entities pattern as LicenseInner.GetAll, applied
			/// to LicenseHoldingServerImpl.
			/// </summary>
			public LicenseHoldingServerCollection GetAll() {
				global::System.Data.SqlClient.SqlConnection connection = _context.SqlConnection;
				bool open = (connection.State == System.Data.ConnectionState.Open);
				if ((open == false)) {
					connection.Open();
				}
				try {
					global::System.Data.SqlClient.SqlCommand cmd = new global::System.Data.SqlClient.SqlCommand(_selectAllSql, _context.SqlConnection, this._context.SqlTransaction);
					cmd.CommandType = global::System.Data.CommandType.StoredProcedure;
					LicenseHoldingServerCollection results = new LicenseHoldingServerCollection();
					// Because of SequentialAccess, LicenseHoldingServerImpl.Create must read
					// columns in ordinal order.
					using (System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader(System.Data.CommandBehavior.SequentialAccess)) {
						while (reader.Read()) {
							results.Add(LicenseHoldingServerImpl.Create(_context, reader));
						}
						// add any new entries from the cache
						foreach (global::Obrotro.AccessObjects.DBEntity ent in _context.GetKnownListOfType(typeof(LicenseHoldingServerImpl))) {
							// Known entities of this type that are missing from the query result
							// are appended. Membership is decided by
							// LicenseHoldingServerCollection.Contains.
							global::Obrotro.Msam.AccessObjects.ILicenseHoldingServer obj = (global::Obrotro.Msam.AccessObjects.ILicenseHoldingServer)ent;
							if ((results.Contains(obj) == false)) {
								results.Add(obj);
							}
						}
						return results;
					}
				}
				finally {
					if ((open == false)) {
						connection.Close();
					}
				}
			}
			/// <summary>
			/// Returns null when the key has no row; the context's known entities are not
			/// consulted.
			/// </summary>
			public global::Obrotro.Msam.AccessObjects.ILicenseHoldingServer GetByPrimaryKey(System.Guid ID) {
				global::System.Data.SqlClient.SqlConnection connection = _context.SqlConnection;
				bool open = (connection.State == System.Data.ConnectionState.Open);
				if ((open == false)) {
					connection.Open();
				}
				try {
					global::System.Data.SqlClient.SqlCommand cmd = new global::System.Data.SqlClient.SqlCommand(_selectByPrimaryKey, _context.SqlConnection, this._context.SqlTransaction);
					cmd.CommandType = global::System.Data.CommandType.StoredProcedure;
					System.Data.SqlClient.SqlParameter ID_param = new System.Data.SqlClient.SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
					ID_param.Value = ID;
					cmd.Parameters.Add(ID_param);
					using (System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader(System.Data.CommandBehavior.SequentialAccess)) {
						if ((reader.Read() == false)) {
							return null;
						}
						global::Obrotro.Msam.AccessObjects.LicenseHoldingServerImpl obj = LicenseHoldingServerImpl.Create(_context, reader);
						return obj;
					}
				}
				finally {
					if ((open == false)) {
						connection.Close();
					}
				}
			}
			/// <summary>
			/// Returns the object for the first row with the given MasterSessionID, or null if
			/// there is none; if the procedure returns several rows, only the first is read. The
			/// connection is opened and closed here only when it was closed on entry.
			/// </summary>
			public global::Obrotro.Msam.AccessObjects.ILicenseHoldingServer GetSingleByMasterSessionID(string MasterSessionID) {
				System.Data.SqlClient.SqlConnection connection = _context.SqlConnection;
				bool open = (connection.State == System.Data.ConnectionState.Open);
				if ((open == false)) {
					connection.Open();
				}
				try {
					System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(_selectByMasterSessionID, _context.SqlConnection, this._context.SqlTransaction);
					cmd.CommandType = System.Data.CommandType.StoredProcedure;
					// VarChar matches the type used when DoInsert and DoUpdate write
					// MasterSessionID.
					System.Data.SqlClient.SqlParameter MasterSessionID_param = new System.Data.SqlClient.SqlParameter("@@p0", System.Data.SqlDbType.VarChar);
					MasterSessionID_param.Value = MasterSessionID;
					cmd.Parameters.Add(MasterSessionID_param);
					using (System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader(System.Data.CommandBehavior.SequentialAccess)) {
						// Starts as null, so an empty result falls through to return null without
						// a separate branch.
						global::Obrotro.Msam.AccessObjects.LicenseHoldingServerImpl obj = null;
						if (reader.Read()) {
							obj = LicenseHoldingServerImpl.Create(_context, reader);
						}
						return obj;
					}
				}
				finally {
					if ((open == false)) {
						connection.Close();
					}
				}
			}
            /// <summary>
            /// Returns all rows for a server as a new collection, empty when none match. Unlike
            /// GetAll, entities known only to the context are not merged in.
            /// </summary>
            public LicenseHoldingServerCollection GetByServerID(System.Guid ServerID) {
				System.Data.SqlClient.SqlConnection connection = _context.SqlConnection;
				bool open = (connection.State == System.Data.ConnectionState.Open);
				if ((open == false)) {
					connection.Open();
				}
				try {
					System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(_selectByServerID, _context.SqlConnection, this._context.SqlTransaction);
					cmd.CommandType = System.Data.CommandType.StoredProcedure;
					System.Data.SqlClient.SqlParameter ServerID_param = new System.Data.SqlClient.SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
					ServerID_param.Value = ServerID;
					cmd.Parameters.Add(ServerID_param);
					using (System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader(System.Data.CommandBehavior.SequentialAccess)) {
						LicenseHoldingServerCollection results = new LicenseHoldingServerCollection();
						while (reader.Read()) {
							results.Add(LicenseHoldingServerImpl.Create(_context, reader));
						}
						return results;
					}
				}
				finally {
					if ((open == false)) {
						connection.Close();
					}
				}
			}
        }

        public class LicensePendingReleaseInner: global::Obrotro.AccessObjects.DBObject
        {
			// fields
			private Context _context;
			private static string _selectAllSql = "ctx_S_285";
			private static string _selectByPrimaryKey = "ctx_S_286";
			/// <summary>
			/// Backs GetByServerID; this type has no lookup procedure by master session.
			/// </summary>
			private static string _selectByServerID = "ctx_S_287";
			private static string _updateSql = "ctx_U_288";
			private static string _insertSql = "ctx_I_289";
			private static string _deleteSql = "ctx_D_290";
			// constructors
			public LicensePendingReleaseInner(Context context) {
				_context = context;
				// Registers this instance with the context under LicensePendingReleaseImpl.
				_context.AddDBObject(typeof(LicensePendingReleaseImpl), this);
			}

			// methods
			public override void DoUpdate(global::Obrotro.AccessObjects.DBEntity ent) {
				// Update order: ServerID at p0, MasterSessionID at p1, LogonID at p2,
				// SessionTerminationTime at p3, then ID at p4 and Timestamp at p5.
				global::Obrotro.Msam.AccessObjects.ILicensePendingRelease obj = (global::Obrotro.Msam.AccessObjects.ILicensePendingRelease)ent;
				System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(_updateSql, _context.SqlConnection, this._context.SqlTransaction);

				cmd.CommandType = System.Data.CommandType.StoredProcedure;

				// ServerID is assigned directly, with no IsNull check mapping it to DBNull as
				// LicenseHoldingServerInner does.
				System.Data.SqlClient.SqlParameter param0 = new System.Data.SqlClient.SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
				param0.Value = obj.ServerID;
				cmd.Parameters.Add(param0);

				System.Data.SqlClient.SqlParameter param1 = new System.Data.SqlClient.SqlParameter("@@p1", System.Data.SqlDbType.NVarChar);
				// MasterSessionID is bound as NVarChar for this type, so the value is sent as
				// Unicode text.
				param1.Value = obj.MasterSessionID;
				cmd.Parameters.Add(param1);

				System.Data.SqlClient.SqlParameter param2 = new System.Data.SqlClient.SqlParameter("@@p2", System.Data.SqlDbType.NVarChar);
				param2.Value = obj.LogonID;
				cmd.Parameters.Add(param2);

				System.Data.SqlClient.SqlParameter param3 = new System.Data.SqlClient.SqlParameter("@@p3", System.Data.SqlDbType.DateTime);
				param3.Value = obj.SessionTerminationTime;
				cmd.Parameters.Add(param3);

				System.Data.SqlClient.SqlParameter param4 = new System.Data.SqlClient.SqlParameter("@@p4", System.Data.SqlDbType.UniqueIdentifier);
				param4.Value = obj.ID;
				cmd.Parameters.Add(param4);

				// The 8-byte row version makes this update succeed only against the row as loaded.
				// Otherwise the procedure returns 0 and a collision is raised.
				System.Data.SqlClient.SqlParameter param5 = new System.Data.SqlClient.SqlParameter("@@p5", System.Data.SqlDbType.Binary, 8);
				param5.Value = obj.Timestamp;
				cmd.Parameters.Add(param5);
				// Same single-integer result rule: a count other than 1 raises
				// ConcurrencyException.
				int _rows = ((int) (cmd.ExecuteScalar()));

				if ((_rows != 1)) {
					throw new global::Obrotro.AccessObjects.ConcurrencyException("Optimistic collision", null, ent);
				}
			}

			/// <summary>
			/// Insert order: ID at p0, ServerID at p1, MasterSessionID at p2, LogonID at p3,
			/// SessionTerminationTime at p4, with no Timestamp.
			/// </summary>
			public override void DoInsert(global::Obrotro.AccessObjects.DBEntity ent) {
				global::Obrotro.Msam.AccessObjects.ILicensePendingRelease obj = (global::Obrotro.Msam.AccessObjects.ILicensePendingRelease)ent;
				System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(_insertSql, _context.SqlConnection, this._context.SqlTransaction);

				cmd.CommandType = System.Data.CommandType.StoredProcedure;

				System.Data.SqlClient.SqlParameter param0 = new System.Data.SqlClient.SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
				param0.Value = obj.ID;
				cmd.Parameters.Add(param0);

				System.Data.SqlClient.SqlParameter param1 = new System.Data.SqlClient.SqlParameter("@@p1", System.Data.SqlDbType.UniqueIdentifier);
				param1.Value = obj.ServerID;
				cmd.Parameters.Add(param1);

				System.Data.SqlClient.SqlParameter param2 = new System.Data.SqlClient.SqlParameter("@@p2", System.Data.SqlDbType.NVarChar);
				param2.Value = obj.MasterSessionID;
				cmd.Parameters.Add(param2);

				System.Data.SqlClient.SqlParameter param3 = new System.Data.SqlClient.SqlParameter("@@p3", System.Data.SqlDbType.NVarChar);
				param3.Value = obj.LogonID;
				cmd.Parameters.Add(param3);

				System.Data.SqlClient.SqlParameter param4 = new System.Data.SqlClient.SqlParameter("@@p4", System.Data.SqlDbType.DateTime);
				param4.Value = obj.SessionTerminationTime;
				cmd.Parameters.Add(param4);
				int _rows = ((int) (cmd.ExecuteScalar()));

				if ((_rows != 1)) {
					throw new global::Obrotro.AccessObjects.ConcurrencyException("Optimistic collision", null, ent);
				}
			}

			/// <summary>
			/// The delete sends ID and Timestamp. As with LicenseHoldingServerInner.DoDelete, it
			/// throws ConcurrencyException when the procedure reports anything other than one row.
			/// </summary>
			public override void DoDelete(global::Obrotro.AccessObjects.DBEntity ent) {
				global::Obrotro.Msam.AccessObjects.ILicensePendingRelease obj = (global::Obrotro.Msam.AccessObjects.ILicensePendingRelease)ent;
				System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(_deleteSql, _context.SqlConnection, this._context.SqlTransaction);

				cmd.CommandType = System.Data.CommandType.StoredProcedure;

				System.Data.SqlClient.SqlParameter param0 = new System.Data.SqlClient.SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
				param0.Value = obj.ID;
				cmd.Parameters.Add(param0);

				System.Data.SqlClient.SqlParameter param1 = new System.Data.SqlClient.SqlParameter("@@p1", System.Data.SqlDbType.Binary, 8);
				param1.Value = obj.Timestamp;
				cmd.Parameters.Add(param1);
				int _rows = ((int) (cmd.ExecuteScalar()));

				if ((_rows != 1)) {
					throw new global::Obrotro.AccessObjects.ConcurrencyException("Optimistic collision", null, ent);
				}
			}

			/// <summary>
			/// Same pattern as the other GetAll methods. The connection is opened only if closed,
			/// rows are read in order through LicensePendingReleaseImpl.Create, and known entities
			/// are appended.
			/// </summary>
			public LicensePendingReleaseCollection GetAll() {
				global::System.Data.SqlClient.SqlConnection connection = _context.SqlConnection;
				bool open = (connection.State == System.Data.ConnectionState.Open);
				if ((open == false)) {
					connection.Open();
				}
				try {
					global::System.Data.SqlClient.SqlCommand cmd = new global::System.Data.SqlClient.SqlCommand(_selectAllSql, _context.SqlConnection, this._context.SqlTransaction);
					cmd.CommandType = System.Data.CommandType.StoredProcedure;
					LicensePendingReleaseCollection results = new LicensePendingReleaseCollection();
					using (System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader(System.Data.CommandBehavior.SequentialAccess)) {
						while (reader.Read()) {
							results.Add(LicensePendingReleaseImpl.Create(_context, reader));
						}
						// add any new entries from the cache
						foreach (global::Obrotro.AccessObjects.DBEntity ent in _context.GetKnownListOfType(typeof(LicensePendingReleaseImpl))) {
							// Example: if the query returns rows A and B and the context knows B
							// and C, the result is A, B, C, provided Contains treats the two B
							// objects as equal.
							global::Obrotro.Msam.AccessObjects.ILicensePendingRelease obj = (global::Obrotro.Msam.AccessObjects.ILicensePendingRelease)ent;
							if ((results.Contains(obj) == false)) {
								results.Add(obj);
							}
						}
						return results;
					}
				}
				finally {
					if ((open == false)) {
						connection.Close();
					}
				}
			}
			/// <summary>
			/// Key lookup that returns null for a missing row and otherwise reads only the first
			/// row.
			/// </summary>
			public global::Obrotro.Msam.AccessObjects.ILicensePendingRelease GetByPrimaryKey(System.Guid ID) {
				global::System.Data.SqlClient.SqlConnection connection = _context.SqlConnection;
				bool open = (connection.State == System.Data.ConnectionState.Open);
				if ((open == false)) {
					connection.Open();
				}
				try {
					global::System.Data.SqlClient.SqlCommand cmd = new global::System.Data.SqlClient.SqlCommand(_selectByPrimaryKey, _context.SqlConnection, this._context.SqlTransaction);
					cmd.CommandType = global::System.Data.CommandType.StoredProcedure;
					System.Data.SqlClient.SqlParameter ID_param = new System.Data.SqlClient.SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
					ID_param.Value = ID;
					cmd.Parameters.Add(ID_param);
					using (System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader(System.Data.CommandBehavior.SequentialAccess)) {
						if ((reader.Read() == false)) {
							return null;
						}
						global::Obrotro.Msam.AccessObjects.LicensePendingReleaseImpl obj = LicensePendingReleaseImpl.Create(_context, reader);
						return obj;
					}
				}
				finally {
					if ((open == false)) {
						connection.Close();
					}
				}
			}
            /// <summary>
            /// Filters by server ID into a new collection, empty when there are no rows, with no
            /// merge of entities known to the context.
            /// </summary>
            public LicensePendingReleaseCollection GetByServerID(System.Guid ServerID) {
				System.Data.SqlClient.SqlConnection connection = _context.SqlConnection;
				bool open = (connection.State == System.Data.ConnectionState.Open);
				if ((open == false)) {
					connection.Open();
				}
				try {
					System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(_selectByServerID, _context.SqlConnection, this._context.SqlTransaction);
					cmd.CommandType = System.Data.CommandType.StoredProcedure;
					System.Data.SqlClient.SqlParameter ServerID_param = new System.Data.SqlClient.SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
					ServerID_param.Value = ServerID;
					cmd.Parameters.Add(ServerID_param);
					using (System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader(System.Data.CommandBehavior.SequentialAccess)) {
						LicensePendingReleaseCollection results = new LicensePendingReleaseCollection();
						while (reader.Read()) {
							results.Add(LicensePendingReleaseImpl.Create(_context, reader));
						}
						return results;
					}
				}
				finally {
					if ((open == false)) {
						connection.Close();
					}
				}
			}
        }

    }
}
