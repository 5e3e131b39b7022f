/*
 * Typed IEAEntryPoint list over SortedCollectionBase. Items enter through Add or the indexer into
 * List; OnValidate turns away non-IEAEntryPoint values and OnInsert passes each inserted item,
 * cast to EAEntryPointImpl, to the Added event.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IEAEntryPoint over SortedCollectionBase.
  /// </summary>
  public class EAEntryPointCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public EAEntryPointCollection()
    {
    }

    public IEAEntryPoint this[int index]
    {
      get
      {
        return (IEAEntryPoint)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IEAEntryPoint[] ToArray()
    {
      // Sized to Count and typed IEAEntryPoint so the ICollection copy fits exactly.
      IEAEntryPoint[] retArray = (IEAEntryPoint[])Array.CreateInstance(typeof(IEAEntryPoint), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IEAEntryPoint[] ToSortedArray(string orderBy)
    {
      IEAEntryPoint[] retArray = ToArray();
      InternalDoSorting(retArray, orderBy);
      // The returned array is the same copy given to InternalDoSorting.
      return retArray;
    }

    public int Add(IEAEntryPoint value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      DoAdded((EAEntryPointImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IEAEntryPoint))
        throw new ArgumentException("EAEntryPointCollection.OnValidate: argument must implement IEAEntryPoint", "value");
    }

    internal event EAEntryPointAddedDelegate Added;

    internal void DoAdded(EAEntryPointImpl table)
    {
      // Null means no handler is attached, so raising is skipped.
      if (Added != null)
        Added(table);
    }
  }
}
