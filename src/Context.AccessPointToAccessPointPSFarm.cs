/*
 * Maps access point, access point domain and access point to PS farm entities to SQL Server stored
 * procedures, one nested DBObject class per entity type. Each DoInsert, DoUpdate and DoDelete
 * fills named parameters from the entity and runs its procedure on the context's connection and
 * transaction. A scalar result other than 1 becomes a ConcurrencyException. Each reader opens the
 * context connection only if it was closed and closes it again only in that case. Rows become
 * entities through the Impl types' Create methods. GetAll also appends entities the context
 * already holds for that type.
 */
using System;
using Obrotro.AccessObjects;
using System.Data;
using System.Data.SqlClient;

namespace Obrotro.Msam.AccessObjects
{
	public partial class Context : Obrotro.AccessObjects.ContextBase, System.IDisposable
	{
		 public partial class AccessPointInner : DBObject
		{
			 /// <summary>
			 /// Names of the stored procedures run by AccessPointInner; every command here sets
			 /// CommandType.StoredProcedure, so each string is sent as a procedure name, not SQL
			 /// text.
			 /// </summary>
			 static string _selectAllSql = "ctx_S_10";
			  static string _selectByPrimaryKey = "ctx_S_11";
			  static string _selectByName = "ctx_S_12";
			  static string _selectByPSFarmPrimaryKey = "ctx_M_13";
			  static string _updateSql = "ctx_U_14";
			  static string _insertSql = "ctx_I_15";
			  static string _deleteSql = "ctx_D_16";
			
