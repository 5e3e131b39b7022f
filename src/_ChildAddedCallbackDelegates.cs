/*
 * Declares 37 internal callback types, each taking one newly added child typed as a concrete Impl
 * class and returning nothing. Being internal, none of them can be used outside this assembly.
 */
namespace Obrotro.Msam.AccessObjects
{
    /// <summary>
    /// Each name is the child class name without Impl plus AddedDelegate; for example, XmlBlobImpl
    /// gives XmlBlobAddedDelegate.
    /// </summary>
    internal delegate void JavaClientPackage2AddedDelegate(JavaClientPackage2Impl child);
    internal delegate void LdapProfileAddedDelegate(LdapProfileImpl child);
    internal delegate void LicenseAddedDelegate(LicenseImpl child);
    internal delegate void LicenseHoldingServerAddedDelegate(LicenseHoldingServerImpl child);
    internal delegate void LicensePendingReleaseAddedDelegate(LicensePendingReleaseImpl child);
    internal delegate void MasterSessionAddedDelegate(MasterSessionImpl child);
    /// <summary>
    /// The parameters use the concrete classes rather than the public interfaces, so a handler
    /// receives the child as that class. Changing a parameter type breaks every method group
    /// assigned to that delegate.
    /// </summary>
    internal delegate void MetaResourceGroupAddedDelegate(MetaResourceGroupImpl child);
    internal delegate void MetaResourceGroupResourceAddedDelegate(MetaResourceGroupResourceImpl child);
    internal delegate void NavigationUIDisplayNameAddedDelegate(NavigationUIDisplayNameImpl child);
    internal delegate void PSAddressModeAddedDelegate(PSAddressModeImpl child);
    internal delegate void PSFarmAddedDelegate(PSFarmImpl child);
    internal delegate void PSFarmAddressTranslationAddedDelegate(PSFarmAddressTranslationImpl child);
    internal delegate void PSServerAddedDelegate(PSServerImpl child);
    internal delegate void PolicyAddedDelegate(PolicyImpl child);
    internal delegate void PolicyGatewayConnectionAddedDelegate(PolicyGatewayConnectionImpl child);
    internal delegate void PolicyGatewayConnectionIpPoolAddedDelegate(PolicyGatewayConnectionIpPoolImpl child);
    internal delegate void PolicyResourceAddedDelegate(PolicyResourceImpl child);
    internal delegate void PolicyResourceTypeGlobalSettingAddedDelegate(PolicyResourceTypeGlobalSettingImpl child);
    internal delegate void PolicyRoleAddedDelegate(PolicyRoleImpl child);
    internal delegate void PolicyStoreAddedDelegate(PolicyStoreImpl child);
    internal delegate void PolicyTcpIpAddedDelegate(PolicyTcpIpImpl child);
    internal delegate void PolicyTcpIpResourceGroupAddedDelegate(PolicyTcpIpResourceGroupImpl child);
    internal delegate void PolicyUncAddedDelegate(PolicyUncImpl child);
    internal delegate void PolicyUncResourceGroupAddedDelegate(PolicyUncResourceGroupImpl child);
    /// <summary>
    /// Delegate types stay distinct even when their signatures match in shape. A
    /// PolicyUrlAddedDelegate cannot be passed where a PolicyUncAddedDelegate is expected, and a
    /// handler must match the exact child class.
    /// </summary>
    internal delegate void PolicyUrlAddedDelegate(PolicyUrlImpl child);
    internal delegate void PolicyUrlResourceGroupAddedDelegate(PolicyUrlResourceGroupImpl child);
    internal delegate void RadiusProfileAddedDelegate(RadiusProfileImpl child);
    internal delegate void RadiusServerAddedDelegate(RadiusServerImpl child);
    internal delegate void SchemaPatchAddedDelegate(SchemaPatchImpl child);
    internal delegate void SchemaVersionAddedDelegate(SchemaVersionImpl child);
    internal delegate void SecureTicketAuthorityAddedDelegate(SecureTicketAuthorityImpl child);
    internal delegate void ServerAddedDelegate(ServerImpl child);
    internal delegate void UserDataAddedDelegate(UserDataImpl child);
    internal delegate void WebProxyGlobalConfigAddedDelegate(WebProxyGlobalConfigImpl child);
    internal delegate void WebProxyPackageAddedDelegate(WebProxyPackageImpl child);
    internal delegate void WebProxyPackageBlobAddedDelegate(WebProxyPackageBlobImpl child);
    /// <summary>
    /// Being void, a callback cannot report back or veto the addition through its return value.
    /// </summary>
    internal delegate void XmlBlobAddedDelegate(XmlBlobImpl child);
}
