/*
 * Saves EAEntryPoint entities through stored procedures and reads them back, always on the owning
 * Context's connection and transaction. The constructor registers this object with the context.
 * The context then hands entities to DoInsert, DoUpdate and DoDelete. Each of these binds named
 * parameters, runs its procedure with ExecuteScalar, and treats any result other than 1 as a
 * ConcurrencyException. Each lookup opens the connection only if it was closed and reads rows
 * through a sequential reader. It builds each entity with EAEntryPointImpl.Create and closes the
 * connection afterwards only if it opened it. Procedure names come from the static string fields
 * of EAEntryPointInner.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using System.IO;
using Obrotro.AccessObjects;
using Obrotro.AccessObjects.SqlServer;

namespace Obrotro.Msam.AccessObjects {
public partial class Context : ContextBase, IDisposable {
    public partial class EAEntryPointInner : DBObject {
        /// <summary>
        /// Set by the constructor; every command below runs on this context's connection and
        /// transaction.
        /// </summary>
        Context _context;

        // ctor
        public EAEntryPointInner(Context context) {
            _context = context;
            // Registers this object as the handler for EAEntryPointImpl persistence in the
            // context.
            _context.AddDBObject(typeof(EAEntryPointImpl), this);
        }
        /// <summary>
        /// The parameter order (EACodeModuleID, Name, ID, Timestamp) must match the update
        /// procedure's positional parameters.
        /// </summary>
        public override void DoUpdate(DBEntity ent) {
            // The cast throws InvalidCastException if the entity passed in does not implement
            // IEAEntryPoint.
            IEAEntryPoint enti = (IEAEntryPoint)ent;
            // The command joins the context's current transaction, so the update commits or rolls
            // back with the other work in that transaction.
            System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
            // With StoredProcedure, _updateSql is sent as a procedure name, not as SQL text.
            command.CommandType = CommandType.StoredProcedure;
            System.Data.SqlClient.SqlParameter Param0 = new System.Data.SqlClient.SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
            Param0.Value = enti.EACodeModuleID;
            command.Parameters.Add(Param0);
            // No size is given for NVarChar, so SqlClient takes the size from the string value
            // sent.
            System.Data.SqlClient.SqlParameter Param1 = new System.Data.SqlClient.SqlParameter("@@p1", SqlDbType.NVarChar);
            Param1.Value = enti.Name;
            command.Parameters.Add(Param1);
            System.Data.SqlClient.SqlParameter Param2 = new System.Data.SqlClient.SqlParameter("@@p2", SqlDbType.UniqueIdentifier);
            Param2.Value = enti.ID;
            command.Parameters.Add(Param2);
            // The 8-byte timestamp read with the entity; the procedure updates only if the stored
            // one still equals it.
            System.Data.SqlClient.SqlParameter Param3 = new System.Data.SqlClient.SqlParameter("@@p3", SqlDbType.Binary, 8);
            Param3.Value = enti.Timestamp;
            command.Parameters.Add(Param3);
            // ExecuteScalar returns the first column of the first row. If that is null or not an
            // int, the unboxing cast throws before the count is checked.
            int rc = (int)command.ExecuteScalar();
            // Any count other than 1 is treated as an optimistic concurrency collision.
            if (rc!=1)
                throw new ConcurrencyException("Optimistic collision", null, ent);
    	}
        /// <summary>
        /// ID is supplied by the caller, not generated here; the database assigns the timestamp.
        /// </summary>
        public override void DoInsert(DBEntity ent) {
            IEAEntryPoint enti = (IEAEntryPoint)ent;
            // No Timestamp parameter is sent, because a new row has no earlier version to compare
            // against.
            System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
            command.CommandType = CommandType.StoredProcedure;
            // In the insert, ID is @@p0 and comes before EACodeModuleID, while the update puts ID
            // third. Each order must match its own procedure.
            System.Data.SqlClient.SqlParameter Param0 = new System.Data.SqlClient.SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
            Param0.Value = enti.ID;
            command.Parameters.Add(Param0);
            System.Data.SqlClient.SqlParameter Param1 = new System.Data.SqlClient.SqlParameter("@@p1", SqlDbType.UniqueIdentifier);
            Param1.Value = enti.EACodeModuleID;
            command.Parameters.Add(Param1);
            System.Data.SqlClient.SqlParameter Param2 = new System.Data.SqlClient.SqlParameter("@@p2", SqlDbType.NVarChar);
            Param2.Value = enti.Name;
            command.Parameters.Add(Param2);
            // An insert that does not report exactly one row raises ConcurrencyException like an
            // update.
            int rc = (int)command.ExecuteScalar();
            if (rc!=1)
                throw new ConcurrencyException("Optimistic collision", null, ent);
    	}
        /// <summary>
        /// Deletes only when ID and timestamp match the stored row.
        /// </summary>
        public override void DoDelete(DBEntity ent) {
            // Only ID and Timestamp are bound. Name and EACodeModuleID play no part in choosing
            // the row.
            IEAEntryPoint enti = (IEAEntryPoint)ent;
    		
            System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
            command.CommandType = CommandType.StoredProcedure;
            System.Data.SqlClient.SqlParameter Param0 = new System.Data.SqlClient.SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
            Param0.Value = enti.ID;
            command.Parameters.Add(Param0);
            System.Data.SqlClient.SqlParameter Param1 = new System.Data.SqlClient.SqlParameter("@@p1", SqlDbType.Binary, 8);
            Param1.Value = enti.Timestamp;
            command.Parameters.Add(Param1);
            // A result of 0 is returned when the row was already deleted or its timestamp has
            // changed since it was read. Both cases end in the exception below.
            int rc = (int)command.ExecuteScalar();
            if (rc!=1)
                throw new ConcurrencyException("Optimistic collision", null, ent);
    	}
        /// <summary>
        /// Combines stored entry points with context-known ones not yet inserted, using Contains to
        /// avoid duplicates.
        /// </summary>
        public EAEntryPointCollection GetAll() {
            // wasOpen records whether the caller had already opened the connection. Only a
            // connection this method opened is closed in finally, so a caller's open connection
            // and its transaction stay usable.
            bool wasOpen = _context.Connection.State == ConnectionState.Open;
            if (!wasOpen) _context.Connection.Open();
            try {
                

                System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
                command.CommandType = CommandType.StoredProcedure;
                EAEntryPointCollection rc = new EAEntryPointCollection();
                // SequentialAccess means Create must read each row's columns in the order the
                // procedure returns them.
                using (System.Data.SqlClient.SqlDataReader cursor = command.ExecuteReader(CommandBehavior.SequentialAccess)) 
                {
                    while (cursor.Read()) 
                    {
                        // Database rows come first in the result. Known entities are appended
                        // after them.
                        rc.Add( EAEntryPointImpl.Create(_context, cursor));
                    }
                    // include known objects that haven't been inserted yet
                    foreach (DBEntity oEnt in _context.GetKnownListOfType(typeof(EAEntryPointImpl))) {
                        IEAEntryPoint taggedEnt = (IEAEntryPoint)oEnt;
                        // The collection's Contains decides whether an entity is a duplicate. A
                        // known entity is added only when Contains reports that it is absent.
                        if (!rc.Contains(taggedEnt))
                            rc.Add(taggedEnt);
                    }

                    // Returning inside the using block disposes the reader before the finally
                    // block closes the connection.
                    return rc;
                }
            } finally {
                // This also runs when the query or Create throws, so a connection this method
                // opened is not left open.
                if (!wasOpen) _context.Connection.Close();
            }
        }
        /// <summary>
        /// Yields null when no row matches this ID.
        /// </summary>
        public IEAEntryPoint GetByPrimaryKey(System.Guid ID) {
            bool wasOpen = _context.Connection.State == ConnectionState.Open;
            if (!wasOpen) _context.Connection.Open();
            try {
                

                // The lookup runs a stored procedure with the ID as its only parameter, @@p0.
                System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
                command.CommandType = CommandType.StoredProcedure;

                System.Data.SqlClient.SqlParameter Param0 = new System.Data.SqlClient.SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                Param0.Value = ID;
                command.Parameters.Add(Param0);

                using (System.Data.SqlClient.SqlDataReader cursor = command.ExecuteReader(CommandBehavior.SequentialAccess)) 
                {

                    // Only the first row is read. Any further rows the procedure returns are
                    // ignored.
                    if (!cursor.Read()) return null;
                    EAEntryPointImpl rc = EAEntryPointImpl.Create(_context, cursor);
                    return rc;
                }
            } finally {
                // Closing here comes after the reader has been disposed by the using block.
                if (!wasOpen) _context.Connection.Close();
            }
        }
        /// <summary>
        /// Returns only stored entry points for this code module; unsaved entities are not
        /// included.
        /// </summary>
        public EAEntryPointCollection GetByEACodeModuleID(System.Guid EACodeModuleID) {
            bool wasOpen = _context.Connection.State == ConnectionState.Open;
            if (!wasOpen) _context.Connection.Open();
            try {
                

                // This uses the procedure named by _selectByEACodeModuleID with the module ID as
                // @@p0.
                System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(_selectByEACodeModuleID, _context.SqlConnection, _context.SqlTransaction);
                command.CommandType = CommandType.StoredProcedure;

                System.Data.SqlClient.SqlParameter Param0 = new System.Data.SqlClient.SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                Param0.Value = EACodeModuleID;
                command.Parameters.Add(Param0);

                using (System.Data.SqlClient.SqlDataReader cursor = command.ExecuteReader(CommandBehavior.SequentialAccess)) 
                {
                    // The collection is created before reading, so a module ID with no rows gives
                    // an empty collection rather than null.
                    EAEntryPointCollection rc = new EAEntryPointCollection();
                    while (cursor.Read()) 
                    {
                        rc.Add( EAEntryPointImpl.Create(_context, cursor));
                    }
                    return rc;
                }
            } finally {
                if (!wasOpen) _context.Connection.Close();
            }
        }
        /// <summary>
        /// Looks up entry points by an EAParameter ID; like the other keyed lookups, it returns an
        /// empty collection when nothing matches.
        /// </summary>
        public EAEntryPointCollection GetByEAParameterPrimaryKey(System.Guid EAParameter_ID) {
            bool wasOpen = _context.Connection.State == ConnectionState.Open;
            if (!wasOpen) _context.Connection.Open();
            try {
                

                // This runs the procedure named by _selectByEAParameterPrimaryKey. The EAParameter
                // ID is its only parameter.
                System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(_selectByEAParameterPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
                command.CommandType = CommandType.StoredProcedure;

                System.Data.SqlClient.SqlParameter Param0 = new System.Data.SqlClient.SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                Param0.Value = EAParameter_ID;
                command.Parameters.Add(Param0);

                using (System.Data.SqlClient.SqlDataReader cursor = command.ExecuteReader(CommandBehavior.SequentialAccess)) 
                {
                    EAEntryPointCollection rc = new EAEntryPointCollection();
                    while (cursor.Read()) 
                    {
                        // Each row becomes a new entity built by EAEntryPointImpl.Create. No
                        // entities the context already tracks are merged in, unlike in GetAll.
                        rc.Add( EAEntryPointImpl.Create(_context, cursor));
                    }
                    return rc;
                }
            } finally {
                if (!wasOpen) _context.Connection.Close();
            }
        }
    }
}
}
