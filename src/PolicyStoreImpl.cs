using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one PolicyStore row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class PolicyStoreImpl : DBEntity, IPolicyStore
  {
    private System.Guid _id;
    private byte[] _dataHash;
    private bool _dataHashIsNull;
    private byte[] _timestamp = null;
    private object _policyStorePrimaryKey = null;

    public static PolicyStoreImpl Create(Context context, IDataReader reader)
    {
      PolicyStoreImpl newObj = new PolicyStoreImpl(context, reader);
      if (context == null)
        return newObj;
      PolicyStoreImpl obj = (PolicyStoreImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private PolicyStoreImpl(Context context, IDataReader reader)
    {
      Context = context;
      _id = (System.Guid)reader[0];
      if (reader.IsDBNull(1))
        _dataHashIsNull = true;
      else
        _dataHash = (byte[])reader[1];
      _timestamp = (byte[])reader[2];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal PolicyStoreImpl(System.Guid ID)
    {
      _id = ID;
      _dataHashIsNull = true;
      SetNew();
      SetDirty();
    }

    public System.Guid ID
    {
      get { return _id; }
      set { _id = value; SetDirty(); }
    }

    public byte[] DataHash
    {
      get { return _dataHash; }
      set { _dataHash = value; _dataHashIsNull = false; SetDirty(); }
    }

    /// <summary>
    /// Only true can be set: a value is given through the property itself.
    /// </summary>
    public bool DataHashIsNull
    {
      get { return _dataHashIsNull; }
      set
      {
        if (!value)
          throw new ArgumentException("Can't set IsNull to false");
        _dataHashIsNull = true;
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
        if (_policyStorePrimaryKey == null)
          _policyStorePrimaryKey = new PolicyStorePrimaryKeyImpl(this);
        return _policyStorePrimaryKey;
      }
    }
  }
}
