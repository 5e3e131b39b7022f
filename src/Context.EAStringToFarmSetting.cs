/*
 * Reads and writes rows by calling named stored procedures on the enclosing Context's shared
 * SqlConnection and SqlTransaction, so every command joins whatever transaction the context holds
 * at that moment. Each read method notes whether the connection was already open and opens it if
 * not. Its finally block closes the connection only when the method opened it, so a connection the
 * caller opened stays open. Rows come back through a forward-only reader, and the matching
 * Impl.Create call turns each row into an entity and is given the context. EmailConfigInner's
 * write methods build one parameter per column, send DBNull for fields flagged as null, and treat
 * any scalar result other than 1 as a ConcurrencyException.
 */
namespace Obrotro.Msam.AccessObjects
{
	using System;
	using System.Collections;
	using System.Data;
	using System.Data.SqlClient;
	using Obrotro.AccessObjects;
	public partial class Context : ContextBase, IDisposable
	{
        public partial class EAStringInner : DBObject
        {
        /// <summary>
        /// Each of these static fields holds a stored procedure name, not SQL text. Every command
        /// built from them sets CommandType.StoredProcedure, so the string is sent as the procedure
        /// to call, and the parameters travel separately.
        /// </summary>
        private static string _selectAllSql = "ctx_S_187";
        
        private static string _selectByPrimaryKey = "ctx_S_188";
        
        private static string _selectByEAPackageIDCultureResourceID = "ctx_S_189";
        
        private static string _selectByEAPackageIDLanguageResourceID = "ctx_S_190";
        
        private static string _selectByEAPackageIDResourceID = "ctx_S_191";
        
        private static string _selectByEAPrerequisiteIDCultureResourceID = "ctx_S_192";
        
        private static string _selectByEAPrerequisiteIDLanguageResourceID = "ctx_S_193";
        
        private static string _selectByEAPrerequisiteIDResourceID = "ctx_S_194";

        private static string _updateSql = "ctx_U_195";

        private static string _insertSql = "ctx_I_196";

        private static string _deleteSql = "ctx_D_197";

        private static string _selectByEAPackageID = "ctx_S_198";

        private static string _selectByEAPrerequisiteID = "ctx_S_199";


        #region List Methods

        /// <summary>
        /// Returns every row the procedure yields for the prerequisite id, in reader order. With no
        /// match the result is an empty collection, not null. Unlike EmailConfigInner.GetAll, it
        /// does not merge in entities the context already tracks.
        /// </summary>
        public EAStringCollection GetByEAPrerequisiteID(System.Guid EAPrerequisiteID)
        {
                    // Taking the state before opening is what lets the finally block restore it: a
                    // connection the caller opened stays open, and one opened here is closed
                    // again.
                    bool wasOpen = _context.Connection.State == ConnectionState.Open;

            if(!wasOpen)
            {
                _context.Connection.Open();
            }


            try
            {
                // The command is given the context's transaction because SqlCommand refuses to run
                // on a connection with a pending transaction unless the command is enlisted in
                // that transaction.
                SqlCommand sqlCommand = new SqlCommand(_selectByEAPrerequisiteID, _context.SqlConnection, _context.SqlTransaction);
                sqlCommand.CommandType = CommandType.StoredProcedure;

                            // SqlClient binds stored procedure parameters by name, so these names
                            // must match the parameters the procedure declares.
                            SqlParameter parameterEAPrerequisiteID = new SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
                parameterEAPrerequisiteID.Value = EAPrerequisiteID;
                sqlCommand.Parameters.Add(parameterEAPrerequisiteID);


                // SequentialAccess makes the reader stream each row's columns in order, so Create
                // must read columns in ascending ordinal order; going back to an earlier column
                // throws.
                using(SqlDataReader reader = sqlCommand.ExecuteReader(CommandBehavior.SequentialAccess))
                {
                    EAStringCollection result = new EAStringCollection();

                    while(reader.Read())
                    {
                        // Create gets the live reader positioned on the current row and must
                        // finish reading that row before the next Read call moves past it.
                        result.Add(EAStringImpl.Create(_context, reader));
                    }
                    // Returning inside the using still disposes the reader before the finally
                    // block closes the connection, so the reader is never left open on a closed
                    // connection.
                    return result;
                }
            }
            finally
            {
                // This also runs when the procedure call or Create throws, so a failed query
                // leaves the connection in the state it was found.
                if(!wasOpen)
                {
                    _context.Connection.Close();
                }
            }
        }
        #endregion List-Methods

