/*
 * Holds IEAPackageOutput objects in the list inherited from SortedCollectionBase, giving it a
 * typed indexer, Add and array copies. Each value is checked before it is stored, and each insert
 * raises the internal Added event with the entry as an EAPackageOutputImpl.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IEAPackageOutput over SortedCollectionBase.
  /// </summary>
  public class EAPackageOutputCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public EAPackageOutputCollection()
    {
    }

    public IEAPackageOutput this[int index]
    {
      get
      {
        return (IEAPackageOutput)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    /// <summary>
    /// Hides the base ToArray to return an array typed as IEAPackageOutput, sized by Count and
    /// filled through CopyTo; an empty collection yields a zero-length array.
    /// </summary>
    public new IEAPackageOutput[] ToArray()
    {
      IEAPackageOutput[] retArray = (IEAPackageOutput[])Array.CreateInstance(typeof(IEAPackageOutput), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    /// <summary>
    /// Sorts the copy that ToArray returns by orderBy and hands back that copy.
    /// </summary>
    public IEAPackageOutput[] ToSortedArray(string orderBy)
    {
      IEAPackageOutput[] retArray = ToArray();
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IEAPackageOutput value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // The cast needs an EAPackageOutputImpl, so a value that passes OnValidate but is another
      // IEAPackageOutput type throws InvalidCastException here.
      DoAdded((EAPackageOutputImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IEAPackageOutput))
        throw new ArgumentException("EAPackageOutputCollection.OnValidate: argument must implement IEAPackageOutput", "value");
    }

    internal event EAPackageOutputAddedDelegate Added;

    internal void DoAdded(EAPackageOutputImpl table)
    {
      // With no subscribers the insert raises nothing.
      if (Added != null)
        Added(table);
    }
  }
}
