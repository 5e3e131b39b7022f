/*
 * Maps prerequisite entities to SQL Server stored procedures: DoInsert, DoUpdate and DoDelete
 * write one entity each, and the Get methods turn rows back into entities through
 * EAPrerequisiteImpl.Create. The constructor registers the instance with the shared Context under
 * the EAPrerequisiteImpl type. Every command runs on that context's connection and transaction.
 * The read methods open the connection themselves when it is closed and close it again afterwards,
 * while the three write methods use it as they find it. Each write compares the procedure's single
 * int result with 1 and raises ConcurrencyException otherwise, and GetAll also folds in entities
 * the context already tracks.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  public partial class Context
  {
    public class EAPrerequisiteInner : DBObject
    {
      public EAPrerequisiteInner(Context context)
      {
        _context = context;
        // Registers this instance with the shared context against the EAPrerequisiteImpl type.
        // _context is assigned first because every command below reads its connection and
        // transaction.
        _context.AddDBObject(typeof(Obrotro.Msam.AccessObjects.EAPrerequisiteImpl), this);
      }
      /// <summary>
      /// Sends every data column, then ID and the 8-byte Timestamp, to the update procedure. A
      /// result other than 1 raises ConcurrencyException carrying the entity. Unlike the Get
      /// methods, this does not open the connection, so the caller must have it open.
      /// </summary>
      public override void DoUpdate(DBEntity ent)
      {
        // The cast fails with InvalidCastException if ent does not implement IEAPrerequisite.
        IEAPrerequisite entity = (IEAPrerequisite)ent;
        // build the command
        SqlCommand cmd = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
        cmd.CommandType = CommandType.StoredProcedure;
        // Stored procedure parameters bind by name, so each @@pN name must match the procedure's
        // declared parameter. Note that p0 is InternalName here but ID in DoInsert.
        SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.NVarChar);
        p0.Value = entity.InternalName;
        cmd.Parameters.Add(p0);
        SqlParameter p1 = new SqlParameter("@@p1", SqlDbType.UniqueIdentifier);
        // For the three nullable foreign keys, a set IsNull flag sends DBNull.Value instead of the
        // property, so the column is stored as NULL whatever the Guid property holds.
        if (entity.EAEntryPointIDIsNull)
          p1.Value = DBNull.Value;
        else
          p1.Value = entity.EAEntryPointID;
        cmd.Parameters.Add(p1);
        SqlParameter p2 = new SqlParameter("@@p2", SqlDbType.UniqueIdentifier);
        if (entity.EARuleIDIsNull)
          p2.Value = DBNull.Value;
        else
          p2.Value = entity.EARuleID;
        cmd.Parameters.Add(p2);
        SqlParameter p3 = new SqlParameter("@@p3", SqlDbType.UniqueIdentifier);
        if (entity.EAPackageOutputIDIsNull)
          p3.Value = DBNull.Value;
        else
          p3.Value = entity.EAPackageOutputID;
        cmd.Parameters.Add(p3);
        // The two resource ID strings are sent as held, with no IsNull check, unlike the three
        // foreign keys above.
        SqlParameter p4 = new SqlParameter("@@p4", SqlDbType.NVarChar);
        p4.Value = entity.ExternalNameResourceID;
        cmd.Parameters.Add(p4);
        SqlParameter p5 = new SqlParameter("@@p5", SqlDbType.NVarChar);
        p5.Value = entity.DescriptionResourceID;
        cmd.Parameters.Add(p5);
        SqlParameter p6 = new SqlParameter("@@p6", SqlDbType.UniqueIdentifier);
        p6.Value = entity.ID;
        cmd.Parameters.Add(p6);
        // Binary of size 8 carries the Timestamp the entity holds, passed back unchanged alongside
        // the ID.
        SqlParameter p7 = new SqlParameter("@@p7", SqlDbType.Binary, 8);
        p7.Value = entity.Timestamp;
        cmd.Parameters.Add(p7);
        // execute the command
        if ((int)cmd.ExecuteScalar() != 1)
          throw new ConcurrencyException("Optimistic collision", null, ent);
      }
      /// <summary>
      /// Inserts with the entity's own ID as the first parameter and sends no Timestamp. The same
      /// result check as DoUpdate applies, so a result other than 1 raises ConcurrencyException
      /// even on insert. The connection must already be open.
      /// </summary>
      public override void DoInsert(DBEntity ent)
      {
        IEAPrerequisite entity = (IEAPrerequisite)ent;
        // build the command
        SqlCommand cmd = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
        cmd.CommandType = CommandType.StoredProcedure;
        SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
        p0.Value = entity.ID;
        cmd.Parameters.Add(p0);
        SqlParameter p1 = new SqlParameter("@@p1", SqlDbType.NVarChar);
        p1.Value = entity.InternalName;
        cmd.Parameters.Add(p1);
        SqlParameter p2 = new SqlParameter("@@p2", SqlDbType.UniqueIdentifier);
        // Same DBNull substitution as in DoUpdate, one parameter number later because ID comes
        // first.
        if (entity.EAEntryPointIDIsNull)
          p2.Value = DBNull.Value;
        else
          p2.Value = entity.EAEntryPointID;
        cmd.Parameters.Add(p2);
        SqlParameter p3 = new SqlParameter("@@p3", SqlDbType.UniqueIdentifier);
        if (entity.EARuleIDIsNull)
          p3.Value = DBNull.Value;
        else
          p3.Value = entity.EARuleID;
        cmd.Parameters.Add(p3);
        SqlParameter p4 = new SqlParameter("@@p4", SqlDbType.UniqueIdentifier);
        if (entity.EAPackageOutputIDIsNull)
          p4.Value = DBNull.Value;
        else
          p4.Value = entity.EAPackageOutputID;
        cmd.Parameters.Add(p4);
        SqlParameter p5 = new SqlParameter("@@p5", SqlDbType.NVarChar);
        p5.Value = entity.ExternalNameResourceID;
        cmd.Parameters.Add(p5);
        SqlParameter p6 = new SqlParameter("@@p6", SqlDbType.NVarChar);
        p6.Value = entity.DescriptionResourceID;
        cmd.Parameters.Add(p6);
        // execute the command
        if ((int)cmd.ExecuteScalar() != 1)
          throw new ConcurrencyException("Optimistic collision", null, ent);
      }
      /// <summary>
      /// Deletes by ID and Timestamp only. As with the other writes, a result other than 1 raises
      /// ConcurrencyException, and the connection must already be open.
      /// </summary>
      public override void DoDelete(DBEntity ent)
      {
        IEAPrerequisite entity = (IEAPrerequisite)ent;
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
        /// Reads every row, then appends entities the context already tracks for EAPrerequisiteImpl
        /// that Contains does not find in the result. For example, rows A and B plus tracked B and
        /// C give A, B, C, if Contains matches the tracked B with the loaded one.
        /// </summary>
        public EAPrerequisiteCollection GetAll()
      {
        // open the connection if it isnt already
        bool openedConnection = (_context.Connection.State == ConnectionState.Open);
        // openedConnection is true when the connection was already open. Only a closed connection
        // is opened here, and the finally block closes only that one.
        if (!(openedConnection))
          _context.Connection.Open();
        try
        {
          // build the command
          SqlCommand cmd = new SqlCommand(_selectAllSql, _context.SqlConnection, _context.SqlTransaction);
          cmd.CommandType = CommandType.StoredProcedure;
          // SequentialAccess requires Create to read columns in ordinal order. The reader is
          // disposed as the using block exits, before finally may close the connection.
          using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
          {
            EAPrerequisiteCollection ents = new EAPrerequisiteCollection();
            while (reader.Read())
            {
              ents.Add(EAPrerequisiteImpl.Create(_context, reader));
            }
            // This merge runs after the reader loop, so tracked entities follow the database rows
            // in the returned order.
            foreach (IEAPrerequisite newEnt in _context.GetKnownListOfType(typeof(EAPrerequisiteImpl)))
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
          /// Returns null when the procedure yields no row. Otherwise only the first row becomes an
          /// entity, and any further rows are ignored. Unlike GetAll, this does not consult the
          /// entities the context tracks.
          /// </summary>
          public IEAPrerequisite GetByPrimaryKey(System.Guid ID)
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
          // Returning inside the using block disposes the reader first, so the finally block never
          // closes the connection under an open reader.
          using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
          {
            if (!(reader.Read()))
              return null;
            IEAPrerequisite ent = (IEAPrerequisite)EAPrerequisiteImpl.Create(_context, reader);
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
          /// Returns one entity per row the procedure yields for the entry point ID, or an empty
          /// collection when none match. Neither this lookup nor the three GetBy lookups after it
          /// merge in tracked entities.
          /// </summary>
          public EAPrerequisiteCollection GetByEAEntryPointID(System.Guid EAEntryPointID)
      {
        // open the connection if it isnt already
        bool openedConnection = (_context.Connection.State == ConnectionState.Open);
        if (!(openedConnection))
          _context.Connection.Open();
        try
        {
              // build the command
              SqlCommand cmd = new SqlCommand(_selectByEAEntryPointID, _context.SqlConnection, _context.SqlTransaction);
              cmd.CommandType = CommandType.StoredProcedure;
              SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
              p0.Value = EAEntryPointID;
              cmd.Parameters.Add(p0);
          using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
          {
            EAPrerequisiteCollection ents = new EAPrerequisiteCollection();
            while (reader.Read())
            {
              ents.Add(EAPrerequisiteImpl.Create(_context, reader));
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
          /// Follows the same open, read, close pattern as GetByEAEntryPointID, keyed on the
          /// package output ID.
          /// </summary>
          public EAPrerequisiteCollection GetByEAPackageOutputID(System.Guid EAPackageOutputID)
      {
        // open the connection if it isnt already
        bool openedConnection = (_context.Connection.State == ConnectionState.Open);
        if (!(openedConnection))
          _context.Connection.Open();
        try
        {
              // build the command
              SqlCommand cmd = new SqlCommand(_selectByEAPackageOutputID, _context.SqlConnection, _context.SqlTransaction);
              cmd.CommandType = CommandType.StoredProcedure;
              SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
              p0.Value = EAPackageOutputID;
              cmd.Parameters.Add(p0);
          using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
          {
            EAPrerequisiteCollection ents = new EAPrerequisiteCollection();
            while (reader.Read())
            {
              ents.Add(EAPrerequisiteImpl.Create(_context, reader));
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
          /// The Guid is sent as a UniqueIdentifier value, so Guid.Empty goes through like any
          /// other value rather than as NULL.
          /// </summary>
          public EAPrerequisiteCollection GetByEARuleID(System.Guid EARuleID)
      {
        // open the connection if it isnt already
        bool openedConnection = (_context.Connection.State == ConnectionState.Open);
        if (!(openedConnection))
          _context.Connection.Open();
        try
        {
              // build the command
              SqlCommand cmd = new SqlCommand(_selectByEARuleID, _context.SqlConnection, _context.SqlTransaction);
              cmd.CommandType = CommandType.StoredProcedure;
              SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
              p0.Value = EARuleID;
              cmd.Parameters.Add(p0);
          using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
          {
            EAPrerequisiteCollection ents = new EAPrerequisiteCollection();
            while (reader.Read())
            {
              ents.Add(EAPrerequisiteImpl.Create(_context, reader));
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
          /// The result is a collection, so every row the procedure returns for this name becomes
          /// its own entity.
          /// </summary>
          public EAPrerequisiteCollection GetByInternalName(string InternalName)
      {
        // open the connection if it isnt already
        bool openedConnection = (_context.Connection.State == ConnectionState.Open);
        if (!(openedConnection))
          _context.Connection.Open();
        try
        {
              // build the command
              SqlCommand cmd = new SqlCommand(_selectByInternalName, _context.SqlConnection, _context.SqlTransaction);
              cmd.CommandType = CommandType.StoredProcedure;
              // NVarChar is given no size here, so SqlClient derives one from the string value.
              SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.NVarChar);
              p0.Value = InternalName;
              cmd.Parameters.Add(p0);
          using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
          {
            EAPrerequisiteCollection ents = new EAPrerequisiteCollection();
            while (reader.Read())
            {
              ents.Add(EAPrerequisiteImpl.Create(_context, reader));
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
      /// The context given at construction; it supplies the connection, transaction and
      /// tracked-entity lists each method uses.
      /// </summary>
      private Context _context;
      /// <summary>
      /// Stored procedure names, one per operation. Each method passes its name as the command text
      /// with CommandType.StoredProcedure.
      /// </summary>
      private static string _selectAllSql = "ctx_S_151";
      private static string _selectByPrimaryKey = "ctx_S_152";
      private static string _selectByInternalName = "ctx_S_153";
      private static string _updateSql = "ctx_U_154";
      private static string _insertSql = "ctx_I_155";
      private static string _deleteSql = "ctx_D_156";
      private static string _selectByEAEntryPointID = "ctx_S_157";
      private static string _selectByEAPackageOutputID = "ctx_S_158";
      private static string _selectByEARuleID = "ctx_S_159";
    }
  }
}