        #region Specialized-Get methods
        /// <summary>
        /// Looks up one string by package id, culture and resource id. If the procedure returns
        /// several rows only the first is used, and with none the method returns null rather than
        /// throwing.
        /// </summary>
        public IEAString GetSingleByEAPackageIDCultureResourceID(System.Guid EAPackageID,string Culture,string ResourceID)
        {
                    bool wasOpen = _context.Connection.State == ConnectionState.Open;

            if(!wasOpen)
            {
                _context.Connection.Open();
            }


            try
            {
                // A new SqlCommand is built on each call; only the procedure name is shared
                // between calls.
                SqlCommand sqlCommand = new SqlCommand(_selectByEAPackageIDCultureResourceID, _context.SqlConnection, _context.SqlTransaction);
                sqlCommand.CommandType = CommandType.StoredProcedure;

                            SqlParameter parameterEAPackageID = new SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
                parameterEAPackageID.Value = EAPackageID;
                sqlCommand.Parameters.Add(parameterEAPackageID);

            // A null Culture or ResourceID leaves Value as null, which SqlClient does not send as
            // SQL NULL; the write methods further down use DBNull.Value for that case.
            SqlParameter parameterCulture = new SqlParameter("@@p1", System.Data.SqlDbType.NVarChar);
                parameterCulture.Value = Culture;
                sqlCommand.Parameters.Add(parameterCulture);

            SqlParameter parameterResourceID = new SqlParameter("@@p2", System.Data.SqlDbType.NVarChar);
                parameterResourceID.Value = ResourceID;
                sqlCommand.Parameters.Add(parameterResourceID);


                using(SqlDataReader reader = sqlCommand.ExecuteReader(CommandBehavior.SequentialAccess))
                {
                        // result stays null when the reader has no row, and that null is how a
                        // miss reaches the caller.
                        EAStringImpl result = null;

                        if(reader.Read())
                        {
                        // Only the first row is read; any further rows are dropped when the reader
                        // is disposed.
                        result = EAStringImpl.Create(_context, reader);
                    }
                    return result;
                }
            }
            finally
            {
                if(!wasOpen)
                {
                    _context.Connection.Close();
                }
            }
        }
        #endregion Specialized-Get methods

        #region Specialized-Get methods
        /// <summary>
        /// Same single-row lookup as the culture variant, but the second key is Language and a
        /// different procedure is called. A miss returns null.
        /// </summary>
        public IEAString GetSingleByEAPackageIDLanguageResourceID(System.Guid EAPackageID,string Language,string ResourceID)
        {
                    bool wasOpen = _context.Connection.State == ConnectionState.Open;

            if(!wasOpen)
            {
                _context.Connection.Open();
            }


            try
            {
                // @@p1 carries Language here, with the same position and type as Culture in the
                // other lookup, so only the procedure name tells the two queries apart.
                SqlCommand sqlCommand = new SqlCommand(_selectByEAPackageIDLanguageResourceID, _context.SqlConnection, _context.SqlTransaction);
                sqlCommand.CommandType = CommandType.StoredProcedure;

                            SqlParameter parameterEAPackageID = new SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
                parameterEAPackageID.Value = EAPackageID;
                sqlCommand.Parameters.Add(parameterEAPackageID);

            SqlParameter parameterLanguage = new SqlParameter("@@p1", System.Data.SqlDbType.NVarChar);
                parameterLanguage.Value = Language;
                sqlCommand.Parameters.Add(parameterLanguage);

            SqlParameter parameterResourceID = new SqlParameter("@@p2", System.Data.SqlDbType.NVarChar);
                parameterResourceID.Value = ResourceID;
                sqlCommand.Parameters.Add(parameterResourceID);


                using(SqlDataReader reader = sqlCommand.ExecuteReader(CommandBehavior.SequentialAccess))
                {
                        EAStringImpl result = null;

                        // As in every GetSingle method, the reader is advanced once, so at most
                        // one entity is built per call.
                        if(reader.Read())
                        {
                        result = EAStringImpl.Create(_context, reader);
                    }
                    return result;
                }
            }
            finally
            {
                if(!wasOpen)
                {
                    _context.Connection.Close();
                }
            }
        }
        #endregion Specialized-Get methods

        #region List Methods

