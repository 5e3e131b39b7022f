/*
 * Holds INavigationUIDisplayName items in the inherited List and offers typed indexing, typed
 * array copies and sorted copies. OnValidate turns away values that do not implement the
 * interface. OnInsert raises the internal Added event for each inserted item, so a subscriber can
 * act on it.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of INavigationUIDisplayName over SortedCollectionBase.
  /// </summary>
  public class NavigationUIDisplayNameCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public NavigationUIDisplayNameCollection()
    {
    }

    public INavigationUIDisplayName this[int index]
    {
      get
      {
        return (INavigationUIDisplayName)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new INavigationUIDisplayName[] ToArray()
    {
      // The result is a fresh IMetaResourceGroup-free typed array of exactly Count slots, filled
      // in list order through ICollection.CopyTo.
      INavigationUIDisplayName[] retArray = (INavigationUIDisplayName[])Array.CreateInstance(typeof(INavigationUIDisplayName), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public INavigationUIDisplayName[] ToSortedArray(string orderBy)
    {
      INavigationUIDisplayName[] retArray = ToArray();
      // Only the copy is passed to InternalDoSorting with orderBy; the collection itself is not
      // handed over.
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(INavigationUIDisplayName value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // Only NavigationUIDisplayNameImpl instances pass this cast; any other implementer of the
      // interface throws InvalidCastException.
      DoAdded((NavigationUIDisplayNameImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is INavigationUIDisplayName))
        throw new ArgumentException("NavigationUIDisplayNameCollection.OnValidate: argument must implement INavigationUIDisplayName", "value");
    }

    internal event NavigationUIDisplayNameAddedDelegate Added;

    internal void DoAdded(NavigationUIDisplayNameImpl table)
    {
      // With no subscriber the event is null and nothing is raised.
      if (Added != null)
        Added(table);
    }
  }
}
