/*
 * Maps four entity kinds to SQL Server stored procedures: navigation display names, policies,
 * policy gateway connections and their IP pools, all nested inside the partial Context and sharing
 * its connection and transaction. The Policy, gateway connection and IP pool handlers register
 * themselves with the context under their Impl type and override DBObject's DoInsert, DoUpdate and
 * DoDelete. Those write methods never open the connection, so the caller must open it first. The
 * read methods open the shared connection only when it is closed and close it again in finally, so
 * they also work inside an already open connection. Reads build entities from each row through the
 * Impl type's Create. Writes require the procedure's scalar result to be 1 and otherwise throw
 * ConcurrencyException.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  public partial class Context : ContextBase, IDisposable
  {
    #region Class NavigationUIDisplayNameInner

    public partial class NavigationUIDisplayNameInner : DBObject
    {
      /// <summary>
      /// Runs the select-all procedure and adds every row as a new entity. It then appends entities
      /// of this type that the context already tracks but the collection does not contain. Tracked
      /// objects therefore show up even if the query did not return them.
      /// </summary>
      public NavigationUIDisplayNameCollection GetAll()
      {
        // Records whether the connection was already open, so the finally block closes it only if
        // this method opened it. A caller that already holds the connection open, for example for
        // a transaction, keeps it open after the call.
        bool opened = _context.Connection.State == ConnectionState.Open;
        if (!opened)
          _context.Connection.Open();

        SqlCommand cmd;
        NavigationUIDisplayNameCollection collection;

        try
        {
          // Binding the command to the context's connection and current transaction, if any, lets
          // reads run inside the same unit of work as pending writes.
          cmd = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
          cmd.CommandType = CommandType.StoredProcedure;

          collection = new NavigationUIDisplayNameCollection();
          // SequentialAccess streams each row. Create must therefore read columns in increasing
          // ordinal order, because going back to an earlier column throws.
          using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
          {
            while (reader.Read())
            {
              collection.Add(NavigationUIDisplayNameImpl.Create(_context, reader));
            }

            // The merge runs after every row has been read, and the Contains check skips entries
            // the collection already holds. Example: if the query returned A and B and the context
            // tracks C, the result is A, B, C.
            foreach (DBEntity entity in _context.GetKnownListOfType(typeof(NavigationUIDisplayNameImpl)))
            {
              INavigationUIDisplayName impl = (INavigationUIDisplayName)entity;
              if (!collection.Contains(impl))
                collection.Add(impl);
            }
            return collection;
          }
        }
        finally
        {
          // Runs whether the procedure, Create or the merge throws, and leaves a connection the
          // caller had opened untouched.
          if (!opened)
            _context.Connection.Close();
        }
      }

      /// <summary>
      /// Looks up one entity by its Guid key and returns null when the procedure yields no row.
      /// Only the first row is materialized. Unlike GetAll, it does not add entities the context
      /// tracks.
      /// </summary>
      public INavigationUIDisplayName GetByPrimaryKey(Guid ID)
      {
        bool opened = _context.Connection.State == ConnectionState.Open;
        if (!opened)
          _context.Connection.Open();

        try
        {
          SqlCommand cmd = new SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
          cmd.CommandType = CommandType.StoredProcedure;

          // SqlClient binds stored-procedure parameters by name, so "@@p0" must match the name the
          // procedure declares. The position in the Parameters collection does not decide the
          // binding.
          SqlParameter parm0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
          parm0.Value = ID;
          cmd.Parameters.Add(parm0);

          using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
          {
            if (!reader.Read())
              return null;

            NavigationUIDisplayNameImpl impl = NavigationUIDisplayNameImpl.Create(_context, reader);
            return impl;
          }
        }
        finally
        {
          if (!opened)
            _context.Connection.Close();
        }
      }

      /// <summary>
      /// Returns entities whose FarmSettingID matches, taken from the database rows only. When
      /// nothing matches it returns an empty collection, not null. Unlike GetAll, tracked entities
      /// are not merged in.
      /// </summary>
      public NavigationUIDisplayNameCollection GetByFarmSettingID(Guid FarmSettingID)
      {
        bool opened = _context.Connection.State == ConnectionState.Open;
        if (!opened)
          _context.Connection.Open();

        try
        {
          SqlCommand cmd = new SqlCommand(_selectByFarmSettingID, _context.SqlConnection, _context.SqlTransaction);
          cmd.CommandType = CommandType.StoredProcedure;

          SqlParameter parm0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
          parm0.Value = FarmSettingID;
          cmd.Parameters.Add(parm0);

          using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
          {
            NavigationUIDisplayNameCollection coll = new NavigationUIDisplayNameCollection();
            while (reader.Read())
            {
              coll.Add(NavigationUIDisplayNameImpl.Create(_context, reader));
            }

            return coll;
          }
        }
        finally
        {
          if (!opened)
            _context.Connection.Close();
        }
      }

      #region Private impls

      /// <summary>
      /// Stored procedure names for this entity. Each method passes one as command text with
      /// CommandType.StoredProcedure.
      /// </summary>
      private static string _selectAllSql = "ctx_S_310";
      private static string _selectByPrimaryKey = "ctx_S_311";
      private static string _updateSql = "ctx_U_312";
      private static string _insertSql = "ctx_I_313";
      private static string _deleteSql = "ctx_D_314";
      private static string _selectByFarmSettingID = "ctx_S_315";

      #endregion
    }
    #endregion
    #region Class PolicyInner

    /// <summary>
    /// Overrides DBObject's write methods for Policy entities with stored-procedure calls. It also
    /// offers lookups of all policies, by key and by name.
    /// </summary>
    public class PolicyInner : DBObject
    {
      /// <summary>
      /// The owning context, which supplies the connection, transaction and entity tracking used by
      /// every method here.
      /// </summary>
      private Context _context;

      /// <summary>
      /// Registering under typeof(PolicyImpl) ties this handler to PolicyImpl entities inside the
      /// context.
      /// </summary>
      public PolicyInner(Context context)
      {
        _context = context;
        _context.AddDBObject(typeof(PolicyImpl), this);
      }

      /// <summary>
      /// Sends Name, Description and FilterID, then the ID and the Timestamp the entity carries.
      /// The connection is not opened here, so it must already be open with the transaction set on
      /// the context, if one is used.
      /// </summary>
      public override void DoUpdate(DBEntity ent)
      {
        IPolicy impl = (IPolicy)ent;
        SqlCommand cmd = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
        cmd.CommandType = CommandType.StoredProcedure;

        SqlParameter parm0 = new SqlParameter("@@p0", SqlDbType.NVarChar);
        parm0.Value = impl.Name;
        cmd.Parameters.Add(parm0);

        SqlParameter parm1 = new SqlParameter("@@p1", SqlDbType.NVarChar);
        parm1.Value = impl.Description;
        cmd.Parameters.Add(parm1);

        SqlParameter parm2 = new SqlParameter("@@p2", SqlDbType.UniqueIdentifier);
        parm2.Value = impl.FilterID;
        cmd.Parameters.Add(parm2);

        SqlParameter parm3 = new SqlParameter("@@p3", SqlDbType.UniqueIdentifier);
        parm3.Value = impl.ID;
        cmd.Parameters.Add(parm3);

        // Sent as 8-byte binary, the size of a SQL Server rowversion. This ties the update to the
        // version of the row the entity holds.
        SqlParameter parm4 = new SqlParameter("@@p4", SqlDbType.Binary, 8);
        parm4.Value = impl.Timestamp;
        cmd.Parameters.Add(parm4);

        // The procedure must return one integer. Any value other than 1, such as 0, throws
        // ConcurrencyException carrying the entity. A null result fails at the int cast before
        // this check.
        int result = (int)cmd.ExecuteScalar();
        if (result != 1)
          throw new ConcurrencyException("Optimistic collision", null, ent);
      }

      /// <summary>
      /// Inserts a Policy under the ID already set on the entity. No timestamp is sent, unlike
      /// update and delete.
      /// </summary>
      public override void DoInsert(DBEntity ent)
      {
        IPolicy impl = (IPolicy)ent;
        SqlCommand cmd = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
        cmd.CommandType = CommandType.StoredProcedure;

        SqlParameter parm0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
        parm0.Value = impl.ID;
        cmd.Parameters.Add(parm0);

        // Parameter numbers shift against DoUpdate: "@@p0" here is the ID, whereas in DoUpdate it
        // is Name.
        SqlParameter parm1 = new SqlParameter("@@p1", SqlDbType.NVarChar);
        parm1.Value = impl.Name;
        cmd.Parameters.Add(parm1);

        SqlParameter parm2 = new SqlParameter("@@p2", SqlDbType.NVarChar);
        parm2.Value = impl.Description;
        cmd.Parameters.Add(parm2);

        SqlParameter parm3 = new SqlParameter("@@p3", SqlDbType.UniqueIdentifier);
        parm3.Value = impl.FilterID;
        cmd.Parameters.Add(parm3);

        // Insert uses the same check as update, so any result other than 1 also throws
        // ConcurrencyException here.
        int result = (int)cmd.ExecuteScalar();
        if (result != 1)
          throw new ConcurrencyException("Optimistic collision", null, ent);
      }

      /// <summary>
      /// Deletes by ID and Timestamp alone; no other field of the entity is sent.
      /// </summary>
      public override void DoDelete(DBEntity ent)
      {
        IPolicy impl = (IPolicy)ent;
        SqlCommand cmd = new SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
        cmd.CommandType = CommandType.StoredProcedure;

        SqlParameter parm0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
        parm0.Value = impl.ID;
        cmd.Parameters.Add(parm0);

        SqlParameter parm1 = new SqlParameter("@@p1", SqlDbType.Binary, 8);
        parm1.Value = impl.Timestamp;
        cmd.Parameters.Add(parm1);

        int result = (int)cmd.ExecuteScalar();
        if (result != 1)
          throw new ConcurrencyException("Optimistic collision", null, ent);
      }

      /// <summary>
      /// Same read-then-merge as the display-name GetAll: database rows first, then tracked
      /// PolicyImpl entities the collection does not already contain.
      /// </summary>
      public PolicyCollection GetAll()
      {
        bool opened = _context.Connection.State == ConnectionState.Open;
        if (!opened)
          _context.Connection.Open();

        SqlCommand cmd;
        PolicyCollection collection;

        try
        {
          cmd = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
          cmd.CommandType = CommandType.StoredProcedure;

          collection = new PolicyCollection();
          using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
          {
            while (reader.Read())
            {
              collection.Add(PolicyImpl.Create(_context, reader));
            }

            // GetKnownListOfType is keyed by the Impl type, the same type the constructor
            // registered.
            foreach (DBEntity entity in _context.GetKnownListOfType(typeof(PolicyImpl)))
            {
              IPolicy impl = (IPolicy)entity;
              if (!collection.Contains(impl))
                collection.Add(impl);
            }
            return collection;
          }
        }
        finally
        {
          if (!opened)
            _context.Connection.Close();
        }
      }

      /// <summary>
      /// Returns null for an unknown ID instead of throwing, so callers must test the result.
      /// </summary>
      public IPolicy GetByPrimaryKey(Guid ID)
      {
        bool opened = _context.Connection.State == ConnectionState.Open;
        if (!opened)
          _context.Connection.Open();

        try
        {
          SqlCommand cmd = new SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
          cmd.CommandType = CommandType.StoredProcedure;

          SqlParameter parm0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
          parm0.Value = ID;
          cmd.Parameters.Add(parm0);

          using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
          {
            if (!reader.Read())
              return null;

            PolicyImpl impl = PolicyImpl.Create(_context, reader);
            return impl;
          }
        }
        finally
        {
          if (!opened)
            _context.Connection.Close();
        }
      }

      /// <summary>
      /// Finds a Policy by name. Null means no row, and if several rows come back only the first is
      /// used.
      /// </summary>
      public IPolicy GetSingleByName(string Name)
      {
        bool opened = _context.Connection.State == ConnectionState.Open;
        if (!opened)
          _context.Connection.Open();

        try
        {
          SqlCommand cmd = new SqlCommand(_selectByName, _context.SqlConnection, _context.SqlTransaction);
          cmd.CommandType = CommandType.StoredProcedure;

          // NVarChar without a size lets SqlClient size the parameter from the string value.
          SqlParameter parm0 = new SqlParameter("@@p0", SqlDbType.NVarChar);
          parm0.Value = Name;
          cmd.Parameters.Add(parm0);

          using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
          {
            // Stays null when the reader has no row, which becomes the method's result.
            PolicyImpl impl = null;
            if (reader.Read())
              impl = PolicyImpl.Create(_context, reader);
            return impl;
          }
        }
        finally
        {
          if (!opened)
            _context.Connection.Close();
        }
      }

      #region Private impls

      /// <summary>
      /// Procedure names for Policy reads and writes, one per command kind.
      /// </summary>
      private static string _selectAllSql = "ctx_S_316";
      private static string _selectByPrimaryKey = "ctx_S_317";
      private static string _selectByName = "ctx_S_318";
      private static string _updateSql = "ctx_U_319";
      private static string _insertSql = "ctx_I_320";
      private static string _deleteSql = "ctx_D_321";

      #endregion
    }
    #endregion
    #region Class PolicyGatewayConnectionInner

    /// <summary>
    /// Stored-procedure persistence and lookups for policy gateway connections. This is the widest
    /// entity in the file, with twelve update parameters.
    /// </summary>
    public class PolicyGatewayConnectionInner : DBObject
    {
      /// <summary>
      /// Owning context; every command uses its SqlConnection and SqlTransaction.
      /// </summary>
      private Context _context;

      public PolicyGatewayConnectionInner(Context context)
      {
        _context = context;
        // Makes this handler the context's DBObject for PolicyGatewayConnectionImpl.
        _context.AddDBObject(typeof(PolicyGatewayConnectionImpl), this);
      }

      /// <summary>
      /// Sends every editable field, then the ID and Timestamp last. A result other than 1 throws
      /// ConcurrencyException.
      /// </summary>
      public override void DoUpdate(DBEntity ent)
      {
        IPolicyGatewayConnection impl = (IPolicyGatewayConnection)ent;
        SqlCommand cmd = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
        cmd.CommandType = CommandType.StoredProcedure;

        SqlParameter parm0 = new SqlParameter("@@p0", SqlDbType.NVarChar);
        parm0.Value = impl.Name;
        cmd.Parameters.Add(parm0);

        SqlParameter parm1 = new SqlParameter("@@p1", SqlDbType.NVarChar);
        // The DescriptionIsNull flag, not the Description value, decides whether SQL NULL is sent.
        // SqlClient treats a parameter whose Value is null as not supplied, so DBNull.Value is
        // used for NULL.
        if (impl.DescriptionIsNull)
          parm1.Value = DBNull.Value;
        else parm1.Value = impl.Description;
        cmd.Parameters.Add(parm1);

        SqlParameter parm2 = new SqlParameter("@@p2", SqlDbType.Int);
        parm2.Value = impl.Priority;
        cmd.Parameters.Add(parm2);

        // The four Bit parameters carry the entity's boolean switches in the order the procedure's
        // numbered names expect.
        SqlParameter parm3 = new SqlParameter("@@p3", SqlDbType.Bit);
        parm3.Value = impl.LaunchVpnClient;
        cmd.Parameters.Add(parm3);

        SqlParameter parm4 = new SqlParameter("@@p4", SqlDbType.Bit);
        parm4.Value = impl.SplitDnsEnabled;
        cmd.Parameters.Add(parm4);

        SqlParameter parm5 = new SqlParameter("@@p5", SqlDbType.Bit);
        parm5.Value = impl.ForceRelogonOnStandby;
        cmd.Parameters.Add(parm5);

        SqlParameter parm6 = new SqlParameter("@@p6", SqlDbType.Bit);
        parm6.Value = impl.ForceRelogonOnNetInterrupt;
        cmd.Parameters.Add(parm6);

        SqlParameter parm7 = new SqlParameter("@@p7", SqlDbType.Bit);
        parm7.Value = impl.ExecuteLogonScripts;
        cmd.Parameters.Add(parm7);

        SqlParameter parm8 = new SqlParameter("@@p8", SqlDbType.VarChar);
        parm8.Value = impl.DesktopSharing;
        cmd.Parameters.Add(parm8);

        SqlParameter parm9 = new SqlParameter("@@p9", SqlDbType.UniqueIdentifier);
        parm9.Value = impl.ContinuousScanExpressionHeaderID;
        cmd.Parameters.Add(parm9);

        // ID and Timestamp come after the data fields in update. The numbers therefore differ from
        // insert, where "@@p0" is the ID and "@@p10" is ContinuousScanExpressionHeaderID.
        SqlParameter parm10 = new SqlParameter("@@p10", SqlDbType.UniqueIdentifier);
        parm10.Value = impl.ID;
        cmd.Parameters.Add(parm10);

        SqlParameter parm11 = new SqlParameter("@@p11", SqlDbType.Binary, 8);
        parm11.Value = impl.Timestamp;
        cmd.Parameters.Add(parm11);

        int result = (int)cmd.ExecuteScalar();
        if (result != 1)
          throw new ConcurrencyException("Optimistic collision", null, ent);
      }

      /// <summary>
      /// Writes a new gateway connection under its preset ID with eleven parameters and no
      /// timestamp. The same null rule applies to Description.
      /// </summary>
      public override void DoInsert(DBEntity ent)
      {
        IPolicyGatewayConnection impl = (IPolicyGatewayConnection)ent;
        SqlCommand cmd = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
        cmd.CommandType = CommandType.StoredProcedure;

        SqlParameter parm0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
        parm0.Value = impl.ID;
        cmd.Parameters.Add(parm0);

        SqlParameter parm1 = new SqlParameter("@@p1", SqlDbType.NVarChar);
        parm1.Value = impl.Name;
        cmd.Parameters.Add(parm1);

        SqlParameter parm2 = new SqlParameter("@@p2", SqlDbType.NVarChar);
        // Same null handling as DoUpdate; only the parameter number differs.
        if (impl.DescriptionIsNull)
          parm2.Value = DBNull.Value;
        else parm2.Value = impl.Description;
        cmd.Parameters.Add(parm2);

        SqlParameter parm3 = new SqlParameter("@@p3", SqlDbType.Int);
        parm3.Value = impl.Priority;
        cmd.Parameters.Add(parm3);

        SqlParameter parm4 = new SqlParameter("@@p4", SqlDbType.Bit);
        parm4.Value = impl.LaunchVpnClient;
        cmd.Parameters.Add(parm4);

        SqlParameter parm5 = new SqlParameter("@@p5", SqlDbType.Bit);
        parm5.Value = impl.SplitDnsEnabled;
        cmd.Parameters.Add(parm5);

        SqlParameter parm6 = new SqlParameter("@@p6", SqlDbType.Bit);
        parm6.Value = impl.ForceRelogonOnStandby;
        cmd.Parameters.Add(parm6);

        SqlParameter parm7 = new SqlParameter("@@p7", SqlDbType.Bit);
        parm7.Value = impl.ForceRelogonOnNetInterrupt;
        cmd.Parameters.Add(parm7);

        SqlParameter parm8 = new SqlParameter("@@p8", SqlDbType.Bit);
        parm8.Value = impl.ExecuteLogonScripts;
        cmd.Parameters.Add(parm8);

        SqlParameter parm9 = new SqlParameter("@@p9", SqlDbType.VarChar);
        parm9.Value = impl.DesktopSharing;
        cmd.Parameters.Add(parm9);

        SqlParameter parm10 = new SqlParameter("@@p10", SqlDbType.UniqueIdentifier);
        parm10.Value = impl.ContinuousScanExpressionHeaderID;
        cmd.Parameters.Add(parm10);

        // Any scalar other than 1 throws ConcurrencyException, as with update and delete.
        int result = (int)cmd.ExecuteScalar();
        if (result != 1)
          throw new ConcurrencyException("Optimistic collision", null, ent);
      }

      /// <summary>
      /// Removes the row identified by ID and Timestamp. A result other than 1 throws
      /// ConcurrencyException.
      /// </summary>
      public override void DoDelete(DBEntity ent)
      {
        IPolicyGatewayConnection impl = (IPolicyGatewayConnection)ent;
        SqlCommand cmd = new SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
        cmd.CommandType = CommandType.StoredProcedure;

        SqlParameter parm0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
        parm0.Value = impl.ID;
        cmd.Parameters.Add(parm0);

        SqlParameter parm1 = new SqlParameter("@@p1", SqlDbType.Binary, 8);
        parm1.Value = impl.Timestamp;
        cmd.Parameters.Add(parm1);

        int result = (int)cmd.ExecuteScalar();
        if (result != 1)
          throw new ConcurrencyException("Optimistic collision", null, ent);
      }

      /// <summary>
      /// Database rows first, then tracked gateway connections the collection does not contain.
      /// </summary>
      public PolicyGatewayConnectionCollection GetAll()
      {
        bool opened = _context.Connection.State == ConnectionState.Open;
        if (!opened)
          _context.Connection.Open();

        SqlCommand cmd;
        PolicyGatewayConnectionCollection collection;

        try
        {
          cmd = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
          cmd.CommandType = CommandType.StoredProcedure;

          collection = new PolicyGatewayConnectionCollection();
          using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
          {
            while (reader.Read())
            {
              collection.Add(PolicyGatewayConnectionImpl.Create(_context, reader));
            }

            foreach (DBEntity entity in _context.GetKnownListOfType(typeof(PolicyGatewayConnectionImpl)))
            {
              IPolicyGatewayConnection impl = (IPolicyGatewayConnection)entity;
              if (!collection.Contains(impl))
                collection.Add(impl);
            }
            return collection;
          }
        }
        finally
        {
          if (!opened)
            _context.Connection.Close();
        }
      }

      /// <summary>
      /// Null when no row has this ID; tracked entities are not consulted.
      /// </summary>
      public IPolicyGatewayConnection GetByPrimaryKey(Guid ID)
      {
        bool opened = _context.Connection.State == ConnectionState.Open;
        if (!opened)
          _context.Connection.Open();

        try
        {
          SqlCommand cmd = new SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
          cmd.CommandType = CommandType.StoredProcedure;

          SqlParameter parm0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
          parm0.Value = ID;
          cmd.Parameters.Add(parm0);

          using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
          {
            if (!reader.Read())
              return null;

            PolicyGatewayConnectionImpl impl = PolicyGatewayConnectionImpl.Create(_context, reader);
            return impl;
          }
        }
        finally
        {
          if (!opened)
            _context.Connection.Close();
        }
      }

      /// <summary>
      /// First matching row only, or null when the name matches nothing.
      /// </summary>
      public IPolicyGatewayConnection GetSingleByName(string Name)
      {
        bool opened = _context.Connection.State == ConnectionState.Open;
        if (!opened)
          _context.Connection.Open();

        try
        {
          SqlCommand cmd = new SqlCommand(_selectByName, _context.SqlConnection, _context.SqlTransaction);
          cmd.CommandType = CommandType.StoredProcedure;

          SqlParameter parm0 = new SqlParameter("@@p0", SqlDbType.NVarChar);
          parm0.Value = Name;
          cmd.Parameters.Add(parm0);

          using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
          {
            PolicyGatewayConnectionImpl impl = null;
            if (reader.Read())
              impl = PolicyGatewayConnectionImpl.Create(_context, reader);
            return impl;
          }
        }
        finally
        {
          if (!opened)
            _context.Connection.Close();
        }
      }

      /// <summary>
      /// Returns all gateway connections that reference the given ContinuousScanExpressionHeaderID,
      /// taken from the database only. The result is empty rather than null when none match.
      /// </summary>
      public PolicyGatewayConnectionCollection GetByContinuousScanExpressionHeaderID(Guid ContinuousScanExpressionHeaderID)
      {
        bool opened = _context.Connection.State == ConnectionState.Open;
        if (!opened)
          _context.Connection.Open();

        try
        {
          SqlCommand cmd = new SqlCommand(_selectByContinuousScanExpressionHeaderID, _context.SqlConnection, _context.SqlTransaction);
          cmd.CommandType = CommandType.StoredProcedure;

          SqlParameter parm0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
          parm0.Value = ContinuousScanExpressionHeaderID;
          cmd.Parameters.Add(parm0);

          using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
          {
            PolicyGatewayConnectionCollection coll = new PolicyGatewayConnectionCollection();
            while (reader.Read())
            {
              coll.Add(PolicyGatewayConnectionImpl.Create(_context, reader));
            }

            return coll;
          }
        }
        finally
        {
          if (!opened)
            _context.Connection.Close();
        }
      }

      #region Private impls

      /// <summary>
      /// Procedure names for this entity's four reads and three writes.
      /// </summary>
      private static string _selectAllSql = "ctx_S_322";
      private static string _selectByPrimaryKey = "ctx_S_323";
      private static string _selectByName = "ctx_S_324";
      private static string _selectByContinuousScanExpressionHeaderID = "ctx_S_325";
      private static string _updateSql = "ctx_U_326";
      private static string _insertSql = "ctx_I_327";
      private static string _deleteSql = "ctx_D_328";

      #endregion
    }
    #endregion
    #region Class PolicyGatewayConnectionIpPoolInner

    public partial class PolicyGatewayConnectionIpPoolInner : DBObject
    {
      /// <summary>
      /// Owning context that supplies the connection and transaction for the write methods.
      /// </summary>
      private Context _context;

      public PolicyGatewayConnectionIpPoolInner(Context context)
      {
        _context = context;
        // Registers this handler for PolicyGatewayConnectionIpPoolImpl entities in the context.
        _context.AddDBObject(typeof(PolicyGatewayConnectionIpPoolImpl), this);
      }

      /// <summary>
      /// Updates a pool row with its two Guid links, StartAddress as VarChar, NumberOfIps as Int
      /// and an optional Gateway. ID and Timestamp come last. The connection must already be open.
      /// </summary>
      public override void DoUpdate(DBEntity ent)
      {
        IPolicyGatewayConnectionIpPool impl = (IPolicyGatewayConnectionIpPool)ent;
        SqlCommand cmd = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
        cmd.CommandType = CommandType.StoredProcedure;

        SqlParameter parm0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
        parm0.Value = impl.PolicyGatewayConnectionID;
        cmd.Parameters.Add(parm0);

        SqlParameter parm1 = new SqlParameter("@@p1", SqlDbType.UniqueIdentifier);
        parm1.Value = impl.AccessGatewayID;
        cmd.Parameters.Add(parm1);

        SqlParameter parm2 = new SqlParameter("@@p2", SqlDbType.VarChar);
        parm2.Value = impl.StartAddress;
        cmd.Parameters.Add(parm2);

        SqlParameter parm3 = new SqlParameter("@@p3", SqlDbType.Int);
        parm3.Value = impl.NumberOfIps;
        cmd.Parameters.Add(parm3);

        SqlParameter parm4 = new SqlParameter("@@p4", SqlDbType.VarChar);
        // GatewayIsNull decides whether SQL NULL is sent, because a null Value would leave the
        // parameter unsupplied.
        if (impl.GatewayIsNull)
          parm4.Value = DBNull.Value;
        else parm4.Value = impl.Gateway;
        cmd.Parameters.Add(parm4);

        SqlParameter parm5 = new SqlParameter("@@p5", SqlDbType.UniqueIdentifier);
        parm5.Value = impl.ID;
        cmd.Parameters.Add(parm5);

        // The 8-byte timestamp ties this update to the row version the entity holds.
        SqlParameter parm6 = new SqlParameter("@@p6", SqlDbType.Binary, 8);
        parm6.Value = impl.Timestamp;
        cmd.Parameters.Add(parm6);

        // A result other than 1 throws ConcurrencyException with the entity attached.
        int result = (int)cmd.ExecuteScalar();
        if (result != 1)
          throw new ConcurrencyException("Optimistic collision", null, ent);
      }

      /// <summary>
      /// Inserts with the ID first, then the same fields as update, and no timestamp.
      /// </summary>
      public override void DoInsert(DBEntity ent)
      {
        IPolicyGatewayConnectionIpPool impl = (IPolicyGatewayConnectionIpPool)ent;
        SqlCommand cmd = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
        cmd.CommandType = CommandType.StoredProcedure;

        SqlParameter parm0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
        parm0.Value = impl.ID;
        cmd.Parameters.Add(parm0);

        SqlParameter parm1 = new SqlParameter("@@p1", SqlDbType.UniqueIdentifier);
        parm1.Value = impl.PolicyGatewayConnectionID;
        cmd.Parameters.Add(parm1);

        SqlParameter parm2 = new SqlParameter("@@p2", SqlDbType.UniqueIdentifier);
        parm2.Value = impl.AccessGatewayID;
        cmd.Parameters.Add(parm2);

        SqlParameter parm3 = new SqlParameter("@@p3", SqlDbType.VarChar);
        parm3.Value = impl.StartAddress;
        cmd.Parameters.Add(parm3);

        SqlParameter parm4 = new SqlParameter("@@p4", SqlDbType.Int);
        parm4.Value = impl.NumberOfIps;
        cmd.Parameters.Add(parm4);

        SqlParameter parm5 = new SqlParameter("@@p5", SqlDbType.VarChar);
        // Same Gateway null rule as in DoUpdate, here as "@@p5".
        if (impl.GatewayIsNull)
          parm5.Value = DBNull.Value;
        else parm5.Value = impl.Gateway;
        cmd.Parameters.Add(parm5);

        // Even on insert, a result other than 1 throws ConcurrencyException.
        int result = (int)cmd.ExecuteScalar();
        if (result != 1)
          throw new ConcurrencyException("Optimistic collision", null, ent);
      }

      /// <summary>
      /// Deletes by ID and Timestamp; the pool's address fields are not sent.
      /// </summary>
      public override void DoDelete(DBEntity ent)
      {
        IPolicyGatewayConnectionIpPool impl = (IPolicyGatewayConnectionIpPool)ent;
        SqlCommand cmd = new SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
        cmd.CommandType = CommandType.StoredProcedure;

        SqlParameter parm0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
        parm0.Value = impl.ID;
        cmd.Parameters.Add(parm0);

        SqlParameter parm1 = new SqlParameter("@@p1", SqlDbType.Binary, 8);
        parm1.Value = impl.Timestamp;
        cmd.Parameters.Add(parm1);

        // The scalar must be 1, otherwise the delete throws ConcurrencyException.
        int result = (int)cmd.ExecuteScalar();
        if (result != 1)
          throw new ConcurrencyException("Optimistic collision", null, ent);
      }
    }
    #endregion
  }
}
