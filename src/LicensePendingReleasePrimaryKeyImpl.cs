/*
 * Primary key for an ILicensePendingRelease, made from a copy of its Guid ID; ordering, equality
 * and hashing depend only on that Guid.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the LicensePendingRelease table.
  /// </summary>
  internal class LicensePendingReleasePrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public LicensePendingReleasePrimaryKeyImpl(ILicensePendingRelease LicensePendingRelease)
    {
      _id = LicensePendingRelease.ID;
    }

    public int CompareTo(object o)
    {
      LicensePendingReleasePrimaryKeyImpl pk = o as LicensePendingReleasePrimaryKeyImpl;
      // The as-cast yields null for both a null argument and a different key type, and both are
      // rejected with ArgumentException.
      if (pk == null)
        throw new ArgumentException("bad parameter passed to LicensePendingReleasePrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      return o is LicensePendingReleasePrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
