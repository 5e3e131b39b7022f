/*
 * Stores static route items in a list restricted to IGatewayStaticRoute values and fires the
 * internal Added event on each insert, so that an owner can wire up the new route. ToArray and
 * ToSortedArray return independent arrays.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IGatewayStaticRoute over SortedCollectionBase.
  /// </summary>
  public class GatewayStaticRouteCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public GatewayStaticRouteCollection()
    {
    }

    public IGatewayStaticRoute this[int index]
    {
      get
      {
        return (IGatewayStaticRoute)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IGatewayStaticRoute[] ToArray()
    {
      // Array.CreateInstance with Count gives an exactly sized typed array; zero items give an
      // empty array.
      IGatewayStaticRoute[] retArray = (IGatewayStaticRoute[])Array.CreateInstance(typeof(IGatewayStaticRoute), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IGatewayStaticRoute[] ToSortedArray(string orderBy)
    {
      // InternalDoSorting from the base class orders this copy by orderBy; the list itself is not
      // reordered.
      IGatewayStaticRoute[] retArray = ToArray();
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IGatewayStaticRoute value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      DoAdded((GatewayStaticRouteImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IGatewayStaticRoute))
        throw new ArgumentException("GatewayStaticRouteCollection.OnValidate: argument must implement IGatewayStaticRoute", "value");
    }

    internal event GatewayStaticRouteAddedDelegate Added;

    internal void DoAdded(GatewayStaticRouteImpl table)
    {
      if (Added != null)
        Added(table);
    }
  }
}
