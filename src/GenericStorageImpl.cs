/*
 * Holds one generic storage row (name, definition bytes, timestamp) and manages its child data
 * items. Children are loaded through the context the first time GenericStorageDatas is read.
 * Children added before then wait in a pending collection and are moved into the loaded one on
 * that first read. Every child passing through either collection's Added event gets this entity's
 * ID, a back reference and the context.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one GenericStorage row, with change tracking inherited from DBEntity.
  /// </summary>
  [ChildType(typeof(GenericStorageDataImpl))]
  internal class GenericStorageImpl : DBEntity, IGenericStorage
  {
    private System.Guid _id;
    private string _name;
    private byte[] _definition;
    private byte[] _timestamp = null;
    private object _genericStoragePrimaryKey = null;
    /// <summary>
    /// Stays null until GenericStorageDatas is first read.
    /// </summary>
    private GenericStorageDataCollection _genericStorageDatas;
    /// <summary>
    /// Pending children added before the loaded collection exists; cleared once they are moved
    /// over.
    /// </summary>
    private GenericStorageDataCollection _newGenericStorageDatas;

    public static GenericStorageImpl Create(Context context, IDataReader reader)
    {
      GenericStorageImpl newObj = new GenericStorageImpl(context, reader);
      if (context == null)
        return newObj;
      GenericStorageImpl obj = (GenericStorageImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private GenericStorageImpl(Context context, IDataReader reader)
    {
      Context = context;
      _id = (System.Guid)reader[0];
      _name = (string)reader[1];
      _definition = (byte[])reader[2];
      _timestamp = (byte[])reader[3];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal GenericStorageImpl(System.Guid ID, string Name, byte[] Definition)
    {
      _id = ID;
      _name = Name;
      _definition = Definition;
      SetNew();
      SetDirty();
    }

    public System.Guid ID
    {
      get { return _id; }
      set { _id = value; SetDirty(); }
    }

    public string Name
    {
      get { return _name; }
      set { _name = value; SetDirty(); }
    }

    public byte[] Definition
    {
      get { return _definition; }
      set { _definition = value; SetDirty(); }
    }

    public byte[] Timestamp
    {
      get { return _timestamp; }
    }

    public GenericStorageDataCollection GenericStorageDatas
    {
      get
      {
        if (_genericStorageDatas == null)
        {
          // A new entity has no stored children to fetch, so it starts with an empty collection,
          // as does one without a context.
          if (!IsNew && Context != null)
            _genericStorageDatas = ((Context)Context).GenericStorageData.GetByGenericStorageID(ID);
          else
            _genericStorageDatas = new GenericStorageDataCollection();
          // Subscribing after the load means rows fetched from storage do not pass through the
          // handler; only later additions do.
          _genericStorageDatas.Added += GenericStorageDataAdded;
        }
        // Example: two children added before the first read sit here. The loop appends them and
        // the handler runs for each again; clearing the field stops a later read from adding them
        // twice.
        if (_newGenericStorageDatas != null)
        {
          foreach (IGenericStorageData c in _newGenericStorageDatas)
            _genericStorageDatas.Add(c);
          _newGenericStorageDatas = null;
        }
        return _genericStorageDatas;
      }
    }

    public void AddGenericStorageData(IGenericStorageData GenericStorageData)
    {
      if (_genericStorageDatas != null)
      {
        _genericStorageDatas.Add(GenericStorageData);
        return;
      }
      if (_newGenericStorageDatas == null)
      {
        _newGenericStorageDatas = new GenericStorageDataCollection();
        _newGenericStorageDatas.Added += GenericStorageDataAdded;
      }
      _newGenericStorageDatas.Add(GenericStorageData);
    }

    private void GenericStorageDataAdded(GenericStorageDataImpl child)
    {
      // The ID is copied at the time of adding, so a later change to this entity's ID does not
      // reach children already added.
      child.GenericStorageID = ID;
      child.GenericStorage = this;
      PropagateContext(this, child);
    }

    protected override ICollection[] GetChildCollections(bool memoryOnly)
    {
      // The memory-only path avoids triggering a load, so it reports only an already loaded
      // collection, and its single entry is null before the first read.
      if (memoryOnly)
        return new ICollection[] { _genericStorageDatas };
      return new ICollection[] { GenericStorageDatas };
    }

    protected override DBEntity[] GetParents(bool memoryOnly)
    {
      return new DBEntity[0];
    }

    public override object PrimaryKey
    {
      get
      {
        if (_genericStoragePrimaryKey == null)
          _genericStoragePrimaryKey = new GenericStoragePrimaryKeyImpl(this);
        return _genericStoragePrimaryKey;
      }
    }
  }
}
