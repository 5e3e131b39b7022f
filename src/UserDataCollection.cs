/*
 * Collects user data objects in a SortedCollectionBase list. OnValidate checks that each value is
 * an IUserData, and each insert raises the internal Added event with the UserDataImpl. ToArray
 * returns a copy of the items, and ToSortedArray returns a copy ordered by an orderBy string.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  public class UserDataCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public UserDataCollection() 
    {
    }

    public IUserData this[int index]
    {
      get
      {
        return (IUserData)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public IUserData[] ToArray()
    {
      // Array.CreateInstance with the element type and Count gives an IUserData array, which is
      // then filled from index 0.
      IUserData[] retArray = (IUserData[])Array.CreateInstance( typeof(IUserData), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IUserData[] ToSortedArray(string orderBy)
    {
      IUserData[] retArray = ToArray();
      InternalDoSorting( retArray, orderBy);
      return retArray;
    }

    public int Add(IUserData value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      DoAdded((UserDataImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IUserData))
        throw new ArgumentException("UserDataCollection.OnValidate: argument must implement IUserData", "value");
    }

    internal event UserDataAddedDelegate Added;

    internal void DoAdded(UserDataImpl table)
    {
      // Added is raised synchronously, inside OnInsert, before the insert hook returns.
      if(Added != null)
		    Added(table);
    }

    private void RemoveAt(int index)
    {
    }

    private void Clear()
    {
    }
  }
}
