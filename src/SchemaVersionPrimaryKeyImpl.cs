using System;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// This class implements a primary key object for the SchemaVersion table.
  /// </summary>
  internal class SchemaVersionPrimaryKeyImpl : IComparable
  {
    //the required ids
    private System.Guid _id;


    /// <summary>
    /// The ID is captured here, and the key does not follow later ID changes.
    /// </summary>
    public SchemaVersionPrimaryKeyImpl(ISchemaVersion SchemaVersion)
    {
      _id = SchemaVersion.ID;
    }

    /// <summary>
    /// Compares by ID only. A null or foreign argument throws ArgumentException rather than
    /// returning nonzero.
    /// </summary>
    public int CompareTo(object o)
    {
      SchemaVersionPrimaryKeyImpl spk = o as SchemaVersionPrimaryKeyImpl ;

      if (spk == null)
        throw new ArgumentException("bad parameter passed to SchemaVersionPrimaryKeyImpl.CompareTo", "o");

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
      return o is SchemaVersionPrimaryKeyImpl && CompareTo(o) == 0;
    }
  }
}
