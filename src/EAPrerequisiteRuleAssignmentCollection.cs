/*
 * Keeps IEAPrerequisiteRuleAssignment items in the base class's List, rejecting other types on
 * validation. Each insert raises Added with the item cast to EAPrerequisiteRuleAssignmentImpl.
 * ToArray returns a typed copy, and ToSortedArray sorts that copy by an orderBy string.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IEAPrerequisiteRuleAssignment over SortedCollectionBase.
  /// </summary>
  public class EAPrerequisiteRuleAssignmentCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public EAPrerequisiteRuleAssignmentCollection()
    {
    }

    public IEAPrerequisiteRuleAssignment this[int index]
    {
      get
      {
        return (IEAPrerequisiteRuleAssignment)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IEAPrerequisiteRuleAssignment[] ToArray()
    {
      // Sized to Count, so an empty collection gives a zero-length array.
      IEAPrerequisiteRuleAssignment[] retArray = (IEAPrerequisiteRuleAssignment[])Array.CreateInstance(typeof(IEAPrerequisiteRuleAssignment), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IEAPrerequisiteRuleAssignment[] ToSortedArray(string orderBy)
    {
      IEAPrerequisiteRuleAssignment[] retArray = ToArray();
      // Sorting works on the copy from ToArray; orderBy goes to the base class's InternalDoSorting
      // as given.
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IEAPrerequisiteRuleAssignment value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // A value implementing the interface through any other class throws InvalidCastException
      // here.
      DoAdded((EAPrerequisiteRuleAssignmentImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IEAPrerequisiteRuleAssignment))
        throw new ArgumentException("EAPrerequisiteRuleAssignmentCollection.OnValidate: argument must implement IEAPrerequisiteRuleAssignment", "value");
    }

    internal event EAPrerequisiteRuleAssignmentAddedDelegate Added;

    internal void DoAdded(EAPrerequisiteRuleAssignmentImpl table)
    {
      // Skipped when no handler is attached.
      if (Added != null)
        Added(table);
    }
  }
}
