using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one ContinuousScansInExpression row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class ContinuousScansInExpressionImpl : DBEntity, IContinuousScansInExpression
  {
    private System.Guid _id;
    private int _refCount;
    private byte[] _timestamp = null;
    private object _continuousScansInExpressionPrimaryKey = null;
    private IContinuousScan _continuousScan;

    public static ContinuousScansInExpressionImpl Create(Context context, IDataReader reader)
    {
      ContinuousScansInExpressionImpl newObj = new ContinuousScansInExpressionImpl(context, reader);
      if (context == null)
        return newObj;
      ContinuousScansInExpressionImpl obj = (ContinuousScansInExpressionImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private ContinuousScansInExpressionImpl(Context context, IDataReader reader)
    {
      Context = context;
      _id = (System.Guid)reader[0];
      _refCount = (int)reader[1];
      _timestamp = (byte[])reader[2];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal ContinuousScansInExpressionImpl(System.Guid ID, int RefCount)
    {
      _id = ID;
      _refCount = RefCount;
      SetNew();
      SetDirty();
    }

    public System.Guid ID
    {
      get { return _id; }
      set { _id = value; SetDirty(); }
    }

    public int RefCount
    {
      get { return _refCount; }
      set { _refCount = value; SetDirty(); }
    }

    public byte[] Timestamp
    {
      get { return _timestamp; }
    }

    /// <summary>
    /// The parent ContinuousScan, read through the context on first use when no parent was set.
    /// </summary>
    public IContinuousScan ContinuousScan
    {
      get
      {
        if (_continuousScan == null && Context != null)
          _continuousScan = ((Context)Context).ContinuousScan.GetByPrimaryKey(_id);
        return _continuousScan;
      }
      set { _continuousScan = value; }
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
        if (_continuousScansInExpressionPrimaryKey == null)
          _continuousScansInExpressionPrimaryKey = new ContinuousScansInExpressionPrimaryKeyImpl(this);
        return _continuousScansInExpressionPrimaryKey;
      }
    }
  }
}
