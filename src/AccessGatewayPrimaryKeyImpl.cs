/*
 * Key object for AccessGateway entities, holding the gateway's ID as taken at construction.
 * CompareTo, Equals and GetHashCode all work on that Guid only, and CompareTo throws
 * ArgumentException for null or any other type.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the AccessGateway table.
  /// </summary>
  internal class AccessGatewayPrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public AccessGatewayPrimaryKeyImpl(IAccessGateway AccessGateway)
    {
      _id = AccessGateway.ID;
    }

    public int CompareTo(object o)
    {
      AccessGatewayPrimaryKeyImpl pk = o as AccessGatewayPrimaryKeyImpl;
      if (pk == null)
        throw new ArgumentException("bad parameter passed to AccessGatewayPrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      return o is AccessGatewayPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
