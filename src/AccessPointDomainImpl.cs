using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one AccessPointDomain row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class AccessPointDomainImpl : DBEntity, IAccessPointDomain
  {
    private System.Guid _id;
    private System.Guid _accessPointID;
    private string _name;
    private byte[] _timestamp = null;
    private object _accessPointDomainPrimaryKey = null;
    private IAccessPoint _accessPoint;

    public static AccessPointDomainImpl Create(Context context, IDataReader reader)
    {
      AccessPointDomainImpl newObj = new AccessPointDomainImpl(context, reader);
      if (context == null)
        return newObj;
      AccessPointDomainImpl obj = (AccessPointDomainImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private AccessPointDomainImpl(Context context, IDataReader reader)
    {
      Context = context;
      _id = (System.Guid)reader[0];
      _accessPointID = (System.Guid)reader[1];
      _name = (string)reader[2];
      _timestamp = (byte[])reader[3];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal AccessPointDomainImpl(System.Guid ID, string Name)
    {
      _id = ID;
      _name = Name;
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

    public string Name
    {
      get { return _name; }
      set { _name = value; SetDirty(); }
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
        if (_accessPointDomainPrimaryKey == null)
          _accessPointDomainPrimaryKey = new AccessPointDomainPrimaryKeyImpl(this);
        return _accessPointDomainPrimaryKey;
      }
    }
  }
}
