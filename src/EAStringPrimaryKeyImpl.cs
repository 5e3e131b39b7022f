/*
 * Wraps an EAString's Guid ID as a key whose ordering, hash and equality depend only on that Guid,
 * so keys from objects with the same ID are interchangeable.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the EAString table.
  /// </summary>
  internal class EAStringPrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public EAStringPrimaryKeyImpl(IEAString EAString)
    {
      _id = EAString.ID;
    }

    public int CompareTo(object o)
    {
      EAStringPrimaryKeyImpl pk = o as EAStringPrimaryKeyImpl;
      // Null or any other type is rejected rather than ordered.
      if (pk == null)
        throw new ArgumentException("bad parameter passed to EAStringPrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      return o is EAStringPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
