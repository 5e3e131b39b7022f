/*
 * Typed view of the sorted base collection for IMasterSession items, with an indexer, array
 * copies, sorting by an orderBy string, and an internal Added event raised from the insert hook.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IMasterSession over SortedCollectionBase.
  /// </summary>
  public class MasterSessionCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public MasterSessionCollection()
    {
    }

    public IMasterSession this[int index]
    {
      get
      {
        return (IMasterSession)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IMasterSession[] ToArray()
    {
      // The array is created at exactly Count elements and filled by the ICollection copy; an
      // empty collection gives an empty array.
      IMasterSession[] retArray = (IMasterSession[])Array.CreateInstance(typeof(IMasterSession), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IMasterSession[] ToSortedArray(string orderBy)
    {
      IMasterSession[] retArray = ToArray();
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IMasterSession value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // The cast to MasterSessionImpl throws InvalidCastException for any other IMasterSession
      // implementation.
      DoAdded((MasterSessionImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IMasterSession))
        throw new ArgumentException("MasterSessionCollection.OnValidate: argument must implement IMasterSession", "value");
    }

    internal event MasterSessionAddedDelegate Added;

    internal void DoAdded(MasterSessionImpl table)
    {
      // Skipped when no handler is attached, since Added is then null.
      if (Added != null)
        Added(table);
    }
  }
}
