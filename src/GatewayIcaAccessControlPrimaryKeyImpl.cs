/*
 * Gives an access control record a key object that holds a copy of its Guid ID, with ordering,
 * equality and hash code all taken from that Guid.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the GatewayIcaAccessControl table.
  /// </summary>
  internal class GatewayIcaAccessControlPrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public GatewayIcaAccessControlPrimaryKeyImpl(IGatewayIcaAccessControl GatewayIcaAccessControl)
    {
      _id = GatewayIcaAccessControl.ID;
    }

    public int CompareTo(object o)
    {
      GatewayIcaAccessControlPrimaryKeyImpl pk = o as GatewayIcaAccessControlPrimaryKeyImpl;
      // Only another key of this class can be compared; anything else, null included, throws
      // ArgumentException.
      if (pk == null)
        throw new ArgumentException("bad parameter passed to GatewayIcaAccessControlPrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      return o is GatewayIcaAccessControlPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
