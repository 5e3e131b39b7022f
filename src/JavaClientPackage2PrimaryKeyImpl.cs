/*
 * Wraps the Guid ID of an IJavaClientPackage2 as a comparable key; ordering, equality and hashing
 * all come from that one Guid, copied when the key is constructed.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the JavaClientPackage2 table.
  /// </summary>
  internal class JavaClientPackage2PrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public JavaClientPackage2PrimaryKeyImpl(IJavaClientPackage2 JavaClientPackage2)
    {
      _id = JavaClientPackage2.ID;
    }

    public int CompareTo(object o)
    {
      JavaClientPackage2PrimaryKeyImpl pk = o as JavaClientPackage2PrimaryKeyImpl;
      if (pk == null)
        throw new ArgumentException("bad parameter passed to JavaClientPackage2PrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      // The type test comes first, so null or another type yields false instead of the
      // ArgumentException that CompareTo throws.
      return o is JavaClientPackage2PrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
