/*
 * Represents one PSFarmAddressTranslation record, which pairs an address and port with a
 * translated address and port for one farm. It is loaded from a reader row or created unsaved,
 * with each setter marking it dirty. The parent PSFarm reference is set by PSFarmImpl's add
 * handler, or else looked up through the context by PSFarmID on first read.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one PSFarmAddressTranslation row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class PSFarmAddressTranslationImpl : DBEntity, IPSFarmAddressTranslation
  {
    private System.Guid _id;
    private System.Guid _psFarmID;
    private string _psAddress;
    private int _psPort;
    private string _translatedAddress;
    private int _translatedPort;
    private byte[] _timestamp = null;
    private object _psFarmAddressTranslationPrimaryKey = null;
    private IPSFarm _psFarm;

    public static PSFarmAddressTranslationImpl Create(Context context, IDataReader reader)
    {
      PSFarmAddressTranslationImpl newObj = new PSFarmAddressTranslationImpl(context, reader);
      if (context == null)
        return newObj;
      PSFarmAddressTranslationImpl obj = (PSFarmAddressTranslationImpl)context.ReplaceIfNeeded(newObj);
      // A null answer from ReplaceIfNeeded keeps the freshly built object; otherwise the context's
      // instance replaces it.
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private PSFarmAddressTranslationImpl(Context context, IDataReader reader)
    {
      // No column is checked for null, so a database null anywhere throws InvalidCastException.
      // The record is not flagged new or dirty.
      Context = context;
      _id = (System.Guid)reader[0];
      _psFarmID = (System.Guid)reader[1];
      _psAddress = (string)reader[2];
      // Unboxing needs a boxed Int32, so both port columns must come back as int and not as
      // another numeric type.
      _psPort = (int)reader[3];
      _translatedAddress = (string)reader[4];
      _translatedPort = (int)reader[5];
      _timestamp = (byte[])reader[6];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal PSFarmAddressTranslationImpl(System.Guid ID, string PSAddress, int PSPort, string TranslatedAddress, int TranslatedPort)
    {
      // PSFarmID is not a parameter; PSFarmImpl's add handler assigns it when the translation
      // joins a farm.
      _id = ID;
      _psAddress = PSAddress;
      _psPort = PSPort;
      _translatedAddress = TranslatedAddress;
      _translatedPort = TranslatedPort;
      SetNew();
      SetDirty();
    }

    public System.Guid ID
    {
      get { return _id; }
      set { _id = value; SetDirty(); }
    }

    public System.Guid PSFarmID
    {
      get { return _psFarmID; }
      set { _psFarmID = value; SetDirty(); }
    }

    public string PSAddress
    {
      get { return _psAddress; }
      set { _psAddress = value; SetDirty(); }
    }

    public int PSPort
    {
      get { return _psPort; }
      set { _psPort = value; SetDirty(); }
    }

    public string TranslatedAddress
    {
      get { return _translatedAddress; }
      set { _translatedAddress = value; SetDirty(); }
    }

    public int TranslatedPort
    {
      get { return _translatedPort; }
      set { _translatedPort = value; SetDirty(); }
    }

    public byte[] Timestamp
    {
      get { return _timestamp; }
    }

    /// <summary>
    /// The parent PSFarm, read through the context on first use when no parent was set.
    /// </summary>
    public IPSFarm PSFarm
    {
      get
      {
        // A cached farm is returned even if PSFarmID changes later; without a context, only a set
        // reference comes back.
        if (_psFarm == null && Context != null)
          _psFarm = ((Context)Context).PSFarm.GetByPrimaryKey(_psFarmID);
        return _psFarm;
      }
      // Assigning the farm neither marks the record dirty nor changes PSFarmID.
      set { _psFarm = value; }
    }

    protected override ICollection[] GetChildCollections(bool memoryOnly)
    {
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
        // The key copies ID when first built, so later ID changes do not show in it.
        if (_psFarmAddressTranslationPrimaryKey == null)
          _psFarmAddressTranslationPrimaryKey = new PSFarmAddressTranslationPrimaryKeyImpl(this);
        return _psFarmAddressTranslationPrimaryKey;
      }
    }
  }
}
