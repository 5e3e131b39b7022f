/*
 * Key object that PolicyImpl.PrimaryKey builds and caches. It copies the policy's ID at
 * construction and orders, hashes and equates keys by that Guid alone.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the Policy table.
  /// </summary>
  internal class PolicyPrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public PolicyPrimaryKeyImpl(IPolicy Policy)
    {
      _id = Policy.ID;
    }

    public int CompareTo(object o)
    {
      PolicyPrimaryKeyImpl pk = o as PolicyPrimaryKeyImpl;
      if (pk == null)
        throw new ArgumentException("bad parameter passed to PolicyPrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      // The type test keeps CompareTo's ArgumentException out of Equals.
      return o is PolicyPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
