/*
 * Holds generic storage items in a list that accepts only IGenericStorage values and raises the
 * internal Added event for each insert, so a subscriber can attach the new item. The typed indexer
 * and array helpers return the items as IGenericStorage.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IGenericStorage over SortedCollectionBase.
  /// </summary>
  public class GenericStorageCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public GenericStorageCollection()
    {
    }

    public IGenericStorage this[int index]
    {
      get
      {
        return (IGenericStorage)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IGenericStorage[] ToArray()
    {
      IGenericStorage[] retArray = (IGenericStorage[])Array.CreateInstance(typeof(IGenericStorage), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IGenericStorage[] ToSortedArray(string orderBy)
    {
      IGenericStorage[] retArray = ToArray();
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IGenericStorage value)
    {
      // Returns the position the underlying list reports for the new item.
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // Handlers receive the concrete GenericStorageImpl, hence the cast.
      DoAdded((GenericStorageImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IGenericStorage))
        throw new ArgumentException("GenericStorageCollection.OnValidate: argument must implement IGenericStorage", "value");
    }

    internal event GenericStorageAddedDelegate Added;

    internal void DoAdded(GenericStorageImpl table)
    {
      // Skips raising when there are no subscribers, since the event field is null then.
      if (Added != null)
        Added(table);
    }
  }
}
