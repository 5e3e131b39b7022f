/*
 * Typed IEAIcon list over SortedCollectionBase with indexed access, typed copies and a sorted
 * copy; inserted items must implement IEAIcon and are passed to the internal Added event.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IEAIcon over SortedCollectionBase.
  /// </summary>
  public class EAIconCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public EAIconCollection()
    {
    }

    public IEAIcon this[int index]
    {
      get
      {
        return (IEAIcon)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IEAIcon[] ToArray()
    {
      // Exactly Count slots, typed IEAIcon, for the CopyTo that follows.
      IEAIcon[] retArray = (IEAIcon[])Array.CreateInstance(typeof(IEAIcon), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IEAIcon[] ToSortedArray(string orderBy)
    {
      IEAIcon[] retArray = ToArray();
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IEAIcon value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // Throws InvalidCastException for an IEAIcon that is not an EAIconImpl.
      DoAdded((EAIconImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IEAIcon))
        throw new ArgumentException("EAIconCollection.OnValidate: argument must implement IEAIcon", "value");
    }

    internal event EAIconAddedDelegate Added;

    internal void DoAdded(EAIconImpl table)
    {
      if (Added != null)
        Added(table);
    }
  }
}
