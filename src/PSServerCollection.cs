/*
 * Keeps IPSServer entities in the base class's list, rejects any other value on validation, and
 * raises Added on each insert so an owner can link the new item. ToArray copies the items out in
 * list order, and ToSortedArray sorts that copy, leaving the list itself in place.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IPSServer over SortedCollectionBase.
  /// </summary>
  public class PSServerCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public PSServerCollection()
    {
    }

    public IPSServer this[int index]
    {
      get
      {
        return (IPSServer)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IPSServer[] ToArray()
    {
      // The array is sized to Count, so an empty collection yields a zero-length array.
      IPSServer[] retArray = (IPSServer[])Array.CreateInstance(typeof(IPSServer), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IPSServer[] ToSortedArray(string orderBy)
    {
      IPSServer[] retArray = ToArray();
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IPSServer value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // Inserted values must be PSServerImpl instances; any other IPSServer passes OnValidate but
      // fails this cast.
      DoAdded((PSServerImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IPSServer))
        throw new ArgumentException("PSServerCollection.OnValidate: argument must implement IPSServer", "value");
    }

    internal event PSServerAddedDelegate Added;

    internal void DoAdded(PSServerImpl table)
    {
      // With no subscriber the insert proceeds without notice.
      if (Added != null)
        Added(table);
    }
  }
}
