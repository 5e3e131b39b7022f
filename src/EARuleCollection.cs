/*
 * Keeps IEARule items in the base class's List and rejects other types. Each insert raises Added
 * with the item cast to EARuleImpl. ToArray and ToSortedArray return typed copies, the second
 * sorted by orderBy.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IEARule over SortedCollectionBase.
  /// </summary>
  public class EARuleCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public EARuleCollection()
    {
    }

    public IEARule this[int index]
    {
      get
      {
        return (IEARule)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IEARule[] ToArray()
    {
      IEARule[] retArray = (IEARule[])Array.CreateInstance(typeof(IEARule), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IEARule[] ToSortedArray(string orderBy)
    {
      IEARule[] retArray = ToArray();
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IEARule value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // A non-EARuleImpl implementation of IEARule throws InvalidCastException here.
      DoAdded((EARuleImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IEARule))
        throw new ArgumentException("EARuleCollection.OnValidate: argument must implement IEARule", "value");
    }

    internal event EARuleAddedDelegate Added;

    internal void DoAdded(EARuleImpl table)
    {
      // Raised only when a handler is attached.
      if (Added != null)
        Added(table);
    }
  }
}
