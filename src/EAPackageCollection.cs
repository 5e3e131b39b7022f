/*
 * Typed IEAPackage list over SortedCollectionBase. Add and the indexer reach List; OnValidate
 * demands IEAPackage, and OnInsert casts each item to EAPackageImpl and hands it to the Added
 * event.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IEAPackage over SortedCollectionBase.
  /// </summary>
  public class EAPackageCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public EAPackageCollection()
    {
    }

    public IEAPackage this[int index]
    {
      get
      {
        return (IEAPackage)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IEAPackage[] ToArray()
    {
      IEAPackage[] retArray = (IEAPackage[])Array.CreateInstance(typeof(IEAPackage), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IEAPackage[] ToSortedArray(string orderBy)
    {
      IEAPackage[] retArray = ToArray();
      // The copy is what InternalDoSorting orders and what is returned.
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IEAPackage value)
    {
      // Returns the index the item was placed at.
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      DoAdded((EAPackageImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IEAPackage))
        throw new ArgumentException("EAPackageCollection.OnValidate: argument must implement IEAPackage", "value");
    }

    internal event EAPackageAddedDelegate Added;

    internal void DoAdded(EAPackageImpl table)
    {
      if (Added != null)
        Added(table);
    }
  }
}
