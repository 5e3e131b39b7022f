/*
 * Holds IMetaResourceGroupResource items in the inherited List and offers typed indexing, typed
 * array copies and sorted copies. OnValidate turns away anything that does not implement the
 * interface. OnInsert raises the internal Added event for each inserted item;
 * MetaResourceGroupImpl subscribes to this event to stamp new children with its ID and parent
 * reference.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IMetaResourceGroupResource over SortedCollectionBase.
  /// </summary>
  public class MetaResourceGroupResourceCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public MetaResourceGroupResourceCollection()
    {
    }

    public IMetaResourceGroupResource this[int index]
    {
      get
      {
        return (IMetaResourceGroupResource)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IMetaResourceGroupResource[] ToArray()
    {
      // The typed array has exactly Count slots and is filled in list order through
      // ICollection.CopyTo.
      IMetaResourceGroupResource[] retArray = (IMetaResourceGroupResource[])Array.CreateInstance(typeof(IMetaResourceGroupResource), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IMetaResourceGroupResource[] ToSortedArray(string orderBy)
    {
      IMetaResourceGroupResource[] retArray = ToArray();
      // Only the copy is passed to InternalDoSorting with orderBy.
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IMetaResourceGroupResource value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // The cast hands subscribers the concrete class; any other implementer of the interface
      // throws InvalidCastException here.
      DoAdded((MetaResourceGroupResourceImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IMetaResourceGroupResource))
        throw new ArgumentException("MetaResourceGroupResourceCollection.OnValidate: argument must implement IMetaResourceGroupResource", "value");
    }

    internal event MetaResourceGroupResourceAddedDelegate Added;

    internal void DoAdded(MetaResourceGroupResourceImpl table)
    {
      // Skips the call while no handler is attached, as happens for a collection that no parent
      // has subscribed to.
      if (Added != null)
        Added(table);
    }
  }
}
