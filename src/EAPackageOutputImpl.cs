/*
 * Keeps one EAPackageOutput record in memory. Create builds it from a data reader row and may swap
 * in an instance supplied by the context, while the internal constructor makes an unsaved record.
 * Each property setter marks the record dirty through DBEntity, Timestamp is read-only and comes
 * only from the reader, and PrimaryKey wraps the ID in an EAPackageOutputPrimaryKeyImpl.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one EAPackageOutput row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class EAPackageOutputImpl : DBEntity, IEAPackageOutput
  {
    private System.Guid _id;
    private System.Guid _eaPackageID;
    private string _internalName;
    private string _outputType;
    private int _position;
    private string _defaultValue;
    private string _externalNameResourceID;
    private string _descriptionResourceID;
    private byte[] _timestamp = null;
    private object _eaPackageOutputPrimaryKey = null;

    public static EAPackageOutputImpl Create(Context context, IDataReader reader)
    {
      EAPackageOutputImpl newObj = new EAPackageOutputImpl(context, reader);
      // Without a context the freshly read object is returned; with one, the object that
      // ReplaceIfNeeded gives back is used instead, and a null answer falls back to the fresh
      // object.
      if (context == null)
        return newObj;
      EAPackageOutputImpl obj = (EAPackageOutputImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private EAPackageOutputImpl(Context context, IDataReader reader)
    {
      Context = context;
      // Every column is cast directly with no IsDBNull check, so a DBNull in any of them throws
      // InvalidCastException.
      _id = (System.Guid)reader[0];
      _eaPackageID = (System.Guid)reader[1];
      _internalName = (string)reader[2];
      _outputType = (string)reader[3];
      _position = (int)reader[4];
      _defaultValue = (string)reader[5];
      _externalNameResourceID = (string)reader[6];
      _descriptionResourceID = (string)reader[7];
      // Timestamp is set only here; records made by the other constructor keep it null.
      _timestamp = (byte[])reader[8];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal EAPackageOutputImpl(System.Guid ID, string InternalName, string OutputType, int Position, string DefaultValue, string ExternalNameResourceID, string DescriptionResourceID)
    {
      // EAPackageID is not a parameter, so it stays Guid.Empty until its property is set.
      _id = ID;
      _internalName = InternalName;
      _outputType = OutputType;
      _position = Position;
      _defaultValue = DefaultValue;
      _externalNameResourceID = ExternalNameResourceID;
      _descriptionResourceID = DescriptionResourceID;
      SetNew();
      SetDirty();
    }

    public System.Guid ID
    {
      get { return _id; }
      // Every setter calls SetDirty, even when the new value equals the old one.
      set { _id = value; SetDirty(); }
    }

    public System.Guid EAPackageID
    {
      get { return _eaPackageID; }
      set { _eaPackageID = value; SetDirty(); }
    }

    public string InternalName
    {
      get { return _internalName; }
      set { _internalName = value; SetDirty(); }
    }

    public string OutputType
    {
      get { return _outputType; }
      set { _outputType = value; SetDirty(); }
    }

    public int Position
    {
      get { return _position; }
      set { _position = value; SetDirty(); }
    }

    public string DefaultValue
    {
      get { return _defaultValue; }
      set { _defaultValue = value; SetDirty(); }
    }

    public string ExternalNameResourceID
    {
      get { return _externalNameResourceID; }
      set { _externalNameResourceID = value; SetDirty(); }
    }

    public string DescriptionResourceID
    {
      get { return _descriptionResourceID; }
      set { _descriptionResourceID = value; SetDirty(); }
    }

    public byte[] Timestamp
    {
      get { return _timestamp; }
    }

    protected override ICollection[] GetChildCollections(bool memoryOnly)
    {
      // No child collections and no parents are reported, whatever memoryOnly is.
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
        // The key is built on first read and then cached, so it keeps the ID from that moment; a
        // later change to ID does not reach the cached key.
        if (_eaPackageOutputPrimaryKey == null)
          _eaPackageOutputPrimaryKey = new EAPackageOutputPrimaryKeyImpl(this);
        return _eaPackageOutputPrimaryKey;
      }
    }
  }
}
