using System;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the Server table.
  /// </summary>
  internal class ServerPrimaryKeyImpl : IComparable
  {
    //the required ids
    private System.Guid _id;


    /// <summary>
    /// The ID is copied at construction, and later ID changes are not seen.
    /// </summary>
    public ServerPrimaryKeyImpl(IServer Server)
    {
      _id = Server.ID;
    }

    /// <summary>
    /// Compares by ID only. Passing null or another type throws.
    /// </summary>
    public int CompareTo(object o)
    {
      ServerPrimaryKeyImpl spk = o as ServerPrimaryKeyImpl ;

      if (spk == null)
        throw new ArgumentException("bad parameter passed to ServerPrimaryKeyImpl.CompareTo", "o");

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
      return o is ServerPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
