/*
 * Turns an EAPackageOutput ID into a key object; CompareTo, Equals and GetHashCode all use the
 * Guid captured in the constructor.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the EAPackageOutput table.
  /// </summary>
  internal class EAPackageOutputPrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public EAPackageOutputPrimaryKeyImpl(IEAPackageOutput EAPackageOutput)
    {
      _id = EAPackageOutput.ID;
    }

    public int CompareTo(object o)
    {
      EAPackageOutputPrimaryKeyImpl pk = o as EAPackageOutputPrimaryKeyImpl;
      // Only another EAPackageOutputPrimaryKeyImpl can be compared; null or any other type throws
      // ArgumentException.
      if (pk == null)
        throw new ArgumentException("bad parameter passed to EAPackageOutputPrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      // Two keys are equal exactly when Guid.CompareTo gives 0 for their IDs, which matches
      // GetHashCode.
      return o is EAPackageOutputPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
