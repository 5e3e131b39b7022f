using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one AccessPointPSFarm row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class AccessPointPSFarmImpl : DBEntity, IAccessPointPSFarm
  {
    private System.Guid _id;
    private System.Guid _accessPointID;
    private System.Guid _psFarmID;
    private int _order;
    private byte[] _timestamp = null;
    private object _accessPointPSFarmPrimaryKey = null;
    private IAccessPoint _accessPoint;
    private IPSFarm _psFarm;

    public static AccessPointPSFarmImpl Create(Context context, IDataReader reader)
    {
      AccessPointPSFarmImpl newObj = new AccessPointPSFarmImpl(context, reader);
      if (context == null)
        return newObj;
      AccessPointPSFarmImpl obj = (AccessPointPSFarmImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private AccessPointPSFarmImpl(Context context, IDataReader reader)
    {
      Context = context;
      _id = (System.Guid)reader[0];
      _accessPointID = (System.Guid)reader[1];
      _psFarmID = (System.Guid)reader[2];
      _order = (int)reader[3];
      _timestamp = (byte[])reader[4];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal AccessPointPSFarmImpl(System.Guid ID, int Order)
    {
      _id = ID;
      _order = Order;
      SetNew();
      SetDirty();
    }

    public System.Guid ID
    {
      get { return _id; }
      set { _id = value; SetDirty(); }
    }

    public System.Guid AccessPointID
    {
      get { return _accessPointID; }
      set { _accessPointID = value; SetDirty(); }
    }

    public System.Guid PSFarmID
    {
      get { return _psFarmID; }
      set { _psFarmID = value; SetDirty(); }
    }

    public int Order
    {
      get { return _order; }
      set { _order = value; SetDirty(); }
    }

    public byte[] Timestamp
    {
      get { return _timestamp; }
    }

    /// <summary>
    /// The parent AccessPoint, read through the context on first use when no parent was set.
    /// </summary>
    public IAccessPoint AccessPoint
    {
      get
      {
        if (_accessPoint == null && Context != null)
          _accessPoint = ((Context)Context).AccessPoint.GetByPrimaryKey(_accessPointID);
        return _accessPoint;
      }
      set { _accessPoint = value; }
    }

    /// <summary>
    /// The parent PSFarm, read through the context on first use when no parent was set.
    /// </summary>
    public IPSFarm PSFarm
    {
      get
      {
        if (_psFarm == null && Context != null)
          _psFarm = ((Context)Context).PSFarm.GetByPrimaryKey(_psFarmID);
        return _psFarm;
      }
      set { _psFarm = value; }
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
        if (_accessPointPSFarmPrimaryKey == null)
          _accessPointPSFarmPrimaryKey = new AccessPointPSFarmPrimaryKeyImpl(this);
        return _accessPointPSFarmPrimaryKey;
      }
    }
  }
}
