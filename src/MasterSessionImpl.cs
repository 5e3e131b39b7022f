/*
 * Holds one MasterSession record in memory, built either from a reader row through Create or from
 * values as a new, dirty record. CreationTime, LastAccessTime, Timeout, ExpirationTime and the
 * Expired and Locked flags are stored as given, and nothing here derives one from another. The two
 * hash columns are nullable, and each has an IsNull flag that reading DBNull or constructing from
 * values sets and that assigning the hash clears. Every setter marks the entity dirty, and
 * PrimaryKey lazily wraps ID.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one MasterSession row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class MasterSessionImpl : DBEntity, IMasterSession
  {
    private System.Guid _id;
    private System.DateTime _creationTime;
    private System.DateTime _lastAccessTime;
    private int _timeout;
    private System.DateTime _expirationTime;
    private bool _expired;
    private bool _locked;
    private string _userName;
    private string _domain;
    private byte[] _systemDataHash;
    /// <summary>
    /// True means SystemDataHash has no value; the array field is then null if it was never
    /// assigned, or keeps its last value if the flag was set later.
    /// </summary>
    private bool _systemDataHashIsNull;
    private byte[] _dynamicDataHash;
    private bool _dynamicDataHashIsNull;
    private byte[] _timestamp = null;
    private object _masterSessionPrimaryKey = null;

    public static MasterSessionImpl Create(Context context, IDataReader reader)
    {
      MasterSessionImpl newObj = new MasterSessionImpl(context, reader);
      // Without a context there is nothing to replace the fresh object with.
      if (context == null)
        return newObj;
      // A non-null result from the context is returned in place of the fresh object.
      MasterSessionImpl obj = (MasterSessionImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private MasterSessionImpl(Context context, IDataReader reader)
    {
      Context = context;
      _id = (System.Guid)reader[0];
      _creationTime = (System.DateTime)reader[1];
      _lastAccessTime = (System.DateTime)reader[2];
      // Timeout is kept as a plain int; no unit is applied or checked here, and ExpirationTime is
      // not computed from it.
      _timeout = (int)reader[3];
      _expirationTime = (System.DateTime)reader[4];
      _expired = (bool)reader[5];
      _locked = (bool)reader[6];
      _userName = (string)reader[7];
      _domain = (string)reader[8];
      // Each hash column is checked for DBNull first, which sets its flag and leaves the array
      // null, because casting DBNull to byte[] would throw.
      if (reader.IsDBNull(9))
        _systemDataHashIsNull = true;
      else
        _systemDataHash = (byte[])reader[9];
      if (reader.IsDBNull(10))
        _dynamicDataHashIsNull = true;
      else
        _dynamicDataHash = (byte[])reader[10];
      // Ordinal 11 holds the timestamp, after the eleven data columns.
      _timestamp = (byte[])reader[11];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal MasterSessionImpl(System.Guid ID, System.DateTime CreationTime, System.DateTime LastAccessTime, int Timeout, System.DateTime ExpirationTime, bool Expired, bool Locked, string UserName, string Domain)
    {
      _id = ID;
      _creationTime = CreationTime;
      _lastAccessTime = LastAccessTime;
      _timeout = Timeout;
      _expirationTime = ExpirationTime;
      _expired = Expired;
      _locked = Locked;
      _userName = UserName;
      _domain = Domain;
      // The constructor takes no hashes, so a new record starts with both of them marked null.
      _systemDataHashIsNull = true;
      _dynamicDataHashIsNull = true;
      SetNew();
      SetDirty();
    }

    public System.Guid ID
    {
      get { return _id; }
      set { _id = value; SetDirty(); }
    }

    public System.DateTime CreationTime
    {
      get { return _creationTime; }
      set { _creationTime = value; SetDirty(); }
    }

    public System.DateTime LastAccessTime
    {
      get { return _lastAccessTime; }
      set { _lastAccessTime = value; SetDirty(); }
    }

    public int Timeout
    {
      get { return _timeout; }
      set { _timeout = value; SetDirty(); }
    }

    public System.DateTime ExpirationTime
    {
      get { return _expirationTime; }
      set { _expirationTime = value; SetDirty(); }
    }

    public bool Expired
    {
      get { return _expired; }
      set { _expired = value; SetDirty(); }
    }

    public bool Locked
    {
      get { return _locked; }
      set { _locked = value; SetDirty(); }
    }

    public string UserName
    {
      get { return _userName; }
      set { _userName = value; SetDirty(); }
    }

    public string Domain
    {
      get { return _domain; }
      set { _domain = value; SetDirty(); }
    }

    public byte[] SystemDataHash
    {
      get { return _systemDataHash; }
      // Assigning clears the null flag even when the value is a null array, so IsNull then reads
      // false while the getter returns null.
      set { _systemDataHash = value; _systemDataHashIsNull = false; SetDirty(); }
    }

    /// <summary>
    /// Only true can be set: a value is given through the property itself.
    /// </summary>
    public bool SystemDataHashIsNull
    {
      get { return _systemDataHashIsNull; }
      set
      {
        if (!value)
          throw new ArgumentException("Can't set IsNull to false");
        // Sets only the flag; the previous array stays readable through SystemDataHash.
        _systemDataHashIsNull = true;
        SetDirty();
      }
    }

    public byte[] DynamicDataHash
    {
      get { return _dynamicDataHash; }
      set { _dynamicDataHash = value; _dynamicDataHashIsNull = false; SetDirty(); }
    }

    /// <summary>
    /// Only true can be set: a value is given through the property itself.
    /// </summary>
    public bool DynamicDataHashIsNull
    {
      get { return _dynamicDataHashIsNull; }
      set
      {
        if (!value)
          throw new ArgumentException("Can't set IsNull to false");
        // The DynamicDataHash array is left in place, so callers should read this flag before the
        // hash.
        _dynamicDataHashIsNull = true;
        SetDirty();
      }
    }

    public byte[] Timestamp
    {
      get { return _timestamp; }
    }

    protected override ICollection[] GetChildCollections(bool memoryOnly)
    {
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
        // Cached after the first read; it copies ID at that moment and does not follow later ID
        // changes.
        if (_masterSessionPrimaryKey == null)
          _masterSessionPrimaryKey = new MasterSessionPrimaryKeyImpl(this);
        return _masterSessionPrimaryKey;
      }
    }
  }
}
