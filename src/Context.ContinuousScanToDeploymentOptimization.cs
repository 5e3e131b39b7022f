/*
 * Nested data-access classes load and save several entity types through named stored procedures,
 * using the connection and transaction held by the enclosing Context. Each constructor shown
 * registers its instance with the context under the matching Impl entity type. Read methods open
 * the shared connection only when it is closed and close it again in finally, so callers that
 * already hold it open keep it open. They turn reader rows into entities through the Impl types'
 * Create methods. Write methods (DoUpdate, DoInsert, DoDelete) assume the connection is already
 * open, and they treat any result other than one affected row as an optimistic concurrency
 * failure.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
	public partial class Context : Obrotro.AccessObjects.ContextBase, System.IDisposable
	{
		public partial class ContinuousScanInner : Obrotro.AccessObjects.DBObject
		{
			private static System.String _selectAllSql = "ctx_S_41";
			private static System.String _selectByPrimaryKey = "ctx_S_42";
			private static System.String _selectByName = "ctx_S_43";
			private static System.String _selectByRuleType = "ctx_S_44";
			private static System.String _updateSql = "ctx_U_45";
			private static System.String _insertSql = "ctx_I_46";
			private static System.String _deleteSql = "ctx_D_47";

			/// <summary>
			/// Looks up a scan by name and returns the entity built from the first row, or null
			/// when the procedure returns no rows; any further rows are ignored.
			/// </summary>
			public IContinuousScan GetSingleByName(System.String Name)
			{
				// Records whether this call opened the connection. If the connection is already
				// open, for example because a transaction is running, needClose is false and the
				// connection stays open after the method returns.
				System.Boolean needClose = (_context.Connection.State != ConnectionState.Open);
				if (needClose)
				{
					_context.Connection.Open();
				}
				try
				{
					// Passing the context's SqlTransaction makes the read join whatever
					// transaction the context currently has.
					SqlCommand cmd = new SqlCommand(_selectByName, _context.SqlConnection, _context.SqlTransaction);
					cmd.CommandType = System.Data.CommandType.StoredProcedure;
					// Name
					SqlParameter param_Name = new SqlParameter("@@p0", System.Data.SqlDbType.NVarChar);
					param_Name.Value = Name;
					cmd.Parameters.Add(param_Name);

					// With SequentialAccess, columns must be read in ordinal order, so Create has
					// to consume the reader's columns front to back.
					using(SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						ContinuousScanImpl ret = null;
						// Only the first row is materialized. If the name matches several rows,
						// the rest are discarded when the reader is disposed.
						if (reader.Read())
						ret = ContinuousScanImpl.Create(_context, reader);
						return ret;
					}
				}
				finally
				{
					// Closes the connection only if this method opened it, and does so even when
					// the query throws, so the context's prior connection state is restored.
					if (needClose)
					{
						_context.Connection.Close();
					}
				}
			}

			/// <summary>
			/// Returns every scan with the given RuleType as a new collection, which is empty
			/// rather than null when nothing matches. Unlike GetAll, it does not merge in entities
			/// the context already holds.
			/// </summary>
			public ContinuousScanCollection GetByRuleType(System.String RuleType)
			{
				System.Boolean needClose = (_context.Connection.State != ConnectionState.Open);
				if (needClose)
				{
					_context.Connection.Open();
				}
				try
				{
					SqlCommand cmd = new SqlCommand(_selectByRuleType, _context.SqlConnection, _context.SqlTransaction);
					cmd.CommandType = System.Data.CommandType.StoredProcedure;
					// RuleType
					SqlParameter param_RuleType = new SqlParameter("@@p0", System.Data.SqlDbType.NVarChar);
					param_RuleType.Value = RuleType;
					cmd.Parameters.Add(param_RuleType);

					using(SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						ContinuousScanCollection ret = new ContinuousScanCollection();
						// A Create call is made for each row in the order the procedure returns
						// them; the collection keeps that order.
						while (reader.Read())
						ret.Add(ContinuousScanImpl.Create(_context, reader));
						return ret;
					}
				}
				finally
				{
					if (needClose)
					{
						_context.Connection.Close();
					}
				}
			}
		}

		/// <summary>
		/// Data access for continuous scan expressions: it persists ExpressionID, the binary
		/// Expression, Rank and ID, and reads them back by key, by ExpressionID or all at once.
		/// </summary>
		public class ContinuousScanExpressionInner : Obrotro.AccessObjects.DBObject
		{
			private Context _context;
			private static System.String _selectAllSql = "ctx_S_48";
			private static System.String _selectByPrimaryKey = "ctx_S_49";
			private static System.String _selectByExpressionID = "ctx_S_53";
			private static System.String _updateSql = "ctx_U_50";
			private static System.String _insertSql = "ctx_I_51";
			private static System.String _deleteSql = "ctx_D_52";

			/// <summary>
			/// The context is stored before registration, so the instance is fully usable by the
			/// time the context can route work to it.
			/// </summary>
			public ContinuousScanExpressionInner(Context context)
			{
				_context = context;
				// Registers this object under ContinuousScanExpressionImpl, which is also the type
				// GetAll uses to ask the context for entities it already knows.
				context.AddDBObject(typeof(ContinuousScanExpressionImpl), this);
			}

			public override void DoUpdate(Obrotro.AccessObjects.DBEntity ent)
			{
				IContinuousScanExpression typedEnt = ((IContinuousScanExpression)(ent));
				// No connection is opened here, so the context's connection must already be open
				// when DoUpdate runs; SqlCommand will not execute on a closed connection.
				SqlCommand cmd = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
				cmd.CommandType = System.Data.CommandType.StoredProcedure;
				// ExpressionID
				SqlParameter param_ExpressionID = new SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
				param_ExpressionID.Value = typedEnt.ExpressionID;
				cmd.Parameters.Add(param_ExpressionID);
				// Expression
				SqlParameter param_Expression = new SqlParameter("@@p1", System.Data.SqlDbType.VarBinary);
				param_Expression.Value = typedEnt.Expression;
				cmd.Parameters.Add(param_Expression);
				// Rank
				SqlParameter param_Rank = new SqlParameter("@@p2", System.Data.SqlDbType.Int);
				param_Rank.Value = typedEnt.Rank;
				cmd.Parameters.Add(param_Rank);
				// ID
				SqlParameter param_ID = new SqlParameter("@@p3", System.Data.SqlDbType.UniqueIdentifier);
				param_ID.Value = typedEnt.ID;
				cmd.Parameters.Add(param_ID);
				// Timestamp
				SqlParameter param_Timestamp = new SqlParameter("@@p4", System.Data.SqlDbType.Binary, 8);
				// The 8-byte Timestamp goes with the ID so the procedure can tell whether the row
				// still matches the version this entity was read with.
				param_Timestamp.Value = typedEnt.Timestamp;
				cmd.Parameters.Add(param_Timestamp);
				// ExecuteScalar yields the first column of the first row the procedure returns,
				// unboxed as int. Any value other than 1, such as 0 when no row matched the ID and
				// timestamp, raises ConcurrencyException carrying the entity.
				if (((int)(cmd.ExecuteScalar())) != 1)
				{
					throw(new Obrotro.AccessObjects.ConcurrencyException("Optimistic collision", null, ent));
				}
			}

			/// <summary>
			/// Inserts a new expression using the entity's own ID. No timestamp is sent, so only
			/// the ID and data columns reach the procedure.
			/// </summary>
			public override void DoInsert(Obrotro.AccessObjects.DBEntity ent)
			{
				IContinuousScanExpression typedEnt = ((IContinuousScanExpression)(ent));
				SqlCommand cmd = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
				cmd.CommandType = System.Data.CommandType.StoredProcedure;
				// ID
				SqlParameter param_ID = new SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
				// The parameter order differs from DoUpdate: here ID is @@p0 and the data columns
				// follow, matching the insert procedure's positions.
				param_ID.Value = typedEnt.ID;
				cmd.Parameters.Add(param_ID);
				// ExpressionID
				SqlParameter param_ExpressionID = new SqlParameter("@@p1", System.Data.SqlDbType.UniqueIdentifier);
				param_ExpressionID.Value = typedEnt.ExpressionID;
				cmd.Parameters.Add(param_ExpressionID);
				// Expression
				SqlParameter param_Expression = new SqlParameter("@@p2", System.Data.SqlDbType.VarBinary);
				param_Expression.Value = typedEnt.Expression;
				cmd.Parameters.Add(param_Expression);
				// Rank
				SqlParameter param_Rank = new SqlParameter("@@p3", System.Data.SqlDbType.Int);
				param_Rank.Value = typedEnt.Rank;
				cmd.Parameters.Add(param_Rank);
				// The insert procedure is expected to return 1; any other count is reported the
				// same way as an update collision.
				if (((int)(cmd.ExecuteScalar())) != 1)
				{
					throw(new Obrotro.AccessObjects.ConcurrencyException("Optimistic collision", null, ent));
				}
			}

			/// <summary>
			/// Deletes by ID and Timestamp, so a row changed since it was read is not removed and
			/// instead triggers ConcurrencyException.
			/// </summary>
			public override void DoDelete(Obrotro.AccessObjects.DBEntity ent)
			{
				IContinuousScanExpression typedEnt = ((IContinuousScanExpression)(ent));
				SqlCommand cmd = new SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
				cmd.CommandType = System.Data.CommandType.StoredProcedure;
				// ID
				SqlParameter param_ID = new SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
				param_ID.Value = typedEnt.ID;
				cmd.Parameters.Add(param_ID);
				// Timestamp
				SqlParameter param_Timestamp = new SqlParameter("@@p1", System.Data.SqlDbType.Binary, 8);
				param_Timestamp.Value = typedEnt.Timestamp;
				cmd.Parameters.Add(param_Timestamp);
				if (((int)(cmd.ExecuteScalar())) != 1)
				{
					throw(new Obrotro.AccessObjects.ConcurrencyException("Optimistic collision", null, ent));
				}
			}

			/// <summary>
			/// Returns all stored expressions plus any expressions the context holds that the
			/// database query did not return.
			/// </summary>
			public ContinuousScanExpressionCollection GetAll()
			{
				System.Boolean needClose = (_context.Connection.State != ConnectionState.Open);
				if (needClose)
				{
					_context.Connection.Open();
				}
				try
				{
					SqlCommand cmd = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
					cmd.CommandType = System.Data.CommandType.StoredProcedure;
					// The result collection is created before the reader opens, so the merge step
					// below can add to it while the reader is still in scope.
					ContinuousScanExpressionCollection ret = new ContinuousScanExpressionCollection();
					using(SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						while (reader.Read())
						{
							ret.Add(ContinuousScanExpressionImpl.Create(_context, reader));
						}
						// Merges the context's known entities into the database rows. For example,
						// if the database returns A and B and the context knows B and C, the
						// result is A, B, C, provided Contains matches B.
						foreach (Obrotro.AccessObjects.DBEntity entity in _context.GetKnownListOfType(typeof(ContinuousScanExpressionImpl)))
						{
							IContinuousScanExpression typedEntity = ((IContinuousScanExpression)(entity));
							// Duplicate detection relies on IList.Contains, so whether two
							// instances count as the same entity depends on the collection's and
							// entity's equality.
							if (!((IList)(ret)).Contains(typedEntity))
							ret.Add(typedEntity);
						}
						return ret;
					}
				}
				finally
				{
					if (needClose)
					{
						_context.Connection.Close();
					}
				}
			}

			/// <summary>
			/// Returns the expression with the given ID, or null when the procedure returns no row.
			/// </summary>
			public IContinuousScanExpression GetByPrimaryKey(System.Guid ID)
			{
				System.Boolean needClose = (_context.Connection.State != ConnectionState.Open);
				if (needClose)
				{
					_context.Connection.Open();
				}
				try
				{
					SqlCommand cmd = new SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
					cmd.CommandType = System.Data.CommandType.StoredProcedure;
					// ID
					SqlParameter param_ID = new SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
					param_ID.Value = ID;
					cmd.Parameters.Add(param_ID);

					using(SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						// An empty result produces null rather than an exception, so callers must
						// check for null before using the entity.
						if (!reader.Read())
						return null;
						return ContinuousScanExpressionImpl.Create(_context, reader);
					}
				}
				finally
				{
					if (needClose)
					{
						_context.Connection.Close();
					}
				}
			}

			/// <summary>
			/// Returns all expressions with the given ExpressionID; an empty collection means none
			/// were found.
			/// </summary>
			public ContinuousScanExpressionCollection GetByExpressionID(System.Guid ExpressionID)
			{
				System.Boolean needClose = (_context.Connection.State != ConnectionState.Open);
				if (needClose)
				{
					_context.Connection.Open();
				}
				try
				{
					SqlCommand cmd = new SqlCommand(_selectByExpressionID, _context.SqlConnection, _context.SqlTransaction);
					cmd.CommandType = System.Data.CommandType.StoredProcedure;
					// ExpressionID
					SqlParameter param_ExpressionID = new SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
					param_ExpressionID.Value = ExpressionID;
					cmd.Parameters.Add(param_ExpressionID);

					using(SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						ContinuousScanExpressionCollection ret = new ContinuousScanExpressionCollection();
						while (reader.Read())
						ret.Add(ContinuousScanExpressionImpl.Create(_context, reader));
						return ret;
					}
				}
				finally
				{
					if (needClose)
					{
						_context.Connection.Close();
					}
				}
			}
		}

		/// <summary>
		/// Data access for expression headers, which have a Name and an optional Description. It
		/// supports key and name lookup, full listing, and writes guarded by a timestamp.
		/// </summary>
		public class ContinuousScanExpressionHeaderInner : Obrotro.AccessObjects.DBObject
		{
			private Context _context;
			private static System.String _selectAllSql = "ctx_S_54";
			private static System.String _selectByPrimaryKey = "ctx_S_55";
			private static System.String _selectByName = "ctx_S_56";
			private static System.String _updateSql = "ctx_U_57";
			private static System.String _insertSql = "ctx_I_58";
			private static System.String _deleteSql = "ctx_D_59";

			public ContinuousScanExpressionHeaderInner(Context context)
			{
				_context = context;
				context.AddDBObject(typeof(ContinuousScanExpressionHeaderImpl), this);
			}

			public override void DoUpdate(Obrotro.AccessObjects.DBEntity ent)
			{
				// The cast assumes the context only sends entities of this registered type; any
				// other DBEntity throws InvalidCastException.
				IContinuousScanExpressionHeader typedEnt = ((IContinuousScanExpressionHeader)(ent));
				SqlCommand cmd = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
				cmd.CommandType = System.Data.CommandType.StoredProcedure;
				// Name
				SqlParameter param_Name = new SqlParameter("@@p0", System.Data.SqlDbType.NVarChar);
				param_Name.Value = typedEnt.Name;
				cmd.Parameters.Add(param_Name);
				// Description
				SqlParameter param_Description = new SqlParameter("@@p1", System.Data.SqlDbType.NVarChar);
				// When DescriptionIsNull is set, DBNull is sent instead of the Description
				// property, so the column is stored as SQL NULL whatever the property holds.
				if (typedEnt.DescriptionIsNull)
				{
					param_Description.Value = System.DBNull.Value;
				} else {
					param_Description.Value = typedEnt.Description;
				}
				cmd.Parameters.Add(param_Description);
				// ID
				SqlParameter param_ID = new SqlParameter("@@p2", System.Data.SqlDbType.UniqueIdentifier);
				param_ID.Value = typedEnt.ID;
				cmd.Parameters.Add(param_ID);
				// Timestamp
				SqlParameter param_Timestamp = new SqlParameter("@@p3", System.Data.SqlDbType.Binary, 8);
				param_Timestamp.Value = typedEnt.Timestamp;
				cmd.Parameters.Add(param_Timestamp);
				// A returned value other than 1 means the ID and Timestamp pair matched no row,
				// and the update is rejected with ConcurrencyException.
				if (((int)(cmd.ExecuteScalar())) != 1)
				{
					throw(new Obrotro.AccessObjects.ConcurrencyException("Optimistic collision", null, ent));
				}
			}

			/// <summary>
			/// Inserts a header with ID first, then Name, then the nullable Description; no
			/// timestamp is sent on insert.
			/// </summary>
			public override void DoInsert(Obrotro.AccessObjects.DBEntity ent)
			{
				IContinuousScanExpressionHeader typedEnt = ((IContinuousScanExpressionHeader)(ent));
				SqlCommand cmd = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
				cmd.CommandType = System.Data.CommandType.StoredProcedure;
				// ID
				SqlParameter param_ID = new SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
				param_ID.Value = typedEnt.ID;
				cmd.Parameters.Add(param_ID);
				// Name
				SqlParameter param_Name = new SqlParameter("@@p1", System.Data.SqlDbType.NVarChar);
				param_Name.Value = typedEnt.Name;
				cmd.Parameters.Add(param_Name);
				// Description
				SqlParameter param_Description = new SqlParameter("@@p2", System.Data.SqlDbType.NVarChar);
				// The same null handling as in DoUpdate keeps inserts and updates consistent for
				// an absent description.
				if (typedEnt.DescriptionIsNull)
				{
					param_Description.Value = System.DBNull.Value;
				} else {
					param_Description.Value = typedEnt.Description;
				}
				cmd.Parameters.Add(param_Description);
				if (((int)(cmd.ExecuteScalar())) != 1)
				{
					throw(new Obrotro.AccessObjects.ConcurrencyException("Optimistic collision", null, ent));
				}
			}

			/// <summary>
			/// The delete succeeds only when exactly one row matching the ID and Timestamp is
			/// reported back.
			/// </summary>
			public override void DoDelete(Obrotro.AccessObjects.DBEntity ent)
			{
				IContinuousScanExpressionHeader typedEnt = ((IContinuousScanExpressionHeader)(ent));
				SqlCommand cmd = new SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
				cmd.CommandType = System.Data.CommandType.StoredProcedure;
				// ID
				SqlParameter param_ID = new SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
				param_ID.Value = typedEnt.ID;
				cmd.Parameters.Add(param_ID);
				// Timestamp
				SqlParameter param_Timestamp = new SqlParameter("@@p1", System.Data.SqlDbType.Binary, 8);
				param_Timestamp.Value = typedEnt.Timestamp;
				cmd.Parameters.Add(param_Timestamp);
				if (((int)(cmd.ExecuteScalar())) != 1)
				{
					throw(new Obrotro.AccessObjects.ConcurrencyException("Optimistic collision", null, ent));
				}
			}

			/// <summary>
			/// Lists all headers, then appends any the context holds that are not already in the
			/// database result.
			/// </summary>
			public ContinuousScanExpressionHeaderCollection GetAll()
			{
				System.Boolean needClose = (_context.Connection.State != ConnectionState.Open);
				if (needClose)
				{
					_context.Connection.Open();
				}
				try
				{
					SqlCommand cmd = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
					cmd.CommandType = System.Data.CommandType.StoredProcedure;
					ContinuousScanExpressionHeaderCollection ret = new ContinuousScanExpressionHeaderCollection();
					using(SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						while (reader.Read())
						{
							ret.Add(ContinuousScanExpressionHeaderImpl.Create(_context, reader));
						}
						// Entities are found by the registered Impl type,
						// ContinuousScanExpressionHeaderImpl, not by the interface.
						foreach (Obrotro.AccessObjects.DBEntity entity in _context.GetKnownListOfType(typeof(ContinuousScanExpressionHeaderImpl)))
						{
							IContinuousScanExpressionHeader typedEntity = ((IContinuousScanExpressionHeader)(entity));
							if (!((IList)(ret)).Contains(typedEntity))
							ret.Add(typedEntity);
						}
						return ret;
					}
				}
				finally
				{
					if (needClose)
					{
						_context.Connection.Close();
					}
				}
			}

			/// <summary>
			/// Returns the header for the given ID, or null if the procedure yields no row.
			/// </summary>
			public IContinuousScanExpressionHeader GetByPrimaryKey(System.Guid ID)
			{
				System.Boolean needClose = (_context.Connection.State != ConnectionState.Open);
				if (needClose)
				{
					_context.Connection.Open();
				}
				try
				{
					SqlCommand cmd = new SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
					cmd.CommandType = System.Data.CommandType.StoredProcedure;
					// ID
					SqlParameter param_ID = new SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
					param_ID.Value = ID;
					cmd.Parameters.Add(param_ID);

					using(SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						if (!reader.Read())
						return null;
						return ContinuousScanExpressionHeaderImpl.Create(_context, reader);
					}
				}
				finally
				{
					if (needClose)
					{
						_context.Connection.Close();
					}
				}
			}

			/// <summary>
			/// Finds a header by name and returns only the first row, or null when none exists.
			/// </summary>
			public IContinuousScanExpressionHeader GetSingleByName(System.String Name)
			{
				System.Boolean needClose = (_context.Connection.State != ConnectionState.Open);
				if (needClose)
				{
					_context.Connection.Open();
				}
				try
				{
					SqlCommand cmd = new SqlCommand(_selectByName, _context.SqlConnection, _context.SqlTransaction);
					cmd.CommandType = System.Data.CommandType.StoredProcedure;
					// Name
					SqlParameter param_Name = new SqlParameter("@@p0", System.Data.SqlDbType.NVarChar);
					param_Name.Value = Name;
					cmd.Parameters.Add(param_Name);

					using(SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						ContinuousScanExpressionHeaderImpl ret = null;
						// When no row is read, ret stays null and is returned as is.
						if (reader.Read())
						ret = ContinuousScanExpressionHeaderImpl.Create(_context, reader);
						return ret;
					}
				}
				finally
				{
					if (needClose)
					{
						_context.Connection.Close();
					}
				}
			}
		}

		/// <summary>
		/// Data access for scan-in-expression records, which carry an ID and a RefCount. It
		/// supports full listing, a single-entity key lookup and a collection lookup by ID.
		/// </summary>
		public class ContinuousScansInExpressionInner : Obrotro.AccessObjects.DBObject
		{
			private Context _context;
			private static System.String _selectAllSql = "ctx_S_60";
			private static System.String _selectByPrimaryKey = "ctx_S_61";
			private static System.String _updateSql = "ctx_U_62";
			private static System.String _insertSql = "ctx_I_63";
			private static System.String _deleteSql = "ctx_D_64";
			/// <summary>
			/// This procedure backs GetByID, which returns a collection even though GetByPrimaryKey
			/// takes the same Guid and returns a single entity.
			/// </summary>
			private static System.String _selectByID = "ctx_S_65";

			public ContinuousScansInExpressionInner(Context context)
			{
				_context = context;
				context.AddDBObject(typeof(ContinuousScansInExpressionImpl), this);
			}

			/// <summary>
			/// Only RefCount is updated. ID and Timestamp identify the row and guard against
			/// concurrent changes.
			/// </summary>
			public override void DoUpdate(Obrotro.AccessObjects.DBEntity ent)
			{
				IContinuousScansInExpression typedEnt = ((IContinuousScansInExpression)(ent));
				SqlCommand cmd = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
				cmd.CommandType = System.Data.CommandType.StoredProcedure;
				// RefCount
				SqlParameter param_RefCount = new SqlParameter("@@p0", System.Data.SqlDbType.Int);
				param_RefCount.Value = typedEnt.RefCount;
				cmd.Parameters.Add(param_RefCount);
				// ID
				SqlParameter param_ID = new SqlParameter("@@p1", System.Data.SqlDbType.UniqueIdentifier);
				param_ID.Value = typedEnt.ID;
				cmd.Parameters.Add(param_ID);
				// Timestamp
				SqlParameter param_Timestamp = new SqlParameter("@@p2", System.Data.SqlDbType.Binary, 8);
				param_Timestamp.Value = typedEnt.Timestamp;
				cmd.Parameters.Add(param_Timestamp);
				// Exactly one affected row is required; 0 or more than 1 throws
				// ConcurrencyException.
				if (((int)(cmd.ExecuteScalar())) != 1)
				{
					throw(new Obrotro.AccessObjects.ConcurrencyException("Optimistic collision", null, ent));
				}
			}

			/// <summary>
			/// Inserts the ID and the starting RefCount; the procedure must return 1 for success.
			/// </summary>
			public override void DoInsert(Obrotro.AccessObjects.DBEntity ent)
			{
				IContinuousScansInExpression typedEnt = ((IContinuousScansInExpression)(ent));
				SqlCommand cmd = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
				cmd.CommandType = System.Data.CommandType.StoredProcedure;
				// ID
				SqlParameter param_ID = new SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
				param_ID.Value = typedEnt.ID;
				cmd.Parameters.Add(param_ID);
				// RefCount
				SqlParameter param_RefCount = new SqlParameter("@@p1", System.Data.SqlDbType.Int);
				param_RefCount.Value = typedEnt.RefCount;
				cmd.Parameters.Add(param_RefCount);
				if (((int)(cmd.ExecuteScalar())) != 1)
				{
					throw(new Obrotro.AccessObjects.ConcurrencyException("Optimistic collision", null, ent));
				}
			}

			/// <summary>
			/// Deletes the record if its ID and Timestamp still match, and otherwise reports a
			/// concurrency collision.
			/// </summary>
			public override void DoDelete(Obrotro.AccessObjects.DBEntity ent)
			{
				IContinuousScansInExpression typedEnt = ((IContinuousScansInExpression)(ent));
				SqlCommand cmd = new SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
				cmd.CommandType = System.Data.CommandType.StoredProcedure;
				// ID
				SqlParameter param_ID = new SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
				param_ID.Value = typedEnt.ID;
				cmd.Parameters.Add(param_ID);
				// Timestamp
				SqlParameter param_Timestamp = new SqlParameter("@@p1", System.Data.SqlDbType.Binary, 8);
				param_Timestamp.Value = typedEnt.Timestamp;
				cmd.Parameters.Add(param_Timestamp);
				if (((int)(cmd.ExecuteScalar())) != 1)
				{
					throw(new Obrotro.AccessObjects.ConcurrencyException("Optimistic collision", null, ent));
				}
			}

			/// <summary>
			/// Reads all records from the database and adds any in-memory ones the context knows of
			/// that are missing from the query result.
			/// </summary>
			public ContinuousScansInExpressionCollection GetAll()
			{
				System.Boolean needClose = (_context.Connection.State != ConnectionState.Open);
				if (needClose)
				{
					_context.Connection.Open();
				}
				try
				{
					SqlCommand cmd = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
					cmd.CommandType = System.Data.CommandType.StoredProcedure;
					ContinuousScansInExpressionCollection ret = new ContinuousScansInExpressionCollection();
					using(SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						while (reader.Read())
						{
							ret.Add(ContinuousScansInExpressionImpl.Create(_context, reader));
						}
						// Known entities are appended after all database rows, so they appear at
						// the end of the returned collection.
						foreach (Obrotro.AccessObjects.DBEntity entity in _context.GetKnownListOfType(typeof(ContinuousScansInExpressionImpl)))
						{
							IContinuousScansInExpression typedEntity = ((IContinuousScansInExpression)(entity));
							if (!((IList)(ret)).Contains(typedEntity))
							ret.Add(typedEntity);
						}
						return ret;
					}
				}
				finally
				{
					if (needClose)
					{
						_context.Connection.Close();
					}
				}
			}

			/// <summary>
			/// Returns one record for the ID, or null when there is none.
			/// </summary>
			public IContinuousScansInExpression GetByPrimaryKey(System.Guid ID)
			{
				System.Boolean needClose = (_context.Connection.State != ConnectionState.Open);
				if (needClose)
				{
					_context.Connection.Open();
				}
				try
				{
					SqlCommand cmd = new SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
					cmd.CommandType = System.Data.CommandType.StoredProcedure;
					// ID
					SqlParameter param_ID = new SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
					param_ID.Value = ID;
					cmd.Parameters.Add(param_ID);

					using(SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						if (!reader.Read())
						return null;
						return ContinuousScansInExpressionImpl.Create(_context, reader);
					}
				}
				finally
				{
					if (needClose)
					{
						_context.Connection.Close();
					}
				}
			}

			/// <summary>
			/// Runs a separate procedure for the same ID and collects every returned row, giving an
			/// empty collection when nothing matches.
			/// </summary>
			public ContinuousScansInExpressionCollection GetByID(System.Guid ID)
			{
				System.Boolean needClose = (_context.Connection.State != ConnectionState.Open);
				if (needClose)
				{
					_context.Connection.Open();
				}
				try
				{
					SqlCommand cmd = new SqlCommand(_selectByID, _context.SqlConnection, _context.SqlTransaction);
					cmd.CommandType = System.Data.CommandType.StoredProcedure;
					// ID
					SqlParameter param_ID = new SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
					param_ID.Value = ID;
					cmd.Parameters.Add(param_ID);

					using(SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						ContinuousScansInExpressionCollection ret = new ContinuousScansInExpressionCollection();
						// Each row becomes a new entity via Create; the context's known entities
						// are not merged in here.
						while (reader.Read())
						ret.Add(ContinuousScansInExpressionImpl.Create(_context, reader));
						return ret;
					}
				}
				finally
				{
					if (needClose)
					{
						_context.Connection.Close();
					}
				}
			}
		}

		public partial class DeploymentOptimizationInner : Obrotro.AccessObjects.DBObject
		{
			private Context _context;

			/// <summary>
			/// Registers this object with the context under DeploymentOptimizationImpl so the
			/// context can route that type's writes here.
			/// </summary>
			public DeploymentOptimizationInner(Context context)
			{
				_context = context;
				context.AddDBObject(typeof(DeploymentOptimizationImpl), this);
			}

			public override void DoUpdate(Obrotro.AccessObjects.DBEntity ent)
			{
				IDeploymentOptimization typedEnt = ((IDeploymentOptimization)(ent));
				// As with the other writers, the connection and transaction must already be set up
				// on the context before this runs.
				SqlCommand cmd = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
				cmd.CommandType = System.Data.CommandType.StoredProcedure;
				// SchedulerInterval
				SqlParameter param_SchedulerInterval = new SqlParameter("@@p0", System.Data.SqlDbType.Int);
				param_SchedulerInterval.Value = typedEnt.SchedulerInterval;
				cmd.Parameters.Add(param_SchedulerInterval);
				// MasterVersion
				SqlParameter param_MasterVersion = new SqlParameter("@@p1", System.Data.SqlDbType.Int);
				param_MasterVersion.Value = typedEnt.MasterVersion;
				cmd.Parameters.Add(param_MasterVersion);
				// DeploymentVersion
				SqlParameter param_DeploymentVersion = new SqlParameter("@@p2", System.Data.SqlDbType.Int);
				param_DeploymentVersion.Value = typedEnt.DeploymentVersion;
				cmd.Parameters.Add(param_DeploymentVersion);
				// ReconfigureVersion
				SqlParameter param_ReconfigureVersion = new SqlParameter("@@p3", System.Data.SqlDbType.Int);
				param_ReconfigureVersion.Value = typedEnt.ReconfigureVersion;
				cmd.Parameters.Add(param_ReconfigureVersion);
				// ID
				SqlParameter param_ID = new SqlParameter("@@p4", System.Data.SqlDbType.UniqueIdentifier);
				param_ID.Value = typedEnt.ID;
				cmd.Parameters.Add(param_ID);
				// Timestamp
				SqlParameter param_Timestamp = new SqlParameter("@@p5", System.Data.SqlDbType.Binary, 8);
				param_Timestamp.Value = typedEnt.Timestamp;
				cmd.Parameters.Add(param_Timestamp);
				// A result other than 1 means the stored row no longer matches this entity's
				// timestamp or ID, and the update is refused.
				if (((int)(cmd.ExecuteScalar())) != 1)
				{
					throw(new Obrotro.AccessObjects.ConcurrencyException("Optimistic collision", null, ent));
				}
			}

			/// <summary>
			/// Inserts with the same fields as DoUpdate but puts ID first and sends no timestamp.
			/// </summary>
			public override void DoInsert(Obrotro.AccessObjects.DBEntity ent)
			{
				IDeploymentOptimization typedEnt = ((IDeploymentOptimization)(ent));
				SqlCommand cmd = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
				cmd.CommandType = System.Data.CommandType.StoredProcedure;
				// ID
				SqlParameter param_ID = new SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
				param_ID.Value = typedEnt.ID;
				cmd.Parameters.Add(param_ID);
				// SchedulerInterval
				SqlParameter param_SchedulerInterval = new SqlParameter("@@p1", System.Data.SqlDbType.Int);
				param_SchedulerInterval.Value = typedEnt.SchedulerInterval;
				cmd.Parameters.Add(param_SchedulerInterval);
				// MasterVersion
				SqlParameter param_MasterVersion = new SqlParameter("@@p2", System.Data.SqlDbType.Int);
				param_MasterVersion.Value = typedEnt.MasterVersion;
				cmd.Parameters.Add(param_MasterVersion);
				// DeploymentVersion
				SqlParameter param_DeploymentVersion = new SqlParameter("@@p3", System.Data.SqlDbType.Int);
				param_DeploymentVersion.Value = typedEnt.DeploymentVersion;
				cmd.Parameters.Add(param_DeploymentVersion);
				// ReconfigureVersion
				SqlParameter param_ReconfigureVersion = new SqlParameter("@@p4", System.Data.SqlDbType.Int);
				param_ReconfigureVersion.Value = typedEnt.ReconfigureVersion;
				cmd.Parameters.Add(param_ReconfigureVersion);
				// The insert must report exactly one row; any other value raises the same
				// ConcurrencyException used for updates.
				if (((int)(cmd.ExecuteScalar())) != 1)
				{
					throw(new Obrotro.AccessObjects.ConcurrencyException("Optimistic collision", null, ent));
				}
			}
		}
	}
}
