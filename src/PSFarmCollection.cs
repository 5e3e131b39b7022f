/*
 * Holds IPSFarm items in the inherited List and offers typed indexing, typed array copies and
 * sorted copies. OnValidate turns away values that do not implement IPSFarm. OnInsert raises the
 * internal Added event for each inserted item.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IPSFarm over SortedCollectionBase.
  /// </summary>
  public class PSFarmCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public PSFarmCollection()
    {
    }

    public IPSFarm this[int index]
    {
      get
      {
        return (IPSFarm)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IPSFarm[] ToArray()
    {
      // Typed array with exactly Count slots, filled in list order through ICollection.CopyTo.
      IPSFarm[] retArray = (IPSFarm[])Array.CreateInstance(typeof(IPSFarm), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IPSFarm[] ToSortedArray(string orderBy)
    {
      IPSFarm[] retArray = ToArray();
      // Only the copy is passed to InternalDoSorting with orderBy.
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IPSFarm value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // Only PSFarmImpl instances pass this cast; other implementers throw InvalidCastException.
      DoAdded((PSFarmImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IPSFarm))
        throw new ArgumentException("PSFarmCollection.OnValidate: argument must implement IPSFarm", "value");
    }

    internal event PSFarmAddedDelegate Added;

    internal void DoAdded(PSFarmImpl table)
    {
      // Nothing is raised while the event has no subscriber.
      if (Added != null)
        Added(table);
    }
  }
}
