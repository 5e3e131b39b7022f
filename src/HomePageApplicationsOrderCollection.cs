/*
 * Keeps home page application order items in a list that only takes IHomePageApplicationsOrder
 * values and signals each insert through the internal Added event, letting a subscriber attach the
 * item. The typed indexer, Add, ToArray and ToSortedArray wrap the untyped base list.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IHomePageApplicationsOrder over SortedCollectionBase.
  /// </summary>
  public class HomePageApplicationsOrderCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public HomePageApplicationsOrderCollection()
    {
    }

    public IHomePageApplicationsOrder this[int index]
    {
      get
      {
        return (IHomePageApplicationsOrder)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IHomePageApplicationsOrder[] ToArray()
    {
      // Count fixes the array length before copying; for an empty collection the result is a
      // zero-length array.
      IHomePageApplicationsOrder[] retArray = (IHomePageApplicationsOrder[])Array.CreateInstance(typeof(IHomePageApplicationsOrder), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IHomePageApplicationsOrder[] ToSortedArray(string orderBy)
    {
      IHomePageApplicationsOrder[] retArray = ToArray();
      // Reorders only this fresh copy by the orderBy text; the collection keeps its own order.
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IHomePageApplicationsOrder value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      DoAdded((HomePageApplicationsOrderImpl)value);
    }

    protected override void OnValidate(object value)
    {
      // A null value fails this check as well.
      if (!(value is IHomePageApplicationsOrder))
        throw new ArgumentException("HomePageApplicationsOrderCollection.OnValidate: argument must implement IHomePageApplicationsOrder", "value");
    }

    internal event HomePageApplicationsOrderAddedDelegate Added;

    internal void DoAdded(HomePageApplicationsOrderImpl table)
    {
      if (Added != null)
        Added(table);
    }
  }
}
