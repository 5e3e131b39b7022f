/*
 * Stores ILicenseHoldingServer items in the sorted base collection and gives them typed access;
 * inserts are reported to subscribers through the internal Added event, with the item passed as
 * its concrete LicenseHoldingServerImpl.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of ILicenseHoldingServer over SortedCollectionBase.
  /// </summary>
  public class LicenseHoldingServerCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public LicenseHoldingServerCollection()
    {
    }

    public ILicenseHoldingServer this[int index]
    {
      get
      {
        return (ILicenseHoldingServer)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new ILicenseHoldingServer[] ToArray()
    {
      // Array.CreateInstance with Count gives an array of exactly the current size, which the
      // ICollection copy then fills.
      ILicenseHoldingServer[] retArray = (ILicenseHoldingServer[])Array.CreateInstance(typeof(ILicenseHoldingServer), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public ILicenseHoldingServer[] ToSortedArray(string orderBy)
    {
      ILicenseHoldingServer[] retArray = ToArray();
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(ILicenseHoldingServer value)
    {
      // Returns the index the base list assigns to the new item.
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      DoAdded((LicenseHoldingServerImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is ILicenseHoldingServer))
        throw new ArgumentException("LicenseHoldingServerCollection.OnValidate: argument must implement ILicenseHoldingServer", "value");
    }

    internal event LicenseHoldingServerAddedDelegate Added;

    internal void DoAdded(LicenseHoldingServerImpl table)
    {
      // Without subscribers Added is null, so it is only invoked after the check.
      if (Added != null)
        Added(table);
    }
  }
}
