/*
 * Declares the public contract of an access gateway entity, together with internal delegate types
 * for related Impl classes. Besides the usual tracking flags, ID, Delete and read-only Timestamp,
 * it carries two pairs of notification status and details, network and failover addresses with
 * ports, and configuration version counters. It also exposes a many-to-many link to policy gateway
 * connection IP pools.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
	internal delegate void AccessGatewayAddedDelegate(Obrotro.Msam.AccessObjects.AccessGatewayImpl child);
	internal delegate void GatewayAccessibleNetworkAddedDelegate(Obrotro.Msam.AccessObjects.GatewayAccessibleNetworkImpl child);
	internal delegate void FarmSettingAddedDelegate(Obrotro.Msam.AccessObjects.FarmSettingImpl child);
	internal delegate void AccessGatewayConfigurationVersionAddedDelegate(Obrotro.Msam.AccessObjects.AccessGatewayConfigurationVersionImpl child);

	public interface IAccessGateway
	{
		//---------------------------------
		// Public Properties
		//---------------------------------
		bool IsDirty
		{
			get;
		}
		bool IsNew
		{
			get;
		}
		bool IsDeleted
		{
			get;
		}
		void Delete(bool deleteChildren);
		System.Guid ID
		{
			get;
		}
		/// <summary>
		/// The details strings are paired with separate IsNull flags rather than using null.
		/// Callers check the flag before trusting the string.
		/// </summary>
		string LastRefreshConfigurationNotificationDetails
		{
			get;
			set;
		}
		bool LastRefreshConfigurationNotificationDetailsIsNull
		{
			get;
			set;
		}
		int LastRefreshConfigurationNotificationStatus
		{
			get;
			set;
		}
		string LastRefreshStaticWebResourcesNotificationDetails
		{
			get;
			set;
		}
		bool LastRefreshStaticWebResourcesNotificationDetailsIsNull
		{
			get;
			set;
		}
		int LastRefreshStaticWebResourcesNotificationStatus
		{
			get;
			set;
		}
		byte[] MacAddress
		{
			get;
			set;
		}
		string NetworkAddress
		{
			get;
			set;
		}
		int NotificationPort
		{
			get;
			set;
		}
		string FailoverAddress
		{
			get;
			set;
		}
		int FailoverPort
		{
			get;
			set;
		}
		int RefreshConfigurationVersion
		{
			get;
			set;
		}
		int RefreshStaticWebResourcesVersion
		{
			get;
			set;
		}
		/// <summary>
		/// Read-only. The interface gives callers no way to set it.
		/// </summary>
		byte[] Timestamp
		{
			get;
		}

		//---------------------------------
		// Public Many-to-Many Helpers
		//---------------------------------
		PolicyGatewayConnectionIpPoolCollection PolicyGatewayConnectionIpPools { get; }
		/// <summary>
		/// Takes the link object's interface, while PolicyGatewayConnectionIpPools exposes the
		/// current links as a collection.
		/// </summary>
		void AddPolicyGatewayConnectionIpPool(Obrotro.Msam.AccessObjects.IPolicyGatewayConnectionIpPool PolicyGatewayConnectionIpPool);

	}
}
