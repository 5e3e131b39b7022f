/*
 * Maps database rows for policy URL resource groups, PS address modes, PS farms and PS farm
 * address translations to entity objects, and writes those entities back, using named stored
 * procedures on the context's shared SQL connection and transaction. Read methods open the
 * connection only if it was closed, run a procedure with sequential access, build each entity
 * through its Impl type's Create factory, and close the connection again only if they opened it.
 * The DoUpdate, DoInsert and DoDelete overrides bind entity properties to positional @@pN
 * parameters and expect the procedure to return the scalar 1, throwing ConcurrencyException
 * otherwise. Each constructor shown registers its object with the context under the matching Impl
 * type. The GetAll methods also append entities the context already tracks.
 */
namespace Obrotro.Msam.AccessObjects
{
	using Obrotro.AccessObjects;
	using System;
	using System.Collections;
	using System.Data;
	using System.Data.SqlClient;
	
	
	public partial class Context : Obrotro.AccessObjects.ContextBase, IDisposable
	{
		public partial class PolicyUrlResourceGroupInner : Obrotro.AccessObjects.DBObject
		{
			/// <summary>
			/// These strings are stored procedure names, not SQL text; each command built from them
			/// is run with CommandType.StoredProcedure.
			/// </summary>
			private static string _selectAllSql = "ctx_S_391";
			private static string _selectByPrimaryKey = "ctx_S_392";
			private static string _selectByName = "ctx_S_393";
			private static string _updateSql = "ctx_U_394";
			private static string _insertSql = "ctx_I_395";
			private static string _deleteSql = "ctx_D_396";
			
			/// <summary>
			/// Loads every row the select-all procedure returns, then appends entities of this type
			/// that the context already tracks. For example, if the database returns A and B and
			/// the context tracks B and C, the result is A, B, C, provided Contains judges the
			/// loaded B equal to the tracked B.
			/// </summary>
			public PolicyUrlResourceGroupCollection GetAll()
			{
				// wasOpen records whether the caller already had the connection open, so the
				// finally block closes only a connection that this method opened. A caller's open
				// connection, and any transaction on it, is left as it was.
				bool wasOpen = (_context.Connection.State == ConnectionState.Open);
				if (!wasOpen)
				{
					_context.Connection.Open();
				}
				try
				{
					// The command is bound to the context's connection and transaction, so the
					// read runs inside whatever transaction the context currently holds.
					SqlCommand cmd = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
					cmd.CommandType = CommandType.StoredProcedure;
					PolicyUrlResourceGroupCollection ctx_results = new PolicyUrlResourceGroupCollection();
					// With SequentialAccess, Create must read columns in ascending ordinal order,
					// because reading a column before one already read throws. The using block
					// disposes the reader before the finally block closes the connection.
					using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						while (reader.Read())
						{
							ctx_results.Add(PolicyUrlResourceGroupImpl.Create(_context, reader));
						}
						// Tracked entities are merged after all rows are read, while the reader is
						// still open but fully consumed.
						foreach (DBEntity entity in _context.GetKnownListOfType(typeof(PolicyUrlResourceGroupImpl)))
						{
							IPolicyUrlResourceGroup item = (IPolicyUrlResourceGroup)entity;
							// The non-generic IList.Contains decides which entities count as
							// duplicates, so the result depends on how the entity type defines
							// equality.
							if (!((IList)ctx_results).Contains(item))
							{
								ctx_results.Add(item);
							}
						}
						return ctx_results;
					}
				}
				finally
				{
					if (!wasOpen)
					{
						_context.Connection.Close();
					}
				}
			}
			
			/// <summary>
			/// Returns null when the procedure yields no row. Only the first row is read, and
			/// tracked entities are not consulted, so an entity known only to the context is not
			/// found here.
			/// </summary>
			public IPolicyUrlResourceGroup GetByPrimaryKey(Guid ID)
			{
				bool wasOpen = (_context.Connection.State == ConnectionState.Open);
				if (!wasOpen)
				{
					_context.Connection.Open();
				}
				try
				{
					SqlCommand cmd = new SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
					cmd.CommandType = CommandType.StoredProcedure;
					// The parameter is bound by name, so the procedure must declare a parameter
					// named @@p0 for the value to reach it.
					System.Data.SqlClient.SqlParameter ctx_p0 = new System.Data.SqlClient.SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
					ctx_p0.Value = ID;
					cmd.Parameters.Add(ctx_p0);
					using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						if (!reader.Read())
						{
							return null;
						}
						PolicyUrlResourceGroupImpl ctx_result = PolicyUrlResourceGroupImpl.Create(_context, reader);
						return ctx_result;
					}
				}
				finally
				{
					if (!wasOpen)
					{
						_context.Connection.Close();
					}
				}
			}
			