			 public override void DoInsert( DBEntity ent )
			{
// The entity must implement IAccessPoint; any other DBEntity fails this cast before anything
// reaches the database.
IAccessPoint object_ = (IAccessPoint)ent;
// The command joins the context's current transaction, so the insert commits or rolls back with
// the rest of that unit of work; unlike the readers below, this method does not open the
// connection.
SqlCommand cmd = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
cmd.CommandType = CommandType.StoredProcedure;
// Parameters are bound by their @@pN names, so each name must match what the procedure declares,
// whatever the order they are added in.
SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
p0.Value = object_.ID;
cmd.Parameters.Add(p0);
SqlParameter p1 = new SqlParameter("@@p1", SqlDbType.NVarChar);
p1.Value = object_.Name;
cmd.Parameters.Add(p1);
SqlParameter p2 = new SqlParameter("@@p2", SqlDbType.NVarChar);
// Description and AdminSpecifiedDomain are the only values here with an explicit null flag; when
// set, DBNull is sent so the column is stored as SQL NULL, and every other property goes through
// as it is returned.
if (object_.DescriptionIsNull) {
p2.Value = DBNull.Value;
} else {
p2.Value = object_.Description;}
cmd.Parameters.Add(p2);
SqlParameter p3 = new SqlParameter("@@p3", SqlDbType.Int);
p3.Value = object_.AccessMode;
cmd.Parameters.Add(p3);
SqlParameter p4 = new SqlParameter("@@p4", SqlDbType.Bit);
p4.Value = object_.AutoLaunchHighestPriorityHomePageApp;
cmd.Parameters.Add(p4);
SqlParameter p5 = new SqlParameter("@@p5", SqlDbType.Bit);
p5.Value = object_.EnableSmoothRoamingAtLogin;
cmd.Parameters.Add(p5);
SqlParameter p6 = new SqlParameter("@@p6", SqlDbType.Bit);
p6.Value = object_.EnableSmoothRoamingReconnectViaButton;
cmd.Parameters.Add(p6);
SqlParameter p7 = new SqlParameter("@@p7", SqlDbType.Bit);
p7.Value = object_.EnableSmoothRoamingDisconnectViaButton;
cmd.Parameters.Add(p7);
SqlParameter p8 = new SqlParameter("@@p8", SqlDbType.Bit);
p8.Value = object_.SmoothRoamingReconnectViaButtonForDisconnectedSessionsOnly;
cmd.Parameters.Add(p8);
SqlParameter p9 = new SqlParameter("@@p9", SqlDbType.Bit);
p9.Value = object_.EnableSmoothRoamingAtLogout;
cmd.Parameters.Add(p9);
SqlParameter p10 = new SqlParameter("@@p10", SqlDbType.VarChar);
p10.Value = object_.ClientDownloadIcaClient;
cmd.Parameters.Add(p10);
SqlParameter p11 = new SqlParameter("@@p11", SqlDbType.Bit);
p11.Value = object_.AutomaticClientDownload;
cmd.Parameters.Add(p11);
SqlParameter p12 = new SqlParameter("@@p12", SqlDbType.Bit);
p12.Value = object_.UseJavaPrivateCertificate;
cmd.Parameters.Add(p12);
SqlParameter p13 = new SqlParameter("@@p13", SqlDbType.NVarChar);
p13.Value = object_.JavaPrivateCertificate;
cmd.Parameters.Add(p13);
SqlParameter p14 = new SqlParameter("@@p14", SqlDbType.Bit);
p14.Value = object_.UseCustomCertificatePackage;
cmd.Parameters.Add(p14);
SqlParameter p15 = new SqlParameter("@@p15", SqlDbType.NVarChar);
p15.Value = object_.CustomCertificatePackage;
cmd.Parameters.Add(p15);
SqlParameter p16 = new SqlParameter("@@p16", SqlDbType.Bit);
p16.Value = object_.AllowCustomSound;
cmd.Parameters.Add(p16);
SqlParameter p17 = new SqlParameter("@@p17", SqlDbType.VarChar);
p17.Value = object_.SoundSettings;
cmd.Parameters.Add(p17);
SqlParameter p18 = new SqlParameter("@@p18", SqlDbType.Bit);
p18.Value = object_.AllowCustomWindowColor;
cmd.Parameters.Add(p18);
SqlParameter p19 = new SqlParameter("@@p19", SqlDbType.VarChar);
p19.Value = object_.WindowColorSettings;
cmd.Parameters.Add(p19);
SqlParameter p20 = new SqlParameter("@@p20", SqlDbType.Bit);
p20.Value = object_.AllowCustomWindowSize;
cmd.Parameters.Add(p20);
SqlParameter p21 = new SqlParameter("@@p21", SqlDbType.VarChar);
p21.Value = object_.WindowSizeSettings;
cmd.Parameters.Add(p21);
SqlParameter p22 = new SqlParameter("@@p22", SqlDbType.Int);
p22.Value = object_.WindowSizeWidth;
cmd.Parameters.Add(p22);
SqlParameter p23 = new SqlParameter("@@p23", SqlDbType.Int);
p23.Value = object_.WindowSizeHeight;
cmd.Parameters.Add(p23);
SqlParameter p24 = new SqlParameter("@@p24", SqlDbType.Int);
p24.Value = object_.WindowSizePercent;
cmd.Parameters.Add(p24);
SqlParameter p25 = new SqlParameter("@@p25", SqlDbType.Int);
p25.Value = object_.SequenceNumber;
cmd.Parameters.Add(p25);
SqlParameter p26 = new SqlParameter("@@p26", SqlDbType.Int);
p26.Value = object_.SequenceNumberEx;
cmd.Parameters.Add(p26);
SqlParameter p27 = new SqlParameter("@@p27", SqlDbType.Int);
p27.Value = object_.PasswordExpirationPromptDays;
cmd.Parameters.Add(p27);
SqlParameter p28 = new SqlParameter("@@p28", SqlDbType.VarChar);
p28.Value = object_.DomainConfigType;
cmd.Parameters.Add(p28);
SqlParameter p29 = new SqlParameter("@@p29", SqlDbType.Int);
p29.Value = object_.VpnClientTimeout;
cmd.Parameters.Add(p29);
SqlParameter p30 = new SqlParameter("@@p30", SqlDbType.Int);
p30.Value = object_.VpnClientTrafficTimeout;
cmd.Parameters.Add(p30);
SqlParameter p31 = new SqlParameter("@@p31", SqlDbType.Int);
p31.Value = object_.VpnClientMouseKeyboardTimeout;
cmd.Parameters.Add(p31);
SqlParameter p32 = new SqlParameter("@@p32", SqlDbType.NVarChar);
// Same null rule as Description: the flag, not the string's content, decides whether SQL NULL is
// stored.
if (object_.AdminSpecifiedDomainIsNull) {
p32.Value = DBNull.Value;
} else {
p32.Value = object_.AdminSpecifiedDomain;}
cmd.Parameters.Add(p32);
SqlParameter p33 = new SqlParameter("@@p33", SqlDbType.VarChar);
p33.Value = object_.AuthenticationMethod;
cmd.Parameters.Add(p33);
SqlParameter p34 = new SqlParameter("@@p34", SqlDbType.VarChar);
p34.Value = object_.GroupAuthorityType;
cmd.Parameters.Add(p34);
SqlParameter p35 = new SqlParameter("@@p35", SqlDbType.UniqueIdentifier);
p35.Value = object_.AuthenticationProfileID;
cmd.Parameters.Add(p35);
SqlParameter p36 = new SqlParameter("@@p36", SqlDbType.UniqueIdentifier);
p36.Value = object_.GroupAuthorityProfileID;
cmd.Parameters.Add(p36);
SqlParameter p37 = new SqlParameter("@@p37", SqlDbType.Bit);
p37.Value = object_.EnablePassthroughActiveDirectoryCredentials;
cmd.Parameters.Add(p37);
SqlParameter p38 = new SqlParameter("@@p38", SqlDbType.NVarChar);
p38.Value = object_.DefaultPassthroughActiveDirectoryDomain;
cmd.Parameters.Add(p38);
SqlParameter p39 = new SqlParameter("@@p39", SqlDbType.Bit);
p39.Value = object_.ShareAuthorizerAndAuthenticatorPassword;
cmd.Parameters.Add(p39);
SqlParameter p40 = new SqlParameter("@@p40", SqlDbType.Bit);
p40.Value = object_.AllowExternalAccess;
cmd.Parameters.Add(p40);
// The procedure is expected to return 1 for the row it wrote; for example a result of 0 means
// nothing was written, and the entity is handed to the ConcurrencyException so the caller can tell
// which one failed.
int retval = (int)cmd.ExecuteScalar();
if (retval != 1) {
throw new ConcurrencyException("Optimistic collision", null, ent);
}
			}
			
