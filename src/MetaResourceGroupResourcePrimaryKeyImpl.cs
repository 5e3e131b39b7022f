/*
 * Turns a MetaResourceGroupResource's ID into a key object that sorts, compares and hashes by that
 * one Guid, so two keys built from records with equal IDs are equal.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the MetaResourceGroupResource table.
  /// </summary>
  internal class MetaResourceGroupResourcePrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public MetaResourceGroupResourcePrimaryKeyImpl(IMetaResourceGroupResource MetaResourceGroupResource)
    {
      _id = MetaResourceGroupResource.ID;
    }

    public int CompareTo(object o)
    {
      MetaResourceGroupResourcePrimaryKeyImpl pk = o as MetaResourceGroupResourcePrimaryKeyImpl;
      // Passing null or another key type throws ArgumentException, so keys of different tables are
      // never ordered together.
      if (pk == null)
        throw new ArgumentException("bad parameter passed to MetaResourceGroupResourcePrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      // Checking the type first makes Equals answer false for foreign objects instead of throwing.
      return o is MetaResourceGroupResourcePrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
