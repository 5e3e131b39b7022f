/*
 * Wraps the ID a WebProxyPackage has when the key is built; CompareTo, GetHashCode and Equals all
 * use that Guid alone, so hash lookups by key match entities with equal IDs.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the WebProxyPackage table.
  /// </summary>
  internal class WebProxyPackagePrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public WebProxyPackagePrimaryKeyImpl(IWebProxyPackage WebProxyPackage)
    {
      _id = WebProxyPackage.ID;
    }

    public int CompareTo(object o)
    {
      WebProxyPackagePrimaryKeyImpl pk = o as WebProxyPackagePrimaryKeyImpl;
      if (pk == null)
        throw new ArgumentException("bad parameter passed to WebProxyPackagePrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      // The type test keeps a foreign object from reaching CompareTo, which would throw.
      return o is WebProxyPackagePrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
