/*
 * Wraps a PSAddressMode's ID as a key object that orders, compares and hashes by that single Guid.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the PSAddressMode table.
  /// </summary>
  internal class PSAddressModePrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public PSAddressModePrimaryKeyImpl(IPSAddressMode PSAddressMode)
    {
      _id = PSAddressMode.ID;
    }

    public int CompareTo(object o)
    {
      PSAddressModePrimaryKeyImpl pk = o as PSAddressModePrimaryKeyImpl;
      // Null or another key type throws ArgumentException rather than being ordered.
      if (pk == null)
        throw new ArgumentException("bad parameter passed to PSAddressModePrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      // The type test runs first, so Equals answers false for other objects instead of throwing.
      return o is PSAddressModePrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
