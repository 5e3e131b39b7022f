/*
 * Acts as the key for a ticket entity. It compares, hashes and tests equality by the ticket's Guid
 * ID alone, captured when the key is built.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the AuthenticationServiceTicket table.
  /// </summary>
  internal class AuthenticationServiceTicketPrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public AuthenticationServiceTicketPrimaryKeyImpl(IAuthenticationServiceTicket AuthenticationServiceTicket)
    {
      _id = AuthenticationServiceTicket.ID;
    }

    public int CompareTo(object o)
    {
      AuthenticationServiceTicketPrimaryKeyImpl pk = o as AuthenticationServiceTicketPrimaryKeyImpl;
      // A null argument, or a key of any other type, throws here instead of ordering. Equals
      // checks the type first, so it returns false for those.
      if (pk == null)
        throw new ArgumentException("bad parameter passed to AuthenticationServiceTicketPrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      return o is AuthenticationServiceTicketPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
