/*
 * Holds IPolicyTcpIp items in a list over SortedCollectionBase and raises the internal Added event
 * for each insert. An owning resource group subscribes to that event to link each new child to
 * itself.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IPolicyTcpIp over SortedCollectionBase.
  /// </summary>
  public class PolicyTcpIpCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public PolicyTcpIpCollection()
    {
    }

    public IPolicyTcpIp this[int index]
    {
      get
      {
        return (IPolicyTcpIp)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IPolicyTcpIp[] ToArray()
    {
      // Sized to Count so the copy fills it exactly; an empty collection gives a zero-length
      // array.
      IPolicyTcpIp[] retArray = (IPolicyTcpIp[])Array.CreateInstance(typeof(IPolicyTcpIp), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IPolicyTcpIp[] ToSortedArray(string orderBy)
    {
      IPolicyTcpIp[] retArray = ToArray();
      // The base sorting works on the copy made by ToArray.
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IPolicyTcpIp value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // The cast means only PolicyTcpIpImpl can be inserted: another IPolicyTcpIp implementation
      // passes the interface check in OnValidate but fails here with InvalidCastException.
      DoAdded((PolicyTcpIpImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IPolicyTcpIp))
        throw new ArgumentException("PolicyTcpIpCollection.OnValidate: argument must implement IPolicyTcpIp", "value");
    }

    internal event PolicyTcpIpAddedDelegate Added;

    internal void DoAdded(PolicyTcpIpImpl table)
    {
      if (Added != null)
        Added(table);
    }
  }
}
