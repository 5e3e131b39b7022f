/*
 * Typed wrapper of the sorted base collection for ILicense: indexing, typed array copies, sorting
 * by an orderBy string, and an internal Added event fired from the insert hook.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of ILicense over SortedCollectionBase.
  /// </summary>
  public class LicenseCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public LicenseCollection()
    {
    }

    public ILicense this[int index]
    {
      get
      {
        return (ILicense)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new ILicense[] ToArray()
    {
      ILicense[] retArray = (ILicense[])Array.CreateInstance(typeof(ILicense), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public ILicense[] ToSortedArray(string orderBy)
    {
      ILicense[] retArray = ToArray();
      // Sorting is applied to the fresh copy from ToArray, and orderBy is handed on unchanged.
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(ILicense value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // Only LicenseImpl instances pass this cast; any other ILicense implementation throws
      // InvalidCastException.
      DoAdded((LicenseImpl)value);
    }

    protected override void OnValidate(object value)
    {
      // Rejects null as well, since the is-test is false for null.
      if (!(value is ILicense))
        throw new ArgumentException("LicenseCollection.OnValidate: argument must implement ILicense", "value");
    }

    internal event LicenseAddedDelegate Added;

    internal void DoAdded(LicenseImpl table)
    {
      if (Added != null)
        Added(table);
    }
  }
}
