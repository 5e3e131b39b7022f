/*
 * Maps one farm settings row to an entity that tracks its own new, dirty and deleted state and
 * owns two child collections, email configs and navigation display names. Stored rows come in
 * through Create, which reads columns by position and may hand back an instance the context
 * already holds. New records come from the internal constructor and start out new and dirty. Every
 * setter marks the entity dirty, and each child collection loads from the context on first read
 * unless the entity is new. Children added before that first read wait in a pending collection and
 * are merged in when the collection is read, while a Guid-only key class gives the entity its
 * identity.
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
	/// Interface FarmSetting
	/// </summary>
	public interface IFarmSetting : IBase,IMgmtBase
	{
		Guid ID { get; set; }
		string Name { get; set; }
		bool CredentialCachingEnabled { get; set; }
		bool MultipleWebInterfaceEnabled { get; set; }
		bool LogEpaScan { get; set; }
		bool LogLogonPageDenials { get; set; }
		bool LogAuthenticationFailure { get; set; }
		bool LogAuthenticationSuccess { get; set; }
		bool LogUserLogoff { get; set; }
		bool LogSessionTimeout { get; set; }
		bool LogResourceAccessSuccess { get; set; }
		bool LogResourceAccessSuccessWebHtmlTypes { get; set; }
		bool LogResourceAccessSuccessWebImages { get; set; }
		bool LogResourceAccessSuccessWebOtherTypes { get; set; }
		bool LogResourceAccessSuccessFileShares { get; set; }
		bool LogResourceAccessSuccessWebEmail { get; set; }
		bool LogResourceAccessDenial { get; set; }
		byte[] Timestamp { get; }
		EmailConfigCollection EmailConfigs { get; }
		/// <summary>
		/// Adds a child without forcing the collection to load; the implementation links the child
		/// to this entity at once.
		/// </summary>
		void AddEmailConfig(IEmailConfig EmailConfig);
		NavigationUIDisplayNameCollection NavigationUIDisplayNames { get; }
		void AddNavigationUIDisplayName(INavigationUIDisplayName NavigationUIDisplayName);
		bool IsDirty { get; }
		bool IsNew { get; }
		bool IsDeleted { get; }
		void Delete(bool recursiveDelete);
	}

	/// <summary>
	/// The ChildType attributes name the same two child types whose collections GetChildCollections
	/// returns.
	/// </summary>
	[ChildType(typeof(EmailConfigImpl))]
	[ChildType(typeof(NavigationUIDisplayNameImpl))]
	internal class FarmSettingImpl : DBEntity, IFarmSetting
	{
		private Guid _id;
		private string _name;
		private bool _credentialCachingEnabled;
		private bool _multipleWebInterfaceEnabled;
		private bool _logEpaScan;
		private bool _logLogonPageDenials;
		private bool _logAuthenticationFailure;
		private bool _logAuthenticationSuccess;
		private bool _logUserLogoff;
		private bool _logSessionTimeout;
		private bool _logResourceAccessSuccess;
		private bool _logResourceAccessSuccessWebHtmlTypes;
		private bool _logResourceAccessSuccessWebImages;
		private bool _logResourceAccessSuccessWebOtherTypes;
		private bool _logResourceAccessSuccessFileShares;
		private bool _logResourceAccessSuccessWebEmail;
		private bool _logResourceAccessDenial;
		private byte[] _timestamp;
		/// <summary>
		/// Key object built from ID on the first read of PrimaryKey and cached from then on.
		/// </summary>
		private object _farmSettingPrimaryKey;
		/// <summary>
		/// _emailConfigs stays null until EmailConfigs is first read; _newEmailConfigs holds
		/// children added before that and is set back to null once they are merged.
		/// </summary>
		private EmailConfigCollection _emailConfigs;
		private EmailConfigCollection _newEmailConfigs;
		/// <summary>
		/// Same loaded and pending pair as the email configs, for navigation display names.
		/// </summary>
		private NavigationUIDisplayNameCollection _navigationUIDisplayNames;
		private NavigationUIDisplayNameCollection _newNavigationUIDisplayNames;

		/// <summary>
		/// Builds an entity from the reader's current row. With a context, the instance returned by
		/// ReplaceIfNeeded is used instead whenever it is not null, so callers must keep the
		/// returned object rather than assume a fresh one.
		/// </summary>
		public static FarmSettingImpl Create(Context context, IDataReader reader)
		{
			FarmSettingImpl farmSetting = new FarmSettingImpl(context, reader);

			if (context == null)
				return farmSetting;

			FarmSettingImpl cached = (FarmSettingImpl) context.ReplaceIfNeeded(farmSetting);

			if (cached == null)
				return farmSetting;

			return cached;
		}

		/// <summary>
		/// Reads columns by position, so the query must return them in this order: 0 ID, 1 Name, 2
		/// to 16 the flags in field declaration order, 17 timestamp. The unboxing casts throw
		/// InvalidCastException if any of these columns is DBNull. Unlike the other constructor, it
		/// calls neither SetNew nor SetDirty.
		/// </summary>
		private FarmSettingImpl(Context context, IDataReader reader)
		{
			Context	= context;
			_id  = (Guid) reader[0];
			_name  = (string) reader[1];
			_credentialCachingEnabled  = (bool) reader[2];
			_multipleWebInterfaceEnabled  = (bool) reader[3];
			_logEpaScan  = (bool) reader[4];
			_logLogonPageDenials  = (bool) reader[5];
			_logAuthenticationFailure  = (bool) reader[6];
			_logAuthenticationSuccess  = (bool) reader[7];
			_logUserLogoff  = (bool) reader[8];
			_logSessionTimeout  = (bool) reader[9];
			_logResourceAccessSuccess  = (bool) reader[10];
			_logResourceAccessSuccessWebHtmlTypes  = (bool) reader[11];
			_logResourceAccessSuccessWebImages  = (bool) reader[12];
			_logResourceAccessSuccessWebOtherTypes  = (bool) reader[13];
			_logResourceAccessSuccessFileShares  = (bool) reader[14];
			_logResourceAccessSuccessWebEmail  = (bool) reader[15];
			_logResourceAccessDenial  = (bool) reader[16];
			_timestamp  = (byte[]) reader[17];
		}

		/// <summary>
		/// Builds a record that is not yet stored. It calls SetNew and SetDirty and leaves Context
		/// and the timestamp unset, so both child collections start empty instead of loading from
		/// the database.
		/// </summary>
		internal FarmSettingImpl (
			Guid ID,
			string Name,
			bool CredentialCachingEnabled,
			bool MultipleWebInterfaceEnabled,
			bool LogEpaScan,
			bool LogLogonPageDenials,
			bool LogAuthenticationFailure,
			bool LogAuthenticationSuccess,
			bool LogUserLogoff,
			bool LogSessionTimeout,
			bool LogResourceAccessSuccess,
			bool LogResourceAccessSuccessWebHtmlTypes,
			bool LogResourceAccessSuccessWebImages,
			bool LogResourceAccessSuccessWebOtherTypes,
			bool LogResourceAccessSuccessFileShares,
			bool LogResourceAccessSuccessWebEmail,
			bool LogResourceAccessDenial
		)
		{
			_id = ID;
			_name = Name;
			_credentialCachingEnabled = CredentialCachingEnabled;
			_multipleWebInterfaceEnabled = MultipleWebInterfaceEnabled;
			_logEpaScan = LogEpaScan;
			_logLogonPageDenials = LogLogonPageDenials;
			_logAuthenticationFailure = LogAuthenticationFailure;
			_logAuthenticationSuccess = LogAuthenticationSuccess;
			_logUserLogoff = LogUserLogoff;
			_logSessionTimeout = LogSessionTimeout;
			_logResourceAccessSuccess = LogResourceAccessSuccess;
			_logResourceAccessSuccessWebHtmlTypes = LogResourceAccessSuccessWebHtmlTypes;
			_logResourceAccessSuccessWebImages = LogResourceAccessSuccessWebImages;
			_logResourceAccessSuccessWebOtherTypes = LogResourceAccessSuccessWebOtherTypes;
			_logResourceAccessSuccessFileShares = LogResourceAccessSuccessFileShares;
			_logResourceAccessSuccessWebEmail = LogResourceAccessSuccessWebEmail;
			_logResourceAccessDenial = LogResourceAccessDenial;
			SetNew();
			SetDirty();
		}

		/// <summary>
		/// Changing ID marks the entity dirty but does not update a key already cached by
		/// PrimaryKey or the FarmSettingID already copied into children.
		/// </summary>
		public Guid ID
		{
			get { return _id; }
			set {
				_id  = value;
				SetDirty();
			}
		}

		/// <summary>
		/// Rejects null with ArgumentNullException; an empty string is accepted.
		/// </summary>
		public string Name
		{
			get { return _name; }
			set {
				if (value == null)
					throw new ArgumentNullException();
				_name  = value;
				SetDirty();
			}
		}

		/// <summary>
		/// This setter and every setter below call SetDirty even when the new value equals the old
		/// one.
		/// </summary>
		public bool CredentialCachingEnabled
		{
			get { return _credentialCachingEnabled; }
			set {
				_credentialCachingEnabled  = value;
				SetDirty();
			}
		}

		public bool MultipleWebInterfaceEnabled
		{
			get { return _multipleWebInterfaceEnabled; }
			set {
				_multipleWebInterfaceEnabled  = value;
				SetDirty();
			}
		}

		public bool LogEpaScan
		{
			get { return _logEpaScan; }
			set {
				_logEpaScan  = value;
				SetDirty();
			}
		}

		public bool LogLogonPageDenials
		{
			get { return _logLogonPageDenials; }
			set {
				_logLogonPageDenials  = value;
				SetDirty();
			}
		}

		public bool LogAuthenticationFailure
		{
			get { return _logAuthenticationFailure; }
			set {
				_logAuthenticationFailure  = value;
				SetDirty();
			}
		}

		public bool LogAuthenticationSuccess
		{
			get { return _logAuthenticationSuccess; }
			set {
				_logAuthenticationSuccess  = value;
				SetDirty();
			}
		}

		public bool LogUserLogoff
		{
			get { return _logUserLogoff; }
			set {
				_logUserLogoff  = value;
				SetDirty();
			}
		}

		public bool LogSessionTimeout
		{
			get { return _logSessionTimeout; }
			set {
				_logSessionTimeout  = value;
				SetDirty();
			}
		}

		public bool LogResourceAccessSuccess
		{
			get { return _logResourceAccessSuccess; }
			set {
				_logResourceAccessSuccess  = value;
				SetDirty();
			}
		}

		public bool LogResourceAccessSuccessWebHtmlTypes
		{
			get { return _logResourceAccessSuccessWebHtmlTypes; }
			set {
				_logResourceAccessSuccessWebHtmlTypes  = value;
				SetDirty();
			}
		}

		public bool LogResourceAccessSuccessWebImages
		{
			get { return _logResourceAccessSuccessWebImages; }
			set {
				_logResourceAccessSuccessWebImages  = value;
				SetDirty();
			}
		}

		public bool LogResourceAccessSuccessWebOtherTypes
		{
			get { return _logResourceAccessSuccessWebOtherTypes; }
			set {
				_logResourceAccessSuccessWebOtherTypes  = value;
				SetDirty();
			}
		}

		public bool LogResourceAccessSuccessFileShares
		{
			get { return _logResourceAccessSuccessFileShares; }
			set {
				_logResourceAccessSuccessFileShares  = value;
				SetDirty();
			}
		}

		public bool LogResourceAccessSuccessWebEmail
		{
			get { return _logResourceAccessSuccessWebEmail; }
			set {
				_logResourceAccessSuccessWebEmail  = value;
				SetDirty();
			}
		}

		public bool LogResourceAccessDenial
		{
			get { return _logResourceAccessDenial; }
			set {
				_logResourceAccessDenial  = value;
				SetDirty();
			}
		}

		/// <summary>
		/// Read-only; only the reader constructor sets it, so it stays null for a record built by
		/// the internal constructor.
		/// </summary>
		public byte[] Timestamp
		{
			get { return _timestamp; }
		}


		/// <summary>
		/// With memoryOnly the fields are returned as they stand, which may be null when a
		/// collection was never read, and nothing is loaded. Otherwise the properties are used,
		/// which load from the context and merge pending children first.
		/// </summary>
		protected override ICollection[] GetChildCollections(bool memoryOnly)
		{
			if (memoryOnly)
				return new ICollection[]{
					_emailConfigs,
					_navigationUIDisplayNames
				};
			else
				return new ICollection[]{
					this.EmailConfigs,
					this.NavigationUIDisplayNames
				};
		}


		/// <summary>
		/// The entity has no parent entities, so both modes return an empty array.
		/// </summary>
		protected override DBEntity[] GetParents(bool memoryOnly)
		{
			if (memoryOnly)
				return new DBEntity[] { };
			else
				return new DBEntity[] { };
		}
		
		/// <summary>
		/// The key copies ID when it is first built, so a later change to ID is not reflected in
		/// the cached key.
		/// </summary>
		public override object PrimaryKey
		{
			get {
				if (_farmSettingPrimaryKey == null)
					_farmSettingPrimaryKey = new FarmSettingPrimaryKeyImpl(this);
				return _farmSettingPrimaryKey;
			}
		}

		/// <summary>
		/// Loads the collection on first read, attaches the link handler, then merges any children
		/// queued by AddEmailConfig.
		/// </summary>
		public EmailConfigCollection EmailConfigs
		{
			get {
				if (_emailConfigs == null)
				{
					// A new entity, or one without a context, has nothing stored to load, so it
					// gets an empty collection.
					if ( !IsNew && Context != null )
						_emailConfigs = ((Context) base.Context).EmailConfig.GetByFarmSettingID(ID);
					else 
						_emailConfigs = new EmailConfigCollection();

					// The handler is attached once, when the collection is created, so children
					// added to it later are linked to this entity.
					_emailConfigs.Added += new EmailConfigAddedDelegate(EmailConfigAdded);
				}

				// Queued children are moved in on the first read that finds them and the pending
				// collection is dropped, so each is merged only once.
				if (_newEmailConfigs != null)
				{
					foreach (IEmailConfig EmailConfig in _newEmailConfigs)
						_emailConfigs.Add(EmailConfig);
					_newEmailConfigs = null;
				}

				return _emailConfigs;
			}
		}

		/// <summary>
		/// Once the collection is loaded the child goes straight in. Before that it is queued in a
		/// pending collection carrying the same handler, so the child is linked immediately and
		/// adding does not force a load.
		/// </summary>
		public void AddEmailConfig(IEmailConfig EmailConfig)
		{
			if (_emailConfigs != null)
			{
				_emailConfigs.Add(EmailConfig);
			}
			else
			{
				if (_newEmailConfigs == null)
				{
					_newEmailConfigs = new EmailConfigCollection();
					_newEmailConfigs.Added += new EmailConfigAddedDelegate(EmailConfigAdded);
				}
				_newEmailConfigs.Add(EmailConfig);
			}
		}

		/// <summary>
		/// Follows the same lazy-load and merge steps as EmailConfigs, with its own pending
		/// collection and handler.
		/// </summary>
		public NavigationUIDisplayNameCollection NavigationUIDisplayNames
		{
			get {
				if (_navigationUIDisplayNames == null)
				{
					if ( !IsNew && Context != null )
						_navigationUIDisplayNames = ((Context) base.Context).NavigationUIDisplayName.GetByFarmSettingID(ID);
					else 
						_navigationUIDisplayNames = new NavigationUIDisplayNameCollection();

					_navigationUIDisplayNames.Added += new NavigationUIDisplayNameAddedDelegate(NavigationUIDisplayNameAdded);
				}

				if (_newNavigationUIDisplayNames != null)
				{
					foreach (INavigationUIDisplayName NavigationUIDisplayName in _newNavigationUIDisplayNames)
						_navigationUIDisplayNames.Add(NavigationUIDisplayName);
					_newNavigationUIDisplayNames = null;
				}

				return _navigationUIDisplayNames;
			}
		}

		/// <summary>
		/// Same as AddEmailConfig for navigation display names: a direct add once loaded, queued
		/// otherwise.
		/// </summary>
		public void AddNavigationUIDisplayName(INavigationUIDisplayName NavigationUIDisplayName)
		{
			if (_navigationUIDisplayNames != null)
			{
				_navigationUIDisplayNames.Add(NavigationUIDisplayName);
			}
			else
			{
				if (_newNavigationUIDisplayNames == null)
				{
					_newNavigationUIDisplayNames = new NavigationUIDisplayNameCollection();
					_newNavigationUIDisplayNames.Added += new NavigationUIDisplayNameAddedDelegate(NavigationUIDisplayNameAdded);
				}
				_newNavigationUIDisplayNames.Add(NavigationUIDisplayName);
			}
		}

		/// <summary>
		/// Links a newly added child to this entity: it copies the current ID into the child's
		/// FarmSettingID, sets its back reference and passes this entity's context on through
		/// PropagateContext. The Guid is copied by value, so a later change to ID does not reach
		/// children already linked.
		/// </summary>
		private void EmailConfigAdded(EmailConfigImpl child)
		{
			child.FarmSettingID  = this.ID;
			child.FarmSetting  = this;
			DBEntity.PropagateContext(this, child);
		}

		private void NavigationUIDisplayNameAdded(NavigationUIDisplayNameImpl child)
		{
			child.FarmSettingID  = this.ID;
			child.FarmSetting  = this;
			DBEntity.PropagateContext(this, child);
		}
	
		/// <summary>
		/// The timestamp array is formatted by its own ToString, which gives its type name rather
		/// than the bytes, or an empty string when it is null.
		/// </summary>
		public override string ToString()
		{
			return String.Format(
				@"IFarmSetting( IsDirty='{0}', IsNew='{1}', IsDeleted='{2}', ID='{3}', Name='{4}', CredentialCachingEnabled='{5}', MultipleWebInterfaceEnabled='{6}', LogEpaScan='{7}', LogLogonPageDenials='{8}', LogAuthenticationFailure='{9}', LogAuthenticationSuccess='{10}', LogUserLogoff='{11}', LogSessionTimeout='{12}', LogResourceAccessSuccess='{13}', LogResourceAccessSuccessWebHtmlTypes='{14}', LogResourceAccessSuccessWebImages='{15}', LogResourceAccessSuccessWebOtherTypes='{16}', LogResourceAccessSuccessFileShares='{17}', LogResourceAccessSuccessWebEmail='{18}', LogResourceAccessDenial='{19}', timestamp='{20}' )",
				IsDirty, IsNew, IsDeleted, _id, _name, _credentialCachingEnabled, _multipleWebInterfaceEnabled, _logEpaScan, _logLogonPageDenials, _logAuthenticationFailure, _logAuthenticationSuccess, _logUserLogoff, _logSessionTimeout, _logResourceAccessSuccess, _logResourceAccessSuccessWebHtmlTypes, _logResourceAccessSuccessWebImages, _logResourceAccessSuccessWebOtherTypes, _logResourceAccessSuccessFileShares, _logResourceAccessSuccessWebEmail, _logResourceAccessDenial, _timestamp
			);
		}
		/// <summary>
		/// These explicit interface members forward to DBEntity, so callers holding IFarmSetting
		/// see the base entity's state and deletion.
		/// </summary>
		bool IFarmSetting.IsDirty
		{
			get { return base.IsDirty; }
		}

		bool IFarmSetting.IsNew
		{
			get { return base.IsNew; }
		}

		bool IFarmSetting.IsDeleted
		{
			get { return base.IsDeleted; }
		}

		void IFarmSetting.Delete(bool recursiveDelete)
		{
			base.Delete(recursiveDelete);
		}
	}

	/// <summary>
	/// Key made only of the ID, copied when the key is created. CompareTo orders by Guid and throws
	/// ArgumentException for null or another type.
	/// </summary>
	internal class FarmSettingPrimaryKeyImpl: IComparable
	{
		private Guid _id;

		public FarmSettingPrimaryKeyImpl(IFarmSetting FarmSetting)
		{
			_id = FarmSetting.ID;
		}

		public int CompareTo(Object o)
		{
			FarmSettingPrimaryKeyImpl pk = o as FarmSettingPrimaryKeyImpl;
			if (pk == null)
				throw new ArgumentException("bad parameter passed to FarmSettingPrimaryKeyImpl.CompareTo", "o");

			int result = 0;

			result = _id.CompareTo(pk._id);

			return result;
		}

		/// <summary>
		/// Hashes the same Guid that Equals compares, so equal keys give equal hash codes.
		/// </summary>
		public override int GetHashCode()
		{
			return _id.GetHashCode();

		}

		/// <summary>
		/// Equals goes through CompareTo; null or a foreign type is not equal.
		/// </summary>
		public override bool Equals (Object o)
		{
			return o is FarmSettingPrimaryKeyImpl && this.CompareTo(o) == 0;
		}
	}
} // Obrotro.Msam.AccessObjects
