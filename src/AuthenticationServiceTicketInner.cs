/*
 * Persists and reads AuthenticationServiceTicket entities through stored procedures on the
 * context's SqlConnection and SqlTransaction. The constructor registers the instance with the
 * Context for the AuthenticationServiceTicketImpl type. DoInsert, DoUpdate and DoDelete write one
 * entity each, without opening the connection. A scalar result other than 1 raises
 * ConcurrencyException. GetAll, GetByPrimaryKey and GetSingleByTicketIdent open the connection
 * only when it is closed, build entities with AuthenticationServiceTicketImpl.Create, and close
 * the connection again in finally. Of the three, only GetAll adds entities that the context
 * already tracks.
 */
using System;
using Obrotro.AccessObjects;
using System.Data.SqlClient;

namespace Obrotro.Msam.AccessObjects
{
    public partial class Context
    {
        public class AuthenticationServiceTicketInner:
            Obrotro.AccessObjects.DBObject
        {
            /// <summary>
            /// Context that supplies the connection, the transaction and the tracked-entity list
            /// used by GetAll.
            /// </summary>
            private Context _context;

			public AuthenticationServiceTicketInner(Context context)
			{
				_context = context;
				// Registers this object under the Impl type, so the context can associate it with
				// ticket entities.
				_context.AddDBObject(typeof(AuthenticationServiceTicketImpl), this);
			}

			public override void DoUpdate(Obrotro.AccessObjects.DBEntity ent)
			{
                // The cast throws InvalidCastException for an entity that is not an
                // IAuthenticationServiceTicket.
                IAuthenticationServiceTicket val = (IAuthenticationServiceTicket)(ent);
                SqlCommand cmd = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                // ExpirationTime, TicketIdent, TicketType, TicketSubType and SessionId have no
                // IsNull flag and are always sent as their property values. Only TicketData can
                // become DBNull.
                SqlParameter param = new SqlParameter("@@p0", System.Data.SqlDbType.DateTime);
                param.Value = val.ExpirationTime;
                cmd.Parameters.Add(param);
                // TicketIdent is VarChar, while the other string columns are NVarChar;
                // GetSingleByTicketIdent uses VarChar for the same column.
                param = new SqlParameter("@@p1", System.Data.SqlDbType.VarChar);
                param.Value = val.TicketIdent;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@@p2", System.Data.SqlDbType.NVarChar);
                param.Value = val.TicketType;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@@p3", System.Data.SqlDbType.NVarChar);
                param.Value = val.TicketSubType;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@@p4", System.Data.SqlDbType.NVarChar);
                param.Value = val.SessionId;
                cmd.Parameters.Add(param);
                // No size is given for VarBinary, so SqlClient takes the length from the byte
                // array supplied.
                param = new SqlParameter("@@p5", System.Data.SqlDbType.VarBinary);
                // When TicketDataIsNull is true, @@p5 carries DBNull.Value and TicketData is not
                // read.
                if (val.TicketDataIsNull)
                    param.Value = System.DBNull.Value;
                else
                    param.Value = val.TicketData;
                cmd.Parameters.Add(param);
                // ID and Timestamp come last in the update, as @@p6 and @@p7.
                param = new SqlParameter("@@p6", System.Data.SqlDbType.UniqueIdentifier);
                param.Value = val.ID;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@@p7", System.Data.SqlDbType.Binary, 8);
                param.Value = val.Timestamp;
                cmd.Parameters.Add(param);
                // Only a scalar result of exactly 1 passes. For example, 0 raises
                // ConcurrencyException with this entity attached.
                int result = (int)cmd.ExecuteScalar();
                if (result != 1)
                    throw new Obrotro.AccessObjects.ConcurrencyException("Optimistic collision", null, ent);
			}

			public override void DoInsert(Obrotro.AccessObjects.DBEntity ent)
			{
                IAuthenticationServiceTicket val = (IAuthenticationServiceTicket)(ent);
                SqlCommand cmd = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                // In the insert, ID is @@p0, so every later column is shifted by one relative to
                // DoUpdate. ExpirationTime, for example, is @@p1 here but @@p0 in DoUpdate.
                SqlParameter param = new SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
                param.Value = val.ID;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@@p1", System.Data.SqlDbType.DateTime);
                param.Value = val.ExpirationTime;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@@p2", System.Data.SqlDbType.VarChar);
                param.Value = val.TicketIdent;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@@p3", System.Data.SqlDbType.NVarChar);
                param.Value = val.TicketType;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@@p4", System.Data.SqlDbType.NVarChar);
                param.Value = val.TicketSubType;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@@p5", System.Data.SqlDbType.NVarChar);
                param.Value = val.SessionId;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@@p6", System.Data.SqlDbType.VarBinary);
                if (val.TicketDataIsNull)
                    param.Value = System.DBNull.Value;
                else
                    param.Value = val.TicketData;
                cmd.Parameters.Add(param);
                // Uses the same result rule as DoUpdate: anything other than 1 throws.
                int result = (int)cmd.ExecuteScalar();
                if (result != 1)
                    throw new Obrotro.AccessObjects.ConcurrencyException("Optimistic collision", null, ent);
			}

			public override void DoDelete(Obrotro.AccessObjects.DBEntity ent)
			{
                IAuthenticationServiceTicket val = (IAuthenticationServiceTicket)(ent);
                SqlCommand cmd = new SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                // A delete sends only ID and the 8-byte Timestamp.
                SqlParameter param = new SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
                param.Value = val.ID;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@@p1", System.Data.SqlDbType.Binary, 8);
                param.Value = val.Timestamp;
                cmd.Parameters.Add(param);
                int result = (int)cmd.ExecuteScalar();
                if (result != 1)
                    throw new Obrotro.AccessObjects.ConcurrencyException("Optimistic collision", null, ent);
			}

            /// <summary>
            /// Stored procedure names, one for each operation or lookup. Each is used as
            /// CommandText with CommandType.StoredProcedure.
            /// </summary>
            private static string _selectAllSql = "ctx_S_35";

            private static string _selectByPrimaryKey = "ctx_S_36";

            /// <summary>
            /// Procedure used by GetSingleByTicketIdent.
            /// </summary>
            private static string _selectByTicketIdent = "ctx_S_37";

            private static string _updateSql = "ctx_U_38";

            private static string _insertSql = "ctx_I_39";

            private static string _deleteSql = "ctx_D_40";

			public AuthenticationServiceTicketCollection GetAll()
			{
				// The prior connection state decides whether the finally block closes the
				// connection. A connection opened by the caller stays open.
				bool wasOpen = (_context.Connection.State == System.Data.ConnectionState.Open);
				if (!wasOpen)
					_context.Connection.Open();
				try
				{
					SqlCommand cmd = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
					cmd.CommandType = System.Data.CommandType.StoredProcedure;
					AuthenticationServiceTicketCollection coll = new AuthenticationServiceTicketCollection();
					// SequentialAccess requires AuthenticationServiceTicketImpl.Create to read the
					// columns in ascending order.
					using (SqlDataReader rdr = cmd.ExecuteReader(System.Data.CommandBehavior.SequentialAccess))
					{
						while (rdr.Read())
						{
							coll.Add(AuthenticationServiceTicketImpl.Create(_context, rdr));
						}
						// Tickets the context already tracks are appended when they are not
						// already in the collection. For example, rows A and B plus tracked B and
						// C give A, B, C, provided Contains matches the tracked B.
						foreach (Obrotro.AccessObjects.DBEntity inst in _context.GetKnownListOfType(typeof(AuthenticationServiceTicketImpl)))
						{
                            IAuthenticationServiceTicket ent = (IAuthenticationServiceTicket)(inst);
							if (!coll.Contains(ent))
								coll.Add(ent);
						}
						return coll;
					}
				}
				finally
				{
					if (!wasOpen)
						_context.Connection.Close();
				}
			}

			public IAuthenticationServiceTicket GetByPrimaryKey(Guid ID)
			{
				bool wasOpen = (_context.Connection.State == System.Data.ConnectionState.Open);
				if (!wasOpen)
					_context.Connection.Open();
				try
				{
					SqlCommand cmd = new SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
					cmd.CommandType = System.Data.CommandType.StoredProcedure;
					SqlParameter param = new SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
					param.Value = ID;
					cmd.Parameters.Add(param);
					using (SqlDataReader rdr = cmd.ExecuteReader(System.Data.CommandBehavior.SequentialAccess))
					{
						// No row gives null. Only the first row is turned into an entity.
						if (!rdr.Read())
							return null;
						else
						{
                            AuthenticationServiceTicketImpl ent = AuthenticationServiceTicketImpl.Create(_context, rdr);
							return ent;
						}
					}
				}
				finally
				{
					if (!wasOpen)
						_context.Connection.Close();
				}
			}

			/// <summary>
			/// Looks a ticket up by TicketIdent and returns the entity for the first matching row,
			/// or null when there is none. Unlike GetAll, it does not consult tracked entities.
			/// </summary>
			public IAuthenticationServiceTicket GetSingleByTicketIdent(String TicketIdent)
			{
				bool wasOpen = (_context.Connection.State == System.Data.ConnectionState.Open);
				if (!wasOpen)
					_context.Connection.Open();
				try
				{
					SqlCommand cmd = new SqlCommand(_selectByTicketIdent, _context.SqlConnection, _context.SqlTransaction);
					cmd.CommandType = System.Data.CommandType.StoredProcedure;
					SqlParameter param = new SqlParameter("@@p0", System.Data.SqlDbType.VarChar);
					param.Value = TicketIdent;
					cmd.Parameters.Add(param);
					using (SqlDataReader rdr = cmd.ExecuteReader(System.Data.CommandBehavior.SequentialAccess))
					{
                        // Stays null unless Read finds a row, which gives the same null-on-empty
                        // result as GetByPrimaryKey.
                        AuthenticationServiceTicketImpl ent = null;
						if (rdr.Read())
                            ent = AuthenticationServiceTicketImpl.Create(_context, rdr);
						return ent;
					}
				}
				finally
				{
					// Closes the connection only when this method opened it, and does so even if
					// the lookup throws.
					if (!wasOpen)
						_context.Connection.Close();
				}
			}
        }
    }
}
