/*
 * Wraps an EmailConfig's Guid ID as a key object that orders, hashes and compares equal by that
 * Guid only; EmailConfigImpl builds one lazily for its PrimaryKey.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the EmailConfig table.
  /// </summary>
  internal class EmailConfigPrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public EmailConfigPrimaryKeyImpl(IEmailConfig EmailConfig)
    {
      _id = EmailConfig.ID;
    }

    public int CompareTo(object o)
    {
      EmailConfigPrimaryKeyImpl pk = o as EmailConfigPrimaryKeyImpl;
      if (pk == null)
        throw new ArgumentException("bad parameter passed to EmailConfigPrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      // Checking the type first makes Equals return false for foreign objects instead of throwing
      // from CompareTo.
      return o is EmailConfigPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