			 /// <summary>
			 /// Deletes by ID only when the stored timestamp still matches the one the entity
			 /// carries, so a row changed by someone else since it was read is not removed.
			 /// </summary>
			 public override void DoDelete( DBEntity ent )
			{
IAccessPoint object_ = (IAccessPoint)ent;
SqlCommand cmd = new SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
cmd.CommandType = CommandType.StoredProcedure;
SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
p0.Value = object_.ID;
cmd.Parameters.Add(p0);
// Eight bytes, the size of a SQL Server rowversion value.
SqlParameter p1 = new SqlParameter("@@p1", SqlDbType.Binary, 8);
p1.Value = object_.Timestamp;
cmd.Parameters.Add(p1);
// If another session updated the row after this entity was read, its timestamp no longer matches,
// the procedure reports 0 and the exception below is thrown instead of a silent no-op.
int retval = (int)cmd.ExecuteScalar();
if (retval != 1) {
throw new ConcurrencyException("Optimistic collision", null, ent);
}
			}
			
			 /// <summary>
			 /// Returns every access point in the table plus any the context already tracks that
			 /// the query did not return, such as ones added but not yet saved.
			 /// </summary>
			 public AccessPointCollection GetAll() {
// Remembers whether the connection was already open, so a caller's open connection, and with it
// any transaction, is left as it was on return.
bool wasOpen = _context.Connection.State == System.Data.ConnectionState.Open;
if (!wasOpen) _context.Connection.Open();
try {
SqlCommand cmd = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
 			cmd.CommandType = CommandType.StoredProcedure;
AccessPointCollection coll = new AccessPointCollection();
// SequentialAccess streams each row, so AccessPointImpl.Create must read the columns in the order
// the procedure returns them.
using ( SqlDataReader dr = cmd.ExecuteReader(CommandBehavior.SequentialAccess) ) {
while (dr.Read())
{ coll.Add( AccessPointImpl.Create(_context,dr) );
}
// Entities the context knows of are appended only when the collection's Contains does not already
// find them, so one found both in the table and in the context appears once.
foreach ( DBEntity e in _context.GetKnownListOfType(typeof(AccessPointImpl)) ) {
IAccessPoint e1 = (IAccessPoint)e;
if (!coll.Contains(e1)) { coll.Add(e1); }}
return coll;
}
} finally { 
// Runs on return and on exceptions, closing only a connection this method opened itself.
if (!wasOpen) _context.Connection.Close();
}
}

