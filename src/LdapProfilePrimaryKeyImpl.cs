/*
 * Comparable key for an ILdapProfile, holding a copy of its Guid ID; CompareTo, Equals and
 * GetHashCode all use only that value.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the LdapProfile table.
  /// </summary>
  internal class LdapProfilePrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public LdapProfilePrimaryKeyImpl(ILdapProfile LdapProfile)
    {
      _id = LdapProfile.ID;
    }

    public int CompareTo(object o)
    {
      LdapProfilePrimaryKeyImpl pk = o as LdapProfilePrimaryKeyImpl;
      // Null or a key of any other type is rejected with ArgumentException rather than ordered.
      if (pk == null)
        throw new ArgumentException("bad parameter passed to LdapProfilePrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      return o is LdapProfilePrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
