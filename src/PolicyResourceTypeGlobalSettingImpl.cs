/*
 * Holds one PolicyResourceTypeGlobalSetting row: a resource type, a setting and a value under a
 * parent policy. It is built either from a six-column reader row through Create, which may swap in
 * an object the Context returns, or as a new dirty record. In the second case PolicyID stays unset
 * until a policy's Added handler assigns it. Property setters mark the row dirty, and the Policy
 * reference is loaded on demand by _policyID.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one PolicyResourceTypeGlobalSetting row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class PolicyResourceTypeGlobalSettingImpl : DBEntity, IPolicyResourceTypeGlobalSetting
  {
    private System.Guid _id;
    private System.Guid _policyID;
    private string _resourceType;
    private string _setting;
    private string _value;
    private byte[] _timestamp = null;
    private object _policyResourceTypeGlobalSettingPrimaryKey = null;
    /// <summary>
    /// This parent reference is set by PolicyImpl's Added handler or read lazily through the
    /// Context.
    /// </summary>
    private IPolicy _policy;

    public static PolicyResourceTypeGlobalSettingImpl Create(Context context, IDataReader reader)
    {
      PolicyResourceTypeGlobalSettingImpl newObj = new PolicyResourceTypeGlobalSettingImpl(context, reader);
      if (context == null)
        return newObj;
      PolicyResourceTypeGlobalSettingImpl obj = (PolicyResourceTypeGlobalSettingImpl)context.ReplaceIfNeeded(newObj);
      // A null result from ReplaceIfNeeded keeps the freshly read object.
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private PolicyResourceTypeGlobalSettingImpl(Context context, IDataReader reader)
    {
      Context = context;
      _id = (System.Guid)reader[0];
      _policyID = (System.Guid)reader[1];
      _resourceType = (string)reader[2];
      _setting = (string)reader[3];
      _value = (string)reader[4];
      // Index 5 is the row timestamp; a DBNull here or in any earlier column fails its cast.
      _timestamp = (byte[])reader[5];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal PolicyResourceTypeGlobalSettingImpl(System.Guid ID, string ResourceType, string Setting, string Value)
    {
      _id = ID;
      _resourceType = ResourceType;
      _setting = Setting;
      _value = Value;
      // No Context is set here, so the Policy getter returns null until a parent is assigned or a
      // context is set.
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
      // Changing PolicyID does not reset a Policy already cached in _policy.
      set { _policyID = value; SetDirty(); }
    }

    public string ResourceType
    {
      get { return _resourceType; }
      set { _resourceType = value; SetDirty(); }
    }

    public string Setting
    {
      get { return _setting; }
      set { _setting = value; SetDirty(); }
    }

    public string Value
    {
      get { return _value; }
      set { _value = value; SetDirty(); }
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
        // With no Context and no parent set, this returns null. If the lookup returns null,
        // _policy stays null and the lookup runs again on the next read.
        if (_policy == null && Context != null)
          _policy = ((Context)Context).Policy.GetByPrimaryKey(_policyID);
        return _policy;
      }
      // Assigning the parent neither marks the row dirty nor changes PolicyID.
      set { _policy = value; }
    }

    protected override ICollection[] GetChildCollections(bool memoryOnly)
    {
      // A setting has no child lists.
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
        if (_policyResourceTypeGlobalSettingPrimaryKey == null)
          _policyResourceTypeGlobalSettingPrimaryKey = new PolicyResourceTypeGlobalSettingPrimaryKeyImpl(this);
        return _policyResourceTypeGlobalSettingPrimaryKey;
      }
    }
  }
}
