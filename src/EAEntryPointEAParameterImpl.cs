/*
 * Holds one EAEntryPointEAParameter record linking an entry point ID to a parameter ID, loaded
 * from a data reader or created in memory, with every property write calling SetDirty. Create
 * reads the row, then returns whichever instance the Context's ReplaceIfNeeded gives back, or the
 * fresh one if that is null or there is no Context. The key object is built from ID on first use.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one EAEntryPointEAParameter row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class EAEntryPointEAParameterImpl : DBEntity, IEAEntryPointEAParameter
  {
    private System.Guid _id;
    private System.Guid _eaEntryPointID;
    private System.Guid _eaParameterID;
    private byte[] _timestamp = null;
    private object _eaEntryPointEAParameterPrimaryKey = null;

    public static EAEntryPointEAParameterImpl Create(Context context, IDataReader reader)
    {
      EAEntryPointEAParameterImpl newObj = new EAEntryPointEAParameterImpl(context, reader);
      if (context == null)
        return newObj;
      EAEntryPointEAParameterImpl obj = (EAEntryPointEAParameterImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private EAEntryPointEAParameterImpl(Context context, IDataReader reader)
    {
      Context = context;
      _id = (System.Guid)reader[0];
      _eaEntryPointID = (System.Guid)reader[1];
      _eaParameterID = (System.Guid)reader[2];
      // All four columns are cast directly, so none may be NULL.
      _timestamp = (byte[])reader[3];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal EAEntryPointEAParameterImpl(System.Guid ID)
    {
      // Only ID is set; EAEntryPointID and EAParameterID remain Guid.Empty until assigned.
      _id = ID;
      SetNew();
      SetDirty();
    }

    public System.Guid ID
    {
      get { return _id; }
      // Changing ID after PrimaryKey was read does not update the cached key, which holds a copy
      // of the old Guid.
      set { _id = value; SetDirty(); }
    }

    public System.Guid EAEntryPointID
    {
      get { return _eaEntryPointID; }
      set { _eaEntryPointID = value; SetDirty(); }
    }

    public System.Guid EAParameterID
    {
      get { return _eaParameterID; }
      set { _eaParameterID = value; SetDirty(); }
    }

    public byte[] Timestamp
    {
      get { return _timestamp; }
    }

    protected override ICollection[] GetChildCollections(bool memoryOnly)
    {
      return new ICollection[0];
    }

    protected override DBEntity[] GetParents(bool memoryOnly)
    {
      // No parents are returned, so the two link IDs are not resolved to entities here.
      return new DBEntity[0];
    }

    public override object PrimaryKey
    {
      get
      {
        if (_eaEntryPointEAParameterPrimaryKey == null)
          _eaEntryPointEAParameterPrimaryKey = new EAEntryPointEAParameterPrimaryKeyImpl(this);
        return _eaEntryPointEAParameterPrimaryKey;
      }
    }
  }
}
