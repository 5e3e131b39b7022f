/*
 * Key object for a continuous scan expression entity. Comparison, hashing and equality all use
 * only the Guid ID captured from the entity.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the ContinuousScanExpression table.
  /// </summary>
  internal class ContinuousScanExpressionPrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public ContinuousScanExpressionPrimaryKeyImpl(IContinuousScanExpression ContinuousScanExpression)
    {
      _id = ContinuousScanExpression.ID;
    }

    public int CompareTo(object o)
    {
      ContinuousScanExpressionPrimaryKeyImpl pk = o as ContinuousScanExpressionPrimaryKeyImpl;
      // Null, or any type other than this key class, throws instead of returning an ordering.
      // Equals returns false for these because it checks the type first.
      if (pk == null)
        throw new ArgumentException("bad parameter passed to ContinuousScanExpressionPrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      return o is ContinuousScanExpressionPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
