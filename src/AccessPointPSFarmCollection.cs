/*
 * Collection of IAccessPointPSFarm links on the SortedCollectionBase list. Items enter through Add
 * or the indexer, are checked against the interface, and each insert raises Added with the item
 * cast to AccessPointPSFarmImpl.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IAccessPointPSFarm over SortedCollectionBase.
  /// </summary>
  public class AccessPointPSFarmCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public AccessPointPSFarmCollection()
    {
    }

    public IAccessPointPSFarm this[int index]
    {
      get
      {
        return (IAccessPointPSFarm)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IAccessPointPSFarm[] ToArray()
    {
      // Exact-size snapshot: later changes to the collection do not show in the returned array.
      IAccessPointPSFarm[] retArray = (IAccessPointPSFarm[])Array.CreateInstance(typeof(IAccessPointPSFarm), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IAccessPointPSFarm[] ToSortedArray(string orderBy)
    {
      IAccessPointPSFarm[] retArray = ToArray();
      // Sorting works on the copy returned by ToArray, and the caller gets that array back.
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IAccessPointPSFarm value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // Implementations of the interface other than AccessPointPSFarmImpl throw
      // InvalidCastException here.
      DoAdded((AccessPointPSFarmImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IAccessPointPSFarm))
        throw new ArgumentException("AccessPointPSFarmCollection.OnValidate: argument must implement IAccessPointPSFarm", "value");
    }

    internal event AccessPointPSFarmAddedDelegate Added;

    internal void DoAdded(AccessPointPSFarmImpl table)
    {
      if (Added != null)
        Added(table);
    }
  }
}
