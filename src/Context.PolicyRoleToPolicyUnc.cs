/*
 * Gives the partial Context one nested accessor class per database table, and each class turns
 * entity objects into stored-procedure calls on the context's connection and transaction. Read
 * methods open the context connection only if it is closed, build entities from each row with the
 * Impl type's Create, and close the connection again only when they opened it. DoUpdate, DoInsert
 * and DoDelete never open the connection, read a single count back from the procedure, and throw
 * ConcurrencyException unless it is exactly 1. GetAll methods also add entities the context
 * already holds, and PolicyStoreInner moves its binary Data column through a database stream
 * rather than through these commands.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Obrotro.AccessObjects;
using Obrotro.AccessObjects.SqlServer;
namespace Obrotro.Msam.AccessObjects
{
    /// <summary>
    /// Context class for database
    /// </summary>
    public partial class Context : ContextBase, System.IDisposable
    {
        /// <summary>
        /// Class to represent access to the SQL table "PolicyRole"
        /// </summary>
		public partial class PolicyRoleInner : DBObject
		{
			/// <summary>
			/// Selects all records with a given PolicyID
			/// </summary>
			public PolicyRoleCollection GetByPolicyID(System.Guid PolicyID)
			{
				// The state is captured before opening so the finally block knows who owns the
				// open. If a caller already holds the connection open, for example inside a
				// transaction, this method must leave it open. Only a connection in a state other
				// than Open is opened and later closed here.
				bool connectionWasAlreadyOpen = (_context.Connection.State == ConnectionState.Open);
				if (!connectionWasAlreadyOpen) _context.Connection.Open();
				try
				{
					// The command joins the context's current transaction, so rows written earlier
					// in that transaction are visible to this read.
					SqlCommand cmd = new SqlCommand(_selectByPolicyID, _context.SqlConnection, _context.SqlTransaction);
					cmd.CommandType = CommandType.StoredProcedure;
					SqlParameter parPolicyID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
					parPolicyID.Value = PolicyID;
					cmd.Parameters.Add(parPolicyID);
					// With SequentialAccess, columns must be read in ordinal order and each at
					// most once, so Create has to consume fields in the order the procedure
					// returns them.
					using (SqlDataReader dataReader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						// An unknown PolicyID gives an empty collection, not null. Unlike the
						// GetAll methods, this query adds no cached entities.
						PolicyRoleCollection collection = new PolicyRoleCollection();
						while (dataReader.Read())
						{
							collection.Add(PolicyRoleImpl.Create(_context, dataReader));
						}
						return collection;
					}
				}
				finally
				{
					// The using block has already disposed the reader by the time this runs, so
					// closing here does not cut off a reader that is still open.
					if (!connectionWasAlreadyOpen) _context.Connection.Close();
				}
			}

			/// <summary>
			/// With CommandType.StoredProcedure, each string is the name of the procedure a method
			/// calls. These statics belong to this class only, so fields with the same name in the
			/// sibling classes are separate values.
			/// </summary>
			private static string _selectAllSql = "ctx_S_349";
			private static string _selectByPrimaryKey = "ctx_S_350";
			private static string _updateSql = "ctx_U_351";
			private static string _insertSql = "ctx_I_352";
			private static string _deleteSql = "ctx_D_353";
			private static string _selectByPolicyID = "ctx_S_354";
		}

        /// <summary>
        /// Class to represent access to the SQL table "PolicyStore"
        /// </summary>
		public class PolicyStoreInner : DBObject
		{
            /// <summary>
            /// The context is stored before registering, so this accessor is complete when
            /// AddDBObject files it under typeof(PolicyStoreImpl).
            /// </summary>
            public PolicyStoreInner(Context context)
            {
                _context = context;
                _context.AddDBObject(typeof(PolicyStoreImpl), this);
            }
			/// <summary>
			/// The connection is not opened here, so the caller must already have it open.
			/// Otherwise ExecuteScalar throws InvalidOperationException before any count is read.
			/// </summary>
			public override void DoUpdate(DBEntity ent)
			{
				IPolicyStore pu = (IPolicyStore)ent;
				SqlCommand cmd = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
				cmd.CommandType = CommandType.StoredProcedure;
                // DataHash is sent as 20 fixed bytes. When DataHashIsNull is set, DBNull is sent
                // instead, so the column becomes NULL rather than holding a zero-length array.
                SqlParameter parDataHash = new SqlParameter("@@p0", SqlDbType.Binary, 20);
                if (pu.DataHashIsNull)
                    parDataHash.Value = DBNull.Value;
                else
                    parDataHash.Value = pu.DataHash;
				cmd.Parameters.Add(parDataHash);
                SqlParameter parID = new SqlParameter("@@p1", SqlDbType.UniqueIdentifier);
                parID.Value = pu.ID;
				cmd.Parameters.Add(parID);
                // The update sends the 8-byte timestamp the entity was loaded with, next to its
                // ID.
                SqlParameter parTimestamp = new SqlParameter("@@p2", SqlDbType.Binary, 8);
                parTimestamp.Value = pu.Timestamp;
				cmd.Parameters.Add(parTimestamp);
                // ExecuteScalar returns the first column of the first row. If the procedure
                // returns no rows, unboxing null throws NullReferenceException, and a NULL or
                // non-int value throws InvalidCastException, so the procedure must select an int
                // count.
                int nrows = (int)cmd.ExecuteScalar();
                // Any count other than 1 raises the same exception with the entity attached. That
                // includes 0 when no row matched the ID and timestamp conditions.
                if (nrows != 1)
                {
                    throw new ConcurrencyException("Optimistic collision", null, ent);
                }
			}

			public override void DoInsert(DBEntity ent)
			{
				// The insert sends only ID and DataHash. The Data column itself is not part of any
				// command here and is reached through OpenDataStream or cleared by EmptyData.
				IPolicyStore pu = (IPolicyStore)ent;
				SqlCommand cmd = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
				cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter parID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                parID.Value = pu.ID;
				cmd.Parameters.Add(parID);
                SqlParameter parDataHash = new SqlParameter("@@p1", SqlDbType.Binary, 20);
                if (pu.DataHashIsNull)
                    parDataHash.Value = DBNull.Value;
                else
                    parDataHash.Value = pu.DataHash;
				cmd.Parameters.Add(parDataHash);
                // An insert that reports anything other than one row fails the same way as an
                // update collision, so callers cannot tell the two apart from the exception type.
                int nrows = (int)cmd.ExecuteScalar();
                if (nrows != 1)
                {
                    throw new ConcurrencyException("Optimistic collision", null, ent);
                }
			}

			public override void DoDelete(DBEntity ent)
			{
				// The delete identifies the row by ID and timestamp. It has the same
				// open-connection precondition and count check as DoUpdate.
				IPolicyStore pu = (IPolicyStore)ent;
				SqlCommand cmd = new SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
				cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter parID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                parID.Value = pu.ID;
				cmd.Parameters.Add(parID);
                SqlParameter parTimestamp = new SqlParameter("@@p1", SqlDbType.Binary, 8);
                parTimestamp.Value = pu.Timestamp;
				cmd.Parameters.Add(parTimestamp);
                int nrows = (int)cmd.ExecuteScalar();
                if (nrows != 1)
                {
                    throw new ConcurrencyException("Optimistic collision", null, ent);
                }
			}

			// Gives access to stream interface to Data
            public System.IO.Stream OpenDataStream(System.Guid id, System.IO.FileMode fileMode, System.IO.FileAccess fileAccess)
			{
				// The table, key column, data column and hash column names are passed as literals,
				// and the id picks the row. Mode and access are passed on unchanged, so what
				// Create or Open mean for an existing row is decided by SqlServerDatabaseStream.
				return new Obrotro.AccessObjects.SqlServer.SqlServerDatabaseStream(_context, id, "PolicyStore", "ID", "Data", "DataHash", fileMode, fileAccess);
			}

			public void UploadData(System.Guid id, System.IO.Stream stream)
			{
				// The database stream is opened with FileMode.Create for writing. The caller's
				// source stream is only read here and is left open.
				System.IO.Stream s = this.OpenDataStream(id, System.IO.FileMode.Create, System.IO.FileAccess.Write);
				try
				{
					// The copy moves at most 16000 bytes per pass. For a 40000-byte source that is
					// three passes of 16000, 16000 and 8000 bytes.
					byte[] buffer = new byte[16000];
					int nRead;
					// Read may return fewer bytes than asked for, so only nRead bytes are written.
					// The loop ends only when Read returns 0 at the end of the source.
					while ((nRead = stream.Read(buffer, 0, buffer.Length)) != 0)
					{
						s.Write(buffer, 0, nRead);
					}
				}
				finally
				{
					// The stream is closed after the last write, or when a read or write throws.
					s.Close();
				}
			}
			public void DownloadData(System.Guid id, System.IO.Stream stream)
			{
				// Opens the stored data with FileMode.Open for reading and copies it to the
				// caller's stream in the same 16000-byte chunks. The caller's stream is written to
				// but not closed.
				System.IO.Stream s = this.OpenDataStream(id, System.IO.FileMode.Open, System.IO.FileAccess.Read);
				try
				{
					byte[] buffer = new byte[16000];
					int nRead;
					while ((nRead = s.Read(buffer, 0, buffer.Length)) != 0)
					{
						stream.Write(buffer, 0, nRead);
					}
				}
				finally
				{
					s.Close();
				}
			}
			public void EmptyData(System.Guid id)
			{
				// Casting Connection to SqlConnection throws InvalidCastException if the context
				// holds any other connection type. The same open-only-if-closed rule as the
				// readers applies.
				SqlConnection connection = (SqlConnection)_context.Connection;
				bool connectionWasAlreadyOpen = (connection.State == ConnectionState.Open);
				if (!connectionWasAlreadyOpen) connection.Open();
				try
				{
					// This sets Data and DataHash to NULL in one statement, so no row keeps a hash
					// without data. The command does not check the row version.
					SqlCommand cmd = new SqlCommand("update PolicyStore set Data=null, DataHash=null where ID=@id", connection, _context.SqlTransaction);
					SqlParameter p = cmd.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
					p.Value = id;
					// The affected-row count is ignored, so an id that matches no row finishes
					// without error.
					cmd.ExecuteNonQuery();
				}
				finally
				{
					if (!connectionWasAlreadyOpen) connection.Close();
				}
			}

			public PolicyStoreCollection GetAll()
			{
				// Opening and closing follow the same ownership rule as GetByPolicyID.
				bool connectionWasAlreadyOpen = (_context.Connection.State == ConnectionState.Open);
				if (!connectionWasAlreadyOpen) _context.Connection.Open();
				try
				{
					SqlCommand cmd = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
					cmd.CommandType = CommandType.StoredProcedure;
					// The rows come first, in the order the procedure returns them, and cached
					// entities are appended afterwards.
					PolicyStoreCollection collection = new PolicyStoreCollection();
					using (SqlDataReader dataReader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						while (dataReader.Read())
						{
							collection.Add(PolicyStoreImpl.Create(_context, dataReader));
						}
						// Run through all entities of type PolicyStoreImpl in cache, and add those who are not
						// already in collection.
						foreach (DBEntity obj in _context.GetKnownListOfType(typeof(PolicyStoreImpl)))
						{
							PolicyStoreImpl val = (PolicyStoreImpl)obj;
							// Whether a cached entity counts as already present depends on the
							// collection's Contains. For example, if the database returns A and B,
							// the cache holds B and C, and Contains matches B, the result is A, B,
							// C.
							if (!collection.Contains(val)) collection.Add(val);
						}
						return collection;
					}
				}
				finally
				{
					if (!connectionWasAlreadyOpen) _context.Connection.Close();
				}
			}
			/// <summary>
			/// Only the first row is read. No match returns null, and the context cache is not
			/// consulted.
			/// </summary>
			public IPolicyStore GetByPrimaryKey(System.Guid ID)
			{
				bool connectionWasAlreadyOpen = (_context.Connection.State == ConnectionState.Open);
				if (!connectionWasAlreadyOpen) _context.Connection.Open();
				try
				{
					SqlCommand cmd = new SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
					cmd.CommandType = CommandType.StoredProcedure;
					SqlParameter parID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
					parID.Value = ID;
					cmd.Parameters.Add(parID);
					using (SqlDataReader dataReader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						if (!dataReader.Read())
							return null;
						else
						{
							PolicyStoreImpl entity = PolicyStoreImpl.Create(_context, dataReader);
							return entity;
						}
					}
				}
				finally
				{
					if (!connectionWasAlreadyOpen) _context.Connection.Close();
				}
			}

			/// <summary>
			/// These procedure names are separate from the same-named fields in the other accessor
			/// classes.
			/// </summary>
			private static string _selectAllSql = "ctx_S_355";
			private static string _selectByPrimaryKey = "ctx_S_356";
			private static string _updateSql = "ctx_U_357";
			private static string _insertSql = "ctx_I_358";
			private static string _deleteSql = "ctx_D_359";

            /// <summary>
            /// The context supplies the connection, the transaction and the entity cache that every
            /// method here uses.
            /// </summary>
            private Context _context;
		}
		/// <summary>
		/// Class to represent access to the SQL table "PolicyTcpIp"
		/// </summary>
		public class PolicyTcpIpInner : DBObject
		{
            /// <summary>
            /// Registers this accessor under typeof(PolicyTcpIpImpl), in the same way as the
            /// PolicyStore constructor.
            /// </summary>
            public PolicyTcpIpInner(Context context)
            {
                _context = context;
                _context.AddDBObject(typeof(PolicyTcpIpImpl), this);
            }
			/// <summary>
			/// The same pattern as PolicyStoreInner.DoUpdate: the connection must already be open,
			/// and the returned count must be exactly 1.
			/// </summary>
			public override void DoUpdate(DBEntity ent)
			{
				IPolicyTcpIp pu = (IPolicyTcpIp)ent;
				SqlCommand cmd = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
				cmd.CommandType = CommandType.StoredProcedure;
                // No size is given for the string parameters, so SqlClient takes the size from
                // each value. Server, AddressType, Mask and Port are sent without a DBNull check.
                SqlParameter parServer = new SqlParameter("@@p0", SqlDbType.NVarChar);
                parServer.Value = pu.Server;
				cmd.Parameters.Add(parServer);
                SqlParameter parAddressType = new SqlParameter("@@p1", SqlDbType.VarChar);
                parAddressType.Value = pu.AddressType;
				cmd.Parameters.Add(parAddressType);
                SqlParameter parMask = new SqlParameter("@@p2", SqlDbType.VarChar);
                parMask.Value = pu.Mask;
				cmd.Parameters.Add(parMask);
                SqlParameter parPort = new SqlParameter("@@p3", SqlDbType.VarChar);
                parPort.Value = pu.Port;
				cmd.Parameters.Add(parPort);
                SqlParameter parPolicyTcpIpResourceGroupID = new SqlParameter("@@p4", SqlDbType.UniqueIdentifier);
                parPolicyTcpIpResourceGroupID.Value = pu.PolicyTcpIpResourceGroupID;
				cmd.Parameters.Add(parPolicyTcpIpResourceGroupID);
                SqlParameter parProtocol = new SqlParameter("@@p5", SqlDbType.Int);
                parProtocol.Value = pu.Protocol;
				cmd.Parameters.Add(parProtocol);
                // The ID and timestamp come last here; the insert sends the ID first. The positions have
                // to match the stored procedure's parameter order.
                SqlParameter parID = new SqlParameter("@@p6", SqlDbType.UniqueIdentifier);
                parID.Value = pu.ID;
				cmd.Parameters.Add(parID);
                SqlParameter parTimestamp = new SqlParameter("@@p7", SqlDbType.Binary, 8);
                parTimestamp.Value = pu.Timestamp;
				cmd.Parameters.Add(parTimestamp);
                // A missing row and a changed timestamp both surface as this ConcurrencyException.
                int nrows = (int)cmd.ExecuteScalar();
                if (nrows != 1)
                {
                    throw new ConcurrencyException("Optimistic collision", null, ent);
                }
			}

			/// <summary>
			/// The insert sends the ID first, then the same six values as the update, with no
			/// timestamp.
			/// </summary>
			public override void DoInsert(DBEntity ent)
			{
				IPolicyTcpIp pu = (IPolicyTcpIp)ent;
				SqlCommand cmd = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
				cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter parID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                parID.Value = pu.ID;
				cmd.Parameters.Add(parID);
                SqlParameter parServer = new SqlParameter("@@p1", SqlDbType.NVarChar);
                parServer.Value = pu.Server;
				cmd.Parameters.Add(parServer);
                SqlParameter parAddressType = new SqlParameter("@@p2", SqlDbType.VarChar);
                parAddressType.Value = pu.AddressType;
				cmd.Parameters.Add(parAddressType);
                SqlParameter parMask = new SqlParameter("@@p3", SqlDbType.VarChar);
                parMask.Value = pu.Mask;
				cmd.Parameters.Add(parMask);
                SqlParameter parPort = new SqlParameter("@@p4", SqlDbType.VarChar);
                parPort.Value = pu.Port;
				cmd.Parameters.Add(parPort);
                SqlParameter parPolicyTcpIpResourceGroupID = new SqlParameter("@@p5", SqlDbType.UniqueIdentifier);
                parPolicyTcpIpResourceGroupID.Value = pu.PolicyTcpIpResourceGroupID;
				cmd.Parameters.Add(parPolicyTcpIpResourceGroupID);
                SqlParameter parProtocol = new SqlParameter("@@p6", SqlDbType.Int);
                parProtocol.Value = pu.Protocol;
				cmd.Parameters.Add(parProtocol);
                int nrows = (int)cmd.ExecuteScalar();
                if (nrows != 1)
                {
                    throw new ConcurrencyException("Optimistic collision", null, ent);
                }
			}

			/// <summary>
			/// Deletes by ID and timestamp, and fails unless the procedure reports exactly one row.
			/// </summary>
			public override void DoDelete(DBEntity ent)
			{
				IPolicyTcpIp pu = (IPolicyTcpIp)ent;
				SqlCommand cmd = new SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
				cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter parID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                parID.Value = pu.ID;
				cmd.Parameters.Add(parID);
                SqlParameter parTimestamp = new SqlParameter("@@p1", SqlDbType.Binary, 8);
                parTimestamp.Value = pu.Timestamp;
				cmd.Parameters.Add(parTimestamp);
                int nrows = (int)cmd.ExecuteScalar();
                if (nrows != 1)
                {
                    throw new ConcurrencyException("Optimistic collision", null, ent);
                }
			}

			/// <summary>
			/// Returns database rows followed by cached PolicyTcpIpImpl entities that the
			/// collection does not already contain.
			/// </summary>
			public PolicyTcpIpCollection GetAll()
			{
				bool connectionWasAlreadyOpen = (_context.Connection.State == ConnectionState.Open);
				if (!connectionWasAlreadyOpen) _context.Connection.Open();
				try
				{
					SqlCommand cmd = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
					cmd.CommandType = CommandType.StoredProcedure;
					PolicyTcpIpCollection collection = new PolicyTcpIpCollection();
					using (SqlDataReader dataReader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						while (dataReader.Read())
						{
							collection.Add(PolicyTcpIpImpl.Create(_context, dataReader));
						}
						// Run through all entities of type PolicyTcpIpImpl in cache, and add those who are not
						// already in collection.
						foreach (DBEntity obj in _context.GetKnownListOfType(typeof(PolicyTcpIpImpl)))
						{
							PolicyTcpIpImpl val = (PolicyTcpIpImpl)obj;
							if (!collection.Contains(val)) collection.Add(val);
						}
						return collection;
					}
				}
				finally
				{
					if (!connectionWasAlreadyOpen) _context.Connection.Close();
				}
			}
			/// <summary>
			/// Returns null when no row matches, and otherwise builds the entity from the first row
			/// only.
			/// </summary>
			public IPolicyTcpIp GetByPrimaryKey(System.Guid ID)
			{
				bool connectionWasAlreadyOpen = (_context.Connection.State == ConnectionState.Open);
				if (!connectionWasAlreadyOpen) _context.Connection.Open();
				try
				{
					SqlCommand cmd = new SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
					cmd.CommandType = CommandType.StoredProcedure;
					SqlParameter parID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
					parID.Value = ID;
					cmd.Parameters.Add(parID);
					using (SqlDataReader dataReader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						if (!dataReader.Read())
							return null;
						else
						{
							PolicyTcpIpImpl entity = PolicyTcpIpImpl.Create(_context, dataReader);
							return entity;
						}
					}
				}
				finally
				{
					if (!connectionWasAlreadyOpen) _context.Connection.Close();
				}
			}
			/// <summary>
			/// Filtering happens in the procedure. An unknown group ID gives an empty collection,
			/// and cached entities are not added.
			/// </summary>
			public PolicyTcpIpCollection GetByPolicyTcpIpResourceGroupID(System.Guid PolicyTcpIpResourceGroupID)
			{
				bool connectionWasAlreadyOpen = (_context.Connection.State == ConnectionState.Open);
				if (!connectionWasAlreadyOpen) _context.Connection.Open();
				try
				{
					SqlCommand cmd = new SqlCommand(_selectByPolicyTcpIpResourceGroupID, _context.SqlConnection, _context.SqlTransaction);
					cmd.CommandType = CommandType.StoredProcedure;
					SqlParameter parPolicyTcpIpResourceGroupID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
					parPolicyTcpIpResourceGroupID.Value = PolicyTcpIpResourceGroupID;
					cmd.Parameters.Add(parPolicyTcpIpResourceGroupID);
					using (SqlDataReader dataReader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						PolicyTcpIpCollection collection = new PolicyTcpIpCollection();
						while (dataReader.Read())
						{
							collection.Add(PolicyTcpIpImpl.Create(_context, dataReader));
						}
						return collection;
					}
				}
				finally
				{
					if (!connectionWasAlreadyOpen) _context.Connection.Close();
				}
			}

			/// <summary>
			/// Six procedure names, one for each query or write method in this class.
			/// </summary>
			private static string _selectAllSql = "ctx_S_360";
			private static string _selectByPrimaryKey = "ctx_S_361";
			private static string _updateSql = "ctx_U_362";
			private static string _insertSql = "ctx_I_363";
			private static string _deleteSql = "ctx_D_364";
			private static string _selectByPolicyTcpIpResourceGroupID = "ctx_S_365";

            private Context _context;
		}

		/// <summary>
		/// Class to represent access to the SQL table "PolicyTcpIpResourceGroup"
		/// </summary>
		public class PolicyTcpIpResourceGroupInner : DBObject
		{
            /// <summary>
            /// Registers this accessor under typeof(PolicyTcpIpResourceGroupImpl) after storing the
            /// context.
            /// </summary>
            public PolicyTcpIpResourceGroupInner(Context context)
            {
                _context = context;
                _context.AddDBObject(typeof(PolicyTcpIpResourceGroupImpl), this);
            }
			/// <summary>
			/// Sends Name, TcpIpType and Description, then the ID and timestamp that identify the
			/// row version being replaced.
			/// </summary>
			public override void DoUpdate(DBEntity ent)
			{
				IPolicyTcpIpResourceGroup pu = (IPolicyTcpIpResourceGroup)ent;
				SqlCommand cmd = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
				cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter parName = new SqlParameter("@@p0", SqlDbType.NVarChar);
                parName.Value = pu.Name;
				cmd.Parameters.Add(parName);
                SqlParameter parTcpIpType = new SqlParameter("@@p1", SqlDbType.Int);
                parTcpIpType.Value = pu.TcpIpType;
				cmd.Parameters.Add(parTcpIpType);
                // Description is the only nullable value here: DescriptionIsNull maps to DBNull,
                // so NULL and an empty string stay distinct.
                SqlParameter parDescription = new SqlParameter("@@p2", SqlDbType.NVarChar);
                if (pu.DescriptionIsNull)
                    parDescription.Value = DBNull.Value;
                else
                    parDescription.Value = pu.Description;
				cmd.Parameters.Add(parDescription);
                SqlParameter parID = new SqlParameter("@@p3", SqlDbType.UniqueIdentifier);
                parID.Value = pu.ID;
				cmd.Parameters.Add(parID);
                SqlParameter parTimestamp = new SqlParameter("@@p4", SqlDbType.Binary, 8);
                parTimestamp.Value = pu.Timestamp;
				cmd.Parameters.Add(parTimestamp);
                int nrows = (int)cmd.ExecuteScalar();
                if (nrows != 1)
                {
                    throw new ConcurrencyException("Optimistic collision", null, ent);
                }
			}

			/// <summary>
			/// The ID goes first, then Name, TcpIpType and the nullable Description, and the count
			/// check follows as in the other inserts.
			/// </summary>
			public override void DoInsert(DBEntity ent)
			{
				IPolicyTcpIpResourceGroup pu = (IPolicyTcpIpResourceGroup)ent;
				SqlCommand cmd = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
				cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter parID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                parID.Value = pu.ID;
				cmd.Parameters.Add(parID);
                SqlParameter parName = new SqlParameter("@@p1", SqlDbType.NVarChar);
                parName.Value = pu.Name;
				cmd.Parameters.Add(parName);
                SqlParameter parTcpIpType = new SqlParameter("@@p2", SqlDbType.Int);
                parTcpIpType.Value = pu.TcpIpType;
				cmd.Parameters.Add(parTcpIpType);
                SqlParameter parDescription = new SqlParameter("@@p3", SqlDbType.NVarChar);
                if (pu.DescriptionIsNull)
                    parDescription.Value = DBNull.Value;
                else
                    parDescription.Value = pu.Description;
				cmd.Parameters.Add(parDescription);
                int nrows = (int)cmd.ExecuteScalar();
                if (nrows != 1)
                {
                    throw new ConcurrencyException("Optimistic collision", null, ent);
                }
			}

			/// <summary>
			/// Deletes by ID and timestamp. A count other than 1 throws with the entity attached.
			/// </summary>
			public override void DoDelete(DBEntity ent)
			{
				IPolicyTcpIpResourceGroup pu = (IPolicyTcpIpResourceGroup)ent;
				SqlCommand cmd = new SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
				cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter parID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                parID.Value = pu.ID;
				cmd.Parameters.Add(parID);
                SqlParameter parTimestamp = new SqlParameter("@@p1", SqlDbType.Binary, 8);
                parTimestamp.Value = pu.Timestamp;
				cmd.Parameters.Add(parTimestamp);
                int nrows = (int)cmd.ExecuteScalar();
                if (nrows != 1)
                {
                    throw new ConcurrencyException("Optimistic collision", null, ent);
                }
			}

			/// <summary>
			/// Database rows come first, then cached group entities that Contains does not match.
			/// </summary>
			public PolicyTcpIpResourceGroupCollection GetAll()
			{
				bool connectionWasAlreadyOpen = (_context.Connection.State == ConnectionState.Open);
				if (!connectionWasAlreadyOpen) _context.Connection.Open();
				try
				{
					SqlCommand cmd = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
					cmd.CommandType = CommandType.StoredProcedure;
					PolicyTcpIpResourceGroupCollection collection = new PolicyTcpIpResourceGroupCollection();
					using (SqlDataReader dataReader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						while (dataReader.Read())
						{
							collection.Add(PolicyTcpIpResourceGroupImpl.Create(_context, dataReader));
						}
						// Run through all entities of type PolicyTcpIpResourceGroupImpl in cache, and add those who are not
						// already in collection.
						foreach (DBEntity obj in _context.GetKnownListOfType(typeof(PolicyTcpIpResourceGroupImpl)))
						{
							PolicyTcpIpResourceGroupImpl val = (PolicyTcpIpResourceGroupImpl)obj;
							if (!collection.Contains(val)) collection.Add(val);
						}
						return collection;
					}
				}
				finally
				{
					if (!connectionWasAlreadyOpen) _context.Connection.Close();
				}
			}
			/// <summary>
			/// Looks up one group by ID and returns null if there is no row.
			/// </summary>
			public IPolicyTcpIpResourceGroup GetByPrimaryKey(System.Guid ID)
			{
				bool connectionWasAlreadyOpen = (_context.Connection.State == ConnectionState.Open);
				if (!connectionWasAlreadyOpen) _context.Connection.Open();
				try
				{
					SqlCommand cmd = new SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
					cmd.CommandType = CommandType.StoredProcedure;
					SqlParameter parID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
					parID.Value = ID;
					cmd.Parameters.Add(parID);
					using (SqlDataReader dataReader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						if (!dataReader.Read())
							return null;
						else
						{
							PolicyTcpIpResourceGroupImpl entity = PolicyTcpIpResourceGroupImpl.Create(_context, dataReader);
							return entity;
						}
					}
				}
				finally
				{
					if (!connectionWasAlreadyOpen) _context.Connection.Close();
				}
			}
			/// <summary>
			/// Looks up by Name through its own procedure and returns null when there is no row.
			/// Only the first row is used, so any further matches are ignored.
			/// </summary>
			public IPolicyTcpIpResourceGroup GetSingleByName(string Name)
			{
				bool connectionWasAlreadyOpen = (_context.Connection.State == ConnectionState.Open);
				if (!connectionWasAlreadyOpen) _context.Connection.Open();
				try
				{
					SqlCommand cmd = new SqlCommand(_selectByName, _context.SqlConnection, _context.SqlTransaction);
					cmd.CommandType = CommandType.StoredProcedure;
					SqlParameter parName = new SqlParameter("@@p0", SqlDbType.NVarChar);
					parName.Value = Name;
					cmd.Parameters.Add(parName);
					using (SqlDataReader dataReader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						PolicyTcpIpResourceGroupImpl entity = null;
						// If Read returns false, entity stays null and that null is returned.
						if (dataReader.Read())
						{
							entity = PolicyTcpIpResourceGroupImpl.Create(_context, dataReader);
						}
						return entity;
					}
				}
				finally
				{
					if (!connectionWasAlreadyOpen) _context.Connection.Close();
				}
			}

			/// <summary>
			/// The name lookup gets its own procedure, separate from the primary-key select.
			/// </summary>
			private static string _selectAllSql = "ctx_S_366";
			private static string _selectByPrimaryKey = "ctx_S_367";
			private static string _selectByName = "ctx_S_368";
			private static string _updateSql = "ctx_U_369";
			private static string _insertSql = "ctx_I_370";
			private static string _deleteSql = "ctx_D_371";

            private Context _context;
		}

        /// <summary>
        /// Class to represent access to the SQL table "PolicyUnc"
        /// </summary>
        public partial class PolicyUncInner : DBObject
        {
            /// <summary>
            /// Holds the context whose connection, transaction and registry this accessor uses.
            /// </summary>
            private Context _context;

            /// <summary>
            /// Registers this accessor under typeof(PolicyUncImpl) so the context can associate
            /// that entity type with it.
            /// </summary>
            public PolicyUncInner(Context context)
            {
                _context = context;
                _context.AddDBObject(typeof(PolicyUncImpl), this);
            }

            /// <summary>
            /// The connection must already be open. The group ID, DisplayName, UncPath and Publish
            /// are sent, followed by the ID and timestamp.
            /// </summary>
            public override void DoUpdate(DBEntity ent)
            {
                IPolicyUnc pu = (IPolicyUnc)ent;
                SqlCommand cmd = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter parPolicyUncResourceGroupID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                parPolicyUncResourceGroupID.Value = pu.PolicyUncResourceGroupID;
                cmd.Parameters.Add(parPolicyUncResourceGroupID);
                SqlParameter parDisplayName = new SqlParameter("@@p1", SqlDbType.NVarChar);
                parDisplayName.Value = pu.DisplayName;
                cmd.Parameters.Add(parDisplayName);
                SqlParameter parUncPath = new SqlParameter("@@p2", SqlDbType.NVarChar);
                parUncPath.Value = pu.UncPath;
                cmd.Parameters.Add(parUncPath);
                // Publish travels as Bit, so the entity's value maps to 0 or 1 in the column.
                SqlParameter parPublish = new SqlParameter("@@p3", SqlDbType.Bit);
                parPublish.Value = pu.Publish;
                cmd.Parameters.Add(parPublish);
                SqlParameter parID = new SqlParameter("@@p4", SqlDbType.UniqueIdentifier);
                parID.Value = pu.ID;
                cmd.Parameters.Add(parID);
                SqlParameter parTimestamp = new SqlParameter("@@p5", SqlDbType.Binary, 8);
                parTimestamp.Value = pu.Timestamp;
                cmd.Parameters.Add(parTimestamp);
                // As in the other writes, the procedure must return an int count, and only exactly
                // 1 counts as success.
                int nrows = (int)cmd.ExecuteScalar();
                if (nrows != 1)
                {
                    throw new ConcurrencyException("Optimistic collision", null, ent);
                }
            }
        }
    }
}
