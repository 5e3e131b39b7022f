/*
 * Typed list of policy roles. Inserts are checked against IPolicyRole and then announced through
 * the internal Added event, which PolicyImpl hooks to point each added role at its policy.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IPolicyRole over SortedCollectionBase.
  /// </summary>
  public class PolicyRoleCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public PolicyRoleCollection()
    {
    }

    public IPolicyRole this[int index]
    {
      get
      {
        return (IPolicyRole)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IPolicyRole[] ToArray()
    {
      IPolicyRole[] retArray = (IPolicyRole[])Array.CreateInstance(typeof(IPolicyRole), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IPolicyRole[] ToSortedArray(string orderBy)
    {
      // ToSortedArray sorts a fresh copy by the orderBy text and leaves the list's own order
      // untouched.
      IPolicyRole[] retArray = ToArray();
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IPolicyRole value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // A role that implements IPolicyRole but is not a PolicyRoleImpl fails this cast.
      DoAdded((PolicyRoleImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IPolicyRole))
        throw new ArgumentException("PolicyRoleCollection.OnValidate: argument must implement IPolicyRole", "value");
    }

    internal event PolicyRoleAddedDelegate Added;

    internal void DoAdded(PolicyRoleImpl table)
    {
      // The event is skipped when nothing is subscribed.
      if (Added != null)
        Added(table);
    }
  }
}
