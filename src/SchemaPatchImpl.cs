/*
 * Holds one schema patch row in memory as a DBEntity with an ID, name, version, applied date and a
 * read-only timestamp. Instances come from one of two paths. Create builds one from a data reader,
 * and a non-null Context may swap in another instance. The internal constructor builds one that is
 * flagged new and dirty. Each setter marks the object dirty, and the string setters refuse null.
 * The record declares no children or parents, and its primary key is built lazily from the ID.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  #region Concrete-DAO

  internal class SchemaPatchImpl : DBEntity, ISchemaPatch
  {
    #region Instance-Variables

    private Guid _id;
    private String _patchName;
    private String _patchVersion;
    private DateTime _appliedDate;
    /// <summary>
    /// Only the reader path fills this, from column 4; objects made by the internal constructor
    /// keep null here.
    /// </summary>
    private byte[] _timestamp = null;
	  /// <summary>
	  /// Created on the first PrimaryKey read and reused after that, so it keeps the ID value
	  /// copied at that moment.
	  /// </summary>
	  object _schemaPatchPrimaryKey = null;
    #endregion

    #region Factory-Methods

    public static SchemaPatchImpl Create(Context context, IDataReader reader)
    {
	    SchemaPatchImpl newObj = new SchemaPatchImpl(context, reader);
	    if( context == null )
		    // user specified null context, ignore context mechanism
		    return newObj;
      else
      {
		    // If the context hands back an object, that one is returned instead of the row just
		    // read; a null answer keeps newObj.
		    SchemaPatchImpl obj = ((SchemaPatchImpl) context.ReplaceIfNeeded(newObj));
		    if( obj == null ) 
		      return newObj;
		    else
		      return obj;
      }
	  }

   private SchemaPatchImpl( Context context , IDataReader reader)
    {
      Context = context;
      // Columns are read by position, so the query must return ID, name, version, applied date and
      // timestamp in that order; a NULL column arrives as DBNull and its cast throws
      // InvalidCastException.
      _id = (System.Guid) reader[0];
      _patchName = (System.String) reader[1];
      _patchVersion = (System.String) reader[2];
      _appliedDate = (System.DateTime) reader[3];
      _timestamp = (byte[])reader[4];
    }
    #endregion

    #region Factory Methods
    internal SchemaPatchImpl(
      System.Guid ID
    	,
      System.String PatchName
    	,
      System.String PatchVersion
    	,
      System.DateTime AppliedDate
    	)
    {
      _id = ID;
      _patchName = PatchName;
      _patchVersion = PatchVersion;
      _appliedDate = AppliedDate;
      // A hand-built patch therefore counts as both new and dirty from the start.
      SetNew();
      SetDirty();
    }
    #endregion

    #region Public-Properties

    /// <summary>
    ///   GUID unique identifier.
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
        // Marks the object dirty on every assignment, even of the same value; once PrimaryKey has
        // been read, changing ID here does not change that key.
        SetDirty();
      }
    }				

    /// <summary>
    ///   SchemaPatch Name.
    /// </summary>					
    public System.String PatchName 
    {
      get
      {
        return _patchName;
      }
      set
      {
        // Empty strings pass; only null is refused, with an exception that names no parameter.
        if (value == null)
        {
          throw new ArgumentNullException();
        }
        else
        {
          _patchName = value;
          SetDirty();
        }
      }
    }				

    /// <summary>
    ///   SchemaPatch Version.
    /// </summary>					
    public System.String PatchVersion 
    {
      get
      {
        return _patchVersion;
      }
      set
      {
        if (value == null)
        {
          throw new ArgumentNullException();
        }
        else
        {
          _patchVersion = value;
          SetDirty();
        }
      }
    }				

    /// <summary>
    ///   SchemaPatch Applied Date.
    /// </summary>					
    public System.DateTime AppliedDate 
    {
      get
      {
        return _appliedDate;
      }
      set
      {
        _appliedDate = value;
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
        if (_schemaPatchPrimaryKey == null)
          _schemaPatchPrimaryKey = new SchemaPatchPrimaryKeyImpl(this);
        return _schemaPatchPrimaryKey;
      }
    }
    #endregion

    #region Utilities

    public override string ToString()
    {
      // A byte array formats as its type name rather than its contents, and a null timestamp
      // formats as empty text.
      return string.Format("ISchemaPatch( IsDirty='{0}', IsNew='{1}', IsDeleted='{2}', ID='{3}', PatchName='{4}', PatchVersion='{5}', AppliedDate='{6}', timestamp='{7}' )", IsDirty, IsNew, IsDeleted, _id, _patchName, _patchVersion, _appliedDate, _timestamp);
    }
    #endregion

	#region ISchemaPatch Members

	/// <summary>
	/// These explicit members forward to DBEntity, so callers going through ISchemaPatch read the
	/// same state flags as the class itself.
	/// </summary>
	bool ISchemaPatch.IsDirty 
	{
		get 
    {
      return base.IsDirty;
		}
	}

	bool ISchemaPatch.IsNew 
	{
		get 
    {
      return base.IsNew;
		}
	}

	bool ISchemaPatch.IsDeleted 
	{
		get 
    {
      return base.IsDeleted;
		}
	}

	void ISchemaPatch.Delete(bool recursive) 
	{
			base.Delete(recursive);
    }

	#endregion
  }
  #endregion
}
