using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one PSServer row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class PSServerImpl : DBEntity, IPSServer
  {
    private System.Guid _id;
    private string _name;
    private System.Guid _psFarmID;
    private int _orderNumber;
    private byte[] _timestamp = null;
    private object _psServerPrimaryKey = null;
    private IPSFarm _psFarm;

    public static PSServerImpl Create(Context context, IDataReader reader)
    {
      PSServerImpl newObj = new PSServerImpl(context, reader);
      if (context == null)
        return newObj;
      PSServerImpl obj = (PSServerImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private PSServerImpl(Context context, IDataReader reader)
    {
      Context = context;
      _id = (System.Guid)reader[0];
      _name = (string)reader[1];
      _psFarmID = (System.Guid)reader[2];
      _orderNumber = (int)reader[3];
      _timestamp = (byte[])reader[4];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal PSServerImpl(System.Guid ID, string Name, int OrderNumber)
    {
      _id = ID;
      _name = Name;
      _orderNumber = OrderNumber;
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

    public System.Guid PSFarmID
    {
      get { return _psFarmID; }
      set { _psFarmID = value; SetDirty(); }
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
        if (_psServerPrimaryKey == null)
          _psServerPrimaryKey = new PSServerPrimaryKeyImpl(this);
        return _psServerPrimaryKey;
      }
    }
  }
}
