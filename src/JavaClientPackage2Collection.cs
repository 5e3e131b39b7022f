/*
 * Keeps IJavaClientPackage2 records in a list that rejects other types and raises Added when an
 * item is inserted through the OnInsert hook.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IJavaClientPackage2 over SortedCollectionBase.
  /// </summary>
  public class JavaClientPackage2Collection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public JavaClientPackage2Collection()
    {
    }

    public IJavaClientPackage2 this[int index]
    {
      get
      {
        return (IJavaClientPackage2)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    /// <summary>
    /// Copies into a typed array of length Count, so an empty collection yields a zero-length
    /// array.
    /// </summary>
    public new IJavaClientPackage2[] ToArray()
    {
      IJavaClientPackage2[] retArray = (IJavaClientPackage2[])Array.CreateInstance(typeof(IJavaClientPackage2), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IJavaClientPackage2[] ToSortedArray(string orderBy)
    {
      IJavaClientPackage2[] retArray = ToArray();
      // Sorting is applied to the fresh copy returned by ToArray.
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IJavaClientPackage2 value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // Because of this cast, an item that implements IJavaClientPackage2 but isn't a
      // JavaClientPackage2Impl fails here with InvalidCastException.
      DoAdded((JavaClientPackage2Impl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IJavaClientPackage2))
        throw new ArgumentException("JavaClientPackage2Collection.OnValidate: argument must implement IJavaClientPackage2", "value");
    }

    internal event JavaClientPackage2AddedDelegate Added;

    internal void DoAdded(JavaClientPackage2Impl table)
    {
      // Added is null when nothing has subscribed, so it is checked before being raised.
      if (Added != null)
        Added(table);
    }
  }
}