			 /// <summary>
			 /// Looks up one access point by its Guid key and returns null when the procedure
			 /// returns no rows; only the first row is read.
			 /// </summary>
			 public IAccessPoint GetByPrimaryKey( System.Guid ID) {
bool wasOpen = _context.Connection.State == System.Data.ConnectionState.Open;
if (!wasOpen) _context.Connection.Open();
try {
SqlCommand cmd = new SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
 			cmd.CommandType = CommandType.StoredProcedure;
SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
p0.Value = ID;
cmd.Parameters.Add(p0);
using ( SqlDataReader dr = cmd.ExecuteReader(CommandBehavior.SequentialAccess) ) {
if (dr.Read() == false) { return null; }
AccessPointImpl ret = AccessPointImpl.Create(_context,dr);
return ret;
}
} finally { 
if (!wasOpen) _context.Connection.Close();
}
}

			 /// <summary>
			 /// Returns the first access point the name procedure yields, or null if there are
			 /// none; any further rows are ignored.
			 /// </summary>
			 public IAccessPoint GetSingleByName( System.String Name) {
bool wasOpen = _context.Connection.State == System.Data.ConnectionState.Open;
if (!wasOpen) _context.Connection.Open();
try {
SqlCommand cmd = new SqlCommand(_selectByName, _context.SqlConnection, _context.SqlTransaction);
 			cmd.CommandType = CommandType.StoredProcedure;
SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.NVarChar);
p0.Value = Name;
cmd.Parameters.Add(p0);
using ( SqlDataReader dr = cmd.ExecuteReader(CommandBehavior.SequentialAccess) ) {
AccessPointImpl ret = null;
if (dr.Read()) {
  ret = AccessPointImpl.Create(_context,dr);
}return ret;
}
} finally { 
if (!wasOpen) _context.Connection.Close();
}
}

			 /// <summary>
			 /// Returns the access points the procedure yields for one PS farm key; unlike GetAll
			 /// it adds nothing from the context, so unsaved entities are not included.
			 /// </summary>
			 public AccessPointCollection GetByPSFarmPrimaryKey( System.Guid PSFarm_ID) {
bool wasOpen = _context.Connection.State == System.Data.ConnectionState.Open;
if (!wasOpen) _context.Connection.Open();
try {
SqlCommand cmd = new SqlCommand(_selectByPSFarmPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
 			cmd.CommandType = CommandType.StoredProcedure;
SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
p0.Value = PSFarm_ID;
cmd.Parameters.Add(p0);
using ( SqlDataReader dr = cmd.ExecuteReader(CommandBehavior.SequentialAccess) ) {
AccessPointCollection coll = new AccessPointCollection();
while (dr.Read())
{ coll.Add( AccessPointImpl.Create(_context,dr) );
}
return coll;
}
} finally { 
if (!wasOpen) _context.Connection.Close();
}
}

		}

		 /// <summary>
		 /// Persists access point domain entities through their own insert, update, delete and
		 /// select procedures, in the same way as AccessPointInner.
		 /// </summary>
		 public class AccessPointDomainInner : DBObject
		{
			 /// <summary>
			 /// Supplies the connection, the transaction and the tracked entities for every command
			 /// this class runs.
			 /// </summary>
			 Context _context;
			
