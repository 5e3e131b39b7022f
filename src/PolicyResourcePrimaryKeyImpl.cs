/*
 * Key object for one PolicyResource row. It takes a snapshot of the resource's ID in the
 * constructor and compares, hashes and equates keys only by that Guid.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the PolicyResource table.
  /// </summary>
  internal class PolicyResourcePrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public PolicyResourcePrimaryKeyImpl(IPolicyResource PolicyResource)
    {
      _id = PolicyResource.ID;
    }

    public int CompareTo(object o)
    {
      // Comparing with null or with a key from another table throws ArgumentException instead of
      // ordering.
      PolicyResourcePrimaryKeyImpl pk = o as PolicyResourcePrimaryKeyImpl;
      if (pk == null)
        throw new ArgumentException("bad parameter passed to PolicyResourcePrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      return o is PolicyResourcePrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
