/*
 * Typed list of file type associations that accepts only IFileTypeAssociation items and raises an
 * Added event on each insertion, so an owner can link the new item. ToSortedArray sorts a copied
 * array and leaves the collection's own order as it is.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
	/// <summary>
	/// Summary description for FileTypeAssociationCollection.
	/// </summary>
	public class FileTypeAssociationCollection : Obrotro.AccessObjects.SortedCollectionBase
	{
		public FileTypeAssociationCollection() : base()
		{
		}

		public IFileTypeAssociation this[int index]
		{
			get {
				return (IFileTypeAssociation) List[index];
			}
			set {
				List[index] = value;
			}
		}

		public IFileTypeAssociation[] ToArray()
		{
			IFileTypeAssociation[] array = (IFileTypeAssociation[])
				System.Array.CreateInstance(typeof(IFileTypeAssociation), this.Count);
			CopyTo(array, 0);
			return array;
		}

		public IFileTypeAssociation[] ToSortedArray(string orderBy)
		{
			IFileTypeAssociation[] array = this.ToArray ();
			this.InternalDoSorting (array, orderBy);
			return array;
		}

		public int Add(IFileTypeAssociation value)
		{
			return List.Add(value);
		}

		/// <summary>
		/// The cast means only FileTypeAssociationImpl instances can be inserted; any other
		/// implementation of the interface passes OnValidate but throws InvalidCastException here.
		/// </summary>
		protected override void OnInsert(int index, Object value)
		{
			DoAdded((FileTypeAssociationImpl) value);
		}

		protected override void OnValidate(Object value)
		{
			IFileTypeAssociation obj = value as IFileTypeAssociation;
			if (obj == null)
				throw new ArgumentException("FileTypeAssociationCollection.OnValidate: argument must implement IFileTypeAssociation", "value");
		}

		internal event FileTypeAssociationAddedDelegate Added;
		/// <summary>
		/// Raises Added only when a handler is attached; with none, inserts raise nothing.
		/// </summary>
		internal void DoAdded(FileTypeAssociationImpl table)
		{
			if (Added != null)
				Added(table);
		}

		/// <summary>
		/// This private member does not hide the public base member of the same name from callers
		/// that use this collection type.
		/// </summary>
		private void RemoveAt(int index)
		{
		}

		private void Clear()
		{
		}
	}
} // Obrotro.Msam.AccessObjects
