/*
 * Key object for one PolicyGatewayConnectionIpPool row. The constructor copies the row's ID, and
 * CompareTo, GetHashCode and Equals all work on that Guid alone, so keys taken from rows with the
 * same ID match in sorting and hash-based lookups.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the PolicyGatewayConnectionIpPool table.
  /// </summary>
  internal class PolicyGatewayConnectionIpPoolPrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public PolicyGatewayConnectionIpPoolPrimaryKeyImpl(IPolicyGatewayConnectionIpPool PolicyGatewayConnectionIpPool)
    {
      _id = PolicyGatewayConnectionIpPool.ID;
    }

    public int CompareTo(object o)
    {
      PolicyGatewayConnectionIpPoolPrimaryKeyImpl pk = o as PolicyGatewayConnectionIpPoolPrimaryKeyImpl;
      // Null or a key of any other type is rejected here with ArgumentException rather than
      // ordered.
      if (pk == null)
        throw new ArgumentException("bad parameter passed to PolicyGatewayConnectionIpPoolPrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      return o is PolicyGatewayConnectionIpPoolPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
