/*
 * Maps one file type association row to an entity with new, dirty and deleted tracking and no
 * parents or children. Stored rows come in through Create, which may hand back an instance the
 * context already holds, while new records come from the internal constructor and start new and
 * dirty. The nullable cookie hash is kept as a byte array plus a separate IsNull flag, set from
 * DBNull on read and cleared by assigning the hash. A Guid-only key class supplies identity for
 * comparison and hashing.
 */
using System;
using System.Data;
using System.Collections;
using System.Security.Cryptography.X509Certificates;
using Obrotro.AccessObjects;
using Obrotro.AccessObjects.Interfaces;
using Obrotro.ManagementInfrastructure.Agent;

namespace Obrotro.Msam.AccessObjects
{
	/// <summary>
	/// Interface FileTypeAssociation
	/// </summary>
	public interface IFileTypeAssociation : IBase,IMgmtBase
	{
		Guid ID { get; set; }
		Guid MasterSessionID { get; set; }
		DateTime ExpirationTime { get; set; }
		string Url { get; set; }
		byte[] CookieDataHash { get; set; }
		bool CookieDataHashIsNull { get; set; }
		string Root { get; set; }
		Guid MessageID { get; set; }
		string AttachID { get; set; }
		byte[] Timestamp { get; }
		bool IsDirty { get; }
		bool IsNew { get; }
		bool IsDeleted { get; }
		void Delete(bool recursiveDelete);
	}

	internal class FileTypeAssociationImpl : DBEntity, IFileTypeAssociation
	{
		private Guid _id;
		private Guid _masterSessionID;
		private DateTime _expirationTime;
		private string _url;
		private byte[] _cookieDataHash;
		private bool _cookieDataHashIsNull;
		private string _root;
		private Guid _messageID;
		private string _attachID;
		private byte[] _timestamp;
		private object _fileTypeAssociationPrimaryKey;

		/// <summary>
		/// Same flow as the other entities: with a context, a non-null result of ReplaceIfNeeded
		/// replaces the freshly read instance.
		/// </summary>
		public static FileTypeAssociationImpl Create(Context context, IDataReader reader)
		{
			FileTypeAssociationImpl fileTypeAssociation = new FileTypeAssociationImpl(context, reader);

			if (context == null)
				return fileTypeAssociation;

			FileTypeAssociationImpl cached = (FileTypeAssociationImpl) context.ReplaceIfNeeded(fileTypeAssociation);

			if (cached == null)
				return fileTypeAssociation;

			return cached;
		}

		/// <summary>
		/// Columns 0 to 8 are read by position in field declaration order. Only column 4, the
		/// cookie hash, is checked for DBNull; a DBNull in any other column makes its cast throw
		/// InvalidCastException.
		/// </summary>
		private FileTypeAssociationImpl(Context context, IDataReader reader)
		{
			Context	= context;
			_id  = (Guid) reader[0];
			_masterSessionID  = (Guid) reader[1];
			_expirationTime  = (DateTime) reader[2];
			_url  = (string) reader[3];
			// On DBNull the flag is set and _cookieDataHash stays null.
			if (reader.IsDBNull(4)) {
				_cookieDataHashIsNull = true;} else {
			_cookieDataHash  = (byte[]) reader[4];
				_cookieDataHashIsNull = false;
			}
			_root  = (string) reader[5];
			_messageID  = (Guid) reader[6];
			_attachID  = (string) reader[7];
			_timestamp  = (byte[]) reader[8];
		}

		/// <summary>
		/// Takes no cookie hash parameter, so a new record starts with the hash flagged null until
		/// CookieDataHash is assigned.
		/// </summary>
		internal FileTypeAssociationImpl (
			Guid ID,
			Guid MasterSessionID,
			DateTime ExpirationTime,
			string Url,
			string Root,
			Guid MessageID,
			string AttachID
		)
		{
			_id = ID;
			_masterSessionID = MasterSessionID;
			_expirationTime = ExpirationTime;
			_url = Url;
			_cookieDataHashIsNull = true;
			_root = Root;
			_messageID = MessageID;
			_attachID = AttachID;
			SetNew();
			SetDirty();
		}

		public Guid ID
		{
			get { return _id; }
			set {
				_id  = value;
				SetDirty();
			}
		}

		public Guid MasterSessionID
		{
			get { return _masterSessionID; }
			set {
				_masterSessionID  = value;
				SetDirty();
			}
		}

		public DateTime ExpirationTime
		{
			get { return _expirationTime; }
			set {
				_expirationTime  = value;
				SetDirty();
			}
		}

		/// <summary>
		/// Url, Root and AttachID all reject null with ArgumentNullException.
		/// </summary>
		public string Url
		{
			get { return _url; }
			set {
				if (value == null)
					throw new ArgumentNullException();
				_url  = value;
				SetDirty();
			}
		}

