/*
 * Key object for an EAIcon, compared, hashed and equated by the Guid ID copied from it at
 * construction.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the EAIcon table.
  /// </summary>
  internal class EAIconPrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public EAIconPrimaryKeyImpl(IEAIcon EAIcon)
    {
      _id = EAIcon.ID;
    }

    public int CompareTo(object o)
    {
      EAIconPrimaryKeyImpl pk = o as EAIconPrimaryKeyImpl;
      // Null or a key of another class throws ArgumentException.
      if (pk == null)
        throw new ArgumentException("bad parameter passed to EAIconPrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      return o is EAIconPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
