/*
 * Typed list of package blobs: the indexer, Add and ToArray cast between object and
 * IWebProxyPackageBlob, OnValidate turns away values of other types, and OnInsert passes each
 * inserted item to the Added event. WebProxyPackageImpl listens to Added on its blob lists to
 * stamp each blob with the package's ID, itself as parent and its context.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IWebProxyPackageBlob over SortedCollectionBase.
  /// </summary>
  public class WebProxyPackageBlobCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public WebProxyPackageBlobCollection()
    {
    }

    public IWebProxyPackageBlob this[int index]
    {
      get
      {
        return (IWebProxyPackageBlob)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IWebProxyPackageBlob[] ToArray()
    {
      IWebProxyPackageBlob[] retArray = (IWebProxyPackageBlob[])Array.CreateInstance(typeof(IWebProxyPackageBlob), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IWebProxyPackageBlob[] ToSortedArray(string orderBy)
    {
      IWebProxyPackageBlob[] retArray = ToArray();
      // The sorting is given the copy, not the list itself, and that copy is what is returned.
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IWebProxyPackageBlob value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // Only a WebProxyPackageBlobImpl gets through; another IWebProxyPackageBlob implementation
      // passes OnValidate but fails this cast.
      DoAdded((WebProxyPackageBlobImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IWebProxyPackageBlob))
        throw new ArgumentException("WebProxyPackageBlobCollection.OnValidate: argument must implement IWebProxyPackageBlob", "value");
    }

    internal event WebProxyPackageBlobAddedDelegate Added;

    internal void DoAdded(WebProxyPackageBlobImpl table)
    {
      if (Added != null)
        Added(table);
    }
  }
}
