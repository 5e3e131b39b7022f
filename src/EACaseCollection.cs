/*
 * Keeps IEACase items in a list over SortedCollectionBase, with typed indexing, copying and
 * sorting, and raises the internal Added event from its insert hook.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IEACase over SortedCollectionBase.
  /// </summary>
  public class EACaseCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public EACaseCollection()
    {
    }

    public IEACase this[int index]
    {
      get
      {
        return (IEACase)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IEACase[] ToArray()
    {
      // The array is typed IEACase and sized to Count, so CopyTo fills it exactly; new hides the
      // base ToArray.
      IEACase[] retArray = (IEACase[])Array.CreateInstance(typeof(IEACase), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IEACase[] ToSortedArray(string orderBy)
    {
      IEACase[] retArray = ToArray();
      // Sorting works on the copy that is returned.
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IEACase value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // This cast throws InvalidCastException for an IEACase that is not an EACaseImpl.
      DoAdded((EACaseImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IEACase))
        throw new ArgumentException("EACaseCollection.OnValidate: argument must implement IEACase", "value");
    }

    internal event EACaseAddedDelegate Added;

    internal void DoAdded(EACaseImpl table)
    {
      // With no subscribers the event is null and nothing is raised.
      if (Added != null)
        Added(table);
    }
  }
}
