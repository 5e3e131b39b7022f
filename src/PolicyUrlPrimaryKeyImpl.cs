/*
 * Wraps a policy URL's ID, copied once when the key is built, as a comparable key. Its ordering,
 * equality and hash all come from that Guid, so equal keys hash alike.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the PolicyUrl table.
  /// </summary>
  internal class PolicyUrlPrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public PolicyUrlPrimaryKeyImpl(IPolicyUrl PolicyUrl)
    {
      _id = PolicyUrl.ID;
    }

    public int CompareTo(object o)
    {
      PolicyUrlPrimaryKeyImpl pk = o as PolicyUrlPrimaryKeyImpl;
      if (pk == null)
        throw new ArgumentException("bad parameter passed to PolicyUrlPrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      // Null or another type gives false here, because the type test runs before CompareTo could
      // throw.
      return o is PolicyUrlPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
