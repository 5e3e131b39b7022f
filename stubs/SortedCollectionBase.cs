// Stand-in for the object-persistence runtime's base of the typed entity collections
// (SortedCollectionBase): a CollectionBase that can sort a copy of its items by a property.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace Obrotro.AccessObjects
{
    public abstract class SortedCollectionBase : CollectionBase
    {
        public bool Contains(object value)
        {
            return List.Contains(value);
        }

        public void CopyTo(Array array, int index)
        {
            InnerList.CopyTo(array, index);
        }

        public object[] ToArray()
        {
            return InnerList.ToArray();
        }

        /// <summary>
        /// Sorts the array in place, stably, by the public property named in orderBy (nulls first);
        /// "Name DESC" sorts descending, "Name ASC" or "Name" ascending.
        /// </summary>
        protected void InternalDoSorting(Array array, string orderBy)
        {
            if (array == null || array.Length < 2 || orderBy == null || orderBy.Trim().Length == 0)
                return;
            string name = orderBy.Trim();
            bool descending = false;
            if (name.EndsWith(" DESC", StringComparison.OrdinalIgnoreCase))
            {
                descending = true;
                name = name.Substring(0, name.Length - 5).Trim();
            }
            else if (name.EndsWith(" ASC", StringComparison.OrdinalIgnoreCase))
                name = name.Substring(0, name.Length - 4).Trim();

            int n = array.Length;
            object[] items = new object[n];
            object[] keys = new object[n];
            Dictionary<Type, PropertyInfo> properties = new Dictionary<Type, PropertyInfo>();
            for (int i = 0; i < n; i++)
            {
                items[i] = array.GetValue(i);
                if (items[i] == null)
                    continue;
                PropertyInfo property;
                Type type = items[i].GetType();
                if (!properties.TryGetValue(type, out property))
                    properties[type] = property = FindProperty(type, name);
                keys[i] = property.GetValue(items[i], null);
            }

            List<int> positions = new List<int>();
            for (int i = 0; i < n; i++)
                positions.Add(i);
            positions.Sort(delegate(int a, int b)
            {
                int c = CompareKeys(keys[a], keys[b]);
                if (descending)
                    c = -c;
                return c != 0 ? c : a.CompareTo(b);
            });
            for (int i = 0; i < n; i++)
                array.SetValue(items[positions[i]], i);
        }

        private static int CompareKeys(object x, object y)
        {
            bool xNull = x == null || x is DBNull, yNull = y == null || y is DBNull;
            if (xNull || yNull)
                return xNull == yNull ? 0 : (xNull ? -1 : 1);
            return Comparer.Default.Compare(x, y);
        }

        // A public instance property of the type itself, else of one of its interfaces
        // (entities implement some interface properties explicitly).
        private static PropertyInfo FindProperty(Type type, string name)
        {
            List<Type> candidates = new List<Type>();
            candidates.Add(type);
            candidates.AddRange(type.GetInterfaces());
            foreach (Type t in candidates)
                foreach (PropertyInfo p in t.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                    if (p.CanRead && p.GetIndexParameters().Length == 0 && string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase))
                        return p;
            throw new ArgumentException("No public property '" + name + "' on " + type.FullName + ".", "orderBy");
        }
    }
}
