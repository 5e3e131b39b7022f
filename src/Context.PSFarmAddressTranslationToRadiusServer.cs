/*
 * Maps four kinds of stored rows onto entity objects and back through stored procedures, with one
 * nested DBObject subclass per kind inside the shared Context. Load methods read rows with a
 * SqlDataReader and build entities through each Impl type's Create method. They open the context's
 * connection only when it is closed, and close it again only in that case. GetAll also appends the
 * entities the context already holds in its known list for that type. Save methods bind entity
 * properties to positional @@pN parameters and run on the context's connection and transaction
 * without opening it. They throw ConcurrencyException unless the procedure returns 1.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
    public partial class Context : ContextBase, IDisposable
    {
        public partial class PSFarmAddressTranslationInner : DBObject
        {
			/// <summary>
			/// Stored procedure names for this entity kind. Each is used as command text with
			/// CommandType.StoredProcedure, so each must name a procedure that exists in the
			/// database.
			/// </summary>
			private static string _selectAllSql = "ctx_S_410";
            private static string _selectByPrimaryKey = "ctx_S_411";
            private static string _updateSql = "ctx_U_412";
            private static string _insertSql = "ctx_I_413";
            private static string _deleteSql = "ctx_D_414";
            private static string _selectByPSFarmID = "ctx_S_415";


            #region Save methods
            // ======================================================================
            // Save methods
            // ======================================================================

            public override void DoDelete(DBEntity ent)
            {
                // The cast fails with InvalidCastException before any command is built if the
                // entity does not implement IPSFarmAddressTranslation.
                var e = (IPSFarmAddressTranslation)ent;
                // The command is enlisted in the context's current transaction, so the delete
                // commits or rolls back with the other writes in it. Nothing here opens the
                // connection, so the caller must already have it open.
                var cmd = new SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
                cmd.CommandType = CommandType.StoredProcedure;
                var param = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                param.Value = e.ID;
                cmd.Parameters.Add(param);
                // The entity's 8-byte Timestamp is sent alongside the ID as @@p1. In this file the
                // delete and update procedures receive it as their last parameter, and the insert
                // procedures receive none.
                param = new SqlParameter("@@p1", SqlDbType.Binary, 8);
                param.Value = e.Timestamp;
                cmd.Parameters.Add(param);

                // ExecuteScalar yields the first column of the first row, and the cast requires it
                // to be an int. Any value other than 1, for example 0, throws ConcurrencyException
                // carrying the entity. Nothing in this method rolls the transaction back.
                if ((int)cmd.ExecuteScalar() != 1)
                    throw new ConcurrencyException("Optimistic collision", null, ent);
            }

            #endregion


            #region Load methods
            // ======================================================================
            // Load methods
            // ======================================================================

            public PSFarmAddressTranslationCollection GetAll()
            {
                // This flag is true when the connection was already open. The
                // method opens the connection only if it was not, and closes it in finally only in
                // that case, so a caller's open connection or transaction is left as found.
                bool wasOpen = _context.Connection.State == ConnectionState.Open;
                if (!wasOpen)
                    _context.Connection.Open();
                try
                {
                    // Because the select runs inside the context's transaction, it sees rows
                    // already written earlier in that same transaction.
                    var sqlcmd = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    var result = new PSFarmAddressTranslationCollection();
                    // With SequentialAccess, Create must read the columns in ordinal order. Going
                    // back to an earlier column after reading a later one throws, so the
                    // procedure's column order and Create must stay in step.
                    using (var rdr = sqlcmd.ExecuteReader(CommandBehavior.SequentialAccess))
                    {
                        while (rdr.Read())
                        {
                            // Create receives the reader positioned on the current row and builds
                            // one new entity from it.
                            result.Add(PSFarmAddressTranslationImpl.Create(_context, rdr));
                        }
                        // add uncommitted objects into the collection
                        foreach (DBEntity ent in _context.GetKnownListOfType(typeof(PSFarmAddressTranslationImpl)))
                        {
                            var e = (IPSFarmAddressTranslation)ent;
                            // A known entity is added only when Contains does not report it.
                            // Example: 3 rows are read and the context knows 2 entities, one of
                            // which Contains matches; the result then holds 4 items.
                            if (!result.Contains(e))
                                result.Add(e);
                        }
                        // Returning inside the using and try blocks disposes the reader first, and
                        // only then does the finally block close a connection opened here.
                        return result;
                    }
                }
                finally
                {
                    // This also runs when Read or Create throws, so a connection this method
                    // opened is not left open after a failure.
                    if (!wasOpen)
                        _context.Connection.Close();
                }
            }

            /// <summary>
            /// Returns the entity for ID, or null when the procedure yields no row. Unlike GetAll,
            /// it does not consult the context's known entities.
            /// </summary>
            public IPSFarmAddressTranslation GetByPrimaryKey(Guid ID)
            {
                bool wasOpen = _context.Connection.State == ConnectionState.Open;
                if (!wasOpen)
                    _context.Connection.Open();
                try
                {

                    var sqlcmd = new SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    SqlParameter param = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                    param.Value = ID;
                    sqlcmd.Parameters.Add(param);
                    using (var rdr = sqlcmd.ExecuteReader(CommandBehavior.SequentialAccess))
                    {
                        // An empty result returns null. The reader is still disposed and the
                        // connection closed on the way out.
                        if (!rdr.Read())
                            return null;
                        // Only the first row is turned into an entity. Any further rows are
                        // ignored.
                        var result = PSFarmAddressTranslationImpl.Create(_context, rdr);
                        return result;
                    }
                }
                finally
                {
                    if (!wasOpen)
                        _context.Connection.Close();
                }
            }

            /// <summary>
            /// Returns every row the procedure yields for the farm ID, as an empty collection
            /// rather than null when there are none. Entities known to the context are not merged
            /// in here.
            /// </summary>
            public PSFarmAddressTranslationCollection GetByPSFarmID(Guid PSFarmID)
            {
                bool wasOpen = _context.Connection.State == ConnectionState.Open;
                if (!wasOpen)
                    _context.Connection.Open();
                try
                {
                    var sqlcmd = new SqlCommand(_selectByPSFarmID, _context.SqlConnection, _context.SqlTransaction);
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    SqlParameter param = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                    param.Value = PSFarmID;
                    sqlcmd.Parameters.Add(param);
                    using (var rdr = sqlcmd.ExecuteReader(CommandBehavior.SequentialAccess))
                    {
                        var result = new PSFarmAddressTranslationCollection();
                        while (rdr.Read())
                        {
                            result.Add(PSFarmAddressTranslationImpl.Create(_context, rdr));
                        }
                        return result;
                    }
                }
                finally
                {
                    if (!wasOpen)
                        _context.Connection.Close();
                }
            }
            #endregion
        }

        /// <summary>
        /// Persists server entities with Name, PSFarmID and OrderNumber, using the same
        /// open-if-closed load pattern and return-value check as the class above.
        /// </summary>
        public class PSServerInner : DBObject
        {
            /// <summary>
            /// Set once by the constructor. Every command in this class uses this context's
            /// connection and transaction.
            /// </summary>
            private Context _context;

			private static string _selectAllSql = "ctx_S_416";
            private static string _selectByPrimaryKey = "ctx_S_417";
            private static string _updateSql = "ctx_U_418";
            private static string _insertSql = "ctx_I_419";
            private static string _deleteSql = "ctx_D_420";
            private static string _selectByPSFarmID = "ctx_S_421";

			/// <summary>
			/// Construction has a side effect: the new instance hands itself to the context before
			/// any load or save method is called.
			/// </summary>
			public PSServerInner(Context context)
            {
                _context = context;

                // Registers this instance with the context against PSServerImpl, the type whose
                // rows it reads and writes.
                _context.AddDBObject(typeof(PSServerImpl), this);
            }
            #region Save methods
            // ======================================================================
            // Save methods
            // ======================================================================

            public override void DoUpdate(DBEntity ent)
            {
                // The entity's values are bound as they are at the time of the call, so changes
                // made afterwards are not part of this update.
                var e = (IPSServer)ent;
                var cmd = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
                cmd.CommandType = CommandType.StoredProcedure;
                // No size is given for NVarChar, so SqlClient sizes the parameter from the value's
                // length.
                var param = new SqlParameter("@@p0", SqlDbType.NVarChar);
                param.Value = e.Name;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@@p1", SqlDbType.UniqueIdentifier);
                param.Value = e.PSFarmID;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@@p2", SqlDbType.Int);
                param.Value = e.OrderNumber;
                cmd.Parameters.Add(param);
                // ID and Timestamp come last as @@p3 and @@p4. Adding a column means renumbering
                // so that each name still matches the procedure's parameter.
                param = new SqlParameter("@@p3", SqlDbType.UniqueIdentifier);
                param.Value = e.ID;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@@p4", SqlDbType.Binary, 8);
                param.Value = e.Timestamp;
                cmd.Parameters.Add(param);

                if ((int)cmd.ExecuteScalar() != 1)
                    throw new ConcurrencyException("Optimistic collision", null, ent);
            }

            public override void DoInsert(DBEntity ent)
            {
                var e = (IPSServer)ent;
                var cmd = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
                cmd.CommandType = CommandType.StoredProcedure;
                var param1 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                param1.Value = e.ID;
                cmd.Parameters.Add(param1);
                SqlParameter param2 = new SqlParameter("@@p1", SqlDbType.NVarChar);
                param2.Value = e.Name;
                cmd.Parameters.Add(param2);
                var param3 = new SqlParameter("@@p2", SqlDbType.UniqueIdentifier);
                param3.Value = e.PSFarmID;
                cmd.Parameters.Add(param3);
                var param4 = new SqlParameter("@@p3", SqlDbType.Int);
                param4.Value = e.OrderNumber;
                cmd.Parameters.Add(param4);

                // The insert applies the same rule as the update: a result other than 1 raises
                // ConcurrencyException with the message "Optimistic collision".
                if ((int)cmd.ExecuteScalar() != 1)
                    throw new ConcurrencyException("Optimistic collision", null, ent);
            }

            /// <summary>
            /// Deletes by ID plus Timestamp on the open connection and current transaction, like
            /// the other delete methods in this file.
            /// </summary>
            public override void DoDelete(DBEntity ent)
            {
                var e = (IPSServer)ent;
                var cmd = new SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
                cmd.CommandType = CommandType.StoredProcedure;
                var param = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                param.Value = e.ID;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@@p1", SqlDbType.Binary, 8);
                param.Value = e.Timestamp;
                cmd.Parameters.Add(param);

                if ((int)cmd.ExecuteScalar() != 1)
                    throw new ConcurrencyException("Optimistic collision", null, ent);
            }

            #endregion


            #region Load methods
            // ======================================================================
            // Load methods
            // ======================================================================

            public PSServerCollection GetAll()
            {
                // The connection state is read before the try block, so the finally block knows
                // whether this call is responsible for closing it.
                bool wasOpen = _context.Connection.State == ConnectionState.Open;
                if (!wasOpen)
                    _context.Connection.Open();
                try
                {
                    var sqlcmd = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    var result = new PSServerCollection();
                    using (var rdr = sqlcmd.ExecuteReader(CommandBehavior.SequentialAccess))
                    {
                        while (rdr.Read())
                        {
                            // Each row becomes a PSServerImpl through Create, reading the columns
                            // in order because of SequentialAccess.
                            result.Add(PSServerImpl.Create(_context, rdr));
                        }
                        // add uncommitted objects into the collection
                        foreach (DBEntity ent in _context.GetKnownListOfType(typeof(PSServerImpl)))
                        {
                            var e = (IPSServer)ent;
                            // Whether a known server is skipped depends on how the collection's
                            // Contains compares entities.
                            if (!result.Contains(e))
                                result.Add(e);
                        }
                        return result;
                    }
                }
                finally
                {
                    if (!wasOpen)
                        _context.Connection.Close();
                }
            }

            /// <summary>
            /// Yields null when no server has this ID. Known entities held by the context are not
            /// searched.
            /// </summary>
            public IPSServer GetByPrimaryKey(Guid ID)
            {
                bool wasOpen = _context.Connection.State == ConnectionState.Open;
                if (!wasOpen)
                    _context.Connection.Open();
                try
                {

                    var sqlcmd = new SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    SqlParameter param = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                    param.Value = ID;
                    sqlcmd.Parameters.Add(param);
                    using (var rdr = sqlcmd.ExecuteReader(CommandBehavior.SequentialAccess))
                    {
                        if (!rdr.Read())
                            return null;
                        var result = PSServerImpl.Create(_context, rdr);
                        return result;
                    }
                }
                finally
                {
                    if (!wasOpen)
                        _context.Connection.Close();
                }
            }

            /// <summary>
            /// Filters servers by farm ID through the procedure. The result is never null and is
            /// not merged with the context's known entities.
            /// </summary>
            public PSServerCollection GetByPSFarmID(Guid PSFarmID)
            {
                bool wasOpen = _context.Connection.State == ConnectionState.Open;
                if (!wasOpen)
                    _context.Connection.Open();
                try
                {
                    var sqlcmd = new SqlCommand(_selectByPSFarmID, _context.SqlConnection, _context.SqlTransaction);
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    SqlParameter param = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                    param.Value = PSFarmID;
                    sqlcmd.Parameters.Add(param);
                    using (var rdr = sqlcmd.ExecuteReader(CommandBehavior.SequentialAccess))
                    {
                        var result = new PSServerCollection();
                        while (rdr.Read())
                        {
                            result.Add(PSServerImpl.Create(_context, rdr));
                        }
                        return result;
                    }
                }
                finally
                {
                    if (!wasOpen)
                        _context.Connection.Close();
                }
            }
            #endregion
        }

        /// <summary>
        /// Persists RADIUS profile entities through five procedures. This class offers only GetAll
        /// and GetByPrimaryKey for loading.
        /// </summary>
        public class RadiusProfileInner : DBObject
        {
            /// <summary>
            /// Assigned in the constructor and used for the connection, transaction and
            /// known-entity list.
            /// </summary>
            private Context _context;

			private static string _selectAllSql = "ctx_S_422";
            private static string _selectByPrimaryKey = "ctx_S_423";
            private static string _updateSql = "ctx_U_424";
            private static string _insertSql = "ctx_I_425";
            private static string _deleteSql = "ctx_D_426";

			/// <summary>
			/// Registers this instance with the context for RadiusProfileImpl as soon as it is
			/// created.
			/// </summary>
			public RadiusProfileInner(Context context)
            {
                _context = context;

                _context.AddDBObject(typeof(RadiusProfileImpl), this);
            }
            #region Save methods
            // ======================================================================
            // Save methods
            // ======================================================================

            public override void DoUpdate(DBEntity ent)
            {
                // The update binds twelve parameters, @@p0 through @@p11, and the procedure must
                // declare them under these exact names.
                var e = (IRadiusProfile)ent;
                var cmd = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
                cmd.CommandType = CommandType.StoredProcedure;
                var param = new SqlParameter("@@p0", SqlDbType.NVarChar);
                param.Value = e.Name;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@@p1", SqlDbType.NVarChar);
                param.Value = e.Description;
                cmd.Parameters.Add(param);
                // The boolean properties are sent as Bit, so true arrives as 1 and false as 0.
                param = new SqlParameter("@@p2", SqlDbType.Bit);
                param.Value = e.AuthenticationLoadBalancing;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@@p3", SqlDbType.Bit);
                param.Value = e.Auditing;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@@p4", SqlDbType.Int);
                param.Value = e.AuthenticationTimeout;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@@p5", SqlDbType.Int);
                param.Value = e.ServerTimeout;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@@p6", SqlDbType.NVarChar);
                param.Value = e.GroupAttributeName;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@@p7", SqlDbType.NVarChar);
                param.Value = e.GroupSeparator;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@@p8", SqlDbType.Int);
                param.Value = e.VendorIdentifier;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@@p9", SqlDbType.Int);
                param.Value = e.VendorSpecifiedType;
                cmd.Parameters.Add(param);
                // ID and Timestamp are the last two parameters, @@p10 and @@p11.
                param = new SqlParameter("@@p10", SqlDbType.UniqueIdentifier);
                param.Value = e.ID;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@@p11", SqlDbType.Binary, 8);
                param.Value = e.Timestamp;
                cmd.Parameters.Add(param);

                if ((int)cmd.ExecuteScalar() != 1)
                    throw new ConcurrencyException("Optimistic collision", null, ent);
            }

            public override void DoInsert(DBEntity ent)
            {
                var e = (IRadiusProfile)ent;
                var cmd = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
                cmd.CommandType = CommandType.StoredProcedure;
                var param1 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                param1.Value = e.ID;
                cmd.Parameters.Add(param1);
                SqlParameter param2 = new SqlParameter("@@p1", SqlDbType.NVarChar);
                param2.Value = e.Name;
                cmd.Parameters.Add(param2);
                var param3 = new SqlParameter("@@p2", SqlDbType.NVarChar);
                param3.Value = e.Description;
                cmd.Parameters.Add(param3);
                var param4 = new SqlParameter("@@p3", SqlDbType.Bit);
                param4.Value = e.AuthenticationLoadBalancing;
                cmd.Parameters.Add(param4);
                var param5 = new SqlParameter("@@p4", SqlDbType.Bit);
                param5.Value = e.Auditing;
                cmd.Parameters.Add(param5);
                var param6 = new SqlParameter("@@p5", SqlDbType.Int);
                param6.Value = e.AuthenticationTimeout;
                cmd.Parameters.Add(param6);
                var param7 = new SqlParameter("@@p6", SqlDbType.Int);
                param7.Value = e.ServerTimeout;
                cmd.Parameters.Add(param7);
                var param8 = new SqlParameter("@@p7", SqlDbType.NVarChar);
                param8.Value = e.GroupAttributeName;
                cmd.Parameters.Add(param8);
                var param9 = new SqlParameter("@@p8", SqlDbType.NVarChar);
                param9.Value = e.GroupSeparator;
                cmd.Parameters.Add(param9);
                var param10 = new SqlParameter("@@p9", SqlDbType.Int);
                param10.Value = e.VendorIdentifier;
                cmd.Parameters.Add(param10);
                var param11 = new SqlParameter("@@p10", SqlDbType.Int);
                param11.Value = e.VendorSpecifiedType;
                cmd.Parameters.Add(param11);

                // The insert's procedure must also return 1 for this check to pass.
                if ((int)cmd.ExecuteScalar() != 1)
                    throw new ConcurrencyException("Optimistic collision", null, ent);
            }

            /// <summary>
            /// Deleting needs the loaded Timestamp as well as the ID. An entity whose Timestamp no
            /// longer matches what the procedure expects ends in ConcurrencyException.
            /// </summary>
            public override void DoDelete(DBEntity ent)
            {
                var e = (IRadiusProfile)ent;
                var cmd = new SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
                cmd.CommandType = CommandType.StoredProcedure;
                var param = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                param.Value = e.ID;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@@p1", SqlDbType.Binary, 8);
                param.Value = e.Timestamp;
                cmd.Parameters.Add(param);

                if ((int)cmd.ExecuteScalar() != 1)
                    throw new ConcurrencyException("Optimistic collision", null, ent);
            }

            #endregion


            #region Load methods
            // ======================================================================
            // Load methods
            // ======================================================================

            public RadiusProfileCollection GetAll()
            {
                // Loads every profile row and then adds the profiles the context knows but the
                // query did not return.
                bool wasOpen = _context.Connection.State == ConnectionState.Open;
                if (!wasOpen)
                    _context.Connection.Open();
                try
                {
                    var sqlcmd = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    var result = new RadiusProfileCollection();
                    using (var rdr = sqlcmd.ExecuteReader(CommandBehavior.SequentialAccess))
                    {
                        while (rdr.Read())
                        {
                            result.Add(RadiusProfileImpl.Create(_context, rdr));
                        }
                        // add uncommitted objects into the collection
                        foreach (DBEntity ent in _context.GetKnownListOfType(typeof(RadiusProfileImpl)))
                        {
                            var e = (IRadiusProfile)ent;
                            if (!result.Contains(e))
                                result.Add(e);
                        }
                        return result;
                    }
                }
                finally
                {
                    if (!wasOpen)
                        _context.Connection.Close();
                }
            }

            /// <summary>
            /// Single lookup by ID, returning null when nothing matches.
            /// </summary>
            public IRadiusProfile GetByPrimaryKey(Guid ID)
            {
                bool wasOpen = _context.Connection.State == ConnectionState.Open;
                if (!wasOpen)
                    _context.Connection.Open();
                try
                {

                    var sqlcmd = new SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    SqlParameter param = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                    param.Value = ID;
                    sqlcmd.Parameters.Add(param);
                    using (var rdr = sqlcmd.ExecuteReader(CommandBehavior.SequentialAccess))
                    {
                        if (!rdr.Read())
                            return null;
                        var result = RadiusProfileImpl.Create(_context, rdr);
                        return result;
                    }
                }
                finally
                {
                    if (!wasOpen)
                        _context.Connection.Close();
                }
            }
            #endregion
        }

        public partial class RadiusServerInner : DBObject
        {
            /// <summary>
            /// Set by the constructor. The save and load methods below use its connection,
            /// transaction and known list.
            /// </summary>
            private Context _context;

			/// <summary>
			/// The instance registers itself for RadiusServerImpl during construction.
			/// </summary>
			public RadiusServerInner(Context context)
            {
                _context = context;

                _context.AddDBObject(typeof(RadiusServerImpl), this);
            }
            #region Save methods
            // ======================================================================
            // Save methods
            // ======================================================================

            public override void DoUpdate(DBEntity ent)
            {
                // In the update, RadiusProfileID is @@p0, Name @@p1, SortOrder @@p2,
                // AuthenticationPort @@p3 and AccountingPort @@p4, followed by ID and Timestamp.
                var e = (IRadiusServer)ent;
                var cmd = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
                cmd.CommandType = CommandType.StoredProcedure;
                var param = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                param.Value = e.RadiusProfileID;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@@p1", SqlDbType.NVarChar);
                param.Value = e.Name;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@@p2", SqlDbType.Int);
                param.Value = e.SortOrder;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@@p3", SqlDbType.Int);
                param.Value = e.AuthenticationPort;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@@p4", SqlDbType.Int);
                param.Value = e.AccountingPort;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@@p5", SqlDbType.UniqueIdentifier);
                param.Value = e.ID;
                cmd.Parameters.Add(param);
                // The 8-byte Timestamp is the last update parameter, @@p6.
                param = new SqlParameter("@@p6", SqlDbType.Binary, 8);
                param.Value = e.Timestamp;
                cmd.Parameters.Add(param);

                if ((int)cmd.ExecuteScalar() != 1)
                    throw new ConcurrencyException("Optimistic collision", null, ent);
            }

            public override void DoInsert(DBEntity ent)
            {
                var e = (IRadiusServer)ent;
                var cmd = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
                cmd.CommandType = CommandType.StoredProcedure;
                var param1 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                param1.Value = e.ID;
                cmd.Parameters.Add(param1);
                SqlParameter param2 = new SqlParameter("@@p1", SqlDbType.UniqueIdentifier);
                param2.Value = e.RadiusProfileID;
                cmd.Parameters.Add(param2);
                var param3 = new SqlParameter("@@p2", SqlDbType.NVarChar);
                param3.Value = e.Name;
                cmd.Parameters.Add(param3);
                var param4 = new SqlParameter("@@p3", SqlDbType.Int);
                param4.Value = e.SortOrder;
                cmd.Parameters.Add(param4);
                var param5 = new SqlParameter("@@p4", SqlDbType.Int);
                param5.Value = e.AuthenticationPort;
                cmd.Parameters.Add(param5);
                var param6 = new SqlParameter("@@p5", SqlDbType.Int);
                param6.Value = e.AccountingPort;
                cmd.Parameters.Add(param6);

                // Any result other than 1 throws, and the context's transaction is left for the
                // caller to handle.
                if ((int)cmd.ExecuteScalar() != 1)
                    throw new ConcurrencyException("Optimistic collision", null, ent);
            }

            /// <summary>
            /// Uses the same ID and Timestamp pair as the other delete methods, checked with the
            /// same return-value rule.
            /// </summary>
            public override void DoDelete(DBEntity ent)
            {
                var e = (IRadiusServer)ent;
                var cmd = new SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
                cmd.CommandType = CommandType.StoredProcedure;
                var param = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                param.Value = e.ID;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@@p1", SqlDbType.Binary, 8);
                param.Value = e.Timestamp;
                cmd.Parameters.Add(param);

                if ((int)cmd.ExecuteScalar() != 1)
                    throw new ConcurrencyException("Optimistic collision", null, ent);
            }

            #endregion


            #region Load methods
            // ======================================================================
            // Load methods
            // ======================================================================

            public RadiusServerCollection GetAll()
            {
                // The same open-if-closed handling applies, so a caller's open connection or
                // transaction is left as found.
                bool wasOpen = _context.Connection.State == ConnectionState.Open;
                if (!wasOpen)
                    _context.Connection.Open();
                try
                {
                    var sqlcmd = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    var result = new RadiusServerCollection();
                    using (var rdr = sqlcmd.ExecuteReader(CommandBehavior.SequentialAccess))
                    {
                        while (rdr.Read())
                        {
                            // Rows are materialised one at a time while the reader streams them.
                            result.Add(RadiusServerImpl.Create(_context, rdr));
                        }
                        // add uncommitted objects into the collection
                        foreach (DBEntity ent in _context.GetKnownListOfType(typeof(RadiusServerImpl)))
                        {
                            var e = (IRadiusServer)ent;
                            if (!result.Contains(e))
                                result.Add(e);
                        }
                        return result;
                    }
                }
                finally
                {
                    if (!wasOpen)
                        _context.Connection.Close();
                }
            }

            /// <summary>
            /// Returns null for an unknown ID, without consulting the context's known servers.
            /// </summary>
            public IRadiusServer GetByPrimaryKey(Guid ID)
            {
                bool wasOpen = _context.Connection.State == ConnectionState.Open;
                if (!wasOpen)
                    _context.Connection.Open();
                try
                {

                    var sqlcmd = new SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    SqlParameter param = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                    param.Value = ID;
                    sqlcmd.Parameters.Add(param);
                    using (var rdr = sqlcmd.ExecuteReader(CommandBehavior.SequentialAccess))
                    {
                        if (!rdr.Read())
                            return null;
                        var result = RadiusServerImpl.Create(_context, rdr);
                        return result;
                    }
                }
                finally
                {
                    // The connection is closed only if this call opened it, whether the lookup
                    // returned a row, returned null or threw.
                    if (!wasOpen)
                        _context.Connection.Close();
                }
            }
            #endregion
        }
    }
}
