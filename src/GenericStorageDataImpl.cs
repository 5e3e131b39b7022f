using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one GenericStorageData row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class GenericStorageDataImpl : DBEntity, IGenericStorageData
  {
    private System.Guid _id;
    private System.Guid _genericStorageID;
    private string _tag;
    private byte[] _values;
    private byte[] _timestamp = null;
    private object _genericStorageDataPrimaryKey = null;
    private IGenericStorage _genericStorage;

    public static GenericStorageDataImpl Create(Context context, IDataReader reader)
    {
      GenericStorageDataImpl newObj = new GenericStorageDataImpl(context, reader);
      if (context == null)
        return newObj;
      GenericStorageDataImpl obj = (GenericStorageDataImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private GenericStorageDataImpl(Context context, IDataReader reader)
    {
      Context = context;
      _id = (System.Guid)reader[0];
      _genericStorageID = (System.Guid)reader[1];
      _tag = (string)reader[2];
      _values = (byte[])reader[3];
      _timestamp = (byte[])reader[4];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal GenericStorageDataImpl(System.Guid ID, string Tag, byte[] Values)
    {
      _id = ID;
      _tag = Tag;
      _values = Values;
      SetNew();
      SetDirty();
    }

    public System.Guid ID
    {
      get { return _id; }
      set { _id = value; SetDirty(); }
    }

    public System.Guid GenericStorageID
    {
      get { return _genericStorageID; }
      set { _genericStorageID = value; SetDirty(); }
    }

    public string Tag
    {
      get { return _tag; }
      set { _tag = value; SetDirty(); }
    }

    public byte[] Values
    {
      get { return _values; }
      set { _values = value; SetDirty(); }
    }

    public byte[] Timestamp
    {
      get { return _timestamp; }
    }

    /// <summary>
    /// The parent GenericStorage, read through the context on first use when no parent was set.
    /// </summary>
    public IGenericStorage GenericStorage
    {
      get
      {
        if (_genericStorage == null && Context != null)
          _genericStorage = ((Context)Context).GenericStorage.GetByPrimaryKey(_genericStorageID);
        return _genericStorage;
      }
      set { _genericStorage = value; }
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
        if (_genericStorageDataPrimaryKey == null)
          _genericStorageDataPrimaryKey = new GenericStorageDataPrimaryKeyImpl(this);
        return _genericStorageDataPrimaryKey;
      }
    }
  }
}
