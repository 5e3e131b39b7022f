/*
 * Keeps one EAPackageOutputItem record in memory. Create reads it from a data reader row and may
 * swap in an instance from the context, and the internal constructor builds an unsaved record from
 * an ID and item text. Setters mark the record dirty, and PrimaryKey lazily wraps the ID.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one EAPackageOutputItem row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class EAPackageOutputItemImpl : DBEntity, IEAPackageOutputItem
  {
    private System.Guid _id;
    private System.Guid _eaPackageOutputID;
    private string _item;
    private byte[] _timestamp = null;
    private object _eaPackageOutputItemPrimaryKey = null;

    public static EAPackageOutputItemImpl Create(Context context, IDataReader reader)
    {
      EAPackageOutputItemImpl newObj = new EAPackageOutputItemImpl(context, reader);
      // A null context returns the fresh object; otherwise ReplaceIfNeeded's result is used,
      // falling back to the fresh object when that result is null.
      if (context == null)
        return newObj;
      EAPackageOutputItemImpl obj = (EAPackageOutputItemImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private EAPackageOutputItemImpl(Context context, IDataReader reader)
    {
      Context = context;
      // Columns 0 to 3 are cast without IsDBNull checks, so a DBNull value throws
      // InvalidCastException.
      _id = (System.Guid)reader[0];
      _eaPackageOutputID = (System.Guid)reader[1];
      _item = (string)reader[2];
      _timestamp = (byte[])reader[3];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal EAPackageOutputItemImpl(System.Guid ID, string Item)
    {
      // EAPackageOutputItemID is left as Guid.Empty here until its property is set, and the
      // timestamp stays null.
      _id = ID;
      _item = Item;
      SetNew();
      SetDirty();
    }

    public System.Guid ID
    {
      get { return _id; }
      // Each setter calls SetDirty unconditionally.
      set { _id = value; SetDirty(); }
    }

    public System.Guid EAPackageOutputID
    {
      get { return _eaPackageOutputID; }
      set { _eaPackageOutputID = value; SetDirty(); }
    }

    public string Item
    {
      get { return _item; }
      set { _item = value; SetDirty(); }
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
        // Created on first access and cached, so the key keeps the ID it saw then.
        if (_eaPackageOutputItemPrimaryKey == null)
          _eaPackageOutputItemPrimaryKey = new EAPackageOutputItemPrimaryKeyImpl(this);
        return _eaPackageOutputItemPrimaryKey;
      }
    }
  }
}
