/*
 * Holds one LicenseHoldingServer record, read from a data reader through Create or built from
 * values as a new, dirty record. ServerID is a nullable column tracked with a separate flag:
 * reading DBNull or constructing from values sets the flag, and assigning ServerID clears it.
 * Setters mark the entity dirty, and the primary key is derived lazily from ID.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one LicenseHoldingServer row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class LicenseHoldingServerImpl : DBEntity, ILicenseHoldingServer
  {
    private System.Guid _id;
    private string _masterSessionID;
    private string _checkOutData;
    private System.Guid _serverID;
    /// <summary>
    /// True means ServerID has no value; _serverID then holds whatever it held before, or
    /// Guid.Empty if it was never set.
    /// </summary>
    private bool _serverIDIsNull;
    private byte[] _timestamp = null;
    private object _licenseHoldingServerPrimaryKey = null;

    public static LicenseHoldingServerImpl Create(Context context, IDataReader reader)
    {
      LicenseHoldingServerImpl newObj = new LicenseHoldingServerImpl(context, reader);
      if (context == null)
        return newObj;
      // A non-null result from the context replaces the object just read.
      LicenseHoldingServerImpl obj = (LicenseHoldingServerImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private LicenseHoldingServerImpl(Context context, IDataReader reader)
    {
      Context = context;
      _id = (System.Guid)reader[0];
      _masterSessionID = (string)reader[1];
      _checkOutData = (string)reader[2];
      // A DBNull ServerID sets only the flag and leaves _serverID at Guid.Empty.
      if (reader.IsDBNull(3))
        _serverIDIsNull = true;
      else
        _serverID = (System.Guid)reader[3];
      // The timestamp is the fifth column, after the four data columns.
      _timestamp = (byte[])reader[4];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal LicenseHoldingServerImpl(System.Guid ID, string MasterSessionID, string CheckOutData)
    {
      _id = ID;
      _masterSessionID = MasterSessionID;
      _checkOutData = CheckOutData;
      // A new record starts with no ServerID, since the constructor takes none.
      _serverIDIsNull = true;
      SetNew();
      SetDirty();
    }

    public System.Guid ID
    {
      get { return _id; }
      set { _id = value; SetDirty(); }
    }

    public string MasterSessionID
    {
      get { return _masterSessionID; }
      set { _masterSessionID = value; SetDirty(); }
    }

    public string CheckOutData
    {
      get { return _checkOutData; }
      set { _checkOutData = value; SetDirty(); }
    }

    public System.Guid ServerID
    {
      get { return _serverID; }
      set { _serverID = value; _serverIDIsNull = false; SetDirty(); }
    }

    /// <summary>
    /// Only true can be set: a value is given through the property itself.
    /// </summary>
    public bool ServerIDIsNull
    {
      get { return _serverIDIsNull; }
      set
      {
        if (!value)
          throw new ArgumentException("Can't set IsNull to false");
        // Only the flag changes; the old Guid stays readable through ServerID, so callers must
        // check this flag first.
        _serverIDIsNull = true;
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
        // Built once from the current ID and cached; a later change to ID is not carried into it.
        if (_licenseHoldingServerPrimaryKey == null)
          _licenseHoldingServerPrimaryKey = new LicenseHoldingServerPrimaryKeyImpl(this);
        return _licenseHoldingServerPrimaryKey;
      }
    }
  }
}
