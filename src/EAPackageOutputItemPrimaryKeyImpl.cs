/*
 * Wraps an EAPackageOutputItem ID as a key object whose ordering, equality and hash all come from
 * that Guid, copied once at construction.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the EAPackageOutputItem table.
  /// </summary>
  internal class EAPackageOutputItemPrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public EAPackageOutputItemPrimaryKeyImpl(IEAPackageOutputItem EAPackageOutputItem)
    {
      _id = EAPackageOutputItem.ID;
    }

    public int CompareTo(object o)
    {
      EAPackageOutputItemPrimaryKeyImpl pk = o as EAPackageOutputItemPrimaryKeyImpl;
      // A null argument or a key of another type throws ArgumentException instead of being
      // compared.
      if (pk == null)
        throw new ArgumentException("bad parameter passed to EAPackageOutputItemPrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      // The type check runs first, so Equals returns false for other types rather than throwing.
      return o is EAPackageOutputItemPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
