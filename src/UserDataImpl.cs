/*
 * Holds one user data row in memory as a DBEntity: ID, user SID, resource, name, value and a
 * read-only timestamp. Create builds it from a data reader row and lets a non-null Context swap in
 * an instance. The internal constructor yields an object already marked new and dirty. All four
 * string setters refuse null and, like the ID setter, mark the object dirty. No children or
 * parents are declared, and PrimaryKey lazily wraps the ID.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  #region Concrete DAO

  internal class UserDataImpl : DBEntity, IUserData
  {
    #region Instance-Variables

    private Guid _id;
    private String _userSid;
    private String _resource;
    private String _name;
    private String _value;
    /// <summary>
    /// Only set from reader column 5, so constructed objects report a null Timestamp.
    /// </summary>
    private byte[] _timestamp = null;
    object _userDataPrimaryKey = null;
    #endregion

    #region Factory-Methods

    public static UserDataImpl Create(Context context, IDataReader reader)
    {
	    UserDataImpl newObj = new UserDataImpl(context, reader);
	    if( context == null )
		    // user specified null context, ignore context mechanism
		    return newObj;
      else
      {
		    // A non-null result from the context replaces the freshly read object; null keeps it.
		    UserDataImpl obj = ((UserDataImpl) context.ReplaceIfNeeded(newObj));
		    if( obj == null ) 
		      return newObj;
		    else
		      return obj;
      }
	  }

   private UserDataImpl( Context context , IDataReader reader)
    {
      Context = context;
      // Six columns are read by position: ID, user SID, resource, name, value, timestamp. Any NULL
      // comes back as DBNull and fails its cast.
      _id = (System.Guid) reader[0];
      _userSid = (System.String) reader[1];
      _resource = (System.String) reader[2];
      _name = (System.String) reader[3];
      _value = (System.String) reader[4];
      _timestamp = (byte[])reader[5];
    }
    #endregion

    #region Factory Methods
    internal UserDataImpl(
      System.Guid ID
    	,
      System.String UserSid
    	,
      System.String Resource
    	,
      System.String Name
    	,
      System.String Value
    	)
    {
      _id = ID;
      _userSid = UserSid;
      _resource = Resource;
      _name = Name;
      _value = Value;
      SetNew();
      SetDirty();
    }
    #endregion

    #region Public-Properties

    /// <summary>
    ///   UserData unique Identifier.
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
    ///   User SID
    /// </summary>					
    public System.String UserSid 
    {
      get
      {
        return _userSid;
      }
      set
      {
        // Same rule as the other string setters here: empty passes, and null throws
        // ArgumentNullException without a parameter name.
        if (value == null)
        {
          throw new ArgumentNullException();
        }
        else
        {
          _userSid = value;
          SetDirty();
        }
      }
    }				

    /// <summary>
    ///   Resource name.
    /// </summary>					
    public System.String Resource 
    {
      get
      {
        return _resource;
      }
      set
      {
        if (value == null)
        {
          throw new ArgumentNullException();
        }
        else
        {
          _resource = value;
          SetDirty();
        }
      }
    }				

    /// <summary>
    ///   Name.
    /// </summary>					
    public System.String Name 
    {
      get
      {
        return _name;
      }
      set
      {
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
    ///   Value.
    /// </summary>					
    public System.String Value 
    {
      get
      {
        return _value;
      }
      set
      {
        // Inside this setter, value is the incoming argument, not the _value field.
        if (value == null)
        {
          throw new ArgumentNullException();
        }
        else
        {
          _value = value;
          SetDirty();
        }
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
        // No child collections exist for this record in either mode, so both branches return an
        // empty array.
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
        // Built on first use and then reused; it copies ID at that time, so it does not follow
        // later ID changes.
        if (_userDataPrimaryKey == null)
          _userDataPrimaryKey = new UserDataPrimaryKeyImpl(this);
        return _userDataPrimaryKey;
      }
    }
    #endregion

    #region Utilities

    public override string ToString()
    {
      // Field values are inserted unescaped, so a quote inside Name or Value shows up as is within
      // the quoted text.
      return string.Format("IUserData( IsDirty='{0}', IsNew='{1}', IsDeleted='{2}', ID='{3}', UserSid='{4}', Resource='{5}', Name='{6}', Value='{7}', timestamp='{8}' )", IsDirty, IsNew, IsDeleted, _id, _userSid, _resource, _name, _value, _timestamp);
    }
    #endregion

	#region IUserData Members

	/// <summary>
	/// These forwarders let IUserData callers read DBEntity's state flags.
	/// </summary>
	bool IUserData.IsDirty 
	{
		get 
    {
      return base.IsDirty;
		}
	}

	bool IUserData.IsNew 
	{
		get 
    {
      return base.IsNew;
		}
	}

	bool IUserData.IsDeleted 
	{
		get 
    {
      return base.IsDeleted;
		}
	}

	void IUserData.Delete(bool recursive) 
	{
      base.Delete(recursive);
    }

	#endregion
  }
  #endregion
}
