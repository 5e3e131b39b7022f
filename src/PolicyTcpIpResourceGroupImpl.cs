/*
 * Holds one PolicyTcpIpResourceGroup row and owns its PolicyTcpIp children. Children added before
 * the child list is loaded wait in a buffer, so adding does not force a database read. Reading
 * PolicyTcpIps loads the list, from the context for a stored group or empty for a new one, and
 * moves the buffer into it. Both lists raise Added into PolicyTcpIpAdded, which points each child
 * at this group.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one PolicyTcpIpResourceGroup row, with change tracking inherited from DBEntity.
  /// </summary>
  [ChildType(typeof(PolicyTcpIpImpl))]
  internal class PolicyTcpIpResourceGroupImpl : DBEntity, IPolicyTcpIpResourceGroup
  {
    private System.Guid _id;
    private string _name;
    private int _tcpIpType;
    private string _description;
    private bool _descriptionIsNull;
    private byte[] _timestamp = null;
    private object _policyTcpIpResourceGroupPrimaryKey = null;
    /// <summary>
    /// Loaded child list; null until the PolicyTcpIps getter first runs.
    /// </summary>
    private PolicyTcpIpCollection _policyTcpIps;
    /// <summary>
    /// Children added while _policyTcpIps is still null; the getter moves them over and then drops
    /// this list.
    /// </summary>
    private PolicyTcpIpCollection _newPolicyTcpIps;

    public static PolicyTcpIpResourceGroupImpl Create(Context context, IDataReader reader)
    {
      PolicyTcpIpResourceGroupImpl newObj = new PolicyTcpIpResourceGroupImpl(context, reader);
      if (context == null)
        return newObj;
      PolicyTcpIpResourceGroupImpl obj = (PolicyTcpIpResourceGroupImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private PolicyTcpIpResourceGroupImpl(Context context, IDataReader reader)
    {
      Context = context;
      _id = (System.Guid)reader[0];
      _name = (string)reader[1];
      _tcpIpType = (int)reader[2];
      // Description is the only column checked for DBNull; a null sets the flag and leaves
      // _description null.
      if (reader.IsDBNull(3))
        _descriptionIsNull = true;
      else
        _description = (string)reader[3];
      _timestamp = (byte[])reader[4];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal PolicyTcpIpResourceGroupImpl(System.Guid ID, string Name, int TcpIpType)
    {
      _id = ID;
      _name = Name;
      _tcpIpType = TcpIpType;
      _descriptionIsNull = true;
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

    public int TcpIpType
    {
      get { return _tcpIpType; }
      set { _tcpIpType = value; SetDirty(); }
    }

    public string Description
    {
      get { return _description; }
      set { _description = value; _descriptionIsNull = false; SetDirty(); }
    }

    /// <summary>
    /// Only true can be set: a value is given through the property itself.
    /// </summary>
    public bool DescriptionIsNull
    {
      get { return _descriptionIsNull; }
      set
      {
        if (!value)
          throw new ArgumentException("Can't set IsNull to false");
        _descriptionIsNull = true;
        SetDirty();
      }
    }

    public byte[] Timestamp
    {
      get { return _timestamp; }
    }

    public PolicyTcpIpCollection PolicyTcpIps
    {
      get
      {
        if (_policyTcpIps == null)
        {
          // A new group has no stored children, and without a context nothing can be queried, so
          // both cases start with an empty list.
          if (!IsNew && Context != null)
            _policyTcpIps = ((Context)Context).PolicyTcpIp.GetByPolicyTcpIpResourceGroupID(ID);
          else
            _policyTcpIps = new PolicyTcpIpCollection();
          _policyTcpIps.Added += PolicyTcpIpAdded;
        }
        // Re-adding buffered children raises Added again, so PolicyTcpIpAdded runs twice for each;
        // it only reassigns the same values. Example: a new group gets AddPolicyTcpIp(a) and
        // AddPolicyTcpIp(b), and its first read here returns an empty list plus a and b, 2 items.
        if (_newPolicyTcpIps != null)
        {
          foreach (IPolicyTcpIp c in _newPolicyTcpIps)
            _policyTcpIps.Add(c);
          _newPolicyTcpIps = null;
        }
        return _policyTcpIps;
      }
    }

    public void AddPolicyTcpIp(IPolicyTcpIp PolicyTcpIp)
    {
      if (_policyTcpIps != null)
      {
        _policyTcpIps.Add(PolicyTcpIp);
        return;
      }
      if (_newPolicyTcpIps == null)
      {
        _newPolicyTcpIps = new PolicyTcpIpCollection();
        // The buffer uses the same handler, so a buffered child is linked to this group at once,
        // before any move.
        _newPolicyTcpIps.Added += PolicyTcpIpAdded;
      }
      _newPolicyTcpIps.Add(PolicyTcpIp);
    }

    private void PolicyTcpIpAdded(PolicyTcpIpImpl child)
    {
      // Copies the group's ID as it is now, which marks the child dirty; a later change to the
      // group's ID is not passed on.
      child.PolicyTcpIpResourceGroupID = ID;
      child.PolicyTcpIpResourceGroup = this;
      PropagateContext(this, child);
    }

    protected override ICollection[] GetChildCollections(bool memoryOnly)
    {
      // memoryOnly returns the field as is, so the array holds null if the list was never read,
      // and buffered children are left out. The other branch goes through the getter, which may
      // query and moves the buffer.
      if (memoryOnly)
        return new ICollection[] { _policyTcpIps };
      return new ICollection[] { PolicyTcpIps };
    }

    protected override DBEntity[] GetParents(bool memoryOnly)
    {
      return new DBEntity[0];
    }

    public override object PrimaryKey
    {
      get
      {
        if (_policyTcpIpResourceGroupPrimaryKey == null)
          _policyTcpIpResourceGroupPrimaryKey = new PolicyTcpIpResourceGroupPrimaryKeyImpl(this);
        return _policyTcpIpResourceGroupPrimaryKey;
      }
    }
  }
}
