/*
 * Holds IPolicyUnc items over SortedCollectionBase and raises the internal Added event for each
 * inserted item. The owning resource group subscribes to that event to link each child to itself.
 * ToSortedArray orders a copy rather than the collection itself.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IPolicyUnc over SortedCollectionBase.
  /// </summary>
  public class PolicyUncCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public PolicyUncCollection()
    {
    }

    public IPolicyUnc this[int index]
    {
      get
      {
        return (IPolicyUnc)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IPolicyUnc[] ToArray()
    {
      // Typed array of exactly Count slots, copied into from index 0; zero-length when the
      // collection is empty.
      IPolicyUnc[] retArray = (IPolicyUnc[])Array.CreateInstance(typeof(IPolicyUnc), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IPolicyUnc[] ToSortedArray(string orderBy)
    {
      IPolicyUnc[] retArray = ToArray();
      // The base sorting is given the copy from ToArray.
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IPolicyUnc value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // Only PolicyUncImpl passes this cast; another IPolicyUnc implementation is accepted by
      // OnValidate but throws InvalidCastException here.
      DoAdded((PolicyUncImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IPolicyUnc))
        throw new ArgumentException("PolicyUncCollection.OnValidate: argument must implement IPolicyUnc", "value");
    }

    internal event PolicyUncAddedDelegate Added;

    internal void DoAdded(PolicyUncImpl table)
    {
      if (Added != null)
        Added(table);
    }
  }
}