        /// <summary>
        /// Collects all rows the procedure returns for the package id and resource id, in reader
        /// order. No culture or language narrows the match, so several rows can come back. No match
        /// gives an empty collection.
        /// </summary>
        public EAStringCollection GetByEAPackageIDResourceID(System.Guid EAPackageID,string ResourceID)
        {
                    bool wasOpen = _context.Connection.State == ConnectionState.Open;

            if(!wasOpen)
            {
                _context.Connection.Open();
            }


            try
            {
                SqlCommand sqlCommand = new SqlCommand(_selectByEAPackageIDResourceID, _context.SqlConnection, _context.SqlTransaction);
                sqlCommand.CommandType = CommandType.StoredProcedure;

                            SqlParameter parameterEAPackageID = new SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
                parameterEAPackageID.Value = EAPackageID;
                sqlCommand.Parameters.Add(parameterEAPackageID);

            // The two-key lookups bind ResourceID as @@p1, while the three-key lookups put it at
            // @@p2; each parameter list must match its own procedure.
            SqlParameter parameterResourceID = new SqlParameter("@@p1", System.Data.SqlDbType.NVarChar);
                parameterResourceID.Value = ResourceID;
                sqlCommand.Parameters.Add(parameterResourceID);


                using(SqlDataReader reader = sqlCommand.ExecuteReader(CommandBehavior.SequentialAccess))
                {
                    EAStringCollection result = new EAStringCollection();

                    // Each row becomes its own entity. Duplicate rows from the procedure are added
                    // as separate items, since nothing here checks Contains.
                    while(reader.Read())
                    {
                        result.Add(EAStringImpl.Create(_context, reader));
                    }
                    return result;
                }
            }
            finally
            {
                if(!wasOpen)
                {
                    _context.Connection.Close();
                }
            }
        }
        #endregion List-Methods

        #region Specialized-Get methods
        /// <summary>
        /// Mirrors the package-and-culture lookup but keys on a prerequisite id. It returns the
        /// first matching row as an entity, or null when there is none.
        /// </summary>
        public IEAString GetSingleByEAPrerequisiteIDCultureResourceID(System.Guid EAPrerequisiteID,string Culture,string ResourceID)
        {
                    bool wasOpen = _context.Connection.State == ConnectionState.Open;

            if(!wasOpen)
            {
                _context.Connection.Open();
            }


            try
            {
                SqlCommand sqlCommand = new SqlCommand(_selectByEAPrerequisiteIDCultureResourceID, _context.SqlConnection, _context.SqlTransaction);
                sqlCommand.CommandType = CommandType.StoredProcedure;

                            SqlParameter parameterEAPrerequisiteID = new SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
                parameterEAPrerequisiteID.Value = EAPrerequisiteID;
                sqlCommand.Parameters.Add(parameterEAPrerequisiteID);

            SqlParameter parameterCulture = new SqlParameter("@@p1", System.Data.SqlDbType.NVarChar);
                parameterCulture.Value = Culture;
                sqlCommand.Parameters.Add(parameterCulture);

            SqlParameter parameterResourceID = new SqlParameter("@@p2", System.Data.SqlDbType.NVarChar);
                parameterResourceID.Value = ResourceID;
                sqlCommand.Parameters.Add(parameterResourceID);


                using(SqlDataReader reader = sqlCommand.ExecuteReader(CommandBehavior.SequentialAccess))
                {
                        EAStringImpl result = null;

                        // An empty result set skips this block and leaves result null.
                        if(reader.Read())
                        {
                        result = EAStringImpl.Create(_context, reader);
                    }
                    return result;
                }
            }
            finally
            {
                if(!wasOpen)
                {
                    _context.Connection.Close();
                }
            }
        }
        #endregion Specialized-Get methods

        #region Specialized-Get methods
        /// <summary>
        /// Prerequisite-and-language lookup. It follows the same sequence as the other GetSingle
        /// methods: open if needed, query, read the first row, restore the connection.
        /// </summary>
        public IEAString GetSingleByEAPrerequisiteIDLanguageResourceID(System.Guid EAPrerequisiteID,string Language,string ResourceID)
        {
                    bool wasOpen = _context.Connection.State == ConnectionState.Open;

            if(!wasOpen)
            {
                _context.Connection.Open();
            }


            try
            {
                SqlCommand sqlCommand = new SqlCommand(_selectByEAPrerequisiteIDLanguageResourceID, _context.SqlConnection, _context.SqlTransaction);
                sqlCommand.CommandType = CommandType.StoredProcedure;

                            SqlParameter parameterEAPrerequisiteID = new SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
                parameterEAPrerequisiteID.Value = EAPrerequisiteID;
                sqlCommand.Parameters.Add(parameterEAPrerequisiteID);

            SqlParameter parameterLanguage = new SqlParameter("@@p1", System.Data.SqlDbType.NVarChar);
                parameterLanguage.Value = Language;
                sqlCommand.Parameters.Add(parameterLanguage);

            SqlParameter parameterResourceID = new SqlParameter("@@p2", System.Data.SqlDbType.NVarChar);
                parameterResourceID.Value = ResourceID;
                sqlCommand.Parameters.Add(parameterResourceID);


                using(SqlDataReader reader = sqlCommand.ExecuteReader(CommandBehavior.SequentialAccess))
                {
                        EAStringImpl result = null;

                        // Only the first matching row becomes an entity; nothing checks whether
                        // the keys were unique.
                        if(reader.Read())
                        {
                        result = EAStringImpl.Create(_context, reader);
                    }
                    return result;
                }
            }
            finally
            {
                if(!wasOpen)
                {
                    _context.Connection.Close();
                }
            }
        }
        #endregion Specialized-Get methods