			 static string _selectAllSql = "ctx_S_17";
			  static string _selectByPrimaryKey = "ctx_S_18";
			  static string _updateSql = "ctx_U_19";
			  static string _insertSql = "ctx_I_20";
			  static string _deleteSql = "ctx_D_21";
			  /// <summary>
			  /// Procedure that selects the domains belonging to one access point.
			  /// </summary>
			  static string _selectByAccessPointID = "ctx_S_22";
			
			 /// <summary>
			 /// Registers this instance with the context under AccessPointDomainImpl's type, the
			 /// same type GetAll later passes to GetKnownListOfType.
			 /// </summary>
			 public AccessPointDomainInner(Context context)
			{
_context = context;
_context.AddDBObject(typeof(AccessPointDomainImpl), this);
			}
			
			 /// <summary>
			 /// Writes the AccessPointID and Name changes; ID and the timestamp the entity last
			 /// read go last, and a mismatch with the stored row makes the procedure report
			 /// something other than 1.
			 /// </summary>
			 public override void DoUpdate( DBEntity ent )
			{
IAccessPointDomain object_ = (IAccessPointDomain)ent;
SqlCommand cmd = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
cmd.CommandType = CommandType.StoredProcedure;
SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
p0.Value = object_.AccessPointID;
cmd.Parameters.Add(p0);
SqlParameter p1 = new SqlParameter("@@p1", SqlDbType.NVarChar);
p1.Value = object_.Name;
cmd.Parameters.Add(p1);
SqlParameter p2 = new SqlParameter("@@p2", SqlDbType.UniqueIdentifier);
p2.Value = object_.ID;
cmd.Parameters.Add(p2);
SqlParameter p3 = new SqlParameter("@@p3", SqlDbType.Binary, 8);
p3.Value = object_.Timestamp;
cmd.Parameters.Add(p3);
int retval = (int)cmd.ExecuteScalar();
if (retval != 1) {
throw new ConcurrencyException("Optimistic collision", null, ent);
}
			}
			
			 /// <summary>
			 /// Inserts a domain row from ID, AccessPointID and Name; it needs the connection
			 /// already open, since only the readers open it.
			 /// </summary>
			 public override void DoInsert( DBEntity ent )
			{
IAccessPointDomain object_ = (IAccessPointDomain)ent;
SqlCommand cmd = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
cmd.CommandType = CommandType.StoredProcedure;
SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
p0.Value = object_.ID;
cmd.Parameters.Add(p0);
SqlParameter p1 = new SqlParameter("@@p1", SqlDbType.UniqueIdentifier);
p1.Value = object_.AccessPointID;
cmd.Parameters.Add(p1);
SqlParameter p2 = new SqlParameter("@@p2", SqlDbType.NVarChar);
p2.Value = object_.Name;
cmd.Parameters.Add(p2);
int retval = (int)cmd.ExecuteScalar();
if (retval != 1) {
throw new ConcurrencyException("Optimistic collision", null, ent);
}
			}
			
			 /// <summary>
			 /// Deletes by ID and timestamp, with the same optimistic check as the access point
			 /// delete.
			 /// </summary>
			 public override void DoDelete( DBEntity ent )
			{
IAccessPointDomain object_ = (IAccessPointDomain)ent;
SqlCommand cmd = new SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
cmd.CommandType = CommandType.StoredProcedure;
SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
p0.Value = object_.ID;
cmd.Parameters.Add(p0);
SqlParameter p1 = new SqlParameter("@@p1", SqlDbType.Binary, 8);
p1.Value = object_.Timestamp;
cmd.Parameters.Add(p1);
int retval = (int)cmd.ExecuteScalar();
if (retval != 1) {
throw new ConcurrencyException("Optimistic collision", null, ent);
}
			}
			
