/*
 * Holds one Policy row and its three child lists: resources, resource type global settings and
 * roles. A row comes either from a data reader through Create, or from the value constructor as a
 * new, dirty record. Each child list is read through the Context on first access unless the policy
 * is new or has no context. Children added before that read wait in a pending list, which the
 * getter merges in later. Every child that enters a list passes through an Added handler that sets
 * its PolicyID, its Policy back-reference and its context.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one Policy row, with change tracking inherited from DBEntity.
  /// </summary>
  [ChildType(typeof(PolicyResourceImpl))]
  [ChildType(typeof(PolicyResourceTypeGlobalSettingImpl))]
  [ChildType(typeof(PolicyRoleImpl))]
  internal class PolicyImpl : DBEntity, IPolicy
  {
    private System.Guid _id;
    private string _name;
    private string _description;
    private System.Guid _filterID;
    private byte[] _timestamp = null;
    /// <summary>
    /// PrimaryKey builds this on first read and then keeps it, so it holds ID as it was at that
    /// moment.
    /// </summary>
    private object _policyPrimaryKey = null;
    private PolicyResourceCollection _policyResources;
    /// <summary>
    /// Holds children added before PolicyResources was first read; the getter moves them into
    /// _policyResources and then clears this field.
    /// </summary>
    private PolicyResourceCollection _newPolicyResources;
    private PolicyResourceTypeGlobalSettingCollection _policyResourceTypeGlobalSettings;
    private PolicyResourceTypeGlobalSettingCollection _newPolicyResourceTypeGlobalSettings;
    private PolicyRoleCollection _policyRoles;
    private PolicyRoleCollection _newPolicyRoles;

    public static PolicyImpl Create(Context context, IDataReader reader)
    {
      PolicyImpl newObj = new PolicyImpl(context, reader);
      if (context == null)
        return newObj;
      // Whatever the context returns takes the place of the freshly read object; a null answer
      // keeps newObj.
      PolicyImpl obj = (PolicyImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private PolicyImpl(Context context, IDataReader reader)
    {
      Context = context;
      // The casts are positional, and a DBNull in any column throws InvalidCastException.
      _id = (System.Guid)reader[0];
      _name = (string)reader[1];
      _description = (string)reader[2];
      _filterID = (System.Guid)reader[3];
      _timestamp = (byte[])reader[4];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal PolicyImpl(System.Guid ID, string Name, string Description, System.Guid FilterID)
    {
      _id = ID;
      _name = Name;
      _description = Description;
      _filterID = FilterID;
      // Because the record is new and has no Context, its child getters start with empty lists
      // instead of querying.
      SetNew();
      SetDirty();
    }

    public System.Guid ID
    {
      get { return _id; }
      // This marks the row dirty but does not touch PolicyID on children already in a loaded list;
      // pending children pick up the new ID when the getter re-adds them.
      set { _id = value; SetDirty(); }
    }

    public string Name
    {
      get { return _name; }
      set { _name = value; SetDirty(); }
    }

    public string Description
    {
      get { return _description; }
      set { _description = value; SetDirty(); }
    }

    public System.Guid FilterID
    {
      get { return _filterID; }
      set { _filterID = value; SetDirty(); }
    }

    public byte[] Timestamp
    {
      get { return _timestamp; }
    }

    public PolicyResourceCollection PolicyResources
    {
      get
      {
        if (_policyResources == null)
        {
          // A stored policy with a context loads its resources by ID; a new policy, or one with no
          // context, starts with an empty list.
          if (!IsNew && Context != null)
            _policyResources = ((Context)Context).PolicyResource.GetByPolicyID(ID);
          else
            _policyResources = new PolicyResourceCollection();
          // The handler is hooked after the load, so only items added from now on run through
          // PolicyResourceAdded.
          _policyResources.Added += PolicyResourceAdded;
        }
        if (_newPolicyResources != null)
        {
          // Each pending child already went through the handler when it was buffered; re-adding it
          // fires the handler again on the main list, which refreshes PolicyID with the current
          // ID.
          foreach (IPolicyResource c in _newPolicyResources)
            _policyResources.Add(c);
          _newPolicyResources = null;
        }
        return _policyResources;
      }
    }

    public void AddPolicyResource(IPolicyResource PolicyResource)
    {
      // Once the list is loaded, the child goes straight into it so the handler runs at once.
      if (_policyResources != null)
      {
        _policyResources.Add(PolicyResource);
        return;
      }
      // Otherwise the child is buffered without reading the stored children; the buffer carries
      // the same handler, so the child is linked to this policy immediately.
      if (_newPolicyResources == null)
      {
        _newPolicyResources = new PolicyResourceCollection();
        _newPolicyResources.Added += PolicyResourceAdded;
      }
      _newPolicyResources.Add(PolicyResource);
    }

    private void PolicyResourceAdded(PolicyResourceImpl child)
    {
      // Runs for every child that enters either the buffer or the loaded list.
      child.PolicyID = ID;
      child.Policy = this;
      PropagateContext(this, child);
    }

    public PolicyResourceTypeGlobalSettingCollection PolicyResourceTypeGlobalSettings
    {
      get
      {
        if (_policyResourceTypeGlobalSettings == null)
        {
          // The same load-or-empty rule as PolicyResources, keyed by ID.
          if (!IsNew && Context != null)
            _policyResourceTypeGlobalSettings = ((Context)Context).PolicyResourceTypeGlobalSetting.GetByPolicyID(ID);
          else
            _policyResourceTypeGlobalSettings = new PolicyResourceTypeGlobalSettingCollection();
          _policyResourceTypeGlobalSettings.Added += PolicyResourceTypeGlobalSettingAdded;
        }
        if (_newPolicyResourceTypeGlobalSettings != null)
        {
          foreach (IPolicyResourceTypeGlobalSetting c in _newPolicyResourceTypeGlobalSettings)
            _policyResourceTypeGlobalSettings.Add(c);
          _newPolicyResourceTypeGlobalSettings = null;
        }
        return _policyResourceTypeGlobalSettings;
      }
    }

    public void AddPolicyResourceTypeGlobalSetting(IPolicyResourceTypeGlobalSetting PolicyResourceTypeGlobalSetting)
    {
      if (_policyResourceTypeGlobalSettings != null)
      {
        _policyResourceTypeGlobalSettings.Add(PolicyResourceTypeGlobalSetting);
        return;
      }
      if (_newPolicyResourceTypeGlobalSettings == null)
      {
        _newPolicyResourceTypeGlobalSettings = new PolicyResourceTypeGlobalSettingCollection();
        _newPolicyResourceTypeGlobalSettings.Added += PolicyResourceTypeGlobalSettingAdded;
      }
      _newPolicyResourceTypeGlobalSettings.Add(PolicyResourceTypeGlobalSetting);
    }

    private void PolicyResourceTypeGlobalSettingAdded(PolicyResourceTypeGlobalSettingImpl child)
    {
      child.PolicyID = ID;
      child.Policy = this;
      PropagateContext(this, child);
    }

    public PolicyRoleCollection PolicyRoles
    {
      get
      {
        if (_policyRoles == null)
        {
          if (!IsNew && Context != null)
            _policyRoles = ((Context)Context).PolicyRole.GetByPolicyID(ID);
          else
            _policyRoles = new PolicyRoleCollection();
          _policyRoles.Added += PolicyRoleAdded;
        }
        if (_newPolicyRoles != null)
        {
          foreach (IPolicyRole c in _newPolicyRoles)
            _policyRoles.Add(c);
          _newPolicyRoles = null;
        }
        return _policyRoles;
      }
    }

    public void AddPolicyRole(IPolicyRole PolicyRole)
    {
      if (_policyRoles != null)
      {
        _policyRoles.Add(PolicyRole);
        return;
      }
      if (_newPolicyRoles == null)
      {
        _newPolicyRoles = new PolicyRoleCollection();
        _newPolicyRoles.Added += PolicyRoleAdded;
      }
      _newPolicyRoles.Add(PolicyRole);
    }

    private void PolicyRoleAdded(PolicyRoleImpl child)
    {
      child.PolicyID = ID;
      child.Policy = this;
      PropagateContext(this, child);
    }

    protected override ICollection[] GetChildCollections(bool memoryOnly)
    {
      // With memoryOnly set, only lists already built are returned, which can include null entries
      // and leaves the pending buffers out; otherwise the getters run, which may query through the
      // Context and flush the buffers.
      if (memoryOnly)
        return new ICollection[] { _policyResources, _policyResourceTypeGlobalSettings, _policyRoles };
      return new ICollection[] { PolicyResources, PolicyResourceTypeGlobalSettings, PolicyRoles };
    }

    protected override DBEntity[] GetParents(bool memoryOnly)
    {
      // A policy has no parent entities.
      return new DBEntity[0];
    }

    public override object PrimaryKey
    {
      get
      {
        if (_policyPrimaryKey == null)
          _policyPrimaryKey = new PolicyPrimaryKeyImpl(this);
        return _policyPrimaryKey;
      }
    }
  }
}
