/*
 * Maps case assignments, each linking an EACaseID to an EAPrerequisiteItemID, to stored procedures
 * on the shared Context's connection and transaction. The constructor registers the instance under
 * EAPrerequisiteItemCaseAssignmentImpl. DoInsert, DoUpdate and DoDelete each send one entity and
 * raise ConcurrencyException when the procedure's int result is not 1. GetAll reads every row,
 * opening the connection only if it is closed, and combines those rows with entities the context
 * already tracks.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  public partial class Context
  {
    public partial class EAPrerequisiteItemCaseAssignmentInner : DBObject
    {
      public EAPrerequisiteItemCaseAssignmentInner(Context context)
      {
        _context = context;
        // Registers this instance with the context against EAPrerequisiteItemCaseAssignmentImpl
        // once _context is set.
        _context.AddDBObject(typeof(Obrotro.Msam.AccessObjects.EAPrerequisiteItemCaseAssignmentImpl), this);
      }
      /// <summary>
      /// Neither link ID has a null flag, so both are sent as held, followed by ID and the 8-byte
      /// Timestamp. The connection must already be open, and a result other than 1 raises
      /// ConcurrencyException.
      /// </summary>
      public override void DoUpdate(DBEntity ent)
      {
        IEAPrerequisiteItemCaseAssignment entity = (IEAPrerequisiteItemCaseAssignment)ent;
        // build the command
        SqlCommand cmd = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
        cmd.CommandType = CommandType.StoredProcedure;
        SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
        p0.Value = entity.EACaseID;
        cmd.Parameters.Add(p0);
        SqlParameter p1 = new SqlParameter("@@p1", SqlDbType.UniqueIdentifier);
        p1.Value = entity.EAPrerequisiteItemID;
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
      /// ID goes first, then the two link IDs. No Timestamp is sent, but the result must still be
      /// 1.
      /// </summary>
      public override void DoInsert(DBEntity ent)
      {
        IEAPrerequisiteItemCaseAssignment entity = (IEAPrerequisiteItemCaseAssignment)ent;
        // build the command
        SqlCommand cmd = new SqlCommand(_insertSql, _context.SqlConnection, _context.SqlTransaction);
        cmd.CommandType = CommandType.StoredProcedure;
        SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
        p0.Value = entity.ID;
        cmd.Parameters.Add(p0);
        SqlParameter p1 = new SqlParameter("@@p1", SqlDbType.UniqueIdentifier);
        p1.Value = entity.EACaseID;
        cmd.Parameters.Add(p1);
        SqlParameter p2 = new SqlParameter("@@p2", SqlDbType.UniqueIdentifier);
        p2.Value = entity.EAPrerequisiteItemID;
        cmd.Parameters.Add(p2);
        // execute the command
        if ((int)cmd.ExecuteScalar() != 1)
          throw new ConcurrencyException("Optimistic collision", null, ent);
      }
      /// <summary>
      /// Deletes by ID and Timestamp alone, with the same result check as the other writes.
      /// </summary>
      public override void DoDelete(DBEntity ent)
      {
        IEAPrerequisiteItemCaseAssignment entity = (IEAPrerequisiteItemCaseAssignment)ent;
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
      /// After the database rows, tracked EAPrerequisiteItemCaseAssignmentImpl entities that
      /// Contains does not find are appended. The connection is opened only when found closed, and
      /// only then is it closed in finally.
      /// </summary>
      public EAPrerequisiteItemCaseAssignmentCollection GetAll()
      {
        // open the connection if it isnt already
        bool openedConnection = (_context.Connection.State == ConnectionState.Open);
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
            EAPrerequisiteItemCaseAssignmentCollection ents = new EAPrerequisiteItemCaseAssignmentCollection();
            while (reader.Read())
            {
              ents.Add(EAPrerequisiteItemCaseAssignmentImpl.Create(_context, reader));
            }
            foreach (IEAPrerequisiteItemCaseAssignment newEnt in _context.GetKnownListOfType(typeof(EAPrerequisiteItemCaseAssignmentImpl)))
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
      /// The context given at construction; it supplies the connection, transaction and tracked
      /// entities.
      /// </summary>
      private Context _context;
    }
  }
}
