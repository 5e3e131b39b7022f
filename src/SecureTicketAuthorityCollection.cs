/*
 * Wraps a typed list of secure ticket authority objects in a SortedCollectionBase. OnValidate
 * type-checks items, and the internal Added event is raised for each item that reaches OnInsert.
 * ToArray and ToSortedArray hand out copies, the latter ordered by a caller's orderBy string.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  public class SecureTicketAuthorityCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public SecureTicketAuthorityCollection() 
    {
    }

    public ISecureTicketAuthority this[int index]
    {
      get
      {
        return (ISecureTicketAuthority)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public ISecureTicketAuthority[] ToArray()
    {
      // Sized from Count, so an empty collection yields a zero-length array rather than null.
      ISecureTicketAuthority[] retArray = (ISecureTicketAuthority[])Array.CreateInstance( typeof(ISecureTicketAuthority), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public ISecureTicketAuthority[] ToSortedArray(string orderBy)
    {
      ISecureTicketAuthority[] retArray = ToArray();
      InternalDoSorting( retArray, orderBy);
      return retArray;
    }

    public int Add(ISecureTicketAuthority value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // OnValidate lets any ISecureTicketAuthority through, yet this cast requires
      // SecureTicketAuthorityImpl and throws InvalidCastException for anything else.
      DoAdded((SecureTicketAuthorityImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is ISecureTicketAuthority))
        throw new ArgumentException("SecureTicketAuthorityCollection.OnValidate: argument must implement ISecureTicketAuthority", "value");
    }

    internal event SecureTicketAuthorityAddedDelegate Added;

    internal void DoAdded(SecureTicketAuthorityImpl table)
    {
      // With no subscribers, the insert goes on without notice.
      if(Added != null)
		    Added(table);
    }

    private void RemoveAt(int index)
    {
    }

    private void Clear()
    {
    }
  }
}
