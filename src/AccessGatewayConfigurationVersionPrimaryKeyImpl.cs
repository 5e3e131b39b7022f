/*
 * Identity key for an AccessGatewayConfigurationVersion entity, captured from its ID at
 * construction. Equality, hash and ordering all use only that Guid, so two keys of this type match
 * exactly when their IDs are equal.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the AccessGatewayConfigurationVersion table.
  /// </summary>
  internal class AccessGatewayConfigurationVersionPrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public AccessGatewayConfigurationVersionPrimaryKeyImpl(IAccessGatewayConfigurationVersion AccessGatewayConfigurationVersion)
    {
      _id = AccessGatewayConfigurationVersion.ID;
    }

    public int CompareTo(object o)
    {
      AccessGatewayConfigurationVersionPrimaryKeyImpl pk = o as AccessGatewayConfigurationVersionPrimaryKeyImpl;
      // Comparing with null or with another key type throws instead of returning an order.
      if (pk == null)
        throw new ArgumentException("bad parameter passed to AccessGatewayConfigurationVersionPrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      return o is AccessGatewayConfigurationVersionPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
