/*
 * Holds one policy URL resource group row, read by column position from a data reader or built in
 * memory as new, and marks itself dirty on every property set. Its policy URLs load lazily through
 * the context. URLs added before that load wait in a pending collection and are merged into the
 * main one on the next read of PolicyUrls. Whenever either collection takes a child,
 * PolicyUrlAdded points the child at this group and shares the context with it.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one PolicyUrlResourceGroup row, with change tracking inherited from DBEntity.
  /// </summary>
  [ChildType(typeof(PolicyUrlImpl))]
  internal class PolicyUrlResourceGroupImpl : DBEntity, IPolicyUrlResourceGroup
  {
    private System.Guid _id;
    private string _name;
    private string _description;
    /// <summary>
    /// Tracks database null separately from _description; a null in the reader leaves the text null
    /// and sets this to true.
    /// </summary>
    private bool _descriptionIsNull;
    private bool _useWebProxy;
    private bool _sendUserAgent;
    private int _urlType;
    private string _initialPage;
    private byte[] _timestamp = null;
    /// <summary>
    /// Built on the first read of PrimaryKey and then kept, so it holds the ID from that moment.
    /// </summary>
    private object _policyUrlResourceGroupPrimaryKey = null;
    private PolicyUrlCollection _policyUrls;
    /// <summary>
    /// Holds children added while _policyUrls does not exist yet; the PolicyUrls getter merges and
    /// clears it.
    /// </summary>
    private PolicyUrlCollection _newPolicyUrls;

    public static PolicyUrlResourceGroupImpl Create(Context context, IDataReader reader)
    {
      PolicyUrlResourceGroupImpl newObj = new PolicyUrlResourceGroupImpl(context, reader);
      if (context == null)
        return newObj;
      // The context may hand back another instance to use instead; a null answer keeps the freshly
      // read one.
      PolicyUrlResourceGroupImpl obj = (PolicyUrlResourceGroupImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private PolicyUrlResourceGroupImpl(Context context, IDataReader reader)
    {
      Context = context;
      _id = (System.Guid)reader[0];
      _name = (string)reader[1];
      // Only the description column may be null; a DBNull in any other column makes its cast throw
      // InvalidCastException.
      if (reader.IsDBNull(2))
        _descriptionIsNull = true;
      else
        _description = (string)reader[2];
      _useWebProxy = (bool)reader[3];
      _sendUserAgent = (bool)reader[4];
      _urlType = (int)reader[5];
      _initialPage = (string)reader[6];
      _timestamp = (byte[])reader[7];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal PolicyUrlResourceGroupImpl(System.Guid ID, string Name, bool UseWebProxy, bool SendUserAgent, int UrlType, string InitialPage)
    {
      _id = ID;
      _name = Name;
      _useWebProxy = UseWebProxy;
      _sendUserAgent = SendUserAgent;
      _urlType = UrlType;
      _initialPage = InitialPage;
      // No description is taken here, so a new group starts with a null description.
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
        // The stored text is not cleared, so callers should read this flag, not Description, to
        // see whether the value is null.
        _descriptionIsNull = true;
        SetDirty();
      }
    }

    public bool UseWebProxy
    {
      get { return _useWebProxy; }
      set { _useWebProxy = value; SetDirty(); }
    }

    public bool SendUserAgent
    {
      get { return _sendUserAgent; }
      set { _sendUserAgent = value; SetDirty(); }
    }

    public int UrlType
    {
      get { return _urlType; }
      set { _urlType = value; SetDirty(); }
    }

    public string InitialPage
    {
      get { return _initialPage; }
      set { _initialPage = value; SetDirty(); }
    }

    public byte[] Timestamp
    {
      get { return _timestamp; }
    }

    public PolicyUrlCollection PolicyUrls
    {
      get
      {
        if (_policyUrls == null)
        {
          // A new group, or one without a context, has nothing to query, so it starts with an
          // empty collection.
          if (!IsNew && Context != null)
            _policyUrls = ((Context)Context).PolicyUrl.GetByPolicyUrlResourceGroupID(ID);
          else
            _policyUrls = new PolicyUrlCollection();
          _policyUrls.Added += PolicyUrlAdded;
        }
        // Pending children were already linked when they went into _newPolicyUrls. Adding them
        // here raises Added again on the main collection and links them a second time.
        if (_newPolicyUrls != null)
        {
          foreach (IPolicyUrl c in _newPolicyUrls)
            _policyUrls.Add(c);
          _newPolicyUrls = null;
        }
        return _policyUrls;
      }
    }

    public void AddPolicyUrl(IPolicyUrl PolicyUrl)
    {
      // Once the collection is loaded, children go straight in. Before that they are buffered, so
      // adding one does not force a database load.
      if (_policyUrls != null)
      {
        _policyUrls.Add(PolicyUrl);
        return;
      }
      if (_newPolicyUrls == null)
      {
        _newPolicyUrls = new PolicyUrlCollection();
        _newPolicyUrls.Added += PolicyUrlAdded;
      }
      _newPolicyUrls.Add(PolicyUrl);
    }

    private void PolicyUrlAdded(PolicyUrlImpl child)
    {
      // Sets the child's foreign key and its parent reference together, so both name this group's
      // current ID.
      child.PolicyUrlResourceGroupID = ID;
      child.PolicyUrlResourceGroup = this;
      PropagateContext(this, child);
    }

    protected override ICollection[] GetChildCollections(bool memoryOnly)
    {
      // memoryOnly avoids the lazy load. The entry is null if PolicyUrls was never read, and
      // pending children are left out.
      if (memoryOnly)
        return new ICollection[] { _policyUrls };
      return new ICollection[] { PolicyUrls };
    }

    protected override DBEntity[] GetParents(bool memoryOnly)
    {
      return new DBEntity[0];
    }

    public override object PrimaryKey
    {
      get
      {
        if (_policyUrlResourceGroupPrimaryKey == null)
          _policyUrlResourceGroupPrimaryKey = new PolicyUrlResourceGroupPrimaryKeyImpl(this);
        return _policyUrlResourceGroupPrimaryKey;
      }
    }
  }
}
