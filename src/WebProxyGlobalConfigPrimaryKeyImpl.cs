/*
 * Wraps the ID of a WebProxyGlobalConfig, copied once in the constructor, and orders, hashes and
 * compares by that Guid alone, so keys of two entities with the same ID are equal.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the WebProxyGlobalConfig table.
  /// </summary>
  internal class WebProxyGlobalConfigPrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public WebProxyGlobalConfigPrimaryKeyImpl(IWebProxyGlobalConfig WebProxyGlobalConfig)
    {
      _id = WebProxyGlobalConfig.ID;
    }

    public int CompareTo(object o)
    {
      WebProxyGlobalConfigPrimaryKeyImpl pk = o as WebProxyGlobalConfigPrimaryKeyImpl;
      // Null or any other type, even another table's key, throws here; Equals checks the type
      // first and returns false instead.
      if (pk == null)
        throw new ArgumentException("bad parameter passed to WebProxyGlobalConfigPrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      return o is WebProxyGlobalConfigPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
