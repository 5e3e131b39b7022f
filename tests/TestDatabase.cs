using System;
using System.Data.SqlClient;
using System.IO;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects.Tests
{
    /// <summary>
    /// A new database file with the schema loaded, and a context name configured to it, as a
    /// caller of the library sets them up.
    /// </summary>
    internal static class TestDatabase
    {
        public static string NewContextName()
        {
            string file = Path.Combine(Path.GetTempPath(), "backend-" + Guid.NewGuid().ToString("N") + ".db");
            using (SqlConnection connection = new SqlConnection())
            {
                connection.ConnectionString = file;
                connection.Open();
                new SqlCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Schema.sql")), connection).ExecuteNonQuery();
            }
            string name = "test-" + Guid.NewGuid().ToString("N");
            ContextConfiguration.Set(name, file);
            return name;
        }
    }
}
