/*
 * Holds IPSFarmAddressTranslation items in the inherited List and offers typed indexing, typed
 * array copies and sorted copies. OnValidate turns away anything that does not implement the
 * interface. OnInsert raises the internal Added event for each inserted item; PSFarmImpl
 * subscribes to this event to stamp new translations with its ID and parent reference.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IPSFarmAddressTranslation over SortedCollectionBase.
  /// </summary>
  public class PSFarmAddressTranslationCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public PSFarmAddressTranslationCollection()
    {
    }

    public IPSFarmAddressTranslation this[int index]
    {
      get
      {
        return (IPSFarmAddressTranslation)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IPSFarmAddressTranslation[] ToArray()
    {
      // Typed array with exactly Count slots, filled in list order through ICollection.CopyTo.
      IPSFarmAddressTranslation[] retArray = (IPSFarmAddressTranslation[])Array.CreateInstance(typeof(IPSFarmAddressTranslation), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IPSFarmAddressTranslation[] ToSortedArray(string orderBy)
    {
      IPSFarmAddressTranslation[] retArray = ToArray();
      // Only the copy is handed to InternalDoSorting with orderBy; the collection itself is not
      // passed.
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IPSFarmAddressTranslation value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // Only PSFarmAddressTranslationImpl instances pass this cast; any other implementer throws
      // InvalidCastException.
      DoAdded((PSFarmAddressTranslationImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IPSFarmAddressTranslation))
        throw new ArgumentException("PSFarmAddressTranslationCollection.OnValidate: argument must implement IPSFarmAddressTranslation", "value");
    }

    internal event PSFarmAddressTranslationAddedDelegate Added;

    internal void DoAdded(PSFarmAddressTranslationImpl table)
    {
      // With no handler attached the event is null and the call is skipped.
      if (Added != null)
        Added(table);
    }
  }
}
