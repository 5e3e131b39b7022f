/*
 * Key for AccessPointPSFarm entities, made from the entity's ID when constructed. Equals and
 * GetHashCode build on the same Guid, so keys match as dictionary or set entries exactly when
 * their IDs are equal.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the AccessPointPSFarm table.
  /// </summary>
  internal class AccessPointPSFarmPrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public AccessPointPSFarmPrimaryKeyImpl(IAccessPointPSFarm AccessPointPSFarm)
    {
      _id = AccessPointPSFarm.ID;
    }

    public int CompareTo(object o)
    {
      AccessPointPSFarmPrimaryKeyImpl pk = o as AccessPointPSFarmPrimaryKeyImpl;
      // Null or a key of another type is rejected with ArgumentException rather than ordered.
      if (pk == null)
        throw new ArgumentException("bad parameter passed to AccessPointPSFarmPrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      return o is AccessPointPSFarmPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