        #region List Methods

        /// <summary>
        /// List counterpart of the prerequisite lookups. It returns all rows for the prerequisite
        /// id and resource id, or an empty collection when there are none.
        /// </summary>
        public EAStringCollection GetByEAPrerequisiteIDResourceID(System.Guid EAPrerequisiteID,string ResourceID)
        {
                    bool wasOpen = _context.Connection.State == ConnectionState.Open;

            if(!wasOpen)
            {
                _context.Connection.Open();
            }


            try
            {
                // The procedure name is the only difference from GetByEAPackageIDResourceID; the
                // parameter layout is identical.
                SqlCommand sqlCommand = new SqlCommand(_selectByEAPrerequisiteIDResourceID, _context.SqlConnection, _context.SqlTransaction);
                sqlCommand.CommandType = CommandType.StoredProcedure;

                            SqlParameter parameterEAPrerequisiteID = new SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
                parameterEAPrerequisiteID.Value = EAPrerequisiteID;
                sqlCommand.Parameters.Add(parameterEAPrerequisiteID);

            SqlParameter parameterResourceID = new SqlParameter("@@p1", System.Data.SqlDbType.NVarChar);
                parameterResourceID.Value = ResourceID;
                sqlCommand.Parameters.Add(parameterResourceID);


                using(SqlDataReader reader = sqlCommand.ExecuteReader(CommandBehavior.SequentialAccess))
                {
                    // A fresh collection is built on each call, so results from separate calls are
                    // separate lists, even if they hold equal entities.
                    EAStringCollection result = new EAStringCollection();

                    while(reader.Read())
                    {
                        result.Add(EAStringImpl.Create(_context, reader));
                    }
                    return result;
                }
            }
            finally
            {
                if(!wasOpen)
                {
                    _context.Connection.Close();
                }
            }
        }
        #endregion List-Methods


        }

        /// <summary>
        /// Loads and saves email configuration entities. The write methods override DBObject
        /// members that receive a DBEntity and cast it to IEmailConfig, which throws
        /// InvalidCastException for any other entity. The read methods open the connection on
        /// demand, like the EAString lookups.
        /// </summary>
        public class EmailConfigInner : DBObject
        {
        private static string _selectAllSql = "ctx_S_200";
        private static string _selectByPrimaryKey = "ctx_S_201";

        private static string _updateSql = "ctx_U_202";

        private static string _insertSql = "ctx_I_203";

        private static string _deleteSql = "ctx_D_204";

        /// <summary>
        /// The context supplies the connection, the transaction and the list of known entities; it
        /// is set once in the constructor and not reassigned here.
        /// </summary>
        private Context _context;
        private static string _selectByFarmSettingID = "ctx_S_205";

        #region Insert Method

        /// <summary>
        /// The constructor registers this instance with the context under typeof(EmailConfigImpl),
        /// tying that entity type to this handler before any other member can run.
        /// </summary>
        public EmailConfigInner(Context context)
        {
            _context = context;
            // Registration uses the Impl type, not the IEmailConfig interface, so the key is the
            // concrete entity class.
            _context.AddDBObject(typeof(EmailConfigImpl), this);
        }


