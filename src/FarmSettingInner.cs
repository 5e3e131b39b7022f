/*
 * Persists and loads farm setting entities through stored procedures on the context's connection
 * and transaction. DoInsert, DoUpdate and DoDelete each map an IFarmSetting onto positional @@pN
 * parameters, run one procedure and demand a scalar result of 1, raising ConcurrencyException
 * otherwise. GetAll and GetByPrimaryKey open the connection only when it is closed, and close it
 * again only in that case. They build entities with FarmSettingImpl.Create from a sequential
 * reader, and GetAll then appends entities of that type which the context already tracks. The
 * write methods never open the connection, so it must be open before they are called.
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
		public partial class FarmSettingInner : DBObject
		{
			//
			// SQL for managing instances of the FarmSetting type.
			//
			private static string _selectAllSql = "ctx_S_206";
			/// <summary>
			/// These fields, with _selectAllSql above, hold stored procedure names. Every command
			/// here sets CommandType.StoredProcedure, so each value runs as a procedure name and
			/// not as SQL text.
			/// </summary>
			private static string _selectByPrimaryKey = "ctx_S_207";
			private static string _updateSql = "ctx_U_208";
			private static string _insertSql = "ctx_I_209";
			private static string _deleteSql = "ctx_D_210";
			// Implementation of contract for protected methods required by parent class.
			public override void DoUpdate(DBEntity ent)
			{
				// The cast throws InvalidCastException when the DBEntity passed in is not an
				// IFarmSetting.
				IFarmSetting obj = (IFarmSetting) ent;
				// The command joins the context's current transaction, so the update commits or
				// rolls back with it. The connection is not opened here and must already be open.
				SqlCommand cmd = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
				cmd.CommandType = CommandType.StoredProcedure;
				// Parameters are positional: the sixteen setting values come first as @@p0 to
				// @@p15, then the key as @@p16 and the row version as @@p17. Reordering them
				// breaks the match with the procedure.
				SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.NVarChar);
				p0.Value = obj.Name;
				cmd.Parameters.Add(p0);
				SqlParameter p1 = new SqlParameter("@@p1", SqlDbType.Bit);
				p1.Value = obj.CredentialCachingEnabled;
				cmd.Parameters.Add(p1);
				SqlParameter p2 = new SqlParameter("@@p2", SqlDbType.Bit);
				p2.Value = obj.MultipleWebInterfaceEnabled;
				cmd.Parameters.Add(p2);
				SqlParameter p3 = new SqlParameter("@@p3", SqlDbType.Bit);
				p3.Value = obj.LogEpaScan;
				cmd.Parameters.Add(p3);
				SqlParameter p4 = new SqlParameter("@@p4", SqlDbType.Bit);
				p4.Value = obj.LogLogonPageDenials;
				cmd.Parameters.Add(p4);
				SqlParameter p5 = new SqlParameter("@@p5", SqlDbType.Bit);
				p5.Value = obj.LogAuthenticationFailure;
				cmd.Parameters.Add(p5);
				SqlParameter p6 = new SqlParameter("@@p6", SqlDbType.Bit);
				p6.Value = obj.LogAuthenticationSuccess;
				cmd.Parameters.Add(p6);
				SqlParameter p7 = new SqlParameter("@@p7", SqlDbType.Bit);
				p7.Value = obj.LogUserLogoff;
				cmd.Parameters.Add(p7);
				SqlParameter p8 = new SqlParameter("@@p8", SqlDbType.Bit);
				p8.Value = obj.LogSessionTimeout;
				cmd.Parameters.Add(p8);
				SqlParameter p9 = new SqlParameter("@@p9", SqlDbType.Bit);
				p9.Value = obj.LogResourceAccessSuccess;
				cmd.Parameters.Add(p9);
				SqlParameter p10 = new SqlParameter("@@p10", SqlDbType.Bit);
				p10.Value = obj.LogResourceAccessSuccessWebHtmlTypes;
				cmd.Parameters.Add(p10);
				SqlParameter p11 = new SqlParameter("@@p11", SqlDbType.Bit);
				p11.Value = obj.LogResourceAccessSuccessWebImages;
				cmd.Parameters.Add(p11);
				SqlParameter p12 = new SqlParameter("@@p12", SqlDbType.Bit);
				p12.Value = obj.LogResourceAccessSuccessWebOtherTypes;
				cmd.Parameters.Add(p12);
				SqlParameter p13 = new SqlParameter("@@p13", SqlDbType.Bit);
				p13.Value = obj.LogResourceAccessSuccessFileShares;
				cmd.Parameters.Add(p13);
				SqlParameter p14 = new SqlParameter("@@p14", SqlDbType.Bit);
				p14.Value = obj.LogResourceAccessSuccessWebEmail;
				cmd.Parameters.Add(p14);
				SqlParameter p15 = new SqlParameter("@@p15", SqlDbType.Bit);
				p15.Value = obj.LogResourceAccessDenial;
				cmd.Parameters.Add(p15);
				SqlParameter p16 = new SqlParameter("@@p16", SqlDbType.UniqueIdentifier);
				p16.Value = obj.ID;
				cmd.Parameters.Add(p16);
				// The entity's 8-byte Timestamp is sent with the ID, and the procedure's
				// single-value result below decides whether the write counts as an optimistic
				// collision.
				SqlParameter p17 = new SqlParameter("@@p17", SqlDbType.Binary, 8);
				p17.Value = obj.Timestamp;
				cmd.Parameters.Add(p17);
				// The first value ExecuteScalar returns is unboxed as int. A value of 1 means
				// success, and anything else, for example 0, raises ConcurrencyException with the
				// entity attached. A null result fails the unboxing with NullReferenceException
				// before the comparison is made.
				if ((int) cmd.ExecuteScalar() != 1) {
					throw new ConcurrencyException("Optimistic collision", null, ent);
				}
			}
			public override void DoInsert(DBEntity ent)
			{
				IFarmSetting obj = (IFarmSetting) ent;
				SqlCommand cmd = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
				cmd.CommandType = CommandType.StoredProcedure;
				// Insert sends no Timestamp and moves the ID to @@p0, so every setting sits one
				// slot later than in DoUpdate. For example, Name is @@p1 here but @@p0 there, and
				// LogResourceAccessDenial is @@p16 here but @@p15 there.
				SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
				p0.Value = obj.ID;
				cmd.Parameters.Add(p0);
				SqlParameter p1 = new SqlParameter("@@p1", SqlDbType.NVarChar);
				p1.Value = obj.Name;
				cmd.Parameters.Add(p1);
				SqlParameter p2 = new SqlParameter("@@p2", SqlDbType.Bit);
				p2.Value = obj.CredentialCachingEnabled;
				cmd.Parameters.Add(p2);
				SqlParameter p3 = new SqlParameter("@@p3", SqlDbType.Bit);
				p3.Value = obj.MultipleWebInterfaceEnabled;
				cmd.Parameters.Add(p3);
				SqlParameter p4 = new SqlParameter("@@p4", SqlDbType.Bit);
				p4.Value = obj.LogEpaScan;
				cmd.Parameters.Add(p4);
				SqlParameter p5 = new SqlParameter("@@p5", SqlDbType.Bit);
				p5.Value = obj.LogLogonPageDenials;
				cmd.Parameters.Add(p5);
				SqlParameter p6 = new SqlParameter("@@p6", SqlDbType.Bit);
				p6.Value = obj.LogAuthenticationFailure;
				cmd.Parameters.Add(p6);
				SqlParameter p7 = new SqlParameter("@@p7", SqlDbType.Bit);
				p7.Value = obj.LogAuthenticationSuccess;
				cmd.Parameters.Add(p7);
				SqlParameter p8 = new SqlParameter("@@p8", SqlDbType.Bit);
				p8.Value = obj.LogUserLogoff;
				cmd.Parameters.Add(p8);
				SqlParameter p9 = new SqlParameter("@@p9", SqlDbType.Bit);
				p9.Value = obj.LogSessionTimeout;
				cmd.Parameters.Add(p9);
				SqlParameter p10 = new SqlParameter("@@p10", SqlDbType.Bit);
				p10.Value = obj.LogResourceAccessSuccess;
				cmd.Parameters.Add(p10);
				SqlParameter p11 = new SqlParameter("@@p11", SqlDbType.Bit);
				p11.Value = obj.LogResourceAccessSuccessWebHtmlTypes;
				cmd.Parameters.Add(p11);
				SqlParameter p12 = new SqlParameter("@@p12", SqlDbType.Bit);
				p12.Value = obj.LogResourceAccessSuccessWebImages;
				cmd.Parameters.Add(p12);
				SqlParameter p13 = new SqlParameter("@@p13", SqlDbType.Bit);
				p13.Value = obj.LogResourceAccessSuccessWebOtherTypes;
				cmd.Parameters.Add(p13);
				SqlParameter p14 = new SqlParameter("@@p14", SqlDbType.Bit);
				p14.Value = obj.LogResourceAccessSuccessFileShares;
				cmd.Parameters.Add(p14);
				SqlParameter p15 = new SqlParameter("@@p15", SqlDbType.Bit);
				p15.Value = obj.LogResourceAccessSuccessWebEmail;
				cmd.Parameters.Add(p15);
				SqlParameter p16 = new SqlParameter("@@p16", SqlDbType.Bit);
				p16.Value = obj.LogResourceAccessDenial;
				cmd.Parameters.Add(p16);
				// Inserts follow the same scalar-of-1 rule, so an insert that reports any other
				// value surfaces as a ConcurrencyException and not as a different error type.
				if ((int) cmd.ExecuteScalar() != 1) {
					throw new ConcurrencyException("Optimistic collision", null, ent);
				}
			}
			public override void DoDelete(DBEntity ent)
			{
				IFarmSetting obj = (IFarmSetting) ent;
				SqlCommand cmd = new SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
				cmd.CommandType = CommandType.StoredProcedure;
				// Delete needs only the key and the Timestamp. A result other than 1 raises the
				// same exception as an update.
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
			public FarmSettingCollection GetAll()
			{
				// wasOpen records whether a caller already opened the connection. The finally
				// block then closes it only when this method opened it, so a caller's open
				// connection and transaction stay usable.
				bool wasOpen = (_context.Connection.State == ConnectionState.Open);
				if (!wasOpen)
				{
					_context.Connection.Open();
				}
				try
				{
					SqlCommand cmd = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
					cmd.CommandType = CommandType.StoredProcedure;
					FarmSettingCollection result = new FarmSettingCollection();
					// With SequentialAccess the reader hands out columns only in ascending order,
					// so FarmSettingImpl.Create must read its fields in column order.
					using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
					{
						while (reader.Read())
						{
							result.Add(FarmSettingImpl.Create(_context, reader));
						}
					}
					// Entities of this type that the context already tracks are appended when
					// result.Contains does not find them. The returned list can therefore hold
					// more items than the rows the procedure returned.
					foreach (DBEntity o in _context.GetKnownListOfType(typeof(FarmSettingImpl)))
					{
						IFarmSetting obj = (IFarmSetting) o;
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
			public IFarmSetting GetByPrimaryKey(Guid ID)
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
						// Only the first row is read, and the method returns null when the
						// procedure returns none. Unlike GetAll, it does not consult tracked
						// entities.
						if (!reader.Read())
						{
							return null;
						}
						else
						{
							FarmSettingImpl obj = FarmSettingImpl.Create(_context, reader);
							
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
