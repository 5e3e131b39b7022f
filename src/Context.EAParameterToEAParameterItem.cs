/*
 * Persists and loads three related entity kinds (parameters, parameter assignments and parameter
 * items) by running named stored procedures on the owning Context's connection and transaction.
 * Each nested DBObject subclass has DoInsert, DoUpdate and DoDelete methods. These cast a DBEntity
 * to its interface, bind its fields to positional parameters named @@p0 onward, and throw
 * ConcurrencyException unless the procedure's scalar result is 1. The read methods open the
 * context connection only if it is closed, build entities row by row through the matching
 * Impl.Create factory, and close the connection again only when they opened it. GetAll also merges
 * in entities the context already knows of that type, while the keyed lookups return database rows
 * alone.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections;
using Obrotro.AccessObjects;
#pragma warning disable 1591
namespace Obrotro.Msam.AccessObjects
{
	public partial class Context : ContextBase, IDisposable
	{
		public partial class EAParameterInner : DBObject
		{
			public override void DoUpdate(DBEntity ent)
			{
				IEAParameter _ent = (IEAParameter)ent;
				SqlCommand _acmd = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
				_acmd.CommandType = CommandType.StoredProcedure;
				SqlParameter _paramEAPackageID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
				_paramEAPackageID.Value = _ent.EAPackageID;
				_acmd.Parameters.Add(_paramEAPackageID);
				SqlParameter _paramInternalName = new SqlParameter("@@p1", SqlDbType.NVarChar);
				_paramInternalName.Value = _ent.InternalName;
				_acmd.Parameters.Add(_paramInternalName);
				SqlParameter _paramParameterType = new SqlParameter("@@p2", SqlDbType.NVarChar);
				_paramParameterType.Value = _ent.ParameterType;
				_acmd.Parameters.Add(_paramParameterType);
				SqlParameter _paramExternalNameResourceID = new SqlParameter("@@p3", SqlDbType.NVarChar);
				_paramExternalNameResourceID.Value = _ent.ExternalNameResourceID;
				_acmd.Parameters.Add(_paramExternalNameResourceID);
				SqlParameter _paramDescriptionResourceID = new SqlParameter("@@p4", SqlDbType.NVarChar);
				_paramDescriptionResourceID.Value = _ent.DescriptionResourceID;
				_acmd.Parameters.Add(_paramDescriptionResourceID);
				SqlParameter _paramID = new SqlParameter("@@p5", SqlDbType.UniqueIdentifier);
				_paramID.Value = _ent.ID;
				_acmd.Parameters.Add(_paramID);
				// Timestamp goes as fixed-length binary of 8 bytes, the size of a SQL Server
				// rowversion value, together with the ID it belongs to.
				SqlParameter _paramTimestamp = new SqlParameter("@@p6", SqlDbType.Binary, 8);
				_paramTimestamp.Value = _ent.Timestamp;
				_acmd.Parameters.Add(_paramTimestamp);
				// The procedure's first column of the first row must be an int. Any value other
				// than 1 raises ConcurrencyException carrying the entity, and an empty result
				// makes the int cast throw before the check.
				int rc = (int)_acmd.ExecuteScalar();
				if (rc != 1) throw new ConcurrencyException("Optimistic collision", null, ent);
			}
			public override void DoInsert(DBEntity ent)
			{
				IEAParameter _ent = (IEAParameter)ent;
				SqlCommand _acmd = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
				_acmd.CommandType = CommandType.StoredProcedure;
				SqlParameter _paramID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
				_paramID.Value = _ent.ID;
				_acmd.Parameters.Add(_paramID);
				SqlParameter _paramEAPackageID = new SqlParameter("@@p1", SqlDbType.UniqueIdentifier);
				_paramEAPackageID.Value = _ent.EAPackageID;
				_acmd.Parameters.Add(_paramEAPackageID);
				SqlParameter _paramInternalName = new SqlParameter("@@p2", SqlDbType.NVarChar);
				_paramInternalName.Value = _ent.InternalName;
				_acmd.Parameters.Add(_paramInternalName);
				SqlParameter _paramParameterType = new SqlParameter("@@p3", SqlDbType.NVarChar);
				_paramParameterType.Value = _ent.ParameterType;
				_acmd.Parameters.Add(_paramParameterType);
				SqlParameter _paramExternalNameResourceID = new SqlParameter("@@p4", SqlDbType.NVarChar);
				_paramExternalNameResourceID.Value = _ent.ExternalNameResourceID;
				_acmd.Parameters.Add(_paramExternalNameResourceID);
				SqlParameter _paramDescriptionResourceID = new SqlParameter("@@p5", SqlDbType.NVarChar);
				_paramDescriptionResourceID.Value = _ent.DescriptionResourceID;
				_acmd.Parameters.Add(_paramDescriptionResourceID);
				int rc = (int)_acmd.ExecuteScalar();
				if (rc != 1) throw new ConcurrencyException("Optimistic collision", null, ent);
			}
			/// <summary>
			/// Delete identifies the row by ID and the 8-byte Timestamp only; none of the data
			/// fields are sent. The result check matches update and insert.
			/// </summary>
			public override void DoDelete(DBEntity ent)
			{
				IEAParameter _ent = (IEAParameter)ent;
				SqlCommand _acmd = new SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
				_acmd.CommandType = CommandType.StoredProcedure;
				SqlParameter _paramID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
				_paramID.Value = _ent.ID;
				_acmd.Parameters.Add(_paramID);
				SqlParameter _paramTimestamp = new SqlParameter("@@p1", SqlDbType.Binary, 8);
				_paramTimestamp.Value = _ent.Timestamp;
				_acmd.Parameters.Add(_paramTimestamp);
				int rc = (int)_acmd.ExecuteScalar();
				if (rc != 1) throw new ConcurrencyException("Optimistic collision", null, ent);
			}
			/// <summary>
			/// Returns every row the procedure yields, plus any EAParameterImpl entity in the
			/// context's known list that the collection does not already contain. For example, rows
			/// A and B with a known list of B and C give A, B, C, provided the collection's
			/// Contains treats the known B as equal to the loaded one; otherwise B is added twice.
			/// </summary>
			public EAParameterCollection GetAll()
			{
				// Records whether the connection was already open, so that the finally block
				// closes it only if this method opened it. A connection the caller opened stays
				// open for its later work.
				bool opened = _context.Connection.State == ConnectionState.Open;
				if (!opened) _context.Connection.Open();
				try {
					SqlCommand _acmd = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
					_acmd.CommandType = CommandType.StoredProcedure;
					EAParameterCollection _c = new EAParameterCollection();
					// SequentialAccess requires each row's columns to be read in ascending order,
					// so Create must consume them in the order the procedure returns them.
					using (SqlDataReader _dr = _acmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						while (_dr.Read())
						{
							_c.Add(EAParameterImpl.Create(_context, _dr));
						}
						// The merge runs after every row has been read, and the Contains check
						// goes through the collection's IList interface.
						foreach (DBEntity ent in _context.GetKnownListOfType(typeof(EAParameterImpl)))
						{
							IEAParameter _ent = (IEAParameter)ent;
							if (!((IList)_c).Contains(_ent)) _c.Add(_ent);
						}
						return _c;
					}
				}
				finally
				{
					// Runs after the using block has disposed the reader, also when Create or the
					// merge throws, so an error does not leave open a connection this method
					// opened.
					if (!opened) _context.Connection.Close();
				}
			}
			/// <summary>
			/// Stored procedure name used by GetAll.
			/// </summary>
			private static string _selectAllSql = "ctx_S_129";
			/// <summary>
			/// Returns null when the procedure yields no row; if it yields several, only the first
			/// is turned into an entity. The context's known list is not consulted, so an entity
			/// that exists only there is not found.
			/// </summary>
			public IEAParameter GetByPrimaryKey(
					Guid ID)
			{
				bool opened = _context.Connection.State == ConnectionState.Open;
				if (!opened) _context.Connection.Open();
				try {
					SqlCommand _acmd = new SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
					_acmd.CommandType = CommandType.StoredProcedure;
					SqlParameter _paramID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
					_paramID.Value = ID;
					_acmd.Parameters.Add(_paramID);
					using (SqlDataReader _dr = _acmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						if (!_dr.Read()) return null;
						EAParameterImpl _item = EAParameterImpl.Create(_context, _dr);
						return _item;
					}
				}
				finally
				{
					if (!opened) _context.Connection.Close();
				}
			}
			/// <summary>
			/// Stored procedure name used by GetByPrimaryKey.
			/// </summary>
			private static string _selectByPrimaryKey = "ctx_S_130";
			/// <summary>
			/// Returns a new collection, empty when no rows match the package ID. Unlike GetAll, it
			/// does not merge in entities from the context's known list.
			/// </summary>
			public EAParameterCollection GetByEAPackageID(
					Guid EAPackageID)
			{
				bool opened = _context.Connection.State == ConnectionState.Open;
				if (!opened) _context.Connection.Open();
				try {
					SqlCommand _acmd = new SqlCommand(_selectByEAPackageID, _context.SqlConnection, _context.SqlTransaction);
					_acmd.CommandType = CommandType.StoredProcedure;
					SqlParameter _paramEAPackageID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
					_paramEAPackageID.Value = EAPackageID;
					_acmd.Parameters.Add(_paramEAPackageID);
					using (SqlDataReader _dr = _acmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						EAParameterCollection _c = new EAParameterCollection();
						while (_dr.Read())
						{
							_c.Add(EAParameterImpl.Create(_context, _dr));
						}
						return _c;
					}
				}
				finally
				{
					if (!opened) _context.Connection.Close();
				}
			}
			/// <summary>
			/// Returns parameters for an entry point ID through its own procedure. The result is
			/// empty when nothing matches, and it is not merged with the context's known entities.
			/// </summary>
			public EAParameterCollection GetByEAEntryPointPrimaryKey(
					Guid EAEntryPoint_ID)
			{
				bool opened = _context.Connection.State == ConnectionState.Open;
				if (!opened) _context.Connection.Open();
				try {
					SqlCommand _acmd = new SqlCommand(_selectByEAEntryPointPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
					_acmd.CommandType = CommandType.StoredProcedure;
					SqlParameter _paramEAEntryPoint_ID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
					_paramEAEntryPoint_ID.Value = EAEntryPoint_ID;
					_acmd.Parameters.Add(_paramEAEntryPoint_ID);
					using (SqlDataReader _dr = _acmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						EAParameterCollection _c = new EAParameterCollection();
						while (_dr.Read())
						{
							_c.Add(EAParameterImpl.Create(_context, _dr));
						}
						return _c;
					}
				}
				finally
				{
					if (!opened) _context.Connection.Close();
				}
			}
			/// <summary>
			/// Stored procedure names for the entry-point lookup and for the update, insert and
			/// delete commands; each method finds its procedure only through these fields.
			/// </summary>
			private static string _selectByEAEntryPointPrimaryKey = "ctx_M_131";
			private static string _updateSql = "ctx_U_132";
			private static string _insertSql = "ctx_I_133";
			private static string _deleteSql = "ctx_D_134";
			private static string _selectByEAPackageID = "ctx_S_135";
		}
		/// <summary>
		/// Handles parameter assignments, the one entity kind here with optional columns. Value,
		/// EAPackageOutputID and EARuleID may each be sent as SQL NULL, while EACaseID and
		/// EAParameterID are always sent as values.
		/// </summary>
		public class EAParameterAssignmentInner : DBObject
		{
			/// <summary>
			/// Owning context that supplies the connection, the transaction and the known-entity
			/// list; the constructor sets it.
			/// </summary>
			Context _context;
			/// <summary>
			/// Registers this instance with the context for the EAParameterAssignmentImpl type, so
			/// constructing it changes the context's state.
			/// </summary>
			public EAParameterAssignmentInner(Context context)
			{
				_context = context;
				_context.AddDBObject(typeof(EAParameterAssignmentImpl), this);
			}
			public override void DoUpdate(DBEntity ent)
			{
				IEAParameterAssignment _ent = (IEAParameterAssignment)ent;
				SqlCommand _acmd = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
				_acmd.CommandType = CommandType.StoredProcedure;
				SqlParameter _paramEACaseID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
				_paramEACaseID.Value = _ent.EACaseID;
				_acmd.Parameters.Add(_paramEACaseID);
				SqlParameter _paramEAParameterID = new SqlParameter("@@p1", SqlDbType.UniqueIdentifier);
				_paramEAParameterID.Value = _ent.EAParameterID;
				_acmd.Parameters.Add(_paramEAParameterID);
				SqlParameter _paramValue = new SqlParameter("@@p2", SqlDbType.NVarChar);
				// The IsNull flag, not the property value, decides whether SQL NULL is sent, and
				// Value is not read when the flag is set. The same rule holds for the output ID
				// and rule ID below.
				if (_ent.ValueIsNull) _paramValue.Value = DBNull.Value;
				else _paramValue.Value = _ent.Value;
				_acmd.Parameters.Add(_paramValue);
				SqlParameter _paramEAPackageOutputID = new SqlParameter("@@p3", SqlDbType.UniqueIdentifier);
				if (_ent.EAPackageOutputIDIsNull) _paramEAPackageOutputID.Value = DBNull.Value;
				else _paramEAPackageOutputID.Value = _ent.EAPackageOutputID;
				_acmd.Parameters.Add(_paramEAPackageOutputID);
				SqlParameter _paramEARuleID = new SqlParameter("@@p4", SqlDbType.UniqueIdentifier);
				if (_ent.EARuleIDIsNull) _paramEARuleID.Value = DBNull.Value;
				else _paramEARuleID.Value = _ent.EARuleID;
				_acmd.Parameters.Add(_paramEARuleID);
				SqlParameter _paramID = new SqlParameter("@@p5", SqlDbType.UniqueIdentifier);
				_paramID.Value = _ent.ID;
				_acmd.Parameters.Add(_paramID);
				SqlParameter _paramTimestamp = new SqlParameter("@@p6", SqlDbType.Binary, 8);
				_paramTimestamp.Value = _ent.Timestamp;
				_acmd.Parameters.Add(_paramTimestamp);
				// Same result contract as the other commands: anything but 1 throws
				// ConcurrencyException with this entity.
				int rc = (int)_acmd.ExecuteScalar();
				if (rc != 1) throw new ConcurrencyException("Optimistic collision", null, ent);
			}
			public override void DoInsert(DBEntity ent)
			{
				IEAParameterAssignment _ent = (IEAParameterAssignment)ent;
				SqlCommand _acmd = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
				_acmd.CommandType = CommandType.StoredProcedure;
				SqlParameter _paramID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
				_paramID.Value = _ent.ID;
				_acmd.Parameters.Add(_paramID);
				SqlParameter _paramEACaseID = new SqlParameter("@@p1", SqlDbType.UniqueIdentifier);
				_paramEACaseID.Value = _ent.EACaseID;
				_acmd.Parameters.Add(_paramEACaseID);
				SqlParameter _paramEAParameterID = new SqlParameter("@@p2", SqlDbType.UniqueIdentifier);
				_paramEAParameterID.Value = _ent.EAParameterID;
				_acmd.Parameters.Add(_paramEAParameterID);
				SqlParameter _paramValue = new SqlParameter("@@p3", SqlDbType.NVarChar);
				if (_ent.ValueIsNull) _paramValue.Value = DBNull.Value;
				else _paramValue.Value = _ent.Value;
				_acmd.Parameters.Add(_paramValue);
				SqlParameter _paramEAPackageOutputID = new SqlParameter("@@p4", SqlDbType.UniqueIdentifier);
				if (_ent.EAPackageOutputIDIsNull) _paramEAPackageOutputID.Value = DBNull.Value;
				else _paramEAPackageOutputID.Value = _ent.EAPackageOutputID;
				_acmd.Parameters.Add(_paramEAPackageOutputID);
				SqlParameter _paramEARuleID = new SqlParameter("@@p5", SqlDbType.UniqueIdentifier);
				if (_ent.EARuleIDIsNull) _paramEARuleID.Value = DBNull.Value;
				else _paramEARuleID.Value = _ent.EARuleID;
				_acmd.Parameters.Add(_paramEARuleID);
				int rc = (int)_acmd.ExecuteScalar();
				if (rc != 1) throw new ConcurrencyException("Optimistic collision", null, ent);
			}
			/// <summary>
			/// Delete sends only ID and the 8-byte Timestamp and applies the same result check.
			/// </summary>
			public override void DoDelete(DBEntity ent)
			{
				IEAParameterAssignment _ent = (IEAParameterAssignment)ent;
				SqlCommand _acmd = new SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
				_acmd.CommandType = CommandType.StoredProcedure;
				SqlParameter _paramID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
				_paramID.Value = _ent.ID;
				_acmd.Parameters.Add(_paramID);
				SqlParameter _paramTimestamp = new SqlParameter("@@p1", SqlDbType.Binary, 8);
				_paramTimestamp.Value = _ent.Timestamp;
				_acmd.Parameters.Add(_paramTimestamp);
				int rc = (int)_acmd.ExecuteScalar();
				if (rc != 1) throw new ConcurrencyException("Optimistic collision", null, ent);
			}
			/// <summary>
			/// Same merge as the parameter GetAll: stored rows first, then each known
			/// EAParameterAssignmentImpl entity the collection does not already contain.
			/// </summary>
			public EAParameterAssignmentCollection GetAll()
			{
				bool opened = _context.Connection.State == ConnectionState.Open;
				if (!opened) _context.Connection.Open();
				try {
					SqlCommand _acmd = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
					_acmd.CommandType = CommandType.StoredProcedure;
					EAParameterAssignmentCollection _c = new EAParameterAssignmentCollection();
					using (SqlDataReader _dr = _acmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						while (_dr.Read())
						{
							_c.Add(EAParameterAssignmentImpl.Create(_context, _dr));
						}
						foreach (DBEntity ent in _context.GetKnownListOfType(typeof(EAParameterAssignmentImpl)))
						{
							IEAParameterAssignment _ent = (IEAParameterAssignment)ent;
							if (!((IList)_c).Contains(_ent)) _c.Add(_ent);
						}
						return _c;
					}
				}
				finally
				{
					if (!opened) _context.Connection.Close();
				}
			}
			private static string _selectAllSql = "ctx_S_136";
			/// <summary>
			/// Returns null when no row comes back and reads at most one row; the known list is not
			/// consulted.
			/// </summary>
			public IEAParameterAssignment GetByPrimaryKey(
					Guid ID)
			{
				bool opened = _context.Connection.State == ConnectionState.Open;
				if (!opened) _context.Connection.Open();
				try {
					SqlCommand _acmd = new SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
					_acmd.CommandType = CommandType.StoredProcedure;
					SqlParameter _paramID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
					_paramID.Value = ID;
					_acmd.Parameters.Add(_paramID);
					using (SqlDataReader _dr = _acmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						if (!_dr.Read()) return null;
						EAParameterAssignmentImpl _item = EAParameterAssignmentImpl.Create(_context, _dr);
						return _item;
					}
				}
				finally
				{
					if (!opened) _context.Connection.Close();
				}
			}
			/// <summary>
			/// Stored procedure names for the primary-key lookup and for the update, insert and
			/// delete commands.
			/// </summary>
			private static string _selectByPrimaryKey = "ctx_S_137";
			private static string _updateSql = "ctx_U_138";
			private static string _insertSql = "ctx_I_139";
			private static string _deleteSql = "ctx_D_140";
			/// <summary>
			/// The four foreign-key lookups below each return a fresh collection. It is empty when
			/// no rows match, and it reflects only what the procedure returns.
			/// </summary>
			public EAParameterAssignmentCollection GetByEACaseID(
					Guid EACaseID)
			{
				bool opened = _context.Connection.State == ConnectionState.Open;
				if (!opened) _context.Connection.Open();
				try {
					SqlCommand _acmd = new SqlCommand(_selectByEACaseID, _context.SqlConnection, _context.SqlTransaction);
					_acmd.CommandType = CommandType.StoredProcedure;
					SqlParameter _paramEACaseID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
					_paramEACaseID.Value = EACaseID;
					_acmd.Parameters.Add(_paramEACaseID);
					using (SqlDataReader _dr = _acmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						EAParameterAssignmentCollection _c = new EAParameterAssignmentCollection();
						while (_dr.Read())
						{
							_c.Add(EAParameterAssignmentImpl.Create(_context, _dr));
						}
						return _c;
					}
				}
				finally
				{
					if (!opened) _context.Connection.Close();
				}
			}
			/// <summary>
			/// Same pattern as GetByEACaseID, filtered by the package output ID passed as a
			/// non-null Guid.
			/// </summary>
			public EAParameterAssignmentCollection GetByEAPackageOutputID(
					Guid EAPackageOutputID)
			{
				bool opened = _context.Connection.State == ConnectionState.Open;
				if (!opened) _context.Connection.Open();
				try {
					SqlCommand _acmd = new SqlCommand(_selectByEAPackageOutputID, _context.SqlConnection, _context.SqlTransaction);
					_acmd.CommandType = CommandType.StoredProcedure;
					SqlParameter _paramEAPackageOutputID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
					_paramEAPackageOutputID.Value = EAPackageOutputID;
					_acmd.Parameters.Add(_paramEAPackageOutputID);
					using (SqlDataReader _dr = _acmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						EAParameterAssignmentCollection _c = new EAParameterAssignmentCollection();
						while (_dr.Read())
						{
							_c.Add(EAParameterAssignmentImpl.Create(_context, _dr));
						}
						return _c;
					}
				}
				finally
				{
					if (!opened) _context.Connection.Close();
				}
			}
			/// <summary>
			/// Same pattern, filtered by the parameter ID.
			/// </summary>
			public EAParameterAssignmentCollection GetByEAParameterID(
					Guid EAParameterID)
			{
				bool opened = _context.Connection.State == ConnectionState.Open;
				if (!opened) _context.Connection.Open();
				try {
					SqlCommand _acmd = new SqlCommand(_selectByEAParameterID, _context.SqlConnection, _context.SqlTransaction);
					_acmd.CommandType = CommandType.StoredProcedure;
					SqlParameter _paramEAParameterID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
					_paramEAParameterID.Value = EAParameterID;
					_acmd.Parameters.Add(_paramEAParameterID);
					using (SqlDataReader _dr = _acmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						EAParameterAssignmentCollection _c = new EAParameterAssignmentCollection();
						while (_dr.Read())
						{
							_c.Add(EAParameterAssignmentImpl.Create(_context, _dr));
						}
						return _c;
					}
				}
				finally
				{
					if (!opened) _context.Connection.Close();
				}
			}
			/// <summary>
			/// Same pattern, filtered by the rule ID.
			/// </summary>
			public EAParameterAssignmentCollection GetByEARuleID(
					Guid EARuleID)
			{
				bool opened = _context.Connection.State == ConnectionState.Open;
				if (!opened) _context.Connection.Open();
				try {
					SqlCommand _acmd = new SqlCommand(_selectByEARuleID, _context.SqlConnection, _context.SqlTransaction);
					_acmd.CommandType = CommandType.StoredProcedure;
					SqlParameter _paramEARuleID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
					_paramEARuleID.Value = EARuleID;
					_acmd.Parameters.Add(_paramEARuleID);
					using (SqlDataReader _dr = _acmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						EAParameterAssignmentCollection _c = new EAParameterAssignmentCollection();
						while (_dr.Read())
						{
							_c.Add(EAParameterAssignmentImpl.Create(_context, _dr));
						}
						return _c;
					}
				}
				finally
				{
					if (!opened) _context.Connection.Close();
				}
			}
			/// <summary>
			/// Stored procedure names for the four foreign-key lookups.
			/// </summary>
			private static string _selectByEACaseID = "ctx_S_141";
			private static string _selectByEAPackageOutputID = "ctx_S_142";
			private static string _selectByEAParameterID = "ctx_S_143";
			private static string _selectByEARuleID = "ctx_S_144";
		}
		public partial class EAParameterItemInner: DBObject
		{
			/// <summary>
			/// Owning context that supplies the connection, the transaction and the known-entity
			/// list; the constructor sets it.
			/// </summary>
			Context _context;
			/// <summary>
			/// Registers this instance with the context for the EAParameterItemImpl type.
			/// </summary>
			public EAParameterItemInner(Context context)
			{
				_context = context;
				_context.AddDBObject(typeof(EAParameterItemImpl), this);
			}
			public override void DoUpdate(DBEntity ent)
			{
				IEAParameterItem _ent = (IEAParameterItem)ent;
				SqlCommand _acmd = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
				_acmd.CommandType = CommandType.StoredProcedure;
				SqlParameter _paramEAParameterID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
				_paramEAParameterID.Value = _ent.EAParameterID;
				_acmd.Parameters.Add(_paramEAParameterID);
				SqlParameter _paramItem = new SqlParameter("@@p1", SqlDbType.NVarChar);
				_paramItem.Value = _ent.Item;
				_acmd.Parameters.Add(_paramItem);
				SqlParameter _paramID = new SqlParameter("@@p2", SqlDbType.UniqueIdentifier);
				_paramID.Value = _ent.ID;
				_acmd.Parameters.Add(_paramID);
				SqlParameter _paramTimestamp = new SqlParameter("@@p3", SqlDbType.Binary, 8);
				_paramTimestamp.Value = _ent.Timestamp;
				_acmd.Parameters.Add(_paramTimestamp);
				int rc = (int)_acmd.ExecuteScalar();
				if (rc != 1) throw new ConcurrencyException("Optimistic collision", null, ent);
			}
			/// <summary>
			/// Insert binds ID, EAParameterID and Item with no Timestamp and throws
			/// ConcurrencyException unless the result is 1.
			/// </summary>
			public override void DoInsert(DBEntity ent)
			{
				IEAParameterItem _ent = (IEAParameterItem)ent;
				SqlCommand _acmd = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
				_acmd.CommandType = CommandType.StoredProcedure;
				SqlParameter _paramID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
				_paramID.Value = _ent.ID;
				_acmd.Parameters.Add(_paramID);
				SqlParameter _paramEAParameterID = new SqlParameter("@@p1", SqlDbType.UniqueIdentifier);
				_paramEAParameterID.Value = _ent.EAParameterID;
				_acmd.Parameters.Add(_paramEAParameterID);
				SqlParameter _paramItem = new SqlParameter("@@p2", SqlDbType.NVarChar);
				_paramItem.Value = _ent.Item;
				_acmd.Parameters.Add(_paramItem);
				int rc = (int)_acmd.ExecuteScalar();
				if (rc != 1) throw new ConcurrencyException("Optimistic collision", null, ent);
			}
			/// <summary>
			/// Delete identifies the item by ID and Timestamp only and applies the same result
			/// check.
			/// </summary>
			public override void DoDelete(DBEntity ent)
			{
				IEAParameterItem _ent = (IEAParameterItem)ent;
				SqlCommand _acmd = new SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
				_acmd.CommandType = CommandType.StoredProcedure;
				SqlParameter _paramID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
				_paramID.Value = _ent.ID;
				_acmd.Parameters.Add(_paramID);
				SqlParameter _paramTimestamp = new SqlParameter("@@p1", SqlDbType.Binary, 8);
				_paramTimestamp.Value = _ent.Timestamp;
				_acmd.Parameters.Add(_paramTimestamp);
				int rc = (int)_acmd.ExecuteScalar();
				if (rc != 1) throw new ConcurrencyException("Optimistic collision", null, ent);
			}
			/// <summary>
			/// Reads all stored items, then adds each known EAParameterItemImpl entity the
			/// collection does not already contain, keeping the connection's prior open state as in
			/// the other GetAll methods.
			/// </summary>
			public EAParameterItemCollection GetAll()
			{
				bool opened = _context.Connection.State == ConnectionState.Open;
				if (!opened) _context.Connection.Open();
				try {
					SqlCommand _acmd = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
					_acmd.CommandType = CommandType.StoredProcedure;
					EAParameterItemCollection _c = new EAParameterItemCollection();
					using (SqlDataReader _dr = _acmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						while (_dr.Read())
						{
							_c.Add(EAParameterItemImpl.Create(_context, _dr));
						}
						foreach (DBEntity ent in _context.GetKnownListOfType(typeof(EAParameterItemImpl)))
						{
							IEAParameterItem _ent = (IEAParameterItem)ent;
							if (!((IList)_c).Contains(_ent)) _c.Add(_ent);
						}
						return _c;
					}
				}
				finally
				{
					if (!opened) _context.Connection.Close();
				}
			}
			/// <summary>
			/// Returns null when no item has this ID and reads at most one row; opens and closes
			/// the connection only when it was closed on entry.
			/// </summary>
			public IEAParameterItem GetByPrimaryKey(
					Guid ID)
			{
				bool opened = _context.Connection.State == ConnectionState.Open;
				if (!opened) _context.Connection.Open();
				try {
					SqlCommand _acmd = new SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
					_acmd.CommandType = CommandType.StoredProcedure;
					SqlParameter _paramID = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
					_paramID.Value = ID;
					_acmd.Parameters.Add(_paramID);
					using (SqlDataReader _dr = _acmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						if (!_dr.Read()) return null;
						EAParameterItemImpl _item = EAParameterItemImpl.Create(_context, _dr);
						return _item;
					}
				}
				finally
				{
					if (!opened) _context.Connection.Close();
				}
			}
		}
	}
}
#pragma warning restore 1591
