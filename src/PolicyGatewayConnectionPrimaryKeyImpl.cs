/*
 * Key object for one PolicyGatewayConnection row. The constructor copies the row's ID once, and
 * every comparison, hash and equality test uses that copy, so a later change to the row's ID does
 * not reach a key that already exists.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the PolicyGatewayConnection table.
  /// </summary>
  internal class PolicyGatewayConnectionPrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public PolicyGatewayConnectionPrimaryKeyImpl(IPolicyGatewayConnection PolicyGatewayConnection)
    {
      _id = PolicyGatewayConnection.ID;
    }

    public int CompareTo(object o)
    {
      PolicyGatewayConnectionPrimaryKeyImpl pk = o as PolicyGatewayConnectionPrimaryKeyImpl;
      if (pk == null)
        throw new ArgumentException("bad parameter passed to PolicyGatewayConnectionPrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      // Null and objects that are not keys of this type give false here instead of the exception
      // CompareTo throws.
      return o is PolicyGatewayConnectionPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
