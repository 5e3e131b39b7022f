/*
 * Maps EACodeModule entities to stored procedures and moves each module's binary Data content
 * through a stream. Insert, update and delete run on the context's connection and current
 * transaction, need that connection already open, and accept only a procedure result of 1; update
 * and delete also match on the 8-byte timestamp. Data is never a parameter of those procedures:
 * OpenDataStream wraps the row's Data and DataHash columns, UploadData and DownloadData copy
 * content through it in chunks, and EmptyData clears both columns with a direct statement. Reads
 * open the connection only when it is closed, and only GetAll merges in entities the context
 * already knows.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using System.IO;
using Obrotro.AccessObjects;
using Obrotro.AccessObjects.SqlServer;

namespace Obrotro.Msam.AccessObjects {
public partial class Context : ContextBase, IDisposable {
    public class EACodeModuleInner : DBObject {
        static string _selectAllSql = "ctx_S_77";
        static string _selectByPrimaryKey = "ctx_S_78";
        static string _updateSql = "ctx_U_79";
        static string _insertSql = "ctx_I_80";
        static string _deleteSql = "ctx_D_81";
        static string _selectByEAPackageID = "ctx_S_82";
        /// <summary>
        /// Supplies the connection, transaction and known-entity list used by the methods below.
        /// </summary>
        Context _context;

        // ctor
        public EACodeModuleInner(Context context) {
            _context = context;
            // Registration is keyed by EACodeModuleImpl, the type GetAll later asks
            // GetKnownListOfType for.
            _context.AddDBObject(typeof(EACodeModuleImpl), this);
        }
        public override void DoUpdate(DBEntity ent) {
            IEACodeModule enti = (IEACodeModule)ent;
            // Here ID and timestamp come last (@@p5, @@p6), while DoInsert puts ID first, so each
            // procedure must bind its own numbering.
            System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
            command.CommandType = CommandType.StoredProcedure;
            System.Data.SqlClient.SqlParameter Param0 = new System.Data.SqlClient.SqlParameter("@@p0", SqlDbType.VarChar);
            Param0.Value = enti.IdentifyingUri;
            command.Parameters.Add(Param0);
            System.Data.SqlClient.SqlParameter Param1 = new System.Data.SqlClient.SqlParameter("@@p1", SqlDbType.UniqueIdentifier);
            Param1.Value = enti.EAPackageID;
            command.Parameters.Add(Param1);
            System.Data.SqlClient.SqlParameter Param2 = new System.Data.SqlClient.SqlParameter("@@p2", SqlDbType.VarChar);
            Param2.Value = enti.ModuleType;
            command.Parameters.Add(Param2);
            System.Data.SqlClient.SqlParameter Param3 = new System.Data.SqlClient.SqlParameter("@@p3", SqlDbType.UniqueIdentifier);
            Param3.Value = enti.ScriptEngineGuid;
            command.Parameters.Add(Param3);
            // DataHash is sent as fixed 20-byte binary; when DataHashIsNull is set, DBNull is sent
            // and DataHash is not read at all.
            System.Data.SqlClient.SqlParameter Param4 = new System.Data.SqlClient.SqlParameter("@@p4", SqlDbType.Binary, 20);
            if (enti.DataHashIsNull) {
                Param4.Value = DBNull.Value;
            } else {
                Param4.Value = enti.DataHash;
            } 
            
            command.Parameters.Add(Param4);
            System.Data.SqlClient.SqlParameter Param5 = new System.Data.SqlClient.SqlParameter("@@p5", SqlDbType.UniqueIdentifier);
            Param5.Value = enti.ID;
            command.Parameters.Add(Param5);
            System.Data.SqlClient.SqlParameter Param6 = new System.Data.SqlClient.SqlParameter("@@p6", SqlDbType.Binary, 8);
            Param6.Value = enti.Timestamp;
            command.Parameters.Add(Param6);
            // Any result other than 1, such as 0, throws ConcurrencyException carrying the entity.
            int rc = (int)command.ExecuteScalar();
            if (rc!=1)
                throw new ConcurrencyException("Optimistic collision", null, ent);
    	}
        /// <summary>
        /// Inserts ID, IdentifyingUri, EAPackageID, ModuleType, ScriptEngineGuid and DataHash with
        /// no timestamp; the content itself is written only through the stream methods.
        /// </summary>
        public override void DoInsert(DBEntity ent) {
            IEACodeModule enti = (IEACodeModule)ent;
            System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
            command.CommandType = CommandType.StoredProcedure;
            System.Data.SqlClient.SqlParameter Param0 = new System.Data.SqlClient.SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
            Param0.Value = enti.ID;
            command.Parameters.Add(Param0);
            System.Data.SqlClient.SqlParameter Param1 = new System.Data.SqlClient.SqlParameter("@@p1", SqlDbType.VarChar);
            Param1.Value = enti.IdentifyingUri;
            command.Parameters.Add(Param1);
            System.Data.SqlClient.SqlParameter Param2 = new System.Data.SqlClient.SqlParameter("@@p2", SqlDbType.UniqueIdentifier);
            Param2.Value = enti.EAPackageID;
            command.Parameters.Add(Param2);
            System.Data.SqlClient.SqlParameter Param3 = new System.Data.SqlClient.SqlParameter("@@p3", SqlDbType.VarChar);
            Param3.Value = enti.ModuleType;
            command.Parameters.Add(Param3);
            System.Data.SqlClient.SqlParameter Param4 = new System.Data.SqlClient.SqlParameter("@@p4", SqlDbType.UniqueIdentifier);
            Param4.Value = enti.ScriptEngineGuid;
            command.Parameters.Add(Param4);
            // Null handling matches DoUpdate: an entity with DataHashIsNull set stores SQL NULL
            // rather than a 20-byte value.
            System.Data.SqlClient.SqlParameter Param5 = new System.Data.SqlClient.SqlParameter("@@p5", SqlDbType.Binary, 20);
            if (enti.DataHashIsNull) {
                Param5.Value = DBNull.Value;
            } else {
                Param5.Value = enti.DataHash;
            } 
            
            command.Parameters.Add(Param5);
            int rc = (int)command.ExecuteScalar();
            if (rc!=1)
                throw new ConcurrencyException("Optimistic collision", null, ent);
    	}
        /// <summary>
        /// Matches on ID and 8-byte timestamp and needs an open connection; a result other than 1
        /// throws ConcurrencyException.
        /// </summary>
        public override void DoDelete(DBEntity ent) {
            IEACodeModule enti = (IEACodeModule)ent;
    		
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
               /// <summary>
               /// Names the same table, key column and Data and DataHash columns that EmptyData
               /// updates directly; the caller owns the returned stream and must close it.
               /// </summary>
               public Stream OpenDataStream(Guid id, FileMode fileMode, FileAccess fileAccess) 
        {
            return new SqlServerDatabaseStream(_context, id, 
                "EACodeModule", "ID", "Data", "DataHash", fileMode, fileAccess);            
        }

        /// <summary>
        /// Copies the whole source stream into the row's Data in 16,000-byte chunks;
        /// FileMode.Create opens the stream to write new content.
        /// </summary>
        public void UploadData(System.Guid id, Stream stream) {
            // The source stream is read from its current position to its end and is not closed
            // here; the caller keeps ownership of it.
            Stream fs = OpenDataStream(id, FileMode.Create, FileAccess.Write);
            try {
                byte[] buffer = new byte[16000];
                int bytesRead;
                // A Read that returns 0 ends the loop, and each pass writes only bytesRead bytes,
                // so a 40,000-byte source goes out as 16,000, 16,000 and 8,000 with no padding.
                while ((bytesRead = stream.Read(buffer, 0, buffer.Length)) != 0) {
                    fs.Write(buffer, 0, bytesRead);
                }
            } finally {
                // The stream is closed after the loop ends, or when an exception ends the copy.
                fs.Close();
            }
        }
        /// <summary>
        /// Mirror of UploadData: FileMode.Open reads the stored content and writes it into the
        /// destination stream at its current position, leaving that stream open and not rewound.
        /// </summary>
        public void DownloadData(System.Guid id, Stream stream) {
            Stream fs = OpenDataStream(id, FileMode.Open, FileAccess.Read);
            try {
                byte[] buffer = new byte[16000];
                int bytesRead;
                // Chunks of up to 16,000 bytes are copied until the database stream's Read returns
                // 0, so a 20,000-byte Data value arrives as 16,000 and then 4,000.
                while ((bytesRead = fs.Read(buffer, 0, buffer.Length)) != 0) {
                    stream.Write(buffer, 0, bytesRead);
                }
            } finally {
                // Closing in finally releases the database stream even when a write to the
                // destination throws.
                fs.Close();
            }
        }

        public void EmptyData(Guid id) 
        {
            // The cast requires the context's connection to be a SqlConnection; any other
            // connection type throws InvalidCastException here.
            SqlConnection localCon = (SqlConnection)_context.Connection;
            bool wasOpen = localCon.State == ConnectionState.Open;
            if (!wasOpen) localCon.Open();
            try {
                // This statement runs in the context transaction, if one is open, and does not
                // check or change the timestamp.
                SqlCommand cd = new SqlCommand("update EACodeModule set Data=null, DataHash=null where ID=@id", localCon, _context.SqlTransaction);
                SqlParameter p = cd.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
                p.Value = id;
                // The affected-row count is ignored, so an ID with no row is a silent no-op, and
                // no in-memory entity is touched.
                cd.ExecuteNonQuery();
            } finally {
                if (!wasOpen) localCon.Close();
            }
        }
        /// <summary>
        /// Opens the connection only if it was closed and closes it only then, after the reader is
        /// disposed, so a caller's open connection and transaction are left as they were.
        /// </summary>
        public EACodeModuleCollection GetAll() {
            bool wasOpen = _context.Connection.State == ConnectionState.Open;
            if (!wasOpen) _context.Connection.Open();
            try {
                

                System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
                command.CommandType = CommandType.StoredProcedure;
                EACodeModuleCollection rc = new EACodeModuleCollection();
                // SequentialAccess means EACodeModuleImpl.Create must read each row's columns in
                // ordinal order.
                using (System.Data.SqlClient.SqlDataReader cursor = command.ExecuteReader(CommandBehavior.SequentialAccess)) 
                {
                    while (cursor.Read()) 
                    {
                        rc.Add( EACodeModuleImpl.Create(_context, cursor));
                    }
                    // include known objects that haven't been inserted yet
                    foreach (DBEntity oEnt in _context.GetKnownListOfType(typeof(EACodeModuleImpl))) {
                        IEACodeModule taggedEnt = (IEACodeModule)oEnt;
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
        /// Returns null when no row matches; only the first row is read, and entities known to the
        /// context but not stored are not found.
        /// </summary>
        public IEACodeModule GetByPrimaryKey(System.Guid ID) {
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
                    EACodeModuleImpl rc = EACodeModuleImpl.Create(_context, cursor);
                    return rc;
                }
            } finally {
                if (!wasOpen) _context.Connection.Close();
            }
        }
        /// <summary>
        /// Returns all stored modules of the package, or an empty collection when none match; no
        /// known entities are merged in.
        /// </summary>
        public EACodeModuleCollection GetByEAPackageID(System.Guid EAPackageID) {
            bool wasOpen = _context.Connection.State == ConnectionState.Open;
            if (!wasOpen) _context.Connection.Open();
            try {
                

                System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(_selectByEAPackageID, _context.SqlConnection, _context.SqlTransaction);
                command.CommandType = CommandType.StoredProcedure;

                System.Data.SqlClient.SqlParameter Param0 = new System.Data.SqlClient.SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                Param0.Value = EAPackageID;
                command.Parameters.Add(Param0);

                using (System.Data.SqlClient.SqlDataReader cursor = command.ExecuteReader(CommandBehavior.SequentialAccess)) 
                {
                    EACodeModuleCollection rc = new EACodeModuleCollection();
                    while (cursor.Read()) 
                    {
                        rc.Add( EACodeModuleImpl.Create(_context, cursor));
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
