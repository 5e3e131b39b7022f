/*
 * Saves, reads back, changes and deletes every record kind that Factory can create, across three
 * contexts taken from ContextFactory under one name. Kinds are found by reflection over Factory's
 * public static methods. Each kind's data object is the Context property named after the method
 * without its Create prefix. The first pass adds two records per kind, the second reads them by
 * key, GetAll and every generated lookup, then edits one record and deletes the other, and the
 * third checks the result. Failures are collected and asserted empty at the end, so one run
 * reports every kind that is wrong.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xunit;

namespace Obrotro.Msam.AccessObjects.Tests
{
    /// <summary>
    /// Every kind of record, driven by reflection through Factory and the Context data objects.
    /// </summary>
    public class AllKindsTests
    {
        /// <summary>
        /// Properties left out of Columns, so they are never set or compared as column values.
        /// </summary>
        private static readonly string[] State = { "IsDirty", "IsNew", "IsDeleted", "Timestamp" };

        /// <summary>
        /// Builds a test value of the given type, with variant keeping records apart. For a column
        /// named Name, variant 1 gives "Name-1" and variant 4 gives "Name-4", an int gives 11 or
        /// 14, and a bool is false for odd variants and true for even ones. A Guid ignores variant
        /// and is new on each call, so every record gets its own ID. Any other type throws
        /// NotSupportedException, which fails the test when a kind gains a column of a new type.
        /// </summary>
        internal static object Value(Type type, string name, int variant)
        {
            if (type == typeof(Guid)) return Guid.NewGuid();
            if (type == typeof(string)) return name + "-" + variant;
            if (type == typeof(int)) return 10 + variant;
            if (type == typeof(bool)) return variant % 2 == 0;
            if (type == typeof(DateTime)) return new DateTime(2026, 1, 2, 3, 4, 5).AddDays(variant);
            // The last byte carries the variant, so arrays built for different variants differ.
            if (type == typeof(byte[])) return new byte[] { 1, 2, 3, 4, 5, (byte)variant };
            throw new NotSupportedException(type.Name);
        }

        /// <summary>
        /// Public properties of value type, string or byte array, minus State. This leaves out
        /// references to other records and collections. The bool IsNull flags count as columns.
        /// </summary>
        private static IEnumerable<PropertyInfo> Columns(Type type)
        {
            return type.GetProperties().Where(p => !State.Contains(p.Name)
                && (p.PropertyType.IsValueType || p.PropertyType == typeof(string) || p.PropertyType == typeof(byte[])));
        }

        /// <summary>
        /// Snapshot of the column values by property name, so later checks compare against the
        /// values as they were set and not against live properties.
        /// </summary>
        private static Dictionary<string, object> Values(Type type, object entity)
        {
            return Columns(type).ToDictionary(p => p.Name, p => p.GetValue(entity));
        }

        /// <summary>
        /// For example, kind "Server" yields context.Server.
        /// </summary>
        private static object DataObject(Context context, string kind)
        {
            return typeof(Context).GetProperty(kind).GetValue(context);
        }

        /// <summary>
        /// Accepts a single record or a sequence of them. A null single result becomes a
        /// one-element array holding null, which Any skips, so it yields false.
        /// </summary>
        private static bool Holds(object result, Guid id)
        {
            IEnumerable items = result as IEnumerable ?? new[] { result };
            return items.Cast<object>().Any(o => o != null && (Guid)o.GetType().GetProperty("ID").GetValue(o) == id);
        }

        private static void Compare(Kind kind, Dictionary<string, object> expected, object read, List<string> failures)
        {
            foreach (KeyValuePair<string, object> column in expected)
            {
                object actual = kind.Interface.GetProperty(column.Key).GetValue(read);
                // Equals compares boxed values and strings by value but arrays by reference, so a
                // byte array also passes when its elements match in order.
                if (!Equals(column.Value, actual) && !(column.Value is byte[] b && b.SequenceEqual((byte[])actual)))
                    failures.Add(kind.Name + "." + column.Key + ": " + column.Value + " came back as " + actual);
            }
        }

        /// <summary>
        /// Per-kind state carried across the three contexts. Full has every nullable column set and
        /// Empty leaves them null. FullValues is taken before the first save and ChangedValues
        /// after Empty is edited.
        /// </summary>
        private class Kind
        {
            public string Name;
            public Type Interface;
            public object Full, Empty;
            public Dictionary<string, object> FullValues, ChangedValues;
        }

        [Fact]
        public void EveryKindIsSavedReadChangedAndDeleted()
        {
            string name = TestDatabase.NewContextName();
            List<string> failures = new List<string>();
            List<Kind> kinds = new List<Kind>();

            Context context = ContextFactory.Create(name);
            foreach (MethodInfo create in typeof(Factory).GetMethods(BindingFlags.Public | BindingFlags.Static))
            {
                // "CreateServer" gives Name "Server". Interface is the method's return type.
                Kind kind = new Kind { Name = create.Name.Substring("Create".Length), Interface = create.ReturnType };
                ParameterInfo[] parameters = create.GetParameters();
                // Required parameters get variant 1 for Full and variant 2 for Empty, so the two
                // records differ in every required column.
                kind.Full = create.Invoke(null, parameters.Select(p => Value(p.ParameterType, p.Name, 1)).ToArray());
                kind.Empty = create.Invoke(null, parameters.Select(p => Value(p.ParameterType, p.Name, 2)).ToArray());
                // Nullable columns get a value in the first record and stay null in the second.
                foreach (PropertyInfo isNull in Columns(kind.Interface).Where(p => p.Name.EndsWith("IsNull")))
                {
                    // A flag named XIsNull belongs to property X, which gets a variant-3 value on
                    // Full, while Empty must still report it as null.
                    PropertyInfo column = kind.Interface.GetProperty(isNull.Name.Substring(0, isNull.Name.Length - "IsNull".Length));
                    column.SetValue(kind.Full, Value(column.PropertyType, column.Name, 3));
                    Assert.True((bool)isNull.GetValue(kind.Empty), kind.Name + "." + isNull.Name);
                }
                kind.FullValues = Values(kind.Interface, kind.Full);
                context.Add(kind.Full);
                context.Add(kind.Empty);
                kinds.Add(kind);
            }
            // Fails first when a Create method is added to or removed from Factory.
            Assert.Equal(78, kinds.Count);
            context.Save();
            context.Dispose();

            context = ContextFactory.Create(name);
            foreach (Kind kind in kinds)
            {
                object data = DataObject(context, kind.Name);
                // The full record's ID comes from its snapshot and the empty one's from the live
                // object, which the snapshot did not cover.
                Guid fullId = (Guid)kind.FullValues["ID"];
                Guid emptyId = (Guid)kind.Interface.GetProperty("ID").GetValue(kind.Empty);
                object full = data.GetType().GetMethod("GetByPrimaryKey").Invoke(data, new object[] { fullId });
                if (full == null) { failures.Add(kind.Name + ": GetByPrimaryKey found nothing"); continue; }
                Compare(kind, kind.FullValues, full, failures);
                // A key is not equal to null or to a value of another type, as hashed lookups ask.
                object key = ((Obrotro.AccessObjects.DBEntity)full).PrimaryKey;
                if (key.Equals(null) || key.Equals(fullId)) failures.Add(kind.Name + ": primary key equals null or its bare ID");
                object empty = data.GetType().GetMethod("GetByPrimaryKey").Invoke(data, new object[] { emptyId });
                foreach (PropertyInfo isNull in Columns(kind.Interface).Where(p => p.Name.EndsWith("IsNull")))
                    if (!(bool)isNull.GetValue(empty)) failures.Add(kind.Name + "." + isNull.Name + " is not null any more");

                object all = data.GetType().GetMethod("GetAll").Invoke(data, null);
                if (!Holds(all, fullId) || !Holds(all, emptyId)) failures.Add(kind.Name + ": GetAll misses a record");
                // Every generated lookup except those ending in PrimaryKey, whose parameters are
                // keys of other records rather than columns of this one.
                foreach (MethodInfo lookup in data.GetType().GetMethods().Where(m => (m.Name.StartsWith("GetBy") || m.Name.StartsWith("GetSingleBy"))
                    && m.Name != "GetByPrimaryKey" && !m.Name.EndsWith("PrimaryKey")))
                {
                    // Arguments are matched to columns by parameter name. A lookup parameter that
                    // does not share its name with a column throws KeyNotFoundException and fails
                    // the test.
                    object[] args = lookup.GetParameters().Select(p => kind.FullValues[p.Name]).ToArray();
                    if (!Holds(lookup.Invoke(data, args), fullId)) failures.Add(kind.Name + "." + lookup.Name + " misses the record");
                }

                // The second record gets a new value in every column that can be set.
                foreach (PropertyInfo column in Columns(kind.Interface).Where(p => p.CanWrite && p.Name != "ID" && !p.Name.EndsWith("IsNull")))
                    column.SetValue(empty, Value(column.PropertyType, column.Name, 4));
                kind.ChangedValues = Values(kind.Interface, empty);
                // The deletion and the edits to the second record are both written by the next
                // Save.
                kind.Interface.GetMethod("Delete").Invoke(full, new object[] { false });
            }
            context.Save();
            context.Dispose();

            context = ContextFactory.Create(name);
            foreach (Kind kind in kinds)
            {
                object data = DataObject(context, kind.Name);
                MethodInfo byKey = data.GetType().GetMethod("GetByPrimaryKey");
                if (byKey.Invoke(data, new object[] { kind.FullValues["ID"] }) != null) failures.Add(kind.Name + ": deleted record is still there");
                object changed = byKey.Invoke(data, new object[] { kind.ChangedValues["ID"] });
                if (changed == null) { failures.Add(kind.Name + ": changed record is gone"); continue; }
                // The nullable columns now hold variant-4 values, so they are checked as well.
                Compare(kind, kind.ChangedValues, changed, failures);
            }
            context.Dispose();
            Assert.Empty(failures);
        }
    }
}
