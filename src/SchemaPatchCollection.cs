/*
 * Keeps schema patches in a list that accepts only ISchemaPatch values and raises Added on each
 * insert for whichever owner subscribed. ToArray returns a typed copy of the items, and
 * ToSortedArray sorts that copy using the base's InternalDoSorting with the orderBy text.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of ISchemaPatch over SortedCollectionBase.
  /// </summary>
  public class SchemaPatchCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public SchemaPatchCollection()
    {
    }

    public ISchemaPatch this[int index]
    {
      get
      {
        return (ISchemaPatch)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new ISchemaPatch[] ToArray()
    {
      // Sized from Count so CopyTo fills it exactly.
      ISchemaPatch[] retArray = (ISchemaPatch[])Array.CreateInstance(typeof(ISchemaPatch), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public ISchemaPatch[] ToSortedArray(string orderBy)
    {
      ISchemaPatch[] retArray = ToArray();
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(ISchemaPatch value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // The cast requires SchemaPatchImpl; any other ISchemaPatch throws InvalidCastException.
      DoAdded((SchemaPatchImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is ISchemaPatch))
        throw new ArgumentException("SchemaPatchCollection.OnValidate: argument must implement ISchemaPatch", "value");
    }

    internal event SchemaPatchAddedDelegate Added;

    internal void DoAdded(SchemaPatchImpl table)
    {
      if (Added != null)
        Added(table);
    }
  }
}
