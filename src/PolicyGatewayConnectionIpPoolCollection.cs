/*
 * Keeps IPolicyGatewayConnectionIpPool entities in the base list for an owning connection.
 * OnValidate throws for any value of another type, and each insert raises Added with the new item,
 * which an owner such as PolicyGatewayConnectionImpl uses to set the child's foreign key, parent
 * and context. ToArray copies the items in list order, and ToSortedArray sorts that copy by the
 * given orderBy through the base class, never reordering the list itself.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IPolicyGatewayConnectionIpPool over SortedCollectionBase.
  /// </summary>
  public class PolicyGatewayConnectionIpPoolCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public PolicyGatewayConnectionIpPoolCollection()
    {
    }

    public IPolicyGatewayConnectionIpPool this[int index]
    {
      get
      {
        return (IPolicyGatewayConnectionIpPool)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IPolicyGatewayConnectionIpPool[] ToArray()
    {
      // Count gives the array its exact size, so an empty collection returns a zero-length array.
      IPolicyGatewayConnectionIpPool[] retArray = (IPolicyGatewayConnectionIpPool[])Array.CreateInstance(typeof(IPolicyGatewayConnectionIpPool), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IPolicyGatewayConnectionIpPool[] ToSortedArray(string orderBy)
    {
      IPolicyGatewayConnectionIpPool[] retArray = ToArray();
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IPolicyGatewayConnectionIpPool value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // Only PolicyGatewayConnectionIpPoolImpl instances can be inserted; another implementation
      // of the interface passes validation and then throws at this cast.
      DoAdded((PolicyGatewayConnectionIpPoolImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IPolicyGatewayConnectionIpPool))
        throw new ArgumentException("PolicyGatewayConnectionIpPoolCollection.OnValidate: argument must implement IPolicyGatewayConnectionIpPool", "value");
    }

    internal event PolicyGatewayConnectionIpPoolAddedDelegate Added;

    internal void DoAdded(PolicyGatewayConnectionIpPoolImpl table)
    {
      // Without a subscriber the item is inserted but nothing is linked to it.
      if (Added != null)
        Added(table);
    }
  }
}
