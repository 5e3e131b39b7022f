/*
 * Holds IEAParameter objects in the list inherited from SortedCollectionBase, with a typed
 * indexer, Add and array copies. Values are checked by OnValidate, and each insert raises the
 * internal Added event with the entry cast to EAParameterImpl.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IEAParameter over SortedCollectionBase.
  /// </summary>
  public class EAParameterCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public EAParameterCollection()
    {
    }

    public IEAParameter this[int index]
    {
      get
      {
        return (IEAParameter)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    /// <summary>
    /// Hides the base ToArray, returning an IEAParameter array sized by Count and filled via
    /// CopyTo; zero entries give an empty array.
    /// </summary>
    public new IEAParameter[] ToArray()
    {
      IEAParameter[] retArray = (IEAParameter[])Array.CreateInstance(typeof(IEAParameter), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    /// <summary>
    /// Sorts the returned copy by orderBy.
    /// </summary>
    public IEAParameter[] ToSortedArray(string orderBy)
    {
      IEAParameter[] retArray = ToArray();
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IEAParameter value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // This cast needs an EAParameterImpl; another IEAParameter implementation throws
      // InvalidCastException here.
      DoAdded((EAParameterImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IEAParameter))
        throw new ArgumentException("EAParameterCollection.OnValidate: argument must implement IEAParameter", "value");
    }

    internal event EAParameterAddedDelegate Added;

    internal void DoAdded(EAParameterImpl table)
    {
      // No handler attached means nothing is raised.
      if (Added != null)
        Added(table);
    }
  }
}
