/*
 * Turns a PolicyUnc entity's Guid ID into a key object that orders, hashes and compares equal by
 * that ID.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the PolicyUnc table.
  /// </summary>
  internal class PolicyUncPrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public PolicyUncPrimaryKeyImpl(IPolicyUnc PolicyUnc)
    {
      // The Guid is copied here, so this key keeps the ID the entity had when the key was made.
      _id = PolicyUnc.ID;
    }

    public int CompareTo(object o)
    {
      PolicyUncPrimaryKeyImpl pk = o as PolicyUncPrimaryKeyImpl;
      if (pk == null)
        throw new ArgumentException("bad parameter passed to PolicyUncPrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      // Type test first: a foreign object yields false, not the exception from CompareTo.
      return o is PolicyUncPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
