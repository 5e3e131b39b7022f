/*
 * Wraps a MetaResourceGroup's ID as a comparable key whose ordering, equality and hash all come
 * from that single Guid.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the MetaResourceGroup table.
  /// </summary>
  internal class MetaResourceGroupPrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public MetaResourceGroupPrimaryKeyImpl(IMetaResourceGroup MetaResourceGroup)
    {
      _id = MetaResourceGroup.ID;
    }

    public int CompareTo(object o)
    {
      MetaResourceGroupPrimaryKeyImpl pk = o as MetaResourceGroupPrimaryKeyImpl;
      // Null or any other type is rejected with ArgumentException rather than ordered.
      if (pk == null)
        throw new ArgumentException("bad parameter passed to MetaResourceGroupPrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      // The type check comes first, so Equals answers false for other types instead of reaching
      // the exception in CompareTo.
      return o is MetaResourceGroupPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
