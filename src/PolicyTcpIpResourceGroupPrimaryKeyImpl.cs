/*
 * Wraps a resource group's Guid ID as a key object: ordering, hash and equality come from that ID
 * alone, so two groups with the same ID give equal keys.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the PolicyTcpIpResourceGroup table.
  /// </summary>
  internal class PolicyTcpIpResourceGroupPrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public PolicyTcpIpResourceGroupPrimaryKeyImpl(IPolicyTcpIpResourceGroup PolicyTcpIpResourceGroup)
    {
      // The ID is copied once, so later edits to the group's ID do not reach this key.
      _id = PolicyTcpIpResourceGroup.ID;
    }

    public int CompareTo(object o)
    {
      PolicyTcpIpResourceGroupPrimaryKeyImpl pk = o as PolicyTcpIpResourceGroupPrimaryKeyImpl;
      // Null or a key of another table throws rather than being ordered.
      if (pk == null)
        throw new ArgumentException("bad parameter passed to PolicyTcpIpResourceGroupPrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      // The type test comes first, so a foreign object gives false instead of an exception.
      return o is PolicyTcpIpResourceGroupPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
