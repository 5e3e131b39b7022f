/*
 * Builds a comparable key for a static route from a copy of its Guid ID. Two keys compare equal
 * exactly when their IDs match, and their hash codes follow the same Guid.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the GatewayStaticRoute table.
  /// </summary>
  internal class GatewayStaticRoutePrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public GatewayStaticRoutePrimaryKeyImpl(IGatewayStaticRoute GatewayStaticRoute)
    {
      _id = GatewayStaticRoute.ID;
    }

    public int CompareTo(object o)
    {
      GatewayStaticRoutePrimaryKeyImpl pk = o as GatewayStaticRoutePrimaryKeyImpl;
      // Non-key arguments, including null, throw ArgumentException naming o.
      if (pk == null)
        throw new ArgumentException("bad parameter passed to GatewayStaticRoutePrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      return o is GatewayStaticRoutePrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
