/*
 * Wraps a UNC resource group's Guid ID as a key object, so ordering, hash and equality follow that
 * ID and nothing else.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the PolicyUncResourceGroup table.
  /// </summary>
  internal class PolicyUncResourceGroupPrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public PolicyUncResourceGroupPrimaryKeyImpl(IPolicyUncResourceGroup PolicyUncResourceGroup)
    {
      // Copied at construction; a later change to the group's ID leaves this key unchanged.
      _id = PolicyUncResourceGroup.ID;
    }

    public int CompareTo(object o)
    {
      PolicyUncResourceGroupPrimaryKeyImpl pk = o as PolicyUncResourceGroupPrimaryKeyImpl;
      // Null or any other key type throws ArgumentException instead of being ordered.
      if (pk == null)
        throw new ArgumentException("bad parameter passed to PolicyUncResourceGroupPrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      // A non-key object gives false because the type is tested first.
      return o is PolicyUncResourceGroupPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
