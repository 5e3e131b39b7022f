/*
 * Holds ILdapProfile items in the sorted base collection and gives typed indexing, copying and
 * sorting over them, raising the internal Added event from the insert hook.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of ILdapProfile over SortedCollectionBase.
  /// </summary>
  public class LdapProfileCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public LdapProfileCollection()
    {
    }

    public ILdapProfile this[int index]
    {
      get
      {
        return (ILdapProfile)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new ILdapProfile[] ToArray()
    {
      // Sized from Count so the copy fills the array exactly; an empty collection gives a
      // zero-length array.
      ILdapProfile[] retArray = (ILdapProfile[])Array.CreateInstance(typeof(ILdapProfile), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public ILdapProfile[] ToSortedArray(string orderBy)
    {
      ILdapProfile[] retArray = ToArray();
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(ILdapProfile value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // Because of this cast, inserting an ILdapProfile that is not an LdapProfileImpl throws
      // InvalidCastException here.
      DoAdded((LdapProfileImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is ILdapProfile))
        throw new ArgumentException("LdapProfileCollection.OnValidate: argument must implement ILdapProfile", "value");
    }

    internal event LdapProfileAddedDelegate Added;

    internal void DoAdded(LdapProfileImpl table)
    {
      // Added is null when nothing has subscribed, so the check avoids a NullReferenceException.
      if (Added != null)
        Added(table);
    }
  }
}
