/*
 * Copies an IEARule's ID at construction and orders, equates and hashes by that Guid only.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the EARule table.
  /// </summary>
  internal class EARulePrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public EARulePrimaryKeyImpl(IEARule EARule)
    {
      _id = EARule.ID;
    }

    public int CompareTo(object o)
    {
      EARulePrimaryKeyImpl pk = o as EARulePrimaryKeyImpl;
      if (pk == null)
        throw new ArgumentException("bad parameter passed to EARulePrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      // A null or other-typed argument returns false instead of reaching CompareTo's exception.
      return o is EARulePrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
