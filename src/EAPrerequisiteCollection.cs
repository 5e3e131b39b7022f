/*
 * Stores IEAPrerequisite items in the base class's List and rejects any other type on validation.
 * Each insert raises Added with the item as an EAPrerequisiteImpl. ToArray copies the items into a
 * typed array, and ToSortedArray hands that copy to the base sort with an orderBy string.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IEAPrerequisite over SortedCollectionBase.
  /// </summary>
  public class EAPrerequisiteCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public EAPrerequisiteCollection()
    {
    }

    public IEAPrerequisite this[int index]
    {
      get
      {
        return (IEAPrerequisite)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IEAPrerequisite[] ToArray()
    {
      // Count sizes the array exactly, so an empty collection yields a zero-length array.
      IEAPrerequisite[] retArray = (IEAPrerequisite[])Array.CreateInstance(typeof(IEAPrerequisite), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IEAPrerequisite[] ToSortedArray(string orderBy)
    {
      IEAPrerequisite[] retArray = ToArray();
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IEAPrerequisite value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // A value that implements IEAPrerequisite but is not an EAPrerequisiteImpl throws
      // InvalidCastException here.
      DoAdded((EAPrerequisiteImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IEAPrerequisite))
        throw new ArgumentException("EAPrerequisiteCollection.OnValidate: argument must implement IEAPrerequisite", "value");
    }

    internal event EAPrerequisiteAddedDelegate Added;

    internal void DoAdded(EAPrerequisiteImpl table)
    {
      // The null check skips raising the event when nothing has subscribed.
      if (Added != null)
        Added(table);
    }
  }
}
