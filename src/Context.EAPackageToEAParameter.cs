/*
 * Inner data classes of Context translate reads and writes of several entity types into calls to
 * SQL Server stored procedures, all through the single Context each one holds. Read methods open
 * the context's connection only when it is closed and run a procedure through a sequential data
 * reader. They build each result with the matching Impl type's Create and close the connection
 * only if they opened it. DoInsert, DoUpdate and DoDelete never open the connection themselves;
 * they send entity properties as numbered @@pN parameters and raise ConcurrencyException unless
 * the procedure reports exactly one affected row. GetAll also adds entities the context already
 * tracks, and each constructor registers its object with the context under the entity's Impl type.
 */
using System;
using Obrotro.AccessObjects;
using System.Data;
using System.Data.SqlClient;
using System.IO;

namespace Obrotro.Msam.AccessObjects
{
	/// <summary>
	/// Context is the entry point to Access Objects for updating, deleting, and inserting persistent data.
	/// </summary>
	public partial class Context : ContextBase, IDisposable
	{
		#region public class EAPackageInner
        /// <summary>
        /// Data inner class for EAPackage --
        /// Provides the implementation for insert, update, and delete on EAPackage.
        /// </summary>
		public partial class EAPackageInner: DBObject
		{
            /// <summary>
            /// GetByPrimaryKey -- Returns an IEAPackage by its primary key.
            /// </summary>
            /// 
            /// <param name="ID"></param> 
            /// <returns>Returns IEAPackage.</returns>

			public IEAPackage GetByPrimaryKey(
             Guid ID)
			{
				// wasOpen records whether the caller already had the connection open, so the
				// finally block closes only a connection this method opened itself and leaves a
				// caller's open connection, and any transaction running on it, untouched.
				bool wasOpen = (_context.Connection.State == ConnectionState.Open);

				if (!wasOpen)
				{
					_context.Connection.Open();
				}

				try
				{
					// The command carries the context's transaction as well as its connection;
					// ADO.NET refuses to run a command on a connection with a pending local
					// transaction unless the command is enlisted in it, and enlisting lets this
					// read see changes made earlier in that transaction.
					SqlCommand cmd = new SqlCommand(_selectByPrimaryKey,
					 _context.SqlConnection,
					 _context.SqlTransaction);

					// The command text is a procedure name, and SQL Server binds procedure
					// parameters by name, so "@@p0" must match the name the procedure declares;
					// its position in the collection does not matter.
					cmd.CommandType = System.Data.CommandType.StoredProcedure;
					SqlParameter param0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
					param0.Value = ID;
					cmd.Parameters.Add(param0);


					// SequentialAccess streams each row's columns, so EAPackageImpl.Create must
					// read them in ascending column order and read each one only once; reading an
					// earlier column after a later one throws.
					using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						// A missing key yields null rather than an exception; returning from
						// inside the using and try blocks still disposes the reader and runs the
						// finally block, so the connection is closed if this method opened it.
						if (!reader.Read())
							return null;

						// Only the first row is turned into an entity; if the procedure returned
						// more rows they are never read.
						EAPackageImpl retVal = EAPackageImpl.Create(_context, reader);
						return retVal;
					}
				}
				finally
				{
					// This runs on every exit path, including the null return and any exception
					// from Open's successors, so a connection opened at the top is never left open
					// by this method.
					if (!wasOpen)
					{
						_context.Connection.Close();
					}
				}
			}

            /// <summary>
            /// GetByEAPackageGroupingID -- Returns a collection of IEAPackages.
            /// </summary>
            /// 
            /// <param name="EAPackageGroupingID"></param> 
            /// <returns>Returns EAPackageCollection.</returns>

