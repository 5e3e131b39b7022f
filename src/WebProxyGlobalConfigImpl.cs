/*
 * Holds one web proxy global configuration row, read by column position from a data reader or
 * created in memory as new. Every setter marks it dirty for the change tracking in DBEntity. It
 * has no child collections and reports no parents, so only its own fields and the lazily cached
 * primary key take part.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one WebProxyGlobalConfig row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class WebProxyGlobalConfigImpl : DBEntity, IWebProxyGlobalConfig
  {
    private System.Guid _id;
    private int _loggingFlag;
    private int _resolveTimeout;
    private int _connectTimeout;
    private string _forceUserName;
    private string _forcePassword;
    private byte[] _timestamp = null;
    /// <summary>
    /// Built on the first PrimaryKey read and reused afterwards, so it carries the ID from that
    /// time.
    /// </summary>
    private object _webProxyGlobalConfigPrimaryKey = null;

    public static WebProxyGlobalConfigImpl Create(Context context, IDataReader reader)
    {
      WebProxyGlobalConfigImpl newObj = new WebProxyGlobalConfigImpl(context, reader);
      if (context == null)
        return newObj;
      // The context may substitute an instance it already holds; on null, the freshly read object
      // stands.
      WebProxyGlobalConfigImpl obj = (WebProxyGlobalConfigImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private WebProxyGlobalConfigImpl(Context context, IDataReader reader)
    {
      Context = context;
      _id = (System.Guid)reader[0];
      // Every column is cast without a DBNull check, so each must contain a value or the cast
      // throws.
      _loggingFlag = (int)reader[1];
      _resolveTimeout = (int)reader[2];
      _connectTimeout = (int)reader[3];
      _forceUserName = (string)reader[4];
      _forcePassword = (string)reader[5];
      // The timestamp is the last column; records created in memory leave it null.
      _timestamp = (byte[])reader[6];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal WebProxyGlobalConfigImpl(System.Guid ID, int LoggingFlag, int ResolveTimeout, int ConnectTimeout, string ForceUserName, string ForcePassword)
    {
      _id = ID;
      _loggingFlag = LoggingFlag;
      _resolveTimeout = ResolveTimeout;
      _connectTimeout = ConnectTimeout;
      _forceUserName = ForceUserName;
      _forcePassword = ForcePassword;
      SetNew();
      SetDirty();
    }

    public System.Guid ID
    {
      get { return _id; }
      set { _id = value; SetDirty(); }
    }

    public int LoggingFlag
    {
      get { return _loggingFlag; }
      set { _loggingFlag = value; SetDirty(); }
    }

    public int ResolveTimeout
    {
      get { return _resolveTimeout; }
      set { _resolveTimeout = value; SetDirty(); }
    }

    public int ConnectTimeout
    {
      get { return _connectTimeout; }
      set { _connectTimeout = value; SetDirty(); }
    }

    public string ForceUserName
    {
      get { return _forceUserName; }
      set { _forceUserName = value; SetDirty(); }
    }

    public string ForcePassword
    {
      get { return _forcePassword; }
      set { _forcePassword = value; SetDirty(); }
    }

    public byte[] Timestamp
    {
      get { return _timestamp; }
    }

    protected override ICollection[] GetChildCollections(bool memoryOnly)
    {
      // An empty array is returned whatever memoryOnly is, since this entity has no children.
      return new ICollection[0];
    }

    protected override DBEntity[] GetParents(bool memoryOnly)
    {
      return new DBEntity[0];
    }

    public override object PrimaryKey
    {
      get
      {
        if (_webProxyGlobalConfigPrimaryKey == null)
          _webProxyGlobalConfigPrimaryKey = new WebProxyGlobalConfigPrimaryKeyImpl(this);
        return _webProxyGlobalConfigPrimaryKey;
      }
    }
  }
}
