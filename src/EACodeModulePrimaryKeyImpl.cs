/*
 * Key object for an EACodeModule, ordered, hashed and compared by the Guid ID copied from the
 * entity when constructed.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the EACodeModule table.
  /// </summary>
  internal class EACodeModulePrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public EACodeModulePrimaryKeyImpl(IEACodeModule EACodeModule)
    {
      _id = EACodeModule.ID;
    }

    public int CompareTo(object o)
    {
      EACodeModulePrimaryKeyImpl pk = o as EACodeModulePrimaryKeyImpl;
      if (pk == null)
        throw new ArgumentException("bad parameter passed to EACodeModulePrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      // Returns false for null or any other type, where CompareTo alone would throw
      // ArgumentException.
      return o is EACodeModulePrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
