/*
 * Nested data-access classes map five entity kinds to stored procedures, all running on the
 * Context's shared SqlConnection and SqlTransaction. Each constructor hands its instance to the
 * Context through AddDBObject, keyed by the matching Impl type. The DoInsert, DoUpdate and
 * DoDelete writers never open the connection themselves, and they throw ConcurrencyException
 * unless the procedure returns the scalar 1. The readers open the connection only if it was
 * closed, close it again in finally, and turn each row into an entity through the Impl type's
 * Create factory. The GetAll readers also append entities the Context already holds in memory for
 * that type.
 */
namespace Obrotro.Msam.AccessObjects
{
	using System;
	using System.Data;
	using System.Collections;
	using System.Data.SqlClient;
	
	using Obrotro.AccessObjects;

	public partial class Context : ContextBase, IDisposable
	{
		#region Public RadiusServerInner DBObject
		public partial class RadiusServerInner : DBObject
		{
			/// <summary>
			/// Runs the filter procedure for one profile GUID and returns one RadiusServer entity
			/// per row, in reader order. No matching rows gives an empty collection, not null.
			/// Unlike the GetAll methods, it does not merge in entities the Context holds in
			/// memory, so only rows already in the database can appear.
			/// </summary>
			public RadiusServerCollection GetByRadiusProfileID(System.Guid RadiusProfileID)
			{
				// Records whether the caller already had the connection open, so the finally block
				// closes it only when this method opened it. A caller working inside an open
				// connection or transaction therefore finds it still open afterwards.
				bool isOpen = (_context.Connection.State == ConnectionState.Open);
				if (!isOpen)
				{
					_context.Connection.Open();
				}
				try
				{
					// The command gets the Context's transaction as well as its connection,
					// because SqlClient refuses to execute a command without that transaction
					// while a local transaction is pending on the connection.
					SqlCommand cmd = new SqlCommand(_selectByRadiusProfileID, _context.SqlConnection, _context.SqlTransaction);
					cmd.CommandType = CommandType.StoredProcedure;
					// SqlClient binds stored procedure parameters by name, so this name must match
					// the one the procedure declares.
					SqlParameter @RadiusProfileIDParam = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
					@RadiusProfileIDParam.Value = RadiusProfileID;
					cmd.Parameters.Add(@RadiusProfileIDParam);
					// With SequentialAccess, Create must read the columns in ascending ordinal
					// order, because going back to an earlier column after reading a later one
					// fails.
					using (SqlDataReader sqlRdr = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						RadiusServerCollection result = new RadiusServerCollection();
						while (sqlRdr.Read())
						{
							result.Add(RadiusServerImpl.Create(_context, sqlRdr));
						}
						return result;
					}
				}
				finally
				{
					if (!isOpen)
					{
						_context.Connection.Close();
					}
				}
			}
			#region SQL Loaders
			/// <summary>
			/// Stored procedure names, used as CommandText with CommandType.StoredProcedure; each
			/// one is tied to a single operation on this entity.
			/// </summary>
			private static string _selectAllSql = "ctx_S_427";

			private static string _selectByPrimaryKey = "ctx_S_428";

			private static string _updateSql = "ctx_U_429";

			private static string _insertSql = "ctx_I_430";

			private static string _deleteSql = "ctx_D_431";

			/// <summary>
			/// Used only by GetByRadiusProfileID.
			/// </summary>
			private static string _selectByRadiusProfileID = "ctx_S_432";

			#endregion
		}
		#endregion

		#region Public SchemaPatchInner DBObject
		/// <summary>
		/// Persists and loads SchemaPatch entities. The writers send PatchName, PatchVersion and
		/// AppliedDate, and the update and delete procedures also receive the 8-byte Timestamp with
		/// the ID.
		/// </summary>
		public class SchemaPatchInner : DBObject
		{
			/// <summary>
			/// The owning Context, which supplies the connection, the transaction and the in-memory
			/// entity list to every command built here.
			/// </summary>
			private Context _context;

