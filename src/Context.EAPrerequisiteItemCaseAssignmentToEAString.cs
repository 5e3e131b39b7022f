/*
 * Nested data-access handlers in Context, one per entity type, each running named stored
 * procedures over the context's shared connection and transaction. The read methods open the
 * connection only when it is closed. They bind GUID arguments, stream the rows through a
 * SqlDataReader and build each entity with the type's Impl.Create, then close the connection only
 * if they opened it. The update, insert and delete overrides bind a DBEntity's fields as
 * positional parameters and treat any scalar result other than 1 as a ConcurrencyException. GetAll
 * also merges in entities the context already tracks in memory.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
	// Context

	public partial class Context : ContextBase, IDisposable
	{
		
		// SubContexts + Inner Classes
					
		public partial class EAPrerequisiteItemCaseAssignmentInner : DBObject
		{
									
			/// <summary>
			/// Fetches one entity by its GUID key. It returns null when the procedure yields no
			/// row, and when there are several rows it builds the entity from the first one only.
			/// Unlike GetAll, it does not look at entities the context tracks in memory, so an
			/// entity added but not yet written is not found here.
			/// </summary>
			public IEAPrerequisiteItemCaseAssignment GetByPrimaryKey(Guid ID)
			{
								// Remembers whether the connection was already open, so the
								// finally block closes it only if this method opened it. A
								// connection the caller opened, for example around a transaction,
								// is still open after the call returns.
								bool wasOpen = (_context.Connection.State == ConnectionState.Open);
				if (!wasOpen) _context.Connection.Open();
				try
				{
					
					// Passing _context.SqlTransaction puts the command into the context's
					// transaction. SqlCommand refuses to execute on a connection with a pending
					// local transaction unless the command is given that transaction.
					SqlCommand command = new SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
					command.CommandType = CommandType.StoredProcedure;
					
						
					// Parameters are named by position (p0, p1, ...), so their names and order
					// must match what the stored procedure declares.
					SqlParameter param0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
					param0.Value = ID;
					command.Parameters.Add(param0);
					
											
					// SequentialAccess streams each row's columns forward only, so Create must
					// read the columns in ordinal order. The using block disposes the reader
					// before the finally block may close the connection.
					using (SqlDataReader dbReader = command.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						if (!dbReader.Read())
							return null;
						EAPrerequisiteItemCaseAssignmentImpl impl = EAPrerequisiteItemCaseAssignmentImpl.Create(_context, dbReader);
						return impl;
					}

				}
				finally
				{
					if (!wasOpen) _context.Connection.Close();
				}

			} 
						
			/// <summary>
			/// Returns every row the procedure yields for the given case ID, in a new collection.
			/// When nothing matches, the result is an empty collection, never null. Entities
			/// tracked only in memory are not merged in.
			/// </summary>
			public EAPrerequisiteItemCaseAssignmentCollection GetByEACaseID(Guid EACaseID)
			{
								// Same open-only-if-closed handling as GetByPrimaryKey, so this
								// can run inside or outside a caller-held connection.
								bool wasOpen = (_context.Connection.State == ConnectionState.Open);
				if (!wasOpen) _context.Connection.Open();
				try
				{
					
					SqlCommand command = new SqlCommand(_selectByEACaseID, _context.SqlConnection, _context.SqlTransaction);
					command.CommandType = CommandType.StoredProcedure;
					
						
					SqlParameter param0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
					param0.Value = EACaseID;
					command.Parameters.Add(param0);
					
											
					using (SqlDataReader dbReader = command.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						// The collection is created inside the reader's scope and filled in reader
						// order, so its order is whatever order the procedure returns.
						EAPrerequisiteItemCaseAssignmentCollection dbEntityCollection = new EAPrerequisiteItemCaseAssignmentCollection();
						while (dbReader.Read())
						{
							EAPrerequisiteItemCaseAssignmentImpl impl = EAPrerequisiteItemCaseAssignmentImpl.Create(_context, dbReader);
							dbEntityCollection.Add(impl);
						}
						return dbEntityCollection;
					}

				}
				finally
				{
					if (!wasOpen) _context.Connection.Close();
				}

			} 
						
			/// <summary>
			/// Returns the assignments for one prerequisite item ID, using the same streaming loop
			/// as GetByEACaseID. Nothing matching gives an empty collection.
			/// </summary>
			public EAPrerequisiteItemCaseAssignmentCollection GetByEAPrerequisiteItemID(Guid EAPrerequisiteItemID)
			{
								bool wasOpen = (_context.Connection.State == ConnectionState.Open);
				if (!wasOpen) _context.Connection.Open();
				try
				{
					
					SqlCommand command = new SqlCommand(_selectByEAPrerequisiteItemID, _context.SqlConnection, _context.SqlTransaction);
					command.CommandType = CommandType.StoredProcedure;
					
						
					SqlParameter param0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
					param0.Value = EAPrerequisiteItemID;
					command.Parameters.Add(param0);
					
											
					using (SqlDataReader dbReader = command.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						EAPrerequisiteItemCaseAssignmentCollection dbEntityCollection = new EAPrerequisiteItemCaseAssignmentCollection();
						while (dbReader.Read())
						{
							EAPrerequisiteItemCaseAssignmentImpl impl = EAPrerequisiteItemCaseAssignmentImpl.Create(_context, dbReader);
							dbEntityCollection.Add(impl);
						}
						return dbEntityCollection;
					}

				}
				finally
				{
					if (!wasOpen) _context.Connection.Close();
				}

			} 
			/// <summary>
			/// Stored procedure names. With CommandType.StoredProcedure the command text is run as
			/// a procedure name, so changing one of these strings means the database must have a
			/// procedure of that exact name.
			/// </summary>
			private static string _selectAllSql = "ctx_S_167";
			
			private static string _selectByPrimaryKey = "ctx_S_168";
			
			private static string _updateSql = "ctx_U_169";
			
			private static string _insertSql = "ctx_I_170";
			
			private static string _deleteSql = "ctx_D_171";
			
			private static string _selectByEACaseID = "ctx_S_172";
			
			private static string _selectByEAPrerequisiteItemID = "ctx_S_173";
			
		}
			
		/// <summary>
		/// Handler for rule assignments, which link a rule ID to a prerequisite ID. It provides key
		/// lookups, lookups by either foreign key, GetAll, and the update, insert and delete
		/// overrides of DBObject.
		/// </summary>
		public class EAPrerequisiteRuleAssignmentInner : DBObject
		{
							

			/// <summary>
			/// Keeps the context and registers this handler with it, keyed by the implementation
			/// type EAPrerequisiteRuleAssignmentImpl.
			/// </summary>
			public EAPrerequisiteRuleAssignmentInner(Context context)
			{
				_context = context;
				_context.AddDBObject(typeof (EAPrerequisiteRuleAssignmentImpl), this);
				
						
			}

			/// <summary>
			/// Supplies the connection, the transaction and the list of tracked entities to every
			/// method of this handler.
			/// </summary>
			private Context _context;

						
										
			/// <summary>
			/// Binds EARuleID, then EAPrerequisiteID, then the key ID and the Timestamp. This
			/// method never opens the connection, so it must run while the context's connection is
			/// open. The procedure's scalar result stands for the affected row count, and anything
			/// other than 1 raises ConcurrencyException carrying the entity.
			/// </summary>
			public override void DoUpdate(DBEntity ent)
			{
				// The cast throws InvalidCastException if the entity does not implement
				// IEAPrerequisiteRuleAssignment.
				IEAPrerequisiteRuleAssignment _ent = (IEAPrerequisiteRuleAssignment)ent;
								
				SqlCommand command = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
				command.CommandType = CommandType.StoredProcedure;
				
					
				SqlParameter param0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
				param0.Value = _ent.EARuleID;
				command.Parameters.Add(param0);
				
										
				
					
				SqlParameter param1 = new SqlParameter("@@p1", SqlDbType.UniqueIdentifier);
				param1.Value = _ent.EAPrerequisiteID;
				command.Parameters.Add(param1);
				
										
				
					
				SqlParameter param2 = new SqlParameter("@@p2", SqlDbType.UniqueIdentifier);
				param2.Value = _ent.ID;
				command.Parameters.Add(param2);
				
										
				
					
				// The Timestamp goes in as an 8-byte binary value together with the ID, so the
				// procedure can compare row versions. A mismatch surfaces as the collision
				// exception below.
				SqlParameter param3 = new SqlParameter("@@p3", SqlDbType.Binary, 8);
				param3.Value = _ent.Timestamp;
				command.Parameters.Add(param3);
				
										
				
									
				// ExecuteScalar returns the first column of the first row. The cast to Int32
				// assumes the procedure selects an integer count there.
				int rowsAffected = (Int32)command.ExecuteScalar();
				
				if (rowsAffected != 1)
					throw new ConcurrencyException("Optimistic collision", null, ent);
			}
						
			/// <summary>
			/// Insert binds the ID first, while update binds it last, and it sends no Timestamp. A
			/// result other than 1 raises the same ConcurrencyException as update.
			/// </summary>
			public override void DoInsert(DBEntity ent)
			{
				IEAPrerequisiteRuleAssignment _ent = (IEAPrerequisiteRuleAssignment)ent;
				SqlCommand command = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
				command.CommandType = CommandType.StoredProcedure;
				
					
				SqlParameter param0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
				param0.Value = _ent.ID;
				command.Parameters.Add(param0);

				
				
					
				SqlParameter param1 = new SqlParameter("@@p1", SqlDbType.UniqueIdentifier);
				param1.Value = _ent.EARuleID;
				command.Parameters.Add(param1);

				
				
					
				SqlParameter param2 = new SqlParameter("@@p2", SqlDbType.UniqueIdentifier);
				param2.Value = _ent.EAPrerequisiteID;
				command.Parameters.Add(param2);

				
									
				int rowsAffected = (Int32)command.ExecuteScalar();

				if (rowsAffected != 1)
					throw new ConcurrencyException("Optimistic collision", null, ent);
			}
						
			/// <summary>
			/// Delete identifies the row by its ID and Timestamp only. A result other than 1 raises
			/// ConcurrencyException with the entity attached, so the caller can tell which entity
			/// failed.
			/// </summary>
			public override void DoDelete(DBEntity ent)
			{
				IEAPrerequisiteRuleAssignment _ent = (IEAPrerequisiteRuleAssignment)ent;
				SqlCommand command = new SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
				command.CommandType = CommandType.StoredProcedure;
				
					
				SqlParameter param0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
				param0.Value = _ent.ID;
				command.Parameters.Add(param0);
				
										
				
					
				SqlParameter param1 = new SqlParameter("@@p1", SqlDbType.Binary, 8);
				param1.Value = _ent.Timestamp;
				command.Parameters.Add(param1);
				
										
				
									
				int rowsAffected = (Int32)command.ExecuteScalar();
				
				if (rowsAffected != 1)
					throw new ConcurrencyException("Optimistic collision", null, ent);
			}

				
						
			/// <summary>
			/// Loads every stored row, then appends each tracked entity of this type that the list
			/// does not already contain. Entities created in the context but not yet written
			/// therefore still show up. Example: two stored rows plus one new tracked entity not
			/// yet in the list gives three items.
			/// </summary>
			public EAPrerequisiteRuleAssignmentCollection GetAll()
			{
				
				bool wasOpen = (_context.Connection.State == ConnectionState.Open);
				if (!wasOpen) _context.Connection.Open();
				try
				{
									
					SqlCommand command = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
					command.CommandType = CommandType.StoredProcedure;
															
					EAPrerequisiteRuleAssignmentCollection list = new EAPrerequisiteRuleAssignmentCollection();
							
					using (SqlDataReader dbReader = command.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						while (dbReader.Read())
						{
							EAPrerequisiteRuleAssignmentImpl impl = EAPrerequisiteRuleAssignmentImpl.Create(_context, dbReader);
							list.Add(impl);
						}
						
						// also find pending objects that may not have been committed to database yet
						foreach (DBEntity ent in _context.GetKnownListOfType(typeof(EAPrerequisiteRuleAssignmentImpl)))
						{
							IEAPrerequisiteRuleAssignment itemEnt = (IEAPrerequisiteRuleAssignment)ent;
							// Duplicates are judged by the collection's Contains, so a stored row
							// and a tracked entity count as one item only when Contains matches
							// them.
							if (!list.Contains(itemEnt))
								list.Add(itemEnt);
						}
	
						return list;
						
					}
				}
				finally
				{
					// The connection is closed only when GetAll opened it, including when reading
					// or merging throws.
					if (!wasOpen)
						_context.Connection.Close();
				}
			} 

						
			/// <summary>
			/// Same key lookup as the case-assignment handler. It returns null for an unknown ID
			/// and ignores entities tracked only in memory.
			/// </summary>
			public IEAPrerequisiteRuleAssignment GetByPrimaryKey(Guid ID)
			{
								bool wasOpen = (_context.Connection.State == ConnectionState.Open);
				if (!wasOpen) _context.Connection.Open();
				try
				{
					
					SqlCommand command = new SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
					command.CommandType = CommandType.StoredProcedure;
					
						
					SqlParameter param0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
					param0.Value = ID;
					command.Parameters.Add(param0);
					
											
					using (SqlDataReader dbReader = command.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						if (!dbReader.Read())
							return null;
						EAPrerequisiteRuleAssignmentImpl impl = EAPrerequisiteRuleAssignmentImpl.Create(_context, dbReader);
						return impl;
					}

				}
				finally
				{
					if (!wasOpen) _context.Connection.Close();
				}

			} 
						
			/// <summary>
			/// Returns all assignments for one prerequisite ID. It gives an empty collection when
			/// none match and does not merge in tracked entities.
			/// </summary>
			public EAPrerequisiteRuleAssignmentCollection GetByEAPrerequisiteID(Guid EAPrerequisiteID)
			{
								bool wasOpen = (_context.Connection.State == ConnectionState.Open);
				if (!wasOpen) _context.Connection.Open();
				try
				{
					
					SqlCommand command = new SqlCommand(_selectByEAPrerequisiteID, _context.SqlConnection, _context.SqlTransaction);
					command.CommandType = CommandType.StoredProcedure;
					
						
					SqlParameter param0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
					param0.Value = EAPrerequisiteID;
					command.Parameters.Add(param0);
					
											
					using (SqlDataReader dbReader = command.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						EAPrerequisiteRuleAssignmentCollection dbEntityCollection = new EAPrerequisiteRuleAssignmentCollection();
						while (dbReader.Read())
						{
							EAPrerequisiteRuleAssignmentImpl impl = EAPrerequisiteRuleAssignmentImpl.Create(_context, dbReader);
							dbEntityCollection.Add(impl);
						}
						return dbEntityCollection;
					}

				}
				finally
				{
					if (!wasOpen) _context.Connection.Close();
				}

			} 
						
			/// <summary>
			/// Returns all assignments for one rule ID, with the same empty-collection and no-merge
			/// behaviour as GetByEAPrerequisiteID.
			/// </summary>
			public EAPrerequisiteRuleAssignmentCollection GetByEARuleID(Guid EARuleID)
			{
								bool wasOpen = (_context.Connection.State == ConnectionState.Open);
				if (!wasOpen) _context.Connection.Open();
				try
				{
					
					SqlCommand command = new SqlCommand(_selectByEARuleID, _context.SqlConnection, _context.SqlTransaction);
					command.CommandType = CommandType.StoredProcedure;
					
						
					SqlParameter param0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
					param0.Value = EARuleID;
					command.Parameters.Add(param0);
					
											
					using (SqlDataReader dbReader = command.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						EAPrerequisiteRuleAssignmentCollection dbEntityCollection = new EAPrerequisiteRuleAssignmentCollection();
						while (dbReader.Read())
						{
							EAPrerequisiteRuleAssignmentImpl impl = EAPrerequisiteRuleAssignmentImpl.Create(_context, dbReader);
							dbEntityCollection.Add(impl);
						}
						return dbEntityCollection;
					}

				}
				finally
				{
					if (!wasOpen) _context.Connection.Close();
				}

			} 
			/// <summary>
			/// Procedure names for this handler. Each command runs the named procedure directly.
			/// </summary>
			private static string _selectAllSql = "ctx_S_174";
			
			private static string _selectByPrimaryKey = "ctx_S_175";
			
			private static string _updateSql = "ctx_U_176";
			
			private static string _insertSql = "ctx_I_177";
			
			private static string _deleteSql = "ctx_D_178";
			
			private static string _selectByEAPrerequisiteID = "ctx_S_179";
			
			private static string _selectByEARuleID = "ctx_S_180";
			
		}
			
		/// <summary>
		/// Handler for rules, each holding an EAPackageID and a Name, with the same read and write
		/// pattern as the assignment handlers.
		/// </summary>
		public class EARuleInner : DBObject
		{
							

			/// <summary>
			/// Registers this handler with the context under EARuleImpl.
			/// </summary>
			public EARuleInner(Context context)
			{
				_context = context;
				_context.AddDBObject(typeof (EARuleImpl), this);
				
						
			}

			private Context _context;

						
										
			/// <summary>
			/// Binds EAPackageID, then Name, then ID and Timestamp. The connection must already be
			/// open, and any result other than 1 raises ConcurrencyException.
			/// </summary>
			public override void DoUpdate(DBEntity ent)
			{
				IEARule _ent = (IEARule)ent;
								
				SqlCommand command = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
				command.CommandType = CommandType.StoredProcedure;
				
					
				SqlParameter param0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
				param0.Value = _ent.EAPackageID;
				command.Parameters.Add(param0);
				
										
				
					
				// No size is set, so SqlParameter infers the NVarChar size from the assigned
				// string's length.
				SqlParameter param1 = new SqlParameter("@@p1", SqlDbType.NVarChar);
				param1.Value = _ent.Name;
				command.Parameters.Add(param1);
				
										
				
					
				SqlParameter param2 = new SqlParameter("@@p2", SqlDbType.UniqueIdentifier);
				param2.Value = _ent.ID;
				command.Parameters.Add(param2);
				
										
				
					
				SqlParameter param3 = new SqlParameter("@@p3", SqlDbType.Binary, 8);
				param3.Value = _ent.Timestamp;
				command.Parameters.Add(param3);
				
										
				
									
				int rowsAffected = (Int32)command.ExecuteScalar();
				
				if (rowsAffected != 1)
					throw new ConcurrencyException("Optimistic collision", null, ent);
			}
						
			/// <summary>
			/// Binds ID first, then EAPackageID and Name. No Timestamp is sent on insert.
			/// </summary>
			public override void DoInsert(DBEntity ent)
			{
				IEARule _ent = (IEARule)ent;
				SqlCommand command = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
				command.CommandType = CommandType.StoredProcedure;
				
					
				SqlParameter param0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
				param0.Value = _ent.ID;
				command.Parameters.Add(param0);

				
				
					
				SqlParameter param1 = new SqlParameter("@@p1", SqlDbType.UniqueIdentifier);
				param1.Value = _ent.EAPackageID;
				command.Parameters.Add(param1);

				
				
					
				SqlParameter param2 = new SqlParameter("@@p2", SqlDbType.NVarChar);
				param2.Value = _ent.Name;
				command.Parameters.Add(param2);

				
									
				int rowsAffected = (Int32)command.ExecuteScalar();

				if (rowsAffected != 1)
					throw new ConcurrencyException("Optimistic collision", null, ent);
			}
						
			/// <summary>
			/// Deletes by ID and Timestamp and expects a result of exactly 1.
			/// </summary>
			public override void DoDelete(DBEntity ent)
			{
				IEARule _ent = (IEARule)ent;
				SqlCommand command = new SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
				command.CommandType = CommandType.StoredProcedure;
				
					
				SqlParameter param0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
				param0.Value = _ent.ID;
				command.Parameters.Add(param0);
				
										
				
					
				SqlParameter param1 = new SqlParameter("@@p1", SqlDbType.Binary, 8);
				param1.Value = _ent.Timestamp;
				command.Parameters.Add(param1);
				
										
				
									
				int rowsAffected = (Int32)command.ExecuteScalar();
				
				if (rowsAffected != 1)
					throw new ConcurrencyException("Optimistic collision", null, ent);
			}

				
						
			/// <summary>
			/// Combines stored rules with tracked EARuleImpl entities not already in the list, so
			/// unsaved rules appear too.
			/// </summary>
			public EARuleCollection GetAll()
			{
				
				bool wasOpen = (_context.Connection.State == ConnectionState.Open);
				if (!wasOpen) _context.Connection.Open();
				try
				{
									
					SqlCommand command = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
					command.CommandType = CommandType.StoredProcedure;
															
					EARuleCollection list = new EARuleCollection();
							
					using (SqlDataReader dbReader = command.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						while (dbReader.Read())
						{
							EARuleImpl impl = EARuleImpl.Create(_context, dbReader);
							list.Add(impl);
						}
						
						// also find pending objects that may not have been committed to database yet
						foreach (DBEntity ent in _context.GetKnownListOfType(typeof(EARuleImpl)))
						{
							IEARule itemEnt = (IEARule)ent;
							if (!list.Contains(itemEnt))
								list.Add(itemEnt);
						}
	
						return list;
						
					}
				}
				finally
				{
					if (!wasOpen)
						_context.Connection.Close();
				}
			} 

						
			/// <summary>
			/// Returns the rule with the given ID, or null when the procedure returns no row.
			/// </summary>
			public IEARule GetByPrimaryKey(Guid ID)
			{
								bool wasOpen = (_context.Connection.State == ConnectionState.Open);
				if (!wasOpen) _context.Connection.Open();
				try
				{
					
					SqlCommand command = new SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
					command.CommandType = CommandType.StoredProcedure;
					
						
					SqlParameter param0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
					param0.Value = ID;
					command.Parameters.Add(param0);
					
											
					using (SqlDataReader dbReader = command.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						if (!dbReader.Read())
							return null;
						EARuleImpl impl = EARuleImpl.Create(_context, dbReader);
						return impl;
					}

				}
				finally
				{
					if (!wasOpen) _context.Connection.Close();
				}

			} 
						
			/// <summary>
			/// Returns the rules for one package ID, or an empty collection when there are none.
			/// </summary>
			public EARuleCollection GetByEAPackageID(Guid EAPackageID)
			{
								bool wasOpen = (_context.Connection.State == ConnectionState.Open);
				if (!wasOpen) _context.Connection.Open();
				try
				{
					
					SqlCommand command = new SqlCommand(_selectByEAPackageID, _context.SqlConnection, _context.SqlTransaction);
					command.CommandType = CommandType.StoredProcedure;
					
						
					SqlParameter param0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
					param0.Value = EAPackageID;
					command.Parameters.Add(param0);
					
											
					using (SqlDataReader dbReader = command.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						EARuleCollection dbEntityCollection = new EARuleCollection();
						while (dbReader.Read())
						{
							EARuleImpl impl = EARuleImpl.Create(_context, dbReader);
							dbEntityCollection.Add(impl);
						}
						return dbEntityCollection;
					}

				}
				finally
				{
					if (!wasOpen) _context.Connection.Close();
				}

			} 
			/// <summary>
			/// Procedure names used by the rule handler's commands.
			/// </summary>
			private static string _selectAllSql = "ctx_S_181";
			
			private static string _selectByPrimaryKey = "ctx_S_182";
			
			private static string _updateSql = "ctx_U_183";
			
			private static string _insertSql = "ctx_I_184";
			
			private static string _deleteSql = "ctx_D_185";
			
			private static string _selectByEAPackageID = "ctx_S_186";
			
		}
			
		public partial class EAStringInner : DBObject
		{
							

			/// <summary>
			/// Registers this handler with the context under EAStringImpl.
			/// </summary>
			public EAStringInner(Context context)
			{
				_context = context;
				_context.AddDBObject(typeof (EAStringImpl), this);
				
						
			}

			/// <summary>
			/// Provides the connection, the transaction and the tracked entities to this handler.
			/// </summary>
			private Context _context;

						
										
			/// <summary>
			/// Writes a string entity. The two foreign GUIDs may be absent, so each uses its IsNull
			/// flag. ResourceID, Culture, Language and String follow as p2 to p5, and the key and
			/// Timestamp come last as p6 and p7.
			/// </summary>
			public override void DoUpdate(DBEntity ent)
			{
				IEAString _ent = (IEAString)ent;
								
				SqlCommand command = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
				command.CommandType = CommandType.StoredProcedure;
				

				SqlParameter param0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
				// A Guid cannot be null, so the IsNull flag decides and DBNull.Value sends SQL
				// NULL. Example: a string tied only to a prerequisite sends NULL as p0 and its
				// prerequisite GUID as p1.
				if (_ent.EAPackageIDIsNull)
				{
					param0.Value = DBNull.Value;
				}
				else
				{
					param0.Value = _ent.EAPackageID;
				}
				command.Parameters.Add(param0);
				
										
				

				// The prerequisite link is handled the same way as the package link. Both GUIDs
				// may be NULL at once.
				SqlParameter param1 = new SqlParameter("@@p1", SqlDbType.UniqueIdentifier);
				if (_ent.EAPrerequisiteIDIsNull)
				{
					param1.Value = DBNull.Value;
				}
				else
				{
					param1.Value = _ent.EAPrerequisiteID;
				}
				command.Parameters.Add(param1);
				
										
				
					
				// The string fields are sent as they are, with no null check, unlike the two GUID
				// links above.
				SqlParameter param2 = new SqlParameter("@@p2", SqlDbType.NVarChar);
				param2.Value = _ent.ResourceID;
				command.Parameters.Add(param2);
				
										
				
					
				SqlParameter param3 = new SqlParameter("@@p3", SqlDbType.NVarChar);
				param3.Value = _ent.Culture;
				command.Parameters.Add(param3);
				
										
				
					
				SqlParameter param4 = new SqlParameter("@@p4", SqlDbType.NVarChar);
				param4.Value = _ent.Language;
				command.Parameters.Add(param4);
				
										
				
					
				SqlParameter param5 = new SqlParameter("@@p5", SqlDbType.NVarChar);
				param5.Value = _ent.String;
				command.Parameters.Add(param5);
				
										
				
					
				SqlParameter param6 = new SqlParameter("@@p6", SqlDbType.UniqueIdentifier);
				param6.Value = _ent.ID;
				command.Parameters.Add(param6);
				
										
				
					
				SqlParameter param7 = new SqlParameter("@@p7", SqlDbType.Binary, 8);
				param7.Value = _ent.Timestamp;
				command.Parameters.Add(param7);
				
										
				
									
				// As in the other handlers, a result other than 1 is reported as an optimistic
				// collision.
				int rowsAffected = (Int32)command.ExecuteScalar();
				
				if (rowsAffected != 1)
					throw new ConcurrencyException("Optimistic collision", null, ent);
			}
						
			/// <summary>
			/// Insert binds ID as p0, then the two nullable GUIDs as p1 and p2 using the same
			/// IsNull rule as update, then the four text fields as p3 to p6. No Timestamp is sent.
			/// </summary>
			public override void DoInsert(DBEntity ent)
			{
				IEAString _ent = (IEAString)ent;
				SqlCommand command = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
				command.CommandType = CommandType.StoredProcedure;
				
					
				SqlParameter param0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
				param0.Value = _ent.ID;
				command.Parameters.Add(param0);

				

				SqlParameter param1 = new SqlParameter("@@p1", SqlDbType.UniqueIdentifier);
				// When EAPackageIDIsNull is set, NULL is stored even if EAPackageID holds a value.
				if (_ent.EAPackageIDIsNull)
				{
					param1.Value = DBNull.Value;
				}
				else
				{
					param1.Value = _ent.EAPackageID;
				}
				command.Parameters.Add(param1);

				

				SqlParameter param2 = new SqlParameter("@@p2", SqlDbType.UniqueIdentifier);
				if (_ent.EAPrerequisiteIDIsNull)
				{
					param2.Value = DBNull.Value;
				}
				else
				{
					param2.Value = _ent.EAPrerequisiteID;
				}
				command.Parameters.Add(param2);

				
				
					
				SqlParameter param3 = new SqlParameter("@@p3", SqlDbType.NVarChar);
				param3.Value = _ent.ResourceID;
				command.Parameters.Add(param3);

				
				
					
				SqlParameter param4 = new SqlParameter("@@p4", SqlDbType.NVarChar);
				param4.Value = _ent.Culture;
				command.Parameters.Add(param4);

				
				
					
				SqlParameter param5 = new SqlParameter("@@p5", SqlDbType.NVarChar);
				param5.Value = _ent.Language;
				command.Parameters.Add(param5);

				
				
					
				SqlParameter param6 = new SqlParameter("@@p6", SqlDbType.NVarChar);
				param6.Value = _ent.String;
				command.Parameters.Add(param6);

				
									
				int rowsAffected = (Int32)command.ExecuteScalar();

				if (rowsAffected != 1)
					throw new ConcurrencyException("Optimistic collision", null, ent);
			}
						
			/// <summary>
			/// Deletes by ID and Timestamp. Any result other than 1 raises ConcurrencyException.
			/// </summary>
			public override void DoDelete(DBEntity ent)
			{
				IEAString _ent = (IEAString)ent;
				SqlCommand command = new SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
				command.CommandType = CommandType.StoredProcedure;
				
					
				SqlParameter param0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
				param0.Value = _ent.ID;
				command.Parameters.Add(param0);
				
										
				
					
				SqlParameter param1 = new SqlParameter("@@p1", SqlDbType.Binary, 8);
				param1.Value = _ent.Timestamp;
				command.Parameters.Add(param1);
				
										
				
									
				int rowsAffected = (Int32)command.ExecuteScalar();
				
				if (rowsAffected != 1)
					throw new ConcurrencyException("Optimistic collision", null, ent);
			}

				
						
			/// <summary>
			/// Loads every stored string, then adds tracked EAStringImpl entities the list does not
			/// contain, so strings not yet written are included.
			/// </summary>
			public EAStringCollection GetAll()
			{
				
				bool wasOpen = (_context.Connection.State == ConnectionState.Open);
				if (!wasOpen) _context.Connection.Open();
				try
				{
									
					SqlCommand command = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
					command.CommandType = CommandType.StoredProcedure;
															
					EAStringCollection list = new EAStringCollection();
							
					using (SqlDataReader dbReader = command.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						while (dbReader.Read())
						{
							EAStringImpl impl = EAStringImpl.Create(_context, dbReader);
							list.Add(impl);
						}
						
						// also find pending objects that may not have been committed to database yet
						foreach (DBEntity ent in _context.GetKnownListOfType(typeof(EAStringImpl)))
						{
							IEAString itemEnt = (IEAString)ent;
							if (!list.Contains(itemEnt))
								list.Add(itemEnt);
						}
	
						return list;
						
					}
				}
				finally
				{
					if (!wasOpen)
						_context.Connection.Close();
				}
			} 

						
			/// <summary>
			/// Returns the string with the given ID, or null when no row comes back. Entities
			/// tracked only in memory are ignored.
			/// </summary>
			public IEAString GetByPrimaryKey(Guid ID)
			{
								bool wasOpen = (_context.Connection.State == ConnectionState.Open);
				if (!wasOpen) _context.Connection.Open();
				try
				{
					
					SqlCommand command = new SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
					command.CommandType = CommandType.StoredProcedure;
					
						
					SqlParameter param0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
					param0.Value = ID;
					command.Parameters.Add(param0);
					
											
					using (SqlDataReader dbReader = command.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						if (!dbReader.Read())
							return null;
						EAStringImpl impl = EAStringImpl.Create(_context, dbReader);
						return impl;
					}

				}
				finally
				{
					if (!wasOpen) _context.Connection.Close();
				}

			} 
						
			/// <summary>
			/// The argument is a non-nullable Guid, so this method always sends a GUID value and
			/// cannot ask for strings whose package link is NULL. Nothing matching gives an empty
			/// collection.
			/// </summary>
			public EAStringCollection GetByEAPackageID(Guid EAPackageID)
			{
								bool wasOpen = (_context.Connection.State == ConnectionState.Open);
				if (!wasOpen) _context.Connection.Open();
				try
				{
					
					SqlCommand command = new SqlCommand(_selectByEAPackageID, _context.SqlConnection, _context.SqlTransaction);
					command.CommandType = CommandType.StoredProcedure;
					
						
					SqlParameter param0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
					param0.Value = EAPackageID;
					command.Parameters.Add(param0);
					
											
					using (SqlDataReader dbReader = command.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						// Filled in the order the procedure returns its rows. Tracked entities are
						// not added here, unlike in GetAll.
						EAStringCollection dbEntityCollection = new EAStringCollection();
						while (dbReader.Read())
						{
							EAStringImpl impl = EAStringImpl.Create(_context, dbReader);
							dbEntityCollection.Add(impl);
						}
						return dbEntityCollection;
					}

				}
				finally
				{
					if (!wasOpen) _context.Connection.Close();
				}

			} 
			
		}
			
	}
}