			public EAPackageCollection GetByEAPackageGroupingID(
             Guid EAPackageGroupingID)
			{
				// Uses the same open-if-closed, close-only-if-opened pattern as GetByPrimaryKey.
				bool wasOpen = (_context.Connection.State == ConnectionState.Open);

				if (!wasOpen)
				{
					_context.Connection.Open();
				}

				try
				{
					SqlCommand cmd = new SqlCommand(_selectByEAPackageGroupingID,
					 _context.SqlConnection,
					 _context.SqlTransaction);

					cmd.CommandType = System.Data.CommandType.StoredProcedure;
					SqlParameter param0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
					param0.Value = EAPackageGroupingID;
					cmd.Parameters.Add(param0);


					using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						// The collection is created only after the reader opens, and it is
						// returned empty rather than null when the procedure yields no rows;
						// unlike GetAll, entities the context tracks are not merged in.
						EAPackageCollection retCol = new
						    EAPackageCollection();

						while (reader.Read())
						{
							// Each row becomes a separate entity in the order the procedure
							// returns the rows; the collection is not sorted or deduplicated here.
							retCol.Add(EAPackageImpl.Create(_context, reader));
						}
						return retCol;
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
            /// GetSingleByIdentifyingUriVersionMajorVersionMinorVersionBuildVersionRevision -- Returns an IEAPackage by its alternative key.
            /// </summary>
            /// 
            /// <param name="IdentifyingUri"></param>
            /// <param name="VersionMajor"></param>
            /// <param name="VersionMinor"></param>
            /// <param name="VersionBuild"></param>
            /// <param name="VersionRevision"></param> 
            /// <returns>Returns IEAPackage.</returns>

			public IEAPackage GetSingleByIdentifyingUriVersionMajorVersionMinorVersionBuildVersionRevision(
             string IdentifyingUri,
             int VersionMajor,
             int VersionMinor,
             int VersionBuild,
             int VersionRevision)
			{
				bool wasOpen = (_context.Connection.State == ConnectionState.Open);

				if (!wasOpen)
				{
					_context.Connection.Open();
				}

				try
				{
					SqlCommand cmd = new SqlCommand(_selectByIdentifyingUriVersionMajorVersionMinorVersionBuildVersionRevision,
					 _context.SqlConnection,
					 _context.SqlTransaction);

					cmd.CommandType = System.Data.CommandType.StoredProcedure;
					// The URI goes as non-Unicode VarChar with no size given, so ADO.NET infers
					// the length from the value; a null IdentifyingUri leaves the parameter
					// unsent, and the procedure then uses its default or fails.
					SqlParameter param0 = new SqlParameter("@@p0", SqlDbType.VarChar);
					param0.Value = IdentifyingUri;
					cmd.Parameters.Add(param0);

					// The four version parts are plain ints, so each may take any Int32 value
					// including negatives; no range check happens here.
					SqlParameter param1 = new SqlParameter("@@p1", SqlDbType.Int);
					param1.Value = VersionMajor;
					cmd.Parameters.Add(param1);

					SqlParameter param2 = new SqlParameter("@@p2", SqlDbType.Int);
					param2.Value = VersionMinor;
					cmd.Parameters.Add(param2);

					SqlParameter param3 = new SqlParameter("@@p3", SqlDbType.Int);
					param3.Value = VersionBuild;
					cmd.Parameters.Add(param3);

					SqlParameter param4 = new SqlParameter("@@p4", SqlDbType.Int);
					param4.Value = VersionRevision;
					cmd.Parameters.Add(param4);


					using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						// Same null-on-miss result as GetByPrimaryKey, written with a variable
						// instead of an early return; any row after the first is never read.
						EAPackageImpl retVal = null;
						if (reader.Read())
						{
							retVal = EAPackageImpl.Create(_context, reader);
						}
						return retVal;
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
            /// GetByIdentifyingUri -- Returns a collection of IEAPackages.
            /// </summary>
            /// 
            /// <param name="IdentifyingUri"></param> 
            /// <returns>Returns EAPackageCollection.</returns>

			public EAPackageCollection GetByIdentifyingUri(
             string IdentifyingUri)
			{
				// Returns every row the procedure yields for the URI, wrapped as entities, in the
				// order the procedure yields them.
				bool wasOpen = (_context.Connection.State == ConnectionState.Open);

				if (!wasOpen)
				{
					_context.Connection.Open();
				}

				try
				{
					SqlCommand cmd = new SqlCommand(_selectByIdentifyingUri,
					 _context.SqlConnection,
					 _context.SqlTransaction);

					cmd.CommandType = System.Data.CommandType.StoredProcedure;
					// Same VarChar handling as the alternate-key lookup, so a null URI is likewise
					// left unsent.
					SqlParameter param0 = new SqlParameter("@@p0", SqlDbType.VarChar);
					param0.Value = IdentifyingUri;
					cmd.Parameters.Add(param0);


					using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						EAPackageCollection retCol = new
						    EAPackageCollection();

						while (reader.Read())
						{
							retCol.Add(EAPackageImpl.Create(_context, reader));
						}
						// An empty collection is returned when nothing matches, so callers can
						// iterate the result without a null check.
						return retCol;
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
			/// These static fields hold the procedure names the methods pass as command text; they
			/// are shared by every instance of this class and are not readonly.
			/// </summary>
			private static string _selectAllSql = "ctx_S_104";

			private static string _selectByPrimaryKey = "ctx_S_105";

			private static string _selectByIdentifyingUriVersionMajorVersionMinorVersionBuildVersionRevision = "ctx_S_106";

			private static string _selectByIdentifyingUri = "ctx_S_107";

			private static string _updateSql = "ctx_U_108";

			private static string _insertSql = "ctx_I_109";

			private static string _deleteSql = "ctx_D_110";

			/// <summary>
			/// Procedure name used by GetByEAPackageGroupingID.
			/// </summary>
			private static string _selectByEAPackageGroupingID = "ctx_S_111";

		}
		#endregion
		#region public class EAPackageGroupingInner
		/// <summary>
		/// Data inner class for EAPackageGrouping --
		/// Provides the implementation for insert, update, and delete on EAPackageGrouping.
		/// </summary>
		public class EAPackageGroupingInner: DBObject
		{
			/// <summary>
			/// Constructor for EAPackageGrouping.
            /// We reserve the right to change the constructor signature.
			/// </summary>
            /// <param name="context">Context</param>
            /// <returns>Nothing</returns>
			public EAPackageGroupingInner(Context context)
			{
				// _context is stored before registration so this object is fully usable once the
				// context holds it; AddDBObject files this instance under the
				// EAPackageGroupingImpl type.
				_context = context;
                _context.AddDBObject(typeof(EAPackageGroupingImpl), this);
			}
			/// <summary>
			/// The one context whose connection, transaction and tracked-entity list every method
			/// of this class uses.
			/// </summary>
			private Context _context;

            /// <summary>
            /// DoUpdate performs an update to the database for one row in the EAPackageGrouping table.
            /// </summary>
            /// <param name="ent">ent</param>
            /// <returns>Nothing</returns>
			public override void DoUpdate(DBEntity ent)
			{
				// The cast throws InvalidCastException if the entity handed in is not an
				// IEAPackageGrouping.
				IEAPackageGrouping target = (IEAPackageGrouping) ent;
				// No Open call here: DoUpdate expects the connection to be open already, and
				// ExecuteScalar on a closed connection throws InvalidOperationException.
				SqlCommand cmd = new SqlCommand(_updateSql,
					_context.SqlConnection,
					_context.SqlTransaction);

				cmd.CommandType = CommandType.StoredProcedure;

				// Update sends the changed Name first and the key ID last; because binding is by
				// name, these numbers must match the procedure's parameter names.
				SqlParameter param0 = new SqlParameter("@@p0", SqlDbType.NVarChar);
				param0.Value = target.Name;
				cmd.Parameters.Add(param0);

				SqlParameter param1 = new SqlParameter("@@p1", SqlDbType.UniqueIdentifier);
				param1.Value = target.ID;
				cmd.Parameters.Add(param1);

				// ExecuteScalar returns the first column of the first row, and the cast expects an
				// int there; if the procedure returns no row, the null cannot be unboxed and the
				// cast throws before the count check.
				int count = (int) cmd.ExecuteScalar();

				// Exactly one affected row is required. A result of 0, or of 2 or more, raises
				// ConcurrencyException carrying the entity so the caller can tell which one
				// failed.
				if (count != 1)
				{
					throw new ConcurrencyException("Optimistic collision", null, ent);
				}
			}

            /// <summary>
            /// DoInsert performs an insert of a row into the EAPackageGrouping table.
            /// </summary>
            /// <param name="ent">ent</param>
            /// <returns>Nothing</returns>
			public override void DoInsert(DBEntity ent)
			{
				IEAPackageGrouping target = (IEAPackageGrouping) ent;
				SqlCommand cmd = new SqlCommand(_insertSql,
					_context.SqlConnection,
					_context.SqlTransaction);

				cmd.CommandType = CommandType.StoredProcedure;

				// Insert puts ID first, then Name, which is the reverse of the update's order, so
				// each procedure's numbering must be followed separately.
				SqlParameter param0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
				param0.Value = target.ID;
				cmd.Parameters.Add(param0);

				SqlParameter param1 = new SqlParameter("@@p1", SqlDbType.NVarChar);
				param1.Value = target.Name;
				cmd.Parameters.Add(param1);

				// Insert uses the same single-row check, so a procedure result other than 1 is
				// reported as ConcurrencyException rather than a plain SQL error.
				int count = (int) cmd.ExecuteScalar();

				if (count != 1)
				{
					throw new ConcurrencyException("Optimistic collision", null, ent);
				}
			}

            /// <summary>
            /// DoDelete performs a delete on one row from the EAPackageGrouping table.
            /// </summary>
            /// <param name="ent">ent</param>
            /// <returns>Nothing</returns>
			public override void DoDelete(DBEntity ent)
			{
				IEAPackageGrouping target = (IEAPackageGrouping) ent;
				SqlCommand cmd = new SqlCommand(_deleteSql,
					_context.SqlConnection,
					_context.SqlTransaction);

				cmd.CommandType = CommandType.StoredProcedure;

				// Delete identifies the row by ID alone.
				SqlParameter param0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
				param0.Value = target.ID;
				cmd.Parameters.Add(param0);

				int count = (int) cmd.ExecuteScalar();

				if (count != 1)
				{
					throw new ConcurrencyException("Optimistic collision", null, ent);
				}
			}

            /// <summary>
            /// GetAll -- Returns an unordered collection of all IEAPackageGroupings (all rows from EAPackageGrouping).
            /// </summary>
            /// 
            /// <returns>Returns EAPackageGroupingCollection.</returns>

			public EAPackageGroupingCollection GetAll()
			{
				// GetAll manages the connection itself with the open-if-closed pattern, unlike the
				// Do methods.
				bool wasOpen = (_context.Connection.State == ConnectionState.Open);

				if (!wasOpen)
				{
					_context.Connection.Open();
				}

				try
				{
					SqlCommand cmd = new SqlCommand(_selectAllSql,
					 _context.SqlConnection,
					 _context.SqlTransaction);

					cmd.CommandType = System.Data.CommandType.StoredProcedure;

					// The result collection is created before the reader so the database rows and
					// the tracked entities end up in one collection.
					EAPackageGroupingCollection retCol = new
					    EAPackageGroupingCollection();

					using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						while (reader.Read())
						{
							retCol.Add(EAPackageGroupingImpl.Create(_context, reader));
						}

						// Iterate through loaded objects, adding missing objects to collection
						foreach (DBEntity item in _context.GetKnownListOfType(typeof(EAPackageGroupingImpl)))
						{
							// Example: if the database returns A and B while the context tracks B
							// and C, the result is A, B, C, provided Contains recognises the
							// loaded B as the tracked B.
							IEAPackageGrouping rItem = (IEAPackageGrouping) item;
							// The Contains check keeps tracked entities from appearing twice;
							// whether it matches depends on the collection's equality test, not on
							// anything done here.
							if (!retCol.Contains(rItem))
								retCol.Add(rItem);
						}

						// Database rows come first in the result, followed by the tracked entities
						// the query did not return.
						return retCol;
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
            /// GetByPrimaryKey -- Returns an IEAPackageGrouping by its primary key.
            /// </summary>
            /// 
            /// <param name="ID"></param> 
            /// <returns>Returns IEAPackageGrouping.</returns>

			public IEAPackageGrouping GetByPrimaryKey(
             Guid ID)
			{
				// Unlike GetAll, this lookup consults only the database, so an entity tracked by
				// the context but not returned by the procedure yields null.
				bool wasOpen = (_context.Connection.State == ConnectionState.Open);

				if (!wasOpen)
				{
					_context.Connection.Open();
				}

				try
				{
					SqlCommand cmd = new SqlCommand(_selectByPrimaryKey,
					 _context.SqlConnection,
					 _context.SqlTransaction);

					cmd.CommandType = System.Data.CommandType.StoredProcedure;
					SqlParameter param0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
					param0.Value = ID;
					cmd.Parameters.Add(param0);


					using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						if (!reader.Read())
							return null;

						// Built from the first row only, under the same SequentialAccess
						// column-order rule as the other readers.
						EAPackageGroupingImpl retVal = EAPackageGroupingImpl.Create(_context, reader);
						return retVal;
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
			/// Procedure names for this class; static and shared by every instance.
			/// </summary>
			private static string _selectAllSql = "ctx_S_112";

			private static string _selectByPrimaryKey = "ctx_S_113";

			private static string _updateSql = "ctx_U_114";

			private static string _insertSql = "ctx_I_115";

			private static string _deleteSql = "ctx_D_116";

		}
		#endregion
		#region public class EAPackageOutputInner
        /// <summary>
        /// Data inner class for EAPackageOutput --
        /// Provides the implementation for insert, update, and delete on EAPackageOutput.
        /// </summary>
		public class EAPackageOutputInner: DBObject
		{
			/// <summary>
			/// Constructor for EAPackageOutput.
            /// We reserve the right to change the constructor signature.
			/// </summary>
            /// <param name="context">Context</param>
            /// <returns>Nothing</returns>
			public EAPackageOutputInner(Context context)
			{
				// Stores the context and registers this object under EAPackageOutputImpl, in the
				// same way as the other inner classes.
				_context = context;
                _context.AddDBObject(typeof(EAPackageOutputImpl), this);
			}
			/// <summary>
			/// The shared context supplying the connection, the transaction and the tracked-entity
			/// list.
			/// </summary>
			private Context _context;

            /// <summary>
            /// DoUpdate performs an update to the database for one row in the EAPackageOutput table.
            /// </summary>
            /// <param name="ent">ent</param>
            /// <returns>Nothing</returns>
			public override void DoUpdate(DBEntity ent)
			{
				// Expects an open connection, as DoUpdate in the grouping class does; the cast
				// throws if the entity is not an IEAPackageOutput.
				IEAPackageOutput target = (IEAPackageOutput) ent;
				SqlCommand cmd = new SqlCommand(_updateSql,
					_context.SqlConnection,
					_context.SqlTransaction);

				cmd.CommandType = CommandType.StoredProcedure;

				// Update sends the data columns as @@p0 to @@p6, then the key ID as @@p7 and
				// Timestamp as @@p8; adding a column means renumbering to match the procedure's
				// parameter names.
				SqlParameter param0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
				param0.Value = target.EAPackageID;
				cmd.Parameters.Add(param0);

				SqlParameter param1 = new SqlParameter("@@p1", SqlDbType.NVarChar);
				param1.Value = target.InternalName;
				cmd.Parameters.Add(param1);

				SqlParameter param2 = new SqlParameter("@@p2", SqlDbType.NVarChar);
				param2.Value = target.OutputType;
				cmd.Parameters.Add(param2);

				// Position is sent as Int; no range or uniqueness check on it happens here.
				SqlParameter param3 = new SqlParameter("@@p3", SqlDbType.Int);
				param3.Value = target.Position;
				cmd.Parameters.Add(param3);

				SqlParameter param4 = new SqlParameter("@@p4", SqlDbType.NVarChar);
				// String values such as DefaultValue that are null leave their parameter unsent,
				// so the procedure sees its default or fails.
				param4.Value = target.DefaultValue;
				cmd.Parameters.Add(param4);

				SqlParameter param5 = new SqlParameter("@@p5", SqlDbType.NVarChar);
				param5.Value = target.ExternalNameResourceID;
				cmd.Parameters.Add(param5);

				SqlParameter param6 = new SqlParameter("@@p6", SqlDbType.NVarChar);
				param6.Value = target.DescriptionResourceID;
				cmd.Parameters.Add(param6);

				SqlParameter param7 = new SqlParameter("@@p7", SqlDbType.UniqueIdentifier);
				param7.Value = target.ID;
				cmd.Parameters.Add(param7);

				// Timestamp is sent as an 8-byte Binary, the size of a SQL Server rowversion,
				// together with the ID, so the procedure receives the version the entity was read
				// with.
				SqlParameter param8 = new SqlParameter("@@p8", SqlDbType.Binary, 8);
				param8.Value = target.Timestamp;
				cmd.Parameters.Add(param8);

				// The first column of the first result row is cast to int and taken as the number
				// of affected rows; a count other than 1 becomes a ConcurrencyException below.
				int count = (int) cmd.ExecuteScalar();

				if (count != 1)
				{
					throw new ConcurrencyException("Optimistic collision", null, ent);
				}
			}

            /// <summary>
            /// DoInsert performs an insert of a row into the EAPackageOutput table.
            /// </summary>
            /// <param name="ent">ent</param>
            /// <returns>Nothing</returns>
			public override void DoInsert(DBEntity ent)
			{
				IEAPackageOutput target = (IEAPackageOutput) ent;
				SqlCommand cmd = new SqlCommand(_insertSql,
					_context.SqlConnection,
					_context.SqlTransaction);

				cmd.CommandType = CommandType.StoredProcedure;

				// Insert sends ID first and no Timestamp, with the data columns following in the
				// same relative order as in the update.
				SqlParameter param0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
				param0.Value = target.ID;
				cmd.Parameters.Add(param0);

				SqlParameter param1 = new SqlParameter("@@p1", SqlDbType.UniqueIdentifier);
				param1.Value = target.EAPackageID;
				cmd.Parameters.Add(param1);

				SqlParameter param2 = new SqlParameter("@@p2", SqlDbType.NVarChar);
				param2.Value = target.InternalName;
				cmd.Parameters.Add(param2);

				SqlParameter param3 = new SqlParameter("@@p3", SqlDbType.NVarChar);
				param3.Value = target.OutputType;
				cmd.Parameters.Add(param3);

				SqlParameter param4 = new SqlParameter("@@p4", SqlDbType.Int);
				param4.Value = target.Position;
				cmd.Parameters.Add(param4);

				SqlParameter param5 = new SqlParameter("@@p5", SqlDbType.NVarChar);
				param5.Value = target.DefaultValue;
				cmd.Parameters.Add(param5);

				SqlParameter param6 = new SqlParameter("@@p6", SqlDbType.NVarChar);
				param6.Value = target.ExternalNameResourceID;
				cmd.Parameters.Add(param6);

				SqlParameter param7 = new SqlParameter("@@p7", SqlDbType.NVarChar);
				param7.Value = target.DescriptionResourceID;
				cmd.Parameters.Add(param7);

				// Same one-row rule as the other writes; the entity is attached to the exception.
				int count = (int) cmd.ExecuteScalar();

				if (count != 1)
				{
					throw new ConcurrencyException("Optimistic collision", null, ent);
				}
			}

            /// <summary>
            /// DoDelete performs a delete on one row from the EAPackageOutput table.
            /// </summary>
            /// <param name="ent">ent</param>
            /// <returns>Nothing</returns>
			public override void DoDelete(DBEntity ent)
			{
				IEAPackageOutput target = (IEAPackageOutput) ent;
				SqlCommand cmd = new SqlCommand(_deleteSql,
					_context.SqlConnection,
					_context.SqlTransaction);

				cmd.CommandType = CommandType.StoredProcedure;

				// Delete sends the ID and the Timestamp the entity holds, so the two values must
				// still describe the same row version.
				SqlParameter param0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
				param0.Value = target.ID;
				cmd.Parameters.Add(param0);

				SqlParameter param1 = new SqlParameter("@@p1", SqlDbType.Binary, 8);
				param1.Value = target.Timestamp;
				cmd.Parameters.Add(param1);

				int count = (int) cmd.ExecuteScalar();

				if (count != 1)
				{
					throw new ConcurrencyException("Optimistic collision", null, ent);
				}
			}

            /// <summary>
            /// GetAll -- Returns an unordered collection of all IEAPackageOutputs (all rows from EAPackageOutput).
            /// </summary>
            /// 
            /// <returns>Returns EAPackageOutputCollection.</returns>

			public EAPackageOutputCollection GetAll()
			{
				// Loads all rows and then adds the tracked EAPackageOutputImpl entities the query
				// did not return, as GetAll does for groupings.
				bool wasOpen = (_context.Connection.State == ConnectionState.Open);

				if (!wasOpen)
				{
					_context.Connection.Open();
				}

				try
				{
					SqlCommand cmd = new SqlCommand(_selectAllSql,
					 _context.SqlConnection,
					 _context.SqlTransaction);

					cmd.CommandType = System.Data.CommandType.StoredProcedure;

					EAPackageOutputCollection retCol = new
					    EAPackageOutputCollection();

					using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						while (reader.Read())
						{
							retCol.Add(EAPackageOutputImpl.Create(_context, reader));
						}

						// Iterate through loaded objects, adding missing objects to collection
						foreach (DBEntity item in _context.GetKnownListOfType(typeof(EAPackageOutputImpl)))
						{
							IEAPackageOutput rItem = (IEAPackageOutput) item;
							if (!retCol.Contains(rItem))
								retCol.Add(rItem);
						}

						return retCol;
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
            /// GetByPrimaryKey -- Returns an IEAPackageOutput by its primary key.
            /// </summary>
            /// 
            /// <param name="ID"></param> 
            /// <returns>Returns IEAPackageOutput.</returns>

			public IEAPackageOutput GetByPrimaryKey(
             Guid ID)
			{
				// This primary-key lookup also ignores tracked entities and returns null when the
				// procedure yields no row.
				bool wasOpen = (_context.Connection.State == ConnectionState.Open);

				if (!wasOpen)
				{
					_context.Connection.Open();
				}

				try
				{
					SqlCommand cmd = new SqlCommand(_selectByPrimaryKey,
					 _context.SqlConnection,
					 _context.SqlTransaction);

					cmd.CommandType = System.Data.CommandType.StoredProcedure;
					SqlParameter param0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
					param0.Value = ID;
					cmd.Parameters.Add(param0);


					using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						if (!reader.Read())
							return null;

						EAPackageOutputImpl retVal = EAPackageOutputImpl.Create(_context, reader);
						return retVal;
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
            /// GetByEAPackageID -- Returns a collection of IEAPackageOutputs.
            /// </summary>
            /// 
            /// <param name="EAPackageID"></param> 
            /// <returns>Returns EAPackageOutputCollection.</returns>

			public EAPackageOutputCollection GetByEAPackageID(
             Guid EAPackageID)
			{
				// Fetches the rows for one parent ID; tracked entities are not merged in, and an
				// empty collection is returned when nothing matches.
				bool wasOpen = (_context.Connection.State == ConnectionState.Open);

				if (!wasOpen)
				{
					_context.Connection.Open();
				}

				try
				{
					SqlCommand cmd = new SqlCommand(_selectByEAPackageID,
					 _context.SqlConnection,
					 _context.SqlTransaction);

					cmd.CommandType = System.Data.CommandType.StoredProcedure;
					SqlParameter param0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
					param0.Value = EAPackageID;
					cmd.Parameters.Add(param0);


					using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						EAPackageOutputCollection retCol = new
						    EAPackageOutputCollection();

						while (reader.Read())
						{
							// Each row is built by EAPackageOutputImpl.Create, which must read
							// columns in order because of SequentialAccess.
							retCol.Add(EAPackageOutputImpl.Create(_context, reader));
						}
						return retCol;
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
			/// Procedure names for this class; the last one serves the parent-ID lookup.
			/// </summary>
			private static string _selectAllSql = "ctx_S_117";

			private static string _selectByPrimaryKey = "ctx_S_118";

			private static string _updateSql = "ctx_U_119";

			private static string _insertSql = "ctx_I_120";

			private static string _deleteSql = "ctx_D_121";

			private static string _selectByEAPackageID = "ctx_S_122";

		}
		#endregion
		#region public class EAPackageOutputItemInner
        /// <summary>
        /// Data inner class for EAPackageOutputItem --
        /// Provides the implementation for insert, update, and delete on EAPackageOutputItem.
        /// </summary>
		public class EAPackageOutputItemInner: DBObject
		{
			/// <summary>
			/// Constructor for EAPackageOutputItem.
            /// We reserve the right to change the constructor signature.
			/// </summary>
            /// <param name="context">Context</param>
            /// <returns>Nothing</returns>
			public EAPackageOutputItemInner(Context context)
			{
				// Registers this object with the context under EAPackageOutputItemImpl after
				// storing the context.
				_context = context;
                _context.AddDBObject(typeof(EAPackageOutputItemImpl), this);
			}
			/// <summary>
			/// The shared context whose connection and transaction every command here uses.
			/// </summary>
			private Context _context;

            /// <summary>
            /// DoUpdate performs an update to the database for one row in the EAPackageOutputItem table.
            /// </summary>
            /// <param name="ent">ent</param>
            /// <returns>Nothing</returns>
			public override void DoUpdate(DBEntity ent)
			{
				// Expects an open connection; the cast throws if the entity is not an
				// IEAPackageOutputItem.
				IEAPackageOutputItem target = (IEAPackageOutputItem) ent;
				SqlCommand cmd = new SqlCommand(_updateSql,
					_context.SqlConnection,
					_context.SqlTransaction);

				cmd.CommandType = CommandType.StoredProcedure;

				// Update sends the parent ID and Item as @@p0 and @@p1, then the key ID and
				// Timestamp last, the same layout as the output update.
				SqlParameter param0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
				param0.Value = target.EAPackageOutputID;
				cmd.Parameters.Add(param0);

				SqlParameter param1 = new SqlParameter("@@p1", SqlDbType.NVarChar);
				param1.Value = target.Item;
				cmd.Parameters.Add(param1);

				SqlParameter param2 = new SqlParameter("@@p2", SqlDbType.UniqueIdentifier);
				param2.Value = target.ID;
				cmd.Parameters.Add(param2);

				// The 8-byte Timestamp goes with the ID so the procedure receives the row version
				// the entity was loaded with.
				SqlParameter param3 = new SqlParameter("@@p3", SqlDbType.Binary, 8);
				param3.Value = target.Timestamp;
				cmd.Parameters.Add(param3);

				// The returned count must be exactly 1, otherwise ConcurrencyException is raised
				// with this entity.
				int count = (int) cmd.ExecuteScalar();

				if (count != 1)
				{
					throw new ConcurrencyException("Optimistic collision", null, ent);
				}
			}

            /// <summary>
            /// DoInsert performs an insert of a row into the EAPackageOutputItem table.
            /// </summary>
            /// <param name="ent">ent</param>
            /// <returns>Nothing</returns>
			public override void DoInsert(DBEntity ent)
			{
				IEAPackageOutputItem target = (IEAPackageOutputItem) ent;
				SqlCommand cmd = new SqlCommand(_insertSql,
					_context.SqlConnection,
					_context.SqlTransaction);

				cmd.CommandType = CommandType.StoredProcedure;

				// Insert sends ID, parent ID and Item in that order, with no Timestamp.
				SqlParameter param0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
				param0.Value = target.ID;
				cmd.Parameters.Add(param0);

				SqlParameter param1 = new SqlParameter("@@p1", SqlDbType.UniqueIdentifier);
				param1.Value = target.EAPackageOutputID;
				cmd.Parameters.Add(param1);

				SqlParameter param2 = new SqlParameter("@@p2", SqlDbType.NVarChar);
				param2.Value = target.Item;
				cmd.Parameters.Add(param2);

				int count = (int) cmd.ExecuteScalar();

				if (count != 1)
				{
					throw new ConcurrencyException("Optimistic collision", null, ent);
				}
			}

            /// <summary>
            /// DoDelete performs a delete on one row from the EAPackageOutputItem table.
            /// </summary>
            /// <param name="ent">ent</param>
            /// <returns>Nothing</returns>
			public override void DoDelete(DBEntity ent)
			{
				IEAPackageOutputItem target = (IEAPackageOutputItem) ent;
				SqlCommand cmd = new SqlCommand(_deleteSql,
					_context.SqlConnection,
					_context.SqlTransaction);

				cmd.CommandType = CommandType.StoredProcedure;

				// Delete sends the ID and the Timestamp as the key and version the procedure
				// checks.
				SqlParameter param0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
				param0.Value = target.ID;
				cmd.Parameters.Add(param0);

				SqlParameter param1 = new SqlParameter("@@p1", SqlDbType.Binary, 8);
				param1.Value = target.Timestamp;
				cmd.Parameters.Add(param1);

				// The same single-row rule applies to deletes, so a result of 0 is raised as
				// ConcurrencyException.
				int count = (int) cmd.ExecuteScalar();

				if (count != 1)
				{
					throw new ConcurrencyException("Optimistic collision", null, ent);
				}
			}

            /// <summary>
            /// GetAll -- Returns an unordered collection of all IEAPackageOutputItems (all rows from EAPackageOutputItem).
            /// </summary>
            /// 
            /// <returns>Returns EAPackageOutputItemCollection.</returns>

			public EAPackageOutputItemCollection GetAll()
			{
				// Same merge of database rows and tracked entities as the other GetAll methods,
				// here for EAPackageOutputItemImpl.
				bool wasOpen = (_context.Connection.State == ConnectionState.Open);

				if (!wasOpen)
				{
					_context.Connection.Open();
				}

				try
				{
					SqlCommand cmd = new SqlCommand(_selectAllSql,
					 _context.SqlConnection,
					 _context.SqlTransaction);

					cmd.CommandType = System.Data.CommandType.StoredProcedure;

					EAPackageOutputItemCollection retCol = new
					    EAPackageOutputItemCollection();

					using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						while (reader.Read())
						{
							retCol.Add(EAPackageOutputItemImpl.Create(_context, reader));
						}

						// Iterate through loaded objects, adding missing objects to collection
						foreach (DBEntity item in _context.GetKnownListOfType(typeof(EAPackageOutputItemImpl)))
						{
							// The cast assumes every entity the context lists for this type
							// implements IEAPackageOutputItem.
							IEAPackageOutputItem rItem = (IEAPackageOutputItem) item;
							if (!retCol.Contains(rItem))
								retCol.Add(rItem);
						}

						return retCol;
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
            /// GetByPrimaryKey -- Returns an IEAPackageOutputItem by its primary key.
            /// </summary>
            /// 
            /// <param name="ID"></param> 
            /// <returns>Returns IEAPackageOutputItem.</returns>

			public IEAPackageOutputItem GetByPrimaryKey(
             Guid ID)
			{
				// Reads only the database; returns null on no row.
				bool wasOpen = (_context.Connection.State == ConnectionState.Open);

				if (!wasOpen)
				{
					_context.Connection.Open();
				}

				try
				{
					SqlCommand cmd = new SqlCommand(_selectByPrimaryKey,
					 _context.SqlConnection,
					 _context.SqlTransaction);

					cmd.CommandType = System.Data.CommandType.StoredProcedure;
					SqlParameter param0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
					param0.Value = ID;
					cmd.Parameters.Add(param0);


					using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						if (!reader.Read())
							return null;

						EAPackageOutputItemImpl retVal = EAPackageOutputItemImpl.Create(_context, reader);
						return retVal;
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
            /// GetByEAPackageOutputID -- Returns a collection of IEAPackageOutputItems.
            /// </summary>
            /// 
            /// <param name="EAPackageOutputID"></param> 
            /// <returns>Returns EAPackageOutputItemCollection.</returns>

			public EAPackageOutputItemCollection GetByEAPackageOutputID(
             Guid EAPackageOutputID)
			{
				// Fetches the items for one parent output; the result is empty, never null, when
				// none match, and tracked entities are not added.
				bool wasOpen = (_context.Connection.State == ConnectionState.Open);

				if (!wasOpen)
				{
					_context.Connection.Open();
				}

				try
				{
					SqlCommand cmd = new SqlCommand(_selectByEAPackageOutputID,
					 _context.SqlConnection,
					 _context.SqlTransaction);

					cmd.CommandType = System.Data.CommandType.StoredProcedure;
					SqlParameter param0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
					param0.Value = EAPackageOutputID;
					cmd.Parameters.Add(param0);


					using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						EAPackageOutputItemCollection retCol = new
						    EAPackageOutputItemCollection();

						while (reader.Read())
						{
							retCol.Add(EAPackageOutputItemImpl.Create(_context, reader));
						}
						return retCol;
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
			/// Procedure names for this class; static and shared by every instance.
			/// </summary>
			private static string _selectAllSql = "ctx_S_123";

			private static string _selectByPrimaryKey = "ctx_S_124";

			private static string _updateSql = "ctx_U_125";

			private static string _insertSql = "ctx_I_126";

			private static string _deleteSql = "ctx_D_127";

			private static string _selectByEAPackageOutputID = "ctx_S_128";

		}
		#endregion
		#region public class EAParameterInner
		/// <summary>
		/// Data inner class for EAParameter --
		/// Provides the implementation for insert, update, and delete on EAParameter.
		/// </summary>
		public partial class EAParameterInner: DBObject
		{
			/// <summary>
			/// Constructor for EAParameter.
            /// We reserve the right to change the constructor signature.
			/// </summary>
            /// <param name="context">Context</param>
            /// <returns>Nothing</returns>
			public EAParameterInner(Context context)
			{
				// Registers this object with the context under EAParameterImpl; the methods of
				// this partial class all share the stored context.
				_context = context;
                _context.AddDBObject(typeof(EAParameterImpl), this);
			}
			/// <summary>
			/// Holds the context passed to the constructor; the data methods of this partial class
			/// use it for their connection and transaction.
			/// </summary>
			private Context _context;

		}
		#endregion
	}
}
