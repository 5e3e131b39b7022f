/*
 * Stores server objects in a SortedCollectionBase list. OnValidate rejects items that are not
 * IServer, and each insert fires the internal Added event with the concrete ServerImpl. ToArray
 * copies the items, and ToSortedArray orders such a copy by orderBy.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  public class ServerCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public ServerCollection() 
    {
    }

    public IServer this[int index]
    {
      get
      {
        return (IServer)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public IServer[] ToArray()
    {
      IServer[] retArray = (IServer[])Array.CreateInstance( typeof(IServer), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IServer[] ToSortedArray(string orderBy)
    {
      IServer[] retArray = ToArray();
      InternalDoSorting( retArray, orderBy);
      return retArray;
    }

    public int Add(IServer value)
    {
      // Returns the index the list assigned to the new item.
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // The cast to ServerImpl means an IServer of any other class fails here, even after passing
      // OnValidate.
      DoAdded((ServerImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IServer))
        throw new ArgumentException("ServerCollection.OnValidate: argument must implement IServer", "value");
    }

    internal event ServerAddedDelegate Added;

    internal void DoAdded(ServerImpl table)
    {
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
