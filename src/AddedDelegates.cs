/*
 * Declares internal delegate types, one per entity implementation class, each returning void and
 * taking one instance of that concrete class as its child parameter. Every declaration has the
 * same shape, and only the parameter type differs.
 */
namespace Obrotro.Msam.AccessObjects
{
	/// <summary>
	/// The parameter is the concrete internal Impl class and not its public interface. A method
	/// bound to this type must therefore accept AccessPointImpl or a base of it, and both the
	/// delegate and its argument stay inside this assembly.
	/// </summary>
	internal delegate void AccessPointAddedDelegate(Obrotro.Msam.AccessObjects.AccessPointImpl child);
	internal delegate void AmcSessionAddedDelegate(Obrotro.Msam.AccessObjects.AmcSessionImpl child);
	internal delegate void AuthenticationServiceTicketAddedDelegate(Obrotro.Msam.AccessObjects.AuthenticationServiceTicketImpl child);
	internal delegate void ContinuousScanAddedDelegate(Obrotro.Msam.AccessObjects.ContinuousScanImpl child);
	internal delegate void ContinuousScanExpressionAddedDelegate(Obrotro.Msam.AccessObjects.ContinuousScanExpressionImpl child);
	internal delegate void ContinuousScanExpressionHeaderAddedDelegate(Obrotro.Msam.AccessObjects.ContinuousScanExpressionHeaderImpl child);
	internal delegate void DeploymentOptimizationAddedDelegate(Obrotro.Msam.AccessObjects.DeploymentOptimizationImpl child);
	/// <summary>
	/// The EA-prefixed delegates from here to EAStringAddedDelegate keep the single child argument.
	/// A handler written for one of them fits another only when its parameter type is a base shared
	/// by both Impl classes, because delegate types are not interchangeable.
	/// </summary>
	internal delegate void EACaseAddedDelegate(Obrotro.Msam.AccessObjects.EACaseImpl child);
	internal delegate void EACodeModuleAddedDelegate(Obrotro.Msam.AccessObjects.EACodeModuleImpl child);
	internal delegate void EAEntryPointAddedDelegate(Obrotro.Msam.AccessObjects.EAEntryPointImpl child);
	internal delegate void EAEntryPointEAParameterAddedDelegate(Obrotro.Msam.AccessObjects.EAEntryPointEAParameterImpl child);
	internal delegate void EAIconAddedDelegate(Obrotro.Msam.AccessObjects.EAIconImpl child);
	internal delegate void EAPackageAddedDelegate(Obrotro.Msam.AccessObjects.EAPackageImpl child);
	internal delegate void EAPackageGroupingAddedDelegate(Obrotro.Msam.AccessObjects.EAPackageGroupingImpl child);
	internal delegate void EAPackageOutputItemAddedDelegate(Obrotro.Msam.AccessObjects.EAPackageOutputItemImpl child);
	internal delegate void EAParameterAddedDelegate(Obrotro.Msam.AccessObjects.EAParameterImpl child);
	internal delegate void EAParameterAssignmentAddedDelegate(Obrotro.Msam.AccessObjects.EAParameterAssignmentImpl child);
	internal delegate void EAParameterItemAddedDelegate(Obrotro.Msam.AccessObjects.EAParameterItemImpl child);
	internal delegate void EAPrerequisiteAddedDelegate(Obrotro.Msam.AccessObjects.EAPrerequisiteImpl child);
	internal delegate void EAPrerequisiteItemAddedDelegate(Obrotro.Msam.AccessObjects.EAPrerequisiteItemImpl child);
	internal delegate void EAPrerequisiteItemCaseAssignmentAddedDelegate(Obrotro.Msam.AccessObjects.EAPrerequisiteItemCaseAssignmentImpl child);
	internal delegate void EAPrerequisiteRuleAssignmentAddedDelegate(Obrotro.Msam.AccessObjects.EAPrerequisiteRuleAssignmentImpl child);
	internal delegate void EARuleAddedDelegate(Obrotro.Msam.AccessObjects.EARuleImpl child);
	internal delegate void EAStringAddedDelegate(Obrotro.Msam.AccessObjects.EAStringImpl child);
	internal delegate void EmailConfigAddedDelegate(Obrotro.Msam.AccessObjects.EmailConfigImpl child);
	internal delegate void FileTypeAssociationAddedDelegate(Obrotro.Msam.AccessObjects.FileTypeAssociationImpl child);
	/// <summary>
	/// The Gateway delegates follow the same rule. The argument is always the Impl object, so a
	/// handler can reach members that the public interfaces do not expose.
	/// </summary>
	internal delegate void GatewayClusterConfigurationAddedDelegate(Obrotro.Msam.AccessObjects.GatewayClusterConfigurationImpl child);
	internal delegate void GatewayIcaAccessControlAddedDelegate(Obrotro.Msam.AccessObjects.GatewayIcaAccessControlImpl child);
	internal delegate void GatewayStaServerAddedDelegate(Obrotro.Msam.AccessObjects.GatewayStaServerImpl child);
	internal delegate void GatewayStaticRouteAddedDelegate(Obrotro.Msam.AccessObjects.GatewayStaticRouteImpl child);
	/// <summary>
	/// GenericStorageAddedDelegate and GenericStorageDataAddedDelegate take the Impl classes of the
	/// storage records. The GenericStorage namespace works through the interfaces IGenericStorage
	/// and IGenericStorageData instead.
	/// </summary>
	internal delegate void GenericStorageAddedDelegate(Obrotro.Msam.AccessObjects.GenericStorageImpl child);
	internal delegate void GenericStorageDataAddedDelegate(Obrotro.Msam.AccessObjects.GenericStorageDataImpl child);
	internal delegate void HomePageApplicationsOrderAddedDelegate(Obrotro.Msam.AccessObjects.HomePageApplicationsOrderImpl child);
}
