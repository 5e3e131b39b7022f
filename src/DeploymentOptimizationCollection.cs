/*
 * Keeps IDeploymentOptimization items in the list held by SortedCollectionBase and raises Added
 * for each insert, after validation has rejected any other type. ToSortedArray works on a fresh
 * typed copy of the items, so sorting by orderBy never reorders the collection itself.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IDeploymentOptimization over SortedCollectionBase.
  /// </summary>
  public class DeploymentOptimizationCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public DeploymentOptimizationCollection()
    {
    }

    public IDeploymentOptimization this[int index]
    {
      get
      {
        return (IDeploymentOptimization)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IDeploymentOptimization[] ToArray()
    {
      // The array is sized to Count, so an empty collection returns an empty array.
      IDeploymentOptimization[] retArray = (IDeploymentOptimization[])Array.CreateInstance(typeof(IDeploymentOptimization), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IDeploymentOptimization[] ToSortedArray(string orderBy)
    {
      IDeploymentOptimization[] retArray = ToArray();
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IDeploymentOptimization value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // Only DeploymentOptimizationImpl instances get through this cast. A different
      // implementation of the interface passes OnValidate and then throws here.
      DoAdded((DeploymentOptimizationImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IDeploymentOptimization))
        throw new ArgumentException("DeploymentOptimizationCollection.OnValidate: argument must implement IDeploymentOptimization", "value");
    }

    internal event DeploymentOptimizationAddedDelegate Added;

    /// <summary>
    /// Every subscribed handler receives the inserted entity. Without subscribers nothing happens.
    /// </summary>
    internal void DoAdded(DeploymentOptimizationImpl table)
    {
      if (Added != null)
        Added(table);
    }
  }
}
