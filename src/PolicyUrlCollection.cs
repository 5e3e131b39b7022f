/*
 * Holds IPolicyUrl items over SortedCollectionBase and raises the internal Added event for each
 * inserted item. Subscribers use that event to react to new rows. ToSortedArray orders a typed
 * copy from ToArray rather than the collection itself.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IPolicyUrl over SortedCollectionBase.
  /// </summary>
  public class PolicyUrlCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public PolicyUrlCollection()
    {
    }

    public IPolicyUrl this[int index]
    {
      get
      {
        return (IPolicyUrl)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IPolicyUrl[] ToArray()
    {
      // Sized to Count and filled from index 0; an empty collection yields a zero-length array.
      IPolicyUrl[] retArray = (IPolicyUrl[])Array.CreateInstance(typeof(IPolicyUrl), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IPolicyUrl[] ToSortedArray(string orderBy)
    {
      IPolicyUrl[] retArray = ToArray();
      // Base sorting applies to the fresh copy only.
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IPolicyUrl value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // Only PolicyUrlImpl survives this cast; another IPolicyUrl implementation passes OnValidate
      // but throws InvalidCastException here.
      DoAdded((PolicyUrlImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IPolicyUrl))
        throw new ArgumentException("PolicyUrlCollection.OnValidate: argument must implement IPolicyUrl", "value");
    }

    internal event PolicyUrlAddedDelegate Added;

    internal void DoAdded(PolicyUrlImpl table)
    {
      if (Added != null)
        Added(table);
    }
  }
}
