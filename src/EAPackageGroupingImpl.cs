using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one EAPackageGrouping row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class EAPackageGroupingImpl : DBEntity, IEAPackageGrouping
  {
    private System.Guid _id;
    private string _name;
    private byte[] _timestamp = null;
    private object _eaPackageGroupingPrimaryKey = null;

    public static EAPackageGroupingImpl Create(Context context, IDataReader reader)
    {
      EAPackageGroupingImpl newObj = new EAPackageGroupingImpl(context, reader);
      if (context == null)
        return newObj;
      EAPackageGroupingImpl obj = (EAPackageGroupingImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private EAPackageGroupingImpl(Context context, IDataReader reader)
    {
      Context = context;
      _id = (System.Guid)reader[0];
      _name = (string)reader[1];
      _timestamp = (byte[])reader[2];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal EAPackageGroupingImpl(System.Guid ID, string Name)
    {
      _id = ID;
      _name = Name;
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

    public byte[] Timestamp
    {
      get { return _timestamp; }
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
        if (_eaPackageGroupingPrimaryKey == null)
          _eaPackageGroupingPrimaryKey = new EAPackageGroupingPrimaryKeyImpl(this);
        return _eaPackageGroupingPrimaryKey;
      }
    }
  }
}
