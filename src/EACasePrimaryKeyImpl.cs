/*
 * Key object for an EACase, comparing, hashing and testing equality by the Guid ID taken from the
 * entity when constructed.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the EACase table.
  /// </summary>
  internal class EACasePrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public EACasePrimaryKeyImpl(IEACase EACase)
    {
      _id = EACase.ID;
    }

    public int CompareTo(object o)
    {
      EACasePrimaryKeyImpl pk = o as EACasePrimaryKeyImpl;
      // A null argument or a key of another type, even another table's key with the same Guid,
      // throws ArgumentException.
      if (pk == null)
        throw new ArgumentException("bad parameter passed to EACasePrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      return o is EACasePrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
