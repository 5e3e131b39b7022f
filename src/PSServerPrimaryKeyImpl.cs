/*
 * Wraps a PSServer's Guid ID as a comparable key; ordering, equality and GetHashCode all use only
 * that Guid, so two keys taken from rows with equal IDs are equal.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the PSServer table.
  /// </summary>
  internal class PSServerPrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public PSServerPrimaryKeyImpl(IPSServer PSServer)
    {
      _id = PSServer.ID;
    }

    public int CompareTo(object o)
    {
      PSServerPrimaryKeyImpl pk = o as PSServerPrimaryKeyImpl;
      // A null argument or a key of another type throws ArgumentException.
      if (pk == null)
        throw new ArgumentException("bad parameter passed to PSServerPrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      return o is PSServerPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
