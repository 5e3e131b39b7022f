/*
 * Wraps a NavigationUIDisplayName's ID as a key object that orders, compares and hashes by that
 * single Guid.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the NavigationUIDisplayName table.
  /// </summary>
  internal class NavigationUIDisplayNamePrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public NavigationUIDisplayNamePrimaryKeyImpl(INavigationUIDisplayName NavigationUIDisplayName)
    {
      _id = NavigationUIDisplayName.ID;
    }

    public int CompareTo(object o)
    {
      NavigationUIDisplayNamePrimaryKeyImpl pk = o as NavigationUIDisplayNamePrimaryKeyImpl;
      // Null or a key of another type throws ArgumentException instead of being ordered.
      if (pk == null)
        throw new ArgumentException("bad parameter passed to NavigationUIDisplayNamePrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      // The type test runs before CompareTo, so Equals answers false for other objects rather than
      // throwing.
      return o is NavigationUIDisplayNamePrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
