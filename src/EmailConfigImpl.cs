using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one EmailConfig row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class EmailConfigImpl : DBEntity, IEmailConfig
  {
    private System.Guid _id;
    private System.Guid _farmSettingID;
    private bool _allowHtml;
    private bool _allowHtmlIsNull;
    private string _alternateUrl;
    private bool _alternateUrlIsNull;
    private int _defaultAttachProtocol;
    private bool _defaultAttachProtocolIsNull;
    private int _defaultEmailType;
    private bool _defaultEmailTypeIsNull;
    private bool _enableSendAttach;
    private bool _enableSync;
    private bool _enableHomePageTab;
    private string _exchangeServer;
    private bool _exchangeServerIsNull;
    private string _ldapServer;
    private bool _ldapServerIsNull;
    private string _smtpServer;
    private bool _smtpServerIsNull;
    private int _syncServerType;
    private bool _syncServerTypeIsNull;
    private bool _useECForSff;
    private bool _useECForSffIsNull;
    private byte[] _timestamp = null;
    private object _emailConfigPrimaryKey = null;
    private IFarmSetting _farmSetting;

    public static EmailConfigImpl Create(Context context, IDataReader reader)
    {
      EmailConfigImpl newObj = new EmailConfigImpl(context, reader);
      if (context == null)
        return newObj;
      EmailConfigImpl obj = (EmailConfigImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private EmailConfigImpl(Context context, IDataReader reader)
    {
      Context = context;
      _id = (System.Guid)reader[0];
      _farmSettingID = (System.Guid)reader[1];
      if (reader.IsDBNull(2))
        _allowHtmlIsNull = true;
      else
        _allowHtml = (bool)reader[2];
      if (reader.IsDBNull(3))
        _alternateUrlIsNull = true;
      else
        _alternateUrl = (string)reader[3];
      if (reader.IsDBNull(4))
        _defaultAttachProtocolIsNull = true;
      else
        _defaultAttachProtocol = (int)reader[4];
      if (reader.IsDBNull(5))
        _defaultEmailTypeIsNull = true;
      else
        _defaultEmailType = (int)reader[5];
      _enableSendAttach = (bool)reader[6];
      _enableSync = (bool)reader[7];
      _enableHomePageTab = (bool)reader[8];
      if (reader.IsDBNull(9))
        _exchangeServerIsNull = true;
      else
        _exchangeServer = (string)reader[9];
      if (reader.IsDBNull(10))
        _ldapServerIsNull = true;
      else
        _ldapServer = (string)reader[10];
      if (reader.IsDBNull(11))
        _smtpServerIsNull = true;
      else
        _smtpServer = (string)reader[11];
      if (reader.IsDBNull(12))
        _syncServerTypeIsNull = true;
      else
        _syncServerType = (int)reader[12];
      if (reader.IsDBNull(13))
        _useECForSffIsNull = true;
      else
        _useECForSff = (bool)reader[13];
      _timestamp = (byte[])reader[14];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal EmailConfigImpl(System.Guid ID, bool EnableSendAttach, bool EnableSync, bool EnableHomePageTab)
    {
      _id = ID;
      _enableSendAttach = EnableSendAttach;
      _enableSync = EnableSync;
      _enableHomePageTab = EnableHomePageTab;
      _allowHtmlIsNull = true;
      _alternateUrlIsNull = true;
      _defaultAttachProtocolIsNull = true;
      _defaultEmailTypeIsNull = true;
      _exchangeServerIsNull = true;
      _ldapServerIsNull = true;
      _smtpServerIsNull = true;
      _syncServerTypeIsNull = true;
      _useECForSffIsNull = true;
      SetNew();
      SetDirty();
    }

    public System.Guid ID
    {
      get { return _id; }
      set { _id = value; SetDirty(); }
    }

    public System.Guid FarmSettingID
    {
      get { return _farmSettingID; }
      set { _farmSettingID = value; SetDirty(); }
    }

    public bool AllowHtml
    {
      get { return _allowHtml; }
      set { _allowHtml = value; _allowHtmlIsNull = false; SetDirty(); }
    }

    /// <summary>
    /// Only true can be set: a value is given through the property itself.
    /// </summary>
    public bool AllowHtmlIsNull
    {
      get { return _allowHtmlIsNull; }
      set
      {
        if (!value)
          throw new ArgumentException("Can't set IsNull to false");
        _allowHtmlIsNull = true;
        SetDirty();
      }
    }

    public string AlternateUrl
    {
      get { return _alternateUrl; }
      set { _alternateUrl = value; _alternateUrlIsNull = false; SetDirty(); }
    }

    /// <summary>
    /// Only true can be set: a value is given through the property itself.
    /// </summary>
    public bool AlternateUrlIsNull
    {
      get { return _alternateUrlIsNull; }
      set
      {
        if (!value)
          throw new ArgumentException("Can't set IsNull to false");
        _alternateUrlIsNull = true;
        SetDirty();
      }
    }

    public int DefaultAttachProtocol
    {
      get { return _defaultAttachProtocol; }
      set { _defaultAttachProtocol = value; _defaultAttachProtocolIsNull = false; SetDirty(); }
    }

    /// <summary>
    /// Only true can be set: a value is given through the property itself.
    /// </summary>
    public bool DefaultAttachProtocolIsNull
    {
      get { return _defaultAttachProtocolIsNull; }
      set
      {
        if (!value)
          throw new ArgumentException("Can't set IsNull to false");
        _defaultAttachProtocolIsNull = true;
        SetDirty();
      }
    }

    public int DefaultEmailType
    {
      get { return _defaultEmailType; }
      set { _defaultEmailType = value; _defaultEmailTypeIsNull = false; SetDirty(); }
    }

    /// <summary>
    /// Only true can be set: a value is given through the property itself.
    /// </summary>
    public bool DefaultEmailTypeIsNull
    {
      get { return _defaultEmailTypeIsNull; }
      set
      {
        if (!value)
          throw new ArgumentException("Can't set IsNull to false");
        _defaultEmailTypeIsNull = true;
        SetDirty();
      }
    }

    public bool EnableSendAttach
    {
      get { return _enableSendAttach; }
      set { _enableSendAttach = value; SetDirty(); }
    }

    public bool EnableSync
    {
      get { return _enableSync; }
      set { _enableSync = value; SetDirty(); }
    }

    public bool EnableHomePageTab
    {
      get { return _enableHomePageTab; }
      set { _enableHomePageTab = value; SetDirty(); }
    }

    public string ExchangeServer
    {
      get { return _exchangeServer; }
      set { _exchangeServer = value; _exchangeServerIsNull = false; SetDirty(); }
    }

    /// <summary>
    /// Only true can be set: a value is given through the property itself.
    /// </summary>
    public bool ExchangeServerIsNull
    {
      get { return _exchangeServerIsNull; }
      set
      {
        if (!value)
          throw new ArgumentException("Can't set IsNull to false");
        _exchangeServerIsNull = true;
        SetDirty();
      }
    }

    public string LdapServer
    {
      get { return _ldapServer; }
      set { _ldapServer = value; _ldapServerIsNull = false; SetDirty(); }
    }

    /// <summary>
    /// Only true can be set: a value is given through the property itself.
    /// </summary>
    public bool LdapServerIsNull
    {
      get { return _ldapServerIsNull; }
      set
      {
        if (!value)
          throw new ArgumentException("Can't set IsNull to false");
        _ldapServerIsNull = true;
        SetDirty();
      }
    }

    public string SmtpServer
    {
      get { return _smtpServer; }
      set { _smtpServer = value; _smtpServerIsNull = false; SetDirty(); }
    }

    /// <summary>
    /// Only true can be set: a value is given through the property itself.
    /// </summary>
    public bool SmtpServerIsNull
    {
      get { return _smtpServerIsNull; }
      set
      {
        if (!value)
          throw new ArgumentException("Can't set IsNull to false");
        _smtpServerIsNull = true;
        SetDirty();
      }
    }

    public int SyncServerType
    {
      get { return _syncServerType; }
      set { _syncServerType = value; _syncServerTypeIsNull = false; SetDirty(); }
    }

    /// <summary>
    /// Only true can be set: a value is given through the property itself.
    /// </summary>
    public bool SyncServerTypeIsNull
    {
      get { return _syncServerTypeIsNull; }
      set
      {
        if (!value)
          throw new ArgumentException("Can't set IsNull to false");
        _syncServerTypeIsNull = true;
        SetDirty();
      }
    }

    public bool UseECForSff
    {
      get { return _useECForSff; }
      set { _useECForSff = value; _useECForSffIsNull = false; SetDirty(); }
    }

    /// <summary>
    /// Only true can be set: a value is given through the property itself.
    /// </summary>
    public bool UseECForSffIsNull
    {
      get { return _useECForSffIsNull; }
      set
      {
        if (!value)
          throw new ArgumentException("Can't set IsNull to false");
        _useECForSffIsNull = true;
        SetDirty();
      }
    }

    public byte[] Timestamp
    {
      get { return _timestamp; }
    }

    /// <summary>
    /// The parent FarmSetting, read through the context on first use when no parent was set.
    /// </summary>
    public IFarmSetting FarmSetting
    {
      get
      {
        if (_farmSetting == null && Context != null)
          _farmSetting = ((Context)Context).FarmSetting.GetByPrimaryKey(_farmSettingID);
        return _farmSetting;
      }
      set { _farmSetting = value; }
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
        if (_emailConfigPrimaryKey == null)
          _emailConfigPrimaryKey = new EmailConfigPrimaryKeyImpl(this);
        return _emailConfigPrimaryKey;
      }
    }
  }
}
