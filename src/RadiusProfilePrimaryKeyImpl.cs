/*
 * Wraps a RADIUS profile's ID, copied at construction, as a comparable key. Ordering, equality and
 * the hash all come from that Guid, so keys that compare equal also hash alike.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the RadiusProfile table.
  /// </summary>
  internal class RadiusProfilePrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public RadiusProfilePrimaryKeyImpl(IRadiusProfile RadiusProfile)
    {
      _id = RadiusProfile.ID;
    }

    public int CompareTo(object o)
    {
      RadiusProfilePrimaryKeyImpl pk = o as RadiusProfilePrimaryKeyImpl;
      if (pk == null)
        throw new ArgumentException("bad parameter passed to RadiusProfilePrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      // The type test comes first, so null or a foreign object gives false rather than an
      // exception.
      return o is RadiusProfilePrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
