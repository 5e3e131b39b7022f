/*
 * Key object for an EAPackageGrouping, compared, hashed and equated by the Guid ID copied at
 * construction; the Name has no part in it.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the EAPackageGrouping table.
  /// </summary>
  internal class EAPackageGroupingPrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public EAPackageGroupingPrimaryKeyImpl(IEAPackageGrouping EAPackageGrouping)
    {
      _id = EAPackageGrouping.ID;
    }

    public int CompareTo(object o)
    {
      EAPackageGroupingPrimaryKeyImpl pk = o as EAPackageGroupingPrimaryKeyImpl;
      if (pk == null)
        throw new ArgumentException("bad parameter passed to EAPackageGroupingPrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      // The hash agrees with Equals because both depend only on the Guid.
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      return o is EAPackageGroupingPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
