using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one AmcSession row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class AmcSessionImpl : DBEntity, IAmcSession
  {
    private System.Guid _id;
    private string _machineName;
    private bool _machineNameIsNull;
    private System.DateTime _sessionStartTime;
    private bool _sessionStartTimeIsNull;
    private byte[] _timestamp = null;
    private object _amcSessionPrimaryKey = null;

    public static AmcSessionImpl Create(Context context, IDataReader reader)
    {
      AmcSessionImpl newObj = new AmcSessionImpl(context, reader);
      if (context == null)
        return newObj;
      AmcSessionImpl obj = (AmcSessionImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private AmcSessionImpl(Context context, IDataReader reader)
    {
      Context = context;
      _id = (System.Guid)reader[0];
      if (reader.IsDBNull(1))
        _machineNameIsNull = true;
      else
        _machineName = (string)reader[1];
      if (reader.IsDBNull(2))
        _sessionStartTimeIsNull = true;
      else
        _sessionStartTime = (System.DateTime)reader[2];
      _timestamp = (byte[])reader[3];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal AmcSessionImpl(System.Guid ID)
    {
      _id = ID;
      _machineNameIsNull = true;
      _sessionStartTimeIsNull = true;
      SetNew();
      SetDirty();
    }

    public System.Guid ID
    {
      get { return _id; }
      set { _id = value; SetDirty(); }
    }

    public string MachineName
    {
      get { return _machineName; }
      set { _machineName = value; _machineNameIsNull = false; SetDirty(); }
    }

    /// <summary>
    /// Only true can be set: a value is given through the property itself.
    /// </summary>
    public bool MachineNameIsNull
    {
      get { return _machineNameIsNull; }
      set
      {
        if (!value)
          throw new ArgumentException("Can't set IsNull to false");
        _machineNameIsNull = true;
        SetDirty();
      }
    }

    public System.DateTime SessionStartTime
    {
      get { return _sessionStartTime; }
      set { _sessionStartTime = value; _sessionStartTimeIsNull = false; SetDirty(); }
    }

    /// <summary>
    /// Only true can be set: a value is given through the property itself.
    /// </summary>
    public bool SessionStartTimeIsNull
    {
      get { return _sessionStartTimeIsNull; }
      set
      {
        if (!value)
          throw new ArgumentException("Can't set IsNull to false");
        _sessionStartTimeIsNull = true;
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
        if (_amcSessionPrimaryKey == null)
          _amcSessionPrimaryKey = new AmcSessionPrimaryKeyImpl(this);
        return _amcSessionPrimaryKey;
      }
    }
  }
}
