namespace Obrotro.Msam.AccessObjects
{
    /// <summary>
    /// Static entry point for contexts; the private constructor stops instances from being created.
    /// </summary>
    public class ContextFactory
    {
        private ContextFactory()
        {
        }

        /// <summary>
        /// Hands out a pooled context; Dispose returns it through ContextPool.ReleaseContext so it
        /// can be reused.
        /// </summary>
        public static Context Create(string contextName)
        {
            return ContextPool.GetContext(contextName);
        }
    }
}
