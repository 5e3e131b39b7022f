/*
 * Typed list of policy stores, built the same way as the other collections. The indexer and Add go
 * through the base List, OnValidate requires IPolicyStore, and OnInsert passes each inserted item
 * to DoAdded, which fires Added for any subscriber.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IPolicyStore over SortedCollectionBase.
  /// </summary>
  public class PolicyStoreCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public PolicyStoreCollection()
    {
    }

    public IPolicyStore this[int index]
    {
      get
      {
        return (IPolicyStore)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IPolicyStore[] ToArray()
    {
      // The array is sized from Count and filled through ICollection.CopyTo, giving a snapshot
      // that later edits to the list do not change.
      IPolicyStore[] retArray = (IPolicyStore[])Array.CreateInstance(typeof(IPolicyStore), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IPolicyStore[] ToSortedArray(string orderBy)
    {
      IPolicyStore[] retArray = ToArray();
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IPolicyStore value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // Inserting anything other than a PolicyStoreImpl fails this cast.
      DoAdded((PolicyStoreImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IPolicyStore))
        throw new ArgumentException("PolicyStoreCollection.OnValidate: argument must implement IPolicyStore", "value");
    }

    internal event PolicyStoreAddedDelegate Added;

    internal void DoAdded(PolicyStoreImpl table)
    {
      if (Added != null)
        Added(table);
    }
  }
}
