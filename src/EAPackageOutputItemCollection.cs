/*
 * Holds IEAPackageOutputItem objects in the list inherited from SortedCollectionBase, with a typed
 * indexer, Add and typed array copies. OnValidate turns away values of other types, and each
 * insert passes the new entry, cast to EAPackageOutputItemImpl, to the internal Added event.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IEAPackageOutputItem over SortedCollectionBase.
  /// </summary>
  public class EAPackageOutputItemCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public EAPackageOutputItemCollection()
    {
    }

    public IEAPackageOutputItem this[int index]
    {
      get
      {
        return (IEAPackageOutputItem)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    /// <summary>
    /// Hides the base ToArray: the array is created with element type IEAPackageOutputItem and
    /// length Count, then filled by CopyTo; zero entries give an empty array.
    /// </summary>
    public new IEAPackageOutputItem[] ToArray()
    {
      IEAPackageOutputItem[] retArray = (IEAPackageOutputItem[])Array.CreateInstance(typeof(IEAPackageOutputItem), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    /// <summary>
    /// Sorting by orderBy is done on the returned copy.
    /// </summary>
    public IEAPackageOutputItem[] ToSortedArray(string orderBy)
    {
      IEAPackageOutputItem[] retArray = ToArray();
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IEAPackageOutputItem value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // A value that implements IEAPackageOutputItem but is not an EAPackageOutputItemImpl throws
      // InvalidCastException at this cast.
      DoAdded((EAPackageOutputItemImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IEAPackageOutputItem))
        throw new ArgumentException("EAPackageOutputItemCollection.OnValidate: argument must implement IEAPackageOutputItem", "value");
    }

    internal event EAPackageOutputItemAddedDelegate Added;

    internal void DoAdded(EAPackageOutputItemImpl table)
    {
      // Nothing is raised when no handler is attached.
      if (Added != null)
        Added(table);
    }
  }
}
