/*
 * Primary key for AccessPointDomain entities, holding the ID read at construction. Keys are equal,
 * hash alike and order by that Guid alone; comparing with anything but this key type throws
 * ArgumentException.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the AccessPointDomain table.
  /// </summary>
  internal class AccessPointDomainPrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public AccessPointDomainPrimaryKeyImpl(IAccessPointDomain AccessPointDomain)
    {
      _id = AccessPointDomain.ID;
    }

    public int CompareTo(object o)
    {
      AccessPointDomainPrimaryKeyImpl pk = o as AccessPointDomainPrimaryKeyImpl;
      if (pk == null)
        throw new ArgumentException("bad parameter passed to AccessPointDomainPrimaryKeyImpl.CompareTo", "o");
      // Guid ordering, so sorted keys follow Guid.CompareTo, not creation order.
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      return o is AccessPointDomainPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
