/*
 * Typed list of policy resource type global settings. Items go in through Add or the indexer into
 * the base List, and OnValidate rejects values that do not implement
 * IPolicyResourceTypeGlobalSetting. OnInsert passes each inserted value to DoAdded, which raises
 * Added so that a subscribed PolicyImpl can set the child's PolicyID and Policy.
 */
using System;
using System.Collections;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Typed list of IPolicyResourceTypeGlobalSetting over SortedCollectionBase.
  /// </summary>
  public class PolicyResourceTypeGlobalSettingCollection : Obrotro.AccessObjects.SortedCollectionBase
  {
    public PolicyResourceTypeGlobalSettingCollection()
    {
    }

    public IPolicyResourceTypeGlobalSetting this[int index]
    {
      get
      {
        return (IPolicyResourceTypeGlobalSetting)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    public new IPolicyResourceTypeGlobalSetting[] ToArray()
    {
      // Array.CreateInstance builds a typed array of exactly Count slots for ICollection.CopyTo to
      // fill; an empty collection yields an empty array.
      IPolicyResourceTypeGlobalSetting[] retArray = (IPolicyResourceTypeGlobalSetting[])Array.CreateInstance(typeof(IPolicyResourceTypeGlobalSetting), Count);
      ((ICollection)this).CopyTo(retArray, 0);
      return retArray;
    }

    public IPolicyResourceTypeGlobalSetting[] ToSortedArray(string orderBy)
    {
      IPolicyResourceTypeGlobalSetting[] retArray = ToArray();
      InternalDoSorting(retArray, orderBy);
      return retArray;
    }

    public int Add(IPolicyResourceTypeGlobalSetting value)
    {
      return List.Add(value);
    }

    protected override void OnInsert(int index, object value)
    {
      // This cast limits inserts to PolicyResourceTypeGlobalSettingImpl objects.
      DoAdded((PolicyResourceTypeGlobalSettingImpl)value);
    }

    protected override void OnValidate(object value)
    {
      if (!(value is IPolicyResourceTypeGlobalSetting))
        throw new ArgumentException("PolicyResourceTypeGlobalSettingCollection.OnValidate: argument must implement IPolicyResourceTypeGlobalSetting", "value");
    }

    internal event PolicyResourceTypeGlobalSettingAddedDelegate Added;

    internal void DoAdded(PolicyResourceTypeGlobalSettingImpl table)
    {
      // With no subscriber the event is skipped, so a collection that no policy owns accepts items
      // without linking them.
      if (Added != null)
        Added(table);
    }
  }
}
