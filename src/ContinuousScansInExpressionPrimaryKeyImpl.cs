/*
 * Acts as the key object for a ContinuousScansInExpression entity. It compares, hashes and tests
 * equality by the Guid ID alone, taken from the entity when the key is built.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the ContinuousScansInExpression table.
  /// </summary>
  internal class ContinuousScansInExpressionPrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public ContinuousScansInExpressionPrimaryKeyImpl(IContinuousScansInExpression ContinuousScansInExpression)
    {
      _id = ContinuousScansInExpression.ID;
    }

    public int CompareTo(object o)
    {
      ContinuousScansInExpressionPrimaryKeyImpl pk = o as ContinuousScansInExpressionPrimaryKeyImpl;
      // Null or an object of another type throws rather than ordering. Equals tests the type
      // beforehand, so it returns false in those cases instead.
      if (pk == null)
        throw new ArgumentException("bad parameter passed to ContinuousScansInExpressionPrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      return o is ContinuousScansInExpressionPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
