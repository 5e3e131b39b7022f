/*
 * Keeps a copy of an IEAPrerequisiteItem's ID taken at construction and bases ordering, equality
 * and hash code on that Guid alone.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the EAPrerequisiteItem table.
  /// </summary>
  internal class EAPrerequisiteItemPrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public EAPrerequisiteItemPrimaryKeyImpl(IEAPrerequisiteItem EAPrerequisiteItem)
    {
      _id = EAPrerequisiteItem.ID;
    }

    public int CompareTo(object o)
    {
      EAPrerequisiteItemPrimaryKeyImpl pk = o as EAPrerequisiteItemPrimaryKeyImpl;
      if (pk == null)
        throw new ArgumentException("bad parameter passed to EAPrerequisiteItemPrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      // The type test comes first, so a null or foreign object gives false rather than an
      // ArgumentException from CompareTo.
      return o is EAPrerequisiteItemPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
