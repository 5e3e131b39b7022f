/*
 * Tests named tables of typed columns whose rows are keyed by string. SavedTable creates a fresh
 * context name holding a five-column "settings" table and a one-column "other" table, then saves
 * and disposes it. Each test opens the table from the factory under that name, changes it and
 * saves. Reopen then disposes the context and takes one again, so the asserts read back what
 * persisted. The last test checks which exception each misuse raises. It also checks that refused
 * calls change nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Obrotro.Msam.AccessObjects.GenericStorage;
using Xunit;
using Table = Obrotro.Msam.AccessObjects.GenericStorage.GenericStorage;

namespace Obrotro.Msam.AccessObjects.Tests
{
    public class GenericStorageTests
    {
        /// <summary>
        /// Names and Types run in parallel: column 0 is the string "name", 1 the bool "flag", 2 the
        /// int "count", 3 the Guid "id" and 4 the binary "data". The getters' indices below follow
        /// this order.
        /// </summary>
        private static readonly string[] Names = { "name", "flag", "count", "id", "data" };
        private static readonly GenericStorageType[] Types =
        {
            GenericStorageType.String, GenericStorageType.Boolean, GenericStorageType.Int32,
            GenericStorageType.Guid, GenericStorageType.Binary
        };
        /// <summary>
        /// Static, so every test's rows "a" and "c" hold the same Guids. Each test uses its own
        /// context name, so the tests do not share rows.
        /// </summary>
        private static readonly Guid IdA = Guid.NewGuid(), IdC = Guid.NewGuid();

        // A saved table with a column of each type: row "a" and "c" with values, "b" with defaults;
        // beside it a table "other" with one row "a".
        private static string SavedTable(string table)
        {
            string name = TestDatabase.NewContextName();
            Context ctx = ContextFactory.Create(name);
            Table gs = Table.CreateTable(ctx, table, Names, Types);
            gs.CreateItem("a", "alpha", true, 42, IdA, new byte[] { 1, 2, 3 });
            // A row made from its key alone, which the first test expects to read back as an empty
            // string, false, 0, Guid.Empty and an empty array.
            gs.CreateItem("b");
            gs.CreateItem("c", "gamma", false, -7, IdC, new byte[] { 9 });
            // A second table, so that deleting "settings" can be shown to leave "other" alone.
            Table.CreateTable(ctx, "other", new[] { "n" }, new[] { GenericStorageType.Int32 }).CreateItem("a", 1);
            ctx.Save();
            ctx.Dispose();
            return name;
        }

        // Disposes the context and opens the table in the context handed out next.
        private static Table Reopen(string name, ref Context ctx, string table)
        {
            ctx.Dispose();
            ctx = ContextFactory.Create(name);
            return Table.OpenTable(ctx, table);
        }

        private static List<string> SortedKeys(Table gs)
        {
            List<string> keys = new List<string>();
            // The asserts do not assume any key order, so the keys are sorted ordinally before
            // comparison.
            foreach (string k in gs.Keys)
                keys.Add(k);
            keys.Sort(StringComparer.Ordinal);
            return keys;
        }

        [Fact]
        public void SavedTableOpensInANewContextWithTheSameRowsAndValues()
        {
            string name = SavedTable("settings");
            Context ctx = ContextFactory.Create(name);
            Table gs = Table.OpenTable(ctx, "settings");

            Assert.Equal(new[] { "a", "b", "c" }, SortedKeys(gs));
            Assert.True(gs.Contains("b"));
            Assert.False(gs.Contains("d"));
            int rows = 0;
            IDictionaryEnumerator e = gs.GetEnumerator();
            while (e.MoveNext())
            {
                // The enumerator must hand out the very item the indexer returns, not a copy.
                Assert.Same(gs[(string)e.Key], e.Value);
                rows++;
            }
            Assert.Equal(3, rows);

            GenericStorageItem a = gs["a"];
            Assert.Equal("alpha", a.GetString(0));
            Assert.True(a.GetBoolean(1));
            Assert.Equal(42, a.GetInt32(2));
            Assert.Equal(IdA, a.GetGuid(3));
            Assert.Equal(new byte[] { 1, 2, 3 }, a.GetBytes(4));

            GenericStorageItem b = gs["b"];
            Assert.Equal(string.Empty, b.GetString(0));
            Assert.False(b.GetBoolean(1));
            Assert.Equal(0, b.GetInt32(2));
            Assert.Equal(Guid.Empty, b.GetGuid(3));
            Assert.Empty(b.GetBytes(4));

            GenericStorageItem c = gs["c"];
            Assert.Equal("gamma", c.GetString(0));
            Assert.Equal(-7, c.GetInt32(2));
            Assert.Equal(IdC, c.GetGuid(3));
            Assert.Equal(new byte[] { 9 }, c.GetBytes(4));
            ctx.Dispose();
        }

        [Fact]
        public void ValuesChangedWithSetValueAndSavedComeBackChanged()
        {
            string name = SavedTable("settings");
            Context ctx = ContextFactory.Create(name);
            Table gs = Table.OpenTable(ctx, "settings");
            Guid id = Guid.NewGuid();
            // Each column of "b" goes from its default to a value of its type. Only "count"
            // changes in "a".
            gs["b"].SetValue(0, "beta");
            gs["b"].SetValue(1, true);
            gs["b"].SetValue(2, 5);
            gs["b"].SetValue(3, id);
            gs["b"].SetValue(4, new byte[] { 7, 8 });
            gs["a"].SetValue(2, 43);
            // Saved without disposing, because Reopen disposes before taking a context again.
            ctx.Save();

            gs = Reopen(name, ref ctx, "settings");
            GenericStorageItem a = gs["a"], b = gs["b"];
            Assert.Equal("beta", b.GetString(0));
            Assert.True(b.GetBoolean(1));
            Assert.Equal(5, b.GetInt32(2));
            Assert.Equal(id, b.GetGuid(3));
            Assert.Equal(new byte[] { 7, 8 }, b.GetBytes(4));
            // The other columns of a changed row are kept.
            Assert.Equal(43, a.GetInt32(2));
            Assert.Equal("alpha", a.GetString(0));
            Assert.Equal(IdA, a.GetGuid(3));
            Assert.Equal(new byte[] { 1, 2, 3 }, a.GetBytes(4));
            ctx.Dispose();
        }

        [Fact]
        public void RowRemovedOrAddedInAnOpenedTableAndSavedIsGoneOrThere()
        {
            string name = SavedTable("settings");
            Context ctx = ContextFactory.Create(name);
            Table gs = Table.OpenTable(ctx, "settings");
            // The removal shows in the open table at once. Save then writes it together with the
            // new row.
            gs.Remove("c");
            Assert.False(gs.Contains("c"));
            gs.CreateItem("d", "delta", true, 4, IdC, new byte[] { 4 });
            ctx.Save();

            gs = Reopen(name, ref ctx, "settings");
            Assert.Equal(new[] { "a", "b", "d" }, SortedKeys(gs));
            // The indexer returns null for a key that is absent rather than throwing.
            Assert.Null(gs["c"]);
            Assert.Equal("delta", gs["d"].GetString(0));
            Assert.Equal(new byte[] { 4 }, gs["d"].GetBytes(4));
            ctx.Dispose();
        }

        [Fact]
        public void DeletedTableSavedNoLongerOpens()
        {
            string name = SavedTable("settings");
            Context ctx = ContextFactory.Create(name);
            Table.DeleteTable(ctx, "settings");
            ctx.Save();

            ctx.Dispose();
            ctx = ContextFactory.Create(name);
            // A deleted table is refused the same way as one that never existed.
            Assert.Throws<ArgumentOutOfRangeException>(() => Table.OpenTable(ctx, "settings"));
            // Only the other table and its row are left.
            Assert.Equal(1, Table.OpenTable(ctx, "other")["a"].GetInt32(0));
            // After the delete, GetAll on the context's generic storage data must hold exactly one
            // record.
            Assert.Single(ctx.GenericStorageData.GetAll());
            ctx.Dispose();
        }

        [Fact]
        public void MisuseIsRefusedWithTheCodesExceptions()
        {
            string name = SavedTable("settings");
            Context ctx = ContextFactory.Create(name);
            // Creating a table whose name is taken, or opening an absent one, throws
            // ArgumentOutOfRangeException. Five names with one type throws
            // InvalidOperationException.
            Assert.Throws<ArgumentOutOfRangeException>(() => Table.CreateTable(ctx, "settings", Names, Types));
            Assert.Throws<ArgumentOutOfRangeException>(() => Table.OpenTable(ctx, "missing"));
            Assert.Throws<InvalidOperationException>(() => Table.CreateTable(ctx, "third", Names, new[] { GenericStorageType.Int32 }));

            Table gs = Table.OpenTable(ctx, "settings");
            // A duplicate key throws ArgumentException whose message quotes the key.
            ArgumentException dup = Assert.Throws<ArgumentException>(() => gs.CreateItem("a"));
            Assert.Contains("'a'", dup.Message);
            // A wrong value count, and a value that is not of its column's type.
            Assert.Throws<ArgumentOutOfRangeException>(() => gs.CreateItem("d", "x", true));
            // A string in the int column "count".
            Assert.Throws<InvalidCastException>(() => gs.CreateItem("e", "x", true, "not an int", Guid.Empty, new byte[0]));
            GenericStorageItem a = gs["a"];
            // Writing an int to the string column, or reading it as an int, throws
            // InvalidOperationException. Indices 5 and -1 lie outside the five columns.
            Assert.Throws<InvalidOperationException>(() => a.SetValue(0, 1));
            Assert.Throws<InvalidOperationException>(() => a.GetInt32(0));
            Assert.Throws<IndexOutOfRangeException>(() => a.GetString(5));
            Assert.Throws<IndexOutOfRangeException>(() => a.SetValue(-1, "x"));
            // A row has no mark for null: a null string or byte array would fail the commit.
            Assert.Throws<ArgumentNullException>(() => a.SetValue(0, (string)null));
            Assert.Throws<ArgumentNullException>(() => a.SetValue(4, (byte[])null));
            Assert.Throws<ArgumentNullException>(() => gs.CreateItem("f", null, true, 1, Guid.Empty, new byte[0]));
            // None of the refused SetValue calls changed the stored string.
            Assert.Equal("alpha", a.GetString(0));
            Assert.Throws<ArgumentOutOfRangeException>(() => Table.DeleteTable(ctx, "missing"));
            Assert.Throws<ArgumentNullException>(() => Table.CreateTable(ctx, "third", null, Types));

            // Refused rows leave nothing behind: the keys are free and the table still opens.
            gs.CreateItem("e", "epsilon", false, 5, Guid.Empty, new byte[0]);
            ctx.Save();
            gs = Reopen(name, ref ctx, "settings");
            // Only the rows SavedTable made plus "e" are present: "d" and "f" were refused, so
            // they never reached the store.
            Assert.Equal(new[] { "a", "b", "c", "e" }, SortedKeys(gs));
            Assert.Equal("epsilon", gs["e"].GetString(0));
            ctx.Dispose();
        }
    }
}
