using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one EAPrerequisiteItem row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class EAPrerequisiteItemImpl : DBEntity, IEAPrerequisiteItem
  {
    private System.Guid _id;
    private System.Guid _eaPrerequisiteID;
    private string _item;
    private bool _itemIsNull;
    private byte[] _timestamp = null;
    private object _eaPrerequisiteItemPrimaryKey = null;

    public static EAPrerequisiteItemImpl Create(Context context, IDataReader reader)
    {
      EAPrerequisiteItemImpl newObj = new EAPrerequisiteItemImpl(context, reader);
      if (context == null)
        return newObj;
      EAPrerequisiteItemImpl obj = (EAPrerequisiteItemImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private EAPrerequisiteItemImpl(Context context, IDataReader reader)
    {
      Context = context;
      _id = (System.Guid)reader[0];
      _eaPrerequisiteID = (System.Guid)reader[1];
      if (reader.IsDBNull(2))
        _itemIsNull = true;
      else
        _item = (string)reader[2];
      _timestamp = (byte[])reader[3];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal EAPrerequisiteItemImpl(System.Guid ID)
    {
      _id = ID;
      _itemIsNull = true;
      SetNew();
      SetDirty();
    }

    public System.Guid ID
    {
      get { return _id; }
      set { _id = value; SetDirty(); }
    }

    public System.Guid EAPrerequisiteID
    {
      get { return _eaPrerequisiteID; }
      set { _eaPrerequisiteID = value; SetDirty(); }
    }

    public string Item
    {
      get { return _item; }
      set { _item = value; _itemIsNull = false; SetDirty(); }
    }

    /// <summary>
    /// Only true can be set: a value is given through the property itself.
    /// </summary>
    public bool ItemIsNull
    {
      get { return _itemIsNull; }
      set
      {
        if (!value)
          throw new ArgumentException("Can't set IsNull to false");
        _itemIsNull = true;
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
        if (_eaPrerequisiteItemPrimaryKey == null)
          _eaPrerequisiteItemPrimaryKey = new EAPrerequisiteItemPrimaryKeyImpl(this);
        return _eaPrerequisiteItemPrimaryKey;
      }
    }
  }
}
