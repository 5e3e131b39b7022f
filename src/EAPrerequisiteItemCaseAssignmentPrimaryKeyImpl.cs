/*
 * Captures an IEAPrerequisiteItemCaseAssignment's ID when constructed and uses that Guid alone for
 * comparison, equality and hashing, so the key does not follow later ID changes.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the EAPrerequisiteItemCaseAssignment table.
  /// </summary>
  internal class EAPrerequisiteItemCaseAssignmentPrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public EAPrerequisiteItemCaseAssignmentPrimaryKeyImpl(IEAPrerequisiteItemCaseAssignment EAPrerequisiteItemCaseAssignment)
    {
      _id = EAPrerequisiteItemCaseAssignment.ID;
    }

    public int CompareTo(object o)
    {
      EAPrerequisiteItemCaseAssignmentPrimaryKeyImpl pk = o as EAPrerequisiteItemCaseAssignmentPrimaryKeyImpl;
      // Null or any other key type throws ArgumentException rather than being compared.
      if (pk == null)
        throw new ArgumentException("bad parameter passed to EAPrerequisiteItemCaseAssignmentPrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      // The type check makes Equals return false for null or other types instead of throwing.
      return o is EAPrerequisiteItemCaseAssignmentPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
