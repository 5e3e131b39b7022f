/*
 * Key object for an EAParameterItem: ordering, equality and the hash all use the ID Guid copied
 * once in the constructor.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the EAParameterItem table.
  /// </summary>
  internal class EAParameterItemPrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public EAParameterItemPrimaryKeyImpl(IEAParameterItem EAParameterItem)
    {
      _id = EAParameterItem.ID;
    }

    public int CompareTo(object o)
    {
      EAParameterItemPrimaryKeyImpl pk = o as EAParameterItemPrimaryKeyImpl;
      // A null or differently typed argument throws ArgumentException.
      if (pk == null)
        throw new ArgumentException("bad parameter passed to EAParameterItemPrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      // Equals tests the type before comparing, so it returns false for other types instead of
      // throwing.
      return o is EAParameterItemPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
