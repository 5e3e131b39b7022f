/*
 * Creates a key object for a generic storage data record by copying its Guid ID. CompareTo, Equals
 * and GetHashCode all use only that Guid, so keys from records with equal IDs are interchangeable.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the GenericStorageData table.
  /// </summary>
  internal class GenericStorageDataPrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public GenericStorageDataPrimaryKeyImpl(IGenericStorageData GenericStorageData)
    {
      _id = GenericStorageData.ID;
    }

    public int CompareTo(object o)
    {
      GenericStorageDataPrimaryKeyImpl pk = o as GenericStorageDataPrimaryKeyImpl;
      if (pk == null)
        throw new ArgumentException("bad parameter passed to GenericStorageDataPrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      // A type check first means unrelated objects compare unequal without an exception.
      return o is GenericStorageDataPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
