/*
 * Typed collection of ILicensePendingRelease over the sorted base: it adds an indexer, array and
 * sorted-array copies, a typed Add, type validation, and an internal Added event raised from
 * OnInsert with the item cast to LicensePendingReleaseImpl.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of ILicensePendingRelease over SortedCollectionBase.
  /// </summary>
  public class LicensePendingReleaseCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public LicensePendingReleaseCollection()
    {
    }

    public ILicensePendingRelease this[int index]
    {
      get
      {
        return (ILicensePendingRelease)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new ILicensePendingRelease[] ToArray()
    {
      // Each call returns a new array sized to Count.
      ILicensePendingRelease[] retArray = (ILicensePendingRelease[])Array.CreateInstance(typeof(ILicensePendingRelease), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public ILicensePendingRelease[] ToSortedArray(string orderBy)
    {
      ILicensePendingRelease[] retArray = ToArray();
      // The sort acts on that new array, and orderBy is passed through as given.
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(ILicensePendingRelease value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      DoAdded((LicensePendingReleaseImpl)value);
    }

    protected override void OnValidate(object value)
    {
      // Null and any type that is not ILicensePendingRelease both fail this test and cause
      // ArgumentException.
      if (!(value is ILicensePendingRelease))
        throw new ArgumentException("LicensePendingReleaseCollection.OnValidate: argument must implement ILicensePendingRelease", "value");
    }

    internal event LicensePendingReleaseAddedDelegate Added;

    internal void DoAdded(LicensePendingReleaseImpl table)
    {
      if (Added != null)
        Added(table);
    }
  }
}