			 /// <summary>
			 /// Returns every domain from the table, then appends tracked AccessPointDomainImpl
			 /// entities that the collection does not already contain.
			 /// </summary>
			 public AccessPointDomainCollection GetAll() {
bool wasOpen = _context.Connection.State == System.Data.ConnectionState.Open;
if (!wasOpen) _context.Connection.Open();
try {
SqlCommand cmd = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
 			cmd.CommandType = CommandType.StoredProcedure;
AccessPointDomainCollection coll = new AccessPointDomainCollection();
using ( SqlDataReader dr = cmd.ExecuteReader(CommandBehavior.SequentialAccess) ) {
while (dr.Read())
{ coll.Add( AccessPointDomainImpl.Create(_context,dr) );
}
// The context's known entities of this type are merged in, so domains not yet saved still appear.
foreach ( DBEntity e in _context.GetKnownListOfType(typeof(AccessPointDomainImpl)) ) {
IAccessPointDomain e1 = (IAccessPointDomain)e;
if (!coll.Contains(e1)) { coll.Add(e1); }}
return coll;
}
} finally { 
if (!wasOpen) _context.Connection.Close();
}
}

			 /// <summary>
			 /// Returns null when no domain has this key; otherwise builds the entity from the
			 /// first row.
			 /// </summary>
			 public IAccessPointDomain GetByPrimaryKey( System.Guid ID) {
bool wasOpen = _context.Connection.State == System.Data.ConnectionState.Open;
if (!wasOpen) _context.Connection.Open();
try {
SqlCommand cmd = new SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
 			cmd.CommandType = CommandType.StoredProcedure;
SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
p0.Value = ID;
cmd.Parameters.Add(p0);
using ( SqlDataReader dr = cmd.ExecuteReader(CommandBehavior.SequentialAccess) ) {
if (dr.Read() == false) { return null; }
AccessPointDomainImpl ret = AccessPointDomainImpl.Create(_context,dr);
return ret;
}
} finally { 
if (!wasOpen) _context.Connection.Close();
}
}

			 /// <summary>
			 /// Lists the domains of one access point straight from the database, without merging
			 /// entities held by the context.
			 /// </summary>
			 public AccessPointDomainCollection GetByAccessPointID( System.Guid AccessPointID) {
bool wasOpen = _context.Connection.State == System.Data.ConnectionState.Open;
if (!wasOpen) _context.Connection.Open();
try {
SqlCommand cmd = new SqlCommand(_selectByAccessPointID, _context.SqlConnection, _context.SqlTransaction);
 			cmd.CommandType = CommandType.StoredProcedure;
SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
p0.Value = AccessPointID;
cmd.Parameters.Add(p0);
using ( SqlDataReader dr = cmd.ExecuteReader(CommandBehavior.SequentialAccess) ) {
AccessPointDomainCollection coll = new AccessPointDomainCollection();
while (dr.Read())
{ coll.Add( AccessPointDomainImpl.Create(_context,dr) );
}
return coll;
}
} finally { 
if (!wasOpen) _context.Connection.Close();
}
}

		}

		 public partial class AccessPointPSFarmInner : DBObject
		{
			 /// <summary>
			 /// Context whose connection, transaction and entity tracking all commands in this
			 /// class share.
			 /// </summary>
			 Context _context;
			
			 /// <summary>
			 /// Registers this instance under AccessPointPSFarmImpl's type, which GetAll also uses
			 /// to fetch tracked entities.
			 /// </summary>
			 public AccessPointPSFarmInner(Context context)
			{
_context = context;
_context.AddDBObject(typeof(AccessPointPSFarmImpl), this);
			}
			
