/*
 * Holds IEAParameterItem objects in the list inherited from SortedCollectionBase, typing its
 * indexer, Add and array copies. OnValidate refuses other types, and each insert raises the
 * internal Added event with the entry cast to EAParameterItemImpl.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IEAParameterItem over SortedCollectionBase.
  /// </summary>
  public class EAParameterItemCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public EAParameterItemCollection()
    {
    }

    public IEAParameterItem this[int index]
    {
      get
      {
        return (IEAParameterItem)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    /// <summary>
    /// Hides the base ToArray, creating an IEAParameterItem array of length Count and filling it
    /// with CopyTo; an empty collection gives a zero-length array.
    /// </summary>
    public new IEAParameterItem[] ToArray()
    {
      IEAParameterItem[] retArray = (IEAParameterItem[])Array.CreateInstance(typeof(IEAParameterItem), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    /// <summary>
    /// The sort by orderBy applies to the returned copy.
    /// </summary>
    public IEAParameterItem[] ToSortedArray(string orderBy)
    {
      IEAParameterItem[] retArray = ToArray();
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IEAParameterItem value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // An IEAParameterItem that is not an EAParameterItemImpl throws InvalidCastException at this
      // cast.
      DoAdded((EAParameterItemImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IEAParameterItem))
        throw new ArgumentException("EAParameterItemCollection.OnValidate: argument must implement IEAParameterItem", "value");
    }

    internal event EAParameterItemAddedDelegate Added;

    internal void DoAdded(EAParameterItemImpl table)
    {
      // Raises nothing while no handler is attached.
      if (Added != null)
        Added(table);
    }
  }
}
