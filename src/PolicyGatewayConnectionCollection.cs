/*
 * Holds IPolicyGatewayConnection entities in the base list. OnValidate throws for any other type,
 * and each insert raises Added with the new item so an owning object can set its links. ToArray
 * copies items out in their current order, and ToSortedArray passes that copy to the base sorting
 * by the given orderBy, leaving the list order unchanged.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IPolicyGatewayConnection over SortedCollectionBase.
  /// </summary>
  public class PolicyGatewayConnectionCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public PolicyGatewayConnectionCollection()
    {
    }

    public IPolicyGatewayConnection this[int index]
    {
      get
      {
        return (IPolicyGatewayConnection)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IPolicyGatewayConnection[] ToArray()
    {
      // An array of exactly Count elements is filled by the ICollection copy; an empty list gives
      // a zero-length array.
      IPolicyGatewayConnection[] retArray = (IPolicyGatewayConnection[])Array.CreateInstance(typeof(IPolicyGatewayConnection), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IPolicyGatewayConnection[] ToSortedArray(string orderBy)
    {
      IPolicyGatewayConnection[] retArray = ToArray();
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IPolicyGatewayConnection value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // Every insert must be a PolicyGatewayConnectionImpl; another IPolicyGatewayConnection
      // passes validation but throws here.
      DoAdded((PolicyGatewayConnectionImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IPolicyGatewayConnection))
        throw new ArgumentException("PolicyGatewayConnectionCollection.OnValidate: argument must implement IPolicyGatewayConnection", "value");
    }

    internal event PolicyGatewayConnectionAddedDelegate Added;

    internal void DoAdded(PolicyGatewayConnectionImpl table)
    {
      // No subscriber means no notice and no error.
      if (Added != null)
        Added(table);
    }
  }
}
