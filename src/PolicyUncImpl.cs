/*
 * Holds one PolicyUnc row. Stored rows come in through Create, which reads columns by position and
 * lets the context substitute a replacement instance. New rows come from the ID-taking
 * constructor. Each data setter flags the row dirty, and the parent group is read lazily through
 * the context from the stored group ID.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one PolicyUnc row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class PolicyUncImpl : DBEntity, IPolicyUnc
  {
    private System.Guid _id;
    private System.Guid _policyUncResourceGroupID;
    private string _displayName;
    private string _uncPath;
    private bool _publish;
    private byte[] _timestamp = null;
    private object _policyUncPrimaryKey = null;
    private IPolicyUncResourceGroup _policyUncResourceGroup;

    public static PolicyUncImpl Create(Context context, IDataReader reader)
    {
      // The new instance is built before the context is asked; a null from ReplaceIfNeeded keeps
      // it.
      PolicyUncImpl newObj = new PolicyUncImpl(context, reader);
      if (context == null)
        return newObj;
      PolicyUncImpl obj = (PolicyUncImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private PolicyUncImpl(Context context, IDataReader reader)
    {
      Context = context;
      _id = (System.Guid)reader[0];
      // All columns here are cast directly, so a DBNull in any of them throws
      // InvalidCastException.
      _policyUncResourceGroupID = (System.Guid)reader[1];
      _displayName = (string)reader[2];
      _uncPath = (string)reader[3];
      _publish = (bool)reader[4];
      _timestamp = (byte[])reader[5];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal PolicyUncImpl(System.Guid ID, string DisplayName, string UncPath, bool Publish)
    {
      // No group ID is taken; it is written when the row joins a group's PolicyUncs through that
      // group's Added handler.
      _id = ID;
      _displayName = DisplayName;
      _uncPath = UncPath;
      _publish = Publish;
      SetNew();
      SetDirty();
    }

    public System.Guid ID
    {
      get { return _id; }
      set { _id = value; SetDirty(); }
    }

    public System.Guid PolicyUncResourceGroupID
    {
      get { return _policyUncResourceGroupID; }
      set { _policyUncResourceGroupID = value; SetDirty(); }
    }

    public string DisplayName
    {
      get { return _displayName; }
      set { _displayName = value; SetDirty(); }
    }

    public string UncPath
    {
      get { return _uncPath; }
      set { _uncPath = value; SetDirty(); }
    }

    public bool Publish
    {
      get { return _publish; }
      set { _publish = value; SetDirty(); }
    }

    public byte[] Timestamp
    {
      get { return _timestamp; }
    }

    /// <summary>
    /// The parent PolicyUncResourceGroup, read through the context on first use when no parent was set.
    /// </summary>
    public IPolicyUncResourceGroup PolicyUncResourceGroup
    {
      get
      {
        // Fetched once by the stored group ID and cached; stays null with no context and no parent
        // set, and is not refreshed if the ID changes later.
        if (_policyUncResourceGroup == null && Context != null)
          _policyUncResourceGroup = ((Context)Context).PolicyUncResourceGroup.GetByPrimaryKey(_policyUncResourceGroupID);
        return _policyUncResourceGroup;
      }
      // Changes only the reference: PolicyUncResourceGroupID keeps its value and no dirty flag is
      // set.
      set { _policyUncResourceGroup = value; }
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
        // Created from the ID at first read and reused after that.
        if (_policyUncPrimaryKey == null)
          _policyUncPrimaryKey = new PolicyUncPrimaryKeyImpl(this);
        return _policyUncPrimaryKey;
      }
    }
  }
}
