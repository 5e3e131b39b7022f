/*
 * Holds one EACodeModule record, loaded from a data reader or built in memory, and marks it dirty
 * on every property write. Create reads a row and then lets the Context substitute an instance it
 * already holds, keeping the fresh one when ReplaceIfNeeded returns null. The nullable DataHash
 * column pairs a byte array with a separate null flag, and the key object is made lazily from ID.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one EACodeModule row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class EACodeModuleImpl : DBEntity, IEACodeModule
  {
    private System.Guid _id;
    private string _identifyingUri;
    private System.Guid _eaPackageID;
    private string _moduleType;
    private System.Guid _scriptEngineGuid;
    private byte[] _dataHash;
    /// <summary>
    /// True when DataHash is to be read as database NULL; this flag, not the array, decides that.
    /// </summary>
    private bool _dataHashIsNull;
    private byte[] _timestamp = null;
    private object _eaCodeModulePrimaryKey = null;

    public static EACodeModuleImpl Create(Context context, IDataReader reader)
    {
      EACodeModuleImpl newObj = new EACodeModuleImpl(context, reader);
      // Without a Context no identity lookup happens and the freshly read object is returned.
      if (context == null)
        return newObj;
      EACodeModuleImpl obj = (EACodeModuleImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private EACodeModuleImpl(Context context, IDataReader reader)
    {
      Context = context;
      _id = (System.Guid)reader[0];
      _identifyingUri = (string)reader[1];
      _eaPackageID = (System.Guid)reader[2];
      _moduleType = (string)reader[3];
      _scriptEngineGuid = (System.Guid)reader[4];
      // Checked first because casting DBNull to byte[] would throw; on NULL _dataHash stays null.
      if (reader.IsDBNull(5))
        _dataHashIsNull = true;
      else
        _dataHash = (byte[])reader[5];
      // The timestamp column is cast directly and must not be NULL.
      _timestamp = (byte[])reader[6];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal EACodeModuleImpl(System.Guid ID, string IdentifyingUri, string ModuleType, System.Guid ScriptEngineGuid)
    {
      _id = ID;
      _identifyingUri = IdentifyingUri;
      _moduleType = ModuleType;
      _scriptEngineGuid = ScriptEngineGuid;
      // EAPackageID is not a parameter here and stays Guid.Empty until set.
      _dataHashIsNull = true;
      SetNew();
      SetDirty();
    }

    public System.Guid ID
    {
      get { return _id; }
      // The cached key copied the old ID, so changing ID after PrimaryKey was read leaves that key
      // holding the old Guid.
      set { _id = value; SetDirty(); }
    }

    public string IdentifyingUri
    {
      get { return _identifyingUri; }
      set { _identifyingUri = value; SetDirty(); }
    }

    public System.Guid EAPackageID
    {
      get { return _eaPackageID; }
      set { _eaPackageID = value; SetDirty(); }
    }

    public string ModuleType
    {
      get { return _moduleType; }
      set { _moduleType = value; SetDirty(); }
    }

    public System.Guid ScriptEngineGuid
    {
      get { return _scriptEngineGuid; }
      set { _scriptEngineGuid = value; SetDirty(); }
    }

    public byte[] DataHash
    {
      get { return _dataHash; }
      // Any assignment, even a null array, clears the null flag.
      set { _dataHash = value; _dataHashIsNull = false; SetDirty(); }
    }

    /// <summary>
    /// Only true can be set: a value is given through the property itself.
    /// </summary>
    public bool DataHashIsNull
    {
      get { return _dataHashIsNull; }
      set
      {
        if (!value)
          throw new ArgumentException("Can't set IsNull to false");
        // _dataHash keeps its old bytes, so the DataHash getter still returns them after this;
        // read the flag first.
        _dataHashIsNull = true;
        SetDirty();
      }
    }

    public byte[] Timestamp
    {
      get { return _timestamp; }
    }

    protected override ICollection[] GetChildCollections(bool memoryOnly)
    {
      // No child collections or parents are reported, whatever memoryOnly says.
      return new ICollection[0];
    }

    protected override DBEntity[] GetParents(bool memoryOnly)
    {
      return new DBEntity[0];
    }

    public override object PrimaryKey
    {
      get
      {
        if (_eaCodeModulePrimaryKey == null)
          _eaCodeModulePrimaryKey = new EACodeModulePrimaryKeyImpl(this);
        return _eaCodeModulePrimaryKey;
      }
    }
  }
}
