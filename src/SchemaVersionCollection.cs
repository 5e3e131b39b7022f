/*
 * Keeps a typed list of schema version objects on top of SortedCollectionBase. OnValidate checks
 * each item's type, and each insert is announced through the internal Added event. ToArray copies
 * the items into a fresh array, and ToSortedArray sorts such a copy by an orderBy string.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  public class SchemaVersionCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public SchemaVersionCollection() 
    {
    }

    public ISchemaVersion this[int index]
    {
      get
      {
        return (ISchemaVersion)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public ISchemaVersion[] ToArray()
    {
      ISchemaVersion[] retArray = (ISchemaVersion[])Array.CreateInstance( typeof(ISchemaVersion), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public ISchemaVersion[] ToSortedArray(string orderBy)
    {
      ISchemaVersion[] retArray = ToArray();
      // The returned array is the one handed to InternalDoSorting, so only in-place reordering
      // shows in the result.
      InternalDoSorting( retArray, orderBy);
      return retArray;
    }

    public int Add(ISchemaVersion value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // Items must be SchemaVersionImpl: OnValidate accepts any ISchemaVersion, but this cast
      // throws InvalidCastException for another implementation.
      DoAdded((SchemaVersionImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is ISchemaVersion))
        throw new ArgumentException("SchemaVersionCollection.OnValidate: argument must implement ISchemaVersion", "value");
    }

    internal event SchemaVersionAddedDelegate Added;

    internal void DoAdded(SchemaVersionImpl table)
    {
      if(Added != null)
		    Added(table);
    }

    private void RemoveAt(int index)
    {
    }

    private void Clear()
    {
    }
  }
}
