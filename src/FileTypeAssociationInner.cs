/*
 * Persists and loads file type association entities through stored procedures, and moves their
 * cookie data in and out of the database as a stream. The constructor registers the instance with
 * the context for FileTypeAssociationImpl. DoInsert, DoUpdate and DoDelete map an entity onto
 * positional @@pN parameters and treat any scalar other than 1 as an optimistic collision. The
 * cookie data methods go through OpenCookieDataStream, which names the table, key, data and hash
 * columns, while EmptyCookieData clears both columns with a text command. The read methods open
 * the connection only when it is closed and restore that state afterwards.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.IO;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
	public partial class Context : ContextBase
	{
		public class FileTypeAssociationInner : DBObject
		{
			private Context _context;
			public FileTypeAssociationInner(Context context)
				: base()
			{
				this._context = context;
				// Registering under FileTypeAssociationImpl ties this object to that entity type
				// in the context, so the constructor needs a valid context. A null context throws
				// NullReferenceException here.
				this._context.AddDBObject(typeof(FileTypeAssociationImpl), this);
			}
			// Implementation of contract for protected methods required by parent class.
			public override void DoUpdate(DBEntity ent)
			{
				IFileTypeAssociation obj = (IFileTypeAssociation) ent;
				// The write methods attach to the context's connection and transaction without
				// opening the connection, so it must already be open.
				SqlCommand cmd = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
				cmd.CommandType = CommandType.StoredProcedure;
				// In the update, the seven data values go first as @@p0 to @@p6, and the key and
				// Timestamp come last as @@p7 and @@p8.
				SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
				p0.Value = obj.MasterSessionID;
				cmd.Parameters.Add(p0);
				SqlParameter p1 = new SqlParameter("@@p1", SqlDbType.DateTime);
				p1.Value = obj.ExpirationTime;
				cmd.Parameters.Add(p1);
				SqlParameter p2 = new SqlParameter("@@p2", SqlDbType.VarChar);
				p2.Value = obj.Url;
				cmd.Parameters.Add(p2);
				// The 20-byte hash is sent as DBNull when the entity marks it null or holds none, so
				// an absent hash is stored as NULL rather than as an empty or zero-filled value.
				SqlParameter p3 = new SqlParameter("@@p3", SqlDbType.Binary, 20);
				// Both checks matter. The IsNull flag sends NULL even while a byte array is still
				// held, and a null array sends NULL even when the flag is false.
				if (obj.CookieDataHashIsNull || obj.CookieDataHash == null) {
					p3.Value = DBNull.Value;
				} else {
					p3.Value = obj.CookieDataHash;
				}
				cmd.Parameters.Add(p3);
				SqlParameter p4 = new SqlParameter("@@p4", SqlDbType.VarChar);
				p4.Value = obj.Root;
				cmd.Parameters.Add(p4);
				SqlParameter p5 = new SqlParameter("@@p5", SqlDbType.UniqueIdentifier);
				p5.Value = obj.MessageID;
				cmd.Parameters.Add(p5);
				SqlParameter p6 = new SqlParameter("@@p6", SqlDbType.VarChar);
				p6.Value = obj.AttachID;
				cmd.Parameters.Add(p6);
				SqlParameter p7 = new SqlParameter("@@p7", SqlDbType.UniqueIdentifier);
				p7.Value = obj.ID;
				cmd.Parameters.Add(p7);
				SqlParameter p8 = new SqlParameter("@@p8", SqlDbType.Binary, 8);
				p8.Value = obj.Timestamp;
				cmd.Parameters.Add(p8);
				// A scalar other than 1 raises ConcurrencyException carrying the entity. A null
				// scalar fails the int unboxing before the comparison.
				if ((int) cmd.ExecuteScalar() != 1) {
					throw new ConcurrencyException("Optimistic collision", null, ent);
				}
			}
			public override void DoInsert(DBEntity ent)
			{
				IFileTypeAssociation obj = (IFileTypeAssociation) ent;
				SqlCommand cmd = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
				cmd.CommandType = CommandType.StoredProcedure;
				// Insert puts the ID first and sends no Timestamp, so each data value sits one
				// slot later than in DoUpdate. For example, the hash is @@p4 here and @@p3 there.
				SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
				p0.Value = obj.ID;
				cmd.Parameters.Add(p0);
				SqlParameter p1 = new SqlParameter("@@p1", SqlDbType.UniqueIdentifier);
				p1.Value = obj.MasterSessionID;
				cmd.Parameters.Add(p1);
				SqlParameter p2 = new SqlParameter("@@p2", SqlDbType.DateTime);
				p2.Value = obj.ExpirationTime;
				cmd.Parameters.Add(p2);
				SqlParameter p3 = new SqlParameter("@@p3", SqlDbType.VarChar);
				p3.Value = obj.Url;
				cmd.Parameters.Add(p3);
				SqlParameter p4 = new SqlParameter("@@p4", SqlDbType.Binary, 20);
				if (obj.CookieDataHashIsNull || obj.CookieDataHash == null) {
					p4.Value = DBNull.Value;
				} else {
					p4.Value = obj.CookieDataHash;
				}
				cmd.Parameters.Add(p4);
				SqlParameter p5 = new SqlParameter("@@p5", SqlDbType.VarChar);
				p5.Value = obj.Root;
				cmd.Parameters.Add(p5);
				SqlParameter p6 = new SqlParameter("@@p6", SqlDbType.UniqueIdentifier);
				p6.Value = obj.MessageID;
				cmd.Parameters.Add(p6);
				SqlParameter p7 = new SqlParameter("@@p7", SqlDbType.VarChar);
				p7.Value = obj.AttachID;
				cmd.Parameters.Add(p7);
				if ((int) cmd.ExecuteScalar() != 1) {
					throw new ConcurrencyException("Optimistic collision", null, ent);
				}
			}
			public override void DoDelete(DBEntity ent)
			{
				IFileTypeAssociation obj = (IFileTypeAssociation) ent;
				SqlCommand cmd = new SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
				cmd.CommandType = CommandType.StoredProcedure;
				// Only the key and Timestamp are passed, and the outcome follows the same
				// scalar-of-1 rule as an update.
				SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
				p0.Value = obj.ID;
				cmd.Parameters.Add(p0);
				SqlParameter p1 = new SqlParameter("@@p1", SqlDbType.Binary, 8);
				p1.Value = obj.Timestamp;
				cmd.Parameters.Add(p1);
				if ((int) cmd.ExecuteScalar() != 1) {
					throw new ConcurrencyException("Optimistic collision", null, ent);
				}
			}
			public Stream OpenCookieDataStream(Guid id, FileMode fileMode, FileAccess fileAccess)
			{
				// The stream is bound to the FileTypeAssociation table by its ID column, with
				// CookieData as the content column and CookieDataHash as the hash column. The mode
				// and access values pass through from the caller.
				return new Obrotro.AccessObjects.SqlServer.SqlServerDatabaseStream(_context, id, "FileTypeAssociation", "ID", "CookieData", "CookieDataHash", fileMode, fileAccess);
			}
			public void UploadCookieData(Guid id, Stream stream)
			{
				Stream dbStream = this.OpenCookieDataStream(id, FileMode.Create, FileAccess.Write);
				try
				{
					// The source is copied in chunks of up to 16000 bytes until Read returns 0. A
					// 40000-byte source, for example, takes writes of 16000, 16000 and 8000 bytes.
					// The caller's stream is left open.
					byte[] buffer = new byte[16000];
					int byteCount;
					while ((byteCount = stream.Read(buffer, 0, buffer.Length)) != 0)
					{
						dbStream.Write(buffer, 0, byteCount);
					}
				}
				finally
				{
					// Close is reached also when a Read or Write throws.
					dbStream.Close();
				}
			}
			public void DownloadCookieData(Guid id, Stream stream)
			{
				Stream dbStream = this.OpenCookieDataStream(id, FileMode.Open, FileAccess.Read);
				try
				{
					// Stored data is read in chunks of up to 16000 bytes into the caller's stream
					// until the database stream returns 0. Only the database stream is closed.
					byte[] buffer = new byte[16000];
					int byteCount;
					while ((byteCount = dbStream.Read(buffer, 0, buffer.Length)) != 0)
					{
						stream.Write(buffer, 0, byteCount);
					}
				}
				finally
				{
					dbStream.Close();
				}
			}
			public void EmptyCookieData(Guid id)
			{
				// The cast throws InvalidCastException when the context's connection is not a
				// SqlConnection. This method uses the cast connection and not
				// _context.SqlConnection.
				SqlConnection sqlConnection = (SqlConnection) _context.Connection;
				bool wasOpen = (sqlConnection.State == ConnectionState.Open);
				if (!wasOpen)
				{
					sqlConnection.Open();
				}
				try
				{
					// Plain SQL text sets CookieData and CookieDataHash to NULL together. The
					// affected row count is ignored, so an id with no row passes without error.
					SqlCommand cmd = new SqlCommand("update FileTypeAssociation set CookieData=null, CookieDataHash=null where ID=@id", sqlConnection, _context.SqlTransaction);
					SqlParameter p = cmd.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
					p.Value = id;
					cmd.ExecuteNonQuery();
				}
				finally
				{
					if (!wasOpen)
					{
						sqlConnection.Close();
					}
				}
			}
			//
			// SQL for managing instances of the FileTypeAssociation type.
			//
			private static string _selectAllSql = "ctx_S_211";
			/// <summary>
			/// These names, with _selectAllSql above, are stored procedure names run with
			/// CommandType.StoredProcedure.
			/// </summary>
			private static string _selectByPrimaryKey = "ctx_S_212";
			private static string _updateSql = "ctx_U_213";
			private static string _insertSql = "ctx_I_214";
			private static string _deleteSql = "ctx_D_215";
			public FileTypeAssociationCollection GetAll()
			{
				// The finally block closes the connection only if this call opened it, which
				// leaves a caller's open connection and transaction intact.
				bool wasOpen = (_context.Connection.State == ConnectionState.Open);
				if (!wasOpen)
				{
					_context.Connection.Open();
				}
				try
				{
					SqlCommand cmd = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
					cmd.CommandType = CommandType.StoredProcedure;
					FileTypeAssociationCollection result = new FileTypeAssociationCollection();
					// With SequentialAccess, FileTypeAssociationImpl.Create must read columns in
					// ascending order.
					using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						while (reader.Read())
						{
							result.Add(FileTypeAssociationImpl.Create(_context, reader));
						}
					}
					// Tracked entities of this type that the query did not return are appended, so
					// the list can exceed the row count.
					foreach (DBEntity o in _context.GetKnownListOfType(typeof(FileTypeAssociationImpl)))
					{
						IFileTypeAssociation obj = (IFileTypeAssociation) o;
						if (!result.Contains(obj)) result.Add(obj);
					}
					return result;
				}
				finally
				{
					if (!wasOpen)
					{
						_context.Connection.Close();
					}
				}
			}
			public IFileTypeAssociation GetByPrimaryKey(Guid ID)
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
					SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
					p0.Value = ID;
					cmd.Parameters.Add(p0);
					using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						// Returns null when no row comes back; otherwise only the first row is
						// turned into an entity.
						if (!reader.Read())
						{
							return null;
						}
						else
						{
							FileTypeAssociationImpl obj = FileTypeAssociationImpl.Create(_context, reader);
							
							return obj;
						}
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
	}
}
