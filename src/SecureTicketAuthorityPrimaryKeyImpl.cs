using System;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the SecureTicketAuthority table.
  /// </summary>
  internal class SecureTicketAuthorityPrimaryKeyImpl : IComparable
  {
    //the required ids
    private System.Guid _id;


    /// <summary>
    /// Holds the ID as it was when the key was built.
    /// </summary>
    public SecureTicketAuthorityPrimaryKeyImpl(ISecureTicketAuthority SecureTicketAuthority)
    {
      _id = SecureTicketAuthority.ID;
    }

    /// <summary>
    /// Ordering and equality use the ID alone. A null or foreign argument raises ArgumentException.
    /// </summary>
    public int CompareTo(object o)
    {
      SecureTicketAuthorityPrimaryKeyImpl spk = o as SecureTicketAuthorityPrimaryKeyImpl ;

      if (spk == null)
        throw new ArgumentException("bad parameter passed to SecureTicketAuthorityPrimaryKeyImpl.CompareTo", "o");

      int ret = 0;

      ret = _id.CompareTo(spk._id);


      return ret;
    }

    public override int GetHashCode()
    {
      int ret = 0;
      ret = _id.GetHashCode();
      return ret;
    }

    /// <summary>
    /// Equals returns false for null or a foreign type.
    /// </summary>
    public override bool Equals(object o)
    {
      return o is SecureTicketAuthorityPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