        /// <summary>
        /// Sends every column value, then ID and the 8-byte Timestamp, to the update procedure. The
        /// first scalar the procedure returns must be exactly 1; any other count raises
        /// ConcurrencyException, which carries the entity back to the caller.
        /// </summary>
        public override void DoUpdate(DBEntity ent)
        {
            IEmailConfig ent__ = (IEmailConfig)ent;
            // No Open call here: the command uses the connection as the context holds it.
            // ExecuteScalar throws InvalidOperationException on a closed connection, so the caller
            // must open it first.
            SqlCommand sqlCommand = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
            sqlCommand.CommandType = CommandType.StoredProcedure;

                        // Update and insert order their parameters differently: here FarmSettingID
                        // is @@p0 and ID is @@p13, so the two lists are not interchangeable.
                        SqlParameter parameterFarmSettingID = new SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
            parameterFarmSettingID.Value = ent__.FarmSettingID;
            sqlCommand.Parameters.Add(parameterFarmSettingID);

        SqlParameter parameterAllowHtml = new SqlParameter("@@p1", System.Data.SqlDbType.Bit);
            // Each nullable column has an IsNull flag on the entity. When the flag is set,
            // DBNull.Value is sent and the property value is ignored; for example, AllowHtmlIsNull
            // true stores NULL even if AllowHtml reads false.
            if (ent__.AllowHtmlIsNull)
            {
                parameterAllowHtml.Value = System.DBNull.Value;
            }
            else
            {
            // The value is boxed as it is, and SqlClient converts it to Bit when the command runs.
            parameterAllowHtml.Value = ent__.AllowHtml;
            }
            sqlCommand.Parameters.Add(parameterAllowHtml);

        SqlParameter parameterAlternateUrl = new SqlParameter("@@p2", System.Data.SqlDbType.NVarChar);
            if (ent__.AlternateUrlIsNull)
            {
                parameterAlternateUrl.Value = System.DBNull.Value;
            }
            else
            {
            parameterAlternateUrl.Value = ent__.AlternateUrl;
            }
            sqlCommand.Parameters.Add(parameterAlternateUrl);

        // Int columns such as DefaultAttachProtocol use the same IsNull switch. When the flag is
        // clear the property value is passed unchanged, so this method does no range check.
        SqlParameter parameterDefaultAttachProtocol = new SqlParameter("@@p3", System.Data.SqlDbType.Int);
            if (ent__.DefaultAttachProtocolIsNull)
            {
                parameterDefaultAttachProtocol.Value = System.DBNull.Value;
            }
            else
            {
            parameterDefaultAttachProtocol.Value = ent__.DefaultAttachProtocol;
            }
            sqlCommand.Parameters.Add(parameterDefaultAttachProtocol);

        SqlParameter parameterDefaultEmailType = new SqlParameter("@@p4", System.Data.SqlDbType.Int);
            if (ent__.DefaultEmailTypeIsNull)
            {
                parameterDefaultEmailType.Value = System.DBNull.Value;
            }
            else
            {
            parameterDefaultEmailType.Value = ent__.DefaultEmailType;
            }
            sqlCommand.Parameters.Add(parameterDefaultEmailType);

        // EnableSendAttach, EnableSync and EnableHomePageTab have no IsNull check and always send
        // their value, so this method never writes NULL to these columns.
        SqlParameter parameterEnableSendAttach = new SqlParameter("@@p5", System.Data.SqlDbType.Bit);
                parameterEnableSendAttach.Value = ent__.EnableSendAttach;
                sqlCommand.Parameters.Add(parameterEnableSendAttach);

            SqlParameter parameterEnableSync = new SqlParameter("@@p6", System.Data.SqlDbType.Bit);
                parameterEnableSync.Value = ent__.EnableSync;
                sqlCommand.Parameters.Add(parameterEnableSync);

            SqlParameter parameterEnableHomePageTab = new SqlParameter("@@p7", System.Data.SqlDbType.Bit);
                parameterEnableHomePageTab.Value = ent__.EnableHomePageTab;
                sqlCommand.Parameters.Add(parameterEnableHomePageTab);

            // Server names are NVarChar with no Size, so SqlClient sizes each parameter from the
            // string's length.
            SqlParameter parameterExchangeServer = new SqlParameter("@@p8", System.Data.SqlDbType.NVarChar);
            if (ent__.ExchangeServerIsNull)
            {
                parameterExchangeServer.Value = System.DBNull.Value;
            }
            else
            {
            parameterExchangeServer.Value = ent__.ExchangeServer;
            }
            sqlCommand.Parameters.Add(parameterExchangeServer);

        SqlParameter parameterLdapServer = new SqlParameter("@@p9", System.Data.SqlDbType.NVarChar);
            if (ent__.LdapServerIsNull)
            {
                parameterLdapServer.Value = System.DBNull.Value;
            }
            else
            {
            parameterLdapServer.Value = ent__.LdapServer;
            }
            sqlCommand.Parameters.Add(parameterLdapServer);

        SqlParameter parameterSmtpServer = new SqlParameter("@@p10", System.Data.SqlDbType.NVarChar);
            if (ent__.SmtpServerIsNull)
            {
                parameterSmtpServer.Value = System.DBNull.Value;
            }
            else
            {
            parameterSmtpServer.Value = ent__.SmtpServer;
            }
            sqlCommand.Parameters.Add(parameterSmtpServer);

        SqlParameter parameterSyncServerType = new SqlParameter("@@p11", System.Data.SqlDbType.Int);
            if (ent__.SyncServerTypeIsNull)
            {
                parameterSyncServerType.Value = System.DBNull.Value;
            }
            else
            {
            parameterSyncServerType.Value = ent__.SyncServerType;
            }
            sqlCommand.Parameters.Add(parameterSyncServerType);

        SqlParameter parameterUseECForSff = new SqlParameter("@@p12", System.Data.SqlDbType.Bit);
            if (ent__.UseECForSffIsNull)
            {
                parameterUseECForSff.Value = System.DBNull.Value;
            }
            else
            {
            parameterUseECForSff.Value = ent__.UseECForSff;
            }
            sqlCommand.Parameters.Add(parameterUseECForSff);

        SqlParameter parameterID = new SqlParameter("@@p13", System.Data.SqlDbType.UniqueIdentifier);
                            parameterID.Value = ent__.ID;
                            sqlCommand.Parameters.Add(parameterID);


				// The parameter Size caps what is sent at 8 bytes, the width of a SQL Server
				// rowversion value.
				SqlParameter parameterTimestamp = new SqlParameter("@@p14", System.Data.SqlDbType.Binary, 8);
				parameterTimestamp.Value = ent__.Timestamp;
				sqlCommand.Parameters.Add(parameterTimestamp);

				//Only 1 row should be affected. Else, there's an error like violation of unique key constraint.
				if ((int)sqlCommand.ExecuteScalar() != 1)
				        throw new ConcurrencyException("Optimistic collision", null, ent);
			
        }


