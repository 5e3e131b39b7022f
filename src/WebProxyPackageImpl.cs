/*
 * Holds one WebProxyPackage row in memory: each column setter marks the entity dirty, and it owns
 * two child lists, policy URLs and package blobs. Rows enter through Create, new records through
 * the full constructor. Each child list is loaded on the first read of its property, or created
 * empty for a new or context-less package; children added before that wait in a pending list and
 * are moved in on that read. On each insert the list's Added handler stamps the child with this
 * package's ID, itself as parent and its context.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one WebProxyPackage row, with change tracking inherited from DBEntity.
  /// </summary>
  [ChildType(typeof(PolicyUrlImpl))]
  [ChildType(typeof(WebProxyPackageBlobImpl))]
  internal class WebProxyPackageImpl : DBEntity, IWebProxyPackage
  {
    private System.Guid _id;
    private string _name;
    private int _passThroughAuthenticationType;
    private bool _readOnlyPackage;
    private bool _visible;
    private bool _emailApp;
    private bool _manageServerCookies;
    private string _cookieNames;
    private byte[] _timestamp = null;
    private object _webProxyPackagePrimaryKey = null;
    private PolicyUrlCollection _policyUrls;
    private PolicyUrlCollection _newPolicyUrls;
    private WebProxyPackageBlobCollection _webProxyPackageBlobs;
    private WebProxyPackageBlobCollection _newWebProxyPackageBlobs;

    public static WebProxyPackageImpl Create(Context context, IDataReader reader)
    {
      WebProxyPackageImpl newObj = new WebProxyPackageImpl(context, reader);
      if (context == null)
        return newObj;
      // ReplaceIfNeeded may return an instance the context already holds for this key, which is
      // returned in place of the row just read; null keeps the new one.
      WebProxyPackageImpl obj = (WebProxyPackageImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private WebProxyPackageImpl(Context context, IDataReader reader)
    {
      Context = context;
      // Columns are read by position 0 to 8 with direct casts and no DBNull checks, so a NULL Name
      // or CookieNames throws InvalidCastException.
      _id = (System.Guid)reader[0];
      _name = (string)reader[1];
      _passThroughAuthenticationType = (int)reader[2];
      _readOnlyPackage = (bool)reader[3];
      _visible = (bool)reader[4];
      _emailApp = (bool)reader[5];
      _manageServerCookies = (bool)reader[6];
      _cookieNames = (string)reader[7];
      _timestamp = (byte[])reader[8];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal WebProxyPackageImpl(System.Guid ID, string Name, int PassThroughAuthenticationType, bool ReadOnlyPackage, bool Visible, bool EmailApp, bool ManageServerCookies, string CookieNames)
    {
      _id = ID;
      _name = Name;
      _passThroughAuthenticationType = PassThroughAuthenticationType;
      _readOnlyPackage = ReadOnlyPackage;
      _visible = Visible;
      _emailApp = EmailApp;
      _manageServerCookies = ManageServerCookies;
      _cookieNames = CookieNames;
      SetNew();
      SetDirty();
    }

    public System.Guid ID
    {
      get { return _id; }
      // Changing ID after PrimaryKey was first read leaves the cached key on the old value, and
      // children already stamped keep the old ID too.
      set { _id = value; SetDirty(); }
    }

    public string Name
    {
      get { return _name; }
      set { _name = value; SetDirty(); }
    }

    public int PassThroughAuthenticationType
    {
      get { return _passThroughAuthenticationType; }
      set { _passThroughAuthenticationType = value; SetDirty(); }
    }

    public bool ReadOnlyPackage
    {
      get { return _readOnlyPackage; }
      set { _readOnlyPackage = value; SetDirty(); }
    }

    public bool Visible
    {
      get { return _visible; }
      set { _visible = value; SetDirty(); }
    }

    public bool EmailApp
    {
      get { return _emailApp; }
      set { _emailApp = value; SetDirty(); }
    }

    public bool ManageServerCookies
    {
      get { return _manageServerCookies; }
      set { _manageServerCookies = value; SetDirty(); }
    }

    public string CookieNames
    {
      get { return _cookieNames; }
      set { _cookieNames = value; SetDirty(); }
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
          // A new package has no stored rows, so it and a package without a context start with an
          // empty list; otherwise policy URLs are fetched by their ApplicationType column, the
          // same field PolicyUrlAdded sets to this ID.
          if (!IsNew && Context != null)
            _policyUrls = ((Context)Context).PolicyUrl.GetByApplicationType(ID);
          else
            _policyUrls = new PolicyUrlCollection();
          // Subscribed once, when the list is created, so every later insert is stamped by
          // PolicyUrlAdded.
          _policyUrls.Added += PolicyUrlAdded;
        }
        if (_newPolicyUrls != null)
        {
          // Children queued by AddPolicyUrl are moved in here; adding them to the loaded list
          // raises Added again, so each is stamped a second time.
          foreach (IPolicyUrl c in _newPolicyUrls)
            _policyUrls.Add(c);
          _newPolicyUrls = null;
        }
        return _policyUrls;
      }
    }

    public void AddPolicyUrl(IPolicyUrl PolicyUrl)
    {
      // Once the list is loaded, adds go straight to it; before that they are queued, so adding
      // does not force a database read.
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
      child.ApplicationType = ID;
      child.WebProxyPackage = this;
      PropagateContext(this, child);
    }

    public WebProxyPackageBlobCollection WebProxyPackageBlobs
    {
      get
      {
        if (_webProxyPackageBlobs == null)
        {
          // Same lazy rule as PolicyUrls: blobs are fetched by WebProxyPackageID only for a stored
          // package with a context.
          if (!IsNew && Context != null)
            _webProxyPackageBlobs = ((Context)Context).WebProxyPackageBlob.GetByWebProxyPackageID(ID);
          else
            _webProxyPackageBlobs = new WebProxyPackageBlobCollection();
          _webProxyPackageBlobs.Added += WebProxyPackageBlobAdded;
        }
        if (_newWebProxyPackageBlobs != null)
        {
          // Queued blobs join the loaded list here and are stamped again through its Added
          // handler.
          foreach (IWebProxyPackageBlob c in _newWebProxyPackageBlobs)
            _webProxyPackageBlobs.Add(c);
          _newWebProxyPackageBlobs = null;
        }
        return _webProxyPackageBlobs;
      }
    }

    public void AddWebProxyPackageBlob(IWebProxyPackageBlob WebProxyPackageBlob)
    {
      if (_webProxyPackageBlobs != null)
      {
        _webProxyPackageBlobs.Add(WebProxyPackageBlob);
        return;
      }
      if (_newWebProxyPackageBlobs == null)
      {
        _newWebProxyPackageBlobs = new WebProxyPackageBlobCollection();
        _newWebProxyPackageBlobs.Added += WebProxyPackageBlobAdded;
      }
      _newWebProxyPackageBlobs.Add(WebProxyPackageBlob);
    }

    private void WebProxyPackageBlobAdded(WebProxyPackageBlobImpl child)
    {
      child.WebProxyPackageID = ID;
      child.WebProxyPackage = this;
      PropagateContext(this, child);
    }

    protected override ICollection[] GetChildCollections(bool memoryOnly)
    {
      // With memoryOnly the fields are returned as they are, so an entry is null for a list never
      // read and queued children are left out; otherwise the properties load both lists.
      if (memoryOnly)
        return new ICollection[] { _policyUrls, _webProxyPackageBlobs };
      return new ICollection[] { PolicyUrls, WebProxyPackageBlobs };
    }

    protected override DBEntity[] GetParents(bool memoryOnly)
    {
      return new DBEntity[0];
    }

    public override object PrimaryKey
    {
      get
      {
        if (_webProxyPackagePrimaryKey == null)
          _webProxyPackagePrimaryKey = new WebProxyPackagePrimaryKeyImpl(this);
        return _webProxyPackagePrimaryKey;
      }
    }
  }
}
