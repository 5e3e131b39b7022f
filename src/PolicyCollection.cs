/*
 * Stores IPolicy entities in the base list, turning away values of other types in OnValidate and
 * firing Added for every insert so a parent can attach the item. ToSortedArray sorts a fresh copy
 * made by ToArray, so sorting never reorders the collection.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IPolicy over SortedCollectionBase.
  /// </summary>
  public class PolicyCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public PolicyCollection()
    {
    }

    public IPolicy this[int index]
    {
      get
      {
        return (IPolicy)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IPolicy[] ToArray()
    {
      // Count sizes the array exactly; zero items give an empty array, not null.
      IPolicy[] retArray = (IPolicy[])Array.CreateInstance(typeof(IPolicy), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IPolicy[] ToSortedArray(string orderBy)
    {
      IPolicy[] retArray = ToArray();
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IPolicy value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // The value must be a PolicyImpl, or this cast throws even though validation accepted it.
      DoAdded((PolicyImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IPolicy))
        throw new ArgumentException("PolicyCollection.OnValidate: argument must implement IPolicy", "value");
    }

    internal event PolicyAddedDelegate Added;

    internal void DoAdded(PolicyImpl table)
    {
      // The event is raised only when a handler is attached.
      if (Added != null)
        Added(table);
    }
  }
}
