/*
 * Keeps IAuthenticationServiceTicket items in the list held by SortedCollectionBase. Validation
 * rejects values of any other type, and each insert raises Added with the new entity.
 * ToSortedArray copies the items into a typed array and sorts only that copy by the orderBy
 * string, so the list keeps its own order.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IAuthenticationServiceTicket over SortedCollectionBase.
  /// </summary>
  public class AuthenticationServiceTicketCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public AuthenticationServiceTicketCollection()
    {
    }

    public IAuthenticationServiceTicket this[int index]
    {
      get
      {
        return (IAuthenticationServiceTicket)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IAuthenticationServiceTicket[] ToArray()
    {
      // The array is sized to Count and filled through ICollection.CopyTo, so an empty collection
      // yields a zero-length array rather than null.
      IAuthenticationServiceTicket[] retArray = (IAuthenticationServiceTicket[])Array.CreateInstance(typeof(IAuthenticationServiceTicket), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IAuthenticationServiceTicket[] ToSortedArray(string orderBy)
    {
      IAuthenticationServiceTicket[] retArray = ToArray();
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IAuthenticationServiceTicket value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // Inserted items must be AuthenticationServiceTicketImpl instances. Another class that
      // implements the interface passes OnValidate but fails this cast.
      DoAdded((AuthenticationServiceTicketImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IAuthenticationServiceTicket))
        throw new ArgumentException("AuthenticationServiceTicketCollection.OnValidate: argument must implement IAuthenticationServiceTicket", "value");
    }

    internal event AuthenticationServiceTicketAddedDelegate Added;

    /// <summary>
    /// With no subscriber nothing happens. Otherwise every handler receives the entity being
    /// inserted.
    /// </summary>
    internal void DoAdded(AuthenticationServiceTicketImpl table)
    {
      if (Added != null)
        Added(table);
    }
  }
}
