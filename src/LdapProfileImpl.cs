/*
 * Holds one LdapProfile record in memory, built either from a data reader row or from explicit
 * values for a record not yet saved. The reader path goes through Create, which lets the Context
 * swap in an existing instance, while the value constructor marks the object new and dirty. Every
 * property setter calls SetDirty, and the timestamp is only ever filled from the reader. The
 * primary key object is built lazily from ID and then cached.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one LdapProfile row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class LdapProfileImpl : DBEntity, ILdapProfile
  {
    private System.Guid _id;
    private string _name;
    private string _description;
    private string _ipAddress;
    private int _port;
    private string _administratorBindDN;
    private string _baseDN;
    private string _serverLoginNameAttribute;
    private string _ldapGroupAttribute;
    private bool _useSsl;
    /// <summary>
    /// Stays null for records built from values; only the reader constructor fills it.
    /// </summary>
    private byte[] _timestamp = null;
    private object _ldapProfilePrimaryKey = null;

    public static LdapProfileImpl Create(Context context, IDataReader reader)
    {
      // The object is always built from the reader first; with no context it is returned as is.
      LdapProfileImpl newObj = new LdapProfileImpl(context, reader);
      if (context == null)
        return newObj;
      // When the context hands back an object, that one is returned instead of the one just read,
      // so callers may receive an earlier instance.
      LdapProfileImpl obj = (LdapProfileImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private LdapProfileImpl(Context context, IDataReader reader)
    {
      Context = context;
      // Columns are read by ordinal, so the query must return them in exactly this order; a DBNull
      // in any of these columns makes its cast throw InvalidCastException.
      _id = (System.Guid)reader[0];
      _name = (string)reader[1];
      _description = (string)reader[2];
      _ipAddress = (string)reader[3];
      _port = (int)reader[4];
      _administratorBindDN = (string)reader[5];
      _baseDN = (string)reader[6];
      _serverLoginNameAttribute = (string)reader[7];
      _ldapGroupAttribute = (string)reader[8];
      _useSsl = (bool)reader[9];
      _timestamp = (byte[])reader[10];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal LdapProfileImpl(System.Guid ID, string Name, string Description, string IpAddress, int Port, string AdministratorBindDN, string BaseDN, string ServerLoginNameAttribute, string LdapGroupAttribute, bool UseSsl)
    {
      _id = ID;
      _name = Name;
      _description = Description;
      _ipAddress = IpAddress;
      _port = Port;
      _administratorBindDN = AdministratorBindDN;
      _baseDN = BaseDN;
      _serverLoginNameAttribute = ServerLoginNameAttribute;
      _ldapGroupAttribute = LdapGroupAttribute;
      _useSsl = UseSsl;
      SetNew();
      SetDirty();
    }

    public System.Guid ID
    {
      get { return _id; }
      // Every setter calls SetDirty, even when the new value equals the old one.
      set { _id = value; SetDirty(); }
    }

    public string Name
    {
      get { return _name; }
      set { _name = value; SetDirty(); }
    }

    public string Description
    {
      get { return _description; }
      set { _description = value; SetDirty(); }
    }

    public string IpAddress
    {
      get { return _ipAddress; }
      set { _ipAddress = value; SetDirty(); }
    }

    public int Port
    {
      get { return _port; }
      set { _port = value; SetDirty(); }
    }

    public string AdministratorBindDN
    {
      get { return _administratorBindDN; }
      set { _administratorBindDN = value; SetDirty(); }
    }

    public string BaseDN
    {
      get { return _baseDN; }
      set { _baseDN = value; SetDirty(); }
    }

    public string ServerLoginNameAttribute
    {
      get { return _serverLoginNameAttribute; }
      set { _serverLoginNameAttribute = value; SetDirty(); }
    }

    public string LdapGroupAttribute
    {
      get { return _ldapGroupAttribute; }
      set { _ldapGroupAttribute = value; SetDirty(); }
    }

    public bool UseSsl
    {
      get { return _useSsl; }
      set { _useSsl = value; SetDirty(); }
    }

    public byte[] Timestamp
    {
      get { return _timestamp; }
    }

    protected override ICollection[] GetChildCollections(bool memoryOnly)
    {
      // No child collections or parents are reported, whatever memoryOnly is.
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
        // The key copies ID when first built, so setting ID afterwards does not change the cached
        // key.
        if (_ldapProfilePrimaryKey == null)
          _ldapProfilePrimaryKey = new LdapProfilePrimaryKeyImpl(this);
        return _ldapProfilePrimaryKey;
      }
    }
  }
}
