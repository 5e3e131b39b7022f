/*
 * Loads the item rows that belong to one EAParameter ID through a stored procedure and wraps each
 * row in an entity bound to the shared context. If the context connection is closed, the method
 * opens it for the call and closes it again afterwards.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  public partial class Context
  {
    public partial class EAParameterItemInner : DBObject
    {
      public EAParameterItemCollection GetByEAParameterID(System.Guid EAParameterID)
      {
        // open the connection if it isnt already
        bool openedConnection = (_context.Connection.State == ConnectionState.Open);
        // The flag is true when the connection was already open. Only a connection found closed is
        // opened here and closed again in the finally block, so a caller's open connection stays
        // open.
        if (!(openedConnection))
          _context.Connection.Open();
        try
        {
              // build the command
              SqlCommand cmd = new SqlCommand(_selectByEAParameterID, _context.SqlConnection, _context.SqlTransaction);
              cmd.CommandType = CommandType.StoredProcedure;
              SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.UniqueIdentifier);
              p0.Value = EAParameterID;
              cmd.Parameters.Add(p0);
          // SequentialAccess streams each row, so Create must read the row's columns in ordinal
          // order.
          using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
          {
            EAParameterItemCollection ents = new EAParameterItemCollection();
            while (reader.Read())
            {
              ents.Add(EAParameterItemImpl.Create(_context, reader));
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
      private static string _selectAllSql = "ctx_S_145";
      private static string _selectByPrimaryKey = "ctx_S_146";
      private static string _updateSql = "ctx_U_147";
      private static string _insertSql = "ctx_I_148";
      private static string _deleteSql = "ctx_D_149";
      private static string _selectByEAParameterID = "ctx_S_150";
    }
  }
}
