/*
 * Keeps IContinuousScanExpressionHeader items in the list held by SortedCollectionBase. Values of
 * other types are rejected on validation, and each insert raises Added with the entity.
 * ToSortedArray copies the items into a fresh typed array and sorts that copy by the orderBy
 * string, so the collection's own order stays as inserted.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IContinuousScanExpressionHeader over SortedCollectionBase.
  /// </summary>
  public class ContinuousScanExpressionHeaderCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public ContinuousScanExpressionHeaderCollection()
    {
    }

    public IContinuousScanExpressionHeader this[int index]
    {
      get
      {
        return (IContinuousScanExpressionHeader)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IContinuousScanExpressionHeader[] ToArray()
    {
      // Created with Array.CreateInstance at exactly Count elements, then filled by
      // ICollection.CopyTo from index 0.
      IContinuousScanExpressionHeader[] retArray = (IContinuousScanExpressionHeader[])Array.CreateInstance(typeof(IContinuousScanExpressionHeader), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IContinuousScanExpressionHeader[] ToSortedArray(string orderBy)
    {
      IContinuousScanExpressionHeader[] retArray = ToArray();
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IContinuousScanExpressionHeader value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // The cast requires the concrete ContinuousScanExpressionHeaderImpl type. A different class
      // that implements the interface would throw here after passing OnValidate.
      DoAdded((ContinuousScanExpressionHeaderImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IContinuousScanExpressionHeader))
        throw new ArgumentException("ContinuousScanExpressionHeaderCollection.OnValidate: argument must implement IContinuousScanExpressionHeader", "value");
    }

    internal event ContinuousScanExpressionHeaderAddedDelegate Added;

    /// <summary>
    /// Does nothing without subscribers. Otherwise each handler receives the inserted header.
    /// </summary>
    internal void DoAdded(ContinuousScanExpressionHeaderImpl table)
    {
      if (Added != null)
        Added(table);
    }
  }
}
