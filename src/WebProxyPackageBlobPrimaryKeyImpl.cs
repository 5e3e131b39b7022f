/*
 * Wraps the ID of a WebProxyPackageBlob as it is when the key is built, and bases ordering,
 * hashing and equality on that Guid alone; a later change to the blob's ID is not seen.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the WebProxyPackageBlob table.
  /// </summary>
  internal class WebProxyPackageBlobPrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public WebProxyPackageBlobPrimaryKeyImpl(IWebProxyPackageBlob WebProxyPackageBlob)
    {
      _id = WebProxyPackageBlob.ID;
    }

    public int CompareTo(object o)
    {
      WebProxyPackageBlobPrimaryKeyImpl pk = o as WebProxyPackageBlobPrimaryKeyImpl;
      // Anything but another blob key throws ArgumentException; Equals tests the type beforehand,
      // so it answers false instead.
      if (pk == null)
        throw new ArgumentException("bad parameter passed to WebProxyPackageBlobPrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      return o is WebProxyPackageBlobPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
