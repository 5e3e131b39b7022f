// Stand-in for the object-persistence runtime's entity base (DBEntity), the data-object base
// (DBObject), the concurrency exception and the parent/child type attributes.
using System;
using System.Collections;

namespace Obrotro.AccessObjects
{
    /// <summary>One persisted row held in memory, with its unit-of-work state.</summary>
    public abstract class DBEntity
    {
        private ContextBase _context;
        private bool _isNew, _isDirty, _isDeleted;
        // Children handed to PropagateContext while this entity had no context yet.
        internal ArrayList PendingChildren;

        public ContextBase Context
        {
            get { return _context; }
            set { _context = value; }
        }

        public bool IsNew { get { return _isNew; } }
        public bool IsDirty { get { return _isDirty; } }
        public bool IsDeleted { get { return _isDeleted; } }

        protected void SetNew() { _isNew = true; }
        protected void SetDirty() { _isDirty = true; }

        /// <summary>Called by the context after a commit or when it takes in a fresh row.</summary>
        internal void MarkClean()
        {
            _isNew = false;
            _isDirty = false;
        }

        /// <summary>Marks the entity (and, when recursive, its children) for deletion at the next Save.</summary>
        public virtual void Delete(bool recursive)
        {
            _isDeleted = true;
            if (_context != null)
                _context.TakeIn(this);
            if (!recursive)
                return;
            foreach (ICollection children in GetChildCollections(false))
            {
                if (children == null)
                    continue;
                foreach (object item in new ArrayList(children))
                {
                    DBEntity child = item as DBEntity;
                    if (child != null && !child.IsDeleted)
                        child.Delete(true);
                }
            }
        }

        public abstract object PrimaryKey { get; }

        protected abstract ICollection[] GetChildCollections(bool memoryOnly);
        protected abstract DBEntity[] GetParents(bool memoryOnly);

        /// <summary>Lets the context walk the children without making the hook public.</summary>
        internal ICollection[] ChildCollections(bool memoryOnly)
        {
            return GetChildCollections(memoryOnly) ?? new ICollection[0];
        }

        /// <summary>
        /// Gives a newly attached child the parent's context; if the parent has none yet, the child
        /// waits until the parent itself is added to a context.
        /// </summary>
        protected static void PropagateContext(DBEntity parent, DBEntity child)
        {
            if (parent == null || child == null)
                return;
            if (parent.Context != null)
            {
                parent.Context.AddTree(child);
                return;
            }
            if (parent.PendingChildren == null)
                parent.PendingChildren = new ArrayList();
            if (!parent.PendingChildren.Contains(child))
                parent.PendingChildren.Add(child);
        }
    }

    /// <summary>Writes the entities of one type: one instance per context and entity type.</summary>
    public abstract class DBObject
    {
        public virtual void DoInsert(DBEntity entity)
        {
            throw new NotSupportedException(GetType().Name + " cannot insert.");
        }

        public virtual void DoUpdate(DBEntity entity)
        {
            throw new NotSupportedException(GetType().Name + " cannot update.");
        }

        public virtual void DoDelete(DBEntity entity)
        {
            throw new NotSupportedException(GetType().Name + " cannot delete.");
        }
    }

    /// <summary>A write found the row changed or gone since it was read.</summary>
    public class ConcurrencyException : Exception
    {
        private readonly DBEntity _entity;

        public ConcurrencyException(string message, Exception inner, DBEntity entity)
            : base(message, inner)
        {
            _entity = entity;
        }

        public DBEntity Entity { get { return _entity; } }
    }

    /// <summary>On an entity class: the given type is one of its child entity types.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class ChildTypeAttribute : Attribute
    {
        private readonly Type _type;
        public ChildTypeAttribute(Type childType) { _type = childType; }
        public Type Type { get { return _type; } }
    }

    /// <summary>On an entity class: the given type is one of its parent entity types.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class ParentTypeAttribute : Attribute
    {
        private readonly Type _type;
        public ParentTypeAttribute(Type parentType) { _type = parentType; }
        public Type Type { get { return _type; } }
    }
}
