/*
 * Table-driven tests over binary columns. Each Column entry binds one column's upload, download,
 * empty and hash-read calls, so a single loop body exercises them all. The checks are: downloads
 * return the uploaded bytes, the hash property equals the SHA-1 of those bytes, and emptying
 * clears only the addressed column and row and sets its hash null flag. Empties made inside a Save
 * must roll back or commit with that Save, which ServerInsertHook provokes. A write through
 * OpenDataStream must also move the row version. Test data comes from seeded Random bytes, so
 * expected content can be regenerated from its seed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Xunit;

namespace Obrotro.Msam.AccessObjects.Tests
{
    /// <summary>
    /// The eight binary columns that are read and written as streams through their data objects,
    /// with the SHA-1 of the bytes kept in the hash column beside them.
    /// </summary>
    public class StreamTests
    {
        /// <summary>
        /// Kind keys the record ID dictionaries, so columns of the same entity type address the
        /// same record. Create is left null on all but one column of a Kind, so that record is
        /// created only once.
        /// </summary>
        private class Column
        {
            public string Name, Kind;
            public Func<Guid, object> Create;
            public Action<Context, Guid, Stream> Upload, Download;
            public Action<Context, Guid> Empty;
            // Re-reads the record and returns its hash property and IsNull flag.
            public Func<Context, Guid, (byte[] Hash, bool IsNull)> Hash;
        }

        /// <summary>
        /// A fixed timestamp for the date arguments of the created records, so those values do not
        /// depend on when the test runs.
        /// </summary>
        private static readonly DateTime Now = new DateTime(2026, 1, 2, 3, 4, 5);

        /// <summary>
        /// Order matters here. The emptying loop treats every column at or before its current index
        /// as already emptied. MasterSession.DynamicData has no Create, because it lives on the
        /// record made for SystemData.
        /// </summary>
        private static readonly Column[] Columns =
        {
            new Column { Name = "MasterSession.SystemData", Kind = "MasterSession",
                Create = id => Factory.CreateMasterSession(id, Now, Now, 20, Now.AddHours(1), false, false, "user", "domain"),
                Upload = (c, id, s) => c.MasterSession.UploadSystemData(id, s), Download = (c, id, s) => c.MasterSession.DownloadSystemData(id, s),
                Empty = (c, id) => c.MasterSession.EmptySystemData(id),
                Hash = (c, id) => { IMasterSession r = c.MasterSession.GetByPrimaryKey(id); return (r.SystemDataHash, r.SystemDataHashIsNull); } },
            new Column { Name = "MasterSession.DynamicData", Kind = "MasterSession",
                Upload = (c, id, s) => c.MasterSession.UploadDynamicData(id, s), Download = (c, id, s) => c.MasterSession.DownloadDynamicData(id, s),
                Empty = (c, id) => c.MasterSession.EmptyDynamicData(id),
                Hash = (c, id) => { IMasterSession r = c.MasterSession.GetByPrimaryKey(id); return (r.DynamicDataHash, r.DynamicDataHashIsNull); } },
            new Column { Name = "XmlBlob.Blob", Kind = "XmlBlob", Create = id => Factory.CreateXmlBlob(id),
                Upload = (c, id, s) => c.XmlBlob.UploadBlob(id, s), Download = (c, id, s) => c.XmlBlob.DownloadBlob(id, s),
                Empty = (c, id) => c.XmlBlob.EmptyBlob(id),
                Hash = (c, id) => { IXmlBlob r = c.XmlBlob.GetByPrimaryKey(id); return (r.BlobHash, r.BlobHashIsNull); } },
            new Column { Name = "EACodeModule.Data", Kind = "EACodeModule",
                Create = id => Factory.CreateEACodeModule(id, "urn:module", "script", Guid.NewGuid()),
                Upload = (c, id, s) => c.EACodeModule.UploadData(id, s), Download = (c, id, s) => c.EACodeModule.DownloadData(id, s),
                Empty = (c, id) => c.EACodeModule.EmptyData(id),
                Hash = (c, id) => { IEACodeModule r = c.EACodeModule.GetByPrimaryKey(id); return (r.DataHash, r.DataHashIsNull); } },
            new Column { Name = "EAIcon.Data", Kind = "EAIcon", Create = id => Factory.CreateEAIcon(id, 32, 24),
                Upload = (c, id, s) => c.EAIcon.UploadData(id, s), Download = (c, id, s) => c.EAIcon.DownloadData(id, s),
                Empty = (c, id) => c.EAIcon.EmptyData(id),
                Hash = (c, id) => { IEAIcon r = c.EAIcon.GetByPrimaryKey(id); return (r.DataHash, r.DataHashIsNull); } },
            new Column { Name = "FileTypeAssociation.CookieData", Kind = "FileTypeAssociation",
                Create = id => Factory.CreateFileTypeAssociation(id, Guid.NewGuid(), Now.AddHours(1), "http://host/", "/", Guid.NewGuid(), "attach"),
                Upload = (c, id, s) => c.FileTypeAssociation.UploadCookieData(id, s), Download = (c, id, s) => c.FileTypeAssociation.DownloadCookieData(id, s),
                Empty = (c, id) => c.FileTypeAssociation.EmptyCookieData(id),
                Hash = (c, id) => { IFileTypeAssociation r = c.FileTypeAssociation.GetByPrimaryKey(id); return (r.CookieDataHash, r.CookieDataHashIsNull); } },
            new Column { Name = "PolicyStore.Data", Kind = "PolicyStore", Create = id => Factory.CreatePolicyStore(id),
                Upload = (c, id, s) => c.PolicyStore.UploadData(id, s), Download = (c, id, s) => c.PolicyStore.DownloadData(id, s),
                Empty = (c, id) => c.PolicyStore.EmptyData(id),
                Hash = (c, id) => { IPolicyStore r = c.PolicyStore.GetByPrimaryKey(id); return (r.DataHash, r.DataHashIsNull); } },
            new Column { Name = "WebProxyPackageBlob.PackageXml", Kind = "WebProxyPackageBlob", Create = id => Factory.CreateWebProxyPackageBlob(id),
                Upload = (c, id, s) => c.WebProxyPackageBlob.UploadPackageXml(id, s), Download = (c, id, s) => c.WebProxyPackageBlob.DownloadPackageXml(id, s),
                Empty = (c, id) => c.WebProxyPackageBlob.EmptyPackageXml(id),
                Hash = (c, id) => { IWebProxyPackageBlob r = c.WebProxyPackageBlob.GetByPrimaryKey(id); return (r.PackageXmlHash, r.PackageXmlHashIsNull); } },
        };

        /// <summary>
        /// System.Random with a fixed seed repeats its sequence. So Content(seed, length) can be
        /// called again later to rebuild the expected bytes instead of keeping them.
        /// </summary>
        private static byte[] Content(int seed, int length)
        {
            byte[] bytes = new byte[length];
            new Random(seed).NextBytes(bytes);
            return bytes;
        }

        /// <summary>
        /// Collects a column's bytes into memory. An emptied column gives a zero-length array,
        /// which the emptying checks compare against.
        /// </summary>
        private static byte[] Download(Column column, Context context, Guid id)
        {
            MemoryStream target = new MemoryStream();
            column.Download(context, id, target);
            return target.ToArray();
        }

        [Fact]
        public void EveryStreamedColumnUploadsDownloadsHashesAndEmpties()
        {
            string name = TestDatabase.NewContextName();
            // A second record of each kind stands by, to show that only the addressed row changes.
            Dictionary<string, Guid> ids = new Dictionary<string, Guid>(), others = new Dictionary<string, Guid>();
            Context context = ContextFactory.Create(name);
            // Skipping entries without Create keeps one MasterSession record. Both MasterSession
            // columns then look up ids["MasterSession"].
            foreach (Column column in Columns.Where(c => c.Create != null))
            {
                // The assignment inside the argument stores the new ID under the column's Kind and
                // passes the same ID to Create.
                context.Add(column.Create(ids[column.Kind] = Guid.NewGuid()));
                context.Add(column.Create(others[column.Kind] = Guid.NewGuid()));
            }
            context.Save();
            context.Dispose();

            // Each column gets its own 40000 bytes (three 16000-byte chunks), replacing a longer
            // first upload; the two MasterSession columns share one record.
            byte[][] contents = Columns.Select((c, i) => Content(i, 40000)).ToArray();
            context = ContextFactory.Create(name);
            for (int i = 0; i < Columns.Length; i++)
            {
                // A longer 50000-byte upload goes first and is then replaced with 40000 bytes. If
                // the replacement left trailing bytes from the first upload, the download would
                // not equal contents[i]. Seeds 100+i and 200+i keep every upload distinct from
                // contents[i], which uses seed i.
                Columns[i].Upload(context, ids[Columns[i].Kind], new MemoryStream(Content(100 + i, 50000)));
                Columns[i].Upload(context, ids[Columns[i].Kind], new MemoryStream(contents[i]));
                Columns[i].Upload(context, others[Columns[i].Kind], new MemoryStream(Content(200 + i, 20000)));
            }
            // Disposing here means the reads below go through a different context from the one
            // that uploaded.
            context.Dispose();

            // Failures are collected rather than asserted at once, so one run reports every column
            // that goes wrong.
            List<string> failures = new List<string>();
            context = ContextFactory.Create(name);
            for (int i = 0; i < Columns.Length; i++)
            {
                Column column = Columns[i];
                Guid id = ids[column.Kind];
                if (!Download(column, context, id).SequenceEqual(contents[i]))
                    failures.Add(column.Name + ": download differs from the upload");
                var hash = column.Hash(context, id);
                // The flag must be false, the hash non-null, and its bytes equal to SHA1.HashData
                // of the 40000 uploaded bytes.
                if (hash.IsNull || hash.Hash == null || !hash.Hash.SequenceEqual(SHA1.HashData(contents[i])))
                    failures.Add(column.Name + ": hash is not the SHA-1 of the upload");
            }

            // Emptying one column clears it and its hash, and leaves the columns not yet emptied.
            for (int i = 0; i < Columns.Length; i++)
            {
                // Columns are emptied in index order. Take i = 0, which empties
                // MasterSession.SystemData. Column j = 1, DynamicData on the same record, must
                // still download its content and keep a non-null hash. This shows that emptying
                // one column leaves its neighbour on the same row alone.
                Columns[i].Empty(context, ids[Columns[i].Kind]);
                for (int j = 0; j < Columns.Length; j++)
                {
                    Column column = Columns[j];
                    // Columns up to and including i expect zero bytes. Later columns expect their
                    // 40000-byte upload.
                    byte[] expected = j <= i ? new byte[0] : contents[j];
                    if (!Download(column, context, ids[column.Kind]).SequenceEqual(expected))
                        failures.Add(column.Name + ": wrong content after emptying " + Columns[i].Name);
                    if (column.Hash(context, ids[column.Kind]).IsNull != j <= i)
                        failures.Add(column.Name + ": wrong hash null flag after emptying " + Columns[i].Name);
                }
            }
            // After every empty, the second records must still hold their 20000 bytes from seed
            // 200+i, with their hash set.
            for (int i = 0; i < Columns.Length; i++)
                if (!Download(Columns[i], context, others[Columns[i].Kind]).SequenceEqual(Content(200 + i, 20000))
                    || Columns[i].Hash(context, others[Columns[i].Kind]).IsNull)
                    failures.Add(Columns[i].Name + ": the other record changed");
            context.Dispose();
            // On failure, Assert.Empty lists every collected message.
            Assert.Empty(failures);
        }

        // Runs Inside after each Server insert of a Save, that is inside the Save's transaction.
        private class ServerInsertHook : Context.ServerInner
        {
            public Action Inside;
            /// <summary>
            /// Passes the context on to the base class. The tests never hand the hook to the
            /// context in any other way.
            /// </summary>
            public ServerInsertHook(Context context) : base(context) { }
            public override void DoInsert(Obrotro.AccessObjects.DBEntity ent)
            {
                // The base insert runs first, so Inside always runs after the Server row is
                // written.
                base.DoInsert(ent);
                // An exception thrown here leaves DoInsert and escapes from the Save that called
                // it.
                Inside();
            }
        }

        [Fact]
        public void EmptyingInsideASaveCommitsAndRollsBackWithIt()
        {
            string name = TestDatabase.NewContextName();
            Dictionary<string, Guid> ids = new Dictionary<string, Guid>();
            Context context = ContextFactory.Create(name);
            foreach (Column column in Columns.Where(c => c.Create != null))
                context.Add(column.Create(ids[column.Kind] = Guid.NewGuid()));
            context.Save();
            // These 100-byte uploads happen after the Save, with nothing inside a transaction, so
            // they persist on their own.
            for (int i = 0; i < Columns.Length; i++)
                Columns[i].Upload(context, ids[Columns[i].Kind], new MemoryStream(Content(i, 100)));

            Action emptyAll = () =>
            {
                foreach (Column column in Columns)
                    column.Empty(context, ids[column.Kind]);
            };
            // Inside empties every column and then throws. The empties therefore run within a Save
            // that fails.
            ServerInsertHook hook = new ServerInsertHook(context);
            hook.Inside = () =>
            {
                emptyAll();
                throw new InvalidDataException("refused after emptying");
            };
            context.Add(Factory.CreateServer(Guid.NewGuid(), "rolled-back", false, false));
            Assert.Throws<InvalidDataException>(() => context.Save());
            // The same context still downloads the 100-byte contents. So the empties made inside
            // the failed Save were undone along with it.
            for (int i = 0; i < Columns.Length; i++)
                Assert.Equal(Content(i, 100), Download(Columns[i], context, ids[Columns[i].Kind]));
            context.Dispose();

            // A new context and hook, this time with Inside set to emptyAll and no throw. The Save
            // succeeds, and its empties must stay.
            context = ContextFactory.Create(name);
            hook = new ServerInsertHook(context);
            hook.Inside = emptyAll;
            context.Add(Factory.CreateServer(Guid.NewGuid(), "saved", false, false));
            context.Save();
            foreach (Column column in Columns)
                Assert.Empty(Download(column, context, ids[column.Kind]));
            context.Dispose();
        }

        [Fact]
        public void DataWrittenThroughAnOpenedStreamReadsBackThroughOne()
        {
            string name = TestDatabase.NewContextName();
            Context context = ContextFactory.Create(name);
            IPolicyStore store = Factory.CreatePolicyStore(Guid.NewGuid());
            context.Add(store);
            context.Save();
            Context other = ContextFactory.Create(name);
            // The second context loads its copy before the streamed write, so the write will make
            // that copy stale.
            IPolicyStore stale = other.PolicyStore.GetByPrimaryKey(store.ID);

            byte[] content = Content(7, 40000);
            // Writing through two Write calls (16000 bytes, then the remaining 24000) shows that
            // writes made through one opened stream add up rather than replace each other.
            using (Stream write = context.PolicyStore.OpenDataStream(store.ID, FileMode.Create, FileAccess.Write))
            {
                write.Write(content, 0, 16000);
                write.Write(content, 16000, content.Length - 16000);
            }
            context.Dispose();
            // The write moved the row version: a copy read before it is refused.
            stale.DataHashIsNull = true;
            // Any change to the stale copy makes Save fail. The write through the stream alone
            // moved the row version, and the hash flag was used only as the change.
            Assert.Throws<Obrotro.AccessObjects.ConcurrencyException>(() => other.Save());
            other.Dispose();

            context = ContextFactory.Create(name);
            MemoryStream read = new MemoryStream();
            // Opened for reading with FileMode.Open, the stream yields the whole 40000 bytes
            // written above.
            using (Stream stream = context.PolicyStore.OpenDataStream(store.ID, FileMode.Open, FileAccess.Read))
                stream.CopyTo(read);
            Assert.Equal(content, read.ToArray());
            // Writing through the stream also set DataHash to the SHA-1 of all the bytes written.
            Assert.Equal(SHA1.HashData(content), context.PolicyStore.GetByPrimaryKey(store.ID).DataHash);
            context.Dispose();
        }
    }
}
