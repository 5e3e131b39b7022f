/*
 * Wraps a PSFarm's Guid ID as a comparable key whose order, equality and hash all come from that
 * one Guid, so keys built from rows with the same ID match.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the PSFarm table.
  /// </summary>
  internal class PSFarmPrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public PSFarmPrimaryKeyImpl(IPSFarm PSFarm)
    {
      _id = PSFarm.ID;
    }

    public int CompareTo(object o)
    {
      PSFarmPrimaryKeyImpl pk = o as PSFarmPrimaryKeyImpl;
      // Comparing with null or any other key type throws instead of returning an order.
      if (pk == null)
        throw new ArgumentException("bad parameter passed to PSFarmPrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      return o is PSFarmPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
