/*
 * Typed list of packages over SortedCollectionBase: the indexer and Add cast to IWebProxyPackage,
 * OnValidate refuses other types, and each inserted item reaches the Added event through OnInsert
 * as a WebProxyPackageImpl. ToArray and ToSortedArray hand back new arrays.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IWebProxyPackage over SortedCollectionBase.
  /// </summary>
  public class WebProxyPackageCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public WebProxyPackageCollection()
    {
    }

    public IWebProxyPackage this[int index]
    {
      get
      {
        return (IWebProxyPackage)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IWebProxyPackage[] ToArray()
    {
      // Sized by Count, so an empty list yields a zero-length array.
      IWebProxyPackage[] retArray = (IWebProxyPackage[])Array.CreateInstance(typeof(IWebProxyPackage), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IWebProxyPackage[] ToSortedArray(string orderBy)
    {
      IWebProxyPackage[] retArray = ToArray();
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IWebProxyPackage value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // Inserting an IWebProxyPackage that is not a WebProxyPackageImpl throws
      // InvalidCastException here, after OnValidate has let it through.
      DoAdded((WebProxyPackageImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IWebProxyPackage))
        throw new ArgumentException("WebProxyPackageCollection.OnValidate: argument must implement IWebProxyPackage", "value");
    }

    internal event WebProxyPackageAddedDelegate Added;

    internal void DoAdded(WebProxyPackageImpl table)
    {
      if (Added != null)
        Added(table);
    }
  }
}
