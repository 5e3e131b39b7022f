/*
 * Wraps an STA server's Guid ID in a comparable key object, copied at construction, whose
 * CompareTo, Equals and GetHashCode all rest on that one value.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the GatewayStaServer table.
  /// </summary>
  internal class GatewayStaServerPrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public GatewayStaServerPrimaryKeyImpl(IGatewayStaServer GatewayStaServer)
    {
      _id = GatewayStaServer.ID;
    }

    public int CompareTo(object o)
    {
      GatewayStaServerPrimaryKeyImpl pk = o as GatewayStaServerPrimaryKeyImpl;
      if (pk == null)
        throw new ArgumentException("bad parameter passed to GatewayStaServerPrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      // Returns false for null or other types instead of letting CompareTo throw.
      return o is GatewayStaServerPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
