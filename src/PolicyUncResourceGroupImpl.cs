/*
 * Holds one PolicyUncResourceGroup row and owns its PolicyUnc children. AddPolicyUnc adds straight
 * to the loaded list, or to a buffer when the list has not been read yet. The PolicyUncs getter
 * loads the list, queried through the context for a stored group or empty otherwise, then moves
 * the buffer in. PolicyUncAdded, wired to both lists, sets each child's group ID and parent and
 * calls PropagateContext.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one PolicyUncResourceGroup row, with change tracking inherited from DBEntity.
  /// </summary>
  [ChildType(typeof(PolicyUncImpl))]
  internal class PolicyUncResourceGroupImpl : DBEntity, IPolicyUncResourceGroup
  {
    private System.Guid _id;
    private string _name;
    private string _description;
    private bool _descriptionIsNull;
    private byte[] _timestamp = null;
    private object _policyUncResourceGroupPrimaryKey = null;
    /// <summary>
    /// Child list; stays null until PolicyUncs is first read.
    /// </summary>
    private PolicyUncCollection _policyUncs;
    /// <summary>
    /// Holds children added before _policyUncs exists; cleared once the getter moves them.
    /// </summary>
    private PolicyUncCollection _newPolicyUncs;

    public static PolicyUncResourceGroupImpl Create(Context context, IDataReader reader)
    {
      PolicyUncResourceGroupImpl newObj = new PolicyUncResourceGroupImpl(context, reader);
      if (context == null)
        return newObj;
      PolicyUncResourceGroupImpl obj = (PolicyUncResourceGroupImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private PolicyUncResourceGroupImpl(Context context, IDataReader reader)
    {
      Context = context;
      _id = (System.Guid)reader[0];
      _name = (string)reader[1];
      // Only the description may be DBNull here; the flag is set and _description stays null.
      if (reader.IsDBNull(2))
        _descriptionIsNull = true;
      else
        _description = (string)reader[2];
      _timestamp = (byte[])reader[3];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal PolicyUncResourceGroupImpl(System.Guid ID, string Name)
    {
      _id = ID;
      _name = Name;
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

    public PolicyUncCollection PolicyUncs
    {
      get
      {
        if (_policyUncs == null)
        {
          // A stored group with a context queries its children by ID; a new group, or one with no
          // context, starts with an empty list.
          if (!IsNew && Context != null)
            _policyUncs = ((Context)Context).PolicyUnc.GetByPolicyUncResourceGroupID(ID);
          else
            _policyUncs = new PolicyUncCollection();
          _policyUncs.Added += PolicyUncAdded;
        }
        // Each move raises Added again, so PolicyUncAdded repeats for buffered children with the
        // same values. Example: one child buffered on a new group means the first read returns a
        // list of 1 and clears the buffer.
        if (_newPolicyUncs != null)
        {
          foreach (IPolicyUnc c in _newPolicyUncs)
            _policyUncs.Add(c);
          _newPolicyUncs = null;
        }
        return _policyUncs;
      }
    }

    public void AddPolicyUnc(IPolicyUnc PolicyUnc)
    {
      if (_policyUncs != null)
      {
        _policyUncs.Add(PolicyUnc);
        return;
      }
      if (_newPolicyUncs == null)
      {
        _newPolicyUncs = new PolicyUncCollection();
        // The same handler is attached, so buffered children are tied to this group straight away.
        _newPolicyUncs.Added += PolicyUncAdded;
      }
      _newPolicyUncs.Add(PolicyUnc);
    }

    private void PolicyUncAdded(PolicyUncImpl child)
    {
      // Copies the group's current ID, marking the child dirty; later edits to the group's ID do
      // not reach the child.
      child.PolicyUncResourceGroupID = ID;
      child.PolicyUncResourceGroup = this;
      PropagateContext(this, child);
    }

    protected override ICollection[] GetChildCollections(bool memoryOnly)
    {
      // With memoryOnly the field is returned as is: null if never read, and buffered children
      // left out. Otherwise the getter runs, which may query and then moves the buffer.
      if (memoryOnly)
        return new ICollection[] { _policyUncs };
      return new ICollection[] { PolicyUncs };
    }

    protected override DBEntity[] GetParents(bool memoryOnly)
    {
      return new DBEntity[0];
    }

    public override object PrimaryKey
    {
      get
      {
        if (_policyUncResourceGroupPrimaryKey == null)
          _policyUncResourceGroupPrimaryKey = new PolicyUncResourceGroupPrimaryKeyImpl(this);
        return _policyUncResourceGroupPrimaryKey;
      }
    }
  }
}
