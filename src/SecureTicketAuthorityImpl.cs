/*
 * Holds one secure ticket authority row in memory as a DBEntity: ID, URL, owning farm ID, order
 * number and a read-only timestamp. Create reads it from a data reader row and lets a non-null
 * Context substitute an instance. The internal constructor makes a new, dirty object. The PSFarm
 * property resolves the parent farm once through the Context, using PSFarmID, and caches it.
 * GetParents returns that farm as the single parent, and the setters mark the object dirty.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  #region Concrete DAO
  /// <summary>
  /// This entity object represents a secure ticket authority of a farm.
  /// </summary>
  /// 
  /// <remarks>
  /// This class provides concrete implementation for the data layer interface. It includes methods 
  /// to create, load, update to/from database
  /// </remarks>
  [ParentTypeAttribute(typeof(PSFarmImpl))]
  internal class SecureTicketAuthorityImpl : DBEntity, ISecureTicketAuthority
  {
    #region Instance-Variables

    private Guid _id;
    private String _url;
    private Guid _psFarmID;
    private int _orderNumber;
    private byte[] _timestamp = null;
    // Cache-able instances of Parent members

    private IPSFarm _psFarm;
    object _secureTicketAuthorityPrimaryKey = null;
    #endregion

    #region Factory-Methods

    public static SecureTicketAuthorityImpl Create(Context context, IDataReader reader)
    {
	    SecureTicketAuthorityImpl newObj = new SecureTicketAuthorityImpl(context, reader);
	    if( context == null )
		    // user specified null context, ignore context mechanism
		    return newObj;
      else
      {
		    // The context may answer with another instance, which then replaces the one just read;
		    // null keeps newObj.
		    SecureTicketAuthorityImpl obj = ((SecureTicketAuthorityImpl) context.ReplaceIfNeeded(newObj));
		    if( obj == null ) 
		      return newObj;
		    else
		      return obj;
      }
	  }

   private SecureTicketAuthorityImpl( Context context , IDataReader reader)
    {
      Context = context;
      // Columns are read by position: ID, URL, farm ID, order number, timestamp; a NULL in any of
      // them arrives as DBNull and the cast throws.
      _id = (System.Guid) reader[0];
      _url = (System.String) reader[1];
      _psFarmID = (System.Guid) reader[2];
      _orderNumber = (System.Int32) reader[3];
      _timestamp = (byte[])reader[4];
    }
    #endregion

    #region Factory Methods
    internal SecureTicketAuthorityImpl(
      System.Guid ID
    	,
      System.String Url
    	,
      System.Int32 OrderNumber
    	)
    {
      _id = ID;
      _url = Url;
      _psFarmID = PSFarmID;
      _orderNumber = OrderNumber;
      // A constructed authority starts new and dirty, with a null timestamp and no cached farm.
      SetNew();
      SetDirty();
    }
    #endregion

    #region Public-Properties

    /// <summary>
    ///   SecureTicketAuthority unique identifier.
    /// </summary>					
    public System.Guid ID 
    {
      get
      {
        return _id;
      }
      set
      {
        _id = value;
        SetDirty();
      }
    }				

    /// <summary>
    ///   SecureTicketAuthority URL.
    /// </summary>					
    public System.String Url 
    {
      get
      {
        return _url;
      }
      set
      {
        if (value == null)
        {
          throw new ArgumentNullException();
        }
        else
        {
          _url = value;
          SetDirty();
        }
      }
    }				

    public System.Guid PSFarmID 
    {
      get
      {
        return _psFarmID;
      }
      set
      {
        // Only the ID changes; a farm already cached in _psFarm stays and is still what PSFarm
        // returns.
        _psFarmID = value;
        SetDirty();
      }
    }				

    /// <summary>
    ///   Order number.
    /// </summary>					
    public System.Int32 OrderNumber 
    {
      get
      {
        return _orderNumber;
      }
      set
      {
        // There is no range check: zero or negative order numbers are stored as given.
        _orderNumber = value;
        SetDirty();
      }
    }				
    /// <summary>
    /// Gets the timestamp.
    /// </summary>
    public byte[] Timestamp 
    {
      get
      {
        return _timestamp;
      }
    }
    #endregion

    #region Child Collections and Parents

    protected override ICollection[] GetChildCollections ( bool memoryOnly )
    {
      if (memoryOnly == true)
      {
        return new ICollection[]{
          };
      }
      else
      {
        return new ICollection[]{
          };
      }
    }

    /// <summary>
    /// Public Property for PSFarm.
    /// For runtime performance reasons, the getter will return
    /// the cached instance even if it's out-of sync with the database.
    /// </summary>

    public IPSFarm PSFarm
    {

      get
      {
	      // The first get with a Context looks the farm up by PSFarmID and keeps the result. If
	      // that result is null, the next get looks it up again.
	      if (_psFarm == null )
        {
		      if( Context != null )
			      _psFarm = ((Context)Context).PSFarm.GetByPrimaryKey( PSFarmID );
		      else
      	    throw new Exception("There's no PSFarm here");
         }
         return _psFarm;
      }
      set
      {
        // Sets only the cache: PSFarmID is not updated and the object is not marked dirty.
        _psFarm = value;
      }
    }

    /// <summary>
    /// Gets the parent object.
    /// </summary>
    protected override Obrotro.AccessObjects.DBEntity[] GetParents(bool memoryOnly)
    {
      if (memoryOnly == true)
      {
       // With memoryOnly, the cached farm is returned as is, possibly null, and no load is
       // triggered.
       return new DBEntity[]{
         (DBEntity)_psFarm
         };
      }
      else
      {
       // Going through PSFarm can load the farm from the Context, or throw when there is no
       // Context.
       return new DBEntity[]{
         (DBEntity)PSFarm
         };
      }
    }
    #endregion

    #region IPrimaryKeyObject Members

    public override object PrimaryKey
    {
      get
      {
        if (_secureTicketAuthorityPrimaryKey == null)
          _secureTicketAuthorityPrimaryKey = new SecureTicketAuthorityPrimaryKeyImpl(this);
        return _secureTicketAuthorityPrimaryKey;
      }
    }
    #endregion

    #region Utilities

    public override string ToString()
    {
      return string.Format("ISecureTicketAuthority( IsDirty='{0}', IsNew='{1}', IsDeleted='{2}', ID='{3}', Url='{4}', PSFarmID='{5}', OrderNumber='{6}', timestamp='{7}' )", IsDirty, IsNew, IsDeleted, _id, _url, _psFarmID, _orderNumber, _timestamp);
    }
    #endregion

	#region ISecureTicketAuthority Members

	bool ISecureTicketAuthority.IsDirty 
	{
		get 
    {
      return base.IsDirty;
		}
	}

	bool ISecureTicketAuthority.IsNew 
	{
		get 
    {
      return base.IsNew;
		}
	}

	bool ISecureTicketAuthority.IsDeleted 
	{
		get 
    {
      return base.IsDeleted;
		}
	}

	void ISecureTicketAuthority.Delete(bool recursive) 
	{
      base.Delete(recursive);
    }

	#endregion
  }
  #endregion
}
