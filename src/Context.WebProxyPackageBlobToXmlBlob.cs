/*
 * Reads and writes rows of the WebProxyPackageBlob and XmlBlob tables for a Context. Binary
 * columns are streamed in and out through SqlServerDatabaseStream, and a direct UPDATE clears a
 * binary column together with its hash column. Rows are read through stored procedures into
 * entities built by the Impl.Create methods. All commands share the context's connection and
 * transaction. The read and clear methods open the connection only when it is closed and close
 * only what they opened, while the XmlBlob DoUpdate, DoInsert and DoDelete methods use the
 * connection as it is.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Obrotro.AccessObjects;
using Obrotro.AccessObjects.SqlServer;

namespace Obrotro.Msam.AccessObjects {
	/// <summary>
	/// <see cref="Context"/>
	/// </summary>
	public partial class Context {
		#region InnerClasses
		
        public partial class WebProxyPackageBlobInner : DBObject {
			
			/// <summary>
			/// Binds a stream to row id of WebProxyPackageBlob, naming ID as the key column,
			/// PackageXml as the data column and PackageXmlHash as the hash column. The mode and
			/// access are passed through unchanged.
			/// </summary>
			public Stream OpenPackageXmlStream(
						   Guid id,
						   System.IO.FileMode fileMode, System.IO.FileAccess fileAccess) {
				
				return new SqlServerDatabaseStream(_context,
				                                   id, 
												   "WebProxyPackageBlob",
												   "ID",
												   "PackageXml",
												   "PackageXmlHash",
				                                   fileMode, fileAccess);
			}
			
			/// <summary>
			/// Copies the source from its current position to its end in 16000-byte chunks; a
			/// 40000-byte source is read as 16000, 16000 and 8000 bytes, and the fourth Read
			/// returns 0 and ends the loop.
			/// </summary>
			public void UploadPackageXml(Guid id, Stream stream) {
				Stream s = OpenPackageXmlStream(id, FileMode.Create, FileAccess.Write);
				try {
					byte[] buf = new byte[16000];
					int read;
					// Only the count actually read is written, so a short last chunk is not padded
					// with stale buffer bytes.
					while ((read = stream.Read(buf, 0, buf.Length)) != 0) {
						s.Write(buf, 0, read);
					}
				} finally {
					// Reached also when Read or Write throws, so the database stream is never left
					// open.
					s.Close();
				}
			}

			/// <summary>
			/// Mirror of the upload: the database stream is the source and the caller's stream the
			/// target, which is left open at its new position.
			/// </summary>
			public void DownloadPackageXml(Guid id, Stream stream) {
				Stream s = OpenPackageXmlStream(id, FileMode.Open, FileAccess.Read);
				try {
					byte[] buf = new byte[16000];
					int read;
					while ((read = s.Read(buf, 0, buf.Length)) != 0) {
						stream.Write(buf, 0, read);
					}
				} finally {
					s.Close();
				}
			}

			/// <summary>
			/// Sets both PackageXml and PackageXmlHash to null in one statement, inside the
			/// context's current transaction; an id that matches no row changes nothing and raises
			/// no error.
			/// </summary>
			public void EmptyPackageXml(Guid id) {
				SqlConnection connection = (SqlConnection)_context.Connection;
				// Remembering the prior state keeps a connection the caller opened, for example
				// for a running transaction, open after this call.
				bool wasOpen = (connection.State == ConnectionState.Open);
				if (!wasOpen) connection.Open();
				try {
					SqlCommand cmd = new SqlCommand("update WebProxyPackageBlob set PackageXml=null, PackageXmlHash=null where ID=@id", connection, _context.SqlTransaction);
					SqlParameter param1 = cmd.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
					param1.Value = id;
					cmd.ExecuteNonQuery();
				} finally {
 	                if (!wasOpen) connection.Close();
				}
			}

            /// <summary>
            /// Names of stored procedures; the methods below run them with
            /// CommandType.StoredProcedure.
            /// </summary>
            private static string _selectAllSql         = "ctx_S_471";
            private static string _selectByPrimaryKey   = "ctx_S_472";
            private static string _updateSql            = "ctx_U_473";
            private static string _insertSql            = "ctx_I_474";
            private static string _deleteSql            = "ctx_D_475";
            private static string _selectByWebProxyPackageID = "ctx_S_476";


            public WebProxyPackageBlobCollection GetAll() {
                // Opens the connection only if closed, and the finally closes it only in that
                // case, so nested calls within an open connection keep it open.
                bool closeConnection = _context.Connection.State != ConnectionState.Open;
                if (closeConnection) _context.Connection.Open();
                try {
                    SqlCommand cmd = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
                    cmd.CommandType = CommandType.StoredProcedure;
                    WebProxyPackageBlobCollection coll = new WebProxyPackageBlobCollection();
                    // With SequentialAccess, columns must be read in ascending order, so Create
                    // has to consume the reader's columns in order.
                    using(SqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.SequentialAccess)) {
                        while (rdr.Read()) {
                            coll.Add(WebProxyPackageBlobImpl.Create(_context, rdr));
                        }
                        // Adds entities of this type that the context already holds but the query
                        // did not return. IList.Contains decides membership, so an entity already
                        // added from a row is not added twice.
                        foreach (DBEntity ent in _context.GetKnownListOfType(typeof(WebProxyPackageBlobImpl))) {
                            IWebProxyPackageBlob obj = (IWebProxyPackageBlob)ent;
                            if (!((IList)coll).Contains(obj)) {
                                coll.Add(obj);
                            }
                        }
                        return coll;
                    }
                } finally {
                    if (closeConnection) _context.Connection.Close();
                }
            }
            
            /// <summary>
            /// Returns null when the procedure yields no row; when more rows come back, only the
            /// first is used.
            /// </summary>
            public IWebProxyPackageBlob GetByPrimaryKey(Guid ID) {
                bool closeConnection = _context.Connection.State != ConnectionState.Open;
                if (closeConnection) _context.Connection.Open();
                try {
                    SqlCommand cmd = new SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
                    cmd.CommandType = CommandType.StoredProcedure;
                    SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                    p0.Value = ID;
                    cmd.Parameters.Add(p0);
                    using(SqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.SequentialAccess)) {
                        if (!rdr.Read()) return null;
                        WebProxyPackageBlobImpl obj = WebProxyPackageBlobImpl.Create(_context, rdr);
                        return obj;
                    }
                } finally {
                    if (closeConnection) _context.Connection.Close();
                }
            }
            
            /// <summary>
            /// Unlike GetAll, returns only database rows, without merging entities held by the
            /// context; no match gives an empty collection.
            /// </summary>
            public WebProxyPackageBlobCollection GetByWebProxyPackageID(Guid WebProxyPackageID) {
                bool closeConnection = _context.Connection.State != ConnectionState.Open;
                if (closeConnection) _context.Connection.Open();
                try {
                    SqlCommand cmd = new SqlCommand(_selectByWebProxyPackageID, _context.SqlConnection, _context.SqlTransaction);
                    cmd.CommandType = CommandType.StoredProcedure;
                    SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                    p0.Value = WebProxyPackageID;
                    cmd.Parameters.Add(p0);
                    using(SqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.SequentialAccess)) {
                        WebProxyPackageBlobCollection coll = new WebProxyPackageBlobCollection();
                        while (rdr.Read()) {
                            coll.Add(WebProxyPackageBlobImpl.Create(_context, rdr));
                        }
                        return coll;
                    }
                } finally {
                    if (closeConnection) _context.Connection.Close();
                }
            }
        }

        public class XmlBlobInner : DBObject {
            /// <summary>
            /// Context whose connection, transaction and registry every command here uses.
            /// </summary>
            Context _context;
            public XmlBlobInner(Context context) {
                _context = context;
                // Registers this object with the context under the XmlBlobImpl type.
                _context.AddDBObject(typeof(XmlBlobImpl), this);
            }

            private static string _selectAllSql         = "ctx_S_477";
            private static string _selectByPrimaryKey   = "ctx_S_478";
            private static string _updateSql            = "ctx_U_479";
            private static string _insertSql            = "ctx_I_480";
            private static string _deleteSql            = "ctx_D_481";

            /// <summary>
            /// Sends the hash, the ID and the 8-byte timestamp read with the row. It uses the
            /// connection as it is, so the connection must already be open.
            /// </summary>
            public override void DoUpdate(DBEntity ent) {
                IXmlBlob iobj = (IXmlBlob)ent;
                SqlCommand cmd = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.Binary, 20);
                // A null BlobHash is sent as DBNull, not as an empty array; otherwise a 20-byte
                // binary value is passed.
                if(iobj.BlobHashIsNull) {
                    p0.Value = DBNull.Value;
                } else {
                    p0.Value = iobj.BlobHash;
                }
                cmd.Parameters.Add(p0);
                SqlParameter p1 = new SqlParameter("@@p1", SqlDbType.UniqueIdentifier);
                p1.Value = iobj.ID;
                cmd.Parameters.Add(p1);
                SqlParameter p2 = new SqlParameter("@@p2", SqlDbType.Binary, 8);
                p2.Value = iobj.Timestamp;
                cmd.Parameters.Add(p2);
                // The scalar result must be 1; any other value, such as 0, raises
                // ConcurrencyException carrying the entity. A null result fails the int cast
                // instead.
                int updateResult = (int)cmd.ExecuteScalar();
                if (updateResult != 1) throw new ConcurrencyException("Optimistic collision", null, ent); 
            }

            /// <summary>
            /// Insert passes only ID and hash, with no timestamp, and the same scalar check
            /// applies.
            /// </summary>
            public override void DoInsert(DBEntity ent) {
                IXmlBlob iobj = (IXmlBlob)ent;
                SqlCommand cmd = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                p0.Value = iobj.ID;
                cmd.Parameters.Add(p0);
                SqlParameter p1 = new SqlParameter("@@p1", SqlDbType.Binary, 20);
                if(iobj.BlobHashIsNull) {
                    p1.Value = DBNull.Value;
                } else {
                    p1.Value = iobj.BlobHash;
                }
                cmd.Parameters.Add(p1);
                int updateResult = (int)cmd.ExecuteScalar();
                if (updateResult != 1) throw new ConcurrencyException("Optimistic collision", null, ent); 
            }

            /// <summary>
            /// Deletes by ID and the timestamp read with the row; the same result-of-1 check
            /// applies.
            /// </summary>
            public override void DoDelete(DBEntity ent) {
                IXmlBlob iobj = (IXmlBlob)ent;
                SqlCommand cmd = new SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                p0.Value = iobj.ID;
                cmd.Parameters.Add(p0);
                SqlParameter p1 = new SqlParameter("@@p1", SqlDbType.Binary, 8);
                p1.Value = iobj.Timestamp;
                cmd.Parameters.Add(p1);
                int updateResult = (int)cmd.ExecuteScalar();
                if (updateResult != 1) throw new ConcurrencyException("Optimistic collision", null, ent); 
            }
			
			/// <summary>
			/// Same binding as OpenPackageXmlStream, but for the Blob and BlobHash columns of
			/// XmlBlob.
			/// </summary>
			public Stream OpenBlobStream(
						   Guid id,
						   System.IO.FileMode fileMode, System.IO.FileAccess fileAccess) {
				
				return new SqlServerDatabaseStream(_context,
				                                   id, 
												   "XmlBlob",
												   "ID",
												   "Blob",
												   "BlobHash",
				                                   fileMode, fileAccess);
			}
			
			/// <summary>
			/// Streams the source into the Blob column in 16000-byte chunks; the database stream is
			/// closed also if the copy fails.
			/// </summary>
			public void UploadBlob(Guid id, Stream stream) {
				Stream s = OpenBlobStream(id, FileMode.Create, FileAccess.Write);
				try {
					byte[] buf = new byte[16000];
					int read;
					while ((read = stream.Read(buf, 0, buf.Length)) != 0) {
						s.Write(buf, 0, read);
					}
				} finally {
					s.Close();
				}
			}

			/// <summary>
			/// Reads Blob in 16000-byte chunks into the caller's stream, closing the database
			/// stream also on failure.
			/// </summary>
			public void DownloadBlob(Guid id, Stream stream) {
				Stream s = OpenBlobStream(id, FileMode.Open, FileAccess.Read);
				try {
					byte[] buf = new byte[16000];
					int read;
					while ((read = s.Read(buf, 0, buf.Length)) != 0) {
						stream.Write(buf, 0, read);
					}
				} finally {
					s.Close();
				}
			}

			/// <summary>
			/// Nulls Blob and BlobHash together, opening and closing the connection only if it was
			/// closed on entry.
			/// </summary>
			public void EmptyBlob(Guid id) {
				SqlConnection connection = (SqlConnection)_context.Connection;
				bool wasOpen = (connection.State == ConnectionState.Open);
				if (!wasOpen) connection.Open();
				try {
					SqlCommand cmd = new SqlCommand("update XmlBlob set Blob=null, BlobHash=null where ID=@id", connection, _context.SqlTransaction);
					SqlParameter param1 = cmd.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
					param1.Value = id;
					cmd.ExecuteNonQuery();
				} finally {
 	                if (!wasOpen) connection.Close();
				}
			}
			
            /// <summary>
            /// Database rows first, then entities of type XmlBlobImpl held by the context that are
            /// not already in the collection.
            /// </summary>
            public XmlBlobCollection GetAll() {
                bool closeConnection = _context.Connection.State != ConnectionState.Open;
                if (closeConnection) _context.Connection.Open();
                try {
                    SqlCommand cmd = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
                    cmd.CommandType = CommandType.StoredProcedure;
                    XmlBlobCollection coll = new XmlBlobCollection();
                    using(SqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.SequentialAccess)) {
                        while (rdr.Read()) {
                            coll.Add(XmlBlobImpl.Create(_context, rdr));
                        }
                        foreach (DBEntity ent in _context.GetKnownListOfType(typeof(XmlBlobImpl))) {
                            IXmlBlob obj = (IXmlBlob)ent;
                            if (!((IList)coll).Contains(obj)) {
                                coll.Add(obj);
                            }
                        }
                        return coll;
                    }
                } finally {
                    if (closeConnection) _context.Connection.Close();
                }
            }
            
            /// <summary>
            /// Null when no row matches the key; otherwise the entity built from the first row.
            /// </summary>
            public IXmlBlob GetByPrimaryKey(Guid ID) {
                bool closeConnection = _context.Connection.State != ConnectionState.Open;
                if (closeConnection) _context.Connection.Open();
                try {
                    SqlCommand cmd = new SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
                    cmd.CommandType = CommandType.StoredProcedure;
                    SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
                    p0.Value = ID;
                    cmd.Parameters.Add(p0);
                    using(SqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.SequentialAccess)) {
                        if (!rdr.Read()) return null;
                        XmlBlobImpl obj = XmlBlobImpl.Create(_context, rdr);
                        return obj;
                    }
                } finally {
                    if (closeConnection) _context.Connection.Close();
                }
            }
        }
		#endregion
	}
}
