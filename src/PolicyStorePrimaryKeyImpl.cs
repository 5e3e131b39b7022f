/*
 * Wraps the Guid ID of a PolicyStore entity as a key object, so keys order, hash and compare equal
 * by that ID alone.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the PolicyStore table.
  /// </summary>
  internal class PolicyStorePrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public PolicyStorePrimaryKeyImpl(IPolicyStore PolicyStore)
    {
      _id = PolicyStore.ID;
    }

    public int CompareTo(object o)
    {
      PolicyStorePrimaryKeyImpl pk = o as PolicyStorePrimaryKeyImpl;
      if (pk == null)
        throw new ArgumentException("bad parameter passed to PolicyStorePrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      // Checks the type first, so a foreign object gives false instead of the ArgumentException
      // that CompareTo throws.
      return o is PolicyStorePrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
