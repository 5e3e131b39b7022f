/*
 * Holds IPSAddressMode items in the inherited List and offers typed indexing, typed array copies
 * and sorted copies. OnValidate turns away non-implementers. OnInsert raises the internal Added
 * event for each item; PSFarmImpl subscribes to this event to stamp address modes with its farm
 * ID.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IPSAddressMode over SortedCollectionBase.
  /// </summary>
  public class PSAddressModeCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public PSAddressModeCollection()
    {
    }

    public IPSAddressMode this[int index]
    {
      get
      {
        return (IPSAddressMode)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IPSAddressMode[] ToArray()
    {
      // Typed array of exactly Count slots, filled in list order through ICollection.CopyTo.
      IPSAddressMode[] retArray = (IPSAddressMode[])Array.CreateInstance(typeof(IPSAddressMode), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IPSAddressMode[] ToSortedArray(string orderBy)
    {
      IPSAddressMode[] retArray = ToArray();
      // Only the copy is passed to InternalDoSorting with orderBy.
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IPSAddressMode value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // Only PSAddressModeImpl instances pass this cast; other implementers throw
      // InvalidCastException.
      DoAdded((PSAddressModeImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IPSAddressMode))
        throw new ArgumentException("PSAddressModeCollection.OnValidate: argument must implement IPSAddressMode", "value");
    }

    internal event PSAddressModeAddedDelegate Added;

    internal void DoAdded(PSAddressModeImpl table)
    {
      // With no subscriber the event is null and nothing is raised.
      if (Added != null)
        Added(table);
    }
  }
}
