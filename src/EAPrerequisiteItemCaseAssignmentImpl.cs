/*
 * Holds one EAPrerequisiteItemCaseAssignment record that pairs an EACaseID with an
 * EAPrerequisiteItemID. Create reads it from a data reader row and lets the Context substitute an
 * instance it already holds, while the ID constructor makes an unsaved record. Each setter calls
 * SetDirty, and PrimaryKey builds and caches a key from ID.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one EAPrerequisiteItemCaseAssignment row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class EAPrerequisiteItemCaseAssignmentImpl : DBEntity, IEAPrerequisiteItemCaseAssignment
  {
    private System.Guid _id;
    private System.Guid _eaCaseID;
    private System.Guid _eaPrerequisiteItemID;
    private byte[] _timestamp = null;
    private object _eaPrerequisiteItemCaseAssignmentPrimaryKey = null;

    public static EAPrerequisiteItemCaseAssignmentImpl Create(Context context, IDataReader reader)
    {
      EAPrerequisiteItemCaseAssignmentImpl newObj = new EAPrerequisiteItemCaseAssignmentImpl(context, reader);
      if (context == null)
        return newObj;
      // On a null result the newly read object is returned instead.
      EAPrerequisiteItemCaseAssignmentImpl obj = (EAPrerequisiteItemCaseAssignmentImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private EAPrerequisiteItemCaseAssignmentImpl(Context context, IDataReader reader)
    {
      Context = context;
      // No column is checked for DBNull, so a null in any of the four throws InvalidCastException.
      _id = (System.Guid)reader[0];
      _eaCaseID = (System.Guid)reader[1];
      _eaPrerequisiteItemID = (System.Guid)reader[2];
      _timestamp = (byte[])reader[3];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal EAPrerequisiteItemCaseAssignmentImpl(System.Guid ID)
    {
      // EACaseID and EAPrerequisiteItemID stay Guid.Empty until set, and Context is not assigned.
      _id = ID;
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

    public System.Guid EAPrerequisiteItemID
    {
      get { return _eaPrerequisiteItemID; }
      set { _eaPrerequisiteItemID = value; SetDirty(); }
    }

    public byte[] Timestamp
    {
      get { return _timestamp; }
    }

    protected override ICollection[] GetChildCollections(bool memoryOnly)
    {
      // Empty whatever memoryOnly is; GetParents below returns no parents either.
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
        // Built once from the current ID; a later ID change does not reach the cached key.
        if (_eaPrerequisiteItemCaseAssignmentPrimaryKey == null)
          _eaPrerequisiteItemCaseAssignmentPrimaryKey = new EAPrerequisiteItemCaseAssignmentPrimaryKeyImpl(this);
        return _eaPrerequisiteItemCaseAssignmentPrimaryKey;
      }
    }
  }
}
