/*
 * Builds each access-object record in this namespace. Each static method calls one Impl
 * constructor with its own arguments in the same order and returns the object as the matching
 * interface. No method checks, trims, defaults or caches a value. Whatever the caller passes,
 * including null strings, null arrays, Guid.Empty or negative numbers, reaches the constructor
 * unchanged. The methods share no state and need no call order, and each call returns a fresh
 * object from new. Because arguments are positional, neighbours of the same type can be swapped
 * without a compile error.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
	/// <summary>
	/// Has only static members but is not declared static, so it can still be instantiated or
	/// derived from. An instance gives nothing extra, since no instance member exists.
	/// </summary>
	public class Factory
	{
		/// <summary>
		/// The two notification status ints and the two version ints come in same-typed pairs, as
		/// do the two address strings and the two port ints. A call that swaps either member of a
		/// pair still compiles and stores the wrong value. This method makes no copy of MacAddress;
		/// it hands the array reference straight to the constructor.
		/// </summary>
		public static IAccessGateway CreateAccessGateway(Guid ID,int LastRefreshConfigurationNotificationStatus,int LastRefreshStaticWebResourcesNotificationStatus,Byte[] MacAddress,string NetworkAddress,int NotificationPort,string FailoverAddress,int FailoverPort,int RefreshConfigurationVersion,int RefreshStaticWebResourcesVersion)
		{
			// The argument order must match the AccessGatewayImpl constructor one for one. Adding
			// a field means changing this signature and that constructor together.
			return new AccessGatewayImpl(ID,LastRefreshConfigurationNotificationStatus,LastRefreshStaticWebResourcesNotificationStatus,MacAddress,NetworkAddress,NotificationPort,FailoverAddress,FailoverPort,RefreshConfigurationVersion,RefreshStaticWebResourcesVersion);
		}

		/// <summary>
		/// NotificationType and Version are both int. For example, (id, 1, 7) stores type 1 and
		/// version 7, while (id, 7, 1) also compiles and reverses them.
		/// </summary>
		public static IAccessGatewayConfigurationVersion CreateAccessGatewayConfigurationVersion(Guid ID,int NotificationType,int Version)
		{
			return new AccessGatewayConfigurationVersionImpl(ID,NotificationType,Version);
		}

		/// <summary>
		/// Takes thirty-nine positional arguments. Positions four to nine are six Booleans in a
		/// row, the home-page flag plus the five smooth-roaming flags, so a shifted flag compiles
		/// unnoticed. Several options pair a Boolean with a string setting after it, such as
		/// AllowCustomSound with SoundSettings. Nothing here requires the string to be set when its
		/// flag is true, or empty when it is false.
		/// </summary>
		public static IAccessPoint CreateAccessPoint(Guid ID,string Name,int AccessMode,Boolean AutoLaunchHighestPriorityHomePageApp,Boolean EnableSmoothRoamingAtLogin,Boolean EnableSmoothRoamingReconnectViaButton,Boolean EnableSmoothRoamingDisconnectViaButton,Boolean SmoothRoamingReconnectViaButtonForDisconnectedSessionsOnly,Boolean EnableSmoothRoamingAtLogout,string ClientDownloadIcaClient,Boolean AutomaticClientDownload,Boolean UseJavaPrivateCertificate,string JavaPrivateCertificate,Boolean UseCustomCertificatePackage,string CustomCertificatePackage,Boolean AllowCustomSound,string SoundSettings,Boolean AllowCustomWindowColor,string WindowColorSettings,Boolean AllowCustomWindowSize,string WindowSizeSettings,int WindowSizeWidth,int WindowSizeHeight,int WindowSizePercent,int SequenceNumber,int SequenceNumberEx,int PasswordExpirationPromptDays,string DomainConfigType,int VpnClientTimeout,int VpnClientTrafficTimeout,int VpnClientMouseKeyboardTimeout,string AuthenticationMethod,string GroupAuthorityType,Guid AuthenticationProfileID,Guid GroupAuthorityProfileID,Boolean EnablePassthroughActiveDirectoryCredentials,string DefaultPassthroughActiveDirectoryDomain,Boolean ShareAuthorizerAndAuthenticatorPassword,Boolean AllowExternalAccess)
		{
			// The window width, height and percent, both sequence numbers and the password prompt
			// days are six adjacent ints. The two profile Guids are also adjacent. These are the
			// spots where this call and the constructor most easily drift out of step.
			return new AccessPointImpl(ID,Name,AccessMode,AutoLaunchHighestPriorityHomePageApp,EnableSmoothRoamingAtLogin,EnableSmoothRoamingReconnectViaButton,EnableSmoothRoamingDisconnectViaButton,SmoothRoamingReconnectViaButtonForDisconnectedSessionsOnly,EnableSmoothRoamingAtLogout,ClientDownloadIcaClient,AutomaticClientDownload,UseJavaPrivateCertificate,JavaPrivateCertificate,UseCustomCertificatePackage,CustomCertificatePackage,AllowCustomSound,SoundSettings,AllowCustomWindowColor,WindowColorSettings,AllowCustomWindowSize,WindowSizeSettings,WindowSizeWidth,WindowSizeHeight,WindowSizePercent,SequenceNumber,SequenceNumberEx,PasswordExpirationPromptDays,DomainConfigType,VpnClientTimeout,VpnClientTrafficTimeout,VpnClientMouseKeyboardTimeout,AuthenticationMethod,GroupAuthorityType,AuthenticationProfileID,GroupAuthorityProfileID,EnablePassthroughActiveDirectoryCredentials,DefaultPassthroughActiveDirectoryDomain,ShareAuthorizerAndAuthenticatorPassword,AllowExternalAccess);
		}

		public static IAccessPointDomain CreateAccessPointDomain(Guid ID,string Name)
		{
			return new AccessPointDomainImpl(ID,Name);
		}

		/// <summary>
		/// Order is stored as given; for example, (id, 2) gives Order 2. Nothing here checks that
		/// the value is positive or unique among farms.
		/// </summary>
		public static IAccessPointPSFarm CreateAccessPointPSFarm(Guid ID,int Order)
		{
			return new AccessPointPSFarmImpl(ID,Order);
		}

		public static IAmcSession CreateAmcSession(Guid ID)
		{
			return new AmcSessionImpl(ID);
		}

		/// <summary>
		/// ExpirationTime keeps whatever DateTimeKind the caller built it with. It is neither
		/// converted to UTC nor compared with the current time, so a time already past still yields
		/// an ordinary object.
		/// </summary>
		public static IAuthenticationServiceTicket CreateAuthenticationServiceTicket(Guid ID,DateTime ExpirationTime,string TicketIdent,string TicketType,string TicketSubType,string SessionId)
		{
			return new AuthenticationServiceTicketImpl(ID,ExpirationTime,TicketIdent,TicketType,TicketSubType,SessionId);
		}

		/// <summary>
		/// Name, RuleType and RuleName are three adjacent strings, so only their position keeps
		/// each value in its field.
		/// </summary>
		public static IContinuousScan CreateContinuousScan(Guid ID,string Name,string RuleType,string RuleName)
		{
			return new ContinuousScanImpl(ID,Name,RuleType,RuleName);
		}

		/// <summary>
		/// Expression is handed on by reference with no copy made here. Rank is stored with no
		/// range check.
		/// </summary>
		public static IContinuousScanExpression CreateContinuousScanExpression(Guid ID,Byte[] Expression,int Rank)
		{
			return new ContinuousScanExpressionImpl(ID,Expression,Rank);
		}

		public static IContinuousScanExpressionHeader CreateContinuousScanExpressionHeader(Guid ID,string Name)
		{
			return new ContinuousScanExpressionHeaderImpl(ID,Name);
		}

		/// <summary>
		/// RefCount arrives as a plain int. The factory does not start it at zero or one, so a
		/// caller creating a new entry must pass the starting count itself.
		/// </summary>
		public static IContinuousScansInExpression CreateContinuousScansInExpression(Guid ID,int RefCount)
		{
			return new ContinuousScansInExpressionImpl(ID,RefCount);
		}

		/// <summary>
		/// Four ints in a row: SchedulerInterval, then MasterVersion, DeploymentVersion and
		/// ReconfigureVersion. For example, (id, 60, 3, 2, 1) stores interval 60 and versions 3, 2
		/// and 1 in that order. Any reordering still compiles.
		/// </summary>
		public static IDeploymentOptimization CreateDeploymentOptimization(Guid ID,int SchedulerInterval,int MasterVersion,int DeploymentVersion,int ReconfigureVersion)
		{
			return new DeploymentOptimizationImpl(ID,SchedulerInterval,MasterVersion,DeploymentVersion,ReconfigureVersion);
		}

		public static IEACase CreateEACase(Guid ID,string Name)
		{
			return new EACaseImpl(ID,Name);
		}

		public static IEACodeModule CreateEACodeModule(Guid ID,string IdentifyingUri,string ModuleType,Guid ScriptEngineGuid)
		{
			return new EACodeModuleImpl(ID,IdentifyingUri,ModuleType,ScriptEngineGuid);
		}

		public static IEAEntryPoint CreateEAEntryPoint(Guid ID,string Name)
		{
			return new EAEntryPointImpl(ID,Name);
		}

		public static IEAEntryPointEAParameter CreateEAEntryPointEAParameter(Guid ID)
		{
			return new EAEntryPointEAParameterImpl(ID);
		}

		/// <summary>
		/// WidthHeight is a single int. For example, (id, 32, 8) stores WidthHeight 32 and
		/// ColorDepth 8, while swapping them to (8, 32) raises no error.
		/// </summary>
		public static IEAIcon CreateEAIcon(Guid ID,int WidthHeight,int ColorDepth)
		{
			return new EAIconImpl(ID,WidthHeight,ColorDepth);
		}

		public static IEAPackage CreateEAPackage(Guid ID,string IdentifyingUri,int VersionMajor,int VersionMinor,int VersionBuild,int VersionRevision,string ExternalNameResourceID,string DescriptionResourceID)
		{
			return new EAPackageImpl(ID,IdentifyingUri,VersionMajor,VersionMinor,VersionBuild,VersionRevision,ExternalNameResourceID,DescriptionResourceID);
		}

		public static IEAPackageGrouping CreateEAPackageGrouping(Guid ID,string Name)
		{
			return new EAPackageGroupingImpl(ID,Name);
		}

		/// <summary>
		/// Position is the only int among six strings. InternalName, OutputType, DefaultValue and
		/// the two resource IDs hold their meaning only by order.
		/// </summary>
		public static IEAPackageOutput CreateEAPackageOutput(Guid ID,string InternalName,string OutputType,int Position,string DefaultValue,string ExternalNameResourceID,string DescriptionResourceID)
		{
			return new EAPackageOutputImpl(ID,InternalName,OutputType,Position,DefaultValue,ExternalNameResourceID,DescriptionResourceID);
		}

		public static IEAPackageOutputItem CreateEAPackageOutputItem(Guid ID,string Item)
		{
			return new EAPackageOutputItemImpl(ID,Item);
		}

		public static IEAParameter CreateEAParameter(Guid ID,string InternalName,string ParameterType,string ExternalNameResourceID,string DescriptionResourceID)
		{
			return new EAParameterImpl(ID,InternalName,ParameterType,ExternalNameResourceID,DescriptionResourceID);
		}

		public static IEAParameterAssignment CreateEAParameterAssignment(Guid ID)
		{
			return new EAParameterAssignmentImpl(ID);
		}

		public static IEAParameterItem CreateEAParameterItem(Guid ID,string Item)
		{
			return new EAParameterItemImpl(ID,Item);
		}

		public static IEAPrerequisite CreateEAPrerequisite(Guid ID,string InternalName,string ExternalNameResourceID,string DescriptionResourceID)
		{
			return new EAPrerequisiteImpl(ID,InternalName,ExternalNameResourceID,DescriptionResourceID);
		}

		public static IEAPrerequisiteItem CreateEAPrerequisiteItem(Guid ID)
		{
			return new EAPrerequisiteItemImpl(ID);
		}

		public static IEAPrerequisiteItemCaseAssignment CreateEAPrerequisiteItemCaseAssignment(Guid ID)
		{
			return new EAPrerequisiteItemCaseAssignmentImpl(ID);
		}

		public static IEAPrerequisiteRuleAssignment CreateEAPrerequisiteRuleAssignment(Guid ID)
		{
			return new EAPrerequisiteRuleAssignmentImpl(ID);
		}

		public static IEARule CreateEARule(Guid ID,string Name)
		{
			return new EARuleImpl(ID,Name);
		}

		/// <summary>
		/// ResourceID, Culture, Language and String are four adjacent strings. Culture and Language
		/// are stored separately; neither is derived from the other here.
		/// </summary>
		public static IEAString CreateEAString(Guid ID,string ResourceID,string Culture,string Language,string String)
		{
			return new EAStringImpl(ID,ResourceID,Culture,Language,String);
		}

		/// <summary>
		/// Three adjacent Booleans follow the ID, so their order alone decides which email option
		/// each one sets.
		/// </summary>
		public static IEmailConfig CreateEmailConfig(Guid ID,Boolean EnableSendAttach,Boolean EnableSync,Boolean EnableHomePageTab)
		{
			return new EmailConfigImpl(ID,EnableSendAttach,EnableSync,EnableHomePageTab);
		}

		/// <summary>
		/// Farm setting with fifteen Boolean flags after the name, almost all of them logging
		/// switches. Their position is the only thing tying each flag to its meaning. These records
		/// are the items stored in FarmSettingCollection.
		/// </summary>
		public static IFarmSetting CreateFarmSetting(Guid ID,string Name,Boolean CredentialCachingEnabled,Boolean MultipleWebInterfaceEnabled,Boolean LogEpaScan,Boolean LogLogonPageDenials,Boolean LogAuthenticationFailure,Boolean LogAuthenticationSuccess,Boolean LogUserLogoff,Boolean LogSessionTimeout,Boolean LogResourceAccessSuccess,Boolean LogResourceAccessSuccessWebHtmlTypes,Boolean LogResourceAccessSuccessWebImages,Boolean LogResourceAccessSuccessWebOtherTypes,Boolean LogResourceAccessSuccessFileShares,Boolean LogResourceAccessSuccessWebEmail,Boolean LogResourceAccessDenial)
		{
			return new FarmSettingImpl(ID,Name,CredentialCachingEnabled,MultipleWebInterfaceEnabled,LogEpaScan,LogLogonPageDenials,LogAuthenticationFailure,LogAuthenticationSuccess,LogUserLogoff,LogSessionTimeout,LogResourceAccessSuccess,LogResourceAccessSuccessWebHtmlTypes,LogResourceAccessSuccessWebImages,LogResourceAccessSuccessWebOtherTypes,LogResourceAccessSuccessFileShares,LogResourceAccessSuccessWebEmail,LogResourceAccessDenial);
		}

		/// <summary>
		/// MasterSessionID and MessageID are both Guids, and Url, Root and AttachID are strings.
		/// Each group must be passed in constructor order. ExpirationTime is not compared with the
		/// clock.
		/// </summary>
		public static IFileTypeAssociation CreateFileTypeAssociation(Guid ID,Guid MasterSessionID,DateTime ExpirationTime,string Url,string Root,Guid MessageID,string AttachID)
		{
			return new FileTypeAssociationImpl(ID,MasterSessionID,ExpirationTime,Url,Root,MessageID,AttachID);
		}

		public static IGatewayAccessibleNetwork CreateGatewayAccessibleNetwork(Guid ID,string MaskType,string NetworkAddress,string NetMask)
		{
			return new GatewayAccessibleNetworkImpl(ID,MaskType,NetworkAddress,NetMask);
		}

		/// <summary>
		/// Cluster configuration with twenty-six arguments. The three DNS server strings and the
		/// SNMP strings sit next to each other, so reordering them still compiles. SnmpPort and the
		/// syslog values are not validated.
		/// </summary>
		public static IGatewayClusterConfiguration CreateGatewayClusterConfiguration(Guid ID,Boolean DynamicRoutingEnabled,Boolean SplitTunnelingEnabled,Boolean RequireSslClientCertificate,Boolean InternalFailoverEnabled,Boolean SendFailoverList,Boolean RestrictOutboundTraffic,Boolean ValidateSslInternally,Boolean UdpOptimizationEnabled,string SyslogServer,int SyslogFacilityLevel,int SyslogBroadcastInterval,Boolean SnmpEnabled,string SnmpLocation,string SnmpContact,string SnmpCommunity,int SnmpPort,string DnsServer1,string DnsServer2,string DnsServer3,string DnsSuffixes,string WinsServer,Boolean DynamicGatewayEnabled,int DynamicRouteEthernetInterface,Guid DefaultLogonPointID,string EncryptionCipher)
		{
			return new GatewayClusterConfigurationImpl(ID,DynamicRoutingEnabled,SplitTunnelingEnabled,RequireSslClientCertificate,InternalFailoverEnabled,SendFailoverList,RestrictOutboundTraffic,ValidateSslInternally,UdpOptimizationEnabled,SyslogServer,SyslogFacilityLevel,SyslogBroadcastInterval,SnmpEnabled,SnmpLocation,SnmpContact,SnmpCommunity,SnmpPort,DnsServer1,DnsServer2,DnsServer3,DnsSuffixes,WinsServer,DynamicGatewayEnabled,DynamicRouteEthernetInterface,DefaultLogonPointID,EncryptionCipher);
		}

		/// <summary>
		/// StartIp and EndIp are stored without parsing, so the factory does not confirm they are
		/// addresses or that the start is below the end. Port and Protocol are adjacent ints.
		/// </summary>
		public static IGatewayIcaAccessControl CreateGatewayIcaAccessControl(Guid ID,string StartIp,string EndIp,int Port,int Protocol)
		{
			return new GatewayIcaAccessControlImpl(ID,StartIp,EndIp,Port,Protocol);
		}

		/// <summary>
		/// Port is not range-checked here, and IsSecure is not tied to the port value. Path and
		/// StaID are adjacent strings after the flag.
		/// </summary>
		public static IGatewayStaServer CreateGatewayStaServer(Guid ID,string Server,int Port,Boolean IsSecure,string Path,string StaID)
		{
			return new GatewayStaServerImpl(ID,Server,Port,IsSecure,Path,StaID);
		}

		/// <summary>
		/// DestinationLanIp, NetMask and Gateway are three adjacent strings, none parsed here.
		/// EthernetInterface is an int stored as given.
		/// </summary>
		public static IGatewayStaticRoute CreateGatewayStaticRoute(Guid ID,string DestinationLanIp,string NetMask,string Gateway,int EthernetInterface)
		{
			return new GatewayStaticRouteImpl(ID,DestinationLanIp,NetMask,Gateway,EthernetInterface);
		}

		/// <summary>
		/// Definition is passed by reference without a copy, and Values in the next method is
		/// handled the same way.
		/// </summary>
		public static IGenericStorage CreateGenericStorage(Guid ID,string Name,byte[] Definition)
		{
			return new GenericStorageImpl(ID,Name,Definition);
		}

		public static IGenericStorageData CreateGenericStorageData(Guid ID,string Tag,byte[] Values)
		{
			return new GenericStorageDataImpl(ID,Tag,Values);
		}

		/// <summary>
		/// HomePageAppsOrder is stored as given. Duplicate or gapped order values across records
		/// are not detected here.
		/// </summary>
		public static IHomePageApplicationsOrder CreateHomePageApplicationsOrder(Guid ID,string HomePageAppsType,Guid HomePageAppsID,int HomePageAppsOrder)
		{
			return new HomePageApplicationsOrderImpl(ID,HomePageAppsType,HomePageAppsID,HomePageAppsOrder);
		}

		public static IJavaClientPackage2 CreateJavaClientPackage2(Guid ID,string Name)
		{
			return new JavaClientPackage2Impl(ID,Name);
		}

		/// <summary>
		/// Port and UseSsl are independent. Passing UseSsl true does not change Port, so the caller
		/// must supply the matching port. Four adjacent strings follow Port: the two DNs and the
		/// two attribute names.
		/// </summary>
		public static ILdapProfile CreateLdapProfile(Guid ID,string Name,string Description,string IpAddress,int Port,string AdministratorBindDN,string BaseDN,string ServerLoginNameAttribute,string LdapGroupAttribute,Boolean UseSsl)
		{
			return new LdapProfileImpl(ID,Name,Description,IpAddress,Port,AdministratorBindDN,BaseDN,ServerLoginNameAttribute,LdapGroupAttribute,UseSsl);
		}

		/// <summary>
		/// UseDefaultPort and LicensePortNumber are both passed on. The port is not cleared or
		/// replaced when the flag is true.
		/// </summary>
		public static ILicense CreateLicense(Guid ID,int LicensePortNumber,Boolean UseDefaultPort,string LicenseServerName)
		{
			return new LicenseImpl(ID,LicensePortNumber,UseDefaultPort,LicenseServerName);
		}

		public static ILicenseHoldingServer CreateLicenseHoldingServer(Guid ID,string MasterSessionID,string CheckOutData)
		{
			return new LicenseHoldingServerImpl(ID,MasterSessionID,CheckOutData);
		}

		/// <summary>
		/// MasterSessionID is a string here, as in CreateLicenseHoldingServer, while
		/// CreateFileTypeAssociation takes it as a Guid. Values therefore need converting between
		/// those calls.
		/// </summary>
		public static ILicensePendingRelease CreateLicensePendingRelease(Guid ID,Guid ServerID,string MasterSessionID,string LogonID,DateTime SessionTerminationTime)
		{
			return new LicensePendingReleaseImpl(ID,ServerID,MasterSessionID,LogonID,SessionTerminationTime);
		}

		/// <summary>
		/// Expired and Locked are adjacent Booleans. ExpirationTime is not computed from
		/// LastAccessTime and Timeout here. The caller passes all of these, so nothing stops them
		/// from disagreeing.
		/// </summary>
		public static IMasterSession CreateMasterSession(Guid ID,DateTime CreationTime,DateTime LastAccessTime,int Timeout,DateTime ExpirationTime,Boolean Expired,Boolean Locked,string UserName,string Domain)
		{
			return new MasterSessionImpl(ID,CreationTime,LastAccessTime,Timeout,ExpirationTime,Expired,Locked,UserName,Domain);
		}

		public static IMetaResourceGroup CreateMetaResourceGroup(Guid ID,string Name)
		{
			return new MetaResourceGroupImpl(ID,Name);
		}

		public static IMetaResourceGroupResource CreateMetaResourceGroupResource(Guid ID,Guid ResourceID,string ResourceType)
		{
			return new MetaResourceGroupResourceImpl(ID,ResourceID,ResourceType);
		}

		public static INavigationUIDisplayName CreateNavigationUIDisplayName(Guid ID,string Email,string Files,string Applications,string Language)
		{
			return new NavigationUIDisplayNameImpl(ID,Email,Files,Applications,Language);
		}

		public static IPolicy CreatePolicy(Guid ID,string Name,string Description,Guid FilterID)
		{
			return new PolicyImpl(ID,Name,Description,FilterID);
		}

		/// <summary>
		/// Five adjacent Booleans follow Priority, from LaunchVpnClient to ExecuteLogonScripts.
		/// ContinuousScanExpressionHeaderID is stored as given, with no check that such a header
		/// exists.
		/// </summary>
		public static IPolicyGatewayConnection CreatePolicyGatewayConnection(Guid ID,string Name,int Priority,Boolean LaunchVpnClient,Boolean SplitDnsEnabled,Boolean ForceRelogonOnStandby,Boolean ForceRelogonOnNetInterrupt,Boolean ExecuteLogonScripts,string DesktopSharing,Guid ContinuousScanExpressionHeaderID)
		{
			return new PolicyGatewayConnectionImpl(ID,Name,Priority,LaunchVpnClient,SplitDnsEnabled,ForceRelogonOnStandby,ForceRelogonOnNetInterrupt,ExecuteLogonScripts,DesktopSharing,ContinuousScanExpressionHeaderID);
		}

		/// <summary>
		/// NumberOfIps is stored as given. A zero or negative count is not rejected, and no end
		/// address is computed from StartAddress.
		/// </summary>
		public static IPolicyGatewayConnectionIpPool CreatePolicyGatewayConnectionIpPool(Guid ID,string StartAddress,int NumberOfIps)
		{
			return new PolicyGatewayConnectionIpPoolImpl(ID,StartAddress,NumberOfIps);
		}

		public static IPolicyResource CreatePolicyResource(Guid ID,Guid ResourceID,string ResourceType)
		{
			return new PolicyResourceImpl(ID,ResourceID,ResourceType);
		}

		public static IPolicyResourceTypeGlobalSetting CreatePolicyResourceTypeGlobalSetting(Guid ID,string ResourceType,string Setting,string Value)
		{
			return new PolicyResourceTypeGlobalSettingImpl(ID,ResourceType,Setting,Value);
		}

		public static IPolicyRole CreatePolicyRole(Guid ID,string Role)
		{
			return new PolicyRoleImpl(ID,Role);
		}

		public static IPolicyStore CreatePolicyStore(Guid ID)
		{
			return new PolicyStoreImpl(ID);
		}

		/// <summary>
		/// Port is taken as a string and not parsed, while Protocol is an int. Server, AddressType,
		/// Mask and Port are four adjacent strings.
		/// </summary>
		public static IPolicyTcpIp CreatePolicyTcpIp(Guid ID,string Server,string AddressType,string Mask,string Port,int Protocol)
		{
			return new PolicyTcpIpImpl(ID,Server,AddressType,Mask,Port,Protocol);
		}

		public static IPolicyTcpIpResourceGroup CreatePolicyTcpIpResourceGroup(Guid ID,string Name,int TcpIpType)
		{
			return new PolicyTcpIpResourceGroupImpl(ID,Name,TcpIpType);
		}

		public static IPolicyUnc CreatePolicyUnc(Guid ID,string DisplayName,string UncPath,Boolean Publish)
		{
			return new PolicyUncImpl(ID,DisplayName,UncPath,Publish);
		}

		public static IPolicyUncResourceGroup CreatePolicyUncResourceGroup(Guid ID,string Name)
		{
			return new PolicyUncResourceGroupImpl(ID,Name);
		}

		public static IPolicyUrl CreatePolicyUrl(Guid ID,string Url,string WebsiteAuthenticationType)
		{
			return new PolicyUrlImpl(ID,Url,WebsiteAuthenticationType);
		}

		public static IPolicyUrlResourceGroup CreatePolicyUrlResourceGroup(Guid ID,string Name,Boolean UseWebProxy,Boolean SendUserAgent,int UrlType,string InitialPage)
		{
			return new PolicyUrlResourceGroupImpl(ID,Name,UseWebProxy,SendUserAgent,UrlType,InitialPage);
		}

		/// <summary>
		/// ClientIP and AddressingMode are adjacent strings, and OrderNumber is stored with no
		/// check for duplicates.
		/// </summary>
		public static IPSAddressMode CreatePSAddressMode(Guid ID,string ClientIP,string AddressingMode,int OrderNumber)
		{
			return new PSAddressModeImpl(ID,ClientIP,AddressingMode,OrderNumber);
		}

		/// <summary>
		/// WIUrlResourceGroupId is a string rather than a Guid, so it gets no identifier type
		/// check. The three Booleans after BypassInterval are adjacent, as are ListInMenu and
		/// LoadBalancing before it.
		/// </summary>
		public static IPSFarm CreatePSFarm(Guid ID,string Name,int Port,Boolean ListInMenu,Boolean LoadBalancing,int BypassInterval,Boolean UseSecureGateway,Boolean SGUseAltAddressForPSServer,Boolean SecureCommunication,string WIUrlResourceGroupId)
		{
			return new PSFarmImpl(ID,Name,Port,ListInMenu,LoadBalancing,BypassInterval,UseSecureGateway,SGUseAltAddressForPSServer,SecureCommunication,WIUrlResourceGroupId);
		}

		/// <summary>
		/// Two address and port pairs share the same string, int pattern. Passing the translated
		/// pair first compiles and silently reverses the mapping.
		/// </summary>
		public static IPSFarmAddressTranslation CreatePSFarmAddressTranslation(Guid ID,string PSAddress,int PSPort,string TranslatedAddress,int TranslatedPort)
		{
			return new PSFarmAddressTranslationImpl(ID,PSAddress,PSPort,TranslatedAddress,TranslatedPort);
		}

		public static IPSServer CreatePSServer(Guid ID,string Name,int OrderNumber)
		{
			return new PSServerImpl(ID,Name,OrderNumber);
		}

		/// <summary>
		/// AuthenticationTimeout and ServerTimeout are adjacent ints, and so are VendorIdentifier
		/// and VendorSpecifiedType. GroupAttributeName and GroupSeparator are adjacent strings.
		/// </summary>
		public static IRadiusProfile CreateRadiusProfile(Guid ID,string Name,string Description,Boolean AuthenticationLoadBalancing,Boolean Auditing,int AuthenticationTimeout,int ServerTimeout,string GroupAttributeName,string GroupSeparator,int VendorIdentifier,int VendorSpecifiedType)
		{
			return new RadiusProfileImpl(ID,Name,Description,AuthenticationLoadBalancing,Auditing,AuthenticationTimeout,ServerTimeout,GroupAttributeName,GroupSeparator,VendorIdentifier,VendorSpecifiedType);
		}

		/// <summary>
		/// SortOrder, AuthenticationPort and AccountingPort are three adjacent ints stored without
		/// range checks.
		/// </summary>
		public static IRadiusServer CreateRadiusServer(Guid ID,string Name,int SortOrder,int AuthenticationPort,int AccountingPort)
		{
			return new RadiusServerImpl(ID,Name,SortOrder,AuthenticationPort,AccountingPort);
		}

		/// <summary>
		/// AppliedDate is whatever the caller passes; this method does not stamp the current time.
		/// </summary>
		public static ISchemaPatch CreateSchemaPatch(Guid ID,string PatchName,string PatchVersion,DateTime AppliedDate)
		{
			return new SchemaPatchImpl(ID,PatchName,PatchVersion,AppliedDate);
		}

		public static ISchemaVersion CreateSchemaVersion(Guid ID,string SchemaVersion,DateTime AppliedDate)
		{
			return new SchemaVersionImpl(ID,SchemaVersion,AppliedDate);
		}

		public static ISecureTicketAuthority CreateSecureTicketAuthority(Guid ID,string Url,int OrderNumber)
		{
			return new SecureTicketAuthorityImpl(ID,Url,OrderNumber);
		}

		public static IServer CreateServer(Guid ID,string Name,Boolean IsAdminServer,Boolean IsActivationServer)
		{
			return new ServerImpl(ID,Name,IsAdminServer,IsActivationServer);
		}

		public static IUserData CreateUserData(Guid ID,string UserSid,string Resource,string Name,string Value)
		{
			return new UserDataImpl(ID,UserSid,Resource,Name,Value);
		}

		/// <summary>
		/// LoggingFlag, ResolveTimeout and ConnectTimeout are three adjacent ints. ForceUserName
		/// and ForcePassword go to the constructor as given, with no encoding done in this method.
		/// </summary>
		public static IWebProxyGlobalConfig CreateWebProxyGlobalConfig(Guid ID,int LoggingFlag,int ResolveTimeout,int ConnectTimeout,string ForceUserName,string ForcePassword)
		{
			return new WebProxyGlobalConfigImpl(ID,LoggingFlag,ResolveTimeout,ConnectTimeout,ForceUserName,ForcePassword);
		}

		/// <summary>
		/// Four Booleans in a row follow PassThroughAuthenticationType. CookieNames is one string
		/// that is neither split nor checked against ManageServerCookies here.
		/// </summary>
		public static IWebProxyPackage CreateWebProxyPackage(Guid ID,string Name,int PassThroughAuthenticationType,Boolean ReadOnlyPackage,Boolean Visible,Boolean EmailApp,Boolean ManageServerCookies,string CookieNames)
		{
			return new WebProxyPackageImpl(ID,Name,PassThroughAuthenticationType,ReadOnlyPackage,Visible,EmailApp,ManageServerCookies,CookieNames);
		}

		/// <summary>
		/// Takes only the ID, so any other state of the object is left to the constructor;
		/// CreateXmlBlob below works the same way.
		/// </summary>
		public static IWebProxyPackageBlob CreateWebProxyPackageBlob(Guid ID)
		{
			return new WebProxyPackageBlobImpl(ID);
		}

		public static IXmlBlob CreateXmlBlob(Guid ID)
		{
			return new XmlBlobImpl(ID);
		}
	}
}
