/*
 * Holds one HomePageApplicationsOrder row in memory, and every setter marks it dirty so DBEntity
 * can track changes. Rows read from the database go through Create, which builds an instance from
 * the reader's current row and then lets the Context return one of its own instead. Records built
 * in code use the field constructor, which flags them new and dirty and leaves the timestamp null.
 * The primary key object is built from ID on first read and then cached.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one HomePageApplicationsOrder row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class HomePageApplicationsOrderImpl : DBEntity, IHomePageApplicationsOrder
  {
    private System.Guid _id;
    private string _homePageAppsType;
    private System.Guid _homePageAppsID;
    private int _homePageAppsOrder;
    /// <summary>
    /// Stays null for records created in code; only the reader constructor fills it.
    /// </summary>
    private byte[] _timestamp = null;
    private object _homePageApplicationsOrderPrimaryKey = null;

    public static HomePageApplicationsOrderImpl Create(Context context, IDataReader reader)
    {
      HomePageApplicationsOrderImpl newObj = new HomePageApplicationsOrderImpl(context, reader);
      if (context == null)
        return newObj;
      // If ReplaceIfNeeded returns null, the freshly read instance is used, so Create never
      // returns null.
      HomePageApplicationsOrderImpl obj = (HomePageApplicationsOrderImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private HomePageApplicationsOrderImpl(Context context, IDataReader reader)
    {
      Context = context;
      // Each cast expects a non-null value of exactly that type, so a DBNull in any column throws
      // InvalidCastException.
      _id = (System.Guid)reader[0];
      _homePageAppsType = (string)reader[1];
      _homePageAppsID = (System.Guid)reader[2];
      _homePageAppsOrder = (int)reader[3];
      _timestamp = (byte[])reader[4];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal HomePageApplicationsOrderImpl(System.Guid ID, string HomePageAppsType, System.Guid HomePageAppsID, int HomePageAppsOrder)
    {
      _id = ID;
      _homePageAppsType = HomePageAppsType;
      _homePageAppsID = HomePageAppsID;
      _homePageAppsOrder = HomePageAppsOrder;
      SetNew();
      SetDirty();
    }

    public System.Guid ID
    {
      get { return _id; }
      set { _id = value; SetDirty(); }
    }

    public string HomePageAppsType
    {
      get { return _homePageAppsType; }
      set { _homePageAppsType = value; SetDirty(); }
    }

    public System.Guid HomePageAppsID
    {
      get { return _homePageAppsID; }
      set { _homePageAppsID = value; SetDirty(); }
    }

    public int HomePageAppsOrder
    {
      get { return _homePageAppsOrder; }
      set { _homePageAppsOrder = value; SetDirty(); }
    }

    public byte[] Timestamp
    {
      get { return _timestamp; }
    }

    /// <summary>
    /// No child collections or parents are reported, whatever memoryOnly is.
    /// </summary>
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
        // The key copies ID when it is first built, so setting ID afterwards leaves the cached key
        // holding the old value.
        if (_homePageApplicationsOrderPrimaryKey == null)
          _homePageApplicationsOrderPrimaryKey = new HomePageApplicationsOrderPrimaryKeyImpl(this);
        return _homePageApplicationsOrderPrimaryKey;
      }
    }
  }
}
