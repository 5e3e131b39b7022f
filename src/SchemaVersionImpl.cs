/*
 * Holds one schema version row in memory as a DBEntity: ID, version string, applied date and a
 * read-only timestamp. Create builds it from a data reader row and lets a non-null Context return
 * a substitute instance. The internal constructor produces an object already marked new and dirty.
 * Setters flag the object dirty, and the version setter refuses null. No children or parents are
 * declared, and PrimaryKey wraps the ID in a lazily cached key object.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  #region Concrete DAO

  internal class SchemaVersionImpl : DBEntity, ISchemaVersion
  {
    #region Instance-Variables

    private Guid _id;
    private String _schemaVersion;
    private DateTime _appliedDate;
    /// <summary>
    /// Filled only from reader column 3; a constructed object leaves it null.
    /// </summary>
    private byte[] _timestamp = null;
    object _schemaVersionPrimaryKey = null;
    #endregion

    #region Factory-Methods

    public static SchemaVersionImpl Create(Context context, IDataReader reader)
    {
      SchemaVersionImpl newObj = new SchemaVersionImpl(context, reader);
      if( context == null )
        // user specified null context, ignore context mechanism
        return newObj;
      else
      {
        // A null answer from ReplaceIfNeeded means the context supplied nothing, so the new object
        // is returned.
        SchemaVersionImpl obj = ((SchemaVersionImpl) context.ReplaceIfNeeded(newObj));
        if( obj == null ) 
          return newObj;
        else
          return obj;
      }
    }
    
    private SchemaVersionImpl( Context context , IDataReader reader)
    {
      Context = context;
      // Reads are by position: the query must yield ID, version, applied date and timestamp in
      // that order, and a NULL value fails the cast as DBNull.
      _id = (System.Guid) reader[0];
      _schemaVersion = (System.String) reader[1];
      _appliedDate = (System.DateTime) reader[2];
      _timestamp = (byte[])reader[3];
    }
    #endregion

    #region Factory Methods
    internal SchemaVersionImpl(
      System.Guid ID
    	,
      System.String SchemaVersion
    	,
      System.DateTime AppliedDate
    	)
    {
      _id = ID;
      _schemaVersion = SchemaVersion;
      _appliedDate = AppliedDate;
      SetNew();
      SetDirty();
    }
    #endregion

    #region Public-Properties

    /// <summary>
    ///   SchemaVersion unique identifier.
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
        // Any ID is accepted and the object goes dirty; a key already cached by PrimaryKey keeps
        // the old ID.
        SetDirty();
      }
    }				

    /// <summary>
    ///   Schema version.
    /// </summary>					
    public System.String SchemaVersion 
    {
      get
      {
        return _schemaVersion;
      }
      set
      {
        if (value == null)
        {
          throw new ArgumentNullException();
        }
        else
        {
          _schemaVersion = value;
          SetDirty();
        }
      }
    }				

    /// <summary>
    ///   SchemaVersion Applied Date.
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
      // Both modes return an empty array, since no child collections are declared for this record.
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
        // Built once; later reads return the same object, which holds the ID copied when it was
        // made.
        if (_schemaVersionPrimaryKey == null)
          _schemaVersionPrimaryKey = new SchemaVersionPrimaryKeyImpl(this);
        return _schemaVersionPrimaryKey;
      }
    }
    #endregion

    #region Utilities

    public override string ToString()
    {
      // With a null timestamp the last field prints as empty; otherwise it shows the array's type
      // name.
      return string.Format("ISchemaVersion( IsDirty='{0}', IsNew='{1}', IsDeleted='{2}', ID='{3}', SchemaVersion='{4}', AppliedDate='{5}', timestamp='{6}' )", IsDirty, IsNew, IsDeleted, _id, _schemaVersion, _appliedDate, _timestamp);
    }
    #endregion

	#region ISchemaVersion Members

	bool ISchemaVersion.IsDirty 
	{
		get 
    {
      return base.IsDirty;
		}
	}

	bool ISchemaVersion.IsNew 
	{
		get 
    {
      return base.IsNew;
		}
	}

	bool ISchemaVersion.IsDeleted 
	{
		get 
    {
      return base.IsDeleted;
		}
	}

	void ISchemaVersion.Delete(bool recursive) 
	{
      base.Delete(recursive);
    }

	#endregion
  }
  #endregion
}
