/*
 * Key object for an EAPackage, ordered, compared and hashed by the ID Guid copied when it is
 * constructed.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the EAPackage table.
  /// </summary>
  internal class EAPackagePrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public EAPackagePrimaryKeyImpl(IEAPackage EAPackage)
    {
      _id = EAPackage.ID;
    }

    public int CompareTo(object o)
    {
      EAPackagePrimaryKeyImpl pk = o as EAPackagePrimaryKeyImpl;
      // Comparing with null or a different type throws ArgumentException.
      if (pk == null)
        throw new ArgumentException("bad parameter passed to EAPackagePrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      // The type test stops CompareTo from throwing, so Equals gives false for other types.
      return o is EAPackagePrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
