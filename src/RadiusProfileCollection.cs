/*
 * Holds RADIUS profiles in a list that rejects values not implementing IRadiusProfile. On each
 * insert it raises Added, which the owner uses to wire up new items. ToArray copies the items into
 * a typed array, and ToSortedArray sorts such a copy by the orderBy text.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IRadiusProfile over SortedCollectionBase.
  /// </summary>
  public class RadiusProfileCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public RadiusProfileCollection()
    {
    }

    public IRadiusProfile this[int index]
    {
      get
      {
        return (IRadiusProfile)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IRadiusProfile[] ToArray()
    {
      // Sized from Count so the copy matches the list exactly.
      IRadiusProfile[] retArray = (IRadiusProfile[])Array.CreateInstance(typeof(IRadiusProfile), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IRadiusProfile[] ToSortedArray(string orderBy)
    {
      IRadiusProfile[] retArray = ToArray();
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IRadiusProfile value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // Only RadiusProfileImpl instances pass this cast; any other IRadiusProfile throws
      // InvalidCastException.
      DoAdded((RadiusProfileImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IRadiusProfile))
        throw new ArgumentException("RadiusProfileCollection.OnValidate: argument must implement IRadiusProfile", "value");
    }

    internal event RadiusProfileAddedDelegate Added;

    internal void DoAdded(RadiusProfileImpl table)
    {
      // Without subscribers the insert proceeds with no notification.
      if (Added != null)
        Added(table);
    }
  }
}
