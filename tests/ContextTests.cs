/*
 * Saves a server, disposes the context, and expects the factory to return the same Context
 * instance for that name. Its lookup must return a different object carrying the saved values and
 * an 8-byte Timestamp. A name that is not configured must be refused with ApplicationException and
 * a fixed message.
 */
using System;
using Xunit;

namespace Obrotro.Msam.AccessObjects.Tests
{
    public class ContextTests
    {
        [Fact]
        public void ServerSavedThroughThePooledContextReadsBack()
        {
            string name = TestDatabase.NewContextName();
            Context context = ContextFactory.Create(name);
            IServer server = Factory.CreateServer(Guid.NewGuid(), "gateway-1", true, false);
            context.Add(server);
            context.Save();
            context.Dispose();

            Context again = ContextFactory.Create(name);
            Assert.Same(context, again);
            IServer read = again.Server.GetByPrimaryKey(server.ID);
            Assert.NotSame(server, read);
            Assert.Equal("gateway-1", read.Name);
            Assert.True(read.IsAdminServer);
            Assert.False(read.IsActivationServer);
            Assert.Equal(8, read.Timestamp.Length);
            again.Dispose();
        }

        [Fact]
        public void ContextNameThatIsNotConfiguredIsRefused()
        {
            ApplicationException e = Assert.Throws<ApplicationException>(() => ContextFactory.Create("not-configured-" + Guid.NewGuid()));
            Assert.Equal("The context cannot be found.", e.Message);
        }
    }
}
