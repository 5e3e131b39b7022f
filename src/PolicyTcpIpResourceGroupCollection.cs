/*
 * Holds IPolicyTcpIpResourceGroup items over SortedCollectionBase, checks each value against the
 * interface, and raises the internal Added event as items are inserted. ToArray gives a typed copy
 * and ToSortedArray sorts that copy by the orderBy string through the base class.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IPolicyTcpIpResourceGroup over SortedCollectionBase.
  /// </summary>
  public class PolicyTcpIpResourceGroupCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public PolicyTcpIpResourceGroupCollection()
    {
    }

    public IPolicyTcpIpResourceGroup this[int index]
    {
      get
      {
        return (IPolicyTcpIpResourceGroup)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IPolicyTcpIpResourceGroup[] ToArray()
    {
      // Created with exactly Count slots and filled from index 0; an empty collection yields a
      // zero-length array.
      IPolicyTcpIpResourceGroup[] retArray = (IPolicyTcpIpResourceGroup[])Array.CreateInstance(typeof(IPolicyTcpIpResourceGroup), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IPolicyTcpIpResourceGroup[] ToSortedArray(string orderBy)
    {
      IPolicyTcpIpResourceGroup[] retArray = ToArray();
      // Sorting is applied to the fresh copy from ToArray.
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IPolicyTcpIpResourceGroup value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // Requires the concrete PolicyTcpIpResourceGroupImpl: any other implementation of the
      // interface throws InvalidCastException at this cast.
      DoAdded((PolicyTcpIpResourceGroupImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IPolicyTcpIpResourceGroup))
        throw new ArgumentException("PolicyTcpIpResourceGroupCollection.OnValidate: argument must implement IPolicyTcpIpResourceGroup", "value");
    }

    internal event PolicyTcpIpResourceGroupAddedDelegate Added;

    internal void DoAdded(PolicyTcpIpResourceGroupImpl table)
    {
      // With no subscriber attached, the insert goes ahead and no event is raised.
      if (Added != null)
        Added(table);
    }
  }
}
