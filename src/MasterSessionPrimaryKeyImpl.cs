/*
 * Key for IMasterSession records that holds a copy of the session's Guid ID, taken when the key is
 * constructed, and orders, compares and hashes by that Guid alone.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the MasterSession table.
  /// </summary>
  internal class MasterSessionPrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public MasterSessionPrimaryKeyImpl(IMasterSession MasterSession)
    {
      _id = MasterSession.ID;
    }

    public int CompareTo(object o)
    {
      MasterSessionPrimaryKeyImpl pk = o as MasterSessionPrimaryKeyImpl;
      if (pk == null)
        throw new ArgumentException("bad parameter passed to MasterSessionPrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      // The type is checked first, so Equals returns false for null or other objects where
      // CompareTo would throw.
      return o is MasterSessionPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
