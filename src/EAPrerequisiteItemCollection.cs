/*
 * Keeps IEAPrerequisiteItem entries in the base class's List, rejecting other types on validation.
 * Each insert raises Added with the item cast to EAPrerequisiteItemImpl. ToArray returns a typed
 * copy, and ToSortedArray sorts that copy by an orderBy string through the base class.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IEAPrerequisiteItem over SortedCollectionBase.
  /// </summary>
  public class EAPrerequisiteItemCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public EAPrerequisiteItemCollection()
    {
    }

    public IEAPrerequisiteItem this[int index]
    {
      get
      {
        return (IEAPrerequisiteItem)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IEAPrerequisiteItem[] ToArray()
    {
      // Count sizes the result exactly; an empty collection gives a zero-length array.
      IEAPrerequisiteItem[] retArray = (IEAPrerequisiteItem[])Array.CreateInstance(typeof(IEAPrerequisiteItem), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IEAPrerequisiteItem[] ToSortedArray(string orderBy)
    {
      IEAPrerequisiteItem[] retArray = ToArray();
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IEAPrerequisiteItem value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // An IEAPrerequisiteItem that is not an EAPrerequisiteItemImpl throws InvalidCastException
      // here.
      DoAdded((EAPrerequisiteItemImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IEAPrerequisiteItem))
        throw new ArgumentException("EAPrerequisiteItemCollection.OnValidate: argument must implement IEAPrerequisiteItem", "value");
    }

    internal event EAPrerequisiteItemAddedDelegate Added;

    internal void DoAdded(EAPrerequisiteItemImpl table)
    {
      // Skips raising when no handler is attached.
      if (Added != null)
        Added(table);
    }
  }
}
