/*
 * Holds one server row in memory as a DBEntity: ID, machine name, admin and activation flags, and
 * a read-only timestamp. Create fills it from a data reader row and lets a non-null Context return
 * a substitute. The internal constructor yields an object marked new and dirty. Setters mark it
 * dirty, and the name setter refuses null. It declares no children or parents, and PrimaryKey
 * lazily wraps the ID.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  #region Concrete DAO

  internal class ServerImpl : DBEntity, IServer
  {
    #region Instance-Variables

    private Guid _id;
    private String _name;
    private bool _isAdminServer;
    private bool _isActivationServer;
    private byte[] _timestamp = null;
    object _serverPrimaryKey = null;
    #endregion

    #region Factory-Methods

    public static ServerImpl Create(Context context, IDataReader reader)
    {
	    ServerImpl newObj = new ServerImpl(context, reader);
	    if( context == null )
		    // user specified null context, ignore context mechanism
		    return newObj;
      else
      {
		    // Whatever non-null object ReplaceIfNeeded returns is used in place of the row just
		    // read.
		    ServerImpl obj = ((ServerImpl) context.ReplaceIfNeeded(newObj));
		    if( obj == null ) 
		      return newObj;
		    else
		      return obj;
      }
	  }

   private ServerImpl( Context context , IDataReader reader)
    {
      Context = context;
      // Ordinal reads require the columns ID, name, admin flag, activation flag and timestamp in
      // that order. The flag casts need boxed Boolean values, and a NULL fails as DBNull.
      _id = (System.Guid) reader[0];
      _name = (System.String) reader[1];
      _isAdminServer = (System.Boolean) reader[2];
      _isActivationServer = (System.Boolean) reader[3];
      _timestamp = (byte[])reader[4];
    }
    #endregion

    #region Factory Methods
    internal ServerImpl(
      System.Guid ID
    	,
      System.String Name
    	,
      System.Boolean IsAdminServer
    	,
      System.Boolean IsActivationServer
    	)
    {
      _id = ID;
      _name = Name;
      _isAdminServer = IsAdminServer;
      _isActivationServer = IsActivationServer;
      // Timestamp stays null on a hand-built server; the reader path is the only place it is set.
      SetNew();
      SetDirty();
    }
    #endregion

    #region Public-Properties

    /// <summary>
    ///   Server unique identifier.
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
    ///   Server's machine name.
    /// </summary>
    public System.String Name 
    {
      get
      {
        return _name;
      }
      set
      {
        // An empty name passes; only null is rejected.
        if (value == null)
        {
          throw new ArgumentNullException();
        }
        else
        {
          _name = value;
          SetDirty();
        }
      }
    }				

    /// <summary>
    ///   Is admin server.
    /// </summary>					
    public bool IsAdminServer 
    {
      get
      {
        return _isAdminServer;
      }
      set
      {
        // The two flags are independent, and both may be true at once.
        _isAdminServer = value;
        SetDirty();
      }
    }				

    /// <summary>
    ///   Is activation server.
    /// </summary>					
    public bool IsActivationServer 
    {
      get
      {
        return _isActivationServer;
      }
      set
      {
        _isActivationServer = value;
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
    /// Gets the parent object.
    /// </summary>
    protected override Obrotro.AccessObjects.DBEntity[] GetParents(bool memoryOnly)
    {
      if (memoryOnly == true)
      {
       return new DBEntity[]{
         };
      }
      else
      {
       return new DBEntity[]{
         };
      }
    }
    #endregion

    #region IPrimaryKeyObject Members

    public override object PrimaryKey
    {
      get
      {
        // Lazily created once; the key keeps the ID from that first read, so later ID changes do
        // not reach it.
        if (_serverPrimaryKey == null)
          _serverPrimaryKey = new ServerPrimaryKeyImpl(this);
        return _serverPrimaryKey;
      }
    }
    #endregion

    #region Utilities

    public override string ToString()
    {
      // Both flags print as True or False; the timestamp prints as its array type name, or as
      // empty text when null.
      return string.Format("IServer( IsDirty='{0}', IsNew='{1}', IsDeleted='{2}', ID='{3}', Name='{4}', IsAdminServer='{5}', IsActivationServer='{6}', timestamp='{7}' )", IsDirty, IsNew, IsDeleted, _id, _name, _isAdminServer, _isActivationServer, _timestamp);
    }
    #endregion

	#region IServer Members

	/// <summary>
	/// Interface callers get DBEntity's own IsDirty, IsNew and IsDeleted through these forwarders.
	/// </summary>
	bool IServer.IsDirty 
	{
		get 
    {
      return base.IsDirty;
		}
	}

	bool IServer.IsNew 
	{
		get 
    {
      return base.IsNew;
		}
	}

	bool IServer.IsDeleted 
	{
		get 
    {
      return base.IsDeleted;
		}
	}

	void IServer.Delete(bool recursive) 
	{
      base.Delete(recursive);
    }

	#endregion
  }
  #endregion
}
