/*
 * Keeps policy URL resource groups in a list that rejects values not implementing
 * IPolicyUrlResourceGroup. On each insert it raises Added, so the owning entity can link the new
 * item to itself. ToArray copies the items into a typed array, and ToSortedArray sorts such a copy
 * with the base's InternalDoSorting by the orderBy text.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IPolicyUrlResourceGroup over SortedCollectionBase.
  /// </summary>
  public class PolicyUrlResourceGroupCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public PolicyUrlResourceGroupCollection()
    {
    }

    public IPolicyUrlResourceGroup this[int index]
    {
      get
      {
        return (IPolicyUrlResourceGroup)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IPolicyUrlResourceGroup[] ToArray()
    {
      // The array is sized from Count, so CopyTo fills it exactly with the items present at that
      // moment.
      IPolicyUrlResourceGroup[] retArray = (IPolicyUrlResourceGroup[])Array.CreateInstance(typeof(IPolicyUrlResourceGroup), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IPolicyUrlResourceGroup[] ToSortedArray(string orderBy)
    {
      IPolicyUrlResourceGroup[] retArray = ToArray();
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IPolicyUrlResourceGroup value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // The cast means only PolicyUrlResourceGroupImpl instances can be inserted; any other
      // implementation of the interface throws InvalidCastException here.
      DoAdded((PolicyUrlResourceGroupImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IPolicyUrlResourceGroup))
        throw new ArgumentException("PolicyUrlResourceGroupCollection.OnValidate: argument must implement IPolicyUrlResourceGroup", "value");
    }

    internal event PolicyUrlResourceGroupAddedDelegate Added;

    internal void DoAdded(PolicyUrlResourceGroupImpl table)
    {
      if (Added != null)
        Added(table);
    }
  }
}
