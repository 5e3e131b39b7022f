/*
 * Holds IGatewayAccessibleNetwork items in a typed list over SortedCollectionBase, with typed
 * indexing and array and sorted-array copies. It fires an internal Added event with each inserted
 * item.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IGatewayAccessibleNetwork over SortedCollectionBase.
  /// </summary>
  public class GatewayAccessibleNetworkCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public GatewayAccessibleNetworkCollection()
    {
    }

    public IGatewayAccessibleNetwork this[int index]
    {
      get
      {
        return (IGatewayAccessibleNetwork)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IGatewayAccessibleNetwork[] ToArray()
    {
      // Array.CreateInstance builds an array of the interface type sized to Count, which CopyTo
      // then fills in list order.
      IGatewayAccessibleNetwork[] retArray = (IGatewayAccessibleNetwork[])Array.CreateInstance(typeof(IGatewayAccessibleNetwork), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IGatewayAccessibleNetwork[] ToSortedArray(string orderBy)
    {
      IGatewayAccessibleNetwork[] retArray = ToArray();
      // Sorting the copy by orderBy leaves the list's own order untouched.
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IGatewayAccessibleNetwork value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // Only GatewayAccessibleNetworkImpl instances survive this cast; other implementers pass
      // OnValidate and then throw.
      DoAdded((GatewayAccessibleNetworkImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IGatewayAccessibleNetwork))
        throw new ArgumentException("GatewayAccessibleNetworkCollection.OnValidate: argument must implement IGatewayAccessibleNetwork", "value");
    }

    internal event GatewayAccessibleNetworkAddedDelegate Added;

    internal void DoAdded(GatewayAccessibleNetworkImpl table)
    {
      // With no subscribers the event is null and the call does nothing.
      if (Added != null)
        Added(table);
    }
  }
}
