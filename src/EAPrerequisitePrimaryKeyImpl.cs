/*
 * Copies an IEAPrerequisite's ID at construction and derives ordering, equality and hash from that
 * one Guid, so keys for equal IDs match.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the EAPrerequisite table.
  /// </summary>
  internal class EAPrerequisitePrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public EAPrerequisitePrimaryKeyImpl(IEAPrerequisite EAPrerequisite)
    {
      _id = EAPrerequisite.ID;
    }

    public int CompareTo(object o)
    {
      EAPrerequisitePrimaryKeyImpl pk = o as EAPrerequisitePrimaryKeyImpl;
      // Null or a different key type throws ArgumentException here.
      if (pk == null)
        throw new ArgumentException("bad parameter passed to EAPrerequisitePrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      return o is EAPrerequisitePrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
