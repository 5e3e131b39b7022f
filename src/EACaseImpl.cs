using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one EACase row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class EACaseImpl : DBEntity, IEACase
  {
    private System.Guid _id;
    private System.Guid _eaRuleID;
    private string _name;
    private byte[] _timestamp = null;
    private object _eaCasePrimaryKey = null;

    public static EACaseImpl Create(Context context, IDataReader reader)
    {
      EACaseImpl newObj = new EACaseImpl(context, reader);
      if (context == null)
        return newObj;
      EACaseImpl obj = (EACaseImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private EACaseImpl(Context context, IDataReader reader)
    {
      Context = context;
      _id = (System.Guid)reader[0];
      _eaRuleID = (System.Guid)reader[1];
      _name = (string)reader[2];
      _timestamp = (byte[])reader[3];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal EACaseImpl(System.Guid ID, string Name)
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

    public System.Guid EARuleID
    {
      get { return _eaRuleID; }
      set { _eaRuleID = value; SetDirty(); }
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
        if (_eaCasePrimaryKey == null)
          _eaCasePrimaryKey = new EACasePrimaryKeyImpl(this);
        return _eaCasePrimaryKey;
      }
    }
  }
}
