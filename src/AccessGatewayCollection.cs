/*
 * Holds IAccessGateway objects in the list inherited from SortedCollectionBase, with a typed
 * indexer, Add and array copies. Each insert is type-checked by OnValidate and then announced
 * through the internal Added event, so an owning entity can hook new items, as AccessGatewayImpl
 * does for its own child list.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IAccessGateway over SortedCollectionBase.
  /// </summary>
  public class AccessGatewayCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public AccessGatewayCollection()
    {
    }

    public IAccessGateway this[int index]
    {
      get
      {
        return (IAccessGateway)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IAccessGateway[] ToArray()
    {
      // Sized to Count and filled by the non-generic CopyTo, so the array is a snapshot: later
      // Adds do not appear in it.
      IAccessGateway[] retArray = (IAccessGateway[])Array.CreateInstance(typeof(IAccessGateway), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IAccessGateway[] ToSortedArray(string orderBy)
    {
      IAccessGateway[] retArray = ToArray();
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IAccessGateway value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      DoAdded((AccessGatewayImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IAccessGateway))
        throw new ArgumentException("AccessGatewayCollection.OnValidate: argument must implement IAccessGateway", "value");
    }

    internal event AccessGatewayAddedDelegate Added;

    internal void DoAdded(AccessGatewayImpl table)
    {
      if (Added != null)
        Added(table);
    }
  }
}
