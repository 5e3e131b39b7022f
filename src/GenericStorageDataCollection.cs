/*
 * Typed list of generic storage data items that refuses other value types and announces each
 * insert through Added. GenericStorageImpl subscribes to this event to give every added item its
 * ID, parent reference and context.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IGenericStorageData over SortedCollectionBase.
  /// </summary>
  public class GenericStorageDataCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public GenericStorageDataCollection()
    {
    }

    public IGenericStorageData this[int index]
    {
      get
      {
        return (IGenericStorageData)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IGenericStorageData[] ToArray()
    {
      // The copy follows list order and has exactly Count slots; an empty collection gives an
      // empty array.
      IGenericStorageData[] retArray = (IGenericStorageData[])Array.CreateInstance(typeof(IGenericStorageData), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IGenericStorageData[] ToSortedArray(string orderBy)
    {
      IGenericStorageData[] retArray = ToArray();
      // Only the returned copy is sorted.
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IGenericStorageData value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      DoAdded((GenericStorageDataImpl)value);
    }

    protected override void OnValidate(object value)
    {
      // Null values fail this test too, so they are rejected with ArgumentException.
      if (!(value is IGenericStorageData))
        throw new ArgumentException("GenericStorageDataCollection.OnValidate: argument must implement IGenericStorageData", "value");
    }

    internal event GenericStorageDataAddedDelegate Added;

    internal void DoAdded(GenericStorageDataImpl table)
    {
      if (Added != null)
        Added(table);
    }
  }
}
