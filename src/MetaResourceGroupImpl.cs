/*
 * Represents one MetaResourceGroup record in memory, built either from a data reader row or from
 * an ID and name for an unsaved record, with every property setter marking it dirty. Its child
 * MetaResourceGroupResource records are loaded lazily from the context. Children added before that
 * load are buffered in a second collection and moved over on the next read of
 * MetaResourceGroupResources. A handler on both collections stamps each added child with this
 * record's ID and parent reference and calls PropagateContext on it.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one MetaResourceGroup row, with change tracking inherited from DBEntity.
  /// </summary>
  [ChildType(typeof(MetaResourceGroupResourceImpl))]
  internal class MetaResourceGroupImpl : DBEntity, IMetaResourceGroup
  {
    private System.Guid _id;
    private string _name;
    private string _description;
    /// <summary>
    /// Keeps the null state of Description apart from _description, because setting
    /// DescriptionIsNull leaves the old string in place.
    /// </summary>
    private bool _descriptionIsNull;
    private byte[] _timestamp = null;
    /// <summary>
    /// Cached key object, built on the first read of PrimaryKey.
    /// </summary>
    private object _metaResourceGroupPrimaryKey = null;
    private MetaResourceGroupResourceCollection _metaResourceGroupResources;
    /// <summary>
    /// Children added before MetaResourceGroupResources was first read; it becomes null once they
    /// are moved into _metaResourceGroupResources.
    /// </summary>
    private MetaResourceGroupResourceCollection _newMetaResourceGroupResources;

    public static MetaResourceGroupImpl Create(Context context, IDataReader reader)
    {
      MetaResourceGroupImpl newObj = new MetaResourceGroupImpl(context, reader);
      if (context == null)
        return newObj;
      // The context may hand back another instance to use instead; when it returns null, the
      // freshly built object is used.
      MetaResourceGroupImpl obj = (MetaResourceGroupImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private MetaResourceGroupImpl(Context context, IDataReader reader)
    {
      // Neither SetNew nor SetDirty is called here, unlike in the other constructor.
      Context = context;
      _id = (System.Guid)reader[0];
      _name = (string)reader[1];
      // Column 2 is the only one checked for null; a database null in any other column makes its
      // cast throw InvalidCastException.
      if (reader.IsDBNull(2))
        _descriptionIsNull = true;
      else
        _description = (string)reader[2];
      _timestamp = (byte[])reader[3];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal MetaResourceGroupImpl(System.Guid ID, string Name)
    {
      _id = ID;
      _name = Name;
      // No description is given here, so the record starts with Description flagged null.
      _descriptionIsNull = true;
      SetNew();
      SetDirty();
    }

    public System.Guid ID
    {
      get { return _id; }
      // SetDirty runs on every assignment, even when the value is unchanged.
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
      // Any assignment clears the null flag, including an assignment of a null string.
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
        // The old _description string is kept, so callers must check this flag rather than the
        // value of Description.
        _descriptionIsNull = true;
        SetDirty();
      }
    }

    public byte[] Timestamp
    {
      get { return _timestamp; }
    }

    public MetaResourceGroupResourceCollection MetaResourceGroupResources
    {
      get
      {
        if (_metaResourceGroupResources == null)
        {
          // A saved record with a context reads its children by ID. A new record, or one without a
          // context, starts with an empty collection because nothing is stored to read.
          if (!IsNew && Context != null)
            _metaResourceGroupResources = ((Context)Context).MetaResourceGroupResource.GetByMetaResourceGroupID(ID);
          else
            _metaResourceGroupResources = new MetaResourceGroupResourceCollection();
          // The handler is attached after the load, so children returned by the query do not pass
          // through MetaResourceGroupResourceAdded.
          _metaResourceGroupResources.Added += MetaResourceGroupResourceAdded;
        }
        if (_newMetaResourceGroupResources != null)
        {
          // Each buffered child goes through Add again, which fires the handler a second time and
          // reassigns the current ID and parent.
          foreach (IMetaResourceGroupResource c in _newMetaResourceGroupResources)
            _metaResourceGroupResources.Add(c);
          _newMetaResourceGroupResources = null;
        }
        return _metaResourceGroupResources;
      }
    }

    public void AddMetaResourceGroupResource(IMetaResourceGroupResource MetaResourceGroupResource)
    {
      // Once the main collection exists, children go straight into it; otherwise they are
      // buffered, so adding does not force a database read.
      if (_metaResourceGroupResources != null)
      {
        _metaResourceGroupResources.Add(MetaResourceGroupResource);
        return;
      }
      if (_newMetaResourceGroupResources == null)
      {
        _newMetaResourceGroupResources = new MetaResourceGroupResourceCollection();
        // Subscribing here gives the child its parent ID as soon as it is added, not only when the
        // buffer is moved.
        _newMetaResourceGroupResources.Added += MetaResourceGroupResourceAdded;
      }
      _newMetaResourceGroupResources.Add(MetaResourceGroupResource);
    }

    private void MetaResourceGroupResourceAdded(MetaResourceGroupResourceImpl child)
    {
      // The ID is copied at add time; a later change to this record's ID does not reach children
      // already stamped.
      child.MetaResourceGroupID = ID;
      child.MetaResourceGroup = this;
      PropagateContext(this, child);
    }

    protected override ICollection[] GetChildCollections(bool memoryOnly)
    {
      // Memory-only reads the field, which is null if the children were never loaded, and it
      // leaves out buffered children. Otherwise the property loads and flushes them first.
      if (memoryOnly)
        return new ICollection[] { _metaResourceGroupResources };
      return new ICollection[] { MetaResourceGroupResources };
    }

    protected override DBEntity[] GetParents(bool memoryOnly)
    {
      return new DBEntity[0];
    }

    public override object PrimaryKey
    {
      get
      {
        // The key object copies ID when it is created, so an ID assigned after the first read of
        // PrimaryKey is not reflected in it.
        if (_metaResourceGroupPrimaryKey == null)
          _metaResourceGroupPrimaryKey = new MetaResourceGroupPrimaryKeyImpl(this);
        return _metaResourceGroupPrimaryKey;
      }
    }
  }
}
