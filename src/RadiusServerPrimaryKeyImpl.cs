/*
 * Wraps a RADIUS server's ID, taken at construction, as a comparable key. CompareTo, Equals and
 * GetHashCode all defer to that Guid, and CompareTo throws ArgumentException for null or another
 * type.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the RadiusServer table.
  /// </summary>
  internal class RadiusServerPrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public RadiusServerPrimaryKeyImpl(IRadiusServer RadiusServer)
    {
      _id = RadiusServer.ID;
    }

    public int CompareTo(object o)
    {
      RadiusServerPrimaryKeyImpl pk = o as RadiusServerPrimaryKeyImpl;
      if (pk == null)
        throw new ArgumentException("bad parameter passed to RadiusServerPrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      // Returns false for null or another type instead of letting CompareTo throw.
      return o is RadiusServerPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
