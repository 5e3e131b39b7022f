/*
 * Represents a generic storage record's key as a copy of its Guid ID, with ordering, equality and
 * hashing all derived from that Guid.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the GenericStorage table.
  /// </summary>
  internal class GenericStoragePrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public GenericStoragePrimaryKeyImpl(IGenericStorage GenericStorage)
    {
      _id = GenericStorage.ID;
    }

    public int CompareTo(object o)
    {
      GenericStoragePrimaryKeyImpl pk = o as GenericStoragePrimaryKeyImpl;
      // Anything that is not a key of this class, null included, is rejected with
      // ArgumentException.
      if (pk == null)
        throw new ArgumentException("bad parameter passed to GenericStoragePrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      return o is GenericStoragePrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
