/*
 * Holds IMetaResourceGroup items in the inherited List and offers typed indexing, typed array
 * copies and sorted copies. OnValidate turns away values that do not implement the interface.
 * OnInsert raises the internal Added event for each inserted item, so a subscriber can react to
 * new members.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IMetaResourceGroup over SortedCollectionBase.
  /// </summary>
  public class MetaResourceGroupCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public MetaResourceGroupCollection()
    {
    }

    public IMetaResourceGroup this[int index]
    {
      get
      {
        return (IMetaResourceGroup)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IMetaResourceGroup[] ToArray()
    {
      // Array.CreateInstance gives an array typed as IMetaResourceGroup[] with exactly Count
      // slots, which ICollection.CopyTo then fills in list order.
      IMetaResourceGroup[] retArray = (IMetaResourceGroup[])Array.CreateInstance(typeof(IMetaResourceGroup), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IMetaResourceGroup[] ToSortedArray(string orderBy)
    {
      IMetaResourceGroup[] retArray = ToArray();
      // Only the copy is passed to InternalDoSorting with the orderBy text; the collection itself
      // is not handed over.
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IMetaResourceGroup value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // The cast means only MetaResourceGroupImpl instances can be raised; any other implementer
      // of the interface throws InvalidCastException here.
      DoAdded((MetaResourceGroupImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IMetaResourceGroup))
        throw new ArgumentException("MetaResourceGroupCollection.OnValidate: argument must implement IMetaResourceGroup", "value");
    }

    internal event MetaResourceGroupAddedDelegate Added;

    internal void DoAdded(MetaResourceGroupImpl table)
    {
      // Added is null while nobody has subscribed, so the check skips the call.
      if (Added != null)
        Added(table);
    }
  }
}
