/*
 * Holds IPolicyUncResourceGroup items over SortedCollectionBase. Each value is checked against the
 * interface, and the internal Added event is raised with the concrete PolicyUncResourceGroupImpl
 * as it is inserted. ToArray returns a typed copy, and ToSortedArray hands that copy to the base
 * sorting with the orderBy string.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IPolicyUncResourceGroup over SortedCollectionBase.
  /// </summary>
  public class PolicyUncResourceGroupCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public PolicyUncResourceGroupCollection()
    {
    }

    public IPolicyUncResourceGroup this[int index]
    {
      get
      {
        return (IPolicyUncResourceGroup)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IPolicyUncResourceGroup[] ToArray()
    {
      // Exactly Count slots, filled from index 0; an empty collection gives an empty array.
      IPolicyUncResourceGroup[] retArray = (IPolicyUncResourceGroup[])Array.CreateInstance(typeof(IPolicyUncResourceGroup), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IPolicyUncResourceGroup[] ToSortedArray(string orderBy)
    {
      IPolicyUncResourceGroup[] retArray = ToArray();
      // Sorting works on the copy, not on the collection.
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IPolicyUncResourceGroup value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // The cast restricts inserts to PolicyUncResourceGroupImpl; any other implementation throws
      // InvalidCastException.
      DoAdded((PolicyUncResourceGroupImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IPolicyUncResourceGroup))
        throw new ArgumentException("PolicyUncResourceGroupCollection.OnValidate: argument must implement IPolicyUncResourceGroup", "value");
    }

    internal event PolicyUncResourceGroupAddedDelegate Added;

    internal void DoAdded(PolicyUncResourceGroupImpl table)
    {
      // With no handler attached, inserts go ahead without raising anything.
      if (Added != null)
        Added(table);
    }
  }
}
