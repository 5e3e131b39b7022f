/*
 * Represents one NavigationUIDisplayName record: a farm setting ID plus four text columns for
 * email, files, applications and language. It is either loaded from a reader row or created
 * unsaved. Setters mark the record dirty. The parent FarmSetting is fetched through the context by
 * FarmSettingID when first read, unless a reference was already set.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one NavigationUIDisplayName row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class NavigationUIDisplayNameImpl : DBEntity, INavigationUIDisplayName
  {
    private System.Guid _id;
    private System.Guid _farmSettingID;
    private string _email;
    private string _files;
    private string _applications;
    private string _language;
    private byte[] _timestamp = null;
    private object _navigationUIDisplayNamePrimaryKey = null;
    private IFarmSetting _farmSetting;

    public static NavigationUIDisplayNameImpl Create(Context context, IDataReader reader)
    {
      NavigationUIDisplayNameImpl newObj = new NavigationUIDisplayNameImpl(context, reader);
      if (context == null)
        return newObj;
      NavigationUIDisplayNameImpl obj = (NavigationUIDisplayNameImpl)context.ReplaceIfNeeded(newObj);
      // A null answer from ReplaceIfNeeded keeps the freshly built object; otherwise the context's
      // instance replaces it.
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private NavigationUIDisplayNameImpl(Context context, IDataReader reader)
    {
      // Seven columns are cast without null checks, so a database null in any of them throws
      // InvalidCastException. The record is not flagged new or dirty.
      Context = context;
      _id = (System.Guid)reader[0];
      _farmSettingID = (System.Guid)reader[1];
      _email = (string)reader[2];
      _files = (string)reader[3];
      _applications = (string)reader[4];
      _language = (string)reader[5];
      _timestamp = (byte[])reader[6];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal NavigationUIDisplayNameImpl(System.Guid ID, string Email, string Files, string Applications, string Language)
    {
      // FarmSettingID is not among the parameters and keeps its default until it is assigned.
      _id = ID;
      _email = Email;
      _files = Files;
      _applications = Applications;
      _language = Language;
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

    public string Email
    {
      get { return _email; }
      set { _email = value; SetDirty(); }
    }

    public string Files
    {
      get { return _files; }
      set { _files = value; SetDirty(); }
    }

    public string Applications
    {
      get { return _applications; }
      set { _applications = value; SetDirty(); }
    }

    public string Language
    {
      get { return _language; }
      set { _language = value; SetDirty(); }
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
        // Once a parent is cached, it is returned even if FarmSettingID changes later; without a
        // context, the getter only returns what was set.
        if (_farmSetting == null && Context != null)
          _farmSetting = ((Context)Context).FarmSetting.GetByPrimaryKey(_farmSettingID);
        return _farmSetting;
      }
      // Assigning the parent neither marks the record dirty nor updates FarmSettingID.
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
        // The key captures ID when first built, so a later ID change is not seen by it.
        if (_navigationUIDisplayNamePrimaryKey == null)
          _navigationUIDisplayNamePrimaryKey = new NavigationUIDisplayNamePrimaryKeyImpl(this);
        return _navigationUIDisplayNamePrimaryKey;
      }
    }
  }
}