			/// <summary>
			/// Returns the entity built from the first row, or null when there is no row. Any
			/// further rows are ignored. A null Name is passed as the parameter value as it is,
			/// without being converted to DBNull.
			/// </summary>
			public IPolicyUrlResourceGroup GetSingleByName(String Name)
			{
				bool wasOpen = (_context.Connection.State == ConnectionState.Open);
				if (!wasOpen)
				{
					_context.Connection.Open();
				}
				try
				{
					SqlCommand cmd = new SqlCommand(_selectByName, _context.SqlConnection, _context.SqlTransaction);
					cmd.CommandType = CommandType.StoredProcedure;
					System.Data.SqlClient.SqlParameter ctx_p0 = new System.Data.SqlClient.SqlParameter("@@p0", SqlDbType.NVarChar);
					ctx_p0.Value = Name;
					cmd.Parameters.Add(ctx_p0);
					using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						PolicyUrlResourceGroupImpl ctx_result = null;
						if (reader.Read())
						{
							ctx_result = PolicyUrlResourceGroupImpl.Create(_context, reader);
						}
						return ctx_result;
					}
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
		
		/// <summary>
		/// Loads, inserts, updates and deletes PS address mode entities, and lists them by farm ID.
		/// </summary>
		public class PSAddressModeInner : Obrotro.AccessObjects.DBObject
		{
			/// <summary>
			/// This is the context whose connection, transaction and tracked-entity lists every
			/// method in this class uses.
			/// </summary>
			private Context _context;
			private static string _selectAllSql = "ctx_S_397";
			private static string _selectByPrimaryKey = "ctx_S_398";
			private static string _updateSql = "ctx_U_399";
			private static string _insertSql = "ctx_I_400";
			private static string _deleteSql = "ctx_D_401";
			private static string _selectByPSFarmID = "ctx_S_402";
			
			/// <summary>
			/// Registers this object with the context under PSAddressModeImpl.
			/// </summary>
			public PSAddressModeInner(Context context)
			{
				_context = context;
				_context.AddDBObject(typeof(PSAddressModeImpl), this);
			}
			
			/// <summary>
			/// Binds the data fields first and the ID and Timestamp last. The method never opens
			/// the connection itself, so the caller must already have it open. The procedure has to
			/// return the scalar 1 for the update to count as applied.
			/// </summary>
			public override void DoUpdate(DBEntity ent)
			{
				// The cast throws InvalidCastException if the entity passed in is not an
				// IPSAddressMode.
				IPSAddressMode item = (IPSAddressMode)ent;
				System.Data.SqlClient.SqlCommand ctx_cmd = new System.Data.SqlClient.SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
				ctx_cmd.CommandType = System.Data.CommandType.StoredProcedure;
				System.Data.SqlClient.SqlParameter ctx_p0 = new System.Data.SqlClient.SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
				ctx_p0.Value = item.PSFarmID;
				ctx_cmd.Parameters.Add(ctx_p0);
				System.Data.SqlClient.SqlParameter ctx_p1 = new System.Data.SqlClient.SqlParameter("@@p1", SqlDbType.VarChar);
				ctx_p1.Value = item.ClientIP;
				ctx_cmd.Parameters.Add(ctx_p1);
				System.Data.SqlClient.SqlParameter ctx_p2 = new System.Data.SqlClient.SqlParameter("@@p2", SqlDbType.VarChar);
				ctx_p2.Value = item.AddressingMode;
				ctx_cmd.Parameters.Add(ctx_p2);
				System.Data.SqlClient.SqlParameter ctx_p3 = new System.Data.SqlClient.SqlParameter("@@p3", SqlDbType.Int);
				ctx_p3.Value = item.OrderNumber;
				ctx_cmd.Parameters.Add(ctx_p3);
				System.Data.SqlClient.SqlParameter ctx_p4 = new System.Data.SqlClient.SqlParameter("@@p4", SqlDbType.UniqueIdentifier);
				ctx_p4.Value = item.ID;
				ctx_cmd.Parameters.Add(ctx_p4);
				// The Timestamp goes with the ID as an 8-byte binary value. Any result other than
				// 1 is reported as an optimistic collision.
				System.Data.SqlClient.SqlParameter ctx_p5 = new System.Data.SqlClient.SqlParameter("@@p5", SqlDbType.Binary, 8);
				ctx_p5.Value = item.Timestamp;
				ctx_cmd.Parameters.Add(ctx_p5);
				// The unboxing cast needs the scalar to be an int. A null or differently typed
				// result throws before the comparison is made. A result of 0 throws
				// ConcurrencyException carrying the entity.
				if ((int)ctx_cmd.ExecuteScalar() != 1)
				{
					throw new ConcurrencyException("Optimistic collision", null, ent);
				}
			}
			
			public override void DoInsert(DBEntity ent)
			{
				IPSAddressMode item = (IPSAddressMode)ent;
				System.Data.SqlClient.SqlCommand ctx_cmd = new System.Data.SqlClient.SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
				ctx_cmd.CommandType = System.Data.CommandType.StoredProcedure;
				System.Data.SqlClient.SqlParameter ctx_p0 = new System.Data.SqlClient.SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
				ctx_p0.Value = item.ID;
				ctx_cmd.Parameters.Add(ctx_p0);
				System.Data.SqlClient.SqlParameter ctx_p1 = new System.Data.SqlClient.SqlParameter("@@p1", SqlDbType.UniqueIdentifier);
				ctx_p1.Value = item.PSFarmID;
				ctx_cmd.Parameters.Add(ctx_p1);
				System.Data.SqlClient.SqlParameter ctx_p2 = new System.Data.SqlClient.SqlParameter("@@p2", SqlDbType.VarChar);
				ctx_p2.Value = item.ClientIP;
				ctx_cmd.Parameters.Add(ctx_p2);
				System.Data.SqlClient.SqlParameter ctx_p3 = new System.Data.SqlClient.SqlParameter("@@p3", SqlDbType.VarChar);
				ctx_p3.Value = item.AddressingMode;
				ctx_cmd.Parameters.Add(ctx_p3);
				System.Data.SqlClient.SqlParameter ctx_p4 = new System.Data.SqlClient.SqlParameter("@@p4", SqlDbType.Int);
				ctx_p4.Value = item.OrderNumber;
				ctx_cmd.Parameters.Add(ctx_p4);
				if ((int)ctx_cmd.ExecuteScalar() != 1)
				{
					throw new ConcurrencyException("Optimistic collision", null, ent);
				}
			}
			
			/// <summary>
			/// Sends only the ID and the Timestamp. A scalar other than 1 throws
			/// ConcurrencyException, just as it does for an update.
			/// </summary>
			public override void DoDelete(DBEntity ent)
			{
				IPSAddressMode item = (IPSAddressMode)ent;
				System.Data.SqlClient.SqlCommand ctx_cmd = new System.Data.SqlClient.SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
				ctx_cmd.CommandType = System.Data.CommandType.StoredProcedure;
				System.Data.SqlClient.SqlParameter ctx_p0 = new System.Data.SqlClient.SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
				ctx_p0.Value = item.ID;
				ctx_cmd.Parameters.Add(ctx_p0);
				System.Data.SqlClient.SqlParameter ctx_p1 = new System.Data.SqlClient.SqlParameter("@@p1", SqlDbType.Binary, 8);
				ctx_p1.Value = item.Timestamp;
				ctx_cmd.Parameters.Add(ctx_p1);
				if ((int)ctx_cmd.ExecuteScalar() != 1)
				{
					throw new ConcurrencyException("Optimistic collision", null, ent);
				}
			}
			
			/// <summary>
			/// Uses the same load-then-merge steps as the other GetAll methods: database rows
			/// first, then tracked PSAddressModeImpl entities that Contains does not find.
			/// </summary>
			public PSAddressModeCollection GetAll()
			{
				bool wasOpen = (_context.Connection.State == ConnectionState.Open);
				if (!wasOpen)
				{
					_context.Connection.Open();
				}
				try
				{
					SqlCommand cmd = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
					cmd.CommandType = CommandType.StoredProcedure;
					PSAddressModeCollection ctx_results = new PSAddressModeCollection();
					using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						while (reader.Read())
						{
							ctx_results.Add(PSAddressModeImpl.Create(_context, reader));
						}
						foreach (DBEntity entity in _context.GetKnownListOfType(typeof(PSAddressModeImpl)))
						{
							IPSAddressMode item = (IPSAddressMode)entity;
							if (!((IList)ctx_results).Contains(item))
							{
								ctx_results.Add(item);
							}
						}
						return ctx_results;
					}
				}
				finally
				{
					if (!wasOpen)
					{
						_context.Connection.Close();
					}
				}
			}
			
			/// <summary>
			/// Returns null when no row matches. Otherwise the entity is built from the first row
			/// only.
			/// </summary>
			public IPSAddressMode GetByPrimaryKey(Guid ID)
			{
				bool wasOpen = (_context.Connection.State == ConnectionState.Open);
				if (!wasOpen)
				{
					_context.Connection.Open();
				}
				try
				{
					SqlCommand cmd = new SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
					cmd.CommandType = CommandType.StoredProcedure;
					System.Data.SqlClient.SqlParameter ctx_p0 = new System.Data.SqlClient.SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
					ctx_p0.Value = ID;
					cmd.Parameters.Add(ctx_p0);
					using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						if (!reader.Read())
						{
							return null;
						}
						PSAddressModeImpl ctx_result = PSAddressModeImpl.Create(_context, reader);
						return ctx_result;
					}
				}
				finally
				{
					if (!wasOpen)
					{
						_context.Connection.Close();
					}
				}
			}
			
