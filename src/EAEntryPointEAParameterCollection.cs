/*
 * Typed list of IEAEntryPointEAParameter items over SortedCollectionBase, offering an indexer,
 * typed array copies and a copy sorted by an orderBy string. Validation requires
 * IEAEntryPointEAParameter, and the insert hook reports each item through the internal Added
 * event.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IEAEntryPointEAParameter over SortedCollectionBase.
  /// </summary>
  public class EAEntryPointEAParameterCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public EAEntryPointEAParameterCollection()
    {
    }

    public IEAEntryPointEAParameter this[int index]
    {
      get
      {
        return (IEAEntryPointEAParameter)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IEAEntryPointEAParameter[] ToArray()
    {
      // An empty collection yields a zero-length array.
      IEAEntryPointEAParameter[] retArray = (IEAEntryPointEAParameter[])Array.CreateInstance(typeof(IEAEntryPointEAParameter), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IEAEntryPointEAParameter[] ToSortedArray(string orderBy)
    {
      IEAEntryPointEAParameter[] retArray = ToArray();
      // Ordering is applied to the copy that is returned.
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IEAEntryPointEAParameter value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // The value must be an EAEntryPointEAParameterImpl, or this cast throws
      // InvalidCastException.
      DoAdded((EAEntryPointEAParameterImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IEAEntryPointEAParameter))
        throw new ArgumentException("EAEntryPointEAParameterCollection.OnValidate: argument must implement IEAEntryPointEAParameter", "value");
    }

    /// <summary>
    /// Subscribers receive the implementation object, not the interface.
    /// </summary>
    internal event EAEntryPointEAParameterAddedDelegate Added;

    internal void DoAdded(EAEntryPointEAParameterImpl table)
    {
      if (Added != null)
        Added(table);
    }
  }
}
