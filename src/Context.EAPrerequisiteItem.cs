/*
 * Maps prerequisite items, each pairing an EAPrerequisiteID with an optional Item string, to
 * stored procedures. The constructor registers the instance with the shared Context under
 * EAPrerequisiteItemImpl. The writes send one entity each through the context's connection and
 * transaction and treat any procedure result other than 1 as a ConcurrencyException. The reads
 * open the connection only when it is closed and build entities with
 * EAPrerequisiteItemImpl.Create. They can look items up by key, by prerequisite, or by
 * prerequisite and Item together, and GetAll also adds entities the context already tracks.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  public partial class Context
  {
    public class EAPrerequisiteItemInner : DBObject
    {
      public EAPrerequisiteItemInner(Context context)
      {
        _context = context;
        // Registers this instance with the context against EAPrerequisiteItemImpl, after _context
        // is set so that later commands can reach its connection and transaction.
        _context.AddDBObject(typeof(Obrotro.Msam.AccessObjects.EAPrerequisiteItemImpl), this);
      }
      /// <summary>
      /// Sends EAPrerequisiteID and the Item, then ID and the 8-byte Timestamp. The connection is
      /// not opened here, so it must already be open. A result other than 1 raises
      /// ConcurrencyException carrying the entity.
      /// </summary>
      public override void DoUpdate(DBEntity ent)
      {
        IEAPrerequisiteItem entity = (IEAPrerequisiteItem)ent;
        // build the command
        SqlCommand cmd = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
        cmd.CommandType = CommandType.StoredProcedure;
        SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
        p0.Value = entity.EAPrerequisiteID;
        cmd.Parameters.Add(p0);
        SqlParameter p1 = new SqlParameter("@@p1", SqlDbType.NVarChar);
        // A set ItemIsNull flag sends DBNull.Value, so the stored Item becomes NULL even if the
        // property holds a string. EAPrerequisiteID has no such flag and is always sent as held.
        if (entity.ItemIsNull)
          p1.Value = DBNull.Value;
        else
          p1.Value = entity.Item;
        cmd.Parameters.Add(p1);
        SqlParameter p2 = new SqlParameter("@@p2", SqlDbType.UniqueIdentifier);
        p2.Value = entity.ID;
        cmd.Parameters.Add(p2);
        SqlParameter p3 = new SqlParameter("@@p3", SqlDbType.Binary, 8);
        p3.Value = entity.Timestamp;
        cmd.Parameters.Add(p3);
        // execute the command
        if ((int)cmd.ExecuteScalar() != 1)
          throw new ConcurrencyException("Optimistic collision", null, ent);
      }
      /// <summary>
      /// ID goes first here, so the parameter numbering differs from DoUpdate. No Timestamp is
      /// sent, yet the same result check applies.
      /// </summary>
      public override void DoInsert(DBEntity ent)
      {
        IEAPrerequisiteItem entity = (IEAPrerequisiteItem)ent;
        // build the command
        SqlCommand cmd = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
        cmd.CommandType = CommandType.StoredProcedure;
        SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
        p0.Value = entity.ID;
        cmd.Parameters.Add(p0);
        SqlParameter p1 = new SqlParameter("@@p1", SqlDbType.UniqueIdentifier);
        p1.Value = entity.EAPrerequisiteID;
        cmd.Parameters.Add(p1);
        SqlParameter p2 = new SqlParameter("@@p2", SqlDbType.NVarChar);
        if (entity.ItemIsNull)
          p2.Value = DBNull.Value;
        else
          p2.Value = entity.Item;
        cmd.Parameters.Add(p2);
        // execute the command
        if ((int)cmd.ExecuteScalar() != 1)
          throw new ConcurrencyException("Optimistic collision", null, ent);
      }
      /// <summary>
      /// Deletes by ID and Timestamp alone. A result other than 1 raises ConcurrencyException, and
      /// the connection must already be open.
      /// </summary>
      public override void DoDelete(DBEntity ent)
      {
        IEAPrerequisiteItem entity = (IEAPrerequisiteItem)ent;
        // build the command
        SqlCommand cmd = new SqlCommand(_deleteSql, _context.SqlConnection, _context.SqlTransaction);
        cmd.CommandType = CommandType.StoredProcedure;
        SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
        p0.Value = entity.ID;
        cmd.Parameters.Add(p0);
        SqlParameter p1 = new SqlParameter("@@p1", SqlDbType.Binary, 8);
        p1.Value = entity.Timestamp;
        cmd.Parameters.Add(p1);
        // execute the command
        if ((int)cmd.ExecuteScalar() != 1)
          throw new ConcurrencyException("Optimistic collision", null, ent);
      }
        /// <summary>
        /// Database rows come first, followed by any tracked EAPrerequisiteItemImpl entities that
        /// Contains does not find. With no rows and two tracked items, the result holds just those
        /// two.
        /// </summary>
        public EAPrerequisiteItemCollection GetAll()
      {
        // open the connection if it isnt already
        bool openedConnection = (_context.Connection.State == ConnectionState.Open);
        // The flag records that the connection was already open. Only a connection found closed is
        // opened here and then closed in finally.
        if (!(openedConnection))
          _context.Connection.Open();
        try
        {
          // build the command
          SqlCommand cmd = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
          cmd.CommandType = CommandType.StoredProcedure;
          // SequentialAccess requires Create to read the columns in ordinal order.
          using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
          {
            EAPrerequisiteItemCollection ents = new EAPrerequisiteItemCollection();
            while (reader.Read())
            {
              ents.Add(EAPrerequisiteItemImpl.Create(_context, reader));
            }
            foreach (IEAPrerequisiteItem newEnt in _context.GetKnownListOfType(typeof(EAPrerequisiteItemImpl)))
            {
              if (!(ents.Contains(newEnt)))
                ents.Add(newEnt);
            }
            return ents;
          }
        }
        finally
        {
          // close the connection if we opened it
          if (!(openedConnection))
            _context.Connection.Close();
        }
      }
          /// <summary>
          /// Returns null when no row matches, and otherwise an entity for the first row only.
          /// Tracked entities are not consulted.
          /// </summary>
          public IEAPrerequisiteItem GetByPrimaryKey(System.Guid ID)
      {
        // open the connection if it isnt already
        bool openedConnection = (_context.Connection.State == ConnectionState.Open);
        if (!(openedConnection))
          _context.Connection.Open();
        try
        {
              // build the command
              SqlCommand cmd = new SqlCommand(_selectByPrimaryKey, _context.SqlConnection, _context.SqlTransaction);
              cmd.CommandType = CommandType.StoredProcedure;
              SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
              p0.Value = ID;
              cmd.Parameters.Add(p0);
          using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
          {
            if (!(reader.Read()))
              return null;
            IEAPrerequisiteItem ent = (IEAPrerequisiteItem)EAPrerequisiteItemImpl.Create(_context, reader);
            return ent;
          }
        }
        finally
        {
          // close the connection if we opened it
          if (!(openedConnection))
            _context.Connection.Close();
        }
      }
          /// <summary>
          /// Returns the items whose prerequisite matches, as a possibly empty collection, without
          /// merging in tracked entities.
          /// </summary>
          public EAPrerequisiteItemCollection GetByEAPrerequisiteID(System.Guid EAPrerequisiteID)
      {
        // open the connection if it isnt already
        bool openedConnection = (_context.Connection.State == ConnectionState.Open);
        if (!(openedConnection))
          _context.Connection.Open();
        try
        {
              // build the command
              SqlCommand cmd = new SqlCommand(_selectByEAPrerequisiteID, _context.SqlConnection, _context.SqlTransaction);
              cmd.CommandType = CommandType.StoredProcedure;
              SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
              p0.Value = EAPrerequisiteID;
              cmd.Parameters.Add(p0);
          using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
          {
            EAPrerequisiteItemCollection ents = new EAPrerequisiteItemCollection();
            while (reader.Read())
            {
              ents.Add(EAPrerequisiteItemImpl.Create(_context, reader));
            }
            return ents;
          }
        }
        finally
        {
          // close the connection if we opened it
          if (!(openedConnection))
            _context.Connection.Close();
        }
      }
          /// <summary>
          /// Looks up by prerequisite and Item together. It returns null when no row comes back and
          /// uses only the first row otherwise. The Item argument is sent directly, with none of
          /// the DBNull substitution the write methods use.
          /// </summary>
          public IEAPrerequisiteItem GetSingleByEAPrerequisiteIDItem(System.Guid EAPrerequisiteID, string Item)
      {
        // open the connection if it isnt already
        bool openedConnection = (_context.Connection.State == ConnectionState.Open);
        if (!(openedConnection))
          _context.Connection.Open();
        try
        {
              // build the command
              SqlCommand cmd = new SqlCommand(_selectByEAPrerequisiteIDItem, _context.SqlConnection, _context.SqlTransaction);
              cmd.CommandType = CommandType.StoredProcedure;
              SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
              p0.Value = EAPrerequisiteID;
              cmd.Parameters.Add(p0);
              SqlParameter p1 = new SqlParameter("@@p1", SqlDbType.NVarChar);
              p1.Value = Item;
              cmd.Parameters.Add(p1);
          using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
          {
            // ent stays null unless Read finds a row, which gives the same no-match result as
            // GetByPrimaryKey.
            IEAPrerequisiteItem ent = null;
            if (reader.Read())
            {
              ent = (IEAPrerequisiteItem)EAPrerequisiteItemImpl.Create(_context, reader);
            }
            return ent;
          }
        }
        finally
        {
          // close the connection if we opened it
          if (!(openedConnection))
            _context.Connection.Close();
        }
      }
      /// <summary>
      /// The context given at construction; it supplies the connection, transaction and tracked
      /// entities used above.
      /// </summary>
      private Context _context;
      /// <summary>
      /// Stored procedure names, passed as command text with CommandType.StoredProcedure by the
      /// matching method.
      /// </summary>
      private static string _selectAllSql = "ctx_S_160";
      private static string _selectByPrimaryKey = "ctx_S_161";
      private static string _selectByEAPrerequisiteIDItem = "ctx_S_162";
      private static string _updateSql = "ctx_U_163";
      private static string _insertSql = "ctx_I_164";
      private static string _deleteSql = "ctx_D_165";
      private static string _selectByEAPrerequisiteID = "ctx_S_166";
    }
  }
}
