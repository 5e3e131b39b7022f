/*
 * Wraps a DeploymentOptimization's Guid ID in a key object whose ordering, hashing and equality
 * all follow that Guid alone, so keys built from separate instances with equal IDs match.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the DeploymentOptimization table.
  /// </summary>
  internal class DeploymentOptimizationPrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public DeploymentOptimizationPrimaryKeyImpl(IDeploymentOptimization DeploymentOptimization)
    {
      // The Guid is copied now, so a later change to the entity's ID leaves this key unchanged.
      _id = DeploymentOptimization.ID;
    }

    public int CompareTo(object o)
    {
      DeploymentOptimizationPrimaryKeyImpl pk = o as DeploymentOptimizationPrimaryKeyImpl;
      if (pk == null)
        throw new ArgumentException("bad parameter passed to DeploymentOptimizationPrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      // The type test runs first, so a foreign object yields false rather than the exception
      // CompareTo throws.
      return o is DeploymentOptimizationPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
