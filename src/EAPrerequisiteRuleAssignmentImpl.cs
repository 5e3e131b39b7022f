/*
 * Holds one EAPrerequisiteRuleAssignment record that links an EARuleID to an EAPrerequisiteID.
 * Create fills it from a data reader row and returns the Context's existing instance when
 * ReplaceIfNeeded gives one. The ID constructor makes an unsaved record. Setters call SetDirty,
 * and PrimaryKey caches a key built from ID.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one EAPrerequisiteRuleAssignment row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class EAPrerequisiteRuleAssignmentImpl : DBEntity, IEAPrerequisiteRuleAssignment
  {
    private System.Guid _id;
    private System.Guid _eaRuleID;
    private System.Guid _eaPrerequisiteID;
    private byte[] _timestamp = null;
    private object _eaPrerequisiteRuleAssignmentPrimaryKey = null;

    public static EAPrerequisiteRuleAssignmentImpl Create(Context context, IDataReader reader)
    {
      EAPrerequisiteRuleAssignmentImpl newObj = new EAPrerequisiteRuleAssignmentImpl(context, reader);
      if (context == null)
        return newObj;
      // A null from ReplaceIfNeeded keeps the object just read.
      EAPrerequisiteRuleAssignmentImpl obj = (EAPrerequisiteRuleAssignmentImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private EAPrerequisiteRuleAssignmentImpl(Context context, IDataReader reader)
    {
      Context = context;
      // All four columns are cast without a DBNull check, so a null in any of them throws
      // InvalidCastException.
      _id = (System.Guid)reader[0];
      _eaRuleID = (System.Guid)reader[1];
      _eaPrerequisiteID = (System.Guid)reader[2];
      _timestamp = (byte[])reader[3];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal EAPrerequisiteRuleAssignmentImpl(System.Guid ID)
    {
      // EARuleID and EAPrerequisiteID remain Guid.Empty and Context stays unset until assigned.
      _id = ID;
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

    public System.Guid EAPrerequisiteID
    {
      get { return _eaPrerequisiteID; }
      set { _eaPrerequisiteID = value; SetDirty(); }
    }

    public byte[] Timestamp
    {
      get { return _timestamp; }
    }

    protected override ICollection[] GetChildCollections(bool memoryOnly)
    {
      // Empty whatever memoryOnly is, as is GetParents: no children or parents are reported.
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
        // The key is built from ID on first read and reused after that, so a later ID change does
        // not reach it.
        if (_eaPrerequisiteRuleAssignmentPrimaryKey == null)
          _eaPrerequisiteRuleAssignmentPrimaryKey = new EAPrerequisiteRuleAssignmentPrimaryKeyImpl(this);
        return _eaPrerequisiteRuleAssignmentPrimaryKey;
      }
    }
  }
}
