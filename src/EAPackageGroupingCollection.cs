/*
 * Typed IEAPackageGrouping list over SortedCollectionBase, with an indexer, typed and sorted array
 * copies and an Added event raised from its insert hook for each new item.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IEAPackageGrouping over SortedCollectionBase.
  /// </summary>
  public class EAPackageGroupingCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public EAPackageGroupingCollection()
    {
    }

    public IEAPackageGrouping this[int index]
    {
      get
      {
        return (IEAPackageGrouping)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IEAPackageGrouping[] ToArray()
    {
      // Typed IEAPackageGrouping and sized to Count so CopyTo fills it with no gaps.
      IEAPackageGrouping[] retArray = (IEAPackageGrouping[])Array.CreateInstance(typeof(IEAPackageGrouping), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IEAPackageGrouping[] ToSortedArray(string orderBy)
    {
      IEAPackageGrouping[] retArray = ToArray();
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IEAPackageGrouping value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // Only EAPackageGroupingImpl values pass; any other IEAPackageGrouping throws
      // InvalidCastException here.
      DoAdded((EAPackageGroupingImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IEAPackageGrouping))
        throw new ArgumentException("EAPackageGroupingCollection.OnValidate: argument must implement IEAPackageGrouping", "value");
    }

    internal event EAPackageGroupingAddedDelegate Added;

    internal void DoAdded(EAPackageGroupingImpl table)
    {
      // Skipped when nothing subscribes.
      if (Added != null)
        Added(table);
    }
  }
}
