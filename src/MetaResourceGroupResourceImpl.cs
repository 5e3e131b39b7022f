/*
 * Represents one MetaResourceGroupResource record, either loaded from a reader row or created
 * unsaved from an ID, a resource ID and a resource type. Setters on the stored columns mark the
 * record dirty. The parent group is held as a reference that the parent's add handler sets.
 * Failing that, it is looked up through the context from MetaResourceGroupID on first read.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one MetaResourceGroupResource row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class MetaResourceGroupResourceImpl : DBEntity, IMetaResourceGroupResource
  {
    private System.Guid _id;
    private System.Guid _metaResourceGroupID;
    private System.Guid _resourceID;
    private string _resourceType;
    private byte[] _timestamp = null;
    private object _metaResourceGroupResourcePrimaryKey = null;
    private IMetaResourceGroup _metaResourceGroup;

    public static MetaResourceGroupResourceImpl Create(Context context, IDataReader reader)
    {
      MetaResourceGroupResourceImpl newObj = new MetaResourceGroupResourceImpl(context, reader);
      if (context == null)
        return newObj;
      MetaResourceGroupResourceImpl obj = (MetaResourceGroupResourceImpl)context.ReplaceIfNeeded(newObj);
      // When the context returns null, the freshly built object is kept; otherwise the context's
      // instance is used in its place.
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private MetaResourceGroupResourceImpl(Context context, IDataReader reader)
    {
      // All five columns are cast without a null check, so a database null in any of them throws
      // InvalidCastException. Neither SetNew nor SetDirty is called here.
      Context = context;
      _id = (System.Guid)reader[0];
      _metaResourceGroupID = (System.Guid)reader[1];
      _resourceID = (System.Guid)reader[2];
      _resourceType = (string)reader[3];
      _timestamp = (byte[])reader[4];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal MetaResourceGroupResourceImpl(System.Guid ID, System.Guid ResourceID, string ResourceType)
    {
      // MetaResourceGroupID is not set here; MetaResourceGroupImpl's add handler assigns it when
      // the record is added to a group.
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

    public System.Guid MetaResourceGroupID
    {
      get { return _metaResourceGroupID; }
      set { _metaResourceGroupID = value; SetDirty(); }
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
    /// The parent MetaResourceGroup, read through the context on first use when no parent was set.
    /// </summary>
    public IMetaResourceGroup MetaResourceGroup
    {
      get
      {
        // Once a parent is cached, it is returned as is, even if MetaResourceGroupID changes
        // later. Without a context, the getter returns whatever was set, which may be null.
        if (_metaResourceGroup == null && Context != null)
          _metaResourceGroup = ((Context)Context).MetaResourceGroup.GetByPrimaryKey(_metaResourceGroupID);
        return _metaResourceGroup;
      }
      // Setting the parent neither marks the record dirty nor changes MetaResourceGroupID.
      set { _metaResourceGroup = value; }
    }

    protected override ICollection[] GetChildCollections(bool memoryOnly)
    {
      // No child collections are tracked for this record.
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
        // The key copies ID on creation, so later ID changes are not seen by it.
        if (_metaResourceGroupResourcePrimaryKey == null)
          _metaResourceGroupResourcePrimaryKey = new MetaResourceGroupResourcePrimaryKeyImpl(this);
        return _metaResourceGroupResourcePrimaryKey;
      }
    }
  }
}
