/*
 * Typed wrapper over SortedCollectionBase for GenericStorageItem objects. It casts the entries of
 * List on the way out and refuses any other type through OnValidate.
 */
using System;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects.GenericStorage
{
    public class GenericStorageItemCollection : Obrotro.AccessObjects.SortedCollectionBase 
    {

        public GenericStorageItemCollection() : base() {}

		public GenericStorageItem this[int index]
		{
			// Setting goes through List, so OnValidate runs on the new value before it is stored.
			get { return (Obrotro.Msam.AccessObjects.GenericStorage.GenericStorageItem)List[index]; }
			set { List[index] = value; }
		}

        /// <summary>
        /// Hides the base ToArray with a version that returns a GenericStorageItem array sized to
        /// Count.
        /// </summary>
        public new Obrotro.Msam.AccessObjects.GenericStorage.GenericStorageItem[] ToArray()
        {
            Obrotro.Msam.AccessObjects.GenericStorage.GenericStorageItem[] arr = (Obrotro.Msam.AccessObjects.GenericStorage.GenericStorageItem[])Array.CreateInstance(typeof(Obrotro.Msam.AccessObjects.GenericStorage.GenericStorageItem), Count);
            CopyTo(arr, 0);
            return arr;
        }

        /// <summary>
        /// Passes a fresh copy to InternalDoSorting with the given orderBy and returns that copy,
        /// so the collection's own list is not passed to it.
        /// </summary>
        public Obrotro.Msam.AccessObjects.GenericStorage.GenericStorageItem[] ToSortedArray(string orderBy)
        {
            Obrotro.Msam.AccessObjects.GenericStorage.GenericStorageItem[] arr = ToArray();
            base.InternalDoSorting(arr, orderBy);
            return arr;
        }

		public int Add(Obrotro.Msam.AccessObjects.GenericStorage.GenericStorageItem value)
		{
			return List.Add(value);
		}

        /// <summary>
        /// Null is refused as well, because the as-cast yields null for it.
        /// </summary>
        protected override void OnValidate(object value)
        {
            Obrotro.Msam.AccessObjects.GenericStorage.GenericStorageItem v = value as Obrotro.Msam.AccessObjects.GenericStorage.GenericStorageItem;
            if (v == null)
            {
                throw new ArgumentException("GenericStorageItemCollection.OnValidate: argument must implement GenericStorageItem", "value");
            }
        }

        void RemoveAt(int index)
        {}

        void Clear()
        {}
    }
}
