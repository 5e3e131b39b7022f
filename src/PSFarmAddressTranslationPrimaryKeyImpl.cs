/*
 * Wraps a PSFarmAddressTranslation's ID as a key object that orders, compares and hashes by that
 * single Guid, so keys from records with equal IDs are equal.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the PSFarmAddressTranslation table.
  /// </summary>
  internal class PSFarmAddressTranslationPrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public PSFarmAddressTranslationPrimaryKeyImpl(IPSFarmAddressTranslation PSFarmAddressTranslation)
    {
      _id = PSFarmAddressTranslation.ID;
    }

    public int CompareTo(object o)
    {
      PSFarmAddressTranslationPrimaryKeyImpl pk = o as PSFarmAddressTranslationPrimaryKeyImpl;
      // Null or any other key type throws ArgumentException, so keys of different tables are never
      // ordered together.
      if (pk == null)
        throw new ArgumentException("bad parameter passed to PSFarmAddressTranslationPrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      // The type test comes first, so Equals answers false for other objects instead of throwing.
      return o is PSFarmAddressTranslationPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
