/*
 * Key object for an EAEntryPoint, ordered, hashed and equated by the Guid ID copied when
 * constructed.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the EAEntryPoint table.
  /// </summary>
  internal class EAEntryPointPrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public EAEntryPointPrimaryKeyImpl(IEAEntryPoint EAEntryPoint)
    {
      _id = EAEntryPoint.ID;
    }

    public int CompareTo(object o)
    {
      EAEntryPointPrimaryKeyImpl pk = o as EAEntryPointPrimaryKeyImpl;
      // Throws for null and for keys of any other type.
      if (pk == null)
        throw new ArgumentException("bad parameter passed to EAEntryPointPrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      return o is EAEntryPointPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
