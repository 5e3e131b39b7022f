/*
 * Typed list of IAmcSession items on the inherited sorted list, with an indexer, Add, an array
 * copy and a sorted copy. OnValidate enforces the interface type, and OnInsert reports each new
 * item through Added as an AmcSessionImpl.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IAmcSession over SortedCollectionBase.
  /// </summary>
  public class AmcSessionCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public AmcSessionCollection()
    {
    }

    public IAmcSession this[int index]
    {
      get
      {
        return (IAmcSession)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IAmcSession[] ToArray()
    {
      IAmcSession[] retArray = (IAmcSession[])Array.CreateInstance(typeof(IAmcSession), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IAmcSession[] ToSortedArray(string orderBy)
    {
      IAmcSession[] retArray = ToArray();
      // Only the fresh copy is passed to InternalDoSorting with orderBy.
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IAmcSession value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // An IAmcSession that is not an AmcSessionImpl fails this cast and throws
      // InvalidCastException.
      DoAdded((AmcSessionImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IAmcSession))
        throw new ArgumentException("AmcSessionCollection.OnValidate: argument must implement IAmcSession", "value");
    }

    internal event AmcSessionAddedDelegate Added;

    internal void DoAdded(AmcSessionImpl table)
    {
      // Guarded because an event with no subscribers is null.
      if (Added != null)
        Added(table);
    }
  }
}
