/*
 * Holds one authentication service ticket row in memory. Create builds it from a data reader and
 * lets the context substitute an instance it already tracks. The internal constructor makes an
 * unsaved one instead. Each setter marks the entity dirty through DBEntity, and TicketData is the
 * only nullable column, tracked by its own flag. PrimaryKey builds a key object from ID on first
 * request and reuses it afterwards.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one AuthenticationServiceTicket row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class AuthenticationServiceTicketImpl : DBEntity, IAuthenticationServiceTicket
  {
    private System.Guid _id;
    private System.DateTime _expirationTime;
    private string _ticketIdent;
    private string _ticketType;
    private string _ticketSubType;
    private string _sessionId;
    private byte[] _ticketData;
    /// <summary>
    /// True when TicketData is database null. The array field is then left null.
    /// </summary>
    private bool _ticketDataIsNull;
    /// <summary>
    /// Filled only from the reader's last column, so an entity built in memory keeps a null
    /// timestamp.
    /// </summary>
    private byte[] _timestamp = null;
    private object _authenticationServiceTicketPrimaryKey = null;

    /// <summary>
    /// With a context, ReplaceIfNeeded may hand back an instance already held for the same row, and
    /// that instance is returned in place of the freshly read one. A null result falls back to the
    /// new object.
    /// </summary>
    public static AuthenticationServiceTicketImpl Create(Context context, IDataReader reader)
    {
      AuthenticationServiceTicketImpl newObj = new AuthenticationServiceTicketImpl(context, reader);
      if (context == null)
        return newObj;
      AuthenticationServiceTicketImpl obj = (AuthenticationServiceTicketImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private AuthenticationServiceTicketImpl(Context context, IDataReader reader)
    {
      Context = context;
      // Columns are read by position 0 to 7, so the query's select list must keep this order.
      // Columns 0 to 5 are cast directly and throw if the database returns null for them.
      _id = (System.Guid)reader[0];
      _expirationTime = (System.DateTime)reader[1];
      _ticketIdent = (string)reader[2];
      _ticketType = (string)reader[3];
      _ticketSubType = (string)reader[4];
      _sessionId = (string)reader[5];
      if (reader.IsDBNull(6))
        _ticketDataIsNull = true;
      else
        _ticketData = (byte[])reader[6];
      _timestamp = (byte[])reader[7];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal AuthenticationServiceTicketImpl(System.Guid ID, System.DateTime ExpirationTime, string TicketIdent, string TicketType, string TicketSubType, string SessionId)
    {
      _id = ID;
      _expirationTime = ExpirationTime;
      _ticketIdent = TicketIdent;
      _ticketType = TicketType;
      _ticketSubType = TicketSubType;
      _sessionId = SessionId;
      // Only TicketData starts null. The other five values come from the arguments.
      _ticketDataIsNull = true;
      SetNew();
      SetDirty();
    }

    public System.Guid ID
    {
      get { return _id; }
      set { _id = value; SetDirty(); }
    }

    public System.DateTime ExpirationTime
    {
      get { return _expirationTime; }
      set { _expirationTime = value; SetDirty(); }
    }

    public string TicketIdent
    {
      get { return _ticketIdent; }
      set { _ticketIdent = value; SetDirty(); }
    }

    public string TicketType
    {
      get { return _ticketType; }
      set { _ticketType = value; SetDirty(); }
    }

    public string TicketSubType
    {
      get { return _ticketSubType; }
      set { _ticketSubType = value; SetDirty(); }
    }

    public string SessionId
    {
      get { return _sessionId; }
      set { _sessionId = value; SetDirty(); }
    }

    public byte[] TicketData
    {
      get { return _ticketData; }
      // Assigning any value, even null, clears the null flag.
      set { _ticketData = value; _ticketDataIsNull = false; SetDirty(); }
    }

    /// <summary>
    /// Only true can be set: a value is given through the property itself.
    /// </summary>
    public bool TicketDataIsNull
    {
      get { return _ticketDataIsNull; }
      set
      {
        if (!value)
          throw new ArgumentException("Can't set IsNull to false");
        _ticketDataIsNull = true;
        SetDirty();
      }
    }

    public byte[] Timestamp
    {
      get { return _timestamp; }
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
        // Built once from the current ID, so an ID assigned after this point is not seen by the
        // cached key.
        if (_authenticationServiceTicketPrimaryKey == null)
          _authenticationServiceTicketPrimaryKey = new AuthenticationServiceTicketPrimaryKeyImpl(this);
        return _authenticationServiceTicketPrimaryKey;
      }
    }
  }
}
