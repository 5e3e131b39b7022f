/*
 * Loads and saves four kinds of entities for the Context by calling stored procedures over the
 * context's shared connection and transaction. Each nested DBObject class turns one entity
 * interface into stored-procedure parameters in its DoUpdate, DoInsert and DoDelete overrides.
 * Every insert, update and delete here expects the procedure to return 1 and throws
 * ConcurrencyException otherwise. Update and delete send the row's ID together with its 8-byte
 * timestamp. The query methods open the connection only when it is closed and build entities
 * through the matching Impl.Create from a sequential-access reader. They close the connection
 * again only if they opened it, and GetAll also merges in the entities the context already holds
 * for that type.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;


using Obrotro.AccessObjects;




namespace Obrotro.Msam.AccessObjects
{
            public partial class Context : Obrotro.AccessObjects.ContextBase, IDisposable
            {
                                                          
        public partial class GatewayStaServerInner : DBObject
        {
            /// <summary>
            /// Stored procedure names for each operation, shared by all instances of the class;
            /// every command below uses CommandType.StoredProcedure, so these strings are procedure
            /// names, not SQL text.
            /// </summary>
            private static string _selectAllSql = "ctx_S_233";
private static string _selectByPrimaryKey = "ctx_S_234";
private static string _updateSql = "ctx_U_235";
private static string _insertSql = "ctx_I_236";
private static string _deleteSql = "ctx_D_237";
private static string _selectByGatewayClusterConfigurationID = "ctx_S_238";
  
            // hook needed overrides
            public override void DoUpdate(DBEntity ent)
            {
                 // Writes the entity's current values over its row; the cast throws
                 // InvalidCastException if an entity that does not implement IGatewayStaServer
                 // reaches this method.
                 IGatewayStaServer i = (IGatewayStaServer)ent;
                 // Passing the context's transaction enlists the command in it, so this write
                 // commits or rolls back with the other writes made through the same context;
                 // SqlClient refuses to run a command on a connection with a pending local
                 // transaction unless the command carries that transaction.
                 SqlCommand sc = new SqlCommand(_updateSql,_context.SqlConnection,_context.SqlTransaction);
                 sc.CommandType=CommandType.StoredProcedure;
                 SqlParameter p;
                  // Parameters bind to the procedure by name, so each value must go to the @@pN
                  // name the procedure declares for it; here the data values come first and the
                  // row key last, while DoInsert puts the ID at @@p0.
                  p = new SqlParameter("@@p0",SqlDbType.UniqueIdentifier); p.Value=i.GatewayClusterConfigurationID; sc.Parameters.Add(p);
                                         p = new SqlParameter("@@p1",SqlDbType.NVarChar); p.Value=i.Server; sc.Parameters.Add(p);
                                         p = new SqlParameter("@@p2",SqlDbType.Int); p.Value=i.Port; sc.Parameters.Add(p);
                                         p = new SqlParameter("@@p3",SqlDbType.Bit); p.Value=i.IsSecure; sc.Parameters.Add(p);
                                         p = new SqlParameter("@@p4",SqlDbType.NVarChar); p.Value=i.Path; sc.Parameters.Add(p);
                                         p = new SqlParameter("@@p5",SqlDbType.NVarChar); p.Value=i.StaID; sc.Parameters.Add(p);
                                         p = new SqlParameter("@@p6",SqlDbType.UniqueIdentifier); p.Value=i.ID; sc.Parameters.Add(p);
                                         // Together with the ID, the 8-byte binary timestamp
                                         // identifies the version of the row the entity was read
                                         // from; a count other than 1 below is reported as an
                                         // optimistic collision.
                                         p = new SqlParameter("@@p7",SqlDbType.Binary,8); p.Value=i.Timestamp; sc.Parameters.Add(p);
                       // ExecuteScalar returns the first column of the first row the procedure
                       // yields, which must be an int for the cast; for example, a result of 0
                       // raises ConcurrencyException carrying this entity, so the caller can tell
                       // which write failed.
                       if((int)sc.ExecuteScalar()!=1){throw new ConcurrencyException("Optimistic collision",null,ent);}
            }
            public override void DoInsert(DBEntity ent)
            {
                 // Inserts a new row; the entity supplies its own Guid ID as @@p0, and no
                 // timestamp is sent, unlike update and delete.
                 IGatewayStaServer i = (IGatewayStaServer)ent;
                 SqlCommand sc = new SqlCommand(_insertSql,_context.SqlConnection,_context.SqlTransaction);
                 sc.CommandType=CommandType.StoredProcedure;
                 SqlParameter p;
                  p = new SqlParameter("@@p0",SqlDbType.UniqueIdentifier); p.Value=i.ID; sc.Parameters.Add(p);
                                         p = new SqlParameter("@@p1",SqlDbType.UniqueIdentifier); p.Value=i.GatewayClusterConfigurationID; sc.Parameters.Add(p);
                                         p = new SqlParameter("@@p2",SqlDbType.NVarChar); p.Value=i.Server; sc.Parameters.Add(p);
                                         p = new SqlParameter("@@p3",SqlDbType.Int); p.Value=i.Port; sc.Parameters.Add(p);
                                         p = new SqlParameter("@@p4",SqlDbType.Bit); p.Value=i.IsSecure; sc.Parameters.Add(p);
                                         p = new SqlParameter("@@p5",SqlDbType.NVarChar); p.Value=i.Path; sc.Parameters.Add(p);
                                         p = new SqlParameter("@@p6",SqlDbType.NVarChar); p.Value=i.StaID; sc.Parameters.Add(p);
                     // A procedure result other than 1 surfaces as ConcurrencyException, while
                     // errors raised by the procedure itself still surface from ExecuteScalar as
                     // SqlException.
                     if((int)sc.ExecuteScalar()!=1){throw new ConcurrencyException("Optimistic collision",null,ent);}
            }
            public override void DoDelete(DBEntity ent)
            {
                 // Deletes the row identified by ID and timestamp; the same count check reports a
                 // result other than 1 as a collision instead of passing silently.
                 IGatewayStaServer i = (IGatewayStaServer)ent;
                 SqlCommand sc = new SqlCommand(_deleteSql,_context.SqlConnection,_context.SqlTransaction);
                 sc.CommandType=CommandType.StoredProcedure;
                 SqlParameter p;
                  p = new SqlParameter("@@p0",SqlDbType.UniqueIdentifier); p.Value=i.ID; sc.Parameters.Add(p);
                                         p = new SqlParameter("@@p1",SqlDbType.Binary,8); p.Value=i.Timestamp; sc.Parameters.Add(p);
                       if((int)sc.ExecuteScalar()!=1){throw new ConcurrencyException("Optimistic collision",null,ent);}
            }

                           
                /// <summary>
                /// Returns every row the procedure yields, plus any entity of this type the context
                /// already holds that the query did not return.
                /// </summary>
                public GatewayStaServerCollection GetAll()
                {
                    // Remember whether the connection was already open so the finally block closes
                    // it only if this call opened it; a caller already working inside an open
                    // connection or transaction finds it still open afterwards.
                    bool wasAlreadyOpen = (_context.Connection.State==ConnectionState.Open);
                    if(!wasAlreadyOpen) _context.Connection.Open();
                    try
                    {
                    SqlCommand selCmd = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
			        selCmd.CommandType = CommandType.StoredProcedure; 

                    GatewayStaServerCollection results = new GatewayStaServerCollection();
                    // SequentialAccess requires columns to be read in ordinal order, each at most
                    // once, so Create must consume the reader's columns in the order the procedure
                    // returns them.
                    using ( SqlDataReader reader = selCmd.ExecuteReader(CommandBehavior.SequentialAccess) )
                    {
                        while ( reader.Read() )
                        {
                           results.Add( GatewayStaServerImpl.Create(_context, reader) );
                        }

                        // Each entity the context returns for this Impl type is appended after the
                        // database rows unless the collection already contains it; whether a
                        // fetched row and a held entity count as the same depends on how the
                        // collection's Contains compares items.
                        ArrayList arr = _context.GetKnownListOfType(typeof(GatewayStaServerImpl));
                        foreach(DBEntity e in arr)
                        {
                            IGatewayStaServer i = (IGatewayStaServer)e;
                            if (!results.Contains(i)) 
                            {
                                results.Add(i);
                            }
                        }

                        // Returning inside the using disposes the reader before the finally block
                        // closes the connection.
                        return results;
                        }
                     }
                    finally
                   {
                    // Runs on success and on exception alike, so a failed query does not leave
                    // open a connection that this method opened.
                    if(!wasAlreadyOpen)_context.Connection.Close();
                    }
                }

                /// <summary>
                /// Looks a row up by its Guid key and returns null when the procedure yields no
                /// row; rows after the first are ignored, and no GetKnownListOfType merge is made
                /// here.
                /// </summary>
                public IGatewayStaServer GetByPrimaryKey(Guid ID)
                {
                  bool wasAlreadyOpen = (_context.Connection.State==ConnectionState.Open);
                  if(!wasAlreadyOpen) _context.Connection.Open();
                  try {
                    SqlCommand selCmd = new SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
			        selCmd.CommandType = CommandType.StoredProcedure; 

                    selCmd.Parameters.Add( new SqlParameter("@@p0",SqlDbType.UniqueIdentifier) );
                    selCmd.Parameters["@@p0"].Value = ID;

                    using ( SqlDataReader reader = selCmd.ExecuteReader(CommandBehavior.SequentialAccess) )
                    {
                        // No row means the ID was not found; null is returned and the finally
                        // block still closes the connection if this call opened it.
                        if (!reader.Read()) return null;

                        GatewayStaServerImpl impl = GatewayStaServerImpl.Create(_context, reader);
                        return impl;
                     }
                     }
                    finally
                   {
                    if(!wasAlreadyOpen)_context.Connection.Close();
                    }
                }

                /// <summary>
                /// Returns every row whose GatewayClusterConfigurationID matches; an unmatched ID
                /// gives an empty collection, not null, and only database rows are included, so an
                /// entity held only in the context appears in GetAll but not here.
                /// </summary>
                public GatewayStaServerCollection GetByGatewayClusterConfigurationID(Guid GatewayClusterConfigurationID)
                {
                  bool wasAlreadyOpen = (_context.Connection.State==ConnectionState.Open);
                  if(!wasAlreadyOpen) _context.Connection.Open();
                  try {
                    SqlCommand selCmd = new SqlCommand(_selectByGatewayClusterConfigurationID, _context.SqlConnection, _context.SqlTransaction);
			        selCmd.CommandType = CommandType.StoredProcedure; 

                    selCmd.Parameters.Add( new SqlParameter("@@p0",SqlDbType.UniqueIdentifier) );
                    selCmd.Parameters["@@p0"].Value = GatewayClusterConfigurationID;

                    using ( SqlDataReader reader = selCmd.ExecuteReader(CommandBehavior.SequentialAccess) )
                    {
                        GatewayStaServerCollection results = new GatewayStaServerCollection();
                        while (reader.Read())
                        {
                            results.Add(GatewayStaServerImpl.Create(_context,reader));
                        }                        
                        
                        return results;
                     }
                     }
                    finally
                   {
                    if(!wasAlreadyOpen)_context.Connection.Close();
                    }
                }
}            
                                                  
        /// <summary>
        /// Data access for IGatewayStaticRoute entities, built like the server class above with its
        /// own procedure names and parameter lists.
        /// </summary>
        public class GatewayStaticRouteInner : DBObject
        {
            private static string _selectAllSql = "ctx_S_239";
private static string _selectByPrimaryKey = "ctx_S_240";
private static string _updateSql = "ctx_U_241";
private static string _insertSql = "ctx_I_242";
private static string _deleteSql = "ctx_D_243";
private static string _selectByGatewayClusterConfigurationID = "ctx_S_244";
  
            /// <summary>
            /// The context supplies the connection, the transaction and the held-entity lists used
            /// by every method of this class.
            /// </summary>
            private Context _context;
            public GatewayStaticRouteInner(Context context)
            {
                 // The context is stored before registration because the instance handed to
                 // AddDBObject relies on _context in all its methods.
                 _context=context;
                 // Registers this object with the context under the GatewayStaticRouteImpl type.
                 _context.AddDBObject(typeof(GatewayStaticRouteImpl),this);
            }
            // hook needed overrides
            public override void DoUpdate(DBEntity ent)
            {
                 IGatewayStaticRoute i = (IGatewayStaticRoute)ent;
                 SqlCommand sc = new SqlCommand(_updateSql,_context.SqlConnection,_context.SqlTransaction);
                 sc.CommandType=CommandType.StoredProcedure;
                 SqlParameter p;
                  // Update parameters are the cluster configuration ID, the destination, net mask
                  // and gateway strings, and the interface number, followed by ID and timestamp as
                  // the row key.
                  p = new SqlParameter("@@p0",SqlDbType.UniqueIdentifier); p.Value=i.GatewayClusterConfigurationID; sc.Parameters.Add(p);
                                         p = new SqlParameter("@@p1",SqlDbType.NVarChar); p.Value=i.DestinationLanIp; sc.Parameters.Add(p);
                                         p = new SqlParameter("@@p2",SqlDbType.NVarChar); p.Value=i.NetMask; sc.Parameters.Add(p);
                                         p = new SqlParameter("@@p3",SqlDbType.NVarChar); p.Value=i.Gateway; sc.Parameters.Add(p);
                                         p = new SqlParameter("@@p4",SqlDbType.Int); p.Value=i.EthernetInterface; sc.Parameters.Add(p);
                                         p = new SqlParameter("@@p5",SqlDbType.UniqueIdentifier); p.Value=i.ID; sc.Parameters.Add(p);
                                         p = new SqlParameter("@@p6",SqlDbType.Binary,8); p.Value=i.Timestamp; sc.Parameters.Add(p);
                       // A count other than 1, for example 0 when no row matched, raises
                       // ConcurrencyException; this method does not change the entity in either
                       // case.
                       if((int)sc.ExecuteScalar()!=1){throw new ConcurrencyException("Optimistic collision",null,ent);}
            }
            public override void DoInsert(DBEntity ent)
            {
                 IGatewayStaticRoute i = (IGatewayStaticRoute)ent;
                 SqlCommand sc = new SqlCommand(_insertSql,_context.SqlConnection,_context.SqlTransaction);
                 sc.CommandType=CommandType.StoredProcedure;
                 SqlParameter p;
                  // The insert sends ID first, then the same five data values in the update's
                  // order, and no timestamp.
                  p = new SqlParameter("@@p0",SqlDbType.UniqueIdentifier); p.Value=i.ID; sc.Parameters.Add(p);
                                         p = new SqlParameter("@@p1",SqlDbType.UniqueIdentifier); p.Value=i.GatewayClusterConfigurationID; sc.Parameters.Add(p);
                                         p = new SqlParameter("@@p2",SqlDbType.NVarChar); p.Value=i.DestinationLanIp; sc.Parameters.Add(p);
                                         p = new SqlParameter("@@p3",SqlDbType.NVarChar); p.Value=i.NetMask; sc.Parameters.Add(p);
                                         p = new SqlParameter("@@p4",SqlDbType.NVarChar); p.Value=i.Gateway; sc.Parameters.Add(p);
                                         p = new SqlParameter("@@p5",SqlDbType.Int); p.Value=i.EthernetInterface; sc.Parameters.Add(p);
                     // The same check applies: only a result of exactly 1 lets the insert return
                     // normally.
                     if((int)sc.ExecuteScalar()!=1){throw new ConcurrencyException("Optimistic collision",null,ent);}
            }
            public override void DoDelete(DBEntity ent)
            {
                 IGatewayStaticRoute i = (IGatewayStaticRoute)ent;
                 SqlCommand sc = new SqlCommand(_deleteSql,_context.SqlConnection,_context.SqlTransaction);
                 sc.CommandType=CommandType.StoredProcedure;
                 SqlParameter p;
                  // Delete needs only the key pair: ID at @@p0 and the 8-byte timestamp at @@p1.
                  p = new SqlParameter("@@p0",SqlDbType.UniqueIdentifier); p.Value=i.ID; sc.Parameters.Add(p);
                                         p = new SqlParameter("@@p1",SqlDbType.Binary,8); p.Value=i.Timestamp; sc.Parameters.Add(p);
                       if((int)sc.ExecuteScalar()!=1){throw new ConcurrencyException("Optimistic collision",null,ent);}
            }

                           
                /// <summary>
                /// Same merge as the server GetAll: database rows first, then any held
                /// GatewayStaticRouteImpl entities missing from the results.
                /// </summary>
                public GatewayStaticRouteCollection GetAll()
                {
                    bool wasAlreadyOpen = (_context.Connection.State==ConnectionState.Open);
                    if(!wasAlreadyOpen) _context.Connection.Open();
                    try
                    {
                    SqlCommand selCmd = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
			        selCmd.CommandType = CommandType.StoredProcedure; 

                    GatewayStaticRouteCollection results = new GatewayStaticRouteCollection();
                    using ( SqlDataReader reader = selCmd.ExecuteReader(CommandBehavior.SequentialAccess) )
                    {
                        while ( reader.Read() )
                        {
                           results.Add( GatewayStaticRouteImpl.Create(_context, reader) );
                        }

                        ArrayList arr = _context.GetKnownListOfType(typeof(GatewayStaticRouteImpl));
                        foreach(DBEntity e in arr)
                        {
                            IGatewayStaticRoute i = (IGatewayStaticRoute)e;
                            // Example: three rows fetched and two held entities, one of which the
                            // collection already contains, give four items in the result.
                            if (!results.Contains(i)) 
                            {
                                results.Add(i);
                            }
                        }

                        return results;
                        }
                     }
                    finally
                   {
                    if(!wasAlreadyOpen)_context.Connection.Close();
                    }
                }

                /// <summary>
                /// Returns null for an unknown ID; otherwise it returns an entity built from the
                /// first row only.
                /// </summary>
                public IGatewayStaticRoute GetByPrimaryKey(Guid ID)
                {
                  bool wasAlreadyOpen = (_context.Connection.State==ConnectionState.Open);
                  if(!wasAlreadyOpen) _context.Connection.Open();
                  try {
                    SqlCommand selCmd = new SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
			        selCmd.CommandType = CommandType.StoredProcedure; 

                    selCmd.Parameters.Add( new SqlParameter("@@p0",SqlDbType.UniqueIdentifier) );
                    selCmd.Parameters["@@p0"].Value = ID;

                    using ( SqlDataReader reader = selCmd.ExecuteReader(CommandBehavior.SequentialAccess) )
                    {
                        if (!reader.Read()) return null;

                        GatewayStaticRouteImpl impl = GatewayStaticRouteImpl.Create(_context, reader);
                        return impl;
                     }
                     }
                    finally
                   {
                    if(!wasAlreadyOpen)_context.Connection.Close();
                    }
                }

                /// <summary>
                /// Filters by cluster configuration ID and returns database rows only, or an empty
                /// collection when none match.
                /// </summary>
                public GatewayStaticRouteCollection GetByGatewayClusterConfigurationID(Guid GatewayClusterConfigurationID)
                {
                  bool wasAlreadyOpen = (_context.Connection.State==ConnectionState.Open);
                  if(!wasAlreadyOpen) _context.Connection.Open();
                  try {
                    SqlCommand selCmd = new SqlCommand(_selectByGatewayClusterConfigurationID, _context.SqlConnection, _context.SqlTransaction);
			        selCmd.CommandType = CommandType.StoredProcedure; 

                    selCmd.Parameters.Add( new SqlParameter("@@p0",SqlDbType.UniqueIdentifier) );
                    selCmd.Parameters["@@p0"].Value = GatewayClusterConfigurationID;

                    // The collection is created inside the using, so if ExecuteReader throws, no
                    // partial result is returned.
                    using ( SqlDataReader reader = selCmd.ExecuteReader(CommandBehavior.SequentialAccess) )
                    {
                        GatewayStaticRouteCollection results = new GatewayStaticRouteCollection();
                        while (reader.Read())
                        {
                            results.Add(GatewayStaticRouteImpl.Create(_context,reader));
                        }                        
                        
                        return results;
                     }
                     }
                    finally
                   {
                    if(!wasAlreadyOpen)_context.Connection.Close();
                    }
                }
}            
                                                  
        /// <summary>
        /// Data access for IGenericStorage entities, which can be looked up either by Guid ID or by
        /// Name.
        /// </summary>
        public class GenericStorageInner : DBObject
        {
            private static string _selectAllSql = "ctx_S_245";
private static string _selectByPrimaryKey = "ctx_S_246";
/// <summary>
/// Procedure used by GetSingleByName to find a row by its name.
/// </summary>
private static string _selectByName = "ctx_S_247";
private static string _updateSql = "ctx_U_248";
private static string _insertSql = "ctx_I_249";
private static string _deleteSql = "ctx_D_250";
  
            private Context _context;
            public GenericStorageInner(Context context)
            {
                 _context=context;
                 // Registers this object with the context under GenericStorageImpl, as the other
                 // classes do for their own Impl types.
                 _context.AddDBObject(typeof(GenericStorageImpl),this);
            }
            // hook needed overrides
            public override void DoUpdate(DBEntity ent)
            {
                 IGenericStorage i = (IGenericStorage)ent;
                 SqlCommand sc = new SqlCommand(_updateSql,_context.SqlConnection,_context.SqlTransaction);
                 sc.CommandType=CommandType.StoredProcedure;
                 SqlParameter p;
                  p = new SqlParameter("@@p0",SqlDbType.NVarChar); p.Value=i.Name; sc.Parameters.Add(p);
                                         // Definition is sent as VarBinary without an explicit
                                         // size, so SqlClient takes the parameter size from the
                                         // value it is given.
                                         p = new SqlParameter("@@p1",SqlDbType.VarBinary); p.Value=i.Definition; sc.Parameters.Add(p);
                                         p = new SqlParameter("@@p2",SqlDbType.UniqueIdentifier); p.Value=i.ID; sc.Parameters.Add(p);
                                         p = new SqlParameter("@@p3",SqlDbType.Binary,8); p.Value=i.Timestamp; sc.Parameters.Add(p);
                       if((int)sc.ExecuteScalar()!=1){throw new ConcurrencyException("Optimistic collision",null,ent);}
            }
            public override void DoInsert(DBEntity ent)
            {
                 IGenericStorage i = (IGenericStorage)ent;
                 SqlCommand sc = new SqlCommand(_insertSql,_context.SqlConnection,_context.SqlTransaction);
                 sc.CommandType=CommandType.StoredProcedure;
                 SqlParameter p;
                  // The insert sends ID, Name and Definition in that order, with no timestamp.
                  p = new SqlParameter("@@p0",SqlDbType.UniqueIdentifier); p.Value=i.ID; sc.Parameters.Add(p);
                                         p = new SqlParameter("@@p1",SqlDbType.NVarChar); p.Value=i.Name; sc.Parameters.Add(p);
                                         p = new SqlParameter("@@p2",SqlDbType.VarBinary); p.Value=i.Definition; sc.Parameters.Add(p);
                     // Only a result of exactly 1 counts as a successful insert.
                     if((int)sc.ExecuteScalar()!=1){throw new ConcurrencyException("Optimistic collision",null,ent);}
            }
            public override void DoDelete(DBEntity ent)
            {
                 IGenericStorage i = (IGenericStorage)ent;
                 SqlCommand sc = new SqlCommand(_deleteSql,_context.SqlConnection,_context.SqlTransaction);
                 sc.CommandType=CommandType.StoredProcedure;
                 SqlParameter p;
                  p = new SqlParameter("@@p0",SqlDbType.UniqueIdentifier); p.Value=i.ID; sc.Parameters.Add(p);
                                         p = new SqlParameter("@@p1",SqlDbType.Binary,8); p.Value=i.Timestamp; sc.Parameters.Add(p);
                       // Delete matches on ID and timestamp; a result other than 1 raises
                       // ConcurrencyException carrying this entity.
                       if((int)sc.ExecuteScalar()!=1){throw new ConcurrencyException("Optimistic collision",null,ent);}
            }

                           
                public GenericStorageCollection GetAll()
                {
                    bool wasAlreadyOpen = (_context.Connection.State==ConnectionState.Open);
                    if(!wasAlreadyOpen) _context.Connection.Open();
                    try
                    {
                    SqlCommand selCmd = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
			        selCmd.CommandType = CommandType.StoredProcedure; 

                    GenericStorageCollection results = new GenericStorageCollection();
                    using ( SqlDataReader reader = selCmd.ExecuteReader(CommandBehavior.SequentialAccess) )
                    {
                        while ( reader.Read() )
                        {
                           results.Add( GenericStorageImpl.Create(_context, reader) );
                        }

                        // Held GenericStorageImpl entities are appended when missing from the
                        // results, as in the other GetAll methods.
                        ArrayList arr = _context.GetKnownListOfType(typeof(GenericStorageImpl));
                        foreach(DBEntity e in arr)
                        {
                            IGenericStorage i = (IGenericStorage)e;
                            if (!results.Contains(i)) 
                            {
                                results.Add(i);
                            }
                        }

                        return results;
                        }
                     }
                    finally
                   {
                    if(!wasAlreadyOpen)_context.Connection.Close();
                    }
                }

                /// <summary>
                /// Returns null for an unknown ID and reads at most one row.
                /// </summary>
                public IGenericStorage GetByPrimaryKey(Guid ID)
                {
                  bool wasAlreadyOpen = (_context.Connection.State==ConnectionState.Open);
                  if(!wasAlreadyOpen) _context.Connection.Open();
                  try {
                    SqlCommand selCmd = new SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
			        selCmd.CommandType = CommandType.StoredProcedure; 

                    selCmd.Parameters.Add( new SqlParameter("@@p0",SqlDbType.UniqueIdentifier) );
                    selCmd.Parameters["@@p0"].Value = ID;

                    using ( SqlDataReader reader = selCmd.ExecuteReader(CommandBehavior.SequentialAccess) )
                    {
                        if (!reader.Read()) return null;

                        GenericStorageImpl impl = GenericStorageImpl.Create(_context, reader);
                        return impl;
                     }
                     }
                    finally
                   {
                    if(!wasAlreadyOpen)_context.Connection.Close();
                    }
                }

                /// <summary>
                /// Returns the first row whose name matches, or null when none does; rows after the
                /// first are ignored, so duplicate names give whichever row the procedure returns
                /// first.
                /// </summary>
                public IGenericStorage GetSingleByName(String Name)
                {
                  bool wasAlreadyOpen = (_context.Connection.State==ConnectionState.Open);
                  if(!wasAlreadyOpen) _context.Connection.Open();
                  try {
                    SqlCommand selCmd = new SqlCommand(_selectByName, _context.SqlConnection, _context.SqlTransaction);
			        selCmd.CommandType = CommandType.StoredProcedure; 

                    // Name is bound as NVarChar without an explicit size, so the size follows the
                    // string passed in.
                    selCmd.Parameters.Add( new SqlParameter("@@p0",SqlDbType.NVarChar) );
                    selCmd.Parameters["@@p0"].Value = Name;

                    using ( SqlDataReader reader = selCmd.ExecuteReader(CommandBehavior.SequentialAccess) )
                    {
                        // impl stays null unless a row is read, giving the same null result for a
                        // missing name as GetByPrimaryKey gives for a missing ID.
                        GenericStorageImpl impl=null;
                        if (reader.Read())
                        {
                            impl = GenericStorageImpl.Create(_context, reader);
                        }
                        
                        return impl;
                     }
                     }
                    finally
                   {
                    if(!wasAlreadyOpen)_context.Connection.Close();
                    }
                }
}            
                                                  
        public partial class GenericStorageDataInner : DBObject
        {
            /// <summary>
            /// The context whose connection and transaction every command in this class runs on.
            /// </summary>
            private Context _context;
            public GenericStorageDataInner(Context context)
            {
                 _context=context;
                 // Registers this object with the context under GenericStorageDataImpl.
                 _context.AddDBObject(typeof(GenericStorageDataImpl),this);
            }
            // hook needed overrides
            public override void DoUpdate(DBEntity ent)
            {
                 // Updates an IGenericStorageData row with its GenericStorageID, Tag and binary
                 // Values, keyed by ID and timestamp at @@p3 and @@p4.
                 IGenericStorageData i = (IGenericStorageData)ent;
                 SqlCommand sc = new SqlCommand(_updateSql,_context.SqlConnection,_context.SqlTransaction);
                 sc.CommandType=CommandType.StoredProcedure;
                 SqlParameter p;
                  p = new SqlParameter("@@p0",SqlDbType.UniqueIdentifier); p.Value=i.GenericStorageID; sc.Parameters.Add(p);
                                         p = new SqlParameter("@@p1",SqlDbType.NVarChar); p.Value=i.Tag; sc.Parameters.Add(p);
                                         // Values is sent as VarBinary with its size taken from
                                         // the value.
                                         p = new SqlParameter("@@p2",SqlDbType.VarBinary); p.Value=i.Values; sc.Parameters.Add(p);
                                         p = new SqlParameter("@@p3",SqlDbType.UniqueIdentifier); p.Value=i.ID; sc.Parameters.Add(p);
                                         p = new SqlParameter("@@p4",SqlDbType.Binary,8); p.Value=i.Timestamp; sc.Parameters.Add(p);
                       // A result other than 1 raises ConcurrencyException carrying this entity.
                       if((int)sc.ExecuteScalar()!=1){throw new ConcurrencyException("Optimistic collision",null,ent);}
            }
            public override void DoInsert(DBEntity ent)
            {
                 IGenericStorageData i = (IGenericStorageData)ent;
                 SqlCommand sc = new SqlCommand(_insertSql,_context.SqlConnection,_context.SqlTransaction);
                 sc.CommandType=CommandType.StoredProcedure;
                 SqlParameter p;
                  // The insert sends ID first, then GenericStorageID, Tag and Values, with no
                  // timestamp.
                  p = new SqlParameter("@@p0",SqlDbType.UniqueIdentifier); p.Value=i.ID; sc.Parameters.Add(p);
                                         p = new SqlParameter("@@p1",SqlDbType.UniqueIdentifier); p.Value=i.GenericStorageID; sc.Parameters.Add(p);
                                         p = new SqlParameter("@@p2",SqlDbType.NVarChar); p.Value=i.Tag; sc.Parameters.Add(p);
                                         p = new SqlParameter("@@p3",SqlDbType.VarBinary); p.Value=i.Values; sc.Parameters.Add(p);
                     // Only a result of exactly 1 lets the insert return normally.
                     if((int)sc.ExecuteScalar()!=1){throw new ConcurrencyException("Optimistic collision",null,ent);}
            }
            public override void DoDelete(DBEntity ent)
            {
                 IGenericStorageData i = (IGenericStorageData)ent;
                 SqlCommand sc = new SqlCommand(_deleteSql,_context.SqlConnection,_context.SqlTransaction);
                 sc.CommandType=CommandType.StoredProcedure;
                 SqlParameter p;
                  // Delete identifies the row by ID and 8-byte timestamp, as every delete in this
                  // class group does.
                  p = new SqlParameter("@@p0",SqlDbType.UniqueIdentifier); p.Value=i.ID; sc.Parameters.Add(p);
                                         p = new SqlParameter("@@p1",SqlDbType.Binary,8); p.Value=i.Timestamp; sc.Parameters.Add(p);
                       // A result other than 1, for example 0 when no row matched, raises
                       // ConcurrencyException.
                       if((int)sc.ExecuteScalar()!=1){throw new ConcurrencyException("Optimistic collision",null,ent);}
            }
}            
        }
}
