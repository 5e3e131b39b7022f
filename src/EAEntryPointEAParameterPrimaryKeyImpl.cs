/*
 * Key object for an EAEntryPointEAParameter row, built from its ID alone; the two link IDs play no
 * part in ordering, hashing or equality.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the EAEntryPointEAParameter table.
  /// </summary>
  internal class EAEntryPointEAParameterPrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public EAEntryPointEAParameterPrimaryKeyImpl(IEAEntryPointEAParameter EAEntryPointEAParameter)
    {
      _id = EAEntryPointEAParameter.ID;
    }

    public int CompareTo(object o)
    {
      EAEntryPointEAParameterPrimaryKeyImpl pk = o as EAEntryPointEAParameterPrimaryKeyImpl;
      if (pk == null)
        throw new ArgumentException("bad parameter passed to EAEntryPointEAParameterPrimaryKeyImpl.CompareTo", "o");
      // Guid ordering decides the sign; equal IDs give zero, which Equals relies on.
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      return o is EAEntryPointEAParameterPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
