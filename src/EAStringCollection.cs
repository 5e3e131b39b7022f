/*
 * Keeps IEAString items in the base class's List and rejects other types on validation. Each
 * insert raises Added with the item cast to EAStringImpl. ToArray copies the items into a typed
 * array, and ToSortedArray sorts that copy by an orderBy string.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IEAString over SortedCollectionBase.
  /// </summary>
  public class EAStringCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public EAStringCollection()
    {
    }

    public IEAString this[int index]
    {
      get
      {
        return (IEAString)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IEAString[] ToArray()
    {
      IEAString[] retArray = (IEAString[])Array.CreateInstance(typeof(IEAString), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IEAString[] ToSortedArray(string orderBy)
    {
      IEAString[] retArray = ToArray();
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IEAString value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // An IEAString that is not an EAStringImpl throws InvalidCastException here.
      DoAdded((EAStringImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IEAString))
        throw new ArgumentException("EAStringCollection.OnValidate: argument must implement IEAString", "value");
    }

    internal event EAStringAddedDelegate Added;

    internal void DoAdded(EAStringImpl table)
    {
      // Raised only when a handler is attached.
      if (Added != null)
        Added(table);
    }
  }
}
