/*
 * Wraps the Guid ID of one AmcSession entity as a key value. Two keys compare, hash and test equal
 * by that ID alone.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the AmcSession table.
  /// </summary>
  internal class AmcSessionPrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public AmcSessionPrimaryKeyImpl(IAmcSession AmcSession)
    {
      // The Guid is copied here once, so changing the entity's ID later does not change this key.
      _id = AmcSession.ID;
    }

    public int CompareTo(object o)
    {
      AmcSessionPrimaryKeyImpl pk = o as AmcSessionPrimaryKeyImpl;
      if (pk == null)
        throw new ArgumentException("bad parameter passed to AmcSessionPrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      return o is AmcSessionPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
