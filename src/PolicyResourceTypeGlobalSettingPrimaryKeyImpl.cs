/*
 * Key object that PolicyResourceTypeGlobalSettingImpl.PrimaryKey creates once and caches. The Guid
 * copied from the setting's ID at construction drives every comparison, hash and equality test, so
 * a key already handed out does not see an ID changed afterwards.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the PolicyResourceTypeGlobalSetting table.
  /// </summary>
  internal class PolicyResourceTypeGlobalSettingPrimaryKeyImpl : IComparable
  {
    private System.Guid _id;

    public PolicyResourceTypeGlobalSettingPrimaryKeyImpl(IPolicyResourceTypeGlobalSetting PolicyResourceTypeGlobalSetting)
    {
      _id = PolicyResourceTypeGlobalSetting.ID;
    }

    public int CompareTo(object o)
    {
      PolicyResourceTypeGlobalSettingPrimaryKeyImpl pk = o as PolicyResourceTypeGlobalSettingPrimaryKeyImpl;
      if (pk == null)
        throw new ArgumentException("bad parameter passed to PolicyResourceTypeGlobalSettingPrimaryKeyImpl.CompareTo", "o");
      return _id.CompareTo(pk._id);
    }

    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object o)
    {
      // Null or another type gives false here, not an exception.
      return o is PolicyResourceTypeGlobalSettingPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
