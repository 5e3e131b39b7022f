/*
 * Key object for an EAParameterAssignment: the ID Guid is copied in the constructor and drives
 * ordering, equality and the hash code, so two keys with the same ID match.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the EAParameterAssignment table.
  /// </summary>
  internal class EAParameterAssignmentPrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public EAParameterAssignmentPrimaryKeyImpl(IEAParameterAssignment EAParameterAssignment)
    {
      _id = EAParameterAssignment.ID;
    }

    public int CompareTo(object o)
    {
      EAParameterAssignmentPrimaryKeyImpl pk = o as EAParameterAssignmentPrimaryKeyImpl;
      // Null or a non-EAParameterAssignmentPrimaryKeyImpl argument throws ArgumentException.
      if (pk == null)
        throw new ArgumentException("bad parameter passed to EAParameterAssignmentPrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      // Checking the type first lets Equals return false for other types instead of throwing.
      return o is EAParameterAssignmentPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
