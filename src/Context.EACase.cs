/*
 * Maps EACase entities to stored procedures for insert, update, delete and three kinds of read,
 * all run on the context's connection and current transaction. The constructor registers the
 * instance with the context for the EACaseImpl type. Writes need an already open connection and
 * treat any procedure result other than 1 as a concurrency conflict; update and delete send the
 * entity's 8-byte timestamp alongside its ID, and insert does not. Reads open the connection only
 * if it is closed and close it only then; GetAll also merges in entities the context knows of, and
 * the other reads do not.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using System.IO;
using Obrotro.AccessObjects;
using Obrotro.AccessObjects.SqlServer;

namespace Obrotro.Msam.AccessObjects {
public partial class Context : ContextBase, IDisposable {
    public class EACaseInner : DBObject {
        static string _selectAllSql = "ctx_S_71";
        static string _selectByPrimaryKey = "ctx_S_72";
        static string _updateSql = "ctx_U_73";
        static string _insertSql = "ctx_I_74";
        static string _deleteSql = "ctx_D_75";
        static string _selectByEARuleID = "ctx_S_76";
        /// <summary>
        /// Supplies the connection, transaction and known-entity list used by the methods below.
        /// </summary>
        Context _context;

        // ctor
        public EACaseInner(Context context) {
            _context = context;
            // Registration is keyed by the EACaseImpl type, the same type GetAll later passes to
            // GetKnownListOfType.
            _context.AddDBObject(typeof(EACaseImpl), this);
        }
        public override void DoUpdate(DBEntity ent) {
            IEACase enti = (IEACase)ent;
            // The procedure must bind @@p0 to EARuleID, @@p1 to Name, @@p2 to ID and @@p3 to the
            // timestamp; this numbering differs from DoInsert, where ID comes first.
            System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
            command.CommandType = CommandType.StoredProcedure;
            System.Data.SqlClient.SqlParameter Param0 = new System.Data.SqlClient.SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
            Param0.Value = enti.EARuleID;
            command.Parameters.Add(Param0);
            // No size is given for NVarChar, so SqlClient infers it from the Name value when the
            // command runs.
            System.Data.SqlClient.SqlParameter Param1 = new System.Data.SqlClient.SqlParameter("@@p1", SqlDbType.NVarChar);
            Param1.Value = enti.Name;
            command.Parameters.Add(Param1);
            System.Data.SqlClient.SqlParameter Param2 = new System.Data.SqlClient.SqlParameter("@@p2", SqlDbType.UniqueIdentifier);
            Param2.Value = enti.ID;
            command.Parameters.Add(Param2);
            System.Data.SqlClient.SqlParameter Param3 = new System.Data.SqlClient.SqlParameter("@@p3", SqlDbType.Binary, 8);
            Param3.Value = enti.Timestamp;
            command.Parameters.Add(Param3);
            // A result other than 1, such as 0, raises ConcurrencyException carrying the entity;
            // this method rolls nothing back itself.
            int rc = (int)command.ExecuteScalar();
            if (rc!=1)
                throw new ConcurrencyException("Optimistic collision", null, ent);
    	}
        /// <summary>
        /// Sends ID, EARuleID and Name and no timestamp; like DoUpdate, it needs an already open
        /// connection and a result of exactly 1.
        /// </summary>
        public override void DoInsert(DBEntity ent) {
            IEACase enti = (IEACase)ent;
            System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
            command.CommandType = CommandType.StoredProcedure;
            System.Data.SqlClient.SqlParameter Param0 = new System.Data.SqlClient.SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
            Param0.Value = enti.ID;
            command.Parameters.Add(Param0);
            System.Data.SqlClient.SqlParameter Param1 = new System.Data.SqlClient.SqlParameter("@@p1", SqlDbType.UniqueIdentifier);
            Param1.Value = enti.EARuleID;
            command.Parameters.Add(Param1);
            System.Data.SqlClient.SqlParameter Param2 = new System.Data.SqlClient.SqlParameter("@@p2", SqlDbType.NVarChar);
            Param2.Value = enti.Name;
            command.Parameters.Add(Param2);
            int rc = (int)command.ExecuteScalar();
            if (rc!=1)
                throw new ConcurrencyException("Optimistic collision", null, ent);
    	}
        /// <summary>
        /// Identifies the row by ID and 8-byte timestamp; a result other than 1 throws
        /// ConcurrencyException instead of letting a delete of nothing pass silently.
        /// </summary>
        public override void DoDelete(DBEntity ent) {
            IEACase enti = (IEACase)ent;
    		
            System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
            command.CommandType = CommandType.StoredProcedure;
            System.Data.SqlClient.SqlParameter Param0 = new System.Data.SqlClient.SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
            Param0.Value = enti.ID;
            command.Parameters.Add(Param0);
            System.Data.SqlClient.SqlParameter Param1 = new System.Data.SqlClient.SqlParameter("@@p1", SqlDbType.Binary, 8);
            Param1.Value = enti.Timestamp;
            command.Parameters.Add(Param1);
            int rc = (int)command.ExecuteScalar();
            if (rc!=1)
                throw new ConcurrencyException("Optimistic collision", null, ent);
    	}
        public EACaseCollection GetAll() {
            // Opens the connection only if it is closed, so a caller's open connection and
            // transaction survive the call; the finally closes it only in that case, after the
            // reader has been disposed.
            bool wasOpen = _context.Connection.State == ConnectionState.Open;
            if (!wasOpen) _context.Connection.Open();
            try {
                

                System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
                command.CommandType = CommandType.StoredProcedure;
                EACaseCollection rc = new EACaseCollection();
                // SequentialAccess means EACaseImpl.Create must read each row's columns in ordinal
                // order.
                using (System.Data.SqlClient.SqlDataReader cursor = command.ExecuteReader(CommandBehavior.SequentialAccess)) 
                {
                    while (cursor.Read()) 
                    {
                        rc.Add( EACaseImpl.Create(_context, cursor));
                    }
                    // include known objects that haven't been inserted yet
                    foreach (DBEntity oEnt in _context.GetKnownListOfType(typeof(EACaseImpl))) {
                        IEACase taggedEnt = (IEACase)oEnt;
                        if (!rc.Contains(taggedEnt))
                            rc.Add(taggedEnt);
                    }

                    return rc;
                }
            } finally {
                if (!wasOpen) _context.Connection.Close();
            }
        }
        /// <summary>
        /// Yields null when no row comes back; only the first row is read, and entities the context
        /// knows but has not stored are not found here.
        /// </summary>
        public IEACase GetByPrimaryKey(System.Guid ID) {
            bool wasOpen = _context.Connection.State == ConnectionState.Open;
            if (!wasOpen) _context.Connection.Open();
            try {
                

                System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
                command.CommandType = CommandType.StoredProcedure;

                System.Data.SqlClient.SqlParameter Param0 = new System.Data.SqlClient.SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                Param0.Value = ID;
                command.Parameters.Add(Param0);

                using (System.Data.SqlClient.SqlDataReader cursor = command.ExecuteReader(CommandBehavior.SequentialAccess)) 
                {

                    if (!cursor.Read()) return null;
                    EACaseImpl rc = EACaseImpl.Create(_context, cursor);
                    return rc;
                }
            } finally {
                if (!wasOpen) _context.Connection.Close();
            }
        }
        /// <summary>
        /// Returns every stored case for the rule, or an empty collection when none match; unlike
        /// GetAll, it adds no entities from the context's known list.
        /// </summary>
        public EACaseCollection GetByEARuleID(System.Guid EARuleID) {
            bool wasOpen = _context.Connection.State == ConnectionState.Open;
            if (!wasOpen) _context.Connection.Open();
            try {
                

                System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(_selectByEARuleID, _context.SqlConnection, _context.SqlTransaction);
                command.CommandType = CommandType.StoredProcedure;

                System.Data.SqlClient.SqlParameter Param0 = new System.Data.SqlClient.SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                Param0.Value = EARuleID;
                command.Parameters.Add(Param0);

                using (System.Data.SqlClient.SqlDataReader cursor = command.ExecuteReader(CommandBehavior.SequentialAccess)) 
                {
                    EACaseCollection rc = new EACaseCollection();
                    while (cursor.Read()) 
                    {
                        rc.Add( EACaseImpl.Create(_context, cursor));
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
