/*
 * Holds one continuous scan expression row in memory. Create reads it from a data reader and lets
 * the context return an instance it already tracks. The internal constructor makes an unsaved one.
 * No column here has a null flag, each setter marks the entity dirty, and PrimaryKey builds its
 * key object from ID once and then reuses it.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one ContinuousScanExpression row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class ContinuousScanExpressionImpl : DBEntity, IContinuousScanExpression
  {
    private System.Guid _id;
    private System.Guid _expressionID;
    private byte[] _expression;
    private int _rank;
    private byte[] _timestamp = null;
    private object _continuousScanExpressionPrimaryKey = null;

    public static ContinuousScanExpressionImpl Create(Context context, IDataReader reader)
    {
      ContinuousScanExpressionImpl newObj = new ContinuousScanExpressionImpl(context, reader);
      if (context == null)
        return newObj;
      // If the context already holds an instance for this row, that one is returned. A null reply
      // keeps the object just read.
      ContinuousScanExpressionImpl obj = (ContinuousScanExpressionImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private ContinuousScanExpressionImpl(Context context, IDataReader reader)
    {
      Context = context;
      _id = (System.Guid)reader[0];
      // Column 1 fills ExpressionID, which the in-memory constructor does not take.
      _expressionID = (System.Guid)reader[1];
      _expression = (byte[])reader[2];
      // Unboxing with (int) requires column 3 to come back as a 32-bit integer. Any other numeric
      // type throws.
      _rank = (int)reader[3];
      // Column 4 is the last one read, so the select list must end with the timestamp.
      _timestamp = (byte[])reader[4];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal ContinuousScanExpressionImpl(System.Guid ID, byte[] Expression, int Rank)
    {
      // ExpressionID is not a parameter, so it keeps its default until assigned through its
      // property.
      _id = ID;
      _expression = Expression;
      _rank = Rank;
      SetNew();
      SetDirty();
    }

    public System.Guid ID
    {
      get { return _id; }
      set { _id = value; SetDirty(); }
    }

    public System.Guid ExpressionID
    {
      get { return _expressionID; }
      set { _expressionID = value; SetDirty(); }
    }

    public byte[] Expression
    {
      get { return _expression; }
      set { _expression = value; SetDirty(); }
    }

    public int Rank
    {
      get { return _rank; }
      set { _rank = value; SetDirty(); }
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
        // Created on first access from the ID at that moment. Later ID changes are not reflected
        // in the cached key.
        if (_continuousScanExpressionPrimaryKey == null)
          _continuousScanExpressionPrimaryKey = new ContinuousScanExpressionPrimaryKeyImpl(this);
        return _continuousScanExpressionPrimaryKey;
      }
    }
  }
}