		/// <summary>
		/// Any assignment, including null, clears the IsNull flag; assigning the hash is the only
		/// way to turn the flag off.
		/// </summary>
		public byte[] CookieDataHash
		{
			get { return _cookieDataHash; }
			set { _cookieDataHash  = value;
				_cookieDataHashIsNull = false;
				SetDirty();
			}
		}

		/// <summary>
		/// Only true is accepted; false throws ArgumentException. Setting true leaves any bytes in
		/// _cookieDataHash in place, so CookieDataHash still returns them while the flag marks the
		/// value as null.
		/// </summary>
		public bool CookieDataHashIsNull
		{
			get { return _cookieDataHashIsNull; }
			set {
				if (!(value))
					throw new ArgumentException("Can't set IsNull to false");
				
				_cookieDataHashIsNull = value;
				SetDirty();
			}
		}

		public string Root
		{
			get { return _root; }
			set {
				if (value == null)
					throw new ArgumentNullException();
				_root  = value;
				SetDirty();
			}
		}

		public Guid MessageID
		{
			get { return _messageID; }
			set {
				_messageID  = value;
				SetDirty();
			}
		}

		public string AttachID
		{
			get { return _attachID; }
			set {
				if (value == null)
					throw new ArgumentNullException();
				_attachID  = value;
				SetDirty();
			}
		}

		public byte[] Timestamp
		{
			get { return _timestamp; }
		}


		/// <summary>
		/// There are no child collections here and no parents below, so both modes return empty
		/// arrays.
		/// </summary>
		protected override ICollection[] GetChildCollections(bool memoryOnly)
		{
			if (memoryOnly)
				return new ICollection[]{
				};
			else
				return new ICollection[]{
				};
		}


		protected override DBEntity[] GetParents(bool memoryOnly)
		{
			if (memoryOnly)
				return new DBEntity[] { };
			else
				return new DBEntity[] { };
		}
		
		/// <summary>
		/// Built from ID on first read and cached, so a later ID change does not alter it.
		/// </summary>
		public override object PrimaryKey
		{
			get {
				if (_fileTypeAssociationPrimaryKey == null)
					_fileTypeAssociationPrimaryKey = new FileTypeAssociationPrimaryKeyImpl(this);
				return _fileTypeAssociationPrimaryKey;
			}
		}

		public override string ToString()
		{
			// The cookie hash is shown as "(null)" when flagged or assigned null. Otherwise the
			// array's ToString gives its type name, not its bytes.
			return String.Format(
				@"IFileTypeAssociation( IsDirty='{0}', IsNew='{1}', IsDeleted='{2}', ID='{3}', MasterSessionID='{4}', ExpirationTime='{5}', Url='{6}', CookieDataHash='{7}', Root='{8}', MessageID='{9}', AttachID='{10}', timestamp='{11}' )",
				IsDirty, IsNew, IsDeleted, _id, _masterSessionID, _expirationTime, _url, _cookieDataHashIsNull || _cookieDataHash == null ? "(null)" : _cookieDataHash.ToString(), _root, _messageID, _attachID, _timestamp
			);
		}
		/// <summary>
		/// These explicit interface members forward to DBEntity for state and deletion.
		/// </summary>
		bool IFileTypeAssociation.IsDirty
		{
			get { return base.IsDirty; }
		}

		bool IFileTypeAssociation.IsNew
		{
			get { return base.IsNew; }
		}

		bool IFileTypeAssociation.IsDeleted
		{
			get { return base.IsDeleted; }
		}

		void IFileTypeAssociation.Delete(bool recursiveDelete)
		{
			base.Delete(recursiveDelete);
		}
	}

	/// <summary>
	/// Key made of the ID only. CompareTo throws ArgumentException for null or a foreign type;
	/// Equals returns false.
	/// </summary>
	internal class FileTypeAssociationPrimaryKeyImpl: IComparable
	{
		private Guid _id;

		public FileTypeAssociationPrimaryKeyImpl(IFileTypeAssociation FileTypeAssociation)
		{
			_id = FileTypeAssociation.ID;
		}

		public int CompareTo(Object o)
		{
			FileTypeAssociationPrimaryKeyImpl pk = o as FileTypeAssociationPrimaryKeyImpl;
			if (pk == null)
				throw new ArgumentException("bad parameter passed to FileTypeAssociationPrimaryKeyImpl.CompareTo", "o");

			int result = 0;

			result = _id.CompareTo(pk._id);

			return result;
		}

		public override int GetHashCode()
		{
			return _id.GetHashCode();

		}

		public override bool Equals (Object o)
		{
			return o is FileTypeAssociationPrimaryKeyImpl && this.CompareTo(o) == 0;
		}
	}
} // Obrotro.Msam.AccessObjects
