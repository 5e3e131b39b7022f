/*
 * Key object for one PolicyRole row, holding a copy of the role's ID. CompareTo, GetHashCode and
 * Equals all defer to that Guid, so keys with equal IDs are interchangeable.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the PolicyRole table.
  /// </summary>
  internal class PolicyRolePrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public PolicyRolePrimaryKeyImpl(IPolicyRole PolicyRole)
    {
      _id = PolicyRole.ID;
    }

    public int CompareTo(object o)
    {
      PolicyRolePrimaryKeyImpl pk = o as PolicyRolePrimaryKeyImpl;
      // Null and keys of other types cannot be ordered and raise ArgumentException.
      if (pk == null)
        throw new ArgumentException("bad parameter passed to PolicyRolePrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      return o is PolicyRolePrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
