using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one EAParameterAssignment row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class EAParameterAssignmentImpl : DBEntity, IEAParameterAssignment
  {
    private System.Guid _id;
    private System.Guid _eaCaseID;
    private System.Guid _eaParameterID;
    private string _value;
    private bool _valueIsNull;
    private System.Guid _eaPackageOutputID;
    private bool _eaPackageOutputIDIsNull;
    private System.Guid _eaRuleID;
    private bool _eaRuleIDIsNull;
    private byte[] _timestamp = null;
    private object _eaParameterAssignmentPrimaryKey = null;

    public static EAParameterAssignmentImpl Create(Context context, IDataReader reader)
    {
      EAParameterAssignmentImpl newObj = new EAParameterAssignmentImpl(context, reader);
      if (context == null)
        return newObj;
      EAParameterAssignmentImpl obj = (EAParameterAssignmentImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private EAParameterAssignmentImpl(Context context, IDataReader reader)
    {
      Context = context;
      _id = (System.Guid)reader[0];
      _eaCaseID = (System.Guid)reader[1];
      _eaParameterID = (System.Guid)reader[2];
      if (reader.IsDBNull(3))
        _valueIsNull = true;
      else
        _value = (string)reader[3];
      if (reader.IsDBNull(4))
        _eaPackageOutputIDIsNull = true;
      else
        _eaPackageOutputID = (System.Guid)reader[4];
      if (reader.IsDBNull(5))
        _eaRuleIDIsNull = true;
      else
        _eaRuleID = (System.Guid)reader[5];
      _timestamp = (byte[])reader[6];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal EAParameterAssignmentImpl(System.Guid ID)
    {
      _id = ID;
      _valueIsNull = true;
      _eaPackageOutputIDIsNull = true;
      _eaRuleIDIsNull = true;
      SetNew();
      SetDirty();
    }

    public System.Guid ID
    {
      get { return _id; }
      set { _id = value; SetDirty(); }
    }

    public System.Guid EACaseID
    {
      get { return _eaCaseID; }
      set { _eaCaseID = value; SetDirty(); }
    }

    public System.Guid EAParameterID
    {
      get { return _eaParameterID; }
      set { _eaParameterID = value; SetDirty(); }
    }

    public string Value
    {
      get { return _value; }
      set { _value = value; _valueIsNull = false; SetDirty(); }
    }

    /// <summary>
    /// Only true can be set: a value is given through the property itself.
    /// </summary>
    public bool ValueIsNull
    {
      get { return _valueIsNull; }
      set
      {
        if (!value)
          throw new ArgumentException("Can't set IsNull to false");
        _valueIsNull = true;
        SetDirty();
      }
    }

    public System.Guid EAPackageOutputID
    {
      get { return _eaPackageOutputID; }
      set { _eaPackageOutputID = value; _eaPackageOutputIDIsNull = false; SetDirty(); }
    }

    /// <summary>
    /// Only true can be set: a value is given through the property itself.
    /// </summary>
    public bool EAPackageOutputIDIsNull
    {
      get { return _eaPackageOutputIDIsNull; }
      set
      {
        if (!value)
          throw new ArgumentException("Can't set IsNull to false");
        _eaPackageOutputIDIsNull = true;
        SetDirty();
      }
    }

    public System.Guid EARuleID
    {
      get { return _eaRuleID; }
      set { _eaRuleID = value; _eaRuleIDIsNull = false; SetDirty(); }
    }

    /// <summary>
    /// Only true can be set: a value is given through the property itself.
    /// </summary>
    public bool EARuleIDIsNull
    {
      get { return _eaRuleIDIsNull; }
      set
      {
        if (!value)
          throw new ArgumentException("Can't set IsNull to false");
        _eaRuleIDIsNull = true;
        SetDirty();
      }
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
        if (_eaParameterAssignmentPrimaryKey == null)
          _eaParameterAssignmentPrimaryKey = new EAParameterAssignmentPrimaryKeyImpl(this);
        return _eaParameterAssignmentPrimaryKey;
      }
    }
  }
}
