/*
 * Wraps a record's ID as a comparable key whose equality, ordering and hash all come from that
 * single Guid.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the HomePageApplicationsOrder table.
  /// </summary>
  internal class HomePageApplicationsOrderPrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public HomePageApplicationsOrderPrimaryKeyImpl(IHomePageApplicationsOrder HomePageApplicationsOrder)
    {
      _id = HomePageApplicationsOrder.ID;
    }

    public int CompareTo(object o)
    {
      HomePageApplicationsOrderPrimaryKeyImpl pk = o as HomePageApplicationsOrderPrimaryKeyImpl;
      // Comparing with null or any other type throws ArgumentException instead of ordering it.
      if (pk == null)
        throw new ArgumentException("bad parameter passed to HomePageApplicationsOrderPrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      // Checking the type first makes Equals return false for other types instead of throwing.
      return o is HomePageApplicationsOrderPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
