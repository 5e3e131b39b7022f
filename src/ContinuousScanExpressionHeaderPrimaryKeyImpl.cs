/*
 * Serves as the key object for a ContinuousScanExpressionHeader entity. Ordering, hashing and
 * equality all come from the Guid ID copied in at construction.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the ContinuousScanExpressionHeader table.
  /// </summary>
  internal class ContinuousScanExpressionHeaderPrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public ContinuousScanExpressionHeaderPrimaryKeyImpl(IContinuousScanExpressionHeader ContinuousScanExpressionHeader)
    {
      _id = ContinuousScanExpressionHeader.ID;
    }

    public int CompareTo(object o)
    {
      ContinuousScanExpressionHeaderPrimaryKeyImpl pk = o as ContinuousScanExpressionHeaderPrimaryKeyImpl;
      // Comparing with null or with an object of another type throws ArgumentException. Equals
      // avoids this by testing the type before calling CompareTo.
      if (pk == null)
        throw new ArgumentException("bad parameter passed to ContinuousScanExpressionHeaderPrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      // This hash agrees with Equals because both depend only on the ID.
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      return o is ContinuousScanExpressionHeaderPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
