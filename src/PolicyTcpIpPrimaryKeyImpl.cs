/*
 * Wraps the Guid ID of a PolicyTcpIp entity as a key object whose ordering, hash and equality all
 * come from that ID.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the PolicyTcpIp table.
  /// </summary>
  internal class PolicyTcpIpPrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public PolicyTcpIpPrimaryKeyImpl(IPolicyTcpIp PolicyTcpIp)
    {
      // Guid is a value type, so the ID is copied here; a later change to the entity's ID leaves
      // this key as it was.
      _id = PolicyTcpIp.ID;
    }

    public int CompareTo(object o)
    {
      PolicyTcpIpPrimaryKeyImpl pk = o as PolicyTcpIpPrimaryKeyImpl;
      if (pk == null)
        throw new ArgumentException("bad parameter passed to PolicyTcpIpPrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      // A non-key object gives false here rather than the exception CompareTo would throw.
      return o is PolicyTcpIpPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
