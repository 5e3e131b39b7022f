/*
 * Holds one EAIcon record in memory. Rows arrive through Create from an IDataReader, and unsaved
 * records come from the internal constructor. Every setter calls SetDirty so DBEntity can tell
 * which instances changed. DataHash is the one nullable column, tracked by a separate flag beside
 * the array. The entity reports no child collections or parents and builds its primary key object
 * lazily from itself.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one EAIcon row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class EAIconImpl : DBEntity, IEAIcon
  {
    private System.Guid _id;
    private System.Guid _eaPackageID;
    private int _widthHeight;
    private int _colorDepth;
    private byte[] _dataHash;
    private bool _dataHashIsNull;
    private byte[] _timestamp = null;
    private object _eaIconPrimaryKey = null;

    /// <summary>
    /// When a context exists, its ReplaceIfNeeded result is returned; a null result keeps the
    /// freshly read instance.
    /// </summary>
    public static EAIconImpl Create(Context context, IDataReader reader)
    {
      EAIconImpl newObj = new EAIconImpl(context, reader);
      if (context == null)
        return newObj;
      EAIconImpl obj = (EAIconImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private EAIconImpl(Context context, IDataReader reader)
    {
      Context = context;
      _id = (System.Guid)reader[0];
      _eaPackageID = (System.Guid)reader[1];
      _widthHeight = (int)reader[2];
      _colorDepth = (int)reader[3];
      // When column 4 is DBNull, only the flag is set and _dataHash stays null; otherwise the flag
      // stays false and the bytes are kept.
      if (reader.IsDBNull(4))
        _dataHashIsNull = true;
      else
        _dataHash = (byte[])reader[4];
      _timestamp = (byte[])reader[5];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal EAIconImpl(System.Guid ID, int WidthHeight, int ColorDepth)
    {
      _id = ID;
      _widthHeight = WidthHeight;
      _colorDepth = ColorDepth;
      // A new icon starts with its hash marked null until DataHash is assigned.
      _dataHashIsNull = true;
      SetNew();
      SetDirty();
    }

    public System.Guid ID
    {
      get { return _id; }
      set { _id = value; SetDirty(); }
    }

    public System.Guid EAPackageID
    {
      get { return _eaPackageID; }
      set { _eaPackageID = value; SetDirty(); }
    }

    public int WidthHeight
    {
      get { return _widthHeight; }
      set { _widthHeight = value; SetDirty(); }
    }

    public int ColorDepth
    {
      get { return _colorDepth; }
      set { _colorDepth = value; SetDirty(); }
    }

    public byte[] DataHash
    {
      get { return _dataHash; }
      // Assigning any value, even a null array, clears the null flag. Only DataHashIsNull = true
      // marks the column null again, and that leaves the old array in _dataHash.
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
        // Example: DataHashIsNull = false throws and changes nothing, while true sets the flag and
        // marks the record dirty even if the flag was already true.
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
        // The key object is built from this instance on first read, then reused.
        if (_eaIconPrimaryKey == null)
          _eaIconPrimaryKey = new EAIconPrimaryKeyImpl(this);
        return _eaIconPrimaryKey;
      }
    }
  }
}
