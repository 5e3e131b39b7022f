/*
 * Maps several entity types to stored procedures through ADO.NET, using one nested class per type
 * under the shared Context. Reader methods (GetAll, GetByPrimaryKey and lookups by a foreign ID)
 * open the context's connection only if it is closed, and close it again only in that case. They
 * hand each row to the matching Impl.Create. GetAll also appends entities the context already
 * tracks for that type when the database rows did not include them. Write methods (the DoUpdate,
 * DoInsert and DoDelete overrides) run on the context's connection and transaction as they stand.
 * Each one expects the procedure to return a count of exactly one and throws ConcurrencyException
 * otherwise.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Security.Principal;
using System.Security.Permissions;
using Obrotro.AccessObjects;


namespace Obrotro.Msam.AccessObjects 
{

public partial class Context : ContextBase, IDisposable
{
	/// <summary>
	///  This object is the target of all calls to the table methods.
	/// </summary>
	public partial class GenericStorageDataInner : DBObject
	{
		/// <summary>
		/// Every command here sets CommandType.StoredProcedure, so these strings are sent as
		/// procedure names, not SQL text; each nested class holds its own set of names.
		/// </summary>
		private static string _selectAllSql = "ctx_S_251";
		private static string _selectByPrimaryKey = "ctx_S_252";
		private static string _updateSql = "ctx_U_253";
		private static string _insertSql = "ctx_I_254";
		private static string _deleteSql = "ctx_D_255";
		/// <summary>
		/// Procedure used by GetByGenericStorageID, the lookup in this class that filters on
		/// something other than the primary key.
		/// </summary>
		private static string _selectByGenericStorageID = "ctx_S_256";

		// GetAll -----
		public GenericStorageDataCollection GetAll()
		{
			// Records whether the caller already had the connection open, so the finally block
			// closes it only if this method opened it. A caller that opened it beforehand still
			// has it open after the call.
			bool	cxOpen = _context.Connection.State == ConnectionState.Open;
			if (!cxOpen)
				_context.Connection.Open();

			try
			{
				// The command carries the context's transaction as well as its connection.
				// SqlCommand refuses to run on a connection with a pending local transaction
				// unless the command is enlisted in it.
				SqlCommand				cmd = new SqlCommand(_selectAllSql, 
														 _context.SqlConnection,
														 _context.SqlTransaction);

		 		cmd.CommandType = CommandType.StoredProcedure;
				GenericStorageDataCollection	coll = new GenericStorageDataCollection();
				// SequentialAccess streams the columns, so GenericStorageDataImpl.Create must read
				// each row's columns in ascending ordinal order; going back to an earlier column
				// throws.
				using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
				{
		   			while (reader.Read())
		   			{
						coll.Add(GenericStorageDataImpl.Create(_context, reader));
					}

					// Scan list waiting for insert, and not yet saved. We do this by scanning the
					//	local list and if any objects are present that aren't already in the list we
					//  got from the database, we add them locally. This has lower overhead than 
					//	a true search/sort system
					foreach(DBEntity ent in _context.GetKnownListOfType(typeof(GenericStorageDataImpl)))
					{
						// The cast assumes everything the context tracks under
						// GenericStorageDataImpl implements IGenericStorageData. Duplicates are
						// judged by the collection's own Contains.
						IGenericStorageData lgcObj = (IGenericStorageData)ent;
						if (!coll.Contains(lgcObj))
							coll.Add(lgcObj);
					}

					// The result lists database rows in reader order, then tracked entities not
					// found among them. For example, if the database returns A and B and the
					// context tracks B and C, the result is A, B, C.
					return coll;
				}

			}
			finally
			{
				// This runs even when the read throws, but it closes the connection only when
				// cxOpen was false on entry.
				if (!cxOpen)
					_context.Connection.Close();
			}
		}

		/// <summary>
		/// Unlike GetAll, this lookup returns database rows only. Entities the context tracks under
		/// this type are not merged in, so one not yet in the table is absent from the result.
		/// </summary>
		public GenericStorageDataCollection GetByGenericStorageID(System.Guid GenericStorageID)
		{
			bool	cxOpen = _context.Connection.State == ConnectionState.Open;
			if (!cxOpen)
				_context.Connection.Open();

			try
			{
				SqlCommand				cmd = new SqlCommand(_selectByGenericStorageID, 
														 _context.SqlConnection,
														 _context.SqlTransaction);

				cmd.CommandType = CommandType.StoredProcedure;
				// SqlCommand binds stored-procedure parameters by name, so this name must match
				// the procedure's own parameter.
				SqlParameter	p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);

				p0.Value = GenericStorageID;
				cmd.Parameters.Add(p0);


		 		using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
				{
					// When no rows match, the result is an empty collection, never null.
					GenericStorageDataCollection	coll = new GenericStorageDataCollection();

		   			while (reader.Read())
		   			{
						coll.Add(GenericStorageDataImpl.Create(_context, reader));
					}

					return coll;
				}

			}
			finally
			{
				if (!cxOpen)
					_context.Connection.Close();
			}
		}

		// GetByPrimaryKey -----
		public IGenericStorageData GetByPrimaryKey(System.Guid ID)
		{
			bool	cxOpen = _context.Connection.State == ConnectionState.Open;
			if (!cxOpen)
				_context.Connection.Open();

			try
			{
				SqlCommand				cmd = new SqlCommand(_selectByPrimaryKey, 
														 _context.SqlConnection,
														 _context.SqlTransaction);

				cmd.CommandType = CommandType.StoredProcedure;
				SqlParameter	p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);

				p0.Value = ID;
				cmd.Parameters.Add(p0);


		 		// Only the first row is read and any further rows are ignored. Tracked entities
		 		// are not consulted here, so an entity that exists only in the context is not
		 		// found by key.
		 		using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
				{
		   			// No matching row returns null rather than throwing, so callers must check the
		   			// result.
		   			if (!reader.Read())
		   				return null;

					return GenericStorageDataImpl.Create(_context, reader);
				}

			}
			finally
			{
				if (!cxOpen)
					_context.Connection.Close();
			}
		}
	}
	/// <summary>
	///  This object is the target of all calls to the table methods.
	/// </summary>
	public class HomePageApplicationsOrderInner : DBObject
	{
		private static string _selectAllSql = "ctx_S_257";
		private static string _selectByPrimaryKey = "ctx_S_258";
		private static string _updateSql = "ctx_U_259";
		private static string _insertSql = "ctx_I_260";
		private static string _deleteSql = "ctx_D_261";

		/// <summary>
		/// Owning context; every command in this class uses its connection and transaction.
		/// </summary>
		private Context			_context;

		public HomePageApplicationsOrderInner(Context context)
		{
			_context = context;
			// Registers this object with the context under HomePageApplicationsOrderImpl, the same
			// type GetAll later passes to GetKnownListOfType.
			_context.AddDBObject(typeof(HomePageApplicationsOrderImpl), this);
		}

		// DoUpdate -----
		public override void DoUpdate(DBEntity ent)
		{
			// The cast throws InvalidCastException if ent does not implement
			// IHomePageApplicationsOrder.
			IHomePageApplicationsOrder	typedent = (IHomePageApplicationsOrder) ent;

			// Unlike the readers, the write methods neither open nor close the connection. It must
			// already be open, or SqlCommand throws InvalidOperationException when the command
			// executes.
			SqlCommand	cmd = new SqlCommand(_updateSql, 
											 _context.SqlConnection,
											 _context.SqlTransaction);

		 	cmd.CommandType = CommandType.StoredProcedure;

			// Update sends the data fields as p0 to p2 and puts ID and Timestamp last, while
			// DoInsert puts ID first. A field's p-number therefore differs between the two
			// methods, and each must match its own procedure.
			SqlParameter	p0 = new SqlParameter("@@p0", SqlDbType.NVarChar);

			p0.Value = typedent.HomePageAppsType;
			cmd.Parameters.Add(p0);
			SqlParameter	p1 = new SqlParameter("@@p1", SqlDbType.UniqueIdentifier);

			p1.Value = typedent.HomePageAppsID;
			cmd.Parameters.Add(p1);
			SqlParameter	p2 = new SqlParameter("@@p2", SqlDbType.Int);

			p2.Value = typedent.HomePageAppsOrder;
			cmd.Parameters.Add(p2);
			SqlParameter	p3 = new SqlParameter("@@p3", SqlDbType.UniqueIdentifier);

			p3.Value = typedent.ID;
			cmd.Parameters.Add(p3);
			// The 8-byte Timestamp goes with the ID, and the result must be exactly one row, the
			// optimistic check the exception message names. Nothing here writes a new timestamp
			// back to the entity.
			SqlParameter	p4 = new SqlParameter("@@p4", SqlDbType.Binary, 8);

			p4.Value = typedent.Timestamp;
			cmd.Parameters.Add(p4);

			// ExecuteScalar returns the first column of the first row the procedure yields, and
			// the cast needs it to be a boxed int. A null result makes the unboxing throw
			// NullReferenceException, and any other type throws InvalidCastException.
			int count = (int)cmd.ExecuteScalar();

			// Any count other than 1 counts as a collision: both 0 and 2 throw. The entity is
			// attached so the caller can tell which one failed.
			if (count != 1)
			{
				throw new ConcurrencyException("Optimistic collision", null, ent);
			}
		}
		// DoInsert -----
		public override void DoInsert(DBEntity ent)
		{
			IHomePageApplicationsOrder	typedent = (IHomePageApplicationsOrder) ent;

			SqlCommand	cmd = new SqlCommand(_insertSql, 
											 _context.SqlConnection,
											 _context.SqlTransaction);

		 	cmd.CommandType = CommandType.StoredProcedure;

			// Insert sends no Timestamp. The ID comes from the entity, so it must be set before
			// DoInsert runs.
			SqlParameter	p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);

			p0.Value = typedent.ID;
			cmd.Parameters.Add(p0);
			SqlParameter	p1 = new SqlParameter("@@p1", SqlDbType.NVarChar);

			p1.Value = typedent.HomePageAppsType;
			cmd.Parameters.Add(p1);
			SqlParameter	p2 = new SqlParameter("@@p2", SqlDbType.UniqueIdentifier);

			p2.Value = typedent.HomePageAppsID;
			cmd.Parameters.Add(p2);
			SqlParameter	p3 = new SqlParameter("@@p3", SqlDbType.Int);

			p3.Value = typedent.HomePageAppsOrder;
			cmd.Parameters.Add(p3);

			// Insert uses the same count check, so a procedure result other than 1 also surfaces
			// as ConcurrencyException rather than a different exception type.
			int count = (int)cmd.ExecuteScalar();

			if (count != 1)
			{
				throw new ConcurrencyException("Optimistic collision", null, ent);
			}
		}
		// DoDelete -----
		public override void DoDelete(DBEntity ent)
		{
			IHomePageApplicationsOrder	typedent = (IHomePageApplicationsOrder) ent;

			SqlCommand	cmd = new SqlCommand(_deleteSql, 
											 _context.SqlConnection,
											 _context.SqlTransaction);

		 	cmd.CommandType = CommandType.StoredProcedure;

			// Delete identifies the row by ID and Timestamp alone; no other field is sent.
			SqlParameter	p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);

			p0.Value = typedent.ID;
			cmd.Parameters.Add(p0);
			SqlParameter	p1 = new SqlParameter("@@p1", SqlDbType.Binary, 8);

			p1.Value = typedent.Timestamp;
			cmd.Parameters.Add(p1);

			int count = (int)cmd.ExecuteScalar();

			if (count != 1)
			{
				throw new ConcurrencyException("Optimistic collision", null, ent);
			}
		}

		// GetAll -----
		public HomePageApplicationsOrderCollection GetAll()
		{
			bool	cxOpen = _context.Connection.State == ConnectionState.Open;
			if (!cxOpen)
				_context.Connection.Open();

			try
			{
				SqlCommand				cmd = new SqlCommand(_selectAllSql, 
														 _context.SqlConnection,
														 _context.SqlTransaction);

		 		cmd.CommandType = CommandType.StoredProcedure;
				HomePageApplicationsOrderCollection	coll = new HomePageApplicationsOrderCollection();
				using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
				{
		   			while (reader.Read())
		   			{
						coll.Add(HomePageApplicationsOrderImpl.Create(_context, reader));
					}

					// Scan list waiting for insert, and not yet saved. We do this by scanning the
					//	local list and if any objects are present that aren't already in the list we
					//  got from the database, we add them locally. This has lower overhead than 
					//	a true search/sort system
					foreach(DBEntity ent in _context.GetKnownListOfType(typeof(HomePageApplicationsOrderImpl)))
					{
						IHomePageApplicationsOrder lgcObj = (IHomePageApplicationsOrder)ent;
						if (!coll.Contains(lgcObj))
							coll.Add(lgcObj);
					}

					return coll;
				}

			}
			finally
			{
				if (!cxOpen)
					_context.Connection.Close();
			}
		}

		// GetByPrimaryKey -----
		public IHomePageApplicationsOrder GetByPrimaryKey(System.Guid ID)
		{
			bool	cxOpen = _context.Connection.State == ConnectionState.Open;
			if (!cxOpen)
				_context.Connection.Open();

			try
			{
				SqlCommand				cmd = new SqlCommand(_selectByPrimaryKey, 
														 _context.SqlConnection,
														 _context.SqlTransaction);

				cmd.CommandType = CommandType.StoredProcedure;
				SqlParameter	p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);

				p0.Value = ID;
				cmd.Parameters.Add(p0);


		 		using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
				{
		   			if (!reader.Read())
		   				return null;

					return HomePageApplicationsOrderImpl.Create(_context, reader);
				}

			}
			finally
			{
				if (!cxOpen)
					_context.Connection.Close();
			}
		}
	}
	/// <summary>
	///  This object is the target of all calls to the table methods.
	/// </summary>
	public class JavaClientPackage2Inner : DBObject
	{
		private static string _selectAllSql = "ctx_S_262";
		private static string _selectByPrimaryKey = "ctx_S_263";
		private static string _updateSql = "ctx_U_264";
		private static string _insertSql = "ctx_I_265";
		private static string _deleteSql = "ctx_D_266";
		/// <summary>
		/// Procedure used by GetByAccessPointID, which filters on the AccessPointID column rather
		/// than the key.
		/// </summary>
		private static string _selectByAccessPointID = "ctx_S_267";

		private Context			_context;

		public JavaClientPackage2Inner(Context context)
		{
			_context = context;
			// Registers under JavaClientPackage2Impl, the type GetAll uses to fetch tracked
			// entities from the context.
			_context.AddDBObject(typeof(JavaClientPackage2Impl), this);
		}

		// DoUpdate -----
		public override void DoUpdate(DBEntity ent)
		{
			IJavaClientPackage2	typedent = (IJavaClientPackage2) ent;

			SqlCommand	cmd = new SqlCommand(_updateSql, 
											 _context.SqlConnection,
											 _context.SqlTransaction);

		 	cmd.CommandType = CommandType.StoredProcedure;

			// Update order is Name, AccessPointID, ID, Timestamp (p0 to p3). In DoInsert, ID moves
			// to p0 and Name shifts to p1.
			SqlParameter	p0 = new SqlParameter("@@p0", SqlDbType.NVarChar);

			p0.Value = typedent.Name;
			cmd.Parameters.Add(p0);
			SqlParameter	p1 = new SqlParameter("@@p1", SqlDbType.UniqueIdentifier);

			p1.Value = typedent.AccessPointID;
			cmd.Parameters.Add(p1);
			SqlParameter	p2 = new SqlParameter("@@p2", SqlDbType.UniqueIdentifier);

			p2.Value = typedent.ID;
			cmd.Parameters.Add(p2);
			SqlParameter	p3 = new SqlParameter("@@p3", SqlDbType.Binary, 8);

			p3.Value = typedent.Timestamp;
			cmd.Parameters.Add(p3);

			int count = (int)cmd.ExecuteScalar();

			if (count != 1)
			{
				throw new ConcurrencyException("Optimistic collision", null, ent);
			}
		}
		// DoInsert -----
		public override void DoInsert(DBEntity ent)
		{
			// The cast throws InvalidCastException if ent does not implement IJavaClientPackage2.
			IJavaClientPackage2	typedent = (IJavaClientPackage2) ent;

			SqlCommand	cmd = new SqlCommand(_insertSql, 
											 _context.SqlConnection,
											 _context.SqlTransaction);

		 	cmd.CommandType = CommandType.StoredProcedure;

			SqlParameter	p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);

			p0.Value = typedent.ID;
			cmd.Parameters.Add(p0);
			SqlParameter	p1 = new SqlParameter("@@p1", SqlDbType.NVarChar);

			p1.Value = typedent.Name;
			cmd.Parameters.Add(p1);
			SqlParameter	p2 = new SqlParameter("@@p2", SqlDbType.UniqueIdentifier);

			p2.Value = typedent.AccessPointID;
			cmd.Parameters.Add(p2);

			// As with the other writes, the connection must already be open, and any count other
			// than 1 throws ConcurrencyException.
			int count = (int)cmd.ExecuteScalar();

			if (count != 1)
			{
				throw new ConcurrencyException("Optimistic collision", null, ent);
			}
		}
		// DoDelete -----
		public override void DoDelete(DBEntity ent)
		{
			IJavaClientPackage2	typedent = (IJavaClientPackage2) ent;

			SqlCommand	cmd = new SqlCommand(_deleteSql, 
											 _context.SqlConnection,
											 _context.SqlTransaction);

		 	cmd.CommandType = CommandType.StoredProcedure;

			SqlParameter	p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);

			p0.Value = typedent.ID;
			cmd.Parameters.Add(p0);
			SqlParameter	p1 = new SqlParameter("@@p1", SqlDbType.Binary, 8);

			p1.Value = typedent.Timestamp;
			cmd.Parameters.Add(p1);

			// The delete succeeds only if the procedure reports exactly one row for this ID and
			// Timestamp.
			int count = (int)cmd.ExecuteScalar();

			if (count != 1)
			{
				throw new ConcurrencyException("Optimistic collision", null, ent);
			}
		}

		// GetAll -----
		public JavaClientPackage2Collection GetAll()
		{
			// Same open-if-closed pattern as the other readers: the connection is closed in
			// finally only if this call opened it.
			bool	cxOpen = _context.Connection.State == ConnectionState.Open;
			if (!cxOpen)
				_context.Connection.Open();

			try
			{
				SqlCommand				cmd = new SqlCommand(_selectAllSql, 
														 _context.SqlConnection,
														 _context.SqlTransaction);

		 		cmd.CommandType = CommandType.StoredProcedure;
				JavaClientPackage2Collection	coll = new JavaClientPackage2Collection();
				// SequentialAccess requires JavaClientPackage2Impl.Create to read the columns in
				// ascending ordinal order.
				using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
				{
		   			while (reader.Read())
		   			{
						coll.Add(JavaClientPackage2Impl.Create(_context, reader));
					}

					// Scan list waiting for insert, and not yet saved. We do this by scanning the
					//	local list and if any objects are present that aren't already in the list we
					//  got from the database, we add them locally. This has lower overhead than 
					//	a true search/sort system
					foreach(DBEntity ent in _context.GetKnownListOfType(typeof(JavaClientPackage2Impl)))
					{
						IJavaClientPackage2 lgcObj = (IJavaClientPackage2)ent;
						if (!coll.Contains(lgcObj))
							coll.Add(lgcObj);
					}

					// Database rows come first, followed by tracked entities the reader did not
					// return, so an entity waiting for insert still appears in the result.
					return coll;
				}

			}
			finally
			{
				if (!cxOpen)
					_context.Connection.Close();
			}
		}

		// GetByPrimaryKey -----
		public IJavaClientPackage2 GetByPrimaryKey(System.Guid ID)
		{
			bool	cxOpen = _context.Connection.State == ConnectionState.Open;
			if (!cxOpen)
				_context.Connection.Open();

			try
			{
				SqlCommand				cmd = new SqlCommand(_selectByPrimaryKey, 
														 _context.SqlConnection,
														 _context.SqlTransaction);

				cmd.CommandType = CommandType.StoredProcedure;
				SqlParameter	p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);

				p0.Value = ID;
				cmd.Parameters.Add(p0);


		 		using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
				{
		   			if (!reader.Read())
		   				return null;

					return JavaClientPackage2Impl.Create(_context, reader);
				}

			}
			finally
			{
				if (!cxOpen)
					_context.Connection.Close();
			}
		}

		// GetByAccessPointID -----
		public JavaClientPackage2Collection GetByAccessPointID(System.Guid AccessPointID)
		{
			// This lookup does not merge tracked entities, so a package assigned to this
			// AccessPointID in memory appears only after it is in the table.
			bool	cxOpen = _context.Connection.State == ConnectionState.Open;
			if (!cxOpen)
				_context.Connection.Open();

			try
			{
				SqlCommand				cmd = new SqlCommand(_selectByAccessPointID, 
														 _context.SqlConnection,
														 _context.SqlTransaction);

				cmd.CommandType = CommandType.StoredProcedure;
				SqlParameter	p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);

				p0.Value = AccessPointID;
				cmd.Parameters.Add(p0);


		 		using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
				{
					JavaClientPackage2Collection	coll = new JavaClientPackage2Collection();

		   			while (reader.Read())
		   			{
						coll.Add(JavaClientPackage2Impl.Create(_context, reader));
					}

					// No matching rows yields an empty collection.
					return coll;
				}

			}
			finally
			{
				if (!cxOpen)
					_context.Connection.Close();
			}
		}
	}
	/// <summary>
	///  This object is the target of all calls to the table methods.
	/// </summary>
	public class LdapProfileInner : DBObject
	{
		private static string _selectAllSql = "ctx_S_268";
		private static string _selectByPrimaryKey = "ctx_S_269";
		private static string _updateSql = "ctx_U_270";
		private static string _insertSql = "ctx_I_271";
		private static string _deleteSql = "ctx_D_272";

		/// <summary>
		/// Owning context; its connection and transaction serve every command below.
		/// </summary>
		private Context			_context;

		public LdapProfileInner(Context context)
		{
			_context = context;
			// Registers under LdapProfileImpl, matching the type GetAll passes to
			// GetKnownListOfType.
			_context.AddDBObject(typeof(LdapProfileImpl), this);
		}

		// DoUpdate -----
		public override void DoUpdate(DBEntity ent)
		{
			ILdapProfile	typedent = (ILdapProfile) ent;

			SqlCommand	cmd = new SqlCommand(_updateSql, 
											 _context.SqlConnection,
											 _context.SqlTransaction);

		 	cmd.CommandType = CommandType.StoredProcedure;

			// Update sends nine data fields plus ID and Timestamp as p0 to p10. Insert sends ID
			// plus the same nine as p0 to p9, so each field's number differs by one between the
			// two methods: Name is p0 here and p1 in DoInsert.
			SqlParameter	p0 = new SqlParameter("@@p0", SqlDbType.NVarChar);

			p0.Value = typedent.Name;
			cmd.Parameters.Add(p0);
			SqlParameter	p1 = new SqlParameter("@@p1", SqlDbType.NVarChar);

			p1.Value = typedent.Description;
			cmd.Parameters.Add(p1);
			// IpAddress, AdministratorBindDN and BaseDN go as VarChar rather than NVarChar, so
			// they are sent as non-Unicode strings.
			SqlParameter	p2 = new SqlParameter("@@p2", SqlDbType.VarChar);

			p2.Value = typedent.IpAddress;
			cmd.Parameters.Add(p2);
			SqlParameter	p3 = new SqlParameter("@@p3", SqlDbType.Int);

			p3.Value = typedent.Port;
			cmd.Parameters.Add(p3);
			SqlParameter	p4 = new SqlParameter("@@p4", SqlDbType.VarChar);

			p4.Value = typedent.AdministratorBindDN;
			cmd.Parameters.Add(p4);
			SqlParameter	p5 = new SqlParameter("@@p5", SqlDbType.VarChar);

			p5.Value = typedent.BaseDN;
			cmd.Parameters.Add(p5);
			SqlParameter	p6 = new SqlParameter("@@p6", SqlDbType.NVarChar);

			p6.Value = typedent.ServerLoginNameAttribute;
			cmd.Parameters.Add(p6);
			SqlParameter	p7 = new SqlParameter("@@p7", SqlDbType.NVarChar);

			p7.Value = typedent.LdapGroupAttribute;
			cmd.Parameters.Add(p7);
			// UseSsl is sent as Bit, so the value maps to 0 or 1.
			SqlParameter	p8 = new SqlParameter("@@p8", SqlDbType.Bit);

			p8.Value = typedent.UseSsl;
			cmd.Parameters.Add(p8);
			SqlParameter	p9 = new SqlParameter("@@p9", SqlDbType.UniqueIdentifier);

			p9.Value = typedent.ID;
			cmd.Parameters.Add(p9);
			// The Binary parameter is fixed at 8 bytes for the Timestamp.
			SqlParameter	p10 = new SqlParameter("@@p10", SqlDbType.Binary, 8);

			p10.Value = typedent.Timestamp;
			cmd.Parameters.Add(p10);

			// The scalar must be a boxed int; any other count than 1 raises ConcurrencyException
			// with this entity attached.
			int count = (int)cmd.ExecuteScalar();

			if (count != 1)
			{
				throw new ConcurrencyException("Optimistic collision", null, ent);
			}
		}
		// DoInsert -----
		public override void DoInsert(DBEntity ent)
		{
			ILdapProfile	typedent = (ILdapProfile) ent;

			SqlCommand	cmd = new SqlCommand(_insertSql, 
											 _context.SqlConnection,
											 _context.SqlTransaction);

		 	cmd.CommandType = CommandType.StoredProcedure;

			// Insert leads with the entity's own ID and sends no Timestamp.
			SqlParameter	p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);

			p0.Value = typedent.ID;
			cmd.Parameters.Add(p0);
			SqlParameter	p1 = new SqlParameter("@@p1", SqlDbType.NVarChar);

			p1.Value = typedent.Name;
			cmd.Parameters.Add(p1);
			SqlParameter	p2 = new SqlParameter("@@p2", SqlDbType.NVarChar);

			p2.Value = typedent.Description;
			cmd.Parameters.Add(p2);
			SqlParameter	p3 = new SqlParameter("@@p3", SqlDbType.VarChar);

			p3.Value = typedent.IpAddress;
			cmd.Parameters.Add(p3);
			SqlParameter	p4 = new SqlParameter("@@p4", SqlDbType.Int);

			p4.Value = typedent.Port;
			cmd.Parameters.Add(p4);
			SqlParameter	p5 = new SqlParameter("@@p5", SqlDbType.VarChar);

			p5.Value = typedent.AdministratorBindDN;
			cmd.Parameters.Add(p5);
			SqlParameter	p6 = new SqlParameter("@@p6", SqlDbType.VarChar);

			p6.Value = typedent.BaseDN;
			cmd.Parameters.Add(p6);
			SqlParameter	p7 = new SqlParameter("@@p7", SqlDbType.NVarChar);

			p7.Value = typedent.ServerLoginNameAttribute;
			cmd.Parameters.Add(p7);
			SqlParameter	p8 = new SqlParameter("@@p8", SqlDbType.NVarChar);

			p8.Value = typedent.LdapGroupAttribute;
			cmd.Parameters.Add(p8);
			SqlParameter	p9 = new SqlParameter("@@p9", SqlDbType.Bit);

			p9.Value = typedent.UseSsl;
			cmd.Parameters.Add(p9);

			int count = (int)cmd.ExecuteScalar();

			if (count != 1)
			{
				throw new ConcurrencyException("Optimistic collision", null, ent);
			}
		}
		// DoDelete -----
		public override void DoDelete(DBEntity ent)
		{
			ILdapProfile	typedent = (ILdapProfile) ent;

			SqlCommand	cmd = new SqlCommand(_deleteSql, 
											 _context.SqlConnection,
											 _context.SqlTransaction);

		 	cmd.CommandType = CommandType.StoredProcedure;

			// Delete sends only ID and Timestamp, as p0 and p1.
			SqlParameter	p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);

			p0.Value = typedent.ID;
			cmd.Parameters.Add(p0);
			SqlParameter	p1 = new SqlParameter("@@p1", SqlDbType.Binary, 8);

			p1.Value = typedent.Timestamp;
			cmd.Parameters.Add(p1);

			int count = (int)cmd.ExecuteScalar();

			if (count != 1)
			{
				throw new ConcurrencyException("Optimistic collision", null, ent);
			}
		}

		// GetAll -----
		public LdapProfileCollection GetAll()
		{
			bool	cxOpen = _context.Connection.State == ConnectionState.Open;
			if (!cxOpen)
				_context.Connection.Open();

			try
			{
				SqlCommand				cmd = new SqlCommand(_selectAllSql, 
														 _context.SqlConnection,
														 _context.SqlTransaction);

		 		cmd.CommandType = CommandType.StoredProcedure;
				LdapProfileCollection	coll = new LdapProfileCollection();
				// SequentialAccess requires LdapProfileImpl.Create to read the columns in
				// ascending ordinal order.
				using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
				{
		   			while (reader.Read())
		   			{
						coll.Add(LdapProfileImpl.Create(_context, reader));
					}

					// Scan list waiting for insert, and not yet saved. We do this by scanning the
					//	local list and if any objects are present that aren't already in the list we
					//  got from the database, we add them locally. This has lower overhead than 
					//	a true search/sort system
					foreach(DBEntity ent in _context.GetKnownListOfType(typeof(LdapProfileImpl)))
					{
						ILdapProfile lgcObj = (ILdapProfile)ent;
						if (!coll.Contains(lgcObj))
							coll.Add(lgcObj);
					}

					// Example: the database returns P1, and the context tracks P1 and an unsaved
					// P2; the result is P1, P2.
					return coll;
				}

			}
			finally
			{
				if (!cxOpen)
					_context.Connection.Close();
			}
		}

		// GetByPrimaryKey -----
		public ILdapProfile GetByPrimaryKey(System.Guid ID)
		{
			bool	cxOpen = _context.Connection.State == ConnectionState.Open;
			if (!cxOpen)
				_context.Connection.Open();

			try
			{
				SqlCommand				cmd = new SqlCommand(_selectByPrimaryKey, 
														 _context.SqlConnection,
														 _context.SqlTransaction);

				cmd.CommandType = CommandType.StoredProcedure;
				SqlParameter	p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);

				p0.Value = ID;
				cmd.Parameters.Add(p0);


		 		using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
				{
		   			// No row returns null; at most the first row is read.
		   			if (!reader.Read())
		   				return null;

					return LdapProfileImpl.Create(_context, reader);
				}

			}
			finally
			{
				if (!cxOpen)
					_context.Connection.Close();
			}
		}
	}

	/// <summary>
	///  This object is the target of all calls to the table methods.
	/// </summary>
	public partial class LicenseInner : DBObject
	{
		/// <summary>
		/// Owning context, set once by the constructor.
		/// </summary>
		private Context			_context;

	    public LicenseInner(Context context)
		{
			_context = context;
			// Registers under LicenseImpl, keyed by the entity type like the other nested classes.
			_context.AddDBObject(typeof(LicenseImpl), this);
		}

		// DoUpdate -----
		public override void DoUpdate(DBEntity ent)
		{
			// The cast throws InvalidCastException if ent does not implement ILicense.
			ILicense	typedent = (ILicense) ent;

			SqlCommand	cmd = new SqlCommand(_updateSql, 
											 _context.SqlConnection,
											 _context.SqlTransaction);

		 	cmd.CommandType = CommandType.StoredProcedure;

			// This update sends LicensePortNumber, UseDefaultPort, LicenseServerName and ID, but
			// no Timestamp. It still requires a count of exactly 1 from the procedure.
			SqlParameter	p0 = new SqlParameter("@@p0", SqlDbType.Int);

			p0.Value = typedent.LicensePortNumber;
			cmd.Parameters.Add(p0);
			SqlParameter	p1 = new SqlParameter("@@p1", SqlDbType.Bit);

			p1.Value = typedent.UseDefaultPort;
			cmd.Parameters.Add(p1);
			SqlParameter	p2 = new SqlParameter("@@p2", SqlDbType.NVarChar);

			p2.Value = typedent.LicenseServerName;
			cmd.Parameters.Add(p2);
			SqlParameter	p3 = new SqlParameter("@@p3", SqlDbType.UniqueIdentifier);

			p3.Value = typedent.ID;
			cmd.Parameters.Add(p3);

			// The connection must already be open, because this method does not open it.
			int count = (int)cmd.ExecuteScalar();

			if (count != 1)
			{
				throw new ConcurrencyException("Optimistic collision", null, ent);
			}
		}
	}

}}
