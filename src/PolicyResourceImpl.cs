using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one PolicyResource row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class PolicyResourceImpl : DBEntity, IPolicyResource
  {
    private System.Guid _id;
    private System.Guid _policyID;
    private System.Guid _resourceID;
    private string _resourceType;
    private byte[] _timestamp = null;
    private object _policyResourcePrimaryKey = null;
    private IPolicy _policy;

    public static PolicyResourceImpl Create(Context context, IDataReader reader)
    {
      PolicyResourceImpl newObj = new PolicyResourceImpl(context, reader);
      if (context == null)
        return newObj;
      PolicyResourceImpl obj = (PolicyResourceImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private PolicyResourceImpl(Context context, IDataReader reader)
    {
      Context = context;
      _id = (System.Guid)reader[0];
      _policyID = (System.Guid)reader[1];
      _resourceID = (System.Guid)reader[2];
      _resourceType = (string)reader[3];
      _timestamp = (byte[])reader[4];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal PolicyResourceImpl(System.Guid ID, System.Guid ResourceID, string ResourceType)
    {
      _id = ID;
      _resourceID = ResourceID;
      _resourceType = ResourceType;
      SetNew();
      SetDirty();
    }

    public System.Guid ID
    {
      get { return _id; }
      set { _id = value; SetDirty(); }
    }

    public System.Guid PolicyID
    {
      get { return _policyID; }
      set { _policyID = value; SetDirty(); }
    }

    public System.Guid ResourceID
    {
      get { return _resourceID; }
      set { _resourceID = value; SetDirty(); }
    }

    public string ResourceType
    {
      get { return _resourceType; }
      set { _resourceType = value; SetDirty(); }
    }

    public byte[] Timestamp
    {
      get { return _timestamp; }
    }

    /// <summary>
    /// The parent Policy, read through the context on first use when no parent was set.
    /// </summary>
    public IPolicy Policy
    {
      get
      {
        if (_policy == null && Context != null)
          _policy = ((Context)Context).Policy.GetByPrimaryKey(_policyID);
        return _policy;
      }
      set { _policy = value; }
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
        if (_policyResourcePrimaryKey == null)
          _policyResourcePrimaryKey = new PolicyResourcePrimaryKeyImpl(this);
        return _policyResourcePrimaryKey;
      }
    }
  }
}
