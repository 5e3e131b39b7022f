// Stand-in for the object-persistence runtime's context configuration (ContextConfiguration and
// SqlServerContextConfiguration): which data source each context name uses.
using System.Collections;
using Obrotro.AccessObjects.SqlServer;

namespace Obrotro.AccessObjects
{
    public class ContextConfiguration
    {
        private static readonly Hashtable _byName = Hashtable.Synchronized(new Hashtable());
        private readonly string _name;

        protected ContextConfiguration(string name)
        {
            _name = name;
        }

        public string Name { get { return _name; } }

        /// <summary>The configuration of the context name, or null when it is not configured.</summary>
        public static ContextConfiguration Get(string name)
        {
            return name == null ? null : (ContextConfiguration)_byName[name];
        }

        /// <summary>Says which DSN (database file path, or "Data Source=path") a context name uses.</summary>
        public static void Set(string contextName, string dsn)
        {
            SqlServerContextConfiguration configuration = new SqlServerContextConfiguration(contextName);
            configuration.Dsn = dsn;
            _byName[contextName] = configuration;
        }
    }
}

namespace Obrotro.AccessObjects.SqlServer
{
    public class SqlServerContextConfiguration : ContextConfiguration
    {
        public SqlServerContextConfiguration(string name) : base(name)
        {
            EnableConnectionReset = true;
        }

        public string Dsn { get; set; }
        public bool EnableConnectionReset { get; set; }
    }
}