			public SchemaPatchInner(Context context)
			{
				_context = context;
				// Registration happens in the constructor, so an instance is known to the Context
				// as soon as it is built, keyed by SchemaPatchImpl rather than by the interface.
				_context.AddDBObject(typeof(SchemaPatchImpl), this);
			}
			/// <summary>
			/// Sends the current field values first, then ID and Timestamp as the last two
			/// parameters. The connection must already be open, because, unlike the readers, this
			/// method does not open it.
			/// </summary>
			public override void DoUpdate(DBEntity ent)
			{
				ISchemaPatch entx = (ISchemaPatch)ent;
				SqlCommand cmd = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
				cmd.CommandType = CommandType.StoredProcedure;
				SqlParameter @PatchName = new SqlParameter("@@p0", SqlDbType.NVarChar);
				@PatchName.Value = entx.PatchName;
				cmd.Parameters.Add(@PatchName);
				SqlParameter @PatchVersion = new SqlParameter("@@p1", SqlDbType.NVarChar);
				@PatchVersion.Value = entx.PatchVersion;
				cmd.Parameters.Add(@PatchVersion);
				SqlParameter @AppliedDate = new SqlParameter("@@p2", SqlDbType.DateTime);
				@AppliedDate.Value = entx.AppliedDate;
				cmd.Parameters.Add(@AppliedDate);
				SqlParameter @ID = new SqlParameter("@@p3", SqlDbType.UniqueIdentifier);
				@ID.Value = entx.ID;
				cmd.Parameters.Add(@ID);
				SqlParameter @Timestamp = new SqlParameter("@@p4", SqlDbType.Binary, 8);
				@Timestamp.Value = entx.Timestamp;
				cmd.Parameters.Add(@Timestamp);
				// Any scalar other than 1, including 0, raises ConcurrencyException carrying the
				// entity. If the procedure returns no value, the unboxing cast throws
				// NullReferenceException instead.
				if ((int)cmd.ExecuteScalar() != 1)
				{
					throw new ConcurrencyException("Optimistic collision", null, ent);
				}
			}
			public override void DoInsert(DBEntity ent)
			{
				ISchemaPatch entx = (ISchemaPatch)ent;
				SqlCommand cmd = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
				cmd.CommandType = CommandType.StoredProcedure;
				SqlParameter @ID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
				@ID.Value = entx.ID;
				cmd.Parameters.Add(@ID);
				SqlParameter @PatchName = new SqlParameter("@@p1", SqlDbType.NVarChar);
				@PatchName.Value = entx.PatchName;
				cmd.Parameters.Add(@PatchName);
				SqlParameter @PatchVersion = new SqlParameter("@@p2", SqlDbType.NVarChar);
				@PatchVersion.Value = entx.PatchVersion;
				cmd.Parameters.Add(@PatchVersion);
				SqlParameter @AppliedDate = new SqlParameter("@@p3", SqlDbType.DateTime);
				@AppliedDate.Value = entx.AppliedDate;
				cmd.Parameters.Add(@AppliedDate);
				if ((int)cmd.ExecuteScalar() != 1)
				{
					throw new ConcurrencyException("Optimistic collision", null, ent);
				}
			}
			/// <summary>
			/// Only ID and the 8-byte Timestamp are sent. A result other than 1 is reported as a
			/// collision, just as it is for update.
			/// </summary>
			public override void DoDelete(DBEntity ent)
			{
				ISchemaPatch entx = (ISchemaPatch)ent;
				SqlCommand cmd = new SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
				cmd.CommandType = CommandType.StoredProcedure;
				SqlParameter @ID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
				@ID.Value = entx.ID;
				cmd.Parameters.Add(@ID);
				SqlParameter @Timestamp = new SqlParameter("@@p1", SqlDbType.Binary, 8);
				@Timestamp.Value = entx.Timestamp;
				cmd.Parameters.Add(@Timestamp);
				if ((int)cmd.ExecuteScalar() != 1)
				{
					throw new ConcurrencyException("Optimistic collision", null, ent);
				}
			}

