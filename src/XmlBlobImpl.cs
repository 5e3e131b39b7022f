using System;
using System.Collections;
using System.Data;

namespace Obrotro.Msam.AccessObjects
{
	/// <summary>
	/// Entity for one XmlBlob row. BlobHash is nullable and tracked by a separate IsNull flag,
	/// because a byte array alone cannot tell a database NULL apart from a value.
	/// </summary>
	internal class XmlBlobImpl : Obrotro.AccessObjects.DBEntity, Obrotro.Msam.AccessObjects.IXmlBlob
	{
		//---------------------------------
		// Private Fields
		//---------------------------------
		private System.Guid _id;
		private byte[] _blobHash;
		private bool _blobHashIsNull;
		private byte[] _timestamp;
        private object _xmlBlobPrimaryKey;
		//---------------------------------
		// Public Static Factory Methods
		//---------------------------------
		public static Obrotro.Msam.AccessObjects.XmlBlobImpl Create(Context context, IDataReader reader)
		{
			// The context, when given, may swap this fresh object for an instance it already
			// holds, so callers must use the returned reference.
			Obrotro.Msam.AccessObjects.XmlBlobImpl temp = new XmlBlobImpl(context, reader);
			if (context != null)
			{
				// replaceIfNeeded avoids creating duplicate objects in memory.  If a
				// copy already exists in memory, we want to return the copy in memory
				// rather than returning a new copy that we just created from the database.
				Obrotro.Msam.AccessObjects.XmlBlobImpl retVal = (Obrotro.Msam.AccessObjects.XmlBlobImpl)context.ReplaceIfNeeded(temp);
				if (retVal != null)
				{
					// replaceIfNeeded returned a copy already in memory.  Discard the copy
					// we just created from the database and return the copy in memory.
					// (the data from the database is guaranteed to be the same as the data in
					// memory, because replaceIfNeeded performs a concurrency check as well)
					return retVal;
				}
			}
			return temp;
		}

		//---------------------------------
		// Private Constructor from a record in the database
		//---------------------------------
		private XmlBlobImpl(Context context, IDataReader reader)
			:
			base()
		{
			// The reader columns are read by position, so the query's column order must stay ID,
			// BlobHash, Timestamp.
			Context = context;

			//	[0] = ID
			_id = (System.Guid)reader[0];
			//	[1] = BlobHash
			if (reader.IsDBNull(1)) 
			{
				// _blobHash stays null here, and readers should check BlobHashIsNull rather than
				// testing the array.
				_blobHashIsNull = true;
			} 
			else 
			{
				_blobHash = (byte[])reader[1];
				_blobHashIsNull = false;
			}
			//	[2] = Timestamp
			_timestamp = (byte[])reader[2];
		}

		//---------------------------------
		// Internal Constructor for creation of a new entity that is not in the database yet
		//---------------------------------
		internal XmlBlobImpl( System.Guid ID)
		{
			_id = ID;
			// A new entity starts with a null hash until BlobHash is assigned. SetNew and SetDirty
			// mark it for insertion at the next commit.
			_blobHashIsNull = true;

			SetNew();
			SetDirty();
		}

		//---------------------------------
		// Public Properties
		//---------------------------------
		public System.Guid ID
		{
			get
			{
				return _id;
			}			
			set
			{
				_id = value;
				SetDirty();
			}
		}

		public byte[] BlobHash
		{
			get
			{
				return _blobHash;
			}			
			set
			{
				_blobHash = value;
				// Assigning any value, including a null array, clears the null flag, so the column
				// is written as that value.
				_blobHashIsNull = false;
				SetDirty();
			}
		}

		public bool BlobHashIsNull
		{
			get
			{
				return _blobHashIsNull;
			}			
			set
			{
				// Only true is accepted. The way to leave the null state is to assign BlobHash.
				if (value != true)
				{
					throw new System.ArgumentException("Can't set IsNull to false");
				}
				_blobHashIsNull = value;
				SetDirty();
			}
		}

		public byte[] Timestamp
		{
			get
			{
				return _timestamp;
			}			
		}

		//---------------------------------
		// Protected Overridden Methods
		//---------------------------------
		protected override ICollection[] GetChildCollections(bool memoryOnly)
		{
			if (memoryOnly)
			{
				return new ICollection[] {
				};
			}
			return new ICollection[] {
			};
		}

		protected override Obrotro.AccessObjects.DBEntity[] GetParents(bool memoryOnly)
		{
			if (memoryOnly)
			{
				return new Obrotro.AccessObjects.DBEntity[] {
				};
			}
			return new Obrotro.AccessObjects.DBEntity[] {
			};
		}

        /// <summary>
        /// The key is built once, on first use, from the ID at that moment. A later change to ID
        /// does not reach a key that has already been created.
        /// </summary>
        public override object PrimaryKey
        {
            get
            {
                if (_xmlBlobPrimaryKey == null)
                {
                    _xmlBlobPrimaryKey = new XmlBlobPrimaryKeyImpl(this);
                }
                return _xmlBlobPrimaryKey;
            }
        }
		public override string ToString()
		{
			return string.Format(
				"IXmlBlob( IsDirty='{0}', IsNew='{1}', IsDeleted='{2}', ID='{3}', BlobHash='{4}', timestamp='{5}' )",
				IsDirty,
				IsNew,
				IsDeleted,
				_id,
				_blobHashIsNull || _blobHash == null ? "(null)" : _blobHash.ToString(),
				_timestamp);
		}

		//---------------------------------
		// Explicit Interface Implementations
		//---------------------------------
		bool Obrotro.Msam.AccessObjects.IXmlBlob.IsDirty { get { return base.IsDirty; } }
		bool Obrotro.Msam.AccessObjects.IXmlBlob.IsNew { get { return base.IsNew; } }
		bool Obrotro.Msam.AccessObjects.IXmlBlob.IsDeleted { get { return base.IsDeleted; } }
		void Obrotro.Msam.AccessObjects.IXmlBlob.Delete(bool deleteChildren) { base.Delete(deleteChildren); }

	}
}
