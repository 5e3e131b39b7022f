using System;
using System.Collections;
using System.Data;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
    /// <summary>The AccessPoint class.</summary>
    /// <remarks>
    /// <para>
    /// Use this as a hard-typed restricted interface to AccessPoints.
    /// </para>
    /// </remarks>
    [ChildType(typeof(AccessPointDomainImpl))]
    [ChildType(typeof(AccessPointPSFarmImpl))]
    [ChildType(typeof(JavaClientPackage2Impl))]
    internal class AccessPointImpl : DBEntity, IAccessPoint
    {
        private Guid _id;

        private string _name;

        private string _description;
        private bool _descriptionIsNull;

        private int _accessMode;

        private bool _autoLaunchHighestPriorityHomePageApp;

        private bool _enableSmoothRoamingAtLogin;

        private bool _enableSmoothRoamingReconnectViaButton;

        private bool _enableSmoothRoamingDisconnectViaButton;

        private bool _smoothRoamingReconnectViaButtonForDisconnectedSessionsOnly;

        private bool _enableSmoothRoamingAtLogout;

        private string _clientDownloadIcaClient;

        private bool _automaticClientDownload;

        private bool _useJavaPrivateCertificate;

        private string _javaPrivateCertificate;

        private bool _useCustomCertificatePackage;

        private string _customCertificatePackage;

        private bool _allowCustomSound;

        private string _soundSettings;

        private bool _allowCustomWindowColor;

        private string _windowColorSettings;

        private bool _allowCustomWindowSize;

        private string _windowSizeSettings;

        private int _windowSizeWidth;

        private int _windowSizeHeight;

        private int _windowSizePercent;

        private int _sequenceNumber;

        private int _sequenceNumberEx;

        private int _passwordExpirationPromptDays;

        private string _domainConfigType;

        private int _vpnClientTimeout;

        private int _vpnClientTrafficTimeout;

        private int _vpnClientMouseKeyboardTimeout;

        private string _adminSpecifiedDomain;
        private bool _adminSpecifiedDomainIsNull;

        private string _authenticationMethod;

        private string _groupAuthorityType;

        private Guid _authenticationProfileID;

        private Guid _groupAuthorityProfileID;

        private bool _enablePassthroughActiveDirectoryCredentials;

        private string _defaultPassthroughActiveDirectoryDomain;

        private bool _shareAuthorizerAndAuthenticatorPassword;

        private bool _allowExternalAccess;

        private byte[] _timestamp;

        private object _accessPointPrimaryKey;

        private AccessPointDomainCollection _accessPointDomains;

        private AccessPointDomainCollection _newAccessPointDomains;

        private AccessPointPSFarmCollection _accessPointPSFarms;

        private AccessPointPSFarmCollection _newAccessPointPSFarms;

        private JavaClientPackage2Collection _javaClientPackage2s;

        private JavaClientPackage2Collection _newJavaClientPackage2s;

        private PSFarmCollection _psFarms;

        public static AccessPointImpl Create(Context context, IDataReader reader)
        {
            var newObj = new AccessPointImpl(context, reader);

            // When we make these objects, it may be because we did a query
            // that joins, not requests from base table.  So we need to see
            // if we are replacing an in-context object that does not have
            // the same values that we just read from the database.
            //
            // Note that if ReplaceIfNeeded moves an old object forward, it
            // will return the old one.  This is because we are creating a
            // new one and tossing it.  We could do it the other way, and
            // toss the old one, put this one in the context and return it,
            // but that would mean we would not keep the old objects alive.
            var cached = (context == null) ? null :
                (AccessPointImpl)context.ReplaceIfNeeded(newObj);
            // A null from ReplaceIfNeeded means the new object is the one to use. Otherwise the
            // instance already held by the context is returned, and the one just built is
            // discarded.
            return (cached == null) ? newObj : cached;
        }

        /// <summary>Constructor for after DB fetch.</summary>
        private AccessPointImpl(Context context, IDataReader reader)
        {
            Context = context;

            _id = (Guid)reader[0];
            _name = (string)reader[1];
            // A NULL description leaves _description at its default value, and only the flag
            // records the null. Readers should check DescriptionIsNull before trusting
            // Description.
            if (reader.IsDBNull(2))
            {
                _descriptionIsNull = true;;
            }
            else
            {
                _description = (string)reader[2]; _descriptionIsNull = false;
            }
            _accessMode = (int)reader[3];
            _autoLaunchHighestPriorityHomePageApp = (bool)reader[4];
            _enableSmoothRoamingAtLogin = (bool)reader[5];
            _enableSmoothRoamingReconnectViaButton = (bool)reader[6];
            _enableSmoothRoamingDisconnectViaButton = (bool)reader[7];
            _smoothRoamingReconnectViaButtonForDisconnectedSessionsOnly = (bool)reader[8];
            _enableSmoothRoamingAtLogout = (bool)reader[9];
            _clientDownloadIcaClient = (string)reader[10];
            _automaticClientDownload = (bool)reader[11];
            _useJavaPrivateCertificate = (bool)reader[12];
            _javaPrivateCertificate = (string)reader[13];
            _useCustomCertificatePackage = (bool)reader[14];
            _customCertificatePackage = (string)reader[15];
            _allowCustomSound = (bool)reader[16];
            _soundSettings = (string)reader[17];
            _allowCustomWindowColor = (bool)reader[18];
            _windowColorSettings = (string)reader[19];
            _allowCustomWindowSize = (bool)reader[20];
            _windowSizeSettings = (string)reader[21];
            _windowSizeWidth = (int)reader[22];
            _windowSizeHeight = (int)reader[23];
            _windowSizePercent = (int)reader[24];
            _sequenceNumber = (int)reader[25];
            _sequenceNumberEx = (int)reader[26];
            _passwordExpirationPromptDays = (int)reader[27];
            _domainConfigType = (string)reader[28];
            _vpnClientTimeout = (int)reader[29];
            _vpnClientTrafficTimeout = (int)reader[30];
            _vpnClientMouseKeyboardTimeout = (int)reader[31];
            // Same rule as Description: a NULL value leaves the string unset and sets only the
            // flag.
            if (reader.IsDBNull(32))
            {
                _adminSpecifiedDomainIsNull = true;;
            }
            else
            {
                _adminSpecifiedDomain = (string)reader[32]; _adminSpecifiedDomainIsNull = false;
            }
            _authenticationMethod = (string)reader[33];
            _groupAuthorityType = (string)reader[34];
            _authenticationProfileID = (Guid)reader[35];
            _groupAuthorityProfileID = (Guid)reader[36];
            _enablePassthroughActiveDirectoryCredentials = (bool)reader[37];
            _defaultPassthroughActiveDirectoryDomain = (string)reader[38];
            _shareAuthorizerAndAuthenticatorPassword = (bool)reader[39];
            _allowExternalAccess = (bool)reader[40];
            // The row-version bytes are kept as read. This object never changes them, and the
            // Timestamp property only exposes them.
            _timestamp = (byte[])reader[41];
        }

        /// <summary>Constructor for CreateNew command.</summary>
        internal AccessPointImpl(Guid ID, string Name, int AccessMode,
            bool AutoLaunchHighestPriorityHomePageApp,
            bool EnableSmoothRoamingAtLogin,
            bool EnableSmoothRoamingReconnectViaButton,
            bool EnableSmoothRoamingDisconnectViaButton,
            bool SmoothRoamingReconnectViaButtonForDisconnectedSessionsOnly,
            bool EnableSmoothRoamingAtLogout, string ClientDownloadIcaClient,
            bool AutomaticClientDownload, bool UseJavaPrivateCertificate,
            string JavaPrivateCertificate, bool UseCustomCertificatePackage,
            string CustomCertificatePackage, bool AllowCustomSound,
            string SoundSettings, bool AllowCustomWindowColor,
            string WindowColorSettings, bool AllowCustomWindowSize,
            string WindowSizeSettings, int WindowSizeWidth,
            int WindowSizeHeight, int WindowSizePercent, int SequenceNumber,
            int SequenceNumberEx, int PasswordExpirationPromptDays,
            string DomainConfigType, int VpnClientTimeout,
            int VpnClientTrafficTimeout, int VpnClientMouseKeyboardTimeout,
            string AuthenticationMethod, string GroupAuthorityType,
            Guid AuthenticationProfileID, Guid GroupAuthorityProfileID,
            bool EnablePassthroughActiveDirectoryCredentials,
            string DefaultPassthroughActiveDirectoryDomain,
            bool ShareAuthorizerAndAuthenticatorPassword,
            bool AllowExternalAccess)
        {
            _id = ID;
            _name = Name;
            // can't set _description to null so set the flag
            _descriptionIsNull = true;;
            _accessMode = AccessMode;
            _autoLaunchHighestPriorityHomePageApp =
                AutoLaunchHighestPriorityHomePageApp;
            _enableSmoothRoamingAtLogin = EnableSmoothRoamingAtLogin;
            _enableSmoothRoamingReconnectViaButton =
                EnableSmoothRoamingReconnectViaButton;
            _enableSmoothRoamingDisconnectViaButton =
                EnableSmoothRoamingDisconnectViaButton;
            _smoothRoamingReconnectViaButtonForDisconnectedSessionsOnly =
                SmoothRoamingReconnectViaButtonForDisconnectedSessionsOnly;
            _enableSmoothRoamingAtLogout = EnableSmoothRoamingAtLogout;
            _clientDownloadIcaClient = ClientDownloadIcaClient;
            _automaticClientDownload = AutomaticClientDownload;
            _useJavaPrivateCertificate = UseJavaPrivateCertificate;
            _javaPrivateCertificate = JavaPrivateCertificate;
            _useCustomCertificatePackage = UseCustomCertificatePackage;
            _customCertificatePackage = CustomCertificatePackage;
            _allowCustomSound = AllowCustomSound;
            _soundSettings = SoundSettings;
            _allowCustomWindowColor = AllowCustomWindowColor;
            _windowColorSettings = WindowColorSettings;
            _allowCustomWindowSize = AllowCustomWindowSize;
            _windowSizeSettings = WindowSizeSettings;
            _windowSizeWidth = WindowSizeWidth;
            _windowSizeHeight = WindowSizeHeight;
            _windowSizePercent = WindowSizePercent;
            _sequenceNumber = SequenceNumber;
            _sequenceNumberEx = SequenceNumberEx;
            _passwordExpirationPromptDays = PasswordExpirationPromptDays;
            _domainConfigType = DomainConfigType;
            _vpnClientTimeout = VpnClientTimeout;
            _vpnClientTrafficTimeout = VpnClientTrafficTimeout;
            _vpnClientMouseKeyboardTimeout = VpnClientMouseKeyboardTimeout;
            // can't set _adminSpecifiedDomain to null so set the flag
            _adminSpecifiedDomainIsNull = true;;
            _authenticationMethod = AuthenticationMethod;
            _groupAuthorityType = GroupAuthorityType;
            _authenticationProfileID = AuthenticationProfileID;
            _groupAuthorityProfileID = GroupAuthorityProfileID;
            _enablePassthroughActiveDirectoryCredentials =
                EnablePassthroughActiveDirectoryCredentials;
            _defaultPassthroughActiveDirectoryDomain =
                DefaultPassthroughActiveDirectoryDomain;
            _shareAuthorizerAndAuthenticatorPassword =
                ShareAuthorizerAndAuthenticatorPassword;
            _allowExternalAccess = AllowExternalAccess;

            // order matters
            SetNew();
            SetDirty();
        }

        #region External Operations

        /// <summary>
        /// Changing ID marks the object dirty but does not update children already linked or a
        /// primary key already built.
        /// </summary>
        public Guid ID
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

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                // Name, like the other non-nullable string columns, rejects null. The only
                // nullable strings are Description and AdminSpecifiedDomain, which use IsNull
                // flags.
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                };
                _name = value;
                SetDirty();
            }
        }

        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                // Assigning any value, even null, clears the null flag. To store NULL, set
                // DescriptionIsNull to true instead.
                _description = value;
                _descriptionIsNull = false;
                SetDirty();
            }
        }

        public bool DescriptionIsNull
        {
            get
            {
                return _descriptionIsNull;
            }
            set
            {
                // The flag can only be turned on. It is turned off by assigning Description.
                if (!value)
                {
                    throw new System.ArgumentException("Can't set IsNull to false");
                }
                _descriptionIsNull = value;;
                SetDirty();
            }
        }

        public int AccessMode
        {
            get
            {
                return _accessMode;
            }
            set
            {
                _accessMode = value;
                SetDirty();
            }
        }

        public bool AutoLaunchHighestPriorityHomePageApp
        {
            get
            {
                return _autoLaunchHighestPriorityHomePageApp;
            }
            set
            {
                _autoLaunchHighestPriorityHomePageApp = value;
                SetDirty();
            }
        }

        public bool EnableSmoothRoamingAtLogin
        {
            get
            {
                return _enableSmoothRoamingAtLogin;
            }
            set
            {
                _enableSmoothRoamingAtLogin = value;
                SetDirty();
            }
        }

        public bool EnableSmoothRoamingReconnectViaButton
        {
            get
            {
                return _enableSmoothRoamingReconnectViaButton;
            }
            set
            {
                _enableSmoothRoamingReconnectViaButton = value;
                SetDirty();
            }
        }

        public bool EnableSmoothRoamingDisconnectViaButton
        {
            get
            {
                return _enableSmoothRoamingDisconnectViaButton;
            }
            set
            {
                _enableSmoothRoamingDisconnectViaButton = value;
                SetDirty();
            }
        }

        public bool SmoothRoamingReconnectViaButtonForDisconnectedSessionsOnly
        {
            get
            {
                return _smoothRoamingReconnectViaButtonForDisconnectedSessionsOnly;
            }
            set
            {
                _smoothRoamingReconnectViaButtonForDisconnectedSessionsOnly = value;
                SetDirty();
            }
        }

        public bool EnableSmoothRoamingAtLogout
        {
            get
            {
                return _enableSmoothRoamingAtLogout;
            }
            set
            {
                _enableSmoothRoamingAtLogout = value;
                SetDirty();
            }
        }

        public string ClientDownloadIcaClient
        {
            get
            {
                return _clientDownloadIcaClient;
            }
            set
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                };
                _clientDownloadIcaClient = value;
                SetDirty();
            }
        }

        public bool AutomaticClientDownload
        {
            get
            {
                return _automaticClientDownload;
            }
            set
            {
                _automaticClientDownload = value;
                SetDirty();
            }
        }

        public bool UseJavaPrivateCertificate
        {
            get
            {
                return _useJavaPrivateCertificate;
            }
            set
            {
                _useJavaPrivateCertificate = value;
                SetDirty();
            }
        }

        public string JavaPrivateCertificate
        {
            get
            {
                return _javaPrivateCertificate;
            }
            set
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                };
                _javaPrivateCertificate = value;
                SetDirty();
            }
        }

        public bool UseCustomCertificatePackage
        {
            get
            {
                return _useCustomCertificatePackage;
            }
            set
            {
                _useCustomCertificatePackage = value;
                SetDirty();
            }
        }

        public string CustomCertificatePackage
        {
            get
            {
                return _customCertificatePackage;
            }
            set
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                };
                _customCertificatePackage = value;
                SetDirty();
            }
        }

        public bool AllowCustomSound
        {
            get
            {
                return _allowCustomSound;
            }
            set
            {
                _allowCustomSound = value;
                SetDirty();
            }
        }

        public string SoundSettings
        {
            get
            {
                return _soundSettings;
            }
            set
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                };
                _soundSettings = value;
                SetDirty();
            }
        }

        public bool AllowCustomWindowColor
        {
            get
            {
                return _allowCustomWindowColor;
            }
            set
            {
                _allowCustomWindowColor = value;
                SetDirty();
            }
        }

        public string WindowColorSettings
        {
            get
            {
                return _windowColorSettings;
            }
            set
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                };
                _windowColorSettings = value;
                SetDirty();
            }
        }

        public bool AllowCustomWindowSize
        {
            get
            {
                return _allowCustomWindowSize;
            }
            set
            {
                _allowCustomWindowSize = value;
                SetDirty();
            }
        }

        public string WindowSizeSettings
        {
            get
            {
                return _windowSizeSettings;
            }
            set
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                };
                _windowSizeSettings = value;
                SetDirty();
            }
        }

        public int WindowSizeWidth
        {
            get
            {
                return _windowSizeWidth;
            }
            set
            {
                _windowSizeWidth = value;
                SetDirty();
            }
        }

        public int WindowSizeHeight
        {
            get
            {
                return _windowSizeHeight;
            }
            set
            {
                _windowSizeHeight = value;
                SetDirty();
            }
        }

        public int WindowSizePercent
        {
            get
            {
                return _windowSizePercent;
            }
            set
            {
                _windowSizePercent = value;
                SetDirty();
            }
        }

        public int SequenceNumber
        {
            get
            {
                return _sequenceNumber;
            }
            set
            {
                _sequenceNumber = value;
                SetDirty();
            }
        }

        public int SequenceNumberEx
        {
            get
            {
                return _sequenceNumberEx;
            }
            set
            {
                _sequenceNumberEx = value;
                SetDirty();
            }
        }

        public int PasswordExpirationPromptDays
        {
            get
            {
                return _passwordExpirationPromptDays;
            }
            set
            {
                _passwordExpirationPromptDays = value;
                SetDirty();
            }
        }

        public string DomainConfigType
        {
            get
            {
                return _domainConfigType;
            }
            set
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                };
                _domainConfigType = value;
                SetDirty();
            }
        }

        public int VpnClientTimeout
        {
            get
            {
                return _vpnClientTimeout;
            }
            set
            {
                _vpnClientTimeout = value;
                SetDirty();
            }
        }

        public int VpnClientTrafficTimeout
        {
            get
            {
                return _vpnClientTrafficTimeout;
            }
            set
            {
                _vpnClientTrafficTimeout = value;
                SetDirty();
            }
        }

        public int VpnClientMouseKeyboardTimeout
        {
            get
            {
                return _vpnClientMouseKeyboardTimeout;
            }
            set
            {
                _vpnClientMouseKeyboardTimeout = value;
                SetDirty();
            }
        }

        public string AdminSpecifiedDomain
        {
            get
            {
                return _adminSpecifiedDomain;
            }
            set
            {
                // Assigning any value clears the null flag. To store NULL, set
                // AdminSpecifiedDomainIsNull to true instead.
                _adminSpecifiedDomain = value;
                _adminSpecifiedDomainIsNull = false;
                SetDirty();
            }
        }

        public bool AdminSpecifiedDomainIsNull
        {
            get
            {
                return _adminSpecifiedDomainIsNull;
            }
            set
            {
                // The flag can only be turned on. It is turned off by assigning
                // AdminSpecifiedDomain.
                if (!value)
                {
                    throw new System.ArgumentException("Can't set IsNull to false");
                }
                _adminSpecifiedDomainIsNull = value;;
                SetDirty();
            }
        }

        public string AuthenticationMethod
        {
            get
            {
                return _authenticationMethod;
            }
            set
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                };
                _authenticationMethod = value;
                SetDirty();
            }
        }

        public string GroupAuthorityType
        {
            get
            {
                return _groupAuthorityType;
            }
            set
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                };
                _groupAuthorityType = value;
                SetDirty();
            }
        }

        public Guid AuthenticationProfileID
        {
            get
            {
                return _authenticationProfileID;
            }
            set
            {
                _authenticationProfileID = value;
                SetDirty();
            }
        }

        public Guid GroupAuthorityProfileID
        {
            get
            {
                return _groupAuthorityProfileID;
            }
            set
            {
                _groupAuthorityProfileID = value;
                SetDirty();
            }
        }

        public bool EnablePassthroughActiveDirectoryCredentials
        {
            get
            {
                return _enablePassthroughActiveDirectoryCredentials;
            }
            set
            {
                _enablePassthroughActiveDirectoryCredentials = value;
                SetDirty();
            }
        }

        public string DefaultPassthroughActiveDirectoryDomain
        {
            get
            {
                return _defaultPassthroughActiveDirectoryDomain;
            }
            set
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                };
                _defaultPassthroughActiveDirectoryDomain = value;
                SetDirty();
            }
        }

        public bool ShareAuthorizerAndAuthenticatorPassword
        {
            get
            {
                return _shareAuthorizerAndAuthenticatorPassword;
            }
            set
            {
                _shareAuthorizerAndAuthenticatorPassword = value;
                SetDirty();
            }
        }

        public bool AllowExternalAccess
        {
            get
            {
                return _allowExternalAccess;
            }
            set
            {
                _allowExternalAccess = value;
                SetDirty();
            }
        }

        /// <summary>
        /// Read-only, because the value only ever comes from the database row.
        /// </summary>
        public byte[] Timestamp
        {
            get
            {
                return _timestamp;
            }
        }

        #endregion External Operations

        #region Children and Parents

        /// <summary>Return all the child collections (1:Many).</summary>
        /// <param name="memoryOnly">If false, faults in all children before returning.</param>
        /// <returns>array of child collections</returns>
        protected override ICollection[] GetChildCollections(bool memoryOnly)
        {
            // memoryOnly returns whatever is loaded right now. Any collection that has never been
            // read is null here, and children queued through the Add methods are not included.
            if (memoryOnly)
            {
                ICollection[] cc0 = new ICollection[3];
                cc0[0] = _accessPointDomains;
                cc0[1] = _accessPointPSFarms;
                cc0[2] = _javaClientPackage2s;
                return cc0;
            }
            // Using the properties loads every child collection from the database if needed and
            // merges queued children before they are returned.
            ICollection[] cc = new ICollection[3];
            cc[0] = AccessPointDomains;
            cc[1] = AccessPointPSFarms;
            cc[2] = JavaClientPackage2s;
			return cc;
        }

        /// <summary>Return all the Many:Many relationships.</summary>
        /// <param name="memoryOnly">If false, faults in all parents before returning.</param>
        /// <returns>array of parents</returns>
        protected override DBEntity[] GetParents(bool memoryOnly)
        {
            // AccessPoint has no Many:Many parents, so both branches return an empty array.
            if (memoryOnly)
            {
                return new DBEntity[0];
            }
            return new DBEntity[0];
        }

        #endregion Children and Parents

        #region AccessPointPrimaryKeyImpl

        /// <summary>Gets an AccessPoint's primary key.</summary>
        /// <remarks>
        /// <para>
        /// This should match the primary key of the not-yet-deleted
        /// object in the DB.
        /// </para>
        /// </remarks>
        /// <value>
        /// <para>This is a unique value for this object.</para>
        /// </value>
        public override object PrimaryKey
        {
            get
            {
                // The key is created once and then reused.
                if (_accessPointPrimaryKey == null)
                {
                    _accessPointPrimaryKey = new AccessPointPrimaryKeyImpl(this);
                }
                return _accessPointPrimaryKey;
            }
        }
        #endregion AccessPointPrimaryKeyImpl

        #region Relationships

        #region Collection Accessors

        /// <summary>Gets an AccessPointDomain accessor.</summary>
        /// <value>
        /// <para>A collection of AccessPointDomains.</para>
        /// </value>
        /// <remarks>
        /// <para>
        /// This collection is editable.  To force a refresh from the
        /// database, call collection.Fill.
        /// </para>
        /// <para>
        /// Note that AccessObjects keeps a cache of all the objects you
        /// work with in-memory at any one time, the Context.  To release
        /// members from the context, call context.RemoveUnused.
        /// </para>
        /// </remarks>
        public AccessPointDomainCollection AccessPointDomains
        {
            get
            {
                // The collection is loaded once. A saved object with a context queries by ID. A
                // new object, or one with no context, starts empty, because no rows can exist for
                // it yet.
                if (_accessPointDomains == null)
                {
                    // IsNew is checked first, so a new object never queries for children that
                    // cannot exist yet.
                    if (!IsNew && Context != null)
                    {
                        _accessPointDomains =
                            ((Context)Context).AccessPointDomain.GetByAccessPointID(
                                ID);
                    }
                    else
                    {
                        _accessPointDomains =
                            new AccessPointDomainCollection();
                    }
                    // The Added handler is attached after the collection is built. Each child
                    // added later then gets this parent's ID, a back reference and the context.
                    _accessPointDomains.Added +=
                        AccessPointDomainAdded;
                }
                // Children queued by AddAccessPointDomain before the first load are merged here
                // and the queue is then dropped. Each queued child is raised through Added again
                // on the real collection.
                if (_newAccessPointDomains != null)
                {
                    foreach (IAccessPointDomain c in _newAccessPointDomains)
                    {
                        _accessPointDomains.Add(c);
                    }
                    _newAccessPointDomains = null; // save memory
                }
                return _accessPointDomains;
            }
        }

        /// <summary>Adds a new AccessPointDomain.</summary>
        /// <remarks>
        /// <para>
        /// Note: you shouldn't normally call this function.  Instead, you
        /// should add a new AccessPointDomain to the
        /// AccessPointDomains collection,
        /// and save that.  This will automatically
        /// do the equivalent of calling this method.
        /// </para>
        /// </remarks>
        public void AddAccessPointDomain(IAccessPointDomain AccessPointDomain)
        {
            // Once the collection is loaded, children go straight into it.
            if (_accessPointDomains != null)
            {
                _accessPointDomains.Add(AccessPointDomain);
                return;
            }
            // If we haven't loaded all the objects from the DB yet,
            // we should not do it or we may have to load them from disk
            // just go add a new one, which could be slow with a lot of them.
            // So, we save them for later, and if we fill them from the DB
            // later, we'll add these to the list, then.
            if (_newAccessPointDomains == null)
            {
                _newAccessPointDomains = new AccessPointDomainCollection();
                _newAccessPointDomains.Added +=
                    AccessPointDomainAdded;
            }
            _newAccessPointDomains.Add(AccessPointDomain);
        }

        /// <summary>Gets an AccessPointPSFarm accessor.</summary>
        /// <value>
        /// <para>A collection of AccessPointPSFarms.</para>
        /// </value>
        /// <remarks>
        /// <para>
        /// This collection is editable.  To force a refresh from the
        /// database, call collection.Fill.
        /// </para>
        /// <para>
        /// Note that AccessObjects keeps a cache of all the objects you
        /// work with in-memory at any one time, the Context.  To release
        /// members from the context, call context.RemoveUnused.
        /// </para>
        /// </remarks>
        public AccessPointPSFarmCollection AccessPointPSFarms
        {
            get
            {
                // Loaded and merged by the same rules as AccessPointDomains: a query for a saved
                // object with a context, otherwise empty, with queued children appended once.
                if (_accessPointPSFarms == null)
                {
                    if (!IsNew && Context != null)
                    {
                        _accessPointPSFarms =
                            ((Context)Context).AccessPointPSFarm.GetByAccessPointID(
                                ID);
                    }
                    else
                    {
                        _accessPointPSFarms =
                            new AccessPointPSFarmCollection();
                    }
                    _accessPointPSFarms.Added +=
                        AccessPointPSFarmAdded;
                }
                // Queued farms from AddAccessPointPSFarm are merged on first access and the queue
                // is released.
                if (_newAccessPointPSFarms != null)
                {
                    foreach (IAccessPointPSFarm c in _newAccessPointPSFarms)
                    {
                        _accessPointPSFarms.Add(c);
                    }
                    _newAccessPointPSFarms = null; // save memory
                }
                return _accessPointPSFarms;
            }
        }

        /// <summary>Adds a new AccessPointPSFarm.</summary>
        /// <remarks>
        /// <para>
        /// Note: you shouldn't normally call this function.  Instead, you
        /// should add a new AccessPointPSFarm to the
        /// AccessPointPSFarms collection,
        /// and save that.  This will automatically
        /// do the equivalent of calling this method.
        /// </para>
        /// </remarks>
        public void AddAccessPointPSFarm(IAccessPointPSFarm AccessPointPSFarm)
        {
            // Once the collection is loaded, adding goes straight into it. Otherwise the farm
            // waits in the queue until the collection is first read.
            if (_accessPointPSFarms != null)
            {
                _accessPointPSFarms.Add(AccessPointPSFarm);
                return;
            }
            // If we haven't loaded all the objects from the DB yet,
            // we should not do it or we may have to load them from disk
            // just go add a new one, which could be slow with a lot of them.
            // So, we save them for later, and if we fill them from the DB
            // later, we'll add these to the list, then.
            if (_newAccessPointPSFarms == null)
            {
                _newAccessPointPSFarms = new AccessPointPSFarmCollection();
                _newAccessPointPSFarms.Added +=
                    AccessPointPSFarmAdded;
            }
            _newAccessPointPSFarms.Add(AccessPointPSFarm);
        }

        /// <summary>Gets an JavaClientPackage2 accessor.</summary>
        /// <value>
        /// <para>A collection of JavaClientPackage2s.</para>
        /// </value>
        /// <remarks>
        /// <para>
        /// This collection is editable.  To force a refresh from the
        /// database, call collection.Fill.
        /// </para>
        /// <para>
        /// Note that AccessObjects keeps a cache of all the objects you
        /// work with in-memory at any one time, the Context.  To release
        /// members from the context, call context.RemoveUnused.
        /// </para>
        /// </remarks>
        public JavaClientPackage2Collection JavaClientPackage2s
        {
            get
            {
                // Loaded and merged by the same rules as AccessPointDomains: a query for a saved
                // object with a context, otherwise empty, with queued children appended once.
                if (_javaClientPackage2s == null)
                {
                    if (!IsNew && Context != null)
                    {
                        _javaClientPackage2s =
                            ((Context)Context).JavaClientPackage2.GetByAccessPointID(
                                ID);
                    }
                    else
                    {
                        _javaClientPackage2s =
                            new JavaClientPackage2Collection();
                    }
                    _javaClientPackage2s.Added +=
                        JavaClientPackage2Added;
                }
                // Queued packages from AddJavaClientPackage2 are merged on first access and the
                // queue is released.
                if (_newJavaClientPackage2s != null)
                {
                    foreach (IJavaClientPackage2 c in _newJavaClientPackage2s)
                    {
                        _javaClientPackage2s.Add(c);
                    }
                    _newJavaClientPackage2s = null; // save memory
                }
                return _javaClientPackage2s;
            }
        }

        /// <summary>Adds a new JavaClientPackage2.</summary>
        /// <remarks>
        /// <para>
        /// Note: you shouldn't normally call this function.  Instead, you
        /// should add a new JavaClientPackage2 to the
        /// JavaClientPackage2s collection,
        /// and save that.  This will automatically
        /// do the equivalent of calling this method.
        /// </para>
        /// </remarks>
        public void AddJavaClientPackage2(IJavaClientPackage2 JavaClientPackage2)
        {
            // Once the collection is loaded, adding goes straight into it. Otherwise the package
            // waits in the queue until the collection is first read.
            if (_javaClientPackage2s != null)
            {
                _javaClientPackage2s.Add(JavaClientPackage2);
                return;
            }
            // If we haven't loaded all the objects from the DB yet,
            // we should not do it or we may have to load them from disk
            // just go add a new one, which could be slow with a lot of them.
            // So, we save them for later, and if we fill them from the DB
            // later, we'll add these to the list, then.
            if (_newJavaClientPackage2s == null)
            {
                _newJavaClientPackage2s = new JavaClientPackage2Collection();
                _newJavaClientPackage2s.Added +=
                    JavaClientPackage2Added;
            }
            _newJavaClientPackage2s.Add(JavaClientPackage2);
        }

        /// <summary>Gets an PSFarm accessor.</summary>
        /// <value>
        /// <para>A collection of PSFarms.</para>
        /// </value>
        /// <remarks>
        /// <para>
        /// This collection is editable.  To force a refresh from the
        /// database, call collection.Fill.
        /// </para>
        /// <para>
        /// Note that AccessObjects keeps a cache of all the objects you
        /// work with in-memory at any one time, the Context.  To release
        /// members from the context, call context.RemoveUnused.
        /// </para>
        /// </remarks>
        public PSFarmCollection PSFarms
        {
            get
            {
                // Unlike the child collections, this one is never made empty. With no context it
                // returns null, and it has no Added handler or pending queue.
                if (_psFarms == null && Context != null)
                {
                    _psFarms =
                        ((Context)Context).PSFarm.GetByAccessPointPrimaryKey(ID);
                }
                return _psFarms;
            }
        }

        #endregion Collection Accessors

        private void AccessPointDomainAdded(AccessPointDomainImpl child)
        {
            // The child takes the current ID. If ID changes later, children already added keep the
            // old value.
            child.AccessPointID = ID;
            child.AccessPoint = this;
            // propagate context:
            PropagateContext(this, child);
        }

        private void AccessPointPSFarmAdded(AccessPointPSFarmImpl child)
        {
            // The child takes the current ID. If ID changes later, children already added keep the
            // old value.
            child.AccessPointID = ID;
            child.AccessPoint = this;
            // propagate context:
            PropagateContext(this, child);
        }

        private void JavaClientPackage2Added(JavaClientPackage2Impl child)
        {
            // The child takes the current ID. If ID changes later, children already added keep the
            // old value.
            child.AccessPointID = ID;
            child.AccessPoint = this;
            // propagate context:
            PropagateContext(this, child);
        }
        #endregion Relationships

        #region instance Serialize method

        /// <summary>To serialize all of the object's fields.</summary>
		///<returns>
        /// Returns a String that includes all of the object's fields.
        ///</returns>
        public override string ToString()
        {
            // Nullable fields print "(null)" when their flag is set or they hold null, and their
            // string value otherwise. The timestamp prints as the array's type name, not its bytes.
            return String.Format(
				"IAccessPoint( IsDirty='{0}', IsNew='{1}', IsDeleted='{2}', ID='{3}', Name='{4}', Description='{5}', AccessMode='{6}', AutoLaunchHighestPriorityHomePageApp='{7}', EnableSmoothRoamingAtLogin='{8}', EnableSmoothRoamingReconnectViaButton='{9}', EnableSmoothRoamingDisconnectViaButton='{10}', SmoothRoamingReconnectViaButtonForDisconnectedSessionsOnly='{11}', EnableSmoothRoamingAtLogout='{12}', ClientDownloadIcaClient='{13}', AutomaticClientDownload='{14}', UseJavaPrivateCertificate='{15}', JavaPrivateCertificate='{16}', UseCustomCertificatePackage='{17}', CustomCertificatePackage='{18}', AllowCustomSound='{19}', SoundSettings='{20}', AllowCustomWindowColor='{21}', WindowColorSettings='{22}', AllowCustomWindowSize='{23}', WindowSizeSettings='{24}', WindowSizeWidth='{25}', WindowSizeHeight='{26}', WindowSizePercent='{27}', SequenceNumber='{28}', SequenceNumberEx='{29}', PasswordExpirationPromptDays='{30}', DomainConfigType='{31}', VpnClientTimeout='{32}', VpnClientTrafficTimeout='{33}', VpnClientMouseKeyboardTimeout='{34}', AdminSpecifiedDomain='{35}', AuthenticationMethod='{36}', GroupAuthorityType='{37}', AuthenticationProfileID='{38}', GroupAuthorityProfileID='{39}', EnablePassthroughActiveDirectoryCredentials='{40}', DefaultPassthroughActiveDirectoryDomain='{41}', ShareAuthorizerAndAuthenticatorPassword='{42}', AllowExternalAccess='{43}', timestamp='{44}' )",
                IsDirty, IsNew, IsDeleted, _id, _name, _descriptionIsNull || _description == null ? "(null)" : _description.ToString(), _accessMode, _autoLaunchHighestPriorityHomePageApp, _enableSmoothRoamingAtLogin, _enableSmoothRoamingReconnectViaButton, _enableSmoothRoamingDisconnectViaButton, _smoothRoamingReconnectViaButtonForDisconnectedSessionsOnly, _enableSmoothRoamingAtLogout, _clientDownloadIcaClient, _automaticClientDownload, _useJavaPrivateCertificate, _javaPrivateCertificate, _useCustomCertificatePackage, _customCertificatePackage, _allowCustomSound, _soundSettings, _allowCustomWindowColor, _windowColorSettings, _allowCustomWindowSize, _windowSizeSettings, _windowSizeWidth, _windowSizeHeight, _windowSizePercent, _sequenceNumber, _sequenceNumberEx, _passwordExpirationPromptDays, _domainConfigType, _vpnClientTimeout, _vpnClientTrafficTimeout, _vpnClientMouseKeyboardTimeout, _adminSpecifiedDomainIsNull || _adminSpecifiedDomain == null ? "(null)" : _adminSpecifiedDomain.ToString(), _authenticationMethod, _groupAuthorityType, _authenticationProfileID, _groupAuthorityProfileID, _enablePassthroughActiveDirectoryCredentials, _defaultPassthroughActiveDirectoryDomain, _shareAuthorizerAndAuthenticatorPassword, _allowExternalAccess, _timestamp);
		}
        #endregion

        #region IAccessPoint Explicit Implementations

        bool IAccessPoint.IsDirty
        {
            get
            {
                return IsDirty;
            }
        }
        bool IAccessPoint.IsNew
        {
            get
            {
                return IsNew;
            }
        }
        bool IAccessPoint.IsDeleted
        {
            get
            {
                return IsDeleted;
            }
        }
        /// <summary>
        /// Forwards to the base Delete. deleteChildren decides whether the child collections are
        /// deleted along with this object.
        /// </summary>
        void IAccessPoint.Delete(bool deleteChildren)
        {
            Delete(deleteChildren);
        }
        #endregion IAccessPoint Explicit Implementations
    }
    /// <summary>
    /// Primary key for an AccessPoint, made of its ID alone, so two keys are equal exactly when
    /// their IDs are equal.
    /// </summary>
    internal class AccessPointPrimaryKeyImpl : IComparable
    {
        private Guid _id;

        /// <summary>Constructor using object.</summary>
        public AccessPointPrimaryKeyImpl(IAccessPoint AccessPoint)
        {
            _id = AccessPoint.ID;
        }

        public int CompareTo(object o)
        {
            // Only another AccessPointPrimaryKeyImpl can be compared with this one. Any other
            // type, or null, throws ArgumentException.
            AccessPointPrimaryKeyImpl pk =
                o as AccessPointPrimaryKeyImpl;
            if (pk == null)
            {
                throw new ArgumentException(
                    "bad parameter passed to AccessPointPrimaryKeyImpl.CompareTo", "o");
            }
            int rc = 0;
            // Ordering follows Guid.CompareTo on the single ID field, so keys sort the same way
            // their IDs do.
            rc = _id.CompareTo(pk._id);
            return rc;
        }

        public override int GetHashCode()
        {
            // The hash comes from the same ID that CompareTo uses, so keys that compare equal also
            // hash alike.
            return _id.GetHashCode();
        }

        public override bool Equals(object o)
        {
            // Equality is defined through CompareTo, and null or a different type is not equal.
            return o is AccessPointPrimaryKeyImpl && CompareTo(o) == 0;
        }

    }
}
