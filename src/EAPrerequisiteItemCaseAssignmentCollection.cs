/*
 * Stores IEAPrerequisiteItemCaseAssignment items in the base class's List and checks each value's
 * type before it is accepted. Each insert raises the internal Added event with the item cast to
 * EAPrerequisiteItemCaseAssignmentImpl. ToArray and ToSortedArray return typed copies, the second
 * sorted by an orderBy string through the base class.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IEAPrerequisiteItemCaseAssignment over SortedCollectionBase.
  /// </summary>
  public class EAPrerequisiteItemCaseAssignmentCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public EAPrerequisiteItemCaseAssignmentCollection()
    {
    }

    public IEAPrerequisiteItemCaseAssignment this[int index]
    {
      get
      {
        return (IEAPrerequisiteItemCaseAssignment)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IEAPrerequisiteItemCaseAssignment[] ToArray()
    {
      // The array is sized to Count, so an empty collection gives a zero-length array.
      IEAPrerequisiteItemCaseAssignment[] retArray = (IEAPrerequisiteItemCaseAssignment[])Array.CreateInstance(typeof(IEAPrerequisiteItemCaseAssignment), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IEAPrerequisiteItemCaseAssignment[] ToSortedArray(string orderBy)
    {
      IEAPrerequisiteItemCaseAssignment[] retArray = ToArray();
      // The sort receives the copy from ToArray, and orderBy is passed through unchanged to
      // InternalDoSorting.
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IEAPrerequisiteItemCaseAssignment value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // Any implementation other than EAPrerequisiteItemCaseAssignmentImpl fails this cast with
      // InvalidCastException.
      DoAdded((EAPrerequisiteItemCaseAssignmentImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IEAPrerequisiteItemCaseAssignment))
        throw new ArgumentException("EAPrerequisiteItemCaseAssignmentCollection.OnValidate: argument must implement IEAPrerequisiteItemCaseAssignment", "value");
    }

    internal event EAPrerequisiteItemCaseAssignmentAddedDelegate Added;

    internal void DoAdded(EAPrerequisiteItemCaseAssignmentImpl table)
    {
      // Raised only when at least one handler is attached.
      if (Added != null)
        Added(table);
    }
  }
}
