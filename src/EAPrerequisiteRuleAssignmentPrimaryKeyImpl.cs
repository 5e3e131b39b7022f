/*
 * Stores an IEAPrerequisiteRuleAssignment's ID taken at construction and compares, equates and
 * hashes by that Guid alone.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the EAPrerequisiteRuleAssignment table.
  /// </summary>
  internal class EAPrerequisiteRuleAssignmentPrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public EAPrerequisiteRuleAssignmentPrimaryKeyImpl(IEAPrerequisiteRuleAssignment EAPrerequisiteRuleAssignment)
    {
      _id = EAPrerequisiteRuleAssignment.ID;
    }

    public int CompareTo(object o)
    {
      EAPrerequisiteRuleAssignmentPrimaryKeyImpl pk = o as EAPrerequisiteRuleAssignmentPrimaryKeyImpl;
      // Anything that is not this key type, null included, throws ArgumentException.
      if (pk == null)
        throw new ArgumentException("bad parameter passed to EAPrerequisiteRuleAssignmentPrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      // Checks the type first, so a null or foreign object gives false without throwing.
      return o is EAPrerequisiteRuleAssignmentPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
