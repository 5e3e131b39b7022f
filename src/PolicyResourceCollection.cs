/*
 * Typed list of policy resources. Add and the indexer store items in the base List, OnValidate
 * rejects anything that does not implement IPolicyResource, and OnInsert raises the internal Added
 * event. PolicyImpl subscribes to that event to set each new child's parent.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IPolicyResource over SortedCollectionBase.
  /// </summary>
  public class PolicyResourceCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public PolicyResourceCollection()
    {
    }

    public IPolicyResource this[int index]
    {
      get
      {
        return (IPolicyResource)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IPolicyResource[] ToArray()
    {
      IPolicyResource[] retArray = (IPolicyResource[])Array.CreateInstance(typeof(IPolicyResource), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    /// <summary>
    /// Sorting works on the copy from ToArray, so the collection's own order stays as it is.
    /// </summary>
    public IPolicyResource[] ToSortedArray(string orderBy)
    {
      IPolicyResource[] retArray = ToArray();
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IPolicyResource value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // Only PolicyResourceImpl instances can be inserted; any other IPolicyResource
      // implementation fails this cast with InvalidCastException.
      DoAdded((PolicyResourceImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IPolicyResource))
        throw new ArgumentException("PolicyResourceCollection.OnValidate: argument must implement IPolicyResource", "value");
    }

    internal event PolicyResourceAddedDelegate Added;

    internal void DoAdded(PolicyResourceImpl table)
    {
      if (Added != null)
        Added(table);
    }
  }
}