			 /// <summary>
			 /// Updates the AccessPointID, PSFarmID and Order of a link row, matching it by ID and
			 /// by the timestamp the entity was read with.
			 /// </summary>
			 public override void DoUpdate( DBEntity ent )
			{
IAccessPointPSFarm object_ = (IAccessPointPSFarm)ent;
SqlCommand cmd = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
cmd.CommandType = CommandType.StoredProcedure;
SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
p0.Value = object_.AccessPointID;
cmd.Parameters.Add(p0);
SqlParameter p1 = new SqlParameter("@@p1", SqlDbType.UniqueIdentifier);
p1.Value = object_.PSFarmID;
cmd.Parameters.Add(p1);
SqlParameter p2 = new SqlParameter("@@p2", SqlDbType.Int);
p2.Value = object_.Order;
cmd.Parameters.Add(p2);
SqlParameter p3 = new SqlParameter("@@p3", SqlDbType.UniqueIdentifier);
p3.Value = object_.ID;
cmd.Parameters.Add(p3);
SqlParameter p4 = new SqlParameter("@@p4", SqlDbType.Binary, 8);
p4.Value = object_.Timestamp;
cmd.Parameters.Add(p4);
int retval = (int)cmd.ExecuteScalar();
if (retval != 1) {
throw new ConcurrencyException("Optimistic collision", null, ent);
}
			}
			
			 /// <summary>
			 /// Inserts a link between an access point and a PS farm along with its Order value; a
			 /// result other than 1 raises ConcurrencyException.
			 /// </summary>
			 public override void DoInsert( DBEntity ent )
			{
IAccessPointPSFarm object_ = (IAccessPointPSFarm)ent;
SqlCommand cmd = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
cmd.CommandType = CommandType.StoredProcedure;
SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
p0.Value = object_.ID;
cmd.Parameters.Add(p0);
SqlParameter p1 = new SqlParameter("@@p1", SqlDbType.UniqueIdentifier);
p1.Value = object_.AccessPointID;
cmd.Parameters.Add(p1);
SqlParameter p2 = new SqlParameter("@@p2", SqlDbType.UniqueIdentifier);
p2.Value = object_.PSFarmID;
cmd.Parameters.Add(p2);
SqlParameter p3 = new SqlParameter("@@p3", SqlDbType.Int);
p3.Value = object_.Order;
cmd.Parameters.Add(p3);
int retval = (int)cmd.ExecuteScalar();
if (retval != 1) {
throw new ConcurrencyException("Optimistic collision", null, ent);
}
			}
			
			 /// <summary>
			 /// Removes the link row only if its timestamp is unchanged since the entity was read.
			 /// </summary>
			 public override void DoDelete( DBEntity ent )
			{
IAccessPointPSFarm object_ = (IAccessPointPSFarm)ent;
SqlCommand cmd = new SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
cmd.CommandType = CommandType.StoredProcedure;
SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
p0.Value = object_.ID;
cmd.Parameters.Add(p0);
SqlParameter p1 = new SqlParameter("@@p1", SqlDbType.Binary, 8);
p1.Value = object_.Timestamp;
cmd.Parameters.Add(p1);
int retval = (int)cmd.ExecuteScalar();
if (retval != 1) {
throw new ConcurrencyException("Optimistic collision", null, ent);
}
			}
			
			 /// <summary>
			 /// Returns all link rows plus any AccessPointPSFarmImpl entities the context tracks
			 /// that the query did not return.
			 /// </summary>
			 public AccessPointPSFarmCollection GetAll() {
bool wasOpen = _context.Connection.State == System.Data.ConnectionState.Open;
if (!wasOpen) _context.Connection.Open();
try {
SqlCommand cmd = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
 			cmd.CommandType = CommandType.StoredProcedure;
AccessPointPSFarmCollection coll = new AccessPointPSFarmCollection();
using ( SqlDataReader dr = cmd.ExecuteReader(CommandBehavior.SequentialAccess) ) {
while (dr.Read())
{ coll.Add( AccessPointPSFarmImpl.Create(_context,dr) );
}
// Tracked entities are appended after the database rows, and only when the collection does not
// already hold them.
foreach ( DBEntity e in _context.GetKnownListOfType(typeof(AccessPointPSFarmImpl)) ) {
IAccessPointPSFarm e1 = (IAccessPointPSFarm)e;
if (!coll.Contains(e1)) { coll.Add(e1); }}
return coll;
}
} finally { 
// A connection that was open on entry stays open, so an outer transaction on it is not cut off.
if (!wasOpen) _context.Connection.Close();
}
}

		}
	}
}
