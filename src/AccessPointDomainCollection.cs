/*
 * Keeps IAccessPointDomain objects in the base sorted list with typed access. Values are
 * type-checked on validation, and each insert is reported through the internal Added event as an
 * AccessPointDomainImpl, letting an owner react to new domains.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IAccessPointDomain over SortedCollectionBase.
  /// </summary>
  public class AccessPointDomainCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public AccessPointDomainCollection()
    {
    }

    public IAccessPointDomain this[int index]
    {
      get
      {
        return (IAccessPointDomain)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IAccessPointDomain[] ToArray()
    {
      // Array.CreateInstance with the interface type and Count gives an exactly sized array; an
      // empty collection yields a zero-length array.
      IAccessPointDomain[] retArray = (IAccessPointDomain[])Array.CreateInstance(typeof(IAccessPointDomain), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IAccessPointDomain[] ToSortedArray(string orderBy)
    {
      IAccessPointDomain[] retArray = ToArray();
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IAccessPointDomain value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // A cast rather than a type test: only AccessPointDomainImpl objects can be inserted.
      DoAdded((AccessPointDomainImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IAccessPointDomain))
        throw new ArgumentException("AccessPointDomainCollection.OnValidate: argument must implement IAccessPointDomain", "value");
    }

    internal event AccessPointDomainAddedDelegate Added;

    internal void DoAdded(AccessPointDomainImpl table)
    {
      if (Added != null)
        Added(table);
    }
  }
}
