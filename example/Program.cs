using System;
using System.Data.SqlClient;
using System.IO;
using Obrotro.AccessObjects;
using Obrotro.Msam.AccessObjects;

// A farm with two servers, saved through a context and read back through the data objects.
// The database file lives beside the program; a second run finds what the first one saved.
string file = Path.Combine(AppContext.BaseDirectory, "example.db");
if (!File.Exists(file))
{
    using (SqlConnection connection = new SqlConnection())
    {
        connection.ConnectionString = file;
        connection.Open();
        new SqlCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Schema.sql")), connection).ExecuteNonQuery();
    }
}
ContextConfiguration.Set("example", file);

Context context = ContextFactory.Create("example");
IPSFarm farm = Factory.CreatePSFarm(Guid.NewGuid(), "Farm " + DateTime.Now.ToString("HH:mm:ss"), 80, true, true, 60, false, false, false, "");
farm.AddPSServer(Factory.CreatePSServer(Guid.NewGuid(), "server-a", 1));
farm.AddPSServer(Factory.CreatePSServer(Guid.NewGuid(), "server-b", 2));
context.Add(farm);
context.Save();
context.Dispose();

context = ContextFactory.Create("example");
foreach (IPSFarm saved in context.PSFarm.GetAll().ToSortedArray("Name"))
{
    Console.WriteLine("{0} (port {1})", saved.Name, saved.Port);
    foreach (IPSServer server in saved.PSServers.ToSortedArray("OrderNumber"))
        Console.WriteLine("  {0}. {1}", server.OrderNumber, server.Name);
}
context.Dispose();
