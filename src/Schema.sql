-- Schema of the database, in the form that the SQL Server stand-in of stubs/ runs: batches
-- separated by GO lines; CREATE PROCEDURE stores a procedure in the database itself. Procedure
-- parameters arrive as @p0, @p1, ... in the order the data objects add them.

CREATE TABLE AccessGateway (ID UNIQUEIDENTIFIER PRIMARY KEY, LastRefreshConfigurationNotificationDetails NVARCHAR, LastRefreshConfigurationNotificationStatus INT NOT NULL, LastRefreshStaticWebResourcesNotificationDetails NVARCHAR, LastRefreshStaticWebResourcesNotificationStatus INT NOT NULL, MacAddress BINARY(6) NOT NULL, NetworkAddress VARCHAR NOT NULL, NotificationPort INT NOT NULL, FailoverAddress VARCHAR NOT NULL, FailoverPort INT NOT NULL, RefreshConfigurationVersion INT NOT NULL, RefreshStaticWebResourcesVersion INT NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE AccessGatewayConfigurationVersion (ID UNIQUEIDENTIFIER PRIMARY KEY, NotificationType INT NOT NULL, Version INT NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE AccessPoint (ID UNIQUEIDENTIFIER PRIMARY KEY, Name NVARCHAR NOT NULL, Description NVARCHAR, AccessMode INT NOT NULL, AutoLaunchHighestPriorityHomePageApp BIT NOT NULL, EnableSmoothRoamingAtLogin BIT NOT NULL, EnableSmoothRoamingReconnectViaButton BIT NOT NULL, EnableSmoothRoamingDisconnectViaButton BIT NOT NULL, SmoothRoamingReconnectViaButtonForDisconnectedSessionsOnly BIT NOT NULL, EnableSmoothRoamingAtLogout BIT NOT NULL, ClientDownloadIcaClient VARCHAR NOT NULL, AutomaticClientDownload BIT NOT NULL, UseJavaPrivateCertificate BIT NOT NULL, JavaPrivateCertificate NVARCHAR NOT NULL, UseCustomCertificatePackage BIT NOT NULL, CustomCertificatePackage NVARCHAR NOT NULL, AllowCustomSound BIT NOT NULL, SoundSettings VARCHAR NOT NULL, AllowCustomWindowColor BIT NOT NULL, WindowColorSettings VARCHAR NOT NULL, AllowCustomWindowSize BIT NOT NULL, WindowSizeSettings VARCHAR NOT NULL, WindowSizeWidth INT NOT NULL, WindowSizeHeight INT NOT NULL, WindowSizePercent INT NOT NULL, SequenceNumber INT NOT NULL, SequenceNumberEx INT NOT NULL, PasswordExpirationPromptDays INT NOT NULL, DomainConfigType VARCHAR NOT NULL, VpnClientTimeout INT NOT NULL, VpnClientTrafficTimeout INT NOT NULL, VpnClientMouseKeyboardTimeout INT NOT NULL, AdminSpecifiedDomain NVARCHAR, AuthenticationMethod VARCHAR NOT NULL, GroupAuthorityType VARCHAR NOT NULL, AuthenticationProfileID UNIQUEIDENTIFIER NOT NULL, GroupAuthorityProfileID UNIQUEIDENTIFIER NOT NULL, EnablePassthroughActiveDirectoryCredentials BIT NOT NULL, DefaultPassthroughActiveDirectoryDomain NVARCHAR NOT NULL, ShareAuthorizerAndAuthenticatorPassword BIT NOT NULL, AllowExternalAccess BIT NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE AccessPointDomain (ID UNIQUEIDENTIFIER PRIMARY KEY, AccessPointID UNIQUEIDENTIFIER NOT NULL, Name NVARCHAR NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE AccessPointPSFarm (ID UNIQUEIDENTIFIER PRIMARY KEY, AccessPointID UNIQUEIDENTIFIER NOT NULL, PSFarmID UNIQUEIDENTIFIER NOT NULL, [Order] INT NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE AmcSession (ID UNIQUEIDENTIFIER PRIMARY KEY, MachineName NVARCHAR, SessionStartTime DATETIME, Timestamp BINARY(8) NOT NULL);
CREATE TABLE AuthenticationServiceTicket (ID UNIQUEIDENTIFIER PRIMARY KEY, ExpirationTime DATETIME NOT NULL, TicketIdent VARCHAR NOT NULL, TicketType NVARCHAR NOT NULL, TicketSubType NVARCHAR NOT NULL, SessionId NVARCHAR NOT NULL, TicketData VARBINARY, Timestamp BINARY(8) NOT NULL);
CREATE TABLE ContinuousScan (ID UNIQUEIDENTIFIER PRIMARY KEY, Name NVARCHAR NOT NULL, RuleType NVARCHAR NOT NULL, RuleName NVARCHAR NOT NULL, Checksum VARCHAR, FileScanEffectiveDate DATETIME, RegistryType NVARCHAR, RegistryEntryName NVARCHAR, RegistryEntryValue NVARCHAR, Timestamp BINARY(8) NOT NULL);
CREATE TABLE ContinuousScanExpression (ID UNIQUEIDENTIFIER PRIMARY KEY, ExpressionID UNIQUEIDENTIFIER NOT NULL, Expression VARBINARY NOT NULL, Rank INT NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE ContinuousScanExpressionHeader (ID UNIQUEIDENTIFIER PRIMARY KEY, Name NVARCHAR NOT NULL, Description NVARCHAR, Timestamp BINARY(8) NOT NULL);
CREATE TABLE ContinuousScansInExpression (ID UNIQUEIDENTIFIER PRIMARY KEY, RefCount INT NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE DeploymentOptimization (ID UNIQUEIDENTIFIER PRIMARY KEY, SchedulerInterval INT NOT NULL, MasterVersion INT NOT NULL, DeploymentVersion INT NOT NULL, ReconfigureVersion INT NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE EACase (ID UNIQUEIDENTIFIER PRIMARY KEY, EARuleID UNIQUEIDENTIFIER NOT NULL, Name NVARCHAR NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE EACodeModule (ID UNIQUEIDENTIFIER PRIMARY KEY, IdentifyingUri VARCHAR NOT NULL, EAPackageID UNIQUEIDENTIFIER NOT NULL, ModuleType VARCHAR NOT NULL, ScriptEngineGuid UNIQUEIDENTIFIER NOT NULL, DataHash BINARY(20), Data VARBINARY, Timestamp BINARY(8) NOT NULL);
GO
CREATE TRIGGER EACodeModule_RowVersion AFTER UPDATE ON EACodeModule WHEN NEW.Timestamp = OLD.Timestamp BEGIN UPDATE EACodeModule SET Timestamp = randomblob(8) WHERE ID = NEW.ID; END;
GO
CREATE TABLE EAEntryPoint (ID UNIQUEIDENTIFIER PRIMARY KEY, EACodeModuleID UNIQUEIDENTIFIER NOT NULL, Name NVARCHAR NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE EAEntryPointEAParameter (ID UNIQUEIDENTIFIER PRIMARY KEY, EAEntryPointID UNIQUEIDENTIFIER NOT NULL, EAParameterID UNIQUEIDENTIFIER NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE EAIcon (ID UNIQUEIDENTIFIER PRIMARY KEY, EAPackageID UNIQUEIDENTIFIER NOT NULL, WidthHeight INT NOT NULL, ColorDepth INT NOT NULL, DataHash BINARY(20), Data VARBINARY, Timestamp BINARY(8) NOT NULL);
GO
CREATE TRIGGER EAIcon_RowVersion AFTER UPDATE ON EAIcon WHEN NEW.Timestamp = OLD.Timestamp BEGIN UPDATE EAIcon SET Timestamp = randomblob(8) WHERE ID = NEW.ID; END;
GO
CREATE TABLE EAPackage (ID UNIQUEIDENTIFIER PRIMARY KEY, EAPackageGroupingID UNIQUEIDENTIFIER, IdentifyingUri VARCHAR NOT NULL, VersionMajor INT NOT NULL, VersionMinor INT NOT NULL, VersionBuild INT NOT NULL, VersionRevision INT NOT NULL, ExternalNameResourceID NVARCHAR NOT NULL, DescriptionResourceID NVARCHAR NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE EAPackageGrouping (ID UNIQUEIDENTIFIER PRIMARY KEY, Name NVARCHAR NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE EAPackageOutput (ID UNIQUEIDENTIFIER PRIMARY KEY, EAPackageID UNIQUEIDENTIFIER NOT NULL, InternalName NVARCHAR NOT NULL, OutputType NVARCHAR NOT NULL, Position INT NOT NULL, DefaultValue NVARCHAR NOT NULL, ExternalNameResourceID NVARCHAR NOT NULL, DescriptionResourceID NVARCHAR NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE EAPackageOutputItem (ID UNIQUEIDENTIFIER PRIMARY KEY, EAPackageOutputID UNIQUEIDENTIFIER NOT NULL, Item NVARCHAR NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE EAParameter (ID UNIQUEIDENTIFIER PRIMARY KEY, EAPackageID UNIQUEIDENTIFIER NOT NULL, InternalName NVARCHAR NOT NULL, ParameterType NVARCHAR NOT NULL, ExternalNameResourceID NVARCHAR NOT NULL, DescriptionResourceID NVARCHAR NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE EAParameterAssignment (ID UNIQUEIDENTIFIER PRIMARY KEY, EACaseID UNIQUEIDENTIFIER NOT NULL, EAParameterID UNIQUEIDENTIFIER NOT NULL, Value NVARCHAR, EAPackageOutputID UNIQUEIDENTIFIER, EARuleID UNIQUEIDENTIFIER, Timestamp BINARY(8) NOT NULL);
CREATE TABLE EAParameterItem (ID UNIQUEIDENTIFIER PRIMARY KEY, EAParameterID UNIQUEIDENTIFIER NOT NULL, Item NVARCHAR NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE EAPrerequisite (ID UNIQUEIDENTIFIER PRIMARY KEY, InternalName NVARCHAR NOT NULL, EAEntryPointID UNIQUEIDENTIFIER, EARuleID UNIQUEIDENTIFIER, EAPackageOutputID UNIQUEIDENTIFIER, ExternalNameResourceID NVARCHAR NOT NULL, DescriptionResourceID NVARCHAR NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE EAPrerequisiteItem (ID UNIQUEIDENTIFIER PRIMARY KEY, EAPrerequisiteID UNIQUEIDENTIFIER NOT NULL, Item NVARCHAR, Timestamp BINARY(8) NOT NULL);
CREATE TABLE EAPrerequisiteItemCaseAssignment (ID UNIQUEIDENTIFIER PRIMARY KEY, EACaseID UNIQUEIDENTIFIER NOT NULL, EAPrerequisiteItemID UNIQUEIDENTIFIER NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE EAPrerequisiteRuleAssignment (ID UNIQUEIDENTIFIER PRIMARY KEY, EARuleID UNIQUEIDENTIFIER NOT NULL, EAPrerequisiteID UNIQUEIDENTIFIER NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE EARule (ID UNIQUEIDENTIFIER PRIMARY KEY, EAPackageID UNIQUEIDENTIFIER NOT NULL, Name NVARCHAR NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE EAString (ID UNIQUEIDENTIFIER PRIMARY KEY, EAPackageID UNIQUEIDENTIFIER, EAPrerequisiteID UNIQUEIDENTIFIER, ResourceID NVARCHAR NOT NULL, Culture NVARCHAR NOT NULL, Language NVARCHAR NOT NULL, String NVARCHAR NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE EmailConfig (ID UNIQUEIDENTIFIER PRIMARY KEY, FarmSettingID UNIQUEIDENTIFIER NOT NULL, AllowHtml BIT, AlternateUrl NVARCHAR, DefaultAttachProtocol INT, DefaultEmailType INT, EnableSendAttach BIT NOT NULL, EnableSync BIT NOT NULL, EnableHomePageTab BIT NOT NULL, ExchangeServer NVARCHAR, LdapServer NVARCHAR, SmtpServer NVARCHAR, SyncServerType INT, UseECForSff BIT, Timestamp BINARY(8) NOT NULL);
CREATE TABLE FarmSetting (ID UNIQUEIDENTIFIER PRIMARY KEY, Name NVARCHAR NOT NULL, CredentialCachingEnabled BIT NOT NULL, MultipleWebInterfaceEnabled BIT NOT NULL, LogEpaScan BIT NOT NULL, LogLogonPageDenials BIT NOT NULL, LogAuthenticationFailure BIT NOT NULL, LogAuthenticationSuccess BIT NOT NULL, LogUserLogoff BIT NOT NULL, LogSessionTimeout BIT NOT NULL, LogResourceAccessSuccess BIT NOT NULL, LogResourceAccessSuccessWebHtmlTypes BIT NOT NULL, LogResourceAccessSuccessWebImages BIT NOT NULL, LogResourceAccessSuccessWebOtherTypes BIT NOT NULL, LogResourceAccessSuccessFileShares BIT NOT NULL, LogResourceAccessSuccessWebEmail BIT NOT NULL, LogResourceAccessDenial BIT NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE FileTypeAssociation (ID UNIQUEIDENTIFIER PRIMARY KEY, MasterSessionID UNIQUEIDENTIFIER NOT NULL, ExpirationTime DATETIME NOT NULL, Url VARCHAR NOT NULL, CookieDataHash BINARY(20), Root VARCHAR NOT NULL, MessageID UNIQUEIDENTIFIER NOT NULL, AttachID VARCHAR NOT NULL, CookieData VARBINARY, Timestamp BINARY(8) NOT NULL);
GO
CREATE TRIGGER FileTypeAssociation_RowVersion AFTER UPDATE ON FileTypeAssociation WHEN NEW.Timestamp = OLD.Timestamp BEGIN UPDATE FileTypeAssociation SET Timestamp = randomblob(8) WHERE ID = NEW.ID; END;
GO
CREATE TABLE GatewayAccessibleNetwork (ID UNIQUEIDENTIFIER PRIMARY KEY, GatewayClusterConfigurationID UNIQUEIDENTIFIER NOT NULL, MaskType VARCHAR NOT NULL, NetworkAddress VARCHAR NOT NULL, NetMask NVARCHAR NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE GatewayClusterConfiguration (ID UNIQUEIDENTIFIER PRIMARY KEY, DynamicRoutingEnabled BIT NOT NULL, SplitTunnelingEnabled BIT NOT NULL, RequireSslClientCertificate BIT NOT NULL, InternalFailoverEnabled BIT NOT NULL, SendFailoverList BIT NOT NULL, RestrictOutboundTraffic BIT NOT NULL, ValidateSslInternally BIT NOT NULL, UdpOptimizationEnabled BIT NOT NULL, SyslogServer NVARCHAR NOT NULL, SyslogFacilityLevel INT NOT NULL, SyslogBroadcastInterval INT NOT NULL, SnmpEnabled BIT NOT NULL, SnmpLocation NVARCHAR NOT NULL, SnmpContact NVARCHAR NOT NULL, SnmpCommunity NVARCHAR NOT NULL, SnmpPort INT NOT NULL, DnsServer1 NVARCHAR NOT NULL, DnsServer2 NVARCHAR NOT NULL, DnsServer3 NVARCHAR NOT NULL, DnsSuffixes NVARCHAR NOT NULL, WinsServer NVARCHAR NOT NULL, DynamicGatewayEnabled BIT NOT NULL, DynamicRouteEthernetInterface INT NOT NULL, DefaultLogonPointID UNIQUEIDENTIFIER NOT NULL, EncryptionCipher VARCHAR NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE GatewayIcaAccessControl (ID UNIQUEIDENTIFIER PRIMARY KEY, GatewayClusterConfigurationID UNIQUEIDENTIFIER NOT NULL, StartIp NVARCHAR NOT NULL, EndIp NVARCHAR NOT NULL, Port INT NOT NULL, Protocol INT NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE GatewayStaServer (ID UNIQUEIDENTIFIER PRIMARY KEY, GatewayClusterConfigurationID UNIQUEIDENTIFIER NOT NULL, Server NVARCHAR NOT NULL, Port INT NOT NULL, IsSecure BIT NOT NULL, Path NVARCHAR NOT NULL, StaID NVARCHAR NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE GatewayStaticRoute (ID UNIQUEIDENTIFIER PRIMARY KEY, GatewayClusterConfigurationID UNIQUEIDENTIFIER NOT NULL, DestinationLanIp NVARCHAR NOT NULL, NetMask NVARCHAR NOT NULL, Gateway NVARCHAR NOT NULL, EthernetInterface INT NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE GenericStorage (ID UNIQUEIDENTIFIER PRIMARY KEY, Name NVARCHAR NOT NULL, Definition VARBINARY NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE GenericStorageData (ID UNIQUEIDENTIFIER PRIMARY KEY, GenericStorageID UNIQUEIDENTIFIER NOT NULL, Tag NVARCHAR NOT NULL, [Values] VARBINARY NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE HomePageApplicationsOrder (ID UNIQUEIDENTIFIER PRIMARY KEY, HomePageAppsType NVARCHAR NOT NULL, HomePageAppsID UNIQUEIDENTIFIER NOT NULL, HomePageAppsOrder INT NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE JavaClientPackage2 (ID UNIQUEIDENTIFIER PRIMARY KEY, Name NVARCHAR NOT NULL, AccessPointID UNIQUEIDENTIFIER NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE LdapProfile (ID UNIQUEIDENTIFIER PRIMARY KEY, Name NVARCHAR NOT NULL, Description NVARCHAR NOT NULL, IpAddress VARCHAR NOT NULL, Port INT NOT NULL, AdministratorBindDN VARCHAR NOT NULL, BaseDN VARCHAR NOT NULL, ServerLoginNameAttribute NVARCHAR NOT NULL, LdapGroupAttribute NVARCHAR NOT NULL, UseSsl BIT NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE License (ID UNIQUEIDENTIFIER PRIMARY KEY, LicensePortNumber INT NOT NULL, UseDefaultPort BIT NOT NULL, LicenseServerName NVARCHAR NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE LicenseHoldingServer (ID UNIQUEIDENTIFIER PRIMARY KEY, MasterSessionID VARCHAR NOT NULL, CheckOutData NVARCHAR NOT NULL, ServerID UNIQUEIDENTIFIER, Timestamp BINARY(8) NOT NULL);
CREATE TABLE LicensePendingRelease (ID UNIQUEIDENTIFIER PRIMARY KEY, ServerID UNIQUEIDENTIFIER NOT NULL, MasterSessionID NVARCHAR NOT NULL, LogonID NVARCHAR NOT NULL, SessionTerminationTime DATETIME NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE MasterSession (ID UNIQUEIDENTIFIER PRIMARY KEY, CreationTime DATETIME NOT NULL, LastAccessTime DATETIME NOT NULL, Timeout INT NOT NULL, ExpirationTime DATETIME NOT NULL, Expired BIT NOT NULL, Locked BIT NOT NULL, UserName NVARCHAR NOT NULL, Domain NVARCHAR NOT NULL, SystemDataHash BINARY(20), DynamicDataHash BINARY(20), DynamicData VARBINARY, SystemData VARBINARY, Timestamp BINARY(8) NOT NULL);
GO
CREATE TRIGGER MasterSession_RowVersion AFTER UPDATE ON MasterSession WHEN NEW.Timestamp = OLD.Timestamp BEGIN UPDATE MasterSession SET Timestamp = randomblob(8) WHERE ID = NEW.ID; END;
GO
CREATE TABLE MetaResourceGroup (ID UNIQUEIDENTIFIER PRIMARY KEY, Name NVARCHAR NOT NULL, Description NVARCHAR, Timestamp BINARY(8) NOT NULL);
CREATE TABLE MetaResourceGroupResource (ID UNIQUEIDENTIFIER PRIMARY KEY, MetaResourceGroupID UNIQUEIDENTIFIER NOT NULL, ResourceID UNIQUEIDENTIFIER NOT NULL, ResourceType VARCHAR NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE NavigationUIDisplayName (ID UNIQUEIDENTIFIER PRIMARY KEY, FarmSettingID UNIQUEIDENTIFIER NOT NULL, Email NVARCHAR NOT NULL, Files NVARCHAR NOT NULL, Applications NVARCHAR NOT NULL, Language NVARCHAR NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE PSAddressMode (ID UNIQUEIDENTIFIER PRIMARY KEY, PSFarmID UNIQUEIDENTIFIER NOT NULL, ClientIP VARCHAR NOT NULL, AddressingMode VARCHAR NOT NULL, OrderNumber INT NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE PSFarm (ID UNIQUEIDENTIFIER PRIMARY KEY, Name NVARCHAR NOT NULL, Port INT NOT NULL, ListInMenu BIT NOT NULL, LoadBalancing BIT NOT NULL, BypassInterval INT NOT NULL, UseSecureGateway BIT NOT NULL, SGServerName VARCHAR, SGPort INT, SGUseAltAddressForPSServer BIT NOT NULL, SecureCommunication BIT NOT NULL, WIUrlResourceGroupId NVARCHAR NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE PSFarmAddressTranslation (ID UNIQUEIDENTIFIER PRIMARY KEY, PSFarmID UNIQUEIDENTIFIER NOT NULL, PSAddress VARCHAR NOT NULL, PSPort INT NOT NULL, TranslatedAddress VARCHAR NOT NULL, TranslatedPort INT NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE PSServer (ID UNIQUEIDENTIFIER PRIMARY KEY, Name NVARCHAR NOT NULL, PSFarmID UNIQUEIDENTIFIER NOT NULL, OrderNumber INT NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE Policy (ID UNIQUEIDENTIFIER PRIMARY KEY, Name NVARCHAR NOT NULL, Description NVARCHAR NOT NULL, FilterID UNIQUEIDENTIFIER NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE PolicyGatewayConnection (ID UNIQUEIDENTIFIER PRIMARY KEY, Name NVARCHAR NOT NULL, Description NVARCHAR, Priority INT NOT NULL, LaunchVpnClient BIT NOT NULL, SplitDnsEnabled BIT NOT NULL, ForceRelogonOnStandby BIT NOT NULL, ForceRelogonOnNetInterrupt BIT NOT NULL, ExecuteLogonScripts BIT NOT NULL, DesktopSharing VARCHAR NOT NULL, ContinuousScanExpressionHeaderID UNIQUEIDENTIFIER NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE PolicyGatewayConnectionIpPool (ID UNIQUEIDENTIFIER PRIMARY KEY, PolicyGatewayConnectionID UNIQUEIDENTIFIER NOT NULL, AccessGatewayID UNIQUEIDENTIFIER NOT NULL, StartAddress VARCHAR NOT NULL, NumberOfIps INT NOT NULL, Gateway VARCHAR, Timestamp BINARY(8) NOT NULL);
CREATE TABLE PolicyResource (ID UNIQUEIDENTIFIER PRIMARY KEY, PolicyID UNIQUEIDENTIFIER NOT NULL, ResourceID UNIQUEIDENTIFIER NOT NULL, ResourceType VARCHAR NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE PolicyResourceTypeGlobalSetting (ID UNIQUEIDENTIFIER PRIMARY KEY, PolicyID UNIQUEIDENTIFIER NOT NULL, ResourceType VARCHAR NOT NULL, Setting VARCHAR NOT NULL, Value VARCHAR NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE PolicyRole (ID UNIQUEIDENTIFIER PRIMARY KEY, PolicyID UNIQUEIDENTIFIER NOT NULL, Role NVARCHAR NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE PolicyStore (ID UNIQUEIDENTIFIER PRIMARY KEY, DataHash BINARY(20), Data VARBINARY, Timestamp BINARY(8) NOT NULL);
GO
CREATE TRIGGER PolicyStore_RowVersion AFTER UPDATE ON PolicyStore WHEN NEW.Timestamp = OLD.Timestamp BEGIN UPDATE PolicyStore SET Timestamp = randomblob(8) WHERE ID = NEW.ID; END;
GO
CREATE TABLE PolicyTcpIp (ID UNIQUEIDENTIFIER PRIMARY KEY, Server NVARCHAR NOT NULL, AddressType VARCHAR NOT NULL, Mask VARCHAR NOT NULL, Port VARCHAR NOT NULL, PolicyTcpIpResourceGroupID UNIQUEIDENTIFIER NOT NULL, Protocol INT NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE PolicyTcpIpResourceGroup (ID UNIQUEIDENTIFIER PRIMARY KEY, Name NVARCHAR NOT NULL, TcpIpType INT NOT NULL, Description NVARCHAR, Timestamp BINARY(8) NOT NULL);
CREATE TABLE PolicyUnc (ID UNIQUEIDENTIFIER PRIMARY KEY, PolicyUncResourceGroupID UNIQUEIDENTIFIER NOT NULL, DisplayName NVARCHAR NOT NULL, UncPath NVARCHAR NOT NULL, Publish BIT NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE PolicyUncResourceGroup (ID UNIQUEIDENTIFIER PRIMARY KEY, Name NVARCHAR NOT NULL, Description NVARCHAR, Timestamp BINARY(8) NOT NULL);
CREATE TABLE PolicyUrl (ID UNIQUEIDENTIFIER PRIMARY KEY, PolicyUrlResourceGroupID UNIQUEIDENTIFIER NOT NULL, Url NVARCHAR NOT NULL, ApplicationType UNIQUEIDENTIFIER NOT NULL, WebsiteAuthenticationType VARCHAR NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE PolicyUrlResourceGroup (ID UNIQUEIDENTIFIER PRIMARY KEY, Name NVARCHAR NOT NULL, Description NVARCHAR, UseWebProxy BIT NOT NULL, SendUserAgent BIT NOT NULL, UrlType INT NOT NULL, InitialPage NVARCHAR NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE RadiusProfile (ID UNIQUEIDENTIFIER PRIMARY KEY, Name NVARCHAR NOT NULL, Description NVARCHAR NOT NULL, AuthenticationLoadBalancing BIT NOT NULL, Auditing BIT NOT NULL, AuthenticationTimeout INT NOT NULL, ServerTimeout INT NOT NULL, GroupAttributeName NVARCHAR NOT NULL, GroupSeparator NVARCHAR NOT NULL, VendorIdentifier INT NOT NULL, VendorSpecifiedType INT NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE RadiusServer (ID UNIQUEIDENTIFIER PRIMARY KEY, RadiusProfileID UNIQUEIDENTIFIER NOT NULL, Name NVARCHAR NOT NULL, SortOrder INT NOT NULL, AuthenticationPort INT NOT NULL, AccountingPort INT NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE SchemaPatch (ID UNIQUEIDENTIFIER PRIMARY KEY, PatchName NVARCHAR NOT NULL, PatchVersion NVARCHAR NOT NULL, AppliedDate DATETIME NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE SchemaVersion (ID UNIQUEIDENTIFIER PRIMARY KEY, SchemaVersion NVARCHAR NOT NULL, AppliedDate DATETIME NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE SecureTicketAuthority (ID UNIQUEIDENTIFIER PRIMARY KEY, Url VARCHAR NOT NULL, PSFarmID UNIQUEIDENTIFIER NOT NULL, OrderNumber INT NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE Server (ID UNIQUEIDENTIFIER PRIMARY KEY, Name NVARCHAR NOT NULL, IsAdminServer BIT NOT NULL, IsActivationServer BIT NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE UserData (ID UNIQUEIDENTIFIER PRIMARY KEY, UserSid NVARCHAR NOT NULL, Resource NVARCHAR NOT NULL, Name NVARCHAR NOT NULL, Value NVARCHAR NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE WebProxyGlobalConfig (ID UNIQUEIDENTIFIER PRIMARY KEY, LoggingFlag INT NOT NULL, ResolveTimeout INT NOT NULL, ConnectTimeout INT NOT NULL, ForceUserName VARCHAR NOT NULL, ForcePassword VARCHAR NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE WebProxyPackage (ID UNIQUEIDENTIFIER PRIMARY KEY, Name VARCHAR NOT NULL, PassThroughAuthenticationType INT NOT NULL, ReadOnlyPackage BIT NOT NULL, Visible BIT NOT NULL, EmailApp BIT NOT NULL, ManageServerCookies BIT NOT NULL, CookieNames VARCHAR NOT NULL, Timestamp BINARY(8) NOT NULL);
CREATE TABLE WebProxyPackageBlob (ID UNIQUEIDENTIFIER PRIMARY KEY, WebProxyPackageID UNIQUEIDENTIFIER NOT NULL, PackageXmlHash BINARY(20), PackageXml VARBINARY, Timestamp BINARY(8) NOT NULL);
GO
CREATE TRIGGER WebProxyPackageBlob_RowVersion AFTER UPDATE ON WebProxyPackageBlob WHEN NEW.Timestamp = OLD.Timestamp BEGIN UPDATE WebProxyPackageBlob SET Timestamp = randomblob(8) WHERE ID = NEW.ID; END;
GO
CREATE TABLE XmlBlob (ID UNIQUEIDENTIFIER PRIMARY KEY, BlobHash BINARY(20), Blob VARBINARY, Timestamp BINARY(8) NOT NULL);
GO
CREATE TRIGGER XmlBlob_RowVersion AFTER UPDATE ON XmlBlob WHEN NEW.Timestamp = OLD.Timestamp BEGIN UPDATE XmlBlob SET Timestamp = randomblob(8) WHERE ID = NEW.ID; END;
GO
GO
CREATE PROCEDURE ctx_S_0 AS SELECT ID, LastRefreshConfigurationNotificationDetails, LastRefreshConfigurationNotificationStatus, LastRefreshStaticWebResourcesNotificationDetails, LastRefreshStaticWebResourcesNotificationStatus, MacAddress, NetworkAddress, NotificationPort, FailoverAddress, FailoverPort, RefreshConfigurationVersion, RefreshStaticWebResourcesVersion, Timestamp FROM AccessGateway;
GO
CREATE PROCEDURE ctx_S_1 AS SELECT ID, LastRefreshConfigurationNotificationDetails, LastRefreshConfigurationNotificationStatus, LastRefreshStaticWebResourcesNotificationDetails, LastRefreshStaticWebResourcesNotificationStatus, MacAddress, NetworkAddress, NotificationPort, FailoverAddress, FailoverPort, RefreshConfigurationVersion, RefreshStaticWebResourcesVersion, Timestamp FROM AccessGateway WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_2 AS UPDATE AccessGateway SET LastRefreshConfigurationNotificationDetails = @p0, LastRefreshConfigurationNotificationStatus = @p1, LastRefreshStaticWebResourcesNotificationDetails = @p2, LastRefreshStaticWebResourcesNotificationStatus = @p3, MacAddress = @p4, NetworkAddress = @p5, NotificationPort = @p6, FailoverAddress = @p7, FailoverPort = @p8, RefreshConfigurationVersion = @p9, RefreshStaticWebResourcesVersion = @p10, Timestamp = randomblob(8) WHERE ID = @p11 AND Timestamp = @p12; SELECT changes();
GO
CREATE PROCEDURE ctx_I_3 AS INSERT INTO AccessGateway (ID, LastRefreshConfigurationNotificationDetails, LastRefreshConfigurationNotificationStatus, LastRefreshStaticWebResourcesNotificationDetails, LastRefreshStaticWebResourcesNotificationStatus, MacAddress, NetworkAddress, NotificationPort, FailoverAddress, FailoverPort, RefreshConfigurationVersion, RefreshStaticWebResourcesVersion, Timestamp) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_4 AS DELETE FROM AccessGateway WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_5 AS SELECT ID, NotificationType, Version, Timestamp FROM AccessGatewayConfigurationVersion;
GO
CREATE PROCEDURE ctx_S_6 AS SELECT ID, NotificationType, Version, Timestamp FROM AccessGatewayConfigurationVersion WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_7 AS UPDATE AccessGatewayConfigurationVersion SET NotificationType = @p0, Version = @p1, Timestamp = randomblob(8) WHERE ID = @p2 AND Timestamp = @p3; SELECT changes();
GO
CREATE PROCEDURE ctx_I_8 AS INSERT INTO AccessGatewayConfigurationVersion (ID, NotificationType, Version, Timestamp) VALUES (@p0, @p1, @p2, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_9 AS DELETE FROM AccessGatewayConfigurationVersion WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_10 AS SELECT ID, Name, Description, AccessMode, AutoLaunchHighestPriorityHomePageApp, EnableSmoothRoamingAtLogin, EnableSmoothRoamingReconnectViaButton, EnableSmoothRoamingDisconnectViaButton, SmoothRoamingReconnectViaButtonForDisconnectedSessionsOnly, EnableSmoothRoamingAtLogout, ClientDownloadIcaClient, AutomaticClientDownload, UseJavaPrivateCertificate, JavaPrivateCertificate, UseCustomCertificatePackage, CustomCertificatePackage, AllowCustomSound, SoundSettings, AllowCustomWindowColor, WindowColorSettings, AllowCustomWindowSize, WindowSizeSettings, WindowSizeWidth, WindowSizeHeight, WindowSizePercent, SequenceNumber, SequenceNumberEx, PasswordExpirationPromptDays, DomainConfigType, VpnClientTimeout, VpnClientTrafficTimeout, VpnClientMouseKeyboardTimeout, AdminSpecifiedDomain, AuthenticationMethod, GroupAuthorityType, AuthenticationProfileID, GroupAuthorityProfileID, EnablePassthroughActiveDirectoryCredentials, DefaultPassthroughActiveDirectoryDomain, ShareAuthorizerAndAuthenticatorPassword, AllowExternalAccess, Timestamp FROM AccessPoint;
GO
CREATE PROCEDURE ctx_S_11 AS SELECT ID, Name, Description, AccessMode, AutoLaunchHighestPriorityHomePageApp, EnableSmoothRoamingAtLogin, EnableSmoothRoamingReconnectViaButton, EnableSmoothRoamingDisconnectViaButton, SmoothRoamingReconnectViaButtonForDisconnectedSessionsOnly, EnableSmoothRoamingAtLogout, ClientDownloadIcaClient, AutomaticClientDownload, UseJavaPrivateCertificate, JavaPrivateCertificate, UseCustomCertificatePackage, CustomCertificatePackage, AllowCustomSound, SoundSettings, AllowCustomWindowColor, WindowColorSettings, AllowCustomWindowSize, WindowSizeSettings, WindowSizeWidth, WindowSizeHeight, WindowSizePercent, SequenceNumber, SequenceNumberEx, PasswordExpirationPromptDays, DomainConfigType, VpnClientTimeout, VpnClientTrafficTimeout, VpnClientMouseKeyboardTimeout, AdminSpecifiedDomain, AuthenticationMethod, GroupAuthorityType, AuthenticationProfileID, GroupAuthorityProfileID, EnablePassthroughActiveDirectoryCredentials, DefaultPassthroughActiveDirectoryDomain, ShareAuthorizerAndAuthenticatorPassword, AllowExternalAccess, Timestamp FROM AccessPoint WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_S_12 AS SELECT ID, Name, Description, AccessMode, AutoLaunchHighestPriorityHomePageApp, EnableSmoothRoamingAtLogin, EnableSmoothRoamingReconnectViaButton, EnableSmoothRoamingDisconnectViaButton, SmoothRoamingReconnectViaButtonForDisconnectedSessionsOnly, EnableSmoothRoamingAtLogout, ClientDownloadIcaClient, AutomaticClientDownload, UseJavaPrivateCertificate, JavaPrivateCertificate, UseCustomCertificatePackage, CustomCertificatePackage, AllowCustomSound, SoundSettings, AllowCustomWindowColor, WindowColorSettings, AllowCustomWindowSize, WindowSizeSettings, WindowSizeWidth, WindowSizeHeight, WindowSizePercent, SequenceNumber, SequenceNumberEx, PasswordExpirationPromptDays, DomainConfigType, VpnClientTimeout, VpnClientTrafficTimeout, VpnClientMouseKeyboardTimeout, AdminSpecifiedDomain, AuthenticationMethod, GroupAuthorityType, AuthenticationProfileID, GroupAuthorityProfileID, EnablePassthroughActiveDirectoryCredentials, DefaultPassthroughActiveDirectoryDomain, ShareAuthorizerAndAuthenticatorPassword, AllowExternalAccess, Timestamp FROM AccessPoint WHERE Name = @p0;
GO
CREATE PROCEDURE ctx_M_13 AS SELECT AccessPoint.ID, AccessPoint.Name, AccessPoint.Description, AccessPoint.AccessMode, AccessPoint.AutoLaunchHighestPriorityHomePageApp, AccessPoint.EnableSmoothRoamingAtLogin, AccessPoint.EnableSmoothRoamingReconnectViaButton, AccessPoint.EnableSmoothRoamingDisconnectViaButton, AccessPoint.SmoothRoamingReconnectViaButtonForDisconnectedSessionsOnly, AccessPoint.EnableSmoothRoamingAtLogout, AccessPoint.ClientDownloadIcaClient, AccessPoint.AutomaticClientDownload, AccessPoint.UseJavaPrivateCertificate, AccessPoint.JavaPrivateCertificate, AccessPoint.UseCustomCertificatePackage, AccessPoint.CustomCertificatePackage, AccessPoint.AllowCustomSound, AccessPoint.SoundSettings, AccessPoint.AllowCustomWindowColor, AccessPoint.WindowColorSettings, AccessPoint.AllowCustomWindowSize, AccessPoint.WindowSizeSettings, AccessPoint.WindowSizeWidth, AccessPoint.WindowSizeHeight, AccessPoint.WindowSizePercent, AccessPoint.SequenceNumber, AccessPoint.SequenceNumberEx, AccessPoint.PasswordExpirationPromptDays, AccessPoint.DomainConfigType, AccessPoint.VpnClientTimeout, AccessPoint.VpnClientTrafficTimeout, AccessPoint.VpnClientMouseKeyboardTimeout, AccessPoint.AdminSpecifiedDomain, AccessPoint.AuthenticationMethod, AccessPoint.GroupAuthorityType, AccessPoint.AuthenticationProfileID, AccessPoint.GroupAuthorityProfileID, AccessPoint.EnablePassthroughActiveDirectoryCredentials, AccessPoint.DefaultPassthroughActiveDirectoryDomain, AccessPoint.ShareAuthorizerAndAuthenticatorPassword, AccessPoint.AllowExternalAccess, AccessPoint.Timestamp FROM AccessPoint JOIN AccessPointPSFarm ON AccessPointPSFarm.AccessPointID = AccessPoint.ID WHERE AccessPointPSFarm.PSFarmID = @p0;
GO
CREATE PROCEDURE ctx_U_14 AS UPDATE AccessPoint SET Name = @p0, Description = @p1, AccessMode = @p2, AutoLaunchHighestPriorityHomePageApp = @p3, EnableSmoothRoamingAtLogin = @p4, EnableSmoothRoamingReconnectViaButton = @p5, EnableSmoothRoamingDisconnectViaButton = @p6, SmoothRoamingReconnectViaButtonForDisconnectedSessionsOnly = @p7, EnableSmoothRoamingAtLogout = @p8, ClientDownloadIcaClient = @p9, AutomaticClientDownload = @p10, UseJavaPrivateCertificate = @p11, JavaPrivateCertificate = @p12, UseCustomCertificatePackage = @p13, CustomCertificatePackage = @p14, AllowCustomSound = @p15, SoundSettings = @p16, AllowCustomWindowColor = @p17, WindowColorSettings = @p18, AllowCustomWindowSize = @p19, WindowSizeSettings = @p20, WindowSizeWidth = @p21, WindowSizeHeight = @p22, WindowSizePercent = @p23, SequenceNumber = @p24, SequenceNumberEx = @p25, PasswordExpirationPromptDays = @p26, DomainConfigType = @p27, VpnClientTimeout = @p28, VpnClientTrafficTimeout = @p29, VpnClientMouseKeyboardTimeout = @p30, AdminSpecifiedDomain = @p31, AuthenticationMethod = @p32, GroupAuthorityType = @p33, AuthenticationProfileID = @p34, GroupAuthorityProfileID = @p35, EnablePassthroughActiveDirectoryCredentials = @p36, DefaultPassthroughActiveDirectoryDomain = @p37, ShareAuthorizerAndAuthenticatorPassword = @p38, AllowExternalAccess = @p39, Timestamp = randomblob(8) WHERE ID = @p40 AND Timestamp = @p41; SELECT changes();
GO
CREATE PROCEDURE ctx_I_15 AS INSERT INTO AccessPoint (ID, Name, Description, AccessMode, AutoLaunchHighestPriorityHomePageApp, EnableSmoothRoamingAtLogin, EnableSmoothRoamingReconnectViaButton, EnableSmoothRoamingDisconnectViaButton, SmoothRoamingReconnectViaButtonForDisconnectedSessionsOnly, EnableSmoothRoamingAtLogout, ClientDownloadIcaClient, AutomaticClientDownload, UseJavaPrivateCertificate, JavaPrivateCertificate, UseCustomCertificatePackage, CustomCertificatePackage, AllowCustomSound, SoundSettings, AllowCustomWindowColor, WindowColorSettings, AllowCustomWindowSize, WindowSizeSettings, WindowSizeWidth, WindowSizeHeight, WindowSizePercent, SequenceNumber, SequenceNumberEx, PasswordExpirationPromptDays, DomainConfigType, VpnClientTimeout, VpnClientTrafficTimeout, VpnClientMouseKeyboardTimeout, AdminSpecifiedDomain, AuthenticationMethod, GroupAuthorityType, AuthenticationProfileID, GroupAuthorityProfileID, EnablePassthroughActiveDirectoryCredentials, DefaultPassthroughActiveDirectoryDomain, ShareAuthorizerAndAuthenticatorPassword, AllowExternalAccess, Timestamp) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17, @p18, @p19, @p20, @p21, @p22, @p23, @p24, @p25, @p26, @p27, @p28, @p29, @p30, @p31, @p32, @p33, @p34, @p35, @p36, @p37, @p38, @p39, @p40, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_16 AS DELETE FROM AccessPoint WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_17 AS SELECT ID, AccessPointID, Name, Timestamp FROM AccessPointDomain;
GO
CREATE PROCEDURE ctx_S_18 AS SELECT ID, AccessPointID, Name, Timestamp FROM AccessPointDomain WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_19 AS UPDATE AccessPointDomain SET AccessPointID = @p0, Name = @p1, Timestamp = randomblob(8) WHERE ID = @p2 AND Timestamp = @p3; SELECT changes();
GO
CREATE PROCEDURE ctx_I_20 AS INSERT INTO AccessPointDomain (ID, AccessPointID, Name, Timestamp) VALUES (@p0, @p1, @p2, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_21 AS DELETE FROM AccessPointDomain WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_22 AS SELECT ID, AccessPointID, Name, Timestamp FROM AccessPointDomain WHERE AccessPointID = @p0;
GO
CREATE PROCEDURE ctx_S_23 AS SELECT ID, AccessPointID, PSFarmID, [Order], Timestamp FROM AccessPointPSFarm;
GO
CREATE PROCEDURE ctx_S_24 AS SELECT ID, AccessPointID, PSFarmID, [Order], Timestamp FROM AccessPointPSFarm WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_25 AS UPDATE AccessPointPSFarm SET AccessPointID = @p0, PSFarmID = @p1, [Order] = @p2, Timestamp = randomblob(8) WHERE ID = @p3 AND Timestamp = @p4; SELECT changes();
GO
CREATE PROCEDURE ctx_I_26 AS INSERT INTO AccessPointPSFarm (ID, AccessPointID, PSFarmID, [Order], Timestamp) VALUES (@p0, @p1, @p2, @p3, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_27 AS DELETE FROM AccessPointPSFarm WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_28 AS SELECT ID, AccessPointID, PSFarmID, [Order], Timestamp FROM AccessPointPSFarm WHERE AccessPointID = @p0;
GO
CREATE PROCEDURE ctx_S_29 AS SELECT ID, AccessPointID, PSFarmID, [Order], Timestamp FROM AccessPointPSFarm WHERE PSFarmID = @p0;
GO
CREATE PROCEDURE ctx_S_30 AS SELECT ID, MachineName, SessionStartTime, Timestamp FROM AmcSession;
GO
CREATE PROCEDURE ctx_S_31 AS SELECT ID, MachineName, SessionStartTime, Timestamp FROM AmcSession WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_32 AS UPDATE AmcSession SET MachineName = @p0, SessionStartTime = @p1, Timestamp = randomblob(8) WHERE ID = @p2 AND Timestamp = @p3; SELECT changes();
GO
CREATE PROCEDURE ctx_I_33 AS INSERT INTO AmcSession (ID, MachineName, SessionStartTime, Timestamp) VALUES (@p0, @p1, @p2, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_34 AS DELETE FROM AmcSession WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_35 AS SELECT ID, ExpirationTime, TicketIdent, TicketType, TicketSubType, SessionId, TicketData, Timestamp FROM AuthenticationServiceTicket;
GO
CREATE PROCEDURE ctx_S_36 AS SELECT ID, ExpirationTime, TicketIdent, TicketType, TicketSubType, SessionId, TicketData, Timestamp FROM AuthenticationServiceTicket WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_S_37 AS SELECT ID, ExpirationTime, TicketIdent, TicketType, TicketSubType, SessionId, TicketData, Timestamp FROM AuthenticationServiceTicket WHERE TicketIdent = @p0;
GO
CREATE PROCEDURE ctx_U_38 AS UPDATE AuthenticationServiceTicket SET ExpirationTime = @p0, TicketIdent = @p1, TicketType = @p2, TicketSubType = @p3, SessionId = @p4, TicketData = @p5, Timestamp = randomblob(8) WHERE ID = @p6 AND Timestamp = @p7; SELECT changes();
GO
CREATE PROCEDURE ctx_I_39 AS INSERT INTO AuthenticationServiceTicket (ID, ExpirationTime, TicketIdent, TicketType, TicketSubType, SessionId, TicketData, Timestamp) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_40 AS DELETE FROM AuthenticationServiceTicket WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_41 AS SELECT ID, Name, RuleType, RuleName, Checksum, FileScanEffectiveDate, RegistryType, RegistryEntryName, RegistryEntryValue, Timestamp FROM ContinuousScan;
GO
CREATE PROCEDURE ctx_S_42 AS SELECT ID, Name, RuleType, RuleName, Checksum, FileScanEffectiveDate, RegistryType, RegistryEntryName, RegistryEntryValue, Timestamp FROM ContinuousScan WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_S_43 AS SELECT ID, Name, RuleType, RuleName, Checksum, FileScanEffectiveDate, RegistryType, RegistryEntryName, RegistryEntryValue, Timestamp FROM ContinuousScan WHERE Name = @p0;
GO
CREATE PROCEDURE ctx_S_44 AS SELECT ID, Name, RuleType, RuleName, Checksum, FileScanEffectiveDate, RegistryType, RegistryEntryName, RegistryEntryValue, Timestamp FROM ContinuousScan WHERE RuleType = @p0;
GO
CREATE PROCEDURE ctx_U_45 AS UPDATE ContinuousScan SET Name = @p0, RuleType = @p1, RuleName = @p2, Checksum = @p3, FileScanEffectiveDate = @p4, RegistryType = @p5, RegistryEntryName = @p6, RegistryEntryValue = @p7, Timestamp = randomblob(8) WHERE ID = @p8 AND Timestamp = @p9; SELECT changes();
GO
CREATE PROCEDURE ctx_I_46 AS INSERT INTO ContinuousScan (ID, Name, RuleType, RuleName, Checksum, FileScanEffectiveDate, RegistryType, RegistryEntryName, RegistryEntryValue, Timestamp) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_47 AS DELETE FROM ContinuousScan WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_48 AS SELECT ID, ExpressionID, Expression, Rank, Timestamp FROM ContinuousScanExpression;
GO
CREATE PROCEDURE ctx_S_49 AS SELECT ID, ExpressionID, Expression, Rank, Timestamp FROM ContinuousScanExpression WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_50 AS UPDATE ContinuousScanExpression SET ExpressionID = @p0, Expression = @p1, Rank = @p2, Timestamp = randomblob(8) WHERE ID = @p3 AND Timestamp = @p4; SELECT changes();
GO
CREATE PROCEDURE ctx_I_51 AS INSERT INTO ContinuousScanExpression (ID, ExpressionID, Expression, Rank, Timestamp) VALUES (@p0, @p1, @p2, @p3, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_52 AS DELETE FROM ContinuousScanExpression WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_53 AS SELECT ID, ExpressionID, Expression, Rank, Timestamp FROM ContinuousScanExpression WHERE ExpressionID = @p0;
GO
CREATE PROCEDURE ctx_S_54 AS SELECT ID, Name, Description, Timestamp FROM ContinuousScanExpressionHeader;
GO
CREATE PROCEDURE ctx_S_55 AS SELECT ID, Name, Description, Timestamp FROM ContinuousScanExpressionHeader WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_S_56 AS SELECT ID, Name, Description, Timestamp FROM ContinuousScanExpressionHeader WHERE Name = @p0;
GO
CREATE PROCEDURE ctx_U_57 AS UPDATE ContinuousScanExpressionHeader SET Name = @p0, Description = @p1, Timestamp = randomblob(8) WHERE ID = @p2 AND Timestamp = @p3; SELECT changes();
GO
CREATE PROCEDURE ctx_I_58 AS INSERT INTO ContinuousScanExpressionHeader (ID, Name, Description, Timestamp) VALUES (@p0, @p1, @p2, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_59 AS DELETE FROM ContinuousScanExpressionHeader WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_60 AS SELECT ID, RefCount, Timestamp FROM ContinuousScansInExpression;
GO
CREATE PROCEDURE ctx_S_61 AS SELECT ID, RefCount, Timestamp FROM ContinuousScansInExpression WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_62 AS UPDATE ContinuousScansInExpression SET RefCount = @p0, Timestamp = randomblob(8) WHERE ID = @p1 AND Timestamp = @p2; SELECT changes();
GO
CREATE PROCEDURE ctx_I_63 AS INSERT INTO ContinuousScansInExpression (ID, RefCount, Timestamp) VALUES (@p0, @p1, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_64 AS DELETE FROM ContinuousScansInExpression WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_65 AS SELECT ID, RefCount, Timestamp FROM ContinuousScansInExpression WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_S_66 AS SELECT ID, SchedulerInterval, MasterVersion, DeploymentVersion, ReconfigureVersion, Timestamp FROM DeploymentOptimization;
GO
CREATE PROCEDURE ctx_S_67 AS SELECT ID, SchedulerInterval, MasterVersion, DeploymentVersion, ReconfigureVersion, Timestamp FROM DeploymentOptimization WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_68 AS UPDATE DeploymentOptimization SET SchedulerInterval = @p0, MasterVersion = @p1, DeploymentVersion = @p2, ReconfigureVersion = @p3, Timestamp = randomblob(8) WHERE ID = @p4 AND Timestamp = @p5; SELECT changes();
GO
CREATE PROCEDURE ctx_I_69 AS INSERT INTO DeploymentOptimization (ID, SchedulerInterval, MasterVersion, DeploymentVersion, ReconfigureVersion, Timestamp) VALUES (@p0, @p1, @p2, @p3, @p4, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_70 AS DELETE FROM DeploymentOptimization WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_71 AS SELECT ID, EARuleID, Name, Timestamp FROM EACase;
GO
CREATE PROCEDURE ctx_S_72 AS SELECT ID, EARuleID, Name, Timestamp FROM EACase WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_73 AS UPDATE EACase SET EARuleID = @p0, Name = @p1, Timestamp = randomblob(8) WHERE ID = @p2 AND Timestamp = @p3; SELECT changes();
GO
CREATE PROCEDURE ctx_I_74 AS INSERT INTO EACase (ID, EARuleID, Name, Timestamp) VALUES (@p0, @p1, @p2, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_75 AS DELETE FROM EACase WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_76 AS SELECT ID, EARuleID, Name, Timestamp FROM EACase WHERE EARuleID = @p0;
GO
CREATE PROCEDURE ctx_S_77 AS SELECT ID, IdentifyingUri, EAPackageID, ModuleType, ScriptEngineGuid, DataHash, Timestamp FROM EACodeModule;
GO
CREATE PROCEDURE ctx_S_78 AS SELECT ID, IdentifyingUri, EAPackageID, ModuleType, ScriptEngineGuid, DataHash, Timestamp FROM EACodeModule WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_79 AS UPDATE EACodeModule SET IdentifyingUri = @p0, EAPackageID = @p1, ModuleType = @p2, ScriptEngineGuid = @p3, DataHash = @p4, Timestamp = randomblob(8) WHERE ID = @p5 AND Timestamp = @p6; SELECT changes();
GO
CREATE PROCEDURE ctx_I_80 AS INSERT INTO EACodeModule (ID, IdentifyingUri, EAPackageID, ModuleType, ScriptEngineGuid, DataHash, Timestamp) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_81 AS DELETE FROM EACodeModule WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_82 AS SELECT ID, IdentifyingUri, EAPackageID, ModuleType, ScriptEngineGuid, DataHash, Timestamp FROM EACodeModule WHERE EAPackageID = @p0;
GO
CREATE PROCEDURE ctx_S_83 AS SELECT ID, EACodeModuleID, Name, Timestamp FROM EAEntryPoint;
GO
CREATE PROCEDURE ctx_S_84 AS SELECT ID, EACodeModuleID, Name, Timestamp FROM EAEntryPoint WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_M_85 AS SELECT EAEntryPoint.ID, EAEntryPoint.EACodeModuleID, EAEntryPoint.Name, EAEntryPoint.Timestamp FROM EAEntryPoint JOIN EAEntryPointEAParameter ON EAEntryPointEAParameter.EAEntryPointID = EAEntryPoint.ID WHERE EAEntryPointEAParameter.EAParameterID = @p0;
GO
CREATE PROCEDURE ctx_U_86 AS UPDATE EAEntryPoint SET EACodeModuleID = @p0, Name = @p1, Timestamp = randomblob(8) WHERE ID = @p2 AND Timestamp = @p3; SELECT changes();
GO
CREATE PROCEDURE ctx_I_87 AS INSERT INTO EAEntryPoint (ID, EACodeModuleID, Name, Timestamp) VALUES (@p0, @p1, @p2, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_88 AS DELETE FROM EAEntryPoint WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_89 AS SELECT ID, EACodeModuleID, Name, Timestamp FROM EAEntryPoint WHERE EACodeModuleID = @p0;
GO
CREATE PROCEDURE ctx_S_90 AS SELECT ID, EAEntryPointID, EAParameterID, Timestamp FROM EAEntryPointEAParameter;
GO
CREATE PROCEDURE ctx_S_91 AS SELECT ID, EAEntryPointID, EAParameterID, Timestamp FROM EAEntryPointEAParameter WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_92 AS UPDATE EAEntryPointEAParameter SET EAEntryPointID = @p0, EAParameterID = @p1, Timestamp = randomblob(8) WHERE ID = @p2 AND Timestamp = @p3; SELECT changes();
GO
CREATE PROCEDURE ctx_I_93 AS INSERT INTO EAEntryPointEAParameter (ID, EAEntryPointID, EAParameterID, Timestamp) VALUES (@p0, @p1, @p2, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_94 AS DELETE FROM EAEntryPointEAParameter WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_95 AS SELECT ID, EAEntryPointID, EAParameterID, Timestamp FROM EAEntryPointEAParameter WHERE EAEntryPointID = @p0;
GO
CREATE PROCEDURE ctx_S_96 AS SELECT ID, EAEntryPointID, EAParameterID, Timestamp FROM EAEntryPointEAParameter WHERE EAParameterID = @p0;
GO
CREATE PROCEDURE ctx_S_97 AS SELECT ID, EAPackageID, WidthHeight, ColorDepth, DataHash, Timestamp FROM EAIcon;
GO
CREATE PROCEDURE ctx_S_98 AS SELECT ID, EAPackageID, WidthHeight, ColorDepth, DataHash, Timestamp FROM EAIcon WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_S_99 AS SELECT ID, EAPackageID, WidthHeight, ColorDepth, DataHash, Timestamp FROM EAIcon WHERE EAPackageID = @p0 AND WidthHeight = @p1 AND ColorDepth = @p2;
GO
CREATE PROCEDURE ctx_U_100 AS UPDATE EAIcon SET EAPackageID = @p0, WidthHeight = @p1, ColorDepth = @p2, DataHash = @p3, Timestamp = randomblob(8) WHERE ID = @p4 AND Timestamp = @p5; SELECT changes();
GO
CREATE PROCEDURE ctx_I_101 AS INSERT INTO EAIcon (ID, EAPackageID, WidthHeight, ColorDepth, DataHash, Timestamp) VALUES (@p0, @p1, @p2, @p3, @p4, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_102 AS DELETE FROM EAIcon WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_103 AS SELECT ID, EAPackageID, WidthHeight, ColorDepth, DataHash, Timestamp FROM EAIcon WHERE EAPackageID = @p0;
GO
CREATE PROCEDURE ctx_S_104 AS SELECT ID, EAPackageGroupingID, IdentifyingUri, VersionMajor, VersionMinor, VersionBuild, VersionRevision, ExternalNameResourceID, DescriptionResourceID, Timestamp FROM EAPackage;
GO
CREATE PROCEDURE ctx_S_105 AS SELECT ID, EAPackageGroupingID, IdentifyingUri, VersionMajor, VersionMinor, VersionBuild, VersionRevision, ExternalNameResourceID, DescriptionResourceID, Timestamp FROM EAPackage WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_S_106 AS SELECT ID, EAPackageGroupingID, IdentifyingUri, VersionMajor, VersionMinor, VersionBuild, VersionRevision, ExternalNameResourceID, DescriptionResourceID, Timestamp FROM EAPackage WHERE IdentifyingUri = @p0 AND VersionMajor = @p1 AND VersionMinor = @p2 AND VersionBuild = @p3 AND VersionRevision = @p4;
GO
CREATE PROCEDURE ctx_S_107 AS SELECT ID, EAPackageGroupingID, IdentifyingUri, VersionMajor, VersionMinor, VersionBuild, VersionRevision, ExternalNameResourceID, DescriptionResourceID, Timestamp FROM EAPackage WHERE IdentifyingUri = @p0;
GO
CREATE PROCEDURE ctx_U_108 AS UPDATE EAPackage SET EAPackageGroupingID = @p0, IdentifyingUri = @p1, VersionMajor = @p2, VersionMinor = @p3, VersionBuild = @p4, VersionRevision = @p5, ExternalNameResourceID = @p6, DescriptionResourceID = @p7, Timestamp = randomblob(8) WHERE ID = @p8 AND Timestamp = @p9; SELECT changes();
GO
CREATE PROCEDURE ctx_I_109 AS INSERT INTO EAPackage (ID, EAPackageGroupingID, IdentifyingUri, VersionMajor, VersionMinor, VersionBuild, VersionRevision, ExternalNameResourceID, DescriptionResourceID, Timestamp) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_110 AS DELETE FROM EAPackage WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_111 AS SELECT ID, EAPackageGroupingID, IdentifyingUri, VersionMajor, VersionMinor, VersionBuild, VersionRevision, ExternalNameResourceID, DescriptionResourceID, Timestamp FROM EAPackage WHERE EAPackageGroupingID = @p0;
GO
CREATE PROCEDURE ctx_S_112 AS SELECT ID, Name, Timestamp FROM EAPackageGrouping;
GO
CREATE PROCEDURE ctx_S_113 AS SELECT ID, Name, Timestamp FROM EAPackageGrouping WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_114 AS UPDATE EAPackageGrouping SET Name = @p0, Timestamp = randomblob(8) WHERE ID = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_I_115 AS INSERT INTO EAPackageGrouping (ID, Name, Timestamp) VALUES (@p0, @p1, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_116 AS DELETE FROM EAPackageGrouping WHERE ID = @p0; SELECT changes();
GO
CREATE PROCEDURE ctx_S_117 AS SELECT ID, EAPackageID, InternalName, OutputType, Position, DefaultValue, ExternalNameResourceID, DescriptionResourceID, Timestamp FROM EAPackageOutput;
GO
CREATE PROCEDURE ctx_S_118 AS SELECT ID, EAPackageID, InternalName, OutputType, Position, DefaultValue, ExternalNameResourceID, DescriptionResourceID, Timestamp FROM EAPackageOutput WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_119 AS UPDATE EAPackageOutput SET EAPackageID = @p0, InternalName = @p1, OutputType = @p2, Position = @p3, DefaultValue = @p4, ExternalNameResourceID = @p5, DescriptionResourceID = @p6, Timestamp = randomblob(8) WHERE ID = @p7 AND Timestamp = @p8; SELECT changes();
GO
CREATE PROCEDURE ctx_I_120 AS INSERT INTO EAPackageOutput (ID, EAPackageID, InternalName, OutputType, Position, DefaultValue, ExternalNameResourceID, DescriptionResourceID, Timestamp) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_121 AS DELETE FROM EAPackageOutput WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_122 AS SELECT ID, EAPackageID, InternalName, OutputType, Position, DefaultValue, ExternalNameResourceID, DescriptionResourceID, Timestamp FROM EAPackageOutput WHERE EAPackageID = @p0;
GO
CREATE PROCEDURE ctx_S_123 AS SELECT ID, EAPackageOutputID, Item, Timestamp FROM EAPackageOutputItem;
GO
CREATE PROCEDURE ctx_S_124 AS SELECT ID, EAPackageOutputID, Item, Timestamp FROM EAPackageOutputItem WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_125 AS UPDATE EAPackageOutputItem SET EAPackageOutputID = @p0, Item = @p1, Timestamp = randomblob(8) WHERE ID = @p2 AND Timestamp = @p3; SELECT changes();
GO
CREATE PROCEDURE ctx_I_126 AS INSERT INTO EAPackageOutputItem (ID, EAPackageOutputID, Item, Timestamp) VALUES (@p0, @p1, @p2, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_127 AS DELETE FROM EAPackageOutputItem WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_128 AS SELECT ID, EAPackageOutputID, Item, Timestamp FROM EAPackageOutputItem WHERE EAPackageOutputID = @p0;
GO
CREATE PROCEDURE ctx_S_129 AS SELECT ID, EAPackageID, InternalName, ParameterType, ExternalNameResourceID, DescriptionResourceID, Timestamp FROM EAParameter;
GO
CREATE PROCEDURE ctx_S_130 AS SELECT ID, EAPackageID, InternalName, ParameterType, ExternalNameResourceID, DescriptionResourceID, Timestamp FROM EAParameter WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_M_131 AS SELECT EAParameter.ID, EAParameter.EAPackageID, EAParameter.InternalName, EAParameter.ParameterType, EAParameter.ExternalNameResourceID, EAParameter.DescriptionResourceID, EAParameter.Timestamp FROM EAParameter JOIN EAEntryPointEAParameter ON EAEntryPointEAParameter.EAParameterID = EAParameter.ID WHERE EAEntryPointEAParameter.EAEntryPointID = @p0;
GO
CREATE PROCEDURE ctx_U_132 AS UPDATE EAParameter SET EAPackageID = @p0, InternalName = @p1, ParameterType = @p2, ExternalNameResourceID = @p3, DescriptionResourceID = @p4, Timestamp = randomblob(8) WHERE ID = @p5 AND Timestamp = @p6; SELECT changes();
GO
CREATE PROCEDURE ctx_I_133 AS INSERT INTO EAParameter (ID, EAPackageID, InternalName, ParameterType, ExternalNameResourceID, DescriptionResourceID, Timestamp) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_134 AS DELETE FROM EAParameter WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_135 AS SELECT ID, EAPackageID, InternalName, ParameterType, ExternalNameResourceID, DescriptionResourceID, Timestamp FROM EAParameter WHERE EAPackageID = @p0;
GO
CREATE PROCEDURE ctx_S_136 AS SELECT ID, EACaseID, EAParameterID, Value, EAPackageOutputID, EARuleID, Timestamp FROM EAParameterAssignment;
GO
CREATE PROCEDURE ctx_S_137 AS SELECT ID, EACaseID, EAParameterID, Value, EAPackageOutputID, EARuleID, Timestamp FROM EAParameterAssignment WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_138 AS UPDATE EAParameterAssignment SET EACaseID = @p0, EAParameterID = @p1, Value = @p2, EAPackageOutputID = @p3, EARuleID = @p4, Timestamp = randomblob(8) WHERE ID = @p5 AND Timestamp = @p6; SELECT changes();
GO
CREATE PROCEDURE ctx_I_139 AS INSERT INTO EAParameterAssignment (ID, EACaseID, EAParameterID, Value, EAPackageOutputID, EARuleID, Timestamp) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_140 AS DELETE FROM EAParameterAssignment WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_141 AS SELECT ID, EACaseID, EAParameterID, Value, EAPackageOutputID, EARuleID, Timestamp FROM EAParameterAssignment WHERE EACaseID = @p0;
GO
CREATE PROCEDURE ctx_S_142 AS SELECT ID, EACaseID, EAParameterID, Value, EAPackageOutputID, EARuleID, Timestamp FROM EAParameterAssignment WHERE EAPackageOutputID = @p0;
GO
CREATE PROCEDURE ctx_S_143 AS SELECT ID, EACaseID, EAParameterID, Value, EAPackageOutputID, EARuleID, Timestamp FROM EAParameterAssignment WHERE EAParameterID = @p0;
GO
CREATE PROCEDURE ctx_S_144 AS SELECT ID, EACaseID, EAParameterID, Value, EAPackageOutputID, EARuleID, Timestamp FROM EAParameterAssignment WHERE EARuleID = @p0;
GO
CREATE PROCEDURE ctx_S_145 AS SELECT ID, EAParameterID, Item, Timestamp FROM EAParameterItem;
GO
CREATE PROCEDURE ctx_S_146 AS SELECT ID, EAParameterID, Item, Timestamp FROM EAParameterItem WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_147 AS UPDATE EAParameterItem SET EAParameterID = @p0, Item = @p1, Timestamp = randomblob(8) WHERE ID = @p2 AND Timestamp = @p3; SELECT changes();
GO
CREATE PROCEDURE ctx_I_148 AS INSERT INTO EAParameterItem (ID, EAParameterID, Item, Timestamp) VALUES (@p0, @p1, @p2, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_149 AS DELETE FROM EAParameterItem WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_150 AS SELECT ID, EAParameterID, Item, Timestamp FROM EAParameterItem WHERE EAParameterID = @p0;
GO
CREATE PROCEDURE ctx_S_151 AS SELECT ID, InternalName, EAEntryPointID, EARuleID, EAPackageOutputID, ExternalNameResourceID, DescriptionResourceID, Timestamp FROM EAPrerequisite;
GO
CREATE PROCEDURE ctx_S_152 AS SELECT ID, InternalName, EAEntryPointID, EARuleID, EAPackageOutputID, ExternalNameResourceID, DescriptionResourceID, Timestamp FROM EAPrerequisite WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_S_153 AS SELECT ID, InternalName, EAEntryPointID, EARuleID, EAPackageOutputID, ExternalNameResourceID, DescriptionResourceID, Timestamp FROM EAPrerequisite WHERE InternalName = @p0;
GO
CREATE PROCEDURE ctx_U_154 AS UPDATE EAPrerequisite SET InternalName = @p0, EAEntryPointID = @p1, EARuleID = @p2, EAPackageOutputID = @p3, ExternalNameResourceID = @p4, DescriptionResourceID = @p5, Timestamp = randomblob(8) WHERE ID = @p6 AND Timestamp = @p7; SELECT changes();
GO
CREATE PROCEDURE ctx_I_155 AS INSERT INTO EAPrerequisite (ID, InternalName, EAEntryPointID, EARuleID, EAPackageOutputID, ExternalNameResourceID, DescriptionResourceID, Timestamp) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_156 AS DELETE FROM EAPrerequisite WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_157 AS SELECT ID, InternalName, EAEntryPointID, EARuleID, EAPackageOutputID, ExternalNameResourceID, DescriptionResourceID, Timestamp FROM EAPrerequisite WHERE EAEntryPointID = @p0;
GO
CREATE PROCEDURE ctx_S_158 AS SELECT ID, InternalName, EAEntryPointID, EARuleID, EAPackageOutputID, ExternalNameResourceID, DescriptionResourceID, Timestamp FROM EAPrerequisite WHERE EAPackageOutputID = @p0;
GO
CREATE PROCEDURE ctx_S_159 AS SELECT ID, InternalName, EAEntryPointID, EARuleID, EAPackageOutputID, ExternalNameResourceID, DescriptionResourceID, Timestamp FROM EAPrerequisite WHERE EARuleID = @p0;
GO
CREATE PROCEDURE ctx_S_160 AS SELECT ID, EAPrerequisiteID, Item, Timestamp FROM EAPrerequisiteItem;
GO
CREATE PROCEDURE ctx_S_161 AS SELECT ID, EAPrerequisiteID, Item, Timestamp FROM EAPrerequisiteItem WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_S_162 AS SELECT ID, EAPrerequisiteID, Item, Timestamp FROM EAPrerequisiteItem WHERE EAPrerequisiteID = @p0 AND Item = @p1;
GO
CREATE PROCEDURE ctx_U_163 AS UPDATE EAPrerequisiteItem SET EAPrerequisiteID = @p0, Item = @p1, Timestamp = randomblob(8) WHERE ID = @p2 AND Timestamp = @p3; SELECT changes();
GO
CREATE PROCEDURE ctx_I_164 AS INSERT INTO EAPrerequisiteItem (ID, EAPrerequisiteID, Item, Timestamp) VALUES (@p0, @p1, @p2, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_165 AS DELETE FROM EAPrerequisiteItem WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_166 AS SELECT ID, EAPrerequisiteID, Item, Timestamp FROM EAPrerequisiteItem WHERE EAPrerequisiteID = @p0;
GO
CREATE PROCEDURE ctx_S_167 AS SELECT ID, EACaseID, EAPrerequisiteItemID, Timestamp FROM EAPrerequisiteItemCaseAssignment;
GO
CREATE PROCEDURE ctx_S_168 AS SELECT ID, EACaseID, EAPrerequisiteItemID, Timestamp FROM EAPrerequisiteItemCaseAssignment WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_169 AS UPDATE EAPrerequisiteItemCaseAssignment SET EACaseID = @p0, EAPrerequisiteItemID = @p1, Timestamp = randomblob(8) WHERE ID = @p2 AND Timestamp = @p3; SELECT changes();
GO
CREATE PROCEDURE ctx_I_170 AS INSERT INTO EAPrerequisiteItemCaseAssignment (ID, EACaseID, EAPrerequisiteItemID, Timestamp) VALUES (@p0, @p1, @p2, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_171 AS DELETE FROM EAPrerequisiteItemCaseAssignment WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_172 AS SELECT ID, EACaseID, EAPrerequisiteItemID, Timestamp FROM EAPrerequisiteItemCaseAssignment WHERE EACaseID = @p0;
GO
CREATE PROCEDURE ctx_S_173 AS SELECT ID, EACaseID, EAPrerequisiteItemID, Timestamp FROM EAPrerequisiteItemCaseAssignment WHERE EAPrerequisiteItemID = @p0;
GO
CREATE PROCEDURE ctx_S_174 AS SELECT ID, EARuleID, EAPrerequisiteID, Timestamp FROM EAPrerequisiteRuleAssignment;
GO
CREATE PROCEDURE ctx_S_175 AS SELECT ID, EARuleID, EAPrerequisiteID, Timestamp FROM EAPrerequisiteRuleAssignment WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_176 AS UPDATE EAPrerequisiteRuleAssignment SET EARuleID = @p0, EAPrerequisiteID = @p1, Timestamp = randomblob(8) WHERE ID = @p2 AND Timestamp = @p3; SELECT changes();
GO
CREATE PROCEDURE ctx_I_177 AS INSERT INTO EAPrerequisiteRuleAssignment (ID, EARuleID, EAPrerequisiteID, Timestamp) VALUES (@p0, @p1, @p2, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_178 AS DELETE FROM EAPrerequisiteRuleAssignment WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_179 AS SELECT ID, EARuleID, EAPrerequisiteID, Timestamp FROM EAPrerequisiteRuleAssignment WHERE EAPrerequisiteID = @p0;
GO
CREATE PROCEDURE ctx_S_180 AS SELECT ID, EARuleID, EAPrerequisiteID, Timestamp FROM EAPrerequisiteRuleAssignment WHERE EARuleID = @p0;
GO
CREATE PROCEDURE ctx_S_181 AS SELECT ID, EAPackageID, Name, Timestamp FROM EARule;
GO
CREATE PROCEDURE ctx_S_182 AS SELECT ID, EAPackageID, Name, Timestamp FROM EARule WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_183 AS UPDATE EARule SET EAPackageID = @p0, Name = @p1, Timestamp = randomblob(8) WHERE ID = @p2 AND Timestamp = @p3; SELECT changes();
GO
CREATE PROCEDURE ctx_I_184 AS INSERT INTO EARule (ID, EAPackageID, Name, Timestamp) VALUES (@p0, @p1, @p2, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_185 AS DELETE FROM EARule WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_186 AS SELECT ID, EAPackageID, Name, Timestamp FROM EARule WHERE EAPackageID = @p0;
GO
CREATE PROCEDURE ctx_S_187 AS SELECT ID, EAPackageID, EAPrerequisiteID, ResourceID, Culture, Language, String, Timestamp FROM EAString;
GO
CREATE PROCEDURE ctx_S_188 AS SELECT ID, EAPackageID, EAPrerequisiteID, ResourceID, Culture, Language, String, Timestamp FROM EAString WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_S_189 AS SELECT ID, EAPackageID, EAPrerequisiteID, ResourceID, Culture, Language, String, Timestamp FROM EAString WHERE EAPackageID = @p0 AND Culture = @p1 AND ResourceID = @p2;
GO
CREATE PROCEDURE ctx_S_190 AS SELECT ID, EAPackageID, EAPrerequisiteID, ResourceID, Culture, Language, String, Timestamp FROM EAString WHERE EAPackageID = @p0 AND Language = @p1 AND ResourceID = @p2;
GO
CREATE PROCEDURE ctx_S_191 AS SELECT ID, EAPackageID, EAPrerequisiteID, ResourceID, Culture, Language, String, Timestamp FROM EAString WHERE EAPackageID = @p0 AND ResourceID = @p1;
GO
CREATE PROCEDURE ctx_S_192 AS SELECT ID, EAPackageID, EAPrerequisiteID, ResourceID, Culture, Language, String, Timestamp FROM EAString WHERE EAPrerequisiteID = @p0 AND Culture = @p1 AND ResourceID = @p2;
GO
CREATE PROCEDURE ctx_S_193 AS SELECT ID, EAPackageID, EAPrerequisiteID, ResourceID, Culture, Language, String, Timestamp FROM EAString WHERE EAPrerequisiteID = @p0 AND Language = @p1 AND ResourceID = @p2;
GO
CREATE PROCEDURE ctx_S_194 AS SELECT ID, EAPackageID, EAPrerequisiteID, ResourceID, Culture, Language, String, Timestamp FROM EAString WHERE EAPrerequisiteID = @p0 AND ResourceID = @p1;
GO
CREATE PROCEDURE ctx_U_195 AS UPDATE EAString SET EAPackageID = @p0, EAPrerequisiteID = @p1, ResourceID = @p2, Culture = @p3, Language = @p4, String = @p5, Timestamp = randomblob(8) WHERE ID = @p6 AND Timestamp = @p7; SELECT changes();
GO
CREATE PROCEDURE ctx_I_196 AS INSERT INTO EAString (ID, EAPackageID, EAPrerequisiteID, ResourceID, Culture, Language, String, Timestamp) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_197 AS DELETE FROM EAString WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_198 AS SELECT ID, EAPackageID, EAPrerequisiteID, ResourceID, Culture, Language, String, Timestamp FROM EAString WHERE EAPackageID = @p0;
GO
CREATE PROCEDURE ctx_S_199 AS SELECT ID, EAPackageID, EAPrerequisiteID, ResourceID, Culture, Language, String, Timestamp FROM EAString WHERE EAPrerequisiteID = @p0;
GO
CREATE PROCEDURE ctx_S_200 AS SELECT ID, FarmSettingID, AllowHtml, AlternateUrl, DefaultAttachProtocol, DefaultEmailType, EnableSendAttach, EnableSync, EnableHomePageTab, ExchangeServer, LdapServer, SmtpServer, SyncServerType, UseECForSff, Timestamp FROM EmailConfig;
GO
CREATE PROCEDURE ctx_S_201 AS SELECT ID, FarmSettingID, AllowHtml, AlternateUrl, DefaultAttachProtocol, DefaultEmailType, EnableSendAttach, EnableSync, EnableHomePageTab, ExchangeServer, LdapServer, SmtpServer, SyncServerType, UseECForSff, Timestamp FROM EmailConfig WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_202 AS UPDATE EmailConfig SET FarmSettingID = @p0, AllowHtml = @p1, AlternateUrl = @p2, DefaultAttachProtocol = @p3, DefaultEmailType = @p4, EnableSendAttach = @p5, EnableSync = @p6, EnableHomePageTab = @p7, ExchangeServer = @p8, LdapServer = @p9, SmtpServer = @p10, SyncServerType = @p11, UseECForSff = @p12, Timestamp = randomblob(8) WHERE ID = @p13 AND Timestamp = @p14; SELECT changes();
GO
CREATE PROCEDURE ctx_I_203 AS INSERT INTO EmailConfig (ID, FarmSettingID, AllowHtml, AlternateUrl, DefaultAttachProtocol, DefaultEmailType, EnableSendAttach, EnableSync, EnableHomePageTab, ExchangeServer, LdapServer, SmtpServer, SyncServerType, UseECForSff, Timestamp) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_204 AS DELETE FROM EmailConfig WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_205 AS SELECT ID, FarmSettingID, AllowHtml, AlternateUrl, DefaultAttachProtocol, DefaultEmailType, EnableSendAttach, EnableSync, EnableHomePageTab, ExchangeServer, LdapServer, SmtpServer, SyncServerType, UseECForSff, Timestamp FROM EmailConfig WHERE FarmSettingID = @p0;
GO
CREATE PROCEDURE ctx_S_206 AS SELECT ID, Name, CredentialCachingEnabled, MultipleWebInterfaceEnabled, LogEpaScan, LogLogonPageDenials, LogAuthenticationFailure, LogAuthenticationSuccess, LogUserLogoff, LogSessionTimeout, LogResourceAccessSuccess, LogResourceAccessSuccessWebHtmlTypes, LogResourceAccessSuccessWebImages, LogResourceAccessSuccessWebOtherTypes, LogResourceAccessSuccessFileShares, LogResourceAccessSuccessWebEmail, LogResourceAccessDenial, Timestamp FROM FarmSetting;
GO
CREATE PROCEDURE ctx_S_207 AS SELECT ID, Name, CredentialCachingEnabled, MultipleWebInterfaceEnabled, LogEpaScan, LogLogonPageDenials, LogAuthenticationFailure, LogAuthenticationSuccess, LogUserLogoff, LogSessionTimeout, LogResourceAccessSuccess, LogResourceAccessSuccessWebHtmlTypes, LogResourceAccessSuccessWebImages, LogResourceAccessSuccessWebOtherTypes, LogResourceAccessSuccessFileShares, LogResourceAccessSuccessWebEmail, LogResourceAccessDenial, Timestamp FROM FarmSetting WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_208 AS UPDATE FarmSetting SET Name = @p0, CredentialCachingEnabled = @p1, MultipleWebInterfaceEnabled = @p2, LogEpaScan = @p3, LogLogonPageDenials = @p4, LogAuthenticationFailure = @p5, LogAuthenticationSuccess = @p6, LogUserLogoff = @p7, LogSessionTimeout = @p8, LogResourceAccessSuccess = @p9, LogResourceAccessSuccessWebHtmlTypes = @p10, LogResourceAccessSuccessWebImages = @p11, LogResourceAccessSuccessWebOtherTypes = @p12, LogResourceAccessSuccessFileShares = @p13, LogResourceAccessSuccessWebEmail = @p14, LogResourceAccessDenial = @p15, Timestamp = randomblob(8) WHERE ID = @p16 AND Timestamp = @p17; SELECT changes();
GO
CREATE PROCEDURE ctx_I_209 AS INSERT INTO FarmSetting (ID, Name, CredentialCachingEnabled, MultipleWebInterfaceEnabled, LogEpaScan, LogLogonPageDenials, LogAuthenticationFailure, LogAuthenticationSuccess, LogUserLogoff, LogSessionTimeout, LogResourceAccessSuccess, LogResourceAccessSuccessWebHtmlTypes, LogResourceAccessSuccessWebImages, LogResourceAccessSuccessWebOtherTypes, LogResourceAccessSuccessFileShares, LogResourceAccessSuccessWebEmail, LogResourceAccessDenial, Timestamp) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_210 AS DELETE FROM FarmSetting WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_211 AS SELECT ID, MasterSessionID, ExpirationTime, Url, CookieDataHash, Root, MessageID, AttachID, Timestamp FROM FileTypeAssociation;
GO
CREATE PROCEDURE ctx_S_212 AS SELECT ID, MasterSessionID, ExpirationTime, Url, CookieDataHash, Root, MessageID, AttachID, Timestamp FROM FileTypeAssociation WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_213 AS UPDATE FileTypeAssociation SET MasterSessionID = @p0, ExpirationTime = @p1, Url = @p2, CookieDataHash = @p3, Root = @p4, MessageID = @p5, AttachID = @p6, Timestamp = randomblob(8) WHERE ID = @p7 AND Timestamp = @p8; SELECT changes();
GO
CREATE PROCEDURE ctx_I_214 AS INSERT INTO FileTypeAssociation (ID, MasterSessionID, ExpirationTime, Url, CookieDataHash, Root, MessageID, AttachID, Timestamp) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_215 AS DELETE FROM FileTypeAssociation WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_216 AS SELECT ID, GatewayClusterConfigurationID, MaskType, NetworkAddress, NetMask, Timestamp FROM GatewayAccessibleNetwork;
GO
CREATE PROCEDURE ctx_S_217 AS SELECT ID, GatewayClusterConfigurationID, MaskType, NetworkAddress, NetMask, Timestamp FROM GatewayAccessibleNetwork WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_218 AS UPDATE GatewayAccessibleNetwork SET GatewayClusterConfigurationID = @p0, MaskType = @p1, NetworkAddress = @p2, NetMask = @p3, Timestamp = randomblob(8) WHERE ID = @p4 AND Timestamp = @p5; SELECT changes();
GO
CREATE PROCEDURE ctx_I_219 AS INSERT INTO GatewayAccessibleNetwork (ID, GatewayClusterConfigurationID, MaskType, NetworkAddress, NetMask, Timestamp) VALUES (@p0, @p1, @p2, @p3, @p4, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_220 AS DELETE FROM GatewayAccessibleNetwork WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_221 AS SELECT ID, GatewayClusterConfigurationID, MaskType, NetworkAddress, NetMask, Timestamp FROM GatewayAccessibleNetwork WHERE GatewayClusterConfigurationID = @p0;
GO
CREATE PROCEDURE ctx_S_222 AS SELECT ID, DynamicRoutingEnabled, SplitTunnelingEnabled, RequireSslClientCertificate, InternalFailoverEnabled, SendFailoverList, RestrictOutboundTraffic, ValidateSslInternally, UdpOptimizationEnabled, SyslogServer, SyslogFacilityLevel, SyslogBroadcastInterval, SnmpEnabled, SnmpLocation, SnmpContact, SnmpCommunity, SnmpPort, DnsServer1, DnsServer2, DnsServer3, DnsSuffixes, WinsServer, DynamicGatewayEnabled, DynamicRouteEthernetInterface, DefaultLogonPointID, EncryptionCipher, Timestamp FROM GatewayClusterConfiguration;
GO
CREATE PROCEDURE ctx_S_223 AS SELECT ID, DynamicRoutingEnabled, SplitTunnelingEnabled, RequireSslClientCertificate, InternalFailoverEnabled, SendFailoverList, RestrictOutboundTraffic, ValidateSslInternally, UdpOptimizationEnabled, SyslogServer, SyslogFacilityLevel, SyslogBroadcastInterval, SnmpEnabled, SnmpLocation, SnmpContact, SnmpCommunity, SnmpPort, DnsServer1, DnsServer2, DnsServer3, DnsSuffixes, WinsServer, DynamicGatewayEnabled, DynamicRouteEthernetInterface, DefaultLogonPointID, EncryptionCipher, Timestamp FROM GatewayClusterConfiguration WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_224 AS UPDATE GatewayClusterConfiguration SET DynamicRoutingEnabled = @p0, SplitTunnelingEnabled = @p1, RequireSslClientCertificate = @p2, InternalFailoverEnabled = @p3, SendFailoverList = @p4, RestrictOutboundTraffic = @p5, ValidateSslInternally = @p6, UdpOptimizationEnabled = @p7, SyslogServer = @p8, SyslogFacilityLevel = @p9, SyslogBroadcastInterval = @p10, SnmpEnabled = @p11, SnmpLocation = @p12, SnmpContact = @p13, SnmpCommunity = @p14, SnmpPort = @p15, DnsServer1 = @p16, DnsServer2 = @p17, DnsServer3 = @p18, DnsSuffixes = @p19, WinsServer = @p20, DynamicGatewayEnabled = @p21, DynamicRouteEthernetInterface = @p22, DefaultLogonPointID = @p23, EncryptionCipher = @p24, Timestamp = randomblob(8) WHERE ID = @p25 AND Timestamp = @p26; SELECT changes();
GO
CREATE PROCEDURE ctx_I_225 AS INSERT INTO GatewayClusterConfiguration (ID, DynamicRoutingEnabled, SplitTunnelingEnabled, RequireSslClientCertificate, InternalFailoverEnabled, SendFailoverList, RestrictOutboundTraffic, ValidateSslInternally, UdpOptimizationEnabled, SyslogServer, SyslogFacilityLevel, SyslogBroadcastInterval, SnmpEnabled, SnmpLocation, SnmpContact, SnmpCommunity, SnmpPort, DnsServer1, DnsServer2, DnsServer3, DnsSuffixes, WinsServer, DynamicGatewayEnabled, DynamicRouteEthernetInterface, DefaultLogonPointID, EncryptionCipher, Timestamp) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17, @p18, @p19, @p20, @p21, @p22, @p23, @p24, @p25, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_226 AS DELETE FROM GatewayClusterConfiguration WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_227 AS SELECT ID, GatewayClusterConfigurationID, StartIp, EndIp, Port, Protocol, Timestamp FROM GatewayIcaAccessControl;
GO
CREATE PROCEDURE ctx_S_228 AS SELECT ID, GatewayClusterConfigurationID, StartIp, EndIp, Port, Protocol, Timestamp FROM GatewayIcaAccessControl WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_229 AS UPDATE GatewayIcaAccessControl SET GatewayClusterConfigurationID = @p0, StartIp = @p1, EndIp = @p2, Port = @p3, Protocol = @p4, Timestamp = randomblob(8) WHERE ID = @p5 AND Timestamp = @p6; SELECT changes();
GO
CREATE PROCEDURE ctx_I_230 AS INSERT INTO GatewayIcaAccessControl (ID, GatewayClusterConfigurationID, StartIp, EndIp, Port, Protocol, Timestamp) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_231 AS DELETE FROM GatewayIcaAccessControl WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_232 AS SELECT ID, GatewayClusterConfigurationID, StartIp, EndIp, Port, Protocol, Timestamp FROM GatewayIcaAccessControl WHERE GatewayClusterConfigurationID = @p0;
GO
CREATE PROCEDURE ctx_S_233 AS SELECT ID, GatewayClusterConfigurationID, Server, Port, IsSecure, Path, StaID, Timestamp FROM GatewayStaServer;
GO
CREATE PROCEDURE ctx_S_234 AS SELECT ID, GatewayClusterConfigurationID, Server, Port, IsSecure, Path, StaID, Timestamp FROM GatewayStaServer WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_235 AS UPDATE GatewayStaServer SET GatewayClusterConfigurationID = @p0, Server = @p1, Port = @p2, IsSecure = @p3, Path = @p4, StaID = @p5, Timestamp = randomblob(8) WHERE ID = @p6 AND Timestamp = @p7; SELECT changes();
GO
CREATE PROCEDURE ctx_I_236 AS INSERT INTO GatewayStaServer (ID, GatewayClusterConfigurationID, Server, Port, IsSecure, Path, StaID, Timestamp) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_237 AS DELETE FROM GatewayStaServer WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_238 AS SELECT ID, GatewayClusterConfigurationID, Server, Port, IsSecure, Path, StaID, Timestamp FROM GatewayStaServer WHERE GatewayClusterConfigurationID = @p0;
GO
CREATE PROCEDURE ctx_S_239 AS SELECT ID, GatewayClusterConfigurationID, DestinationLanIp, NetMask, Gateway, EthernetInterface, Timestamp FROM GatewayStaticRoute;
GO
CREATE PROCEDURE ctx_S_240 AS SELECT ID, GatewayClusterConfigurationID, DestinationLanIp, NetMask, Gateway, EthernetInterface, Timestamp FROM GatewayStaticRoute WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_241 AS UPDATE GatewayStaticRoute SET GatewayClusterConfigurationID = @p0, DestinationLanIp = @p1, NetMask = @p2, Gateway = @p3, EthernetInterface = @p4, Timestamp = randomblob(8) WHERE ID = @p5 AND Timestamp = @p6; SELECT changes();
GO
CREATE PROCEDURE ctx_I_242 AS INSERT INTO GatewayStaticRoute (ID, GatewayClusterConfigurationID, DestinationLanIp, NetMask, Gateway, EthernetInterface, Timestamp) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_243 AS DELETE FROM GatewayStaticRoute WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_244 AS SELECT ID, GatewayClusterConfigurationID, DestinationLanIp, NetMask, Gateway, EthernetInterface, Timestamp FROM GatewayStaticRoute WHERE GatewayClusterConfigurationID = @p0;
GO
CREATE PROCEDURE ctx_S_245 AS SELECT ID, Name, Definition, Timestamp FROM GenericStorage;
GO
CREATE PROCEDURE ctx_S_246 AS SELECT ID, Name, Definition, Timestamp FROM GenericStorage WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_S_247 AS SELECT ID, Name, Definition, Timestamp FROM GenericStorage WHERE Name = @p0;
GO
CREATE PROCEDURE ctx_U_248 AS UPDATE GenericStorage SET Name = @p0, Definition = @p1, Timestamp = randomblob(8) WHERE ID = @p2 AND Timestamp = @p3; SELECT changes();
GO
CREATE PROCEDURE ctx_I_249 AS INSERT INTO GenericStorage (ID, Name, Definition, Timestamp) VALUES (@p0, @p1, @p2, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_250 AS DELETE FROM GenericStorage WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_251 AS SELECT ID, GenericStorageID, Tag, [Values], Timestamp FROM GenericStorageData;
GO
CREATE PROCEDURE ctx_S_252 AS SELECT ID, GenericStorageID, Tag, [Values], Timestamp FROM GenericStorageData WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_253 AS UPDATE GenericStorageData SET GenericStorageID = @p0, Tag = @p1, [Values] = @p2, Timestamp = randomblob(8) WHERE ID = @p3 AND Timestamp = @p4; SELECT changes();
GO
CREATE PROCEDURE ctx_I_254 AS INSERT INTO GenericStorageData (ID, GenericStorageID, Tag, [Values], Timestamp) VALUES (@p0, @p1, @p2, @p3, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_255 AS DELETE FROM GenericStorageData WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_256 AS SELECT ID, GenericStorageID, Tag, [Values], Timestamp FROM GenericStorageData WHERE GenericStorageID = @p0;
GO
CREATE PROCEDURE ctx_S_257 AS SELECT ID, HomePageAppsType, HomePageAppsID, HomePageAppsOrder, Timestamp FROM HomePageApplicationsOrder;
GO
CREATE PROCEDURE ctx_S_258 AS SELECT ID, HomePageAppsType, HomePageAppsID, HomePageAppsOrder, Timestamp FROM HomePageApplicationsOrder WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_259 AS UPDATE HomePageApplicationsOrder SET HomePageAppsType = @p0, HomePageAppsID = @p1, HomePageAppsOrder = @p2, Timestamp = randomblob(8) WHERE ID = @p3 AND Timestamp = @p4; SELECT changes();
GO
CREATE PROCEDURE ctx_I_260 AS INSERT INTO HomePageApplicationsOrder (ID, HomePageAppsType, HomePageAppsID, HomePageAppsOrder, Timestamp) VALUES (@p0, @p1, @p2, @p3, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_261 AS DELETE FROM HomePageApplicationsOrder WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_262 AS SELECT ID, Name, AccessPointID, Timestamp FROM JavaClientPackage2;
GO
CREATE PROCEDURE ctx_S_263 AS SELECT ID, Name, AccessPointID, Timestamp FROM JavaClientPackage2 WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_264 AS UPDATE JavaClientPackage2 SET Name = @p0, AccessPointID = @p1, Timestamp = randomblob(8) WHERE ID = @p2 AND Timestamp = @p3; SELECT changes();
GO
CREATE PROCEDURE ctx_I_265 AS INSERT INTO JavaClientPackage2 (ID, Name, AccessPointID, Timestamp) VALUES (@p0, @p1, @p2, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_266 AS DELETE FROM JavaClientPackage2 WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_267 AS SELECT ID, Name, AccessPointID, Timestamp FROM JavaClientPackage2 WHERE AccessPointID = @p0;
GO
CREATE PROCEDURE ctx_S_268 AS SELECT ID, Name, Description, IpAddress, Port, AdministratorBindDN, BaseDN, ServerLoginNameAttribute, LdapGroupAttribute, UseSsl, Timestamp FROM LdapProfile;
GO
CREATE PROCEDURE ctx_S_269 AS SELECT ID, Name, Description, IpAddress, Port, AdministratorBindDN, BaseDN, ServerLoginNameAttribute, LdapGroupAttribute, UseSsl, Timestamp FROM LdapProfile WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_270 AS UPDATE LdapProfile SET Name = @p0, Description = @p1, IpAddress = @p2, Port = @p3, AdministratorBindDN = @p4, BaseDN = @p5, ServerLoginNameAttribute = @p6, LdapGroupAttribute = @p7, UseSsl = @p8, Timestamp = randomblob(8) WHERE ID = @p9 AND Timestamp = @p10; SELECT changes();
GO
CREATE PROCEDURE ctx_I_271 AS INSERT INTO LdapProfile (ID, Name, Description, IpAddress, Port, AdministratorBindDN, BaseDN, ServerLoginNameAttribute, LdapGroupAttribute, UseSsl, Timestamp) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_272 AS DELETE FROM LdapProfile WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_273 AS SELECT ID, LicensePortNumber, UseDefaultPort, LicenseServerName, Timestamp FROM License;
GO
CREATE PROCEDURE ctx_S_274 AS SELECT ID, LicensePortNumber, UseDefaultPort, LicenseServerName, Timestamp FROM License WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_275 AS UPDATE License SET LicensePortNumber = @p0, UseDefaultPort = @p1, LicenseServerName = @p2, Timestamp = randomblob(8) WHERE ID = @p3; SELECT changes();
GO
CREATE PROCEDURE ctx_I_276 AS INSERT INTO License (ID, LicensePortNumber, UseDefaultPort, LicenseServerName, Timestamp) VALUES (@p0, @p1, @p2, @p3, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_277 AS DELETE FROM License WHERE ID = @p0; SELECT changes();
GO
CREATE PROCEDURE ctx_S_278 AS SELECT ID, MasterSessionID, CheckOutData, ServerID, Timestamp FROM LicenseHoldingServer;
GO
CREATE PROCEDURE ctx_S_279 AS SELECT ID, MasterSessionID, CheckOutData, ServerID, Timestamp FROM LicenseHoldingServer WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_S_280 AS SELECT ID, MasterSessionID, CheckOutData, ServerID, Timestamp FROM LicenseHoldingServer WHERE MasterSessionID = @p0;
GO
CREATE PROCEDURE ctx_S_281 AS SELECT ID, MasterSessionID, CheckOutData, ServerID, Timestamp FROM LicenseHoldingServer WHERE ServerID = @p0;
GO
CREATE PROCEDURE ctx_U_282 AS UPDATE LicenseHoldingServer SET MasterSessionID = @p0, CheckOutData = @p1, ServerID = @p2, Timestamp = randomblob(8) WHERE ID = @p3 AND Timestamp = @p4; SELECT changes();
GO
CREATE PROCEDURE ctx_I_283 AS INSERT INTO LicenseHoldingServer (ID, MasterSessionID, CheckOutData, ServerID, Timestamp) VALUES (@p0, @p1, @p2, @p3, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_284 AS DELETE FROM LicenseHoldingServer WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_285 AS SELECT ID, ServerID, MasterSessionID, LogonID, SessionTerminationTime, Timestamp FROM LicensePendingRelease;
GO
CREATE PROCEDURE ctx_S_286 AS SELECT ID, ServerID, MasterSessionID, LogonID, SessionTerminationTime, Timestamp FROM LicensePendingRelease WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_S_287 AS SELECT ID, ServerID, MasterSessionID, LogonID, SessionTerminationTime, Timestamp FROM LicensePendingRelease WHERE ServerID = @p0;
GO
CREATE PROCEDURE ctx_U_288 AS UPDATE LicensePendingRelease SET ServerID = @p0, MasterSessionID = @p1, LogonID = @p2, SessionTerminationTime = @p3, Timestamp = randomblob(8) WHERE ID = @p4 AND Timestamp = @p5; SELECT changes();
GO
CREATE PROCEDURE ctx_I_289 AS INSERT INTO LicensePendingRelease (ID, ServerID, MasterSessionID, LogonID, SessionTerminationTime, Timestamp) VALUES (@p0, @p1, @p2, @p3, @p4, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_290 AS DELETE FROM LicensePendingRelease WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_291 AS SELECT ID, CreationTime, LastAccessTime, Timeout, ExpirationTime, Expired, Locked, UserName, Domain, SystemDataHash, DynamicDataHash, Timestamp FROM MasterSession;
GO
CREATE PROCEDURE ctx_S_292 AS SELECT ID, CreationTime, LastAccessTime, Timeout, ExpirationTime, Expired, Locked, UserName, Domain, SystemDataHash, DynamicDataHash, Timestamp FROM MasterSession WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_S_293 AS SELECT ID, CreationTime, LastAccessTime, Timeout, ExpirationTime, Expired, Locked, UserName, Domain, SystemDataHash, DynamicDataHash, Timestamp FROM MasterSession WHERE UserName = @p0;
GO
CREATE PROCEDURE ctx_S_294 AS SELECT ID, CreationTime, LastAccessTime, Timeout, ExpirationTime, Expired, Locked, UserName, Domain, SystemDataHash, DynamicDataHash, Timestamp FROM MasterSession WHERE Expired = @p0;
GO
CREATE PROCEDURE ctx_U_295 AS UPDATE MasterSession SET CreationTime = @p0, LastAccessTime = @p1, Timeout = @p2, ExpirationTime = @p3, Expired = @p4, Locked = @p5, UserName = @p6, Domain = @p7, SystemDataHash = @p8, DynamicDataHash = @p9, Timestamp = randomblob(8) WHERE ID = @p10 AND Timestamp = @p11; SELECT changes();
GO
CREATE PROCEDURE ctx_I_296 AS INSERT INTO MasterSession (ID, CreationTime, LastAccessTime, Timeout, ExpirationTime, Expired, Locked, UserName, Domain, SystemDataHash, DynamicDataHash, Timestamp) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_297 AS DELETE FROM MasterSession WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_298 AS SELECT ID, Name, Description, Timestamp FROM MetaResourceGroup;
GO
CREATE PROCEDURE ctx_S_299 AS SELECT ID, Name, Description, Timestamp FROM MetaResourceGroup WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_S_300 AS SELECT ID, Name, Description, Timestamp FROM MetaResourceGroup WHERE Name = @p0;
GO
CREATE PROCEDURE ctx_U_301 AS UPDATE MetaResourceGroup SET Name = @p0, Description = @p1, Timestamp = randomblob(8) WHERE ID = @p2 AND Timestamp = @p3; SELECT changes();
GO
CREATE PROCEDURE ctx_I_302 AS INSERT INTO MetaResourceGroup (ID, Name, Description, Timestamp) VALUES (@p0, @p1, @p2, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_303 AS DELETE FROM MetaResourceGroup WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_304 AS SELECT ID, MetaResourceGroupID, ResourceID, ResourceType, Timestamp FROM MetaResourceGroupResource;
GO
CREATE PROCEDURE ctx_S_305 AS SELECT ID, MetaResourceGroupID, ResourceID, ResourceType, Timestamp FROM MetaResourceGroupResource WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_306 AS UPDATE MetaResourceGroupResource SET MetaResourceGroupID = @p0, ResourceID = @p1, ResourceType = @p2, Timestamp = randomblob(8) WHERE ID = @p3 AND Timestamp = @p4; SELECT changes();
GO
CREATE PROCEDURE ctx_I_307 AS INSERT INTO MetaResourceGroupResource (ID, MetaResourceGroupID, ResourceID, ResourceType, Timestamp) VALUES (@p0, @p1, @p2, @p3, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_308 AS DELETE FROM MetaResourceGroupResource WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_309 AS SELECT ID, MetaResourceGroupID, ResourceID, ResourceType, Timestamp FROM MetaResourceGroupResource WHERE MetaResourceGroupID = @p0;
GO
CREATE PROCEDURE ctx_S_310 AS SELECT ID, FarmSettingID, Email, Files, Applications, Language, Timestamp FROM NavigationUIDisplayName;
GO
CREATE PROCEDURE ctx_S_311 AS SELECT ID, FarmSettingID, Email, Files, Applications, Language, Timestamp FROM NavigationUIDisplayName WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_312 AS UPDATE NavigationUIDisplayName SET FarmSettingID = @p0, Email = @p1, Files = @p2, Applications = @p3, Language = @p4, Timestamp = randomblob(8) WHERE ID = @p5; SELECT changes();
GO
CREATE PROCEDURE ctx_I_313 AS INSERT INTO NavigationUIDisplayName (ID, FarmSettingID, Email, Files, Applications, Language, Timestamp) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_314 AS DELETE FROM NavigationUIDisplayName WHERE ID = @p0; SELECT changes();
GO
CREATE PROCEDURE ctx_S_315 AS SELECT ID, FarmSettingID, Email, Files, Applications, Language, Timestamp FROM NavigationUIDisplayName WHERE FarmSettingID = @p0;
GO
CREATE PROCEDURE ctx_S_316 AS SELECT ID, Name, Description, FilterID, Timestamp FROM Policy;
GO
CREATE PROCEDURE ctx_S_317 AS SELECT ID, Name, Description, FilterID, Timestamp FROM Policy WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_S_318 AS SELECT ID, Name, Description, FilterID, Timestamp FROM Policy WHERE Name = @p0;
GO
CREATE PROCEDURE ctx_U_319 AS UPDATE Policy SET Name = @p0, Description = @p1, FilterID = @p2, Timestamp = randomblob(8) WHERE ID = @p3 AND Timestamp = @p4; SELECT changes();
GO
CREATE PROCEDURE ctx_I_320 AS INSERT INTO Policy (ID, Name, Description, FilterID, Timestamp) VALUES (@p0, @p1, @p2, @p3, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_321 AS DELETE FROM Policy WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_322 AS SELECT ID, Name, Description, Priority, LaunchVpnClient, SplitDnsEnabled, ForceRelogonOnStandby, ForceRelogonOnNetInterrupt, ExecuteLogonScripts, DesktopSharing, ContinuousScanExpressionHeaderID, Timestamp FROM PolicyGatewayConnection;
GO
CREATE PROCEDURE ctx_S_323 AS SELECT ID, Name, Description, Priority, LaunchVpnClient, SplitDnsEnabled, ForceRelogonOnStandby, ForceRelogonOnNetInterrupt, ExecuteLogonScripts, DesktopSharing, ContinuousScanExpressionHeaderID, Timestamp FROM PolicyGatewayConnection WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_S_324 AS SELECT ID, Name, Description, Priority, LaunchVpnClient, SplitDnsEnabled, ForceRelogonOnStandby, ForceRelogonOnNetInterrupt, ExecuteLogonScripts, DesktopSharing, ContinuousScanExpressionHeaderID, Timestamp FROM PolicyGatewayConnection WHERE Name = @p0;
GO
CREATE PROCEDURE ctx_S_325 AS SELECT ID, Name, Description, Priority, LaunchVpnClient, SplitDnsEnabled, ForceRelogonOnStandby, ForceRelogonOnNetInterrupt, ExecuteLogonScripts, DesktopSharing, ContinuousScanExpressionHeaderID, Timestamp FROM PolicyGatewayConnection WHERE ContinuousScanExpressionHeaderID = @p0;
GO
CREATE PROCEDURE ctx_U_326 AS UPDATE PolicyGatewayConnection SET Name = @p0, Description = @p1, Priority = @p2, LaunchVpnClient = @p3, SplitDnsEnabled = @p4, ForceRelogonOnStandby = @p5, ForceRelogonOnNetInterrupt = @p6, ExecuteLogonScripts = @p7, DesktopSharing = @p8, ContinuousScanExpressionHeaderID = @p9, Timestamp = randomblob(8) WHERE ID = @p10 AND Timestamp = @p11; SELECT changes();
GO
CREATE PROCEDURE ctx_I_327 AS INSERT INTO PolicyGatewayConnection (ID, Name, Description, Priority, LaunchVpnClient, SplitDnsEnabled, ForceRelogonOnStandby, ForceRelogonOnNetInterrupt, ExecuteLogonScripts, DesktopSharing, ContinuousScanExpressionHeaderID, Timestamp) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_328 AS DELETE FROM PolicyGatewayConnection WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_329 AS SELECT ID, PolicyGatewayConnectionID, AccessGatewayID, StartAddress, NumberOfIps, Gateway, Timestamp FROM PolicyGatewayConnectionIpPool;
GO
CREATE PROCEDURE ctx_S_330 AS SELECT ID, PolicyGatewayConnectionID, AccessGatewayID, StartAddress, NumberOfIps, Gateway, Timestamp FROM PolicyGatewayConnectionIpPool WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_331 AS UPDATE PolicyGatewayConnectionIpPool SET PolicyGatewayConnectionID = @p0, AccessGatewayID = @p1, StartAddress = @p2, NumberOfIps = @p3, Gateway = @p4, Timestamp = randomblob(8) WHERE ID = @p5 AND Timestamp = @p6; SELECT changes();
GO
CREATE PROCEDURE ctx_I_332 AS INSERT INTO PolicyGatewayConnectionIpPool (ID, PolicyGatewayConnectionID, AccessGatewayID, StartAddress, NumberOfIps, Gateway, Timestamp) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_333 AS DELETE FROM PolicyGatewayConnectionIpPool WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_334 AS SELECT ID, PolicyGatewayConnectionID, AccessGatewayID, StartAddress, NumberOfIps, Gateway, Timestamp FROM PolicyGatewayConnectionIpPool WHERE AccessGatewayID = @p0;
GO
CREATE PROCEDURE ctx_S_335 AS SELECT ID, PolicyGatewayConnectionID, AccessGatewayID, StartAddress, NumberOfIps, Gateway, Timestamp FROM PolicyGatewayConnectionIpPool WHERE PolicyGatewayConnectionID = @p0;
GO
CREATE PROCEDURE ctx_S_336 AS SELECT ID, PolicyID, ResourceID, ResourceType, Timestamp FROM PolicyResource;
GO
CREATE PROCEDURE ctx_S_337 AS SELECT ID, PolicyID, ResourceID, ResourceType, Timestamp FROM PolicyResource WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_S_338 AS SELECT ID, PolicyID, ResourceID, ResourceType, Timestamp FROM PolicyResource WHERE ResourceID = @p0 AND ResourceType = @p1;
GO
CREATE PROCEDURE ctx_U_339 AS UPDATE PolicyResource SET PolicyID = @p0, ResourceID = @p1, ResourceType = @p2, Timestamp = randomblob(8) WHERE ID = @p3 AND Timestamp = @p4; SELECT changes();
GO
CREATE PROCEDURE ctx_I_340 AS INSERT INTO PolicyResource (ID, PolicyID, ResourceID, ResourceType, Timestamp) VALUES (@p0, @p1, @p2, @p3, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_341 AS DELETE FROM PolicyResource WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_342 AS SELECT ID, PolicyID, ResourceID, ResourceType, Timestamp FROM PolicyResource WHERE PolicyID = @p0;
GO
CREATE PROCEDURE ctx_S_343 AS SELECT ID, PolicyID, ResourceType, Setting, Value, Timestamp FROM PolicyResourceTypeGlobalSetting;
GO
CREATE PROCEDURE ctx_S_344 AS SELECT ID, PolicyID, ResourceType, Setting, Value, Timestamp FROM PolicyResourceTypeGlobalSetting WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_345 AS UPDATE PolicyResourceTypeGlobalSetting SET PolicyID = @p0, ResourceType = @p1, Setting = @p2, Value = @p3, Timestamp = randomblob(8) WHERE ID = @p4 AND Timestamp = @p5; SELECT changes();
GO
CREATE PROCEDURE ctx_I_346 AS INSERT INTO PolicyResourceTypeGlobalSetting (ID, PolicyID, ResourceType, Setting, Value, Timestamp) VALUES (@p0, @p1, @p2, @p3, @p4, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_347 AS DELETE FROM PolicyResourceTypeGlobalSetting WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_348 AS SELECT ID, PolicyID, ResourceType, Setting, Value, Timestamp FROM PolicyResourceTypeGlobalSetting WHERE PolicyID = @p0;
GO
CREATE PROCEDURE ctx_S_349 AS SELECT ID, PolicyID, Role, Timestamp FROM PolicyRole;
GO
CREATE PROCEDURE ctx_S_350 AS SELECT ID, PolicyID, Role, Timestamp FROM PolicyRole WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_351 AS UPDATE PolicyRole SET PolicyID = @p0, Role = @p1, Timestamp = randomblob(8) WHERE ID = @p2 AND Timestamp = @p3; SELECT changes();
GO
CREATE PROCEDURE ctx_I_352 AS INSERT INTO PolicyRole (ID, PolicyID, Role, Timestamp) VALUES (@p0, @p1, @p2, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_353 AS DELETE FROM PolicyRole WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_354 AS SELECT ID, PolicyID, Role, Timestamp FROM PolicyRole WHERE PolicyID = @p0;
GO
CREATE PROCEDURE ctx_S_355 AS SELECT ID, DataHash, Timestamp FROM PolicyStore;
GO
CREATE PROCEDURE ctx_S_356 AS SELECT ID, DataHash, Timestamp FROM PolicyStore WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_357 AS UPDATE PolicyStore SET DataHash = @p0, Timestamp = randomblob(8) WHERE ID = @p1 AND Timestamp = @p2; SELECT changes();
GO
CREATE PROCEDURE ctx_I_358 AS INSERT INTO PolicyStore (ID, DataHash, Timestamp) VALUES (@p0, @p1, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_359 AS DELETE FROM PolicyStore WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_360 AS SELECT ID, Server, AddressType, Mask, Port, PolicyTcpIpResourceGroupID, Protocol, Timestamp FROM PolicyTcpIp;
GO
CREATE PROCEDURE ctx_S_361 AS SELECT ID, Server, AddressType, Mask, Port, PolicyTcpIpResourceGroupID, Protocol, Timestamp FROM PolicyTcpIp WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_362 AS UPDATE PolicyTcpIp SET Server = @p0, AddressType = @p1, Mask = @p2, Port = @p3, PolicyTcpIpResourceGroupID = @p4, Protocol = @p5, Timestamp = randomblob(8) WHERE ID = @p6 AND Timestamp = @p7; SELECT changes();
GO
CREATE PROCEDURE ctx_I_363 AS INSERT INTO PolicyTcpIp (ID, Server, AddressType, Mask, Port, PolicyTcpIpResourceGroupID, Protocol, Timestamp) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_364 AS DELETE FROM PolicyTcpIp WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_365 AS SELECT ID, Server, AddressType, Mask, Port, PolicyTcpIpResourceGroupID, Protocol, Timestamp FROM PolicyTcpIp WHERE PolicyTcpIpResourceGroupID = @p0;
GO
CREATE PROCEDURE ctx_S_366 AS SELECT ID, Name, TcpIpType, Description, Timestamp FROM PolicyTcpIpResourceGroup;
GO
CREATE PROCEDURE ctx_S_367 AS SELECT ID, Name, TcpIpType, Description, Timestamp FROM PolicyTcpIpResourceGroup WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_S_368 AS SELECT ID, Name, TcpIpType, Description, Timestamp FROM PolicyTcpIpResourceGroup WHERE Name = @p0;
GO
CREATE PROCEDURE ctx_U_369 AS UPDATE PolicyTcpIpResourceGroup SET Name = @p0, TcpIpType = @p1, Description = @p2, Timestamp = randomblob(8) WHERE ID = @p3 AND Timestamp = @p4; SELECT changes();
GO
CREATE PROCEDURE ctx_I_370 AS INSERT INTO PolicyTcpIpResourceGroup (ID, Name, TcpIpType, Description, Timestamp) VALUES (@p0, @p1, @p2, @p3, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_371 AS DELETE FROM PolicyTcpIpResourceGroup WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_372 AS SELECT ID, PolicyUncResourceGroupID, DisplayName, UncPath, Publish, Timestamp FROM PolicyUnc;
GO
CREATE PROCEDURE ctx_S_373 AS SELECT ID, PolicyUncResourceGroupID, DisplayName, UncPath, Publish, Timestamp FROM PolicyUnc WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_374 AS UPDATE PolicyUnc SET PolicyUncResourceGroupID = @p0, DisplayName = @p1, UncPath = @p2, Publish = @p3, Timestamp = randomblob(8) WHERE ID = @p4 AND Timestamp = @p5; SELECT changes();
GO
CREATE PROCEDURE ctx_I_375 AS INSERT INTO PolicyUnc (ID, PolicyUncResourceGroupID, DisplayName, UncPath, Publish, Timestamp) VALUES (@p0, @p1, @p2, @p3, @p4, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_376 AS DELETE FROM PolicyUnc WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_377 AS SELECT ID, PolicyUncResourceGroupID, DisplayName, UncPath, Publish, Timestamp FROM PolicyUnc WHERE PolicyUncResourceGroupID = @p0;
GO
CREATE PROCEDURE ctx_S_378 AS SELECT ID, Name, Description, Timestamp FROM PolicyUncResourceGroup;
GO
CREATE PROCEDURE ctx_S_379 AS SELECT ID, Name, Description, Timestamp FROM PolicyUncResourceGroup WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_S_380 AS SELECT ID, Name, Description, Timestamp FROM PolicyUncResourceGroup WHERE Name = @p0;
GO
CREATE PROCEDURE ctx_U_381 AS UPDATE PolicyUncResourceGroup SET Name = @p0, Description = @p1, Timestamp = randomblob(8) WHERE ID = @p2 AND Timestamp = @p3; SELECT changes();
GO
CREATE PROCEDURE ctx_I_382 AS INSERT INTO PolicyUncResourceGroup (ID, Name, Description, Timestamp) VALUES (@p0, @p1, @p2, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_383 AS DELETE FROM PolicyUncResourceGroup WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_384 AS SELECT ID, PolicyUrlResourceGroupID, Url, ApplicationType, WebsiteAuthenticationType, Timestamp FROM PolicyUrl;
GO
CREATE PROCEDURE ctx_S_385 AS SELECT ID, PolicyUrlResourceGroupID, Url, ApplicationType, WebsiteAuthenticationType, Timestamp FROM PolicyUrl WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_386 AS UPDATE PolicyUrl SET PolicyUrlResourceGroupID = @p0, Url = @p1, ApplicationType = @p2, WebsiteAuthenticationType = @p3, Timestamp = randomblob(8) WHERE ID = @p4 AND Timestamp = @p5; SELECT changes();
GO
CREATE PROCEDURE ctx_I_387 AS INSERT INTO PolicyUrl (ID, PolicyUrlResourceGroupID, Url, ApplicationType, WebsiteAuthenticationType, Timestamp) VALUES (@p0, @p1, @p2, @p3, @p4, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_388 AS DELETE FROM PolicyUrl WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_389 AS SELECT ID, PolicyUrlResourceGroupID, Url, ApplicationType, WebsiteAuthenticationType, Timestamp FROM PolicyUrl WHERE PolicyUrlResourceGroupID = @p0;
GO
CREATE PROCEDURE ctx_S_390 AS SELECT ID, PolicyUrlResourceGroupID, Url, ApplicationType, WebsiteAuthenticationType, Timestamp FROM PolicyUrl WHERE ApplicationType = @p0;
GO
CREATE PROCEDURE ctx_S_391 AS SELECT ID, Name, Description, UseWebProxy, SendUserAgent, UrlType, InitialPage, Timestamp FROM PolicyUrlResourceGroup;
GO
CREATE PROCEDURE ctx_S_392 AS SELECT ID, Name, Description, UseWebProxy, SendUserAgent, UrlType, InitialPage, Timestamp FROM PolicyUrlResourceGroup WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_S_393 AS SELECT ID, Name, Description, UseWebProxy, SendUserAgent, UrlType, InitialPage, Timestamp FROM PolicyUrlResourceGroup WHERE Name = @p0;
GO
CREATE PROCEDURE ctx_U_394 AS UPDATE PolicyUrlResourceGroup SET Name = @p0, Description = @p1, UseWebProxy = @p2, SendUserAgent = @p3, UrlType = @p4, InitialPage = @p5, Timestamp = randomblob(8) WHERE ID = @p6 AND Timestamp = @p7; SELECT changes();
GO
CREATE PROCEDURE ctx_I_395 AS INSERT INTO PolicyUrlResourceGroup (ID, Name, Description, UseWebProxy, SendUserAgent, UrlType, InitialPage, Timestamp) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_396 AS DELETE FROM PolicyUrlResourceGroup WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_397 AS SELECT ID, PSFarmID, ClientIP, AddressingMode, OrderNumber, Timestamp FROM PSAddressMode;
GO
CREATE PROCEDURE ctx_S_398 AS SELECT ID, PSFarmID, ClientIP, AddressingMode, OrderNumber, Timestamp FROM PSAddressMode WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_399 AS UPDATE PSAddressMode SET PSFarmID = @p0, ClientIP = @p1, AddressingMode = @p2, OrderNumber = @p3, Timestamp = randomblob(8) WHERE ID = @p4 AND Timestamp = @p5; SELECT changes();
GO
CREATE PROCEDURE ctx_I_400 AS INSERT INTO PSAddressMode (ID, PSFarmID, ClientIP, AddressingMode, OrderNumber, Timestamp) VALUES (@p0, @p1, @p2, @p3, @p4, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_401 AS DELETE FROM PSAddressMode WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_402 AS SELECT ID, PSFarmID, ClientIP, AddressingMode, OrderNumber, Timestamp FROM PSAddressMode WHERE PSFarmID = @p0;
GO
CREATE PROCEDURE ctx_S_403 AS SELECT ID, Name, Port, ListInMenu, LoadBalancing, BypassInterval, UseSecureGateway, SGServerName, SGPort, SGUseAltAddressForPSServer, SecureCommunication, WIUrlResourceGroupId, Timestamp FROM PSFarm;
GO
CREATE PROCEDURE ctx_S_404 AS SELECT ID, Name, Port, ListInMenu, LoadBalancing, BypassInterval, UseSecureGateway, SGServerName, SGPort, SGUseAltAddressForPSServer, SecureCommunication, WIUrlResourceGroupId, Timestamp FROM PSFarm WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_S_405 AS SELECT ID, Name, Port, ListInMenu, LoadBalancing, BypassInterval, UseSecureGateway, SGServerName, SGPort, SGUseAltAddressForPSServer, SecureCommunication, WIUrlResourceGroupId, Timestamp FROM PSFarm WHERE WIUrlResourceGroupId = @p0;
GO
CREATE PROCEDURE ctx_M_406 AS SELECT PSFarm.ID, PSFarm.Name, PSFarm.Port, PSFarm.ListInMenu, PSFarm.LoadBalancing, PSFarm.BypassInterval, PSFarm.UseSecureGateway, PSFarm.SGServerName, PSFarm.SGPort, PSFarm.SGUseAltAddressForPSServer, PSFarm.SecureCommunication, PSFarm.WIUrlResourceGroupId, PSFarm.Timestamp FROM PSFarm JOIN AccessPointPSFarm ON AccessPointPSFarm.PSFarmID = PSFarm.ID WHERE AccessPointPSFarm.AccessPointID = @p0;
GO
CREATE PROCEDURE ctx_U_407 AS UPDATE PSFarm SET Name = @p0, Port = @p1, ListInMenu = @p2, LoadBalancing = @p3, BypassInterval = @p4, UseSecureGateway = @p5, SGServerName = @p6, SGPort = @p7, SGUseAltAddressForPSServer = @p8, SecureCommunication = @p9, WIUrlResourceGroupId = @p10, Timestamp = randomblob(8) WHERE ID = @p11 AND Timestamp = @p12; SELECT changes();
GO
CREATE PROCEDURE ctx_I_408 AS INSERT INTO PSFarm (ID, Name, Port, ListInMenu, LoadBalancing, BypassInterval, UseSecureGateway, SGServerName, SGPort, SGUseAltAddressForPSServer, SecureCommunication, WIUrlResourceGroupId, Timestamp) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_409 AS DELETE FROM PSFarm WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_410 AS SELECT ID, PSFarmID, PSAddress, PSPort, TranslatedAddress, TranslatedPort, Timestamp FROM PSFarmAddressTranslation;
GO
CREATE PROCEDURE ctx_S_411 AS SELECT ID, PSFarmID, PSAddress, PSPort, TranslatedAddress, TranslatedPort, Timestamp FROM PSFarmAddressTranslation WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_412 AS UPDATE PSFarmAddressTranslation SET PSFarmID = @p0, PSAddress = @p1, PSPort = @p2, TranslatedAddress = @p3, TranslatedPort = @p4, Timestamp = randomblob(8) WHERE ID = @p5 AND Timestamp = @p6; SELECT changes();
GO
CREATE PROCEDURE ctx_I_413 AS INSERT INTO PSFarmAddressTranslation (ID, PSFarmID, PSAddress, PSPort, TranslatedAddress, TranslatedPort, Timestamp) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_414 AS DELETE FROM PSFarmAddressTranslation WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_415 AS SELECT ID, PSFarmID, PSAddress, PSPort, TranslatedAddress, TranslatedPort, Timestamp FROM PSFarmAddressTranslation WHERE PSFarmID = @p0;
GO
CREATE PROCEDURE ctx_S_416 AS SELECT ID, Name, PSFarmID, OrderNumber, Timestamp FROM PSServer;
GO
CREATE PROCEDURE ctx_S_417 AS SELECT ID, Name, PSFarmID, OrderNumber, Timestamp FROM PSServer WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_418 AS UPDATE PSServer SET Name = @p0, PSFarmID = @p1, OrderNumber = @p2, Timestamp = randomblob(8) WHERE ID = @p3 AND Timestamp = @p4; SELECT changes();
GO
CREATE PROCEDURE ctx_I_419 AS INSERT INTO PSServer (ID, Name, PSFarmID, OrderNumber, Timestamp) VALUES (@p0, @p1, @p2, @p3, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_420 AS DELETE FROM PSServer WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_421 AS SELECT ID, Name, PSFarmID, OrderNumber, Timestamp FROM PSServer WHERE PSFarmID = @p0;
GO
CREATE PROCEDURE ctx_S_422 AS SELECT ID, Name, Description, AuthenticationLoadBalancing, Auditing, AuthenticationTimeout, ServerTimeout, GroupAttributeName, GroupSeparator, VendorIdentifier, VendorSpecifiedType, Timestamp FROM RadiusProfile;
GO
CREATE PROCEDURE ctx_S_423 AS SELECT ID, Name, Description, AuthenticationLoadBalancing, Auditing, AuthenticationTimeout, ServerTimeout, GroupAttributeName, GroupSeparator, VendorIdentifier, VendorSpecifiedType, Timestamp FROM RadiusProfile WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_424 AS UPDATE RadiusProfile SET Name = @p0, Description = @p1, AuthenticationLoadBalancing = @p2, Auditing = @p3, AuthenticationTimeout = @p4, ServerTimeout = @p5, GroupAttributeName = @p6, GroupSeparator = @p7, VendorIdentifier = @p8, VendorSpecifiedType = @p9, Timestamp = randomblob(8) WHERE ID = @p10 AND Timestamp = @p11; SELECT changes();
GO
CREATE PROCEDURE ctx_I_425 AS INSERT INTO RadiusProfile (ID, Name, Description, AuthenticationLoadBalancing, Auditing, AuthenticationTimeout, ServerTimeout, GroupAttributeName, GroupSeparator, VendorIdentifier, VendorSpecifiedType, Timestamp) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_426 AS DELETE FROM RadiusProfile WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_427 AS SELECT ID, RadiusProfileID, Name, SortOrder, AuthenticationPort, AccountingPort, Timestamp FROM RadiusServer;
GO
CREATE PROCEDURE ctx_S_428 AS SELECT ID, RadiusProfileID, Name, SortOrder, AuthenticationPort, AccountingPort, Timestamp FROM RadiusServer WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_429 AS UPDATE RadiusServer SET RadiusProfileID = @p0, Name = @p1, SortOrder = @p2, AuthenticationPort = @p3, AccountingPort = @p4, Timestamp = randomblob(8) WHERE ID = @p5 AND Timestamp = @p6; SELECT changes();
GO
CREATE PROCEDURE ctx_I_430 AS INSERT INTO RadiusServer (ID, RadiusProfileID, Name, SortOrder, AuthenticationPort, AccountingPort, Timestamp) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_431 AS DELETE FROM RadiusServer WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_432 AS SELECT ID, RadiusProfileID, Name, SortOrder, AuthenticationPort, AccountingPort, Timestamp FROM RadiusServer WHERE RadiusProfileID = @p0;
GO
CREATE PROCEDURE ctx_S_433 AS SELECT ID, PatchName, PatchVersion, AppliedDate, Timestamp FROM SchemaPatch;
GO
CREATE PROCEDURE ctx_S_434 AS SELECT ID, PatchName, PatchVersion, AppliedDate, Timestamp FROM SchemaPatch WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_435 AS UPDATE SchemaPatch SET PatchName = @p0, PatchVersion = @p1, AppliedDate = @p2, Timestamp = randomblob(8) WHERE ID = @p3 AND Timestamp = @p4; SELECT changes();
GO
CREATE PROCEDURE ctx_I_436 AS INSERT INTO SchemaPatch (ID, PatchName, PatchVersion, AppliedDate, Timestamp) VALUES (@p0, @p1, @p2, @p3, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_437 AS DELETE FROM SchemaPatch WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_438 AS SELECT ID, SchemaVersion, AppliedDate, Timestamp FROM SchemaVersion;
GO
CREATE PROCEDURE ctx_S_439 AS SELECT ID, SchemaVersion, AppliedDate, Timestamp FROM SchemaVersion WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_440 AS UPDATE SchemaVersion SET SchemaVersion = @p0, AppliedDate = @p1, Timestamp = randomblob(8) WHERE ID = @p2 AND Timestamp = @p3; SELECT changes();
GO
CREATE PROCEDURE ctx_I_441 AS INSERT INTO SchemaVersion (ID, SchemaVersion, AppliedDate, Timestamp) VALUES (@p0, @p1, @p2, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_442 AS DELETE FROM SchemaVersion WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_443 AS SELECT ID, Url, PSFarmID, OrderNumber, Timestamp FROM SecureTicketAuthority;
GO
CREATE PROCEDURE ctx_S_444 AS SELECT ID, Url, PSFarmID, OrderNumber, Timestamp FROM SecureTicketAuthority WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_445 AS UPDATE SecureTicketAuthority SET Url = @p0, PSFarmID = @p1, OrderNumber = @p2, Timestamp = randomblob(8) WHERE ID = @p3 AND Timestamp = @p4; SELECT changes();
GO
CREATE PROCEDURE ctx_I_446 AS INSERT INTO SecureTicketAuthority (ID, Url, PSFarmID, OrderNumber, Timestamp) VALUES (@p0, @p1, @p2, @p3, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_447 AS DELETE FROM SecureTicketAuthority WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_448 AS SELECT ID, Url, PSFarmID, OrderNumber, Timestamp FROM SecureTicketAuthority WHERE PSFarmID = @p0;
GO
CREATE PROCEDURE ctx_S_449 AS SELECT ID, Name, IsAdminServer, IsActivationServer, Timestamp FROM Server;
GO
CREATE PROCEDURE ctx_S_450 AS SELECT ID, Name, IsAdminServer, IsActivationServer, Timestamp FROM Server WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_451 AS UPDATE Server SET Name = @p0, IsAdminServer = @p1, IsActivationServer = @p2, Timestamp = randomblob(8) WHERE ID = @p3 AND Timestamp = @p4; SELECT changes();
GO
CREATE PROCEDURE ctx_I_452 AS INSERT INTO Server (ID, Name, IsAdminServer, IsActivationServer, Timestamp) VALUES (@p0, @p1, @p2, @p3, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_453 AS DELETE FROM Server WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_454 AS SELECT ID, UserSid, Resource, Name, Value, Timestamp FROM UserData;
GO
CREATE PROCEDURE ctx_S_455 AS SELECT ID, UserSid, Resource, Name, Value, Timestamp FROM UserData WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_S_456 AS SELECT ID, UserSid, Resource, Name, Value, Timestamp FROM UserData WHERE UserSid = @p0 AND Resource = @p1;
GO
CREATE PROCEDURE ctx_S_457 AS SELECT ID, UserSid, Resource, Name, Value, Timestamp FROM UserData WHERE UserSid = @p0;
GO
CREATE PROCEDURE ctx_U_458 AS UPDATE UserData SET UserSid = @p0, Resource = @p1, Name = @p2, Value = @p3, Timestamp = randomblob(8) WHERE ID = @p4 AND Timestamp = @p5; SELECT changes();
GO
CREATE PROCEDURE ctx_I_459 AS INSERT INTO UserData (ID, UserSid, Resource, Name, Value, Timestamp) VALUES (@p0, @p1, @p2, @p3, @p4, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_460 AS DELETE FROM UserData WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_461 AS SELECT ID, LoggingFlag, ResolveTimeout, ConnectTimeout, ForceUserName, ForcePassword, Timestamp FROM WebProxyGlobalConfig;
GO
CREATE PROCEDURE ctx_S_462 AS SELECT ID, LoggingFlag, ResolveTimeout, ConnectTimeout, ForceUserName, ForcePassword, Timestamp FROM WebProxyGlobalConfig WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_463 AS UPDATE WebProxyGlobalConfig SET LoggingFlag = @p0, ResolveTimeout = @p1, ConnectTimeout = @p2, ForceUserName = @p3, ForcePassword = @p4, Timestamp = randomblob(8) WHERE ID = @p5 AND Timestamp = @p6; SELECT changes();
GO
CREATE PROCEDURE ctx_I_464 AS INSERT INTO WebProxyGlobalConfig (ID, LoggingFlag, ResolveTimeout, ConnectTimeout, ForceUserName, ForcePassword, Timestamp) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_465 AS DELETE FROM WebProxyGlobalConfig WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_466 AS SELECT ID, Name, PassThroughAuthenticationType, ReadOnlyPackage, Visible, EmailApp, ManageServerCookies, CookieNames, Timestamp FROM WebProxyPackage;
GO
CREATE PROCEDURE ctx_S_467 AS SELECT ID, Name, PassThroughAuthenticationType, ReadOnlyPackage, Visible, EmailApp, ManageServerCookies, CookieNames, Timestamp FROM WebProxyPackage WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_468 AS UPDATE WebProxyPackage SET Name = @p0, PassThroughAuthenticationType = @p1, ReadOnlyPackage = @p2, Visible = @p3, EmailApp = @p4, ManageServerCookies = @p5, CookieNames = @p6, Timestamp = randomblob(8) WHERE ID = @p7 AND Timestamp = @p8; SELECT changes();
GO
CREATE PROCEDURE ctx_I_469 AS INSERT INTO WebProxyPackage (ID, Name, PassThroughAuthenticationType, ReadOnlyPackage, Visible, EmailApp, ManageServerCookies, CookieNames, Timestamp) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_470 AS DELETE FROM WebProxyPackage WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_471 AS SELECT ID, WebProxyPackageID, PackageXmlHash, Timestamp FROM WebProxyPackageBlob;
GO
CREATE PROCEDURE ctx_S_472 AS SELECT ID, WebProxyPackageID, PackageXmlHash, Timestamp FROM WebProxyPackageBlob WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_473 AS UPDATE WebProxyPackageBlob SET WebProxyPackageID = @p0, PackageXmlHash = @p1, Timestamp = randomblob(8) WHERE ID = @p2 AND Timestamp = @p3; SELECT changes();
GO
CREATE PROCEDURE ctx_I_474 AS INSERT INTO WebProxyPackageBlob (ID, WebProxyPackageID, PackageXmlHash, Timestamp) VALUES (@p0, @p1, @p2, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_475 AS DELETE FROM WebProxyPackageBlob WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
CREATE PROCEDURE ctx_S_476 AS SELECT ID, WebProxyPackageID, PackageXmlHash, Timestamp FROM WebProxyPackageBlob WHERE WebProxyPackageID = @p0;
GO
CREATE PROCEDURE ctx_S_477 AS SELECT ID, BlobHash, Timestamp FROM XmlBlob;
GO
CREATE PROCEDURE ctx_S_478 AS SELECT ID, BlobHash, Timestamp FROM XmlBlob WHERE ID = @p0;
GO
CREATE PROCEDURE ctx_U_479 AS UPDATE XmlBlob SET BlobHash = @p0, Timestamp = randomblob(8) WHERE ID = @p1 AND Timestamp = @p2; SELECT changes();
GO
CREATE PROCEDURE ctx_I_480 AS INSERT INTO XmlBlob (ID, BlobHash, Timestamp) VALUES (@p0, @p1, randomblob(8)); SELECT changes();
GO
CREATE PROCEDURE ctx_D_481 AS DELETE FROM XmlBlob WHERE ID = @p0 AND Timestamp = @p1; SELECT changes();
GO
