/*
 * Typed list of IEACodeModule items over SortedCollectionBase; Add and the indexer pass through
 * List, OnValidate rejects values that are not IEACodeModule, and OnInsert forwards each inserted
 * item to the internal Added event.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IEACodeModule over SortedCollectionBase.
  /// </summary>
  public class EACodeModuleCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public EACodeModuleCollection()
    {
    }

    public IEACodeModule this[int index]
    {
      get
      {
        return (IEACodeModule)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IEACodeModule[] ToArray()
    {
      // Array.CreateInstance with Count gives an IEACodeModule array of exact size; zero items
      // give an empty array.
      IEACodeModule[] retArray = (IEACodeModule[])Array.CreateInstance(typeof(IEACodeModule), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IEACodeModule[] ToSortedArray(string orderBy)
    {
      IEACodeModule[] retArray = ToArray();
      // InternalDoSorting is handed the copy, and that same array is returned.
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IEACodeModule value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // Only EACodeModuleImpl instances get past this cast; another IEACodeModule implementation
      // throws InvalidCastException.
      DoAdded((EACodeModuleImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IEACodeModule))
        throw new ArgumentException("EACodeModuleCollection.OnValidate: argument must implement IEACodeModule", "value");
    }

    internal event EACodeModuleAddedDelegate Added;

    internal void DoAdded(EACodeModuleImpl table)
    {
      if (Added != null)
        Added(table);
    }
  }
}
