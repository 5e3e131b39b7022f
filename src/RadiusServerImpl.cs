/*
 * Holds one RADIUS server row, read by column position from a data reader or built in memory as
 * new, and each setter marks it dirty. The parent profile is either set by that profile when its
 * collection takes this server, or fetched by RadiusProfileID through the context on first read.
 * The primary key object is built once, on first request.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one RadiusServer row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class RadiusServerImpl : DBEntity, IRadiusServer
  {
    private System.Guid _id;
    private System.Guid _radiusProfileID;
    private string _name;
    private int _sortOrder;
    private int _authenticationPort;
    private int _accountingPort;
    private byte[] _timestamp = null;
    /// <summary>
    /// Cached after the first read of PrimaryKey, so it keeps the ID from that moment even if ID
    /// changes later.
    /// </summary>
    private object _radiusServerPrimaryKey = null;
    private IRadiusProfile _radiusProfile;

    public static RadiusServerImpl Create(Context context, IDataReader reader)
    {
      RadiusServerImpl newObj = new RadiusServerImpl(context, reader);
      if (context == null)
        return newObj;
      // The context may return an instance it already holds in place of this one; null means the
      // new object is kept.
      RadiusServerImpl obj = (RadiusServerImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private RadiusServerImpl(Context context, IDataReader reader)
    {
      Context = context;
      _id = (System.Guid)reader[0];
      // The foreign key comes from column 1. Every column must be non-null, or its cast throws.
      _radiusProfileID = (System.Guid)reader[1];
      _name = (string)reader[2];
      _sortOrder = (int)reader[3];
      _authenticationPort = (int)reader[4];
      _accountingPort = (int)reader[5];
      _timestamp = (byte[])reader[6];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal RadiusServerImpl(System.Guid ID, string Name, int SortOrder, int AuthenticationPort, int AccountingPort)
    {
      _id = ID;
      _name = Name;
      _sortOrder = SortOrder;
      _authenticationPort = AuthenticationPort;
      _accountingPort = AccountingPort;
      // RadiusProfileID is not a parameter, so it stays at its default until a profile's
      // collection takes this server.
      SetNew();
      SetDirty();
    }

    public System.Guid ID
    {
      get { return _id; }
      set { _id = value; SetDirty(); }
    }

    public System.Guid RadiusProfileID
    {
      get { return _radiusProfileID; }
      // Changing the foreign key does not clear a cached RadiusProfile, which keeps pointing at
      // the earlier parent.
      set { _radiusProfileID = value; SetDirty(); }
    }

    public string Name
    {
      get { return _name; }
      set { _name = value; SetDirty(); }
    }

    public int SortOrder
    {
      get { return _sortOrder; }
      set { _sortOrder = value; SetDirty(); }
    }

    public int AuthenticationPort
    {
      get { return _authenticationPort; }
      set { _authenticationPort = value; SetDirty(); }
    }

    public int AccountingPort
    {
      get { return _accountingPort; }
      set { _accountingPort = value; SetDirty(); }
    }

    public byte[] Timestamp
    {
      get { return _timestamp; }
    }

    /// <summary>
    /// The parent RadiusProfile, read through the context on first use when no parent was set.
    /// </summary>
    public IRadiusProfile RadiusProfile
    {
      get
      {
        // With no context and no parent set, this returns null.
        if (_radiusProfile == null && Context != null)
          _radiusProfile = ((Context)Context).RadiusProfile.GetByPrimaryKey(_radiusProfileID);
        return _radiusProfile;
      }
      // Sets only the reference; neither the foreign key nor the dirty flag changes.
      set { _radiusProfile = value; }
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
        if (_radiusServerPrimaryKey == null)
          _radiusServerPrimaryKey = new RadiusServerPrimaryKeyImpl(this);
        return _radiusServerPrimaryKey;
      }
    }
  }
}
