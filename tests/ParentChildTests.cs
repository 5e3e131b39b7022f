/*
 * Checks that parent-child links and link tables survive a save. The first test visits every Add
 * method of every Factory kind. It gives a new parent one or two new children, saves only the
 * parent, and reads it back in a new context. The read parent must list the same child IDs, and
 * each child's back-reference must be that read parent. The second test links access points with
 * farms through the Add methods on both sides, and entry points with parameters through link
 * records that carry the two IDs. Both lookup directions return only linked records. The third
 * test deletes one child, then the parent with the rest.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using Xunit;

namespace Obrotro.Msam.AccessObjects.Tests
{
    public class ParentChildTests
    {
        /// <summary>
        /// Builds a record of the named kind through Factory's "Create" method for it, with
        /// variant-1 values. The ID is a new Guid on each call.
        /// </summary>
        private static object Create(string kind)
        {
            MethodInfo create = typeof(Factory).GetMethod("Create" + kind);
            return create.Invoke(null, create.GetParameters().Select(p => AllKindsTests.Value(p.ParameterType, p.Name, 1)).ToArray());
        }

        private static Guid Id(object entity)
        {
            return (Guid)entity.GetType().GetProperty("ID").GetValue(entity);
        }

        private static Guid[] Ids(IEnumerable items)
        {
            // Sorted so comparisons ignore the order in which records come back.
            return items.Cast<object>().Select(Id).OrderBy(g => g).ToArray();
        }

        [Fact]
        public void ChildrenGivenToANewParentAreSavedWithItAndReadBack()
        {
            string name = TestDatabase.NewContextName();
            Context context = ContextFactory.Create(name);
            // Per Add method: parent type, parent ID, collection property, sorted child IDs and
            // the child's back-reference property.
            var expected = new System.Collections.Generic.List<Tuple<Type, Guid, PropertyInfo, Guid[], PropertyInfo>>();
            foreach (MethodInfo create in typeof(Factory).GetMethods(BindingFlags.Public | BindingFlags.Static))
            {
                Type parentType = create.ReturnType;
                foreach (MethodInfo add in parentType.GetMethods().Where(m => m.Name.StartsWith("Add")))
                {
                    // Each Add method's first parameter is the child interface.
                    Type childType = add.GetParameters()[0].ParameterType;
                    // The collection is found by type name: a child interface IPSServer needs a
                    // property of type PSServerCollection. Single throws when there is none or
                    // more than one, which fails the test.
                    PropertyInfo collection = parentType.GetProperties().Single(p => p.PropertyType.Name == childType.Name.Substring(1) + "Collection");
                    // Each child type must have exactly one property typed as its parent.
                    PropertyInfo back = childType.GetProperties().Single(p => p.PropertyType == parentType);
                    object parent = Create(create.Name.Substring("Create".Length));
                    object first = Create(childType.Name.Substring(1));
                    add.Invoke(parent, new[] { first });
                    // Only the parent is added to the context. The children must be saved through
                    // it.
                    context.Add(parent);
                    Guid[] children = { Id(first) };
                    // A child of ContinuousScan shares its parent's ID, so a scan holds one alone.
                    if (Id(first) != Id(parent))
                    {
                        // The second child goes in through the collection's IList.Add rather than
                        // the Add method, so both routes are read back.
                        object second = Create(childType.Name.Substring(1));
                        ((IList)collection.GetValue(parent)).Add(second);
                        children = new[] { Id(first), Id(second) };
                    }
                    // The Add method must set the back-reference before anything is saved.
                    Assert.Same(parent, back.GetValue(first));
                    expected.Add(Tuple.Create(parentType, Id(parent), collection, children.OrderBy(g => g).ToArray(), back));
                }
            }
            // Number of Add methods across all kinds. It changes when a relation is added or
            // removed.
            Assert.Equal(24, expected.Count);
            context.Save();
            context.Dispose();

            context = ContextFactory.Create(name);
            foreach (var e in expected)
            {
                // The data object is the Context property named after the parent interface without
                // its first letter.
                object data = typeof(Context).GetProperty(e.Item1.Name.Substring(1)).GetValue(context);
                object parent = data.GetType().GetMethod("GetByPrimaryKey").Invoke(data, new object[] { e.Item2 });
                IEnumerable children = (IEnumerable)e.Item3.GetValue(parent);
                Assert.True(e.Item4.SequenceEqual(Ids(children)), e.Item3.DeclaringType.Name + "." + e.Item3.Name);
                foreach (object child in children)
                    Assert.Same(parent, e.Item5.GetValue(child));
            }
            context.Dispose();
        }

        [Fact]
        public void LinkTableLookupsReturnTheLinkedRecordsOnly()
        {
            string name = TestDatabase.NewContextName();
            Context context = ContextFactory.Create(name);
            IAccessPoint a1 = (IAccessPoint)Create("AccessPoint"), a2 = (IAccessPoint)Create("AccessPoint");
            IPSFarm f1 = (IPSFarm)Create("PSFarm"), f2 = (IPSFarm)Create("PSFarm"), f3 = (IPSFarm)Create("PSFarm");
            // Links are a1-f1, a1-f2 and a2-f2. Each link is added to both ends and f3 gets none.
            foreach (var pair in new[] { Tuple.Create(a1, f1), Tuple.Create(a1, f2), Tuple.Create(a2, f2) })
            {
                IAccessPointPSFarm link = Factory.CreateAccessPointPSFarm(Guid.NewGuid(), 1);
                pair.Item1.AddAccessPointPSFarm(link);
                pair.Item2.AddAccessPointPSFarm(link);
            }
            IEAEntryPoint e1 = Factory.CreateEAEntryPoint(Guid.NewGuid(), "e1"), e2 = Factory.CreateEAEntryPoint(Guid.NewGuid(), "e2");
            IEAParameter p1 = (IEAParameter)Create("EAParameter"), p2 = (IEAParameter)Create("EAParameter");
            foreach (object entity in new object[] { a1, a2, f1, f2, f3, e1, e2, p1, p2 })
                context.Add(entity);
            foreach (IEAParameter p in new[] { p1, p2 })
            {
                // These links are built from the two IDs and added to the context directly, not
                // through Add methods on either side.
                IEAEntryPointEAParameter link = Factory.CreateEAEntryPointEAParameter(Guid.NewGuid());
                link.EAEntryPointID = e1.ID;
                link.EAParameterID = p.ID;
                context.Add(link);
            }
            context.Save();
            context.Dispose();

            context = ContextFactory.Create(name);
            Assert.Equal(Ids(new[] { f1, f2 }), Ids(context.PSFarm.GetByAccessPointPrimaryKey(a1.ID)));
            // The lookup on the other data object and the parent's navigation property must give
            // the same records.
            Assert.Equal(Ids(new[] { f1, f2 }), Ids(context.AccessPoint.GetByPrimaryKey(a1.ID).PSFarms));
            Assert.Equal(Ids(new[] { a1, a2 }), Ids(context.AccessPoint.GetByPSFarmPrimaryKey(f2.ID)));
            Assert.Equal(Ids(new[] { a1 }), Ids(context.PSFarm.GetByPrimaryKey(f1.ID).AccessPoints));
            Assert.Empty(context.PSFarm.GetByPrimaryKey(f3.ID).AccessPoints);
            Assert.Equal(Ids(new[] { p1, p2 }), Ids(context.EAParameter.GetByEAEntryPointPrimaryKey(e1.ID)));
            // An entry point with no links yields an empty result, not null.
            Assert.Empty(context.EAParameter.GetByEAEntryPointPrimaryKey(e2.ID));
            Assert.Equal(Ids(new[] { e1 }), Ids(context.EAEntryPoint.GetByEAParameterPrimaryKey(p2.ID)));
            context.Dispose();
        }

        [Fact]
        public void DeleteRemovesOneChildOrTheParentWithItsChildren()
        {
            string name = TestDatabase.NewContextName();
            Context context = ContextFactory.Create(name);
            IPSFarm farm = (IPSFarm)Create("PSFarm");
            IPSServer kept = Factory.CreatePSServer(Guid.NewGuid(), "kept", 1), dropped = Factory.CreatePSServer(Guid.NewGuid(), "dropped", 2);
            farm.AddPSServer(kept);
            farm.AddPSServer(dropped);
            ISecureTicketAuthority sta = Factory.CreateSecureTicketAuthority(Guid.NewGuid(), "http://sta", 1);
            farm.AddSecureTicketAuthorities(sta);
            context.Add(farm);
            context.Save();
            context.Dispose();

            context = ContextFactory.Create(name);
            // Deleting one server must leave the farm with only the other server.
            context.PSServer.GetByPrimaryKey(dropped.ID).Delete(false);
            context.Save();
            context.Dispose();
            context = ContextFactory.Create(name);
            Assert.Null(context.PSServer.GetByPrimaryKey(dropped.ID));
            Assert.Equal(new[] { kept.ID }, Ids(context.PSFarm.GetByPrimaryKey(farm.ID).PSServers));

            // With Delete(true) on the farm, the asserts below expect its remaining server and its
            // ticket authority to be gone as well.
            context.PSFarm.GetByPrimaryKey(farm.ID).Delete(true);
            context.Save();
            context.Dispose();
            context = ContextFactory.Create(name);
            Assert.Null(context.PSFarm.GetByPrimaryKey(farm.ID));
            Assert.Null(context.PSServer.GetByPrimaryKey(kept.ID));
            Assert.Null(context.SecureTicketAuthority.GetByPrimaryKey(sta.ID));
            context.Dispose();
        }
    }
}
