using System;
using System.Collections;
using System.Runtime.CompilerServices;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
    /// <summary>
    /// Typed collection of IContinuousScan that raises Added for every ContinuousScanImpl
    /// inserted, so a parent can set the child's links.
    /// </summary>
    public class ContinuousScanCollection : SortedCollectionBase {

        #region DataMembers
        private ContinuousScanAddedDelegate _ContinuousScanAddedDelegate;
        #endregion
        
        public ContinuousScanCollection() {
        }

        #region IStronglyTypedCollection implementation
        /// <summary>
        /// Hides the base indexer to return the typed interface; the setter goes through List and
        /// is validated there.
        /// </summary>
        public new IContinuousScan this[int index] {
            get { return (IContinuousScan) List[index]; }
            set { List[index] = value; }
        }

        public IContinuousScan[] ToArray() {
            IContinuousScan[] arr = (IContinuousScan[]) Array.CreateInstance(typeof(IContinuousScan), Count);
            ((ICollection)this).CopyTo(arr, 0);
            return arr;
        }

        /// <summary>
        /// Returns a sorted copy; the order of the collection itself is left as it is.
        /// </summary>
        public IContinuousScan[] ToSortedArray(string orderBy) {
            IContinuousScan[] arr = ToArray();
            InternalDoSorting(arr, orderBy);
            return arr;
        }

        public int Add(IContinuousScan value) {
            return List.Add(value);
        }
        #endregion

        /// <summary>
        /// Raises Added for a ContinuousScanImpl; an item that only implements the interface is
        /// inserted without it.
        /// </summary>
        protected override void OnInsert(int index, object value) {
            if (value is ContinuousScanImpl)
                DoAdded((ContinuousScanImpl)value);
        }

        /// <summary>
        /// Runs before OnInsert and rejects null and any object that does not implement
        /// IContinuousScan.
        /// </summary>
        protected override void OnValidate(object value) {
            IContinuousScan item = value as IContinuousScan;
            if (item == null) {
                throw new ArgumentException("ContinuousScanCollection.OnValidate: argument must implement IContinuousScan", "value");
            }
        }

        #region Collection Events

        // notifies the collection when a Child Item is made.  This will point
        // back to the Parent

        internal event ContinuousScanAddedDelegate Added
        {
            // Synchronized accessors lock the instance while the handler is added or removed.
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add
            {
                _ContinuousScanAddedDelegate += value;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove
            {
                _ContinuousScanAddedDelegate -= value;
            }
        }

        
        /// <summary>
        /// Does nothing when there are no subscribers.
        /// </summary>
        internal void DoAdded(ContinuousScanImpl table) {
            if (_ContinuousScanAddedDelegate != null) {
                _ContinuousScanAddedDelegate(table);
            }
        }

            // These methods are disabled here since collections are not 
            // logically deletable

        private void RemoveAt(int index) {
        }
        
        /// <summary>
        /// Does nothing, and does not hide the public base Clear from callers.
        /// </summary>
        private void Clear() {
        }
        #endregion
    }
}
