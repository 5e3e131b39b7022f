/*
 * Holds IEAParameterAssignment objects in the list inherited from SortedCollectionBase, typing its
 * indexer, Add and array copies. OnValidate rejects values of other types with ArgumentException,
 * and every insert raises the internal Added event with the entry cast to
 * EAParameterAssignmentImpl.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IEAParameterAssignment over SortedCollectionBase.
  /// </summary>
  public class EAParameterAssignmentCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public EAParameterAssignmentCollection()
    {
    }

    public IEAParameterAssignment this[int index]
    {
      get
      {
        return (IEAParameterAssignment)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    /// <summary>
    /// Hides the base ToArray so callers get an IEAParameterAssignment array of length Count filled
    /// by CopyTo; an empty collection gives an empty array.
    /// </summary>
    public new IEAParameterAssignment[] ToArray()
    {
      IEAParameterAssignment[] retArray = (IEAParameterAssignment[])Array.CreateInstance(typeof(IEAParameterAssignment), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    /// <summary>
    /// The copy from ToArray is sorted by orderBy and returned.
    /// </summary>
    public IEAParameterAssignment[] ToSortedArray(string orderBy)
    {
      IEAParameterAssignment[] retArray = ToArray();
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IEAParameterAssignment value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // The value must be an EAParameterAssignmentImpl; any other IEAParameterAssignment type
      // throws InvalidCastException at this cast.
      DoAdded((EAParameterAssignmentImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IEAParameterAssignment))
        throw new ArgumentException("EAParameterAssignmentCollection.OnValidate: argument must implement IEAParameterAssignment", "value");
    }

    internal event EAParameterAssignmentAddedDelegate Added;

    internal void DoAdded(EAParameterAssignmentImpl table)
    {
      // Nothing is raised while no handler is attached.
      if (Added != null)
        Added(table);
    }
  }
}
