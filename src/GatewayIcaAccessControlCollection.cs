/*
 * Keeps access control items in a list that refuses any value not implementing
 * IGatewayIcaAccessControl. Each insert is announced through the internal Added event, so an
 * owning entity can attach new items as they arrive. The typed indexer, Add and array methods wrap
 * the untyped base list.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IGatewayIcaAccessControl over SortedCollectionBase.
  /// </summary>
  public class GatewayIcaAccessControlCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public GatewayIcaAccessControlCollection()
    {
    }

    public IGatewayIcaAccessControl this[int index]
    {
      get
      {
        return (IGatewayIcaAccessControl)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    /// <summary>
    /// Sizes the array to Count before copying, so an empty collection yields a zero-length array
    /// rather than null.
    /// </summary>
    public new IGatewayIcaAccessControl[] ToArray()
    {
      IGatewayIcaAccessControl[] retArray = (IGatewayIcaAccessControl[])Array.CreateInstance(typeof(IGatewayIcaAccessControl), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    /// <summary>
    /// Sorting works on the fresh array from ToArray, so the collection's own order is left as it
    /// was.
    /// </summary>
    public IGatewayIcaAccessControl[] ToSortedArray(string orderBy)
    {
      IGatewayIcaAccessControl[] retArray = ToArray();
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IGatewayIcaAccessControl value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      DoAdded((GatewayIcaAccessControlImpl)value);
    }

    protected override void OnValidate(object value)
    {
      // A null value also fails this check, because the is test is false for null.
      if (!(value is IGatewayIcaAccessControl))
        throw new ArgumentException("GatewayIcaAccessControlCollection.OnValidate: argument must implement IGatewayIcaAccessControl", "value");
    }

    internal event GatewayIcaAccessControlAddedDelegate Added;

    internal void DoAdded(GatewayIcaAccessControlImpl table)
    {
      if (Added != null)
        Added(table);
    }
  }
}