			/// <summary>
			/// Returns an empty collection when the farm has no rows. Unlike GetAll, it does not
			/// merge in entities that only the context tracks.
			/// </summary>
			public PSAddressModeCollection GetByPSFarmID(Guid PSFarmID)
			{
				bool wasOpen = (_context.Connection.State == ConnectionState.Open);
				if (!wasOpen)
				{
					_context.Connection.Open();
				}
				try
				{
					// The farm ID is the only filter passed, as a uniqueidentifier named @@p0.
					SqlCommand cmd = new SqlCommand(_selectByPSFarmID, _context.SqlConnection, _context.SqlTransaction);
					cmd.CommandType = CommandType.StoredProcedure;
					System.Data.SqlClient.SqlParameter ctx_p0 = new System.Data.SqlClient.SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
					ctx_p0.Value = PSFarmID;
					cmd.Parameters.Add(ctx_p0);
					using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						PSAddressModeCollection ctx_results = new PSAddressModeCollection();
						while (reader.Read())
						{
							ctx_results.Add(PSAddressModeImpl.Create(_context, reader));
						}
						return ctx_results;
					}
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
		
		/// <summary>
		/// Loads, inserts, updates and deletes PS farm entities, and lists them by
		/// WIUrlResourceGroupId or by access point ID.
		/// </summary>
		public class PSFarmInner : Obrotro.AccessObjects.DBObject
		{
			/// <summary>
			/// This is the context supplying the connection, transaction and entity tracking used
			/// below.
			/// </summary>
			private Context _context;
			private static string _selectAllSql = "ctx_S_403";
			private static string _selectByPrimaryKey = "ctx_S_404";
			private static string _selectByWIUrlResourceGroupId = "ctx_S_405";
			private static string _selectByAccessPointPrimaryKey = "ctx_M_406";
			private static string _updateSql = "ctx_U_407";
			private static string _insertSql = "ctx_I_408";
			private static string _deleteSql = "ctx_D_409";
			
			/// <summary>
			/// Registers this object with the context under PSFarmImpl.
			/// </summary>
			public PSFarmInner(Context context)
			{
				_context = context;
				_context.AddDBObject(typeof(PSFarmImpl), this);
			}
			
			public override void DoUpdate(DBEntity ent)
			{
				IPSFarm item = (IPSFarm)ent;
				System.Data.SqlClient.SqlCommand ctx_cmd = new System.Data.SqlClient.SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
				ctx_cmd.CommandType = System.Data.CommandType.StoredProcedure;
				System.Data.SqlClient.SqlParameter ctx_p0 = new System.Data.SqlClient.SqlParameter("@@p0", SqlDbType.NVarChar);
				ctx_p0.Value = item.Name;
				ctx_cmd.Parameters.Add(ctx_p0);
				System.Data.SqlClient.SqlParameter ctx_p1 = new System.Data.SqlClient.SqlParameter("@@p1", SqlDbType.Int);
				ctx_p1.Value = item.Port;
				ctx_cmd.Parameters.Add(ctx_p1);
				System.Data.SqlClient.SqlParameter ctx_p2 = new System.Data.SqlClient.SqlParameter("@@p2", SqlDbType.Bit);
				ctx_p2.Value = item.ListInMenu;
				ctx_cmd.Parameters.Add(ctx_p2);
				System.Data.SqlClient.SqlParameter ctx_p3 = new System.Data.SqlClient.SqlParameter("@@p3", SqlDbType.Bit);
				ctx_p3.Value = item.LoadBalancing;
				ctx_cmd.Parameters.Add(ctx_p3);
				System.Data.SqlClient.SqlParameter ctx_p4 = new System.Data.SqlClient.SqlParameter("@@p4", SqlDbType.Int);
				ctx_p4.Value = item.BypassInterval;
				ctx_cmd.Parameters.Add(ctx_p4);
				System.Data.SqlClient.SqlParameter ctx_p5 = new System.Data.SqlClient.SqlParameter("@@p5", SqlDbType.Bit);
				ctx_p5.Value = item.UseSecureGateway;
				ctx_cmd.Parameters.Add(ctx_p5);
				System.Data.SqlClient.SqlParameter ctx_p6 = new System.Data.SqlClient.SqlParameter("@@p6", SqlDbType.VarChar);
				// The SGServerNameIsNull flag, not the property value, decides whether NULL is
				// written. When the flag is set, DBNull is sent and SGServerName is ignored.
				if (item.SGServerNameIsNull)
				{
					ctx_p6.Value = System.DBNull.Value;
				}
				else
				{
					ctx_p6.Value = item.SGServerName;
				}
				ctx_cmd.Parameters.Add(ctx_p6);
				System.Data.SqlClient.SqlParameter ctx_p7 = new System.Data.SqlClient.SqlParameter("@@p7", SqlDbType.Int);
				// SGPort gets its own null flag because its value alone cannot carry NULL here.
				// When SGPortIsNull is set, DBNull is sent in place of the port.
				if (item.SGPortIsNull)
				{
					ctx_p7.Value = System.DBNull.Value;
				}
				else
				{
					ctx_p7.Value = item.SGPort;
				}
				ctx_cmd.Parameters.Add(ctx_p7);
				System.Data.SqlClient.SqlParameter ctx_p8 = new System.Data.SqlClient.SqlParameter("@@p8", SqlDbType.Bit);
				ctx_p8.Value = item.SGUseAltAddressForPSServer;
				ctx_cmd.Parameters.Add(ctx_p8);
				System.Data.SqlClient.SqlParameter ctx_p9 = new System.Data.SqlClient.SqlParameter("@@p9", SqlDbType.Bit);
				ctx_p9.Value = item.SecureCommunication;
				ctx_cmd.Parameters.Add(ctx_p9);
				// WIUrlResourceGroupId is bound as NVarChar, the same type that
				// GetByWIUrlResourceGroupId uses for its filter.
				System.Data.SqlClient.SqlParameter ctx_p10 = new System.Data.SqlClient.SqlParameter("@@p10", SqlDbType.NVarChar);
				ctx_p10.Value = item.WIUrlResourceGroupId;
				ctx_cmd.Parameters.Add(ctx_p10);
				System.Data.SqlClient.SqlParameter ctx_p11 = new System.Data.SqlClient.SqlParameter("@@p11", SqlDbType.UniqueIdentifier);
				ctx_p11.Value = item.ID;
				ctx_cmd.Parameters.Add(ctx_p11);
				// The 8-byte Timestamp goes with the ID. A scalar other than 1 throws
				// ConcurrencyException.
				System.Data.SqlClient.SqlParameter ctx_p12 = new System.Data.SqlClient.SqlParameter("@@p12", SqlDbType.Binary, 8);
				ctx_p12.Value = item.Timestamp;
				ctx_cmd.Parameters.Add(ctx_p12);
				// A null or non-int scalar makes the unboxing cast throw before the comparison.
				if ((int)ctx_cmd.ExecuteScalar() != 1)
				{
					throw new ConcurrencyException("Optimistic collision", null, ent);
				}
			}
			
			public override void DoInsert(DBEntity ent)
			{
				IPSFarm item = (IPSFarm)ent;
				System.Data.SqlClient.SqlCommand ctx_cmd = new System.Data.SqlClient.SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
				ctx_cmd.CommandType = System.Data.CommandType.StoredProcedure;
				System.Data.SqlClient.SqlParameter ctx_p0 = new System.Data.SqlClient.SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
				ctx_p0.Value = item.ID;
				ctx_cmd.Parameters.Add(ctx_p0);
				System.Data.SqlClient.SqlParameter ctx_p1 = new System.Data.SqlClient.SqlParameter("@@p1", SqlDbType.NVarChar);
				ctx_p1.Value = item.Name;
				ctx_cmd.Parameters.Add(ctx_p1);
				System.Data.SqlClient.SqlParameter ctx_p2 = new System.Data.SqlClient.SqlParameter("@@p2", SqlDbType.Int);
				ctx_p2.Value = item.Port;
				ctx_cmd.Parameters.Add(ctx_p2);
				System.Data.SqlClient.SqlParameter ctx_p3 = new System.Data.SqlClient.SqlParameter("@@p3", SqlDbType.Bit);
				ctx_p3.Value = item.ListInMenu;
				ctx_cmd.Parameters.Add(ctx_p3);
				System.Data.SqlClient.SqlParameter ctx_p4 = new System.Data.SqlClient.SqlParameter("@@p4", SqlDbType.Bit);
				ctx_p4.Value = item.LoadBalancing;
				ctx_cmd.Parameters.Add(ctx_p4);
				System.Data.SqlClient.SqlParameter ctx_p5 = new System.Data.SqlClient.SqlParameter("@@p5", SqlDbType.Int);
				ctx_p5.Value = item.BypassInterval;
				ctx_cmd.Parameters.Add(ctx_p5);
				System.Data.SqlClient.SqlParameter ctx_p6 = new System.Data.SqlClient.SqlParameter("@@p6", SqlDbType.Bit);
				ctx_p6.Value = item.UseSecureGateway;
				ctx_cmd.Parameters.Add(ctx_p6);
				System.Data.SqlClient.SqlParameter ctx_p7 = new System.Data.SqlClient.SqlParameter("@@p7", SqlDbType.VarChar);
				// This is the same null-flag handling as in DoUpdate, now at @@p7 and @@p8.
				if (item.SGServerNameIsNull)
				{
					ctx_p7.Value = System.DBNull.Value;
				}
				else
				{
					ctx_p7.Value = item.SGServerName;
				}
				ctx_cmd.Parameters.Add(ctx_p7);
				System.Data.SqlClient.SqlParameter ctx_p8 = new System.Data.SqlClient.SqlParameter("@@p8", SqlDbType.Int);
				if (item.SGPortIsNull)
				{
					ctx_p8.Value = System.DBNull.Value;
				}
				else
				{
					ctx_p8.Value = item.SGPort;
				}
				ctx_cmd.Parameters.Add(ctx_p8);
				System.Data.SqlClient.SqlParameter ctx_p9 = new System.Data.SqlClient.SqlParameter("@@p9", SqlDbType.Bit);
				ctx_p9.Value = item.SGUseAltAddressForPSServer;
				ctx_cmd.Parameters.Add(ctx_p9);
				System.Data.SqlClient.SqlParameter ctx_p10 = new System.Data.SqlClient.SqlParameter("@@p10", SqlDbType.Bit);
				ctx_p10.Value = item.SecureCommunication;
				ctx_cmd.Parameters.Add(ctx_p10);
				System.Data.SqlClient.SqlParameter ctx_p11 = new System.Data.SqlClient.SqlParameter("@@p11", SqlDbType.NVarChar);
				ctx_p11.Value = item.WIUrlResourceGroupId;
				ctx_cmd.Parameters.Add(ctx_p11);
				// An insert whose procedure does not return 1 is also reported as
				// ConcurrencyException.
				if ((int)ctx_cmd.ExecuteScalar() != 1)
				{
					throw new ConcurrencyException("Optimistic collision", null, ent);
				}
			}
			
			/// <summary>
			/// Sends only the ID and the Timestamp. The connection must already be open.
			/// </summary>
			public override void DoDelete(DBEntity ent)
			{
				IPSFarm item = (IPSFarm)ent;
				System.Data.SqlClient.SqlCommand ctx_cmd = new System.Data.SqlClient.SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
				ctx_cmd.CommandType = System.Data.CommandType.StoredProcedure;
				System.Data.SqlClient.SqlParameter ctx_p0 = new System.Data.SqlClient.SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
				ctx_p0.Value = item.ID;
				ctx_cmd.Parameters.Add(ctx_p0);
				System.Data.SqlClient.SqlParameter ctx_p1 = new System.Data.SqlClient.SqlParameter("@@p1", SqlDbType.Binary, 8);
				ctx_p1.Value = item.Timestamp;
				ctx_cmd.Parameters.Add(ctx_p1);
				if ((int)ctx_cmd.ExecuteScalar() != 1)
				{
					throw new ConcurrencyException("Optimistic collision", null, ent);
				}
			}
			
			/// <summary>
			/// Returns the database rows followed by the tracked PSFarmImpl entities that Contains
			/// does not find in the collection.
			/// </summary>
			public PSFarmCollection GetAll()
			{
				bool wasOpen = (_context.Connection.State == ConnectionState.Open);
				if (!wasOpen)
				{
					_context.Connection.Open();
				}
				try
				{
					SqlCommand cmd = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
					cmd.CommandType = CommandType.StoredProcedure;
					PSFarmCollection ctx_results = new PSFarmCollection();
					using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						while (reader.Read())
						{
							ctx_results.Add(PSFarmImpl.Create(_context, reader));
						}
						foreach (DBEntity entity in _context.GetKnownListOfType(typeof(PSFarmImpl)))
						{
							IPSFarm item = (IPSFarm)entity;
							if (!((IList)ctx_results).Contains(item))
							{
								ctx_results.Add(item);
							}
						}
						return ctx_results;
					}
				}
				finally
				{
					if (!wasOpen)
					{
						_context.Connection.Close();
					}
				}
			}
			
			/// <summary>
			/// Returns null when no farm has this ID.
			/// </summary>
			public IPSFarm GetByPrimaryKey(Guid ID)
			{
				bool wasOpen = (_context.Connection.State == ConnectionState.Open);
				if (!wasOpen)
				{
					_context.Connection.Open();
				}
				try
				{
					SqlCommand cmd = new SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
					cmd.CommandType = CommandType.StoredProcedure;
					System.Data.SqlClient.SqlParameter ctx_p0 = new System.Data.SqlClient.SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
					ctx_p0.Value = ID;
					cmd.Parameters.Add(ctx_p0);
					using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						if (!reader.Read())
						{
							return null;
						}
						PSFarmImpl ctx_result = PSFarmImpl.Create(_context, reader);
						return ctx_result;
					}
				}
				finally
				{
					if (!wasOpen)
					{
						_context.Connection.Close();
					}
				}
			}
			
