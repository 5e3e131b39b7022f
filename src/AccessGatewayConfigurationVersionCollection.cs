/*
 * Typed wrapper for IAccessGatewayConfigurationVersion items on the SortedCollectionBase list.
 * Items come in through Add or the indexer setter and pass the OnValidate type check. On insert
 * each one is raised as AccessGatewayConfigurationVersionImpl through Added to any subscriber.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IAccessGatewayConfigurationVersion over SortedCollectionBase.
  /// </summary>
  public class AccessGatewayConfigurationVersionCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public AccessGatewayConfigurationVersionCollection()
    {
    }

    public IAccessGatewayConfigurationVersion this[int index]
    {
      get
      {
        return (IAccessGatewayConfigurationVersion)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IAccessGatewayConfigurationVersion[] ToArray()
    {
      IAccessGatewayConfigurationVersion[] retArray = (IAccessGatewayConfigurationVersion[])Array.CreateInstance(typeof(IAccessGatewayConfigurationVersion), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IAccessGatewayConfigurationVersion[] ToSortedArray(string orderBy)
    {
      // Works on a copy from ToArray; only that copy is passed to InternalDoSorting.
      IAccessGatewayConfigurationVersion[] retArray = ToArray();
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IAccessGatewayConfigurationVersion value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // The cast accepts only AccessGatewayConfigurationVersionImpl; another implementation of the
      // interface throws InvalidCastException here.
      DoAdded((AccessGatewayConfigurationVersionImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IAccessGatewayConfigurationVersion))
        throw new ArgumentException("AccessGatewayConfigurationVersionCollection.OnValidate: argument must implement IAccessGatewayConfigurationVersion", "value");
    }

    internal event AccessGatewayConfigurationVersionAddedDelegate Added;

    internal void DoAdded(AccessGatewayConfigurationVersionImpl table)
    {
      // Without subscribers the event is null, so this check keeps inserts from failing when no
      // owner is listening.
      if (Added != null)
        Added(table);
    }
  }
}
