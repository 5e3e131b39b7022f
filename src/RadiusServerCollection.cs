/*
 * Holds RADIUS servers in a list that accepts only IRadiusServer values and raises Added on each
 * insert, which a parent profile uses to link new servers. ToArray returns a typed copy of the
 * items, and ToSortedArray sorts that copy by the orderBy text.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IRadiusServer over SortedCollectionBase.
  /// </summary>
  public class RadiusServerCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public RadiusServerCollection()
    {
    }

    public IRadiusServer this[int index]
    {
      get
      {
        return (IRadiusServer)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IRadiusServer[] ToArray()
    {
      // Sized from Count so CopyTo fills it exactly.
      IRadiusServer[] retArray = (IRadiusServer[])Array.CreateInstance(typeof(IRadiusServer), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IRadiusServer[] ToSortedArray(string orderBy)
    {
      IRadiusServer[] retArray = ToArray();
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IRadiusServer value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // The cast requires RadiusServerImpl; any other IRadiusServer throws InvalidCastException.
      DoAdded((RadiusServerImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IRadiusServer))
        throw new ArgumentException("RadiusServerCollection.OnValidate: argument must implement IRadiusServer", "value");
    }

    internal event RadiusServerAddedDelegate Added;

    internal void DoAdded(RadiusServerImpl table)
    {
      if (Added != null)
        Added(table);
    }
  }
}
