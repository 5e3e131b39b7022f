/*
 * Declares the public contract of an access point entity and internal delegate types for three
 * related Impl classes. Besides the shared tracking flags, ID, Delete and Timestamp, it holds
 * display, roaming, client download, certificate, sound, window, timeout, domain and
 * authentication settings. It also holds links to domains, PS farms, Java client packages and
 * farms.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
	/// <summary>
	/// Each delegate takes its concrete Impl class, like the delegates declared with the other
	/// entity interfaces.
	/// </summary>
	internal delegate void AccessPointPSFarmAddedDelegate(Obrotro.Msam.AccessObjects.AccessPointPSFarmImpl child);
	internal delegate void EAPackageOutputAddedDelegate(Obrotro.Msam.AccessObjects.EAPackageOutputImpl child);
	internal delegate void AccessPointDomainAddedDelegate(Obrotro.Msam.AccessObjects.AccessPointDomainImpl child);

	public interface IAccessPoint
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
		string Name
		{
			get;
			set;
		}
		string Description
		{
			get;
			set;
		}
		/// <summary>
		/// Description and AdminSpecifiedDomain are the only values here with an IsNull flag. Every
		/// other string or number has no separate null marker.
		/// </summary>
		bool DescriptionIsNull
		{
			get;
			set;
		}
		int AccessMode
		{
			get;
			set;
		}
		bool AutoLaunchHighestPriorityHomePageApp
		{
			get;
			set;
		}
		bool EnableSmoothRoamingAtLogin
		{
			get;
			set;
		}
		bool EnableSmoothRoamingReconnectViaButton
		{
			get;
			set;
		}
		bool EnableSmoothRoamingDisconnectViaButton
		{
			get;
			set;
		}
		bool SmoothRoamingReconnectViaButtonForDisconnectedSessionsOnly
		{
			get;
			set;
		}
		bool EnableSmoothRoamingAtLogout
		{
			get;
			set;
		}
		string ClientDownloadIcaClient
		{
			get;
			set;
		}
		bool AutomaticClientDownload
		{
			get;
			set;
		}
		bool UseJavaPrivateCertificate
		{
			get;
			set;
		}
		string JavaPrivateCertificate
		{
			get;
			set;
		}
		bool UseCustomCertificatePackage
		{
			get;
			set;
		}
		string CustomCertificatePackage
		{
			get;
			set;
		}
		bool AllowCustomSound
		{
			get;
			set;
		}
		string SoundSettings
		{
			get;
			set;
		}
		bool AllowCustomWindowColor
		{
			get;
			set;
		}
		string WindowColorSettings
		{
			get;
			set;
		}
		bool AllowCustomWindowSize
		{
			get;
			set;
		}
		string WindowSizeSettings
		{
			get;
			set;
		}
		/// <summary>
		/// Width, height and percent are plain ints, and the interface sets no range on them.
		/// </summary>
		int WindowSizeWidth
		{
			get;
			set;
		}
		int WindowSizeHeight
		{
			get;
			set;
		}
		int WindowSizePercent
		{
			get;
			set;
		}
		int SequenceNumber
		{
			get;
			set;
		}
		int SequenceNumberEx
		{
			get;
			set;
		}
		int PasswordExpirationPromptDays
		{
			get;
			set;
		}
		string DomainConfigType
		{
			get;
			set;
		}
		int VpnClientTimeout
		{
			get;
			set;
		}
		int VpnClientTrafficTimeout
		{
			get;
			set;
		}
		int VpnClientMouseKeyboardTimeout
		{
			get;
			set;
		}
		string AdminSpecifiedDomain
		{
			get;
			set;
		}
		bool AdminSpecifiedDomainIsNull
		{
			get;
			set;
		}
		string AuthenticationMethod
		{
			get;
			set;
		}
		string GroupAuthorityType
		{
			get;
			set;
		}
		/// <summary>
		/// These profile IDs are non-nullable Guids with no IsNull flag, so an unset link has to be
		/// represented by some Guid value.
		/// </summary>
		System.Guid AuthenticationProfileID
		{
			get;
			set;
		}
		System.Guid GroupAuthorityProfileID
		{
			get;
			set;
		}
		bool EnablePassthroughActiveDirectoryCredentials
		{
			get;
			set;
		}
		string DefaultPassthroughActiveDirectoryDomain
		{
			get;
			set;
		}
		bool ShareAuthorizerAndAuthenticatorPassword
		{
			get;
			set;
		}
		bool AllowExternalAccess
		{
			get;
			set;
		}
		byte[] Timestamp
		{
			get;
		}

		//---------------------------------
		// Public Many-to-Many Helpers
		//---------------------------------
		AccessPointDomainCollection AccessPointDomains { get; }
		/// <summary>
		/// The three Add helpers each take the interface of the link entity. Their collection
		/// properties expose the existing links.
		/// </summary>
		void AddAccessPointDomain(Obrotro.Msam.AccessObjects.IAccessPointDomain AccessPointDomain);

		//---------------------------------
		// Public Many-to-Many Helpers
		//---------------------------------
		AccessPointPSFarmCollection AccessPointPSFarms { get; }
		void AddAccessPointPSFarm(Obrotro.Msam.AccessObjects.IAccessPointPSFarm AccessPointPSFarm);

		//---------------------------------
		// Public Many-to-Many Helpers
		//---------------------------------
		JavaClientPackage2Collection JavaClientPackage2s { get; }
		void AddJavaClientPackage2(Obrotro.Msam.AccessObjects.IJavaClientPackage2 JavaClientPackage2);

		//---------------------------------
		// Public Many-to-Many Helpers
		//---------------------------------
		PSFarmCollection PSFarms { get; }

	}
}
