/*
 * Typed list of IAccessPoint on SortedCollectionBase: Add and the indexer store items, OnValidate
 * rejects non-IAccessPoint values, and each insert raises Added with the item as AccessPointImpl.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IAccessPoint over SortedCollectionBase.
  /// </summary>
  public class AccessPointCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public AccessPointCollection()
    {
    }

    public IAccessPoint this[int index]
    {
      get
      {
        return (IAccessPoint)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IAccessPoint[] ToArray()
    {
      IAccessPoint[] retArray = (IAccessPoint[])Array.CreateInstance(typeof(IAccessPoint), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IAccessPoint[] ToSortedArray(string orderBy)
    {
      IAccessPoint[] retArray = ToArray();
      // The copy from ToArray, not the list, is handed to InternalDoSorting with orderBy.
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IAccessPoint value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // Items must be AccessPointImpl instances; any other IAccessPoint throws
      // InvalidCastException at this cast.
      DoAdded((AccessPointImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IAccessPoint))
        throw new ArgumentException("AccessPointCollection.OnValidate: argument must implement IAccessPoint", "value");
    }

    internal event AccessPointAddedDelegate Added;

    internal void DoAdded(AccessPointImpl table)
    {
      // With no handler the event is null; the check lets inserts succeed unobserved.
      if (Added != null)
        Added(table);
    }
  }
}
