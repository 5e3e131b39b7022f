/*
 * Keeps IContinuousScanExpression items in the list held by SortedCollectionBase and raises Added
 * for each one inserted. ToArray and ToSortedArray return new typed arrays, and sorting by orderBy
 * reorders only that array, never the stored list.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IContinuousScanExpression over SortedCollectionBase.
  /// </summary>
  public class ContinuousScanExpressionCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public ContinuousScanExpressionCollection()
    {
    }

    public IContinuousScanExpression this[int index]
    {
      get
      {
        return (IContinuousScanExpression)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IContinuousScanExpression[] ToArray()
    {
      // A zero Count gives an empty array, not null.
      IContinuousScanExpression[] retArray = (IContinuousScanExpression[])Array.CreateInstance(typeof(IContinuousScanExpression), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IContinuousScanExpression[] ToSortedArray(string orderBy)
    {
      IContinuousScanExpression[] retArray = ToArray();
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IContinuousScanExpression value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // Only ContinuousScanExpressionImpl objects can be inserted. Any other implementation of the
      // interface passes validation but fails this cast.
      DoAdded((ContinuousScanExpressionImpl)value);
    }

    protected override void OnValidate(object value)
    {
      // Rejects null as well, since null is not an instance of the interface.
      if (!(value is IContinuousScanExpression))
        throw new ArgumentException("ContinuousScanExpressionCollection.OnValidate: argument must implement IContinuousScanExpression", "value");
    }

    internal event ContinuousScanExpressionAddedDelegate Added;

    /// <summary>
    /// Handlers are called only when at least one is subscribed.
    /// </summary>
    internal void DoAdded(ContinuousScanExpressionImpl table)
    {
      if (Added != null)
        Added(table);
    }
  }
}
