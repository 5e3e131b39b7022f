using System;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the UserData table.
  /// </summary>
  internal class UserDataPrimaryKeyImpl : IComparable
  {
    //the required ids
    private System.Guid _id;


    /// <summary>
    /// The key stores the ID as it is now.
    /// </summary>
    public UserDataPrimaryKeyImpl(IUserData UserData)
    {
      _id = UserData.ID;
    }

    /// <summary>
    /// Orders by ID only. A null or foreign argument throws ArgumentException.
    /// </summary>
    public int CompareTo(object o)
    {
      UserDataPrimaryKeyImpl spk = o as UserDataPrimaryKeyImpl ;

      if (spk == null)
        throw new ArgumentException("bad parameter passed to UserDataPrimaryKeyImpl.CompareTo", "o");

      int ret = 0;

      ret = _id.CompareTo(spk._id);


      return ret;
    }

    public override int GetHashCode()
    {
      int ret = 0;
      ret = _id.GetHashCode();
      return ret;
    }

    /// <summary>
    /// Equals returns false for null or a foreign type.
    /// </summary>
    public override bool Equals(object o)
    {
      return o is UserDataPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
