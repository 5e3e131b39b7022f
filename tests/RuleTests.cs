/*
 * These tests check three things: that a Context refuses stale changes, that GetAll merges
 * records, and that ServerCollection sorts into a copy. The first two tests start from a fresh
 * database holding one saved Server. They open contexts on it by name and dispose each one, so
 * that a later context reads what was committed. The sorting test uses no database.
 */
using System;
using System.Linq;
using Obrotro.AccessObjects;
using Xunit;

namespace Obrotro.Msam.AccessObjects.Tests
{
    public class RuleTests
    {
        /// <summary>
        /// Creates a new database and saves one Server through a context of its own, which is then
        /// disposed. Later contexts must load the record from the database rather than share this
        /// instance. Returns the context name, and gives the record's ID through id.
        /// </summary>
        private static string SavedServer(out Guid id)
        {
            string name = TestDatabase.NewContextName();
            Context context = ContextFactory.Create(name);
            IServer server = Factory.CreateServer(Guid.NewGuid(), "original", false, false);
            context.Add(server);
            context.Save();
            context.Dispose();
            id = server.ID;
            return name;
        }

        [Fact]
        public void StaleChangeOrDeleteIsRefusedAndWritesNothing()
        {
            Guid id;
            string name = SavedServer(out id);
            // Each context loads its own copy of the record before either one saves. The first
            // context's Save then leaves the second context's copy stale.
            Context first = ContextFactory.Create(name), second = ContextFactory.Create(name);
            IServer mine = first.Server.GetByPrimaryKey(id), stale = second.Server.GetByPrimaryKey(id);
            mine.Name = "first";
            first.Save();

            stale.Name = "second";
            IServer extra = Factory.CreateServer(Guid.NewGuid(), "extra", false, false);
            second.Add(extra);
            // The batch also holds an unrelated insert, yet the whole Save is refused. The
            // exception names the stale entity itself.
            ConcurrencyException refused = Assert.Throws<ConcurrencyException>(() => second.Save());
            Assert.Same(stale, refused.Entity);
            // Deleting the stale copy instead of updating it is refused in the same way.
            stale.Delete(false);
            Assert.Same(stale, Assert.Throws<ConcurrencyException>(() => second.Save()).Entity);
            second.Dispose();

            // A fresh context sees the first context's name and no extra record. So the refused
            // Save wrote nothing, not even the insert that did not conflict.
            second = ContextFactory.Create(name);
            Assert.Equal("first", second.Server.GetByPrimaryKey(id).Name);
            Assert.Null(second.Server.GetByPrimaryKey(extra.ID));

            // Read again, the record takes the second context's change.
            second.Server.GetByPrimaryKey(id).Name = "second";
            second.Save();
            second.Dispose();
            first.Dispose();
            first = ContextFactory.Create(name);
            Assert.Equal("second", first.Server.GetByPrimaryKey(id).Name);
            first.Dispose();
        }

        [Fact]
        public void GetAllHoldsUnsavedRecordsBesideSavedOnes()
        {
            Guid id;
            string name = SavedServer(out id);
            Context context = ContextFactory.Create(name);
            IServer unsaved = Factory.CreateServer(Guid.NewGuid(), "unsaved", false, false);
            context.Add(unsaved);
            // The saved record is held too, and still comes once.
            context.Server.GetByPrimaryKey(id);
            // Exactly two IDs are expected. If the saved record came back a second time, the
            // arrays would differ in length.
            Guid[] all = context.Server.GetAll().ToArray().Select(s => s.ID).ToArray();
            // Both sides are sorted first, because the order GetAll returns records in is not part
            // of what is checked.
            Assert.Equal(new[] { id, unsaved.ID }.OrderBy(g => g), all.OrderBy(g => g));
            context.Dispose();
        }

        [Fact]
        public void SortedCopyIsOrderedByThePropertyAndLeavesTheCollection()
        {
            ServerCollection servers = new ServerCollection();
            foreach (string serverName in new[] { "charlie", "alpha", "bravo" })
                servers.Add(Factory.CreateServer(Guid.NewGuid(), serverName, false, false));
            IServer[] before = servers.ToArray();

            // ToSortedArray takes a property name as a string. Here "Name" must yield the records
            // in alphabetical order.
            Assert.Equal(new[] { "alpha", "bravo", "charlie" }, servers.ToSortedArray("Name").Select(s => s.Name));
            // After sorting, the collection still lists its records in insertion order (charlie,
            // alpha, bravo). So the sort worked on a copy.
            Assert.Equal(before, servers.ToArray());
        }
    }
}
