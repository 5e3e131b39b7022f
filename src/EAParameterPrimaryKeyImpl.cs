/*
 * Holds the ID Guid of an IEAParameter, copied once at construction, as a key whose ordering,
 * equality and hash all come from that one Guid.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the EAParameter table.
  /// </summary>
  internal class EAParameterPrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public EAParameterPrimaryKeyImpl(IEAParameter EAParameter)
    {
      _id = EAParameter.ID;
    }

    public int CompareTo(object o)
    {
      EAParameterPrimaryKeyImpl pk = o as EAParameterPrimaryKeyImpl;
      if (pk == null)
        throw new ArgumentException("bad parameter passed to EAParameterPrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      // The type test comes first, so Equals returns false for null or a foreign type where
      // CompareTo alone would throw.
      return o is EAParameterPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
