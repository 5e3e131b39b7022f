/*
 * Keeps IEmailConfig items in a typed list on top of SortedCollectionBase, with typed indexing,
 * array copies and sorted copies. It raises the internal Added event with each inserted item so
 * subscribers can react to new entries.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IEmailConfig over SortedCollectionBase.
  /// </summary>
  public class EmailConfigCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public EmailConfigCollection()
    {
    }

    public IEmailConfig this[int index]
    {
      get
      {
        return (IEmailConfig)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IEmailConfig[] ToArray()
    {
      IEmailConfig[] retArray = (IEmailConfig[])Array.CreateInstance(typeof(IEmailConfig), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IEmailConfig[] ToSortedArray(string orderBy)
    {
      IEmailConfig[] retArray = ToArray();
      // The sort is applied to the fresh copy, so the collection's own order stays as it was.
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IEmailConfig value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // The cast needs the concrete EmailConfigImpl; any other IEmailConfig passes OnValidate but
      // fails here with InvalidCastException.
      DoAdded((EmailConfigImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IEmailConfig))
        throw new ArgumentException("EmailConfigCollection.OnValidate: argument must implement IEmailConfig", "value");
    }

    internal event EmailConfigAddedDelegate Added;

    internal void DoAdded(EmailConfigImpl table)
    {
      if (Added != null)
        Added(table);
    }
  }
}
