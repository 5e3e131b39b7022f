/*
 * Typed list of IXmlBlob over SortedCollectionBase: the indexer, Add and ToArray cast to IXmlBlob,
 * OnValidate refuses other types, and OnInsert raises Added with each inserted item as an
 * XmlBlobImpl.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IXmlBlob over SortedCollectionBase.
  /// </summary>
  public class XmlBlobCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public XmlBlobCollection()
    {
    }

    public IXmlBlob this[int index]
    {
      get
      {
        return (IXmlBlob)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IXmlBlob[] ToArray()
    {
      // Sized by Count, so an empty list gives a zero-length array.
      IXmlBlob[] retArray = (IXmlBlob[])Array.CreateInstance(typeof(IXmlBlob), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IXmlBlob[] ToSortedArray(string orderBy)
    {
      IXmlBlob[] retArray = ToArray();
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IXmlBlob value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // The cast needs an XmlBlobImpl; other IXmlBlob implementations are refused here after
      // passing OnValidate.
      DoAdded((XmlBlobImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IXmlBlob))
        throw new ArgumentException("XmlBlobCollection.OnValidate: argument must implement IXmlBlob", "value");
    }

    internal event XmlBlobAddedDelegate Added;

    internal void DoAdded(XmlBlobImpl table)
    {
      // Without subscribers, inserts raise nothing.
      if (Added != null)
        Added(table);
    }
  }
}