			/// <summary>
			/// Filters on the string group ID, bound as NVarChar. Returns an empty collection when
			/// nothing matches. Tracked entities are not merged in.
			/// </summary>
			public PSFarmCollection GetByWIUrlResourceGroupId(String WIUrlResourceGroupId)
			{
				bool wasOpen = (_context.Connection.State == ConnectionState.Open);
				if (!wasOpen)
				{
					_context.Connection.Open();
				}
				try
				{
					SqlCommand cmd = new SqlCommand(_selectByWIUrlResourceGroupId, _context.SqlConnection, _context.SqlTransaction);
					cmd.CommandType = CommandType.StoredProcedure;
					System.Data.SqlClient.SqlParameter ctx_p0 = new System.Data.SqlClient.SqlParameter("@@p0", SqlDbType.NVarChar);
					ctx_p0.Value = WIUrlResourceGroupId;
					cmd.Parameters.Add(ctx_p0);
					using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						PSFarmCollection ctx_results = new PSFarmCollection();
						while (reader.Read())
						{
							ctx_results.Add(PSFarmImpl.Create(_context, reader));
						}
						return ctx_results;
					}
				}
				finally
				{
					if (!wasOpen)
					{
						_context.Connection.Close();
					}
				}
			}
			
			/// <summary>
			/// Lists the farms returned for the given access point ID, building one entity per row.
			/// The result is empty when there are no rows, and tracked entities are not added.
			/// </summary>
			public PSFarmCollection GetByAccessPointPrimaryKey(Guid AccessPoint_ID)
			{
				bool wasOpen = (_context.Connection.State == ConnectionState.Open);
				if (!wasOpen)
				{
					_context.Connection.Open();
				}
				try
				{
					SqlCommand cmd = new SqlCommand(_selectByAccessPointPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
					cmd.CommandType = CommandType.StoredProcedure;
					System.Data.SqlClient.SqlParameter ctx_p0 = new System.Data.SqlClient.SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
					ctx_p0.Value = AccessPoint_ID;
					cmd.Parameters.Add(ctx_p0);
					using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						PSFarmCollection ctx_results = new PSFarmCollection();
						while (reader.Read())
						{
							ctx_results.Add(PSFarmImpl.Create(_context, reader));
						}
						return ctx_results;
					}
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
		
		public partial class PSFarmAddressTranslationInner : Obrotro.AccessObjects.DBObject
		{
			/// <summary>
			/// This is the context providing the connection, transaction and registration for
			/// address translation entities.
			/// </summary>
			private Context _context;
			
			/// <summary>
			/// Registers this object with the context under PSFarmAddressTranslationImpl.
			/// </summary>
			public PSFarmAddressTranslationInner(Context context)
			{
				_context = context;
				_context.AddDBObject(typeof(PSFarmAddressTranslationImpl), this);
			}
			
			public override void DoUpdate(DBEntity ent)
			{
				IPSFarmAddressTranslation item = (IPSFarmAddressTranslation)ent;
				System.Data.SqlClient.SqlCommand ctx_cmd = new System.Data.SqlClient.SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
				ctx_cmd.CommandType = System.Data.CommandType.StoredProcedure;
				System.Data.SqlClient.SqlParameter ctx_p0 = new System.Data.SqlClient.SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
				ctx_p0.Value = item.PSFarmID;
				ctx_cmd.Parameters.Add(ctx_p0);
				System.Data.SqlClient.SqlParameter ctx_p1 = new System.Data.SqlClient.SqlParameter("@@p1", SqlDbType.VarChar);
				ctx_p1.Value = item.PSAddress;
				ctx_cmd.Parameters.Add(ctx_p1);
				System.Data.SqlClient.SqlParameter ctx_p2 = new System.Data.SqlClient.SqlParameter("@@p2", SqlDbType.Int);
				ctx_p2.Value = item.PSPort;
				ctx_cmd.Parameters.Add(ctx_p2);
				System.Data.SqlClient.SqlParameter ctx_p3 = new System.Data.SqlClient.SqlParameter("@@p3", SqlDbType.VarChar);
				ctx_p3.Value = item.TranslatedAddress;
				ctx_cmd.Parameters.Add(ctx_p3);
				System.Data.SqlClient.SqlParameter ctx_p4 = new System.Data.SqlClient.SqlParameter("@@p4", SqlDbType.Int);
				ctx_p4.Value = item.TranslatedPort;
				ctx_cmd.Parameters.Add(ctx_p4);
				System.Data.SqlClient.SqlParameter ctx_p5 = new System.Data.SqlClient.SqlParameter("@@p5", SqlDbType.UniqueIdentifier);
				ctx_p5.Value = item.ID;
				ctx_cmd.Parameters.Add(ctx_p5);
				System.Data.SqlClient.SqlParameter ctx_p6 = new System.Data.SqlClient.SqlParameter("@@p6", SqlDbType.Binary, 8);
				ctx_p6.Value = item.Timestamp;
				ctx_cmd.Parameters.Add(ctx_p6);
				// The unboxing cast throws on a null or non-int scalar before the comparison runs.
				if ((int)ctx_cmd.ExecuteScalar() != 1)
				{
					throw new ConcurrencyException("Optimistic collision", null, ent);
				}
			}
			
			public override void DoInsert(DBEntity ent)
			{
				IPSFarmAddressTranslation item = (IPSFarmAddressTranslation)ent;
				System.Data.SqlClient.SqlCommand ctx_cmd = new System.Data.SqlClient.SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
				ctx_cmd.CommandType = System.Data.CommandType.StoredProcedure;
				System.Data.SqlClient.SqlParameter ctx_p0 = new System.Data.SqlClient.SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
				ctx_p0.Value = item.ID;
				ctx_cmd.Parameters.Add(ctx_p0);
				System.Data.SqlClient.SqlParameter ctx_p1 = new System.Data.SqlClient.SqlParameter("@@p1", SqlDbType.UniqueIdentifier);
				ctx_p1.Value = item.PSFarmID;
				ctx_cmd.Parameters.Add(ctx_p1);
				System.Data.SqlClient.SqlParameter ctx_p2 = new System.Data.SqlClient.SqlParameter("@@p2", SqlDbType.VarChar);
				ctx_p2.Value = item.PSAddress;
				ctx_cmd.Parameters.Add(ctx_p2);
				System.Data.SqlClient.SqlParameter ctx_p3 = new System.Data.SqlClient.SqlParameter("@@p3", SqlDbType.Int);
				ctx_p3.Value = item.PSPort;
				ctx_cmd.Parameters.Add(ctx_p3);
				System.Data.SqlClient.SqlParameter ctx_p4 = new System.Data.SqlClient.SqlParameter("@@p4", SqlDbType.VarChar);
				ctx_p4.Value = item.TranslatedAddress;
				ctx_cmd.Parameters.Add(ctx_p4);
				System.Data.SqlClient.SqlParameter ctx_p5 = new System.Data.SqlClient.SqlParameter("@@p5", SqlDbType.Int);
				ctx_p5.Value = item.TranslatedPort;
				ctx_cmd.Parameters.Add(ctx_p5);
				// An insert is treated as applied only when the procedure returns exactly 1.
				if ((int)ctx_cmd.ExecuteScalar() != 1)
				{
					throw new ConcurrencyException("Optimistic collision", null, ent);
				}
			}
		}
	}
}
