using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one WebProxyPackageBlob row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class WebProxyPackageBlobImpl : DBEntity, IWebProxyPackageBlob
  {
    private System.Guid _id;
    private System.Guid _webProxyPackageID;
    private byte[] _packageXmlHash;
    private bool _packageXmlHashIsNull;
    private byte[] _timestamp = null;
    private object _webProxyPackageBlobPrimaryKey = null;
    private IWebProxyPackage _webProxyPackage;

    public static WebProxyPackageBlobImpl Create(Context context, IDataReader reader)
    {
      WebProxyPackageBlobImpl newObj = new WebProxyPackageBlobImpl(context, reader);
      if (context == null)
        return newObj;
      WebProxyPackageBlobImpl obj = (WebProxyPackageBlobImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private WebProxyPackageBlobImpl(Context context, IDataReader reader)
    {
      Context = context;
      _id = (System.Guid)reader[0];
      _webProxyPackageID = (System.Guid)reader[1];
      if (reader.IsDBNull(2))
        _packageXmlHashIsNull = true;
      else
        _packageXmlHash = (byte[])reader[2];
      _timestamp = (byte[])reader[3];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal WebProxyPackageBlobImpl(System.Guid ID)
    {
      _id = ID;
      _packageXmlHashIsNull = true;
      SetNew();
      SetDirty();
    }

    public System.Guid ID
    {
      get { return _id; }
      set { _id = value; SetDirty(); }
    }

    public System.Guid WebProxyPackageID
    {
      get { return _webProxyPackageID; }
      set { _webProxyPackageID = value; SetDirty(); }
    }

    public byte[] PackageXmlHash
    {
      get { return _packageXmlHash; }
      set { _packageXmlHash = value; _packageXmlHashIsNull = false; SetDirty(); }
    }

    /// <summary>
    /// Only true can be set: a value is given through the property itself.
    /// </summary>
    public bool PackageXmlHashIsNull
    {
      get { return _packageXmlHashIsNull; }
      set
      {
        if (!value)
          throw new ArgumentException("Can't set IsNull to false");
        _packageXmlHashIsNull = true;
        SetDirty();
      }
    }

    public byte[] Timestamp
    {
      get { return _timestamp; }
    }

    /// <summary>
    /// The parent WebProxyPackage, read through the context on first use when no parent was set.
    /// </summary>
    public IWebProxyPackage WebProxyPackage
    {
      get
      {
        if (_webProxyPackage == null && Context != null)
          _webProxyPackage = ((Context)Context).WebProxyPackage.GetByPrimaryKey(_webProxyPackageID);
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
        if (_webProxyPackageBlobPrimaryKey == null)
          _webProxyPackageBlobPrimaryKey = new WebProxyPackageBlobPrimaryKeyImpl(this);
        return _webProxyPackageBlobPrimaryKey;
      }
    }
  }
}