			/// <summary>
			/// Returns every database row as a SchemaPatch entity, followed by any in-memory
			/// SchemaPatchImpl entities the Context knows that are not already in the list.
			/// </summary>
			public SchemaPatchCollection GetAll()
			{
				bool isOpen = (_context.Connection.State == ConnectionState.Open);
				if (!isOpen)
				{
					_context.Connection.Open();
				}
				try
				{
					{
						SqlCommand cmd = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
						cmd.CommandType = CommandType.StoredProcedure;
						SchemaPatchCollection result = new SchemaPatchCollection();
						using (SqlDataReader sqlRdr = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
						{
							while (sqlRdr.Read())
							{
								result.Add(SchemaPatchImpl.Create(_context, sqlRdr));
							}
							{ 
								// Merging happens only after all database rows are read. Example:
								// the database returns A and B, and the Context holds B and C. If
								// Contains treats that B as present, the result is A, B, C, with
								// the in-memory entities placed after the database rows.
								ArrayList cachedEntities = _context.GetKnownListOfType(typeof(SchemaPatchImpl)); 
								foreach (DBEntity entx in cachedEntities)
								{
									ISchemaPatch ent = (ISchemaPatch)entx;
									if (!result.Contains(ent)) result.Add(ent);
								}
							}
							return result; 
						}
					}
				}
				finally
				{
					if (!isOpen)
					{
						_context.Connection.Close();
					}
				}

			}

			/// <summary>
			/// Looks up one SchemaPatch by its GUID. It returns null when the procedure yields no
			/// row, and if more rows come back, only the first is used. It does not look in the
			/// Context's in-memory list.
			/// </summary>
			public ISchemaPatch GetByPrimaryKey(System.Guid ID)
			{
				bool isOpen = (_context.Connection.State == ConnectionState.Open);
				if (!isOpen)
				{
					_context.Connection.Open();
				}
				try
				{
					SqlCommand cmd = new SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
					cmd.CommandType = CommandType.StoredProcedure;
					SqlParameter @IDParam = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
					@IDParam.Value = ID;
					cmd.Parameters.Add(@IDParam);
					{
						using (SqlDataReader sqlRdr = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
						{
							// An empty result returns null from inside the try, and the finally
							// block still closes a connection this method opened.
							if (!sqlRdr.Read()) return null;
							{
								SchemaPatchImpl result = SchemaPatchImpl.Create(_context, sqlRdr);
								return result;
							}
						}
					}
				}
				finally
				{
					if (!isOpen)
					{
						_context.Connection.Close();
					}
				}
			}
			#region SQL Loaders
			private static string _selectAllSql = "ctx_S_433";

			private static string _selectByPrimaryKey = "ctx_S_434";

			private static string _updateSql = "ctx_U_435";

			private static string _insertSql = "ctx_I_436";

			private static string _deleteSql = "ctx_D_437";
			#endregion
		}
		#endregion
		#region Public SchemaVersionInner DBObject
		/// <summary>
		/// Persists and loads SchemaVersion entities, following the same pattern as
		/// SchemaPatchInner but with only SchemaVersion and AppliedDate as data fields.
		/// </summary>
		public class SchemaVersionInner : DBObject
		{
			private Context _context;

			public SchemaVersionInner(Context context)
			{
				_context = context;
				// Keyed by SchemaVersionImpl, the concrete type that Create builds and that GetAll
				// looks up in the Context's in-memory list.
				_context.AddDBObject(typeof(SchemaVersionImpl), this);
			}
			/// <summary>
			/// Parameter order: SchemaVersion, AppliedDate, then ID and Timestamp. The connection
			/// must already be open.
			/// </summary>
			public override void DoUpdate(DBEntity ent)
			{
				ISchemaVersion entx = (ISchemaVersion)ent;
				SqlCommand cmd = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
				cmd.CommandType = CommandType.StoredProcedure;
				SqlParameter @SchemaVersion = new SqlParameter("@@p0", SqlDbType.NVarChar);
				@SchemaVersion.Value = entx.SchemaVersion;
				cmd.Parameters.Add(@SchemaVersion);
				SqlParameter @AppliedDate = new SqlParameter("@@p1", SqlDbType.DateTime);
				@AppliedDate.Value = entx.AppliedDate;
				cmd.Parameters.Add(@AppliedDate);
				SqlParameter @ID = new SqlParameter("@@p2", SqlDbType.UniqueIdentifier);
				@ID.Value = entx.ID;
				cmd.Parameters.Add(@ID);
				SqlParameter @Timestamp = new SqlParameter("@@p3", SqlDbType.Binary, 8);
				@Timestamp.Value = entx.Timestamp;
				cmd.Parameters.Add(@Timestamp);
				if ((int)cmd.ExecuteScalar() != 1)
				{
					throw new ConcurrencyException("Optimistic collision", null, ent);
				}
			}
			public override void DoInsert(DBEntity ent)
			{
				ISchemaVersion entx = (ISchemaVersion)ent;
				SqlCommand cmd = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
				cmd.CommandType = CommandType.StoredProcedure;
				SqlParameter @ID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
				@ID.Value = entx.ID;
				cmd.Parameters.Add(@ID);
				SqlParameter @SchemaVersion = new SqlParameter("@@p1", SqlDbType.NVarChar);
				@SchemaVersion.Value = entx.SchemaVersion;
				cmd.Parameters.Add(@SchemaVersion);
				SqlParameter @AppliedDate = new SqlParameter("@@p2", SqlDbType.DateTime);
				@AppliedDate.Value = entx.AppliedDate;
				cmd.Parameters.Add(@AppliedDate);
				if ((int)cmd.ExecuteScalar() != 1)
				{
					throw new ConcurrencyException("Optimistic collision", null, ent);
				}
			}
			/// <summary>
			/// The delete procedure must report exactly 1, or the entity is returned inside a
			/// ConcurrencyException.
			/// </summary>
			public override void DoDelete(DBEntity ent)
			{
				ISchemaVersion entx = (ISchemaVersion)ent;
				SqlCommand cmd = new SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
				cmd.CommandType = CommandType.StoredProcedure;
				SqlParameter @ID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
				@ID.Value = entx.ID;
				cmd.Parameters.Add(@ID);
				SqlParameter @Timestamp = new SqlParameter("@@p1", SqlDbType.Binary, 8);
				@Timestamp.Value = entx.Timestamp;
				cmd.Parameters.Add(@Timestamp);
				if ((int)cmd.ExecuteScalar() != 1)
				{
					throw new ConcurrencyException("Optimistic collision", null, ent);
				}
			}

			/// <summary>
			/// Database rows come first, then in-memory SchemaVersionImpl entities the Context
			/// knows that are not already present.
			/// </summary>
			public SchemaVersionCollection GetAll()
			{
				bool isOpen = (_context.Connection.State == ConnectionState.Open);
				if (!isOpen)
				{
					_context.Connection.Open();
				}
				try
				{
					{
						SqlCommand cmd = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
						cmd.CommandType = CommandType.StoredProcedure;
						SchemaVersionCollection result = new SchemaVersionCollection();
						using (SqlDataReader sqlRdr = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
						{
							while (sqlRdr.Read())
							{
								result.Add(SchemaVersionImpl.Create(_context, sqlRdr));
							}
							{ 
								ArrayList cachedEntities = _context.GetKnownListOfType(typeof(SchemaVersionImpl)); 
								foreach (DBEntity entx in cachedEntities)
								{
									ISchemaVersion ent = (ISchemaVersion)entx;
									if (!result.Contains(ent)) result.Add(ent);
								}
							}
							return result; 
						}
					}
				}
				finally
				{
					if (!isOpen)
					{
						_context.Connection.Close();
					}
				}

			}

			/// <summary>
			/// Returns null when no row matches, and otherwise builds the entity from the first row
			/// only.
			/// </summary>
			public ISchemaVersion GetByPrimaryKey(System.Guid ID)
			{
				bool isOpen = (_context.Connection.State == ConnectionState.Open);
				if (!isOpen)
				{
					_context.Connection.Open();
				}
				try
				{
					SqlCommand cmd = new SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
					cmd.CommandType = CommandType.StoredProcedure;
					SqlParameter @IDParam = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
					@IDParam.Value = ID;
					cmd.Parameters.Add(@IDParam);
					{
						using (SqlDataReader sqlRdr = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
						{
							if (!sqlRdr.Read()) return null;
							{
								SchemaVersionImpl result = SchemaVersionImpl.Create(_context, sqlRdr);
								return result;
							}
						}
					}
				}
				finally
				{
					if (!isOpen)
					{
						_context.Connection.Close();
					}
				}
			}
			#region SQL Loaders
			private static string _selectAllSql = "ctx_S_438";

			private static string _selectByPrimaryKey = "ctx_S_439";

			private static string _updateSql = "ctx_U_440";

			private static string _insertSql = "ctx_I_441";

			private static string _deleteSql = "ctx_D_442";
			#endregion
		}
		#endregion
		#region Public SecureTicketAuthorityInner DBObject
		/// <summary>
		/// Persists and loads SecureTicketAuthority entities, which carry a Url, a PSFarmID link
		/// and an OrderNumber. It adds GetByPSFarmID to the usual reads.
		/// </summary>
		public class SecureTicketAuthorityInner : DBObject
		{
			private Context _context;

			public SecureTicketAuthorityInner(Context context)
			{
				_context = context;
				_context.AddDBObject(typeof(SecureTicketAuthorityImpl), this);
			}
			public override void DoUpdate(DBEntity ent)
			{
				ISecureTicketAuthority entx = (ISecureTicketAuthority)ent;
				SqlCommand cmd = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
				cmd.CommandType = CommandType.StoredProcedure;
				// Url is sent as non-Unicode VarChar, unlike the NVarChar text fields in the other
				// classes, so the procedure's parameter type must agree.
				SqlParameter @Url = new SqlParameter("@@p0", SqlDbType.VarChar);
				@Url.Value = entx.Url;
				cmd.Parameters.Add(@Url);
				SqlParameter @PSFarmID = new SqlParameter("@@p1", SqlDbType.UniqueIdentifier);
				@PSFarmID.Value = entx.PSFarmID;
				cmd.Parameters.Add(@PSFarmID);
				// OrderNumber is sent as a plain Int and is not checked for range or uniqueness
				// here.
				SqlParameter @OrderNumber = new SqlParameter("@@p2", SqlDbType.Int);
				@OrderNumber.Value = entx.OrderNumber;
				cmd.Parameters.Add(@OrderNumber);
				SqlParameter @ID = new SqlParameter("@@p3", SqlDbType.UniqueIdentifier);
				@ID.Value = entx.ID;
				cmd.Parameters.Add(@ID);
				SqlParameter @Timestamp = new SqlParameter("@@p4", SqlDbType.Binary, 8);
				@Timestamp.Value = entx.Timestamp;
				cmd.Parameters.Add(@Timestamp);
				if ((int)cmd.ExecuteScalar() != 1)
				{
					throw new ConcurrencyException("Optimistic collision", null, ent);
				}
			}
			public override void DoInsert(DBEntity ent)
			{
				ISecureTicketAuthority entx = (ISecureTicketAuthority)ent;
				SqlCommand cmd = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
				cmd.CommandType = CommandType.StoredProcedure;
				SqlParameter @ID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
				@ID.Value = entx.ID;
				cmd.Parameters.Add(@ID);
				SqlParameter @Url = new SqlParameter("@@p1", SqlDbType.VarChar);
				@Url.Value = entx.Url;
				cmd.Parameters.Add(@Url);
				SqlParameter @PSFarmID = new SqlParameter("@@p2", SqlDbType.UniqueIdentifier);
				@PSFarmID.Value = entx.PSFarmID;
				cmd.Parameters.Add(@PSFarmID);
				SqlParameter @OrderNumber = new SqlParameter("@@p3", SqlDbType.Int);
				@OrderNumber.Value = entx.OrderNumber;
				cmd.Parameters.Add(@OrderNumber);
				if ((int)cmd.ExecuteScalar() != 1)
				{
					throw new ConcurrencyException("Optimistic collision", null, ent);
				}
			}
			/// <summary>
			/// Deletes by ID and Timestamp. A count other than 1 throws ConcurrencyException.
			/// </summary>
			public override void DoDelete(DBEntity ent)
			{
				ISecureTicketAuthority entx = (ISecureTicketAuthority)ent;
				SqlCommand cmd = new SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
				cmd.CommandType = CommandType.StoredProcedure;
				SqlParameter @ID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
				@ID.Value = entx.ID;
				cmd.Parameters.Add(@ID);
				SqlParameter @Timestamp = new SqlParameter("@@p1", SqlDbType.Binary, 8);
				@Timestamp.Value = entx.Timestamp;
				cmd.Parameters.Add(@Timestamp);
				if ((int)cmd.ExecuteScalar() != 1)
				{
					throw new ConcurrencyException("Optimistic collision", null, ent);
				}
			}

			/// <summary>
			/// After the database rows, appends SecureTicketAuthorityImpl entities the Context
			/// holds in memory that are missing from the result.
			/// </summary>
			public SecureTicketAuthorityCollection GetAll()
			{
				bool isOpen = (_context.Connection.State == ConnectionState.Open);
				if (!isOpen)
				{
					_context.Connection.Open();
				}
				try
				{
					{
						SqlCommand cmd = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
						cmd.CommandType = CommandType.StoredProcedure;
						SecureTicketAuthorityCollection result = new SecureTicketAuthorityCollection();
						using (SqlDataReader sqlRdr = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
						{
							while (sqlRdr.Read())
							{
								result.Add(SecureTicketAuthorityImpl.Create(_context, sqlRdr));
							}
							{ 
								ArrayList cachedEntities = _context.GetKnownListOfType(typeof(SecureTicketAuthorityImpl)); 
								foreach (DBEntity entx in cachedEntities)
								{
									ISecureTicketAuthority ent = (ISecureTicketAuthority)entx;
									if (!result.Contains(ent)) result.Add(ent);
								}
							}
							return result; 
						}
					}
				}
				finally
				{
					if (!isOpen)
					{
						_context.Connection.Close();
					}
				}

			}

			/// <summary>
			/// Returns null for an unknown GUID, and uses only the first row if several come back.
			/// </summary>
			public ISecureTicketAuthority GetByPrimaryKey(System.Guid ID)
			{
				bool isOpen = (_context.Connection.State == ConnectionState.Open);
				if (!isOpen)
				{
					_context.Connection.Open();
				}
				try
				{
					SqlCommand cmd = new SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
					cmd.CommandType = CommandType.StoredProcedure;
					SqlParameter @IDParam = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
					@IDParam.Value = ID;
					cmd.Parameters.Add(@IDParam);
					{
						using (SqlDataReader sqlRdr = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
						{
							if (!sqlRdr.Read()) return null;
							{
								SecureTicketAuthorityImpl result = SecureTicketAuthorityImpl.Create(_context, sqlRdr);
								return result;
							}
						}
					}
				}
				finally
				{
					if (!isOpen)
					{
						_context.Connection.Close();
					}
				}
			}

			/// <summary>
			/// Returns one entity per row whose farm matches PSFarmID, in the order the procedure
			/// returns them. It does not add in-memory entities, and no match gives an empty
			/// collection.
			/// </summary>
			public SecureTicketAuthorityCollection GetByPSFarmID(System.Guid PSFarmID)
			{
				bool isOpen = (_context.Connection.State == ConnectionState.Open);
				if (!isOpen)
				{
					_context.Connection.Open();
				}
				try
				{
					SqlCommand cmd = new SqlCommand(_selectByPSFarmID, _context.SqlConnection, _context.SqlTransaction);
					cmd.CommandType = CommandType.StoredProcedure;
					SqlParameter @PSFarmIDParam = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
					@PSFarmIDParam.Value = PSFarmID;
					cmd.Parameters.Add(@PSFarmIDParam);
					using (SqlDataReader sqlRdr = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						SecureTicketAuthorityCollection result = new SecureTicketAuthorityCollection();
						while (sqlRdr.Read())
						{
							result.Add(SecureTicketAuthorityImpl.Create(_context, sqlRdr));
						}
						return result;
					}
				}
				finally
				{
					if (!isOpen)
					{
						_context.Connection.Close();
					}
				}
			}
			#region SQL Loaders
			private static string _selectAllSql = "ctx_S_443";

			private static string _selectByPrimaryKey = "ctx_S_444";

			private static string _updateSql = "ctx_U_445";

			private static string _insertSql = "ctx_I_446";

			private static string _deleteSql = "ctx_D_447";

			/// <summary>
			/// Used only by GetByPSFarmID.
			/// </summary>
			private static string _selectByPSFarmID = "ctx_S_448";

			#endregion
		}
		#endregion
		#region Public ServerInner DBObject
		/// <summary>
		/// Persists and loads Server entities, whose data fields are Name and the two Bit flags
		/// IsAdminServer and IsActivationServer.
		/// </summary>
		public class ServerInner : DBObject
		{
			private Context _context;

			public ServerInner(Context context)
			{
				_context = context;
				_context.AddDBObject(typeof(ServerImpl), this);
			}
			public override void DoUpdate(DBEntity ent)
			{
				IServer entx = (IServer)ent;
				SqlCommand cmd = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
				cmd.CommandType = CommandType.StoredProcedure;
				SqlParameter @Name = new SqlParameter("@@p0", SqlDbType.NVarChar);
				@Name.Value = entx.Name;
				cmd.Parameters.Add(@Name);
				// The bool flags go out as SqlDbType.Bit; the update order is Name, IsAdminServer,
				// IsActivationServer, ID, Timestamp.
				SqlParameter @IsAdminServer = new SqlParameter("@@p1", SqlDbType.Bit);
				@IsAdminServer.Value = entx.IsAdminServer;
				cmd.Parameters.Add(@IsAdminServer);
				SqlParameter @IsActivationServer = new SqlParameter("@@p2", SqlDbType.Bit);
				@IsActivationServer.Value = entx.IsActivationServer;
				cmd.Parameters.Add(@IsActivationServer);
				SqlParameter @ID = new SqlParameter("@@p3", SqlDbType.UniqueIdentifier);
				@ID.Value = entx.ID;
				cmd.Parameters.Add(@ID);
				SqlParameter @Timestamp = new SqlParameter("@@p4", SqlDbType.Binary, 8);
				@Timestamp.Value = entx.Timestamp;
				cmd.Parameters.Add(@Timestamp);
				if ((int)cmd.ExecuteScalar() != 1)
				{
					throw new ConcurrencyException("Optimistic collision", null, ent);
				}
			}
			/// <summary>
			/// Sends ID first, then Name and both flags. Insert sends no Timestamp.
			/// </summary>
			public override void DoInsert(DBEntity ent)
			{
				IServer entx = (IServer)ent;
				SqlCommand cmd = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
				cmd.CommandType = CommandType.StoredProcedure;
				SqlParameter @ID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
				@ID.Value = entx.ID;
				cmd.Parameters.Add(@ID);
				SqlParameter @Name = new SqlParameter("@@p1", SqlDbType.NVarChar);
				@Name.Value = entx.Name;
				cmd.Parameters.Add(@Name);
				SqlParameter @IsAdminServer = new SqlParameter("@@p2", SqlDbType.Bit);
				@IsAdminServer.Value = entx.IsAdminServer;
				cmd.Parameters.Add(@IsAdminServer);
				SqlParameter @IsActivationServer = new SqlParameter("@@p3", SqlDbType.Bit);
				@IsActivationServer.Value = entx.IsActivationServer;
				cmd.Parameters.Add(@IsActivationServer);
				if ((int)cmd.ExecuteScalar() != 1)
				{
					throw new ConcurrencyException("Optimistic collision", null, ent);
				}
			}
			/// <summary>
			/// Deletes by ID and Timestamp. A result other than 1 raises ConcurrencyException.
			/// </summary>
			public override void DoDelete(DBEntity ent)
			{
				IServer entx = (IServer)ent;
				SqlCommand cmd = new SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
				cmd.CommandType = CommandType.StoredProcedure;
				SqlParameter @ID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
				@ID.Value = entx.ID;
				cmd.Parameters.Add(@ID);
				SqlParameter @Timestamp = new SqlParameter("@@p1", SqlDbType.Binary, 8);
				@Timestamp.Value = entx.Timestamp;
				cmd.Parameters.Add(@Timestamp);
				if ((int)cmd.ExecuteScalar() != 1)
				{
					throw new ConcurrencyException("Optimistic collision", null, ent);
				}
			}

			/// <summary>
			/// Combines database rows with the Context's in-memory ServerImpl entities, adding only
			/// those for which Contains reports no match.
			/// </summary>
			public ServerCollection GetAll()
			{
				bool isOpen = (_context.Connection.State == ConnectionState.Open);
				if (!isOpen)
				{
					_context.Connection.Open();
				}
				try
				{
					{
						SqlCommand cmd = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
						cmd.CommandType = CommandType.StoredProcedure;
						ServerCollection result = new ServerCollection();
						using (SqlDataReader sqlRdr = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
						{
							while (sqlRdr.Read())
							{
								result.Add(ServerImpl.Create(_context, sqlRdr));
							}
							{ 
								ArrayList cachedEntities = _context.GetKnownListOfType(typeof(ServerImpl)); 
								foreach (DBEntity entx in cachedEntities)
								{
									IServer ent = (IServer)entx;
									if (!result.Contains(ent)) result.Add(ent);
								}
							}
							return result; 
						}
					}
				}
				finally
				{
					if (!isOpen)
					{
						_context.Connection.Close();
					}
				}

			}

			/// <summary>
			/// Returns null when the GUID matches no row, and reads just the first row.
			/// </summary>
			public IServer GetByPrimaryKey(System.Guid ID)
			{
				bool isOpen = (_context.Connection.State == ConnectionState.Open);
				if (!isOpen)
				{
					_context.Connection.Open();
				}
				try
				{
					SqlCommand cmd = new SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
					cmd.CommandType = CommandType.StoredProcedure;
					SqlParameter @IDParam = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
					@IDParam.Value = ID;
					cmd.Parameters.Add(@IDParam);
					{
						using (SqlDataReader sqlRdr = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
						{
							if (!sqlRdr.Read()) return null;
							{
								ServerImpl result = ServerImpl.Create(_context, sqlRdr);
								return result;
							}
						}
					}
				}
				finally
				{
					if (!isOpen)
					{
						_context.Connection.Close();
					}
				}
			}
			#region SQL Loaders
			private static string _selectAllSql = "ctx_S_449";

			private static string _selectByPrimaryKey = "ctx_S_450";

			private static string _updateSql = "ctx_U_451";

			private static string _insertSql = "ctx_I_452";

			private static string _deleteSql = "ctx_D_453";
			#endregion
		}
		#endregion
		#region Public UserDataInner DBObject
		public partial class UserDataInner : DBObject
		{
			/// <summary>
			/// The owning Context, set by the constructor. The writers and readers for UserData are
			/// not declared in this class body.
			/// </summary>
			private Context _context;

			/// <summary>
			/// Only registers this instance with the Context under UserDataImpl.
			/// </summary>
			public UserDataInner(Context context)
			{
				_context = context;
				_context.AddDBObject(typeof(UserDataImpl), this);
			}
		}
		#endregion
	}
}
