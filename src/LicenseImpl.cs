/*
 * Holds one License record, created either from a data reader row through Create or from explicit
 * values as a new, dirty record. All four data properties mark the entity dirty when set, the
 * timestamp is read-only and filled only from the reader, and the primary key object is made on
 * first use from ID.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one License row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class LicenseImpl : DBEntity, ILicense
  {
    private System.Guid _id;
    private int _licensePortNumber;
    private bool _useDefaultPort;
    private string _licenseServerName;
    private byte[] _timestamp = null;
    private object _licensePrimaryKey = null;

    public static LicenseImpl Create(Context context, IDataReader reader)
    {
      // Built from the current reader row before the context is consulted.
      LicenseImpl newObj = new LicenseImpl(context, reader);
      if (context == null)
        return newObj;
      LicenseImpl obj = (LicenseImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private LicenseImpl(Context context, IDataReader reader)
    {
      Context = context;
      _id = (System.Guid)reader[0];
      // LicensePortNumber and UseDefaultPort are stored independently; nothing here ties one to
      // the other.
      _licensePortNumber = (int)reader[1];
      _useDefaultPort = (bool)reader[2];
      _licenseServerName = (string)reader[3];
      // A DBNull in any of these ordinals would make its cast throw, since none of them is
      // null-checked.
      _timestamp = (byte[])reader[4];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal LicenseImpl(System.Guid ID, int LicensePortNumber, bool UseDefaultPort, string LicenseServerName)
    {
      // Context is not assigned by this constructor, unlike the reader constructor.
      _id = ID;
      _licensePortNumber = LicensePortNumber;
      _useDefaultPort = UseDefaultPort;
      _licenseServerName = LicenseServerName;
      SetNew();
      SetDirty();
    }

    public System.Guid ID
    {
      get { return _id; }
      set { _id = value; SetDirty(); }
    }

    public int LicensePortNumber
    {
      get { return _licensePortNumber; }
      set { _licensePortNumber = value; SetDirty(); }
    }

    public bool UseDefaultPort
    {
      get { return _useDefaultPort; }
      set { _useDefaultPort = value; SetDirty(); }
    }

    public string LicenseServerName
    {
      get { return _licenseServerName; }
      set { _licenseServerName = value; SetDirty(); }
    }

    public byte[] Timestamp
    {
      get { return _timestamp; }
    }

    protected override ICollection[] GetChildCollections(bool memoryOnly)
    {
      // Returns an empty array whether or not memoryOnly is set.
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
        // The key object is built lazily and then reused for every later read.
        if (_licensePrimaryKey == null)
          _licensePrimaryKey = new LicensePrimaryKeyImpl(this);
        return _licensePrimaryKey;
      }
    }
  }
}
