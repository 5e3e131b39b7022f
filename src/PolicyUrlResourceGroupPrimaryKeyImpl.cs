/*
 * Wraps a resource group's ID, copied when the key is built, as a comparable key. CompareTo,
 * Equals and GetHashCode all defer to that Guid, and CompareTo throws ArgumentException for null
 * or a key of another type.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the PolicyUrlResourceGroup table.
  /// </summary>
  internal class PolicyUrlResourceGroupPrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public PolicyUrlResourceGroupPrimaryKeyImpl(IPolicyUrlResourceGroup PolicyUrlResourceGroup)
    {
      _id = PolicyUrlResourceGroup.ID;
    }

    public int CompareTo(object o)
    {
      PolicyUrlResourceGroupPrimaryKeyImpl pk = o as PolicyUrlResourceGroupPrimaryKeyImpl;
      if (pk == null)
        throw new ArgumentException("bad parameter passed to PolicyUrlResourceGroupPrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      // Unlike CompareTo, this returns false for null or another type instead of throwing.
      return o is PolicyUrlResourceGroupPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
