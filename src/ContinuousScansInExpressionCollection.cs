/*
 * Keeps IContinuousScansInExpression items in the list held by SortedCollectionBase and announces
 * each insert through Added. Validation refuses any value of another type. ToSortedArray copies
 * the items into a new typed array and sorts only that copy by orderBy, so the stored list keeps
 * its insertion order.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IContinuousScansInExpression over SortedCollectionBase.
  /// </summary>
  public class ContinuousScansInExpressionCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public ContinuousScansInExpressionCollection()
    {
    }

    public IContinuousScansInExpression this[int index]
    {
      get
      {
        return (IContinuousScansInExpression)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IContinuousScansInExpression[] ToArray()
    {
      // With no items this gives a zero-length array rather than null.
      IContinuousScansInExpression[] retArray = (IContinuousScansInExpression[])Array.CreateInstance(typeof(IContinuousScansInExpression), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IContinuousScansInExpression[] ToSortedArray(string orderBy)
    {
      IContinuousScansInExpression[] retArray = ToArray();
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IContinuousScansInExpression value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // Each inserted value must be a ContinuousScansInExpressionImpl. Another implementation of
      // the interface passes OnValidate but throws InvalidCastException at this cast.
      DoAdded((ContinuousScansInExpressionImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IContinuousScansInExpression))
        throw new ArgumentException("ContinuousScansInExpressionCollection.OnValidate: argument must implement IContinuousScansInExpression", "value");
    }

    internal event ContinuousScansInExpressionAddedDelegate Added;

    /// <summary>
    /// The handler call is skipped when nothing is subscribed.
    /// </summary>
    internal void DoAdded(ContinuousScansInExpressionImpl table)
    {
      if (Added != null)
        Added(table);
    }
  }
}
