/*
 * Collects STA server items in a typed list that rejects other value types and raises an internal
 * Added event for each insert, letting a parent entity attach the newcomer. The array helpers copy
 * the items out, optionally sorted, without touching the list itself.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IGatewayStaServer over SortedCollectionBase.
  /// </summary>
  public class GatewayStaServerCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public GatewayStaServerCollection()
    {
    }

    public IGatewayStaServer this[int index]
    {
      get
      {
        return (IGatewayStaServer)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IGatewayStaServer[] ToArray()
    {
      IGatewayStaServer[] retArray = (IGatewayStaServer[])Array.CreateInstance(typeof(IGatewayStaServer), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IGatewayStaServer[] ToSortedArray(string orderBy)
    {
      IGatewayStaServer[] retArray = ToArray();
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IGatewayStaServer value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // Handlers of Added take the concrete GatewayStaServerImpl, so the value is cast to it here.
      DoAdded((GatewayStaServerImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IGatewayStaServer))
        throw new ArgumentException("GatewayStaServerCollection.OnValidate: argument must implement IGatewayStaServer", "value");
    }

    internal event GatewayStaServerAddedDelegate Added;

    internal void DoAdded(GatewayStaServerImpl table)
    {
      // Raising is skipped when nobody subscribed, because invoking a null event delegate would
      // throw NullReferenceException.
      if (Added != null)
        Added(table);
    }
  }
}
