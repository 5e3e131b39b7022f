/*
 * Keeps web proxy global configuration entries in a list that rejects values not implementing
 * IWebProxyGlobalConfig. It raises Added whenever an item is inserted, so an owner can react to
 * new entries. ToArray copies the items into a typed array, and ToSortedArray sorts such a copy
 * with the base's InternalDoSorting by the orderBy text.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IWebProxyGlobalConfig over SortedCollectionBase.
  /// </summary>
  public class WebProxyGlobalConfigCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public WebProxyGlobalConfigCollection()
    {
    }

    public IWebProxyGlobalConfig this[int index]
    {
      get
      {
        return (IWebProxyGlobalConfig)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IWebProxyGlobalConfig[] ToArray()
    {
      // The array length is Count, so the copy holds exactly the current items.
      IWebProxyGlobalConfig[] retArray = (IWebProxyGlobalConfig[])Array.CreateInstance(typeof(IWebProxyGlobalConfig), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IWebProxyGlobalConfig[] ToSortedArray(string orderBy)
    {
      IWebProxyGlobalConfig[] retArray = ToArray();
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IWebProxyGlobalConfig value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // Only WebProxyGlobalConfigImpl instances pass this cast; any other implementation of the
      // interface throws InvalidCastException.
      DoAdded((WebProxyGlobalConfigImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IWebProxyGlobalConfig))
        throw new ArgumentException("WebProxyGlobalConfigCollection.OnValidate: argument must implement IWebProxyGlobalConfig", "value");
    }

    internal event WebProxyGlobalConfigAddedDelegate Added;

    internal void DoAdded(WebProxyGlobalConfigImpl table)
    {
      // With no subscriber the insert still completes, just without notification.
      if (Added != null)
        Added(table);
    }
  }
}