        public override void DoInsert(DBEntity ent)
        {
            IEmailConfig ent__ = (IEmailConfig)ent;
            SqlCommand sqlCommand = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
            sqlCommand.CommandType = CommandType.StoredProcedure;

                        // ID comes from the entity as an input parameter and is not read back from
                        // the procedure, so it must be set on the entity before the insert.
                        SqlParameter parameterID = new SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
            parameterID.Value = ent__.ID;
            sqlCommand.Parameters.Add(parameterID);

        SqlParameter parameterFarmSettingID = new SqlParameter("@@p1", System.Data.SqlDbType.UniqueIdentifier);
                // FarmSettingID is a Guid with no IsNull flag, so a value is always sent.
                parameterFarmSettingID.Value = ent__.FarmSettingID;
                sqlCommand.Parameters.Add(parameterFarmSettingID);

            SqlParameter parameterAllowHtml = new SqlParameter("@@p2", System.Data.SqlDbType.Bit);
            if (ent__.AllowHtmlIsNull)
            {
                parameterAllowHtml.Value = System.DBNull.Value;
            }
            else
            {
            parameterAllowHtml.Value = ent__.AllowHtml;
            }
            sqlCommand.Parameters.Add(parameterAllowHtml);

        SqlParameter parameterAlternateUrl = new SqlParameter("@@p3", System.Data.SqlDbType.NVarChar);
            if (ent__.AlternateUrlIsNull)
            {
                parameterAlternateUrl.Value = System.DBNull.Value;
            }
            else
            {
            parameterAlternateUrl.Value = ent__.AlternateUrl;
            }
            sqlCommand.Parameters.Add(parameterAlternateUrl);

        SqlParameter parameterDefaultAttachProtocol = new SqlParameter("@@p4", System.Data.SqlDbType.Int);
            if (ent__.DefaultAttachProtocolIsNull)
            {
                parameterDefaultAttachProtocol.Value = System.DBNull.Value;
            }
            else
            {
            parameterDefaultAttachProtocol.Value = ent__.DefaultAttachProtocol;
            }
            sqlCommand.Parameters.Add(parameterDefaultAttachProtocol);

        SqlParameter parameterDefaultEmailType = new SqlParameter("@@p5", System.Data.SqlDbType.Int);
            if (ent__.DefaultEmailTypeIsNull)
            {
                parameterDefaultEmailType.Value = System.DBNull.Value;
            }
            else
            {
            parameterDefaultEmailType.Value = ent__.DefaultEmailType;
            }
            sqlCommand.Parameters.Add(parameterDefaultEmailType);

        // As in update, the three Enable flags skip the null switch and always write their current
        // value.
        SqlParameter parameterEnableSendAttach = new SqlParameter("@@p6", System.Data.SqlDbType.Bit);
                parameterEnableSendAttach.Value = ent__.EnableSendAttach;
                sqlCommand.Parameters.Add(parameterEnableSendAttach);

            SqlParameter parameterEnableSync = new SqlParameter("@@p7", System.Data.SqlDbType.Bit);
                parameterEnableSync.Value = ent__.EnableSync;
                sqlCommand.Parameters.Add(parameterEnableSync);

            SqlParameter parameterEnableHomePageTab = new SqlParameter("@@p8", System.Data.SqlDbType.Bit);
                parameterEnableHomePageTab.Value = ent__.EnableHomePageTab;
                sqlCommand.Parameters.Add(parameterEnableHomePageTab);

            SqlParameter parameterExchangeServer = new SqlParameter("@@p9", System.Data.SqlDbType.NVarChar);
            if (ent__.ExchangeServerIsNull)
            {
                parameterExchangeServer.Value = System.DBNull.Value;
            }
            else
            {
            parameterExchangeServer.Value = ent__.ExchangeServer;
            }
            sqlCommand.Parameters.Add(parameterExchangeServer);

        SqlParameter parameterLdapServer = new SqlParameter("@@p10", System.Data.SqlDbType.NVarChar);
            if (ent__.LdapServerIsNull)
            {
                parameterLdapServer.Value = System.DBNull.Value;
            }
            else
            {
            parameterLdapServer.Value = ent__.LdapServer;
            }
            sqlCommand.Parameters.Add(parameterLdapServer);

        SqlParameter parameterSmtpServer = new SqlParameter("@@p11", System.Data.SqlDbType.NVarChar);
            if (ent__.SmtpServerIsNull)
            {
                parameterSmtpServer.Value = System.DBNull.Value;
            }
            else
            {
            parameterSmtpServer.Value = ent__.SmtpServer;
            }
            sqlCommand.Parameters.Add(parameterSmtpServer);

        SqlParameter parameterSyncServerType = new SqlParameter("@@p12", System.Data.SqlDbType.Int);
            if (ent__.SyncServerTypeIsNull)
            {
                parameterSyncServerType.Value = System.DBNull.Value;
            }
            else
            {
            parameterSyncServerType.Value = ent__.SyncServerType;
            }
            sqlCommand.Parameters.Add(parameterSyncServerType);

        SqlParameter parameterUseECForSff = new SqlParameter("@@p13", System.Data.SqlDbType.Bit);
            if (ent__.UseECForSffIsNull)
            {
                parameterUseECForSff.Value = System.DBNull.Value;
            }
            else
            {
            parameterUseECForSff.Value = ent__.UseECForSff;
            }
            sqlCommand.Parameters.Add(parameterUseECForSff);


				
				// ExecuteScalar returns the first column of the first row. The (int) cast throws
				// NullReferenceException when the procedure returns no row, and
				// InvalidCastException when the value is DBNull or not an int, before the
				// comparison runs.
				if ((int)sqlCommand.ExecuteScalar() != 1)
				        throw new ConcurrencyException("Optimistic collision", null, ent);
			
        }


