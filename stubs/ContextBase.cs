// Stand-in for the object-persistence runtime's unit of work (ContextBase), with its
// commit-starting event types.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace Obrotro.AccessObjects
{
    public delegate void ChangeEventHandler(object sender, ChangeEventArgs e);

    public class ChangeEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Holds the entities read or added through one context, maps each (type, primary key) to one
    /// instance, and writes their changes in one transaction on Save.
    /// </summary>
    public abstract class ContextBase : IDisposable
    {
        private readonly Hashtable _dbObjects = new Hashtable();             // entity type -> DBObject
        private readonly ArrayList _held = new ArrayList();                  // in the order taken in
        private readonly HashSet<object> _heldSet = new HashSet<object>(ReferenceEqualityComparer.Instance);
        private readonly Dictionary<Type, Hashtable> _byKey = new Dictionary<Type, Hashtable>(); // type -> key -> entity
        private IDbTransaction _transaction;

        public event ChangeEventHandler CommitStarting;

        public abstract IDbConnection Connection { get; }

        /// <summary>The transaction of the Save in progress, otherwise null.</summary>
        public IDbTransaction Transaction { get { return _transaction; } }

        public void AddDBObject(Type entityType, DBObject dataObject)
        {
            _dbObjects[entityType] = dataObject;
        }

        public virtual void Add(object dataObject)
        {
            AddTreeToStore(dataObject);
        }

        /// <summary>Takes the entity, its in-memory children and its pending children in.</summary>
        protected void AddTreeToStore(object dataObject)
        {
            AddTree(dataObject);
        }

        internal void AddTree(object dataObject)
        {
            DBEntity entity = dataObject as DBEntity;
            if (entity == null || !TakeIn(entity))
                return;
            foreach (ICollection children in entity.ChildCollections(true))
            {
                if (children == null)
                    continue;
                foreach (object child in new ArrayList(children))
                    AddTree(child);
            }
            if (entity.PendingChildren != null)
            {
                ArrayList pending = entity.PendingChildren;
                entity.PendingChildren = null;
                foreach (object child in pending)
                    AddTree(child);
            }
        }

        /// <summary>Holds the entity (not its children); false when it was already held.</summary>
        internal bool TakeIn(DBEntity entity)
        {
            entity.Context = this;
            if (!_heldSet.Add(entity))
                return false;
            _held.Add(entity);
            Hashtable keys = KeysOf(entity.GetType());
            object key = entity.PrimaryKey;
            if (key != null && !keys.ContainsKey(key))
                keys[key] = entity;
            return true;
        }

        private Hashtable KeysOf(Type type)
        {
            Hashtable keys;
            if (!_byKey.TryGetValue(type, out keys))
                _byKey[type] = keys = new Hashtable();
            return keys;
        }

        public ArrayList GetKnownListOfType(Type type)
        {
            ArrayList list = new ArrayList();
            foreach (DBEntity entity in _held)
                if (entity.GetType() == type)
                    list.Add(entity);
            return list;
        }

        /// <summary>
        /// Returns the held entity with the same type and key as <paramref name="fresh"/> (brought up
        /// to date unless it has unsaved changes), or takes fresh in and returns null.
        /// </summary>
        public DBEntity ReplaceIfNeeded(DBEntity fresh)
        {
            object key = fresh.PrimaryKey;
            DBEntity held = key == null ? null : (DBEntity)KeysOf(fresh.GetType())[key];
            if (held == fresh)
                return null;
            if (held != null)
            {
                if (!held.IsDirty && !held.IsNew && !held.IsDeleted)
                    CopyColumns(fresh, held);
                return held;
            }
            fresh.MarkClean();
            TakeIn(fresh);
            return null;
        }

        private static readonly Dictionary<Type, FieldInfo[]> _columnFields = new Dictionary<Type, FieldInfo[]>();

        // Column values, IsNull flags and the timestamp: fields of value type, string or byte[].
        private static void CopyColumns(DBEntity from, DBEntity to)
        {
            FieldInfo[] fields;
            lock (_columnFields)
            {
                if (!_columnFields.TryGetValue(to.GetType(), out fields))
                {
                    List<FieldInfo> list = new List<FieldInfo>();
                    for (Type t = to.GetType(); t != null && t != typeof(DBEntity); t = t.BaseType)
                        foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                            if (!f.IsInitOnly && (f.FieldType.IsValueType || f.FieldType == typeof(string) || f.FieldType == typeof(byte[])))
                                list.Add(f);
                    _columnFields[to.GetType()] = fields = list.ToArray();
                }
            }
            foreach (FieldInfo f in fields)
                f.SetValue(to, f.GetValue(from));
        }

        /// <summary>Writes deletes, inserts and updates of the held entities in one transaction.</summary>
        public void Save()
        {
            ChangeEventHandler handler = CommitStarting;
            if (handler != null)
                handler(this, new ChangeEventArgs());

            List<DBEntity> all = new List<DBEntity>();
            foreach (DBEntity entity in _held)
                all.Add(entity);
            List<Type> order = TypeOrder(all);

            IDbConnection connection = Connection;
            bool opened = connection.State != ConnectionState.Open;
            if (opened)
                connection.Open();
            try
            {
                _transaction = connection.BeginTransaction();
                try
                {
                    for (int i = order.Count - 1; i >= 0; i--)
                        foreach (DBEntity e in all)
                            if (e.GetType() == order[i] && e.IsDeleted && !e.IsNew)
                                DataObjectFor(e).DoDelete(e);
                    foreach (Type type in order)
                        foreach (DBEntity e in all)
                            if (e.GetType() == type && e.IsNew && !e.IsDeleted)
                                DataObjectFor(e).DoInsert(e);
                    foreach (Type type in order)
                        foreach (DBEntity e in all)
                            if (e.GetType() == type && e.IsDirty && !e.IsNew && !e.IsDeleted)
                                DataObjectFor(e).DoUpdate(e);
                    _transaction.Commit();
                }
                catch
                {
                    try { _transaction.Rollback(); } catch (Exception) { }
                    throw;
                }
                finally
                {
                    _transaction.Dispose();
                    _transaction = null;
                }
            }
            finally
            {
                if (opened)
                    connection.Close();
            }

            foreach (DBEntity e in all)
            {
                if (e.IsDeleted)
                    Forget(e);
                else
                    e.MarkClean();
            }
        }

        private void Forget(DBEntity entity)
        {
            _heldSet.Remove(entity);
            _held.Remove(entity);
            Hashtable keys = KeysOf(entity.GetType());
            object key = entity.PrimaryKey;
            if (key != null && keys[key] == entity)
                keys.Remove(key);
        }

        private DBObject DataObjectFor(DBEntity entity)
        {
            for (Type t = entity.GetType(); t != null; t = t.BaseType)
            {
                DBObject dataObject = (DBObject)_dbObjects[t];
                if (dataObject != null)
                    return dataObject;
            }
            throw new InvalidOperationException("No data object is registered for " + entity.GetType().FullName + ".");
        }

        // Parent types -> child types, from [ChildType]/[ParentType] on every type of each scanned assembly.
        private static readonly Dictionary<Type, List<Type>> _parentsOf = new Dictionary<Type, List<Type>>();
        private static readonly HashSet<Assembly> _scanned = new HashSet<Assembly>();

        private static void Scan(Assembly assembly)
        {
            if (!_scanned.Add(assembly))
                return;
            Type[] types;
            try { types = assembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { types = e.Types; }
            foreach (Type t in types)
            {
                if (t == null)
                    continue;
                foreach (ChildTypeAttribute a in t.GetCustomAttributes(typeof(ChildTypeAttribute), true))
                    Link(t, a.Type);
                foreach (ParentTypeAttribute a in t.GetCustomAttributes(typeof(ParentTypeAttribute), true))
                    Link(a.Type, t);
            }
        }

        private static void Link(Type parent, Type child)
        {
            List<Type> parents;
            if (!_parentsOf.TryGetValue(child, out parents))
                _parentsOf[child] = parents = new List<Type>();
            if (!parents.Contains(parent))
                parents.Add(parent);
        }

        /// <summary>The held entities' types, parents' types before their children's types.</summary>
        private static List<Type> TypeOrder(List<DBEntity> entities)
        {
            List<Type> present = new List<Type>();
            foreach (DBEntity e in entities)
                if (!present.Contains(e.GetType()))
                    present.Add(e.GetType());
            List<Type> order = new List<Type>();
            lock (_parentsOf)
            {
                foreach (Type t in present)
                    Scan(t.Assembly);
                HashSet<Type> visited = new HashSet<Type>();
                foreach (Type t in present)
                    Visit(t, visited, order);
            }
            order.RemoveAll(t => !present.Contains(t));
            return order;
        }

        private static void Visit(Type type, HashSet<Type> visited, List<Type> order)
        {
            if (!visited.Add(type))
                return;
            List<Type> parents;
            if (_parentsOf.TryGetValue(type, out parents))
                foreach (Type parent in parents)
                    Visit(parent, visited, order);
            order.Add(type);
        }

        /// <summary>Readies a pooled context to be handed out again: it starts empty.</summary>
        public virtual void Activate()
        {
            Clear();
        }

        /// <summary>Forgets everything held and closes the connection if it is open.</summary>
        public virtual void Dispose()
        {
            Clear();
            IDbConnection connection = Connection;
            if (connection != null && connection.State != ConnectionState.Closed)
                connection.Close();
        }

        private void Clear()
        {
            _held.Clear();
            _heldSet.Clear();
            _byKey.Clear();
            CommitStarting = null;
        }
    }
}
