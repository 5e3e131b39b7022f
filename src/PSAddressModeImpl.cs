/*
 * Turns one PSAddressMode row into a tracked entity, or builds a new unsaved one. Rows enter
 * through Create, which lets the context swap in an instance it already holds. Each setter calls
 * SetDirty so DBEntity can track the change. The PSFarm parent is fetched lazily through the
 * context by PSFarmID.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one PSAddressMode row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class PSAddressModeImpl : DBEntity, IPSAddressMode
  {
    private System.Guid _id;
    private System.Guid _psFarmID;
    private string _clientIP;
    private string _addressingMode;
    private int _orderNumber;
    private byte[] _timestamp = null;
    private object _psAddressModePrimaryKey = null;
    private IPSFarm _psFarm;

    public static PSAddressModeImpl Create(Context context, IDataReader reader)
    {
      // The row is always read into a fresh object first. ReplaceIfNeeded may return an instance
      // the context already has for that row, and that one is returned instead; a null answer
      // falls back to the fresh object.
      PSAddressModeImpl newObj = new PSAddressModeImpl(context, reader);
      if (context == null)
        return newObj;
      PSAddressModeImpl obj = (PSAddressModeImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private PSAddressModeImpl(Context context, IDataReader reader)
    {
      // Columns are read by position, 0 to 5. A DBNull in any of them makes the cast throw
      // InvalidCastException, since no IsDBNull check is made.
      Context = context;
      _id = (System.Guid)reader[0];
      _psFarmID = (System.Guid)reader[1];
      _clientIP = (string)reader[2];
      _addressingMode = (string)reader[3];
      _orderNumber = (int)reader[4];
      _timestamp = (byte[])reader[5];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal PSAddressModeImpl(System.Guid ID, string ClientIP, string AddressingMode, int OrderNumber)
    {
      // PSFarmID keeps Guid.Empty here and Context is not assigned, so PSFarm can load only if a
      // parent or context is supplied later.
      _id = ID;
      _clientIP = ClientIP;
      _addressingMode = AddressingMode;
      _orderNumber = OrderNumber;
      SetNew();
      SetDirty();
    }

    public System.Guid ID
    {
      get { return _id; }
      set { _id = value; SetDirty(); }
    }

    public System.Guid PSFarmID
    {
      get { return _psFarmID; }
      set { _psFarmID = value; SetDirty(); }
    }

    public string ClientIP
    {
      get { return _clientIP; }
      set { _clientIP = value; SetDirty(); }
    }

    public string AddressingMode
    {
      get { return _addressingMode; }
      set { _addressingMode = value; SetDirty(); }
    }

    public int OrderNumber
    {
      get { return _orderNumber; }
      set { _orderNumber = value; SetDirty(); }
    }

    public byte[] Timestamp
    {
      get { return _timestamp; }
    }

    /// <summary>
    /// The parent PSFarm, read through the context on first use when no parent was set.
    /// </summary>
    public IPSFarm PSFarm
    {
      get
      {
        // The lookup runs only while nothing is cached; once a parent is held, later changes to
        // PSFarmID do not refresh it.
        if (_psFarm == null && Context != null)
          _psFarm = ((Context)Context).PSFarm.GetByPrimaryKey(_psFarmID);
        return _psFarm;
      }
      // The setter only caches the object; PSFarmID and the dirty flag stay as they were.
      set { _psFarm = value; }
    }

    protected override ICollection[] GetChildCollections(bool memoryOnly)
    {
      // Returns an empty array whatever memoryOnly is, so no children are reported.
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
        // Built on first read and then reused, so every caller gets the same key object.
        if (_psAddressModePrimaryKey == null)
          _psAddressModePrimaryKey = new PSAddressModePrimaryKeyImpl(this);
        return _psAddressModePrimaryKey;
      }
    }
  }
}
