/*
 * Compares, equates and hashes ILicense keys by the Guid ID copied from the record when the key is
 * constructed.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the License table.
  /// </summary>
  internal class LicensePrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public LicensePrimaryKeyImpl(ILicense License)
    {
      _id = License.ID;
    }

    public int CompareTo(object o)
    {
      LicensePrimaryKeyImpl pk = o as LicensePrimaryKeyImpl;
      if (pk == null)
        throw new ArgumentException("bad parameter passed to LicensePrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      // Hashing the same Guid that Equals compares means equal keys always produce equal hash
      // codes.
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      return o is LicensePrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
