/*
 * Key type for ILicenseHoldingServer records: it copies the record's Guid ID once, at
 * construction, and derives ordering, equality and hash code from that value alone.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the LicenseHoldingServer table.
  /// </summary>
  internal class LicenseHoldingServerPrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public LicenseHoldingServerPrimaryKeyImpl(ILicenseHoldingServer LicenseHoldingServer)
    {
      _id = LicenseHoldingServer.ID;
    }

    public int CompareTo(object o)
    {
      LicenseHoldingServerPrimaryKeyImpl pk = o as LicenseHoldingServerPrimaryKeyImpl;
      if (pk == null)
        throw new ArgumentException("bad parameter passed to LicenseHoldingServerPrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      // The type is checked before CompareTo is called, so Equals returns false for null or
      // foreign objects rather than throwing.
      return o is LicenseHoldingServerPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
