using System;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the SchemaPatch table.
  /// </summary>
  internal class SchemaPatchPrimaryKeyImpl : IComparable
  {
    //the required ids
    private System.Guid _id;


    /// <summary>
    /// Copies the ID when the key is built. Later changes to the entity do not reach the key.
    /// </summary>
    public SchemaPatchPrimaryKeyImpl(ISchemaPatch SchemaPatch)
    {
      _id = SchemaPatch.ID;
    }

    /// <summary>
    /// Keys order and match by ID alone. Comparing with null or any other type throws
    /// ArgumentException.
    /// </summary>
    public int CompareTo(object o)
    {
      SchemaPatchPrimaryKeyImpl spk = o as SchemaPatchPrimaryKeyImpl ;

      if (spk == null)
        throw new ArgumentException("bad parameter passed to SchemaPatchPrimaryKeyImpl.CompareTo", "o");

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
    /// Equals goes through CompareTo, and is false for null or a foreign type.
    /// </summary>
    public override bool Equals(object o)
    {
      return o is SchemaPatchPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
