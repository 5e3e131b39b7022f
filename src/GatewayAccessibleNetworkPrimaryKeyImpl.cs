/*
 * Wraps a GatewayAccessibleNetwork's Guid ID as a key object ordered, hashed and compared only by
 * that Guid, matching what GatewayAccessibleNetworkImpl.PrimaryKey returns.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the GatewayAccessibleNetwork table.
  /// </summary>
  internal class GatewayAccessibleNetworkPrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public GatewayAccessibleNetworkPrimaryKeyImpl(IGatewayAccessibleNetwork GatewayAccessibleNetwork)
    {
      _id = GatewayAccessibleNetwork.ID;
    }

    public int CompareTo(object o)
    {
      GatewayAccessibleNetworkPrimaryKeyImpl pk = o as GatewayAccessibleNetworkPrimaryKeyImpl;
      // Null or any other type cannot be ordered against this key and raises ArgumentException.
      if (pk == null)
        throw new ArgumentException("bad parameter passed to GatewayAccessibleNetworkPrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      // The type test keeps Equals from throwing for foreign objects.
      return o is GatewayAccessibleNetworkPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