        /// <summary>
        /// Delete needs only ID and Timestamp. A result other than 1, such as 0 when the procedure
        /// matches no row, raises ConcurrencyException.
        /// </summary>
        public override void DoDelete(DBEntity ent)
        {
            IEmailConfig ent__ = (IEmailConfig)ent;
            SqlCommand sqlCommand = new SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
            sqlCommand.CommandType = CommandType.StoredProcedure;

                        SqlParameter parameterID = new SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
                        parameterID.Value = ent__.ID;
                        sqlCommand.Parameters.Add(parameterID);

			
				// Timestamp is @@p1 here but @@p14 in update, so each procedure has its own
				// positions.
				SqlParameter parameterTimestamp = new SqlParameter("@@p1", System.Data.SqlDbType.Binary, 8);
				parameterTimestamp.Value = ent__.Timestamp;
				sqlCommand.Parameters.Add(parameterTimestamp);
			
				//Only 1 row should be affected. Else, there's an error like violation of unique key constraint.
				if ((int)sqlCommand.ExecuteScalar() != 1)
				        throw new ConcurrencyException("Optimistic collision", null, ent);
			
        }
        #endregion Insert Method


        #region List Methods

        /// <summary>
        /// Returns the rows stored in the database first, then appends every EmailConfigImpl the
        /// context already tracks that the list does not yet contain. Tracked entities with no
        /// stored row therefore still appear in the result.
        /// </summary>
        public EmailConfigCollection GetAll()
        {
            bool wasOpen = _context.Connection.State == ConnectionState.Open;

            if (!wasOpen)
            {
                _context.Connection.Open();
            }


            try
            {
                SqlCommand sqlCommand = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
                sqlCommand.CommandType = CommandType.StoredProcedure;
                EmailConfigCollection result = new EmailConfigCollection();
                // SequentialAccess applies to EmailConfigImpl.Create too, so it must read its
                // columns in ordinal order.
                using (SqlDataReader reader =
                    sqlCommand.ExecuteReader(CommandBehavior.SequentialAccess))
                {
                    while (reader.Read())
                    {
                        result.Add(EmailConfigImpl.Create(_context, reader));
                    }
                    // The merge runs while the reader is still open. A tracked entity is added
                    // only when Contains reports it absent, so the final order is database rows
                    // followed by tracked-only entities. Example: 3 rows loaded and 4 tracked
                    // entities, 2 of which Contains finds, give 5 items.
                    foreach (DBEntity dBEntity in _context.GetKnownListOfType(typeof(EmailConfigImpl)))
                    {
                        IEmailConfig item = (IEmailConfig)dBEntity;
                        // The cast to IList sends Contains through the collection's non-generic
                        // list interface; what counts as a match is decided there.
                        if (!((IList)result).Contains(item))
                        {
                            result.Add(item);
                        }
                    }
                    return result;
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
        #endregion List-Methods


        #region Get Methods on Primary Key

        /// <summary>
        /// Returns null when no row has this ID and otherwise builds the entity from the first row.
        /// Unlike GetAll it does not check the context's tracked entities, so an entity that is
        /// tracked but not stored is not found here.
        /// </summary>
        public IEmailConfig GetByPrimaryKey(System.Guid ID)
        {
            bool wasOpen = _context.Connection.State == ConnectionState.Open;

            if (!wasOpen)
            {
                _context.Connection.Open();
            }


            try
            {
                SqlCommand sqlCommand = new SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
                sqlCommand.CommandType = CommandType.StoredProcedure;

                            SqlParameter parameterID = new SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
                parameterID.Value = ID;
                sqlCommand.Parameters.Add(parameterID);

				
                using(SqlDataReader reader = sqlCommand.ExecuteReader(CommandBehavior.SequentialAccess))
                {
                    // Returning from inside the using still runs the finally block, so the
                    // connection is restored on the miss path too.
                    if(!reader.Read())
                    {
                        return null;
                    }
                    EmailConfigImpl result = EmailConfigImpl.Create(_context, reader);
                    return result;
                }
            }
            finally
            {
                if(!wasOpen)
                {
                    _context.Connection.Close();
                }
            }
        }
        #endregion Get-Methods on primary key

        #region List Methods

        /// <summary>
        /// Lists every email configuration row for the farm setting id, in reader order, as a fresh
        /// collection. An id with no rows gives an empty collection, and tracked-only entities are
        /// not merged in as GetAll does.
        /// </summary>
        public EmailConfigCollection GetByFarmSettingID(System.Guid FarmSettingID)
        {
                    bool wasOpen = _context.Connection.State == ConnectionState.Open;

            if(!wasOpen)
            {
                _context.Connection.Open();
            }


            try
            {
                SqlCommand sqlCommand = new SqlCommand(_selectByFarmSettingID, _context.SqlConnection, _context.SqlTransaction);
                sqlCommand.CommandType = CommandType.StoredProcedure;

                            SqlParameter parameterFarmSettingID = new SqlParameter("@@p0", System.Data.SqlDbType.UniqueIdentifier);
                parameterFarmSettingID.Value = FarmSettingID;
                sqlCommand.Parameters.Add(parameterFarmSettingID);


                // Same streaming read as GetAll, but the loop is the whole result; nothing is
                // added after the reader finishes.
                using(SqlDataReader reader = sqlCommand.ExecuteReader(CommandBehavior.SequentialAccess))
                {
                    EmailConfigCollection result = new EmailConfigCollection();

                    while(reader.Read())
                    {
                        result.Add(EmailConfigImpl.Create(_context, reader));
                    }
                    return result;
                }
            }
            finally
            {
                if(!wasOpen)
                {
                    _context.Connection.Close();
                }
            }
        }
        #endregion List-Methods

        }

        public partial class FarmSettingInner : DBObject
        {

        /// <summary>
        /// The context reference shared by this handler's members; it is assigned once, in the
        /// constructor.
        /// </summary>
        private Context _context;

        /// <summary>
        /// Registers this instance with the context under typeof(FarmSettingImpl), the same way
        /// EmailConfigInner registers for its type. This part of the class defines no queries or
        /// writes of its own.
        /// </summary>
        public FarmSettingInner(Context context)
        {
            _context = context;
            _context.AddDBObject(typeof(FarmSettingImpl), this);
        }


        }
	}
}
