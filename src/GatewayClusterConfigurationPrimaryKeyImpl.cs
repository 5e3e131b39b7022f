/*
 * Turns a cluster configuration record into a key object built from its Guid ID alone, so
 * ordering, equality and hashing all agree: keys from two records with the same ID are equal and
 * hash alike.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the GatewayClusterConfiguration table.
  /// </summary>
  internal class GatewayClusterConfigurationPrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public GatewayClusterConfigurationPrimaryKeyImpl(IGatewayClusterConfiguration GatewayClusterConfiguration)
    {
      _id = GatewayClusterConfiguration.ID;
    }

    public int CompareTo(object o)
    {
      GatewayClusterConfigurationPrimaryKeyImpl pk = o as GatewayClusterConfigurationPrimaryKeyImpl;
      if (pk == null)
        throw new ArgumentException("bad parameter passed to GatewayClusterConfigurationPrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      // Testing the type first makes a foreign or null argument return false rather than reach the
      // ArgumentException in CompareTo.
      return o is GatewayClusterConfigurationPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
