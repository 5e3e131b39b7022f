using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one PolicyUrl row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class PolicyUrlImpl : DBEntity, IPolicyUrl
  {
    private System.Guid _id;
    private System.Guid _policyUrlResourceGroupID;
    private string _url;
    private System.Guid _applicationType;
    private string _websiteAuthenticationType;
    private byte[] _timestamp = null;
    private object _policyUrlPrimaryKey = null;
    private IPolicyUrlResourceGroup _policyUrlResourceGroup;
    private IWebProxyPackage _webProxyPackage;

    public static PolicyUrlImpl Create(Context context, IDataReader reader)
    {
      PolicyUrlImpl newObj = new PolicyUrlImpl(context, reader);
      if (context == null)
        return newObj;
      PolicyUrlImpl obj = (PolicyUrlImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private PolicyUrlImpl(Context context, IDataReader reader)
    {
      Context = context;
      _id = (System.Guid)reader[0];
      _policyUrlResourceGroupID = (System.Guid)reader[1];
      _url = (string)reader[2];
      _applicationType = (System.Guid)reader[3];
      _websiteAuthenticationType = (string)reader[4];
      _timestamp = (byte[])reader[5];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal PolicyUrlImpl(System.Guid ID, string Url, string WebsiteAuthenticationType)
    {
      _id = ID;
      _url = Url;
      _websiteAuthenticationType = WebsiteAuthenticationType;
      SetNew();
      SetDirty();
    }

    public System.Guid ID
    {
      get { return _id; }
      set { _id = value; SetDirty(); }
    }

    public System.Guid PolicyUrlResourceGroupID
    {
      get { return _policyUrlResourceGroupID; }
      set { _policyUrlResourceGroupID = value; SetDirty(); }
    }

    public string Url
    {
      get { return _url; }
      set { _url = value; SetDirty(); }
    }

    public System.Guid ApplicationType
    {
      get { return _applicationType; }
      set { _applicationType = value; SetDirty(); }
    }

    public string WebsiteAuthenticationType
    {
      get { return _websiteAuthenticationType; }
      set { _websiteAuthenticationType = value; SetDirty(); }
    }

    public byte[] Timestamp
    {
      get { return _timestamp; }
    }

    /// <summary>
    /// The parent PolicyUrlResourceGroup, read through the context on first use when no parent was set.
    /// </summary>
    public IPolicyUrlResourceGroup PolicyUrlResourceGroup
    {
      get
      {
        if (_policyUrlResourceGroup == null && Context != null)
          _policyUrlResourceGroup = ((Context)Context).PolicyUrlResourceGroup.GetByPrimaryKey(_policyUrlResourceGroupID);
        return _policyUrlResourceGroup;
      }
      set { _policyUrlResourceGroup = value; }
    }

    /// <summary>
    /// The parent WebProxyPackage, read through the context on first use when no parent was set.
    /// </summary>
    public IWebProxyPackage WebProxyPackage
    {
      get
      {
        if (_webProxyPackage == null && Context != null)
          _webProxyPackage = ((Context)Context).WebProxyPackage.GetByPrimaryKey(_applicationType);
        return _webProxyPackage;
      }
      set { _webProxyPackage = value; }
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
        if (_policyUrlPrimaryKey == null)
          _policyUrlPrimaryKey = new PolicyUrlPrimaryKeyImpl(this);
        return _policyUrlPrimaryKey;
      }
    }
  }
}
