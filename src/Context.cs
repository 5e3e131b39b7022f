/*
 * Gives a SQL Server data context that holds one accessor object per data type and a single
 * SqlConnection built from the connection string passed to its internal constructor. The
 * constructor stores that string and then builds every accessor, handing each one this context.
 * The AccessGatewayInner accessor registers itself with the context under the AccessGatewayImpl
 * type as it is built. Callers reach accessors through the like-named properties, attach entities
 * with Add, and get the shared connection through Connection, which this class creates and
 * configures but never opens. Dispose runs the base cleanup and then hands the context back to
 * ContextPool.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Obrotro.AccessObjects;

#pragma warning disable 1591

namespace Obrotro.Msam.AccessObjects {
    #region Context

    public partial class Context : ContextBase, IDisposable {


        #region Data Objects

        public partial class AccessGatewayInner : Obrotro.AccessObjects.DBObject {
            /// <summary>
            /// The owning context, set once by the constructor and used to register this accessor.
            /// </summary>
            private Context _context;
            /// <summary>
            /// Registration happens inside the constructor, so just constructing the accessor is
            /// enough to register it; both the Context constructor and the AccessGateway property
            /// do so.
            /// </summary>
            public AccessGatewayInner(Context context) {
                _context = context;
                // The key is typeof(AccessGatewayImpl), not this accessor's own type. If the
                // AccessGateway property ever builds a second instance, AddDBObject is called
                // again with the same type key.
                _context.AddDBObject(typeof(AccessGatewayImpl), this);
            }
        }

        /// <summary>
        /// One field per accessor. The constructor fills each one, and each is read only through
        /// its like-named public property.
        /// </summary>
        private AccessGatewayInner _accessGateway;
        private AccessGatewayConfigurationVersionInner _accessGatewayConfigurationVersion;
        private AccessPointInner _accessPoint;
        private AccessPointDomainInner _accessPointDomain;
        private AccessPointPSFarmInner _accessPointPSFarm;
        private AmcSessionInner _amcSession;
        private AuthenticationServiceTicketInner _authenticationServiceTicket;
        private ContinuousScanInner _continuousScan;
        private ContinuousScanExpressionInner _continuousScanExpression;
        private ContinuousScanExpressionHeaderInner _continuousScanExpressionHeader;
        private ContinuousScansInExpressionInner _continuousScansInExpression;
        private DeploymentOptimizationInner _deploymentOptimization;
        private EACaseInner _eaCase;
        private EACodeModuleInner _eaCodeModule;
        private EAEntryPointInner _eaEntryPoint;
        private EAEntryPointEAParameterInner _eaEntryPointEAParameter;
        private EAIconInner _eaIcon;
        private EAPackageInner _eaPackage;
        private EAPackageGroupingInner _eaPackageGrouping;
        private EAPackageOutputInner _eaPackageOutput;
        private EAPackageOutputItemInner _eaPackageOutputItem;
        private EAParameterInner _eaParameter;
        private EAParameterAssignmentInner _eaParameterAssignment;
        private EAParameterItemInner _eaParameterItem;
        private EAPrerequisiteInner _eaPrerequisite;
        private EAPrerequisiteItemInner _eaPrerequisiteItem;
        private EAPrerequisiteItemCaseAssignmentInner _eaPrerequisiteItemCaseAssignment;
        private EAPrerequisiteRuleAssignmentInner _eaPrerequisiteRuleAssignment;
        private EARuleInner _eaRule;
        private EAStringInner _eaString;
        private EmailConfigInner _emailConfig;
        private FarmSettingInner _farmSetting;
        private FileTypeAssociationInner _fileTypeAssociation;
        private GatewayAccessibleNetworkInner _gatewayAccessibleNetwork;
        private GatewayClusterConfigurationInner _gatewayClusterConfiguration;
        private GatewayIcaAccessControlInner _gatewayIcaAccessControl;
        private GatewayStaServerInner _gatewayStaServer;
        private GatewayStaticRouteInner _gatewayStaticRoute;
        private GenericStorageInner _genericStorage;
        private GenericStorageDataInner _genericStorageData;
        private HomePageApplicationsOrderInner _homePageApplicationsOrder;
        private JavaClientPackage2Inner _javaClientPackage2;
        private LdapProfileInner _ldapProfile;
        private LicenseInner _license;
        private LicenseHoldingServerInner _licenseHoldingServer;
        private LicensePendingReleaseInner _licensePendingRelease;
        private MasterSessionInner _masterSession;
        private MetaResourceGroupInner _metaResourceGroup;
        private MetaResourceGroupResourceInner _metaResourceGroupResource;
        private NavigationUIDisplayNameInner _navigationUIDisplayName;
        private PolicyInner _policy;
        private PolicyGatewayConnectionInner _policyGatewayConnection;
        private PolicyGatewayConnectionIpPoolInner _policyGatewayConnectionIpPool;
        private PolicyResourceInner _policyResource;
        private PolicyResourceTypeGlobalSettingInner _policyResourceTypeGlobalSetting;
        private PolicyRoleInner _policyRole;
        private PolicyStoreInner _policyStore;
        private PolicyTcpIpInner _policyTcpIp;
        private PolicyTcpIpResourceGroupInner _policyTcpIpResourceGroup;
        private PolicyUncInner _policyUnc;
        private PolicyUncResourceGroupInner _policyUncResourceGroup;
        private PolicyUrlInner _policyUrl;
        private PolicyUrlResourceGroupInner _policyUrlResourceGroup;
        private PSAddressModeInner _psAddressMode;
        private PSFarmInner _psFarm;
        private PSFarmAddressTranslationInner _psFarmAddressTranslation;
        private PSServerInner _psServer;
        private RadiusProfileInner _radiusProfile;
        private RadiusServerInner _radiusServer;
        private SchemaPatchInner _schemaPatch;
        private SchemaVersionInner _schemaVersion;
        private SecureTicketAuthorityInner _secureTicketAuthority;
        private ServerInner _server;
        private UserDataInner _userData;
        private WebProxyGlobalConfigInner _webProxyGlobalConfig;
        private WebProxyPackageInner _webProxyPackage;
        private WebProxyPackageBlobInner _webProxyPackageBlob;
        private XmlBlobInner _xmlBlob;

        #endregion


        #region Construction and Destruction

        /// <summary>
        /// Internal, so only code in this assembly can create a context. The dsn is stored as given
        /// with no check; it is first used when the Connection getter assigns it to the
        /// SqlConnection.
        /// </summary>
        internal Context(string dsn) {
            // The connection string is stored before any accessor is built, so the context already
            // carries it when each accessor receives it.
            _connectionString = dsn;
            // All accessors are built eagerly here, each receiving this context. As a result, the
            // null branches in the public properties never run for a freshly built context; they
            // act only on a field that is null when read.
            _accessGateway = new AccessGatewayInner(this);
            _accessGatewayConfigurationVersion = new AccessGatewayConfigurationVersionInner(this);
            _accessPoint = new AccessPointInner(this);
            _accessPointDomain = new AccessPointDomainInner(this);
            _accessPointPSFarm = new AccessPointPSFarmInner(this);
            _amcSession = new AmcSessionInner(this);
            _authenticationServiceTicket = new AuthenticationServiceTicketInner(this);
            _continuousScan = new ContinuousScanInner(this);
            _continuousScanExpression = new ContinuousScanExpressionInner(this);
            _continuousScanExpressionHeader = new ContinuousScanExpressionHeaderInner(this);
            _continuousScansInExpression = new ContinuousScansInExpressionInner(this);
            _deploymentOptimization = new DeploymentOptimizationInner(this);
            _eaCase = new EACaseInner(this);
            _eaCodeModule = new EACodeModuleInner(this);
            _eaEntryPoint = new EAEntryPointInner(this);
            _eaEntryPointEAParameter = new EAEntryPointEAParameterInner(this);
            _eaIcon = new EAIconInner(this);
            _eaPackage = new EAPackageInner(this);
            _eaPackageGrouping = new EAPackageGroupingInner(this);
            _eaPackageOutput = new EAPackageOutputInner(this);
            _eaPackageOutputItem = new EAPackageOutputItemInner(this);
            _eaParameter = new EAParameterInner(this);
            _eaParameterAssignment = new EAParameterAssignmentInner(this);
            _eaParameterItem = new EAParameterItemInner(this);
            _eaPrerequisite = new EAPrerequisiteInner(this);
            _eaPrerequisiteItem = new EAPrerequisiteItemInner(this);
            _eaPrerequisiteItemCaseAssignment = new EAPrerequisiteItemCaseAssignmentInner(this);
            _eaPrerequisiteRuleAssignment = new EAPrerequisiteRuleAssignmentInner(this);
            _eaRule = new EARuleInner(this);
            _eaString = new EAStringInner(this);
            _emailConfig = new EmailConfigInner(this);
            _farmSetting = new FarmSettingInner(this);
            _fileTypeAssociation = new FileTypeAssociationInner(this);
            _gatewayAccessibleNetwork = new GatewayAccessibleNetworkInner(this);
            _gatewayClusterConfiguration = new GatewayClusterConfigurationInner(this);
            _gatewayIcaAccessControl = new GatewayIcaAccessControlInner(this);
            _gatewayStaServer = new GatewayStaServerInner(this);
            _gatewayStaticRoute = new GatewayStaticRouteInner(this);
            _genericStorage = new GenericStorageInner(this);
            _genericStorageData = new GenericStorageDataInner(this);
            _homePageApplicationsOrder = new HomePageApplicationsOrderInner(this);
            _javaClientPackage2 = new JavaClientPackage2Inner(this);
            _ldapProfile = new LdapProfileInner(this);
            _license = new LicenseInner(this);
            _licenseHoldingServer = new LicenseHoldingServerInner(this);
            _licensePendingRelease = new LicensePendingReleaseInner(this);
            _masterSession = new MasterSessionInner(this);
            _metaResourceGroup = new MetaResourceGroupInner(this);
            _metaResourceGroupResource = new MetaResourceGroupResourceInner(this);
            _navigationUIDisplayName = new NavigationUIDisplayNameInner(this);
            _policy = new PolicyInner(this);
            _policyGatewayConnection = new PolicyGatewayConnectionInner(this);
            _policyGatewayConnectionIpPool = new PolicyGatewayConnectionIpPoolInner(this);
            _policyResource = new PolicyResourceInner(this);
            _policyResourceTypeGlobalSetting = new PolicyResourceTypeGlobalSettingInner(this);
            _policyRole = new PolicyRoleInner(this);
            _policyStore = new PolicyStoreInner(this);
            _policyTcpIp = new PolicyTcpIpInner(this);
            _policyTcpIpResourceGroup = new PolicyTcpIpResourceGroupInner(this);
            _policyUnc = new PolicyUncInner(this);
            _policyUncResourceGroup = new PolicyUncResourceGroupInner(this);
            _policyUrl = new PolicyUrlInner(this);
            _policyUrlResourceGroup = new PolicyUrlResourceGroupInner(this);
            _psAddressMode = new PSAddressModeInner(this);
            _psFarm = new PSFarmInner(this);
            _psFarmAddressTranslation = new PSFarmAddressTranslationInner(this);
            _psServer = new PSServerInner(this);
            _radiusProfile = new RadiusProfileInner(this);
            _radiusServer = new RadiusServerInner(this);
            _schemaPatch = new SchemaPatchInner(this);
            _schemaVersion = new SchemaVersionInner(this);
            _secureTicketAuthority = new SecureTicketAuthorityInner(this);
            _server = new ServerInner(this);
            _userData = new UserDataInner(this);
            _webProxyGlobalConfig = new WebProxyGlobalConfigInner(this);
            _webProxyPackage = new WebProxyPackageInner(this);
            _webProxyPackageBlob = new WebProxyPackageBlobInner(this);
            // The last accessor; once the constructor returns, every accessor field in this class
            // is non-null.
            _xmlBlob = new XmlBlobInner(this);
        }

        #endregion


        #region Public Methods

        /// <summary>
        /// Two steps in a fixed order: base cleanup first, then release to the pool. If
        /// base.Dispose throws, ReleaseContext is never reached and the context is not returned to
        /// the pool.
        /// </summary>
        public void Dispose() {
            base.Dispose();
            // The context is handed back rather than discarded. Its accessors, connection string
            // and _connection field stay set, so a later user of the same instance gets the same
            // SqlConnection object from Connection.
            ContextPool.ReleaseContext(this);
        }

        /// <summary>
        /// Each accessor property returns the stored field, or, when it is null, builds a new
        /// accessor with this context, stores it and returns it, so the result is never null. For
        /// example, a first read with _accessGateway null creates and stores one instance; every
        /// later read returns that same instance.
        /// </summary>
        public AccessGatewayInner AccessGateway { get { return _accessGateway == null ? _accessGateway = new AccessGatewayInner(this) : _accessGateway; } }
        public AccessGatewayConfigurationVersionInner AccessGatewayConfigurationVersion { get { return _accessGatewayConfigurationVersion == null ? _accessGatewayConfigurationVersion = new AccessGatewayConfigurationVersionInner(this) : _accessGatewayConfigurationVersion; } }
        public AccessPointInner AccessPoint { get { return _accessPoint == null ? _accessPoint = new AccessPointInner(this) : _accessPoint; } }
        public AccessPointDomainInner AccessPointDomain { get { return _accessPointDomain == null ? _accessPointDomain = new AccessPointDomainInner(this) : _accessPointDomain; } }
        public AccessPointPSFarmInner AccessPointPSFarm { get { return _accessPointPSFarm == null ? _accessPointPSFarm = new AccessPointPSFarmInner(this) : _accessPointPSFarm; } }
        public AmcSessionInner AmcSession { get { return _amcSession == null ? _amcSession = new AmcSessionInner(this) : _amcSession; } }
        public AuthenticationServiceTicketInner AuthenticationServiceTicket { get { return _authenticationServiceTicket == null ? _authenticationServiceTicket = new AuthenticationServiceTicketInner(this) : _authenticationServiceTicket; } }
        public ContinuousScanInner ContinuousScan { get { return _continuousScan == null ? _continuousScan = new ContinuousScanInner(this) : _continuousScan; } }
        public ContinuousScanExpressionInner ContinuousScanExpression { get { return _continuousScanExpression == null ? _continuousScanExpression = new ContinuousScanExpressionInner(this) : _continuousScanExpression; } }
        public ContinuousScanExpressionHeaderInner ContinuousScanExpressionHeader { get { return _continuousScanExpressionHeader == null ? _continuousScanExpressionHeader = new ContinuousScanExpressionHeaderInner(this) : _continuousScanExpressionHeader; } }
        public ContinuousScansInExpressionInner ContinuousScansInExpression { get { return _continuousScansInExpression == null ? _continuousScansInExpression = new ContinuousScansInExpressionInner(this) : _continuousScansInExpression; } }
        public DeploymentOptimizationInner DeploymentOptimization { get { return _deploymentOptimization == null ? _deploymentOptimization = new DeploymentOptimizationInner(this) : _deploymentOptimization; } }
        public EACaseInner EACase { get { return _eaCase == null ? _eaCase = new EACaseInner(this) : _eaCase; } }
        public EACodeModuleInner EACodeModule { get { return _eaCodeModule == null ? _eaCodeModule = new EACodeModuleInner(this) : _eaCodeModule; } }
        public EAEntryPointInner EAEntryPoint { get { return _eaEntryPoint == null ? _eaEntryPoint = new EAEntryPointInner(this) : _eaEntryPoint; } }
        public EAEntryPointEAParameterInner EAEntryPointEAParameter { get { return _eaEntryPointEAParameter == null ? _eaEntryPointEAParameter = new EAEntryPointEAParameterInner(this) : _eaEntryPointEAParameter; } }
        public EAIconInner EAIcon { get { return _eaIcon == null ? _eaIcon = new EAIconInner(this) : _eaIcon; } }
        public EAPackageInner EAPackage { get { return _eaPackage == null ? _eaPackage = new EAPackageInner(this) : _eaPackage; } }
        public EAPackageGroupingInner EAPackageGrouping { get { return _eaPackageGrouping == null ? _eaPackageGrouping = new EAPackageGroupingInner(this) : _eaPackageGrouping; } }
        public EAPackageOutputInner EAPackageOutput { get { return _eaPackageOutput == null ? _eaPackageOutput = new EAPackageOutputInner(this) : _eaPackageOutput; } }
        public EAPackageOutputItemInner EAPackageOutputItem { get { return _eaPackageOutputItem == null ? _eaPackageOutputItem = new EAPackageOutputItemInner(this) : _eaPackageOutputItem; } }
        public EAParameterInner EAParameter { get { return _eaParameter == null ? _eaParameter = new EAParameterInner(this) : _eaParameter; } }
        public EAParameterAssignmentInner EAParameterAssignment { get { return _eaParameterAssignment == null ? _eaParameterAssignment = new EAParameterAssignmentInner(this) : _eaParameterAssignment; } }
        public EAParameterItemInner EAParameterItem { get { return _eaParameterItem == null ? _eaParameterItem = new EAParameterItemInner(this) : _eaParameterItem; } }
        public EAPrerequisiteInner EAPrerequisite { get { return _eaPrerequisite == null ? _eaPrerequisite = new EAPrerequisiteInner(this) : _eaPrerequisite; } }
        public EAPrerequisiteItemInner EAPrerequisiteItem { get { return _eaPrerequisiteItem == null ? _eaPrerequisiteItem = new EAPrerequisiteItemInner(this) : _eaPrerequisiteItem; } }
        public EAPrerequisiteItemCaseAssignmentInner EAPrerequisiteItemCaseAssignment { get { return _eaPrerequisiteItemCaseAssignment == null ? _eaPrerequisiteItemCaseAssignment = new EAPrerequisiteItemCaseAssignmentInner(this) : _eaPrerequisiteItemCaseAssignment; } }
        public EAPrerequisiteRuleAssignmentInner EAPrerequisiteRuleAssignment { get { return _eaPrerequisiteRuleAssignment == null ? _eaPrerequisiteRuleAssignment = new EAPrerequisiteRuleAssignmentInner(this) : _eaPrerequisiteRuleAssignment; } }
        public EARuleInner EARule { get { return _eaRule == null ? _eaRule = new EARuleInner(this) : _eaRule; } }
        public EAStringInner EAString { get { return _eaString == null ? _eaString = new EAStringInner(this) : _eaString; } }
        public EmailConfigInner EmailConfig { get { return _emailConfig == null ? _emailConfig = new EmailConfigInner(this) : _emailConfig; } }
        public FarmSettingInner FarmSetting { get { return _farmSetting == null ? _farmSetting = new FarmSettingInner(this) : _farmSetting; } }
        public FileTypeAssociationInner FileTypeAssociation { get { return _fileTypeAssociation == null ? _fileTypeAssociation = new FileTypeAssociationInner(this) : _fileTypeAssociation; } }
        public GatewayAccessibleNetworkInner GatewayAccessibleNetwork { get { return _gatewayAccessibleNetwork == null ? _gatewayAccessibleNetwork = new GatewayAccessibleNetworkInner(this) : _gatewayAccessibleNetwork; } }
        public GatewayClusterConfigurationInner GatewayClusterConfiguration { get { return _gatewayClusterConfiguration == null ? _gatewayClusterConfiguration = new GatewayClusterConfigurationInner(this) : _gatewayClusterConfiguration; } }
        public GatewayIcaAccessControlInner GatewayIcaAccessControl { get { return _gatewayIcaAccessControl == null ? _gatewayIcaAccessControl = new GatewayIcaAccessControlInner(this) : _gatewayIcaAccessControl; } }
        public GatewayStaServerInner GatewayStaServer { get { return _gatewayStaServer == null ? _gatewayStaServer = new GatewayStaServerInner(this) : _gatewayStaServer; } }
        public GatewayStaticRouteInner GatewayStaticRoute { get { return _gatewayStaticRoute == null ? _gatewayStaticRoute = new GatewayStaticRouteInner(this) : _gatewayStaticRoute; } }
        public GenericStorageInner GenericStorage { get { return _genericStorage == null ? _genericStorage = new GenericStorageInner(this) : _genericStorage; } }
        public GenericStorageDataInner GenericStorageData { get { return _genericStorageData == null ? _genericStorageData = new GenericStorageDataInner(this) : _genericStorageData; } }
        public HomePageApplicationsOrderInner HomePageApplicationsOrder { get { return _homePageApplicationsOrder == null ? _homePageApplicationsOrder = new HomePageApplicationsOrderInner(this) : _homePageApplicationsOrder; } }
        public JavaClientPackage2Inner JavaClientPackage2 { get { return _javaClientPackage2 == null ? _javaClientPackage2 = new JavaClientPackage2Inner(this) : _javaClientPackage2; } }
        public LdapProfileInner LdapProfile { get { return _ldapProfile == null ? _ldapProfile = new LdapProfileInner(this) : _ldapProfile; } }
        /// <summary>
        /// Same lazy pattern as the others: on a normal context this simply returns the instance
        /// built by the constructor.
        /// </summary>
        public LicenseInner License { get { return _license == null ? _license = new LicenseInner(this) : _license; } }
        public LicenseHoldingServerInner LicenseHoldingServer { get { return _licenseHoldingServer == null ? _licenseHoldingServer = new LicenseHoldingServerInner(this) : _licenseHoldingServer; } }
        public LicensePendingReleaseInner LicensePendingRelease { get { return _licensePendingRelease == null ? _licensePendingRelease = new LicensePendingReleaseInner(this) : _licensePendingRelease; } }
        public MasterSessionInner MasterSession { get { return _masterSession == null ? _masterSession = new MasterSessionInner(this) : _masterSession; } }
        public MetaResourceGroupInner MetaResourceGroup { get { return _metaResourceGroup == null ? _metaResourceGroup = new MetaResourceGroupInner(this) : _metaResourceGroup; } }
        public MetaResourceGroupResourceInner MetaResourceGroupResource { get { return _metaResourceGroupResource == null ? _metaResourceGroupResource = new MetaResourceGroupResourceInner(this) : _metaResourceGroupResource; } }
        public NavigationUIDisplayNameInner NavigationUIDisplayName { get { return _navigationUIDisplayName == null ? _navigationUIDisplayName = new NavigationUIDisplayNameInner(this) : _navigationUIDisplayName; } }
        public PolicyInner Policy { get { return _policy == null ? _policy = new PolicyInner(this) : _policy; } }
        public PolicyGatewayConnectionInner PolicyGatewayConnection { get { return _policyGatewayConnection == null ? _policyGatewayConnection = new PolicyGatewayConnectionInner(this) : _policyGatewayConnection; } }
        public PolicyGatewayConnectionIpPoolInner PolicyGatewayConnectionIpPool { get { return _policyGatewayConnectionIpPool == null ? _policyGatewayConnectionIpPool = new PolicyGatewayConnectionIpPoolInner(this) : _policyGatewayConnectionIpPool; } }
        public PolicyResourceInner PolicyResource { get { return _policyResource == null ? _policyResource = new PolicyResourceInner(this) : _policyResource; } }
        public PolicyResourceTypeGlobalSettingInner PolicyResourceTypeGlobalSetting { get { return _policyResourceTypeGlobalSetting == null ? _policyResourceTypeGlobalSetting = new PolicyResourceTypeGlobalSettingInner(this) : _policyResourceTypeGlobalSetting; } }
        public PolicyRoleInner PolicyRole { get { return _policyRole == null ? _policyRole = new PolicyRoleInner(this) : _policyRole; } }
        public PolicyStoreInner PolicyStore { get { return _policyStore == null ? _policyStore = new PolicyStoreInner(this) : _policyStore; } }
        public PolicyTcpIpInner PolicyTcpIp { get { return _policyTcpIp == null ? _policyTcpIp = new PolicyTcpIpInner(this) : _policyTcpIp; } }
        public PolicyTcpIpResourceGroupInner PolicyTcpIpResourceGroup { get { return _policyTcpIpResourceGroup == null ? _policyTcpIpResourceGroup = new PolicyTcpIpResourceGroupInner(this) : _policyTcpIpResourceGroup; } }
        public PolicyUncInner PolicyUnc { get { return _policyUnc == null ? _policyUnc = new PolicyUncInner(this) : _policyUnc; } }
        public PolicyUncResourceGroupInner PolicyUncResourceGroup { get { return _policyUncResourceGroup == null ? _policyUncResourceGroup = new PolicyUncResourceGroupInner(this) : _policyUncResourceGroup; } }
        public PolicyUrlInner PolicyUrl { get { return _policyUrl == null ? _policyUrl = new PolicyUrlInner(this) : _policyUrl; } }
        public PolicyUrlResourceGroupInner PolicyUrlResourceGroup { get { return _policyUrlResourceGroup == null ? _policyUrlResourceGroup = new PolicyUrlResourceGroupInner(this) : _policyUrlResourceGroup; } }
        public PSAddressModeInner PSAddressMode { get { return _psAddressMode == null ? _psAddressMode = new PSAddressModeInner(this) : _psAddressMode; } }
        public PSFarmInner PSFarm { get { return _psFarm == null ? _psFarm = new PSFarmInner(this) : _psFarm; } }
        public PSFarmAddressTranslationInner PSFarmAddressTranslation { get { return _psFarmAddressTranslation == null ? _psFarmAddressTranslation = new PSFarmAddressTranslationInner(this) : _psFarmAddressTranslation; } }
        public PSServerInner PSServer { get { return _psServer == null ? _psServer = new PSServerInner(this) : _psServer; } }
        public RadiusProfileInner RadiusProfile { get { return _radiusProfile == null ? _radiusProfile = new RadiusProfileInner(this) : _radiusProfile; } }
        public RadiusServerInner RadiusServer { get { return _radiusServer == null ? _radiusServer = new RadiusServerInner(this) : _radiusServer; } }
        public SchemaPatchInner SchemaPatch { get { return _schemaPatch == null ? _schemaPatch = new SchemaPatchInner(this) : _schemaPatch; } }
        public SchemaVersionInner SchemaVersion { get { return _schemaVersion == null ? _schemaVersion = new SchemaVersionInner(this) : _schemaVersion; } }
        public SecureTicketAuthorityInner SecureTicketAuthority { get { return _secureTicketAuthority == null ? _secureTicketAuthority = new SecureTicketAuthorityInner(this) : _secureTicketAuthority; } }
        /// <summary>
        /// Same pattern; returns the accessor created during construction unless that field is null
        /// when read.
        /// </summary>
        public ServerInner Server { get { return _server == null ? _server = new ServerInner(this) : _server; } }
        public UserDataInner UserData { get { return _userData == null ? _userData = new UserDataInner(this) : _userData; } }
        public WebProxyGlobalConfigInner WebProxyGlobalConfig { get { return _webProxyGlobalConfig == null ? _webProxyGlobalConfig = new WebProxyGlobalConfigInner(this) : _webProxyGlobalConfig; } }
        public WebProxyPackageInner WebProxyPackage { get { return _webProxyPackage == null ? _webProxyPackage = new WebProxyPackageInner(this) : _webProxyPackage; } }
        public WebProxyPackageBlobInner WebProxyPackageBlob { get { return _webProxyPackageBlob == null ? _webProxyPackageBlob = new WebProxyPackageBlobInner(this) : _webProxyPackageBlob; } }
        /// <summary>
        /// The last accessor property, following the same null-check-then-store pattern as the
        /// rest.
        /// </summary>
        public XmlBlobInner XmlBlob { get { return _xmlBlob == null ? _xmlBlob = new XmlBlobInner(this) : _xmlBlob; } }

        #endregion


        #region Internal

        /// <summary>
        /// A typed view of Connection for SQL Server code. The cast always succeeds because the
        /// Connection getter below only ever returns a SqlConnection.
        /// </summary>
        internal SqlConnection SqlConnection { get { return (SqlConnection)Connection; } }
        /// <summary>
        /// A reference cast, so a null Transaction yields null here. A transaction of any type
        /// other than SqlTransaction throws InvalidCastException.
        /// </summary>
        internal SqlTransaction SqlTransaction { get { return (SqlTransaction)Transaction; } }

        #endregion

        #region Overrides
        /// <summary>
        /// Attaches an entity to this context in two steps: it is handed to AddTreeToStore, then
        /// its Context is pointed at this instance.
        /// </summary>
        public override void Add(object dataObject) {
            // This runs before the DBEntity cast. An object that is not a DBEntity is therefore
            // passed to AddTreeToStore first and only then fails with InvalidCastException.
            AddTreeToStore(dataObject);
            ((DBEntity)dataObject).Context = this;
        }

        /// <summary>
        /// The string given to the constructor, kept unchanged for the life of the context. It is
        /// reassigned to the connection on reads of Connection and returned as-is by
        /// ConnectionString.
        /// </summary>
        private string _connectionString;
        /// <summary>
        /// The single connection shared by everything that reads Connection. It is null until the
        /// first read and then kept, including across pool release and reuse.
        /// </summary>
        private SqlConnection _connection;

        /// <summary>
        /// Creates the connection on first use and keeps its connection string in step with
        /// _connectionString. Opening, closing and transactions are left to the caller or the base
        /// class.
        /// </summary>
        public override IDbConnection Connection {
            get {
                // Lazy creation: the first read builds an unconfigured SqlConnection, and all
                // later reads reuse that same object.
                if (_connection == null) {
                    _connection = new SqlConnection();
                }

                // SqlConnection rejects changes to ConnectionString while it is open, so the
                // string is assigned only when the state is not Open. For example, the first read
                // sees Closed and assigns it. The caller opens the connection, and the next read
                // sees Open and skips the assignment. After a Close, the next read assigns the
                // same string again.
                if (_connection.State != ConnectionState.Open) {
                    // Any non-Open state, including Closed, Connecting or Broken, leads to this
                    // assignment.
                    _connection.ConnectionString = _connectionString;
                }
                // The same instance is returned on every call, in whatever state the caller left
                // it; this getter never opens the connection.
                return _connection;
            }
        }

        /// <summary>
        /// Read-only access to the exact string passed to the constructor, with no parsing or
        /// change. It is the same value that Connection assigns to the SqlConnection.
        /// </summary>
        public string ConnectionString {
            get {
                // Returns the stored field directly, so it matches what the constructor received,
                // including a null or empty value.
                return _connectionString;
            }
        }

        #endregion

    }
}
#endregion
