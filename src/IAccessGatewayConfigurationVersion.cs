/*
 * Declares the public contract of a gateway configuration version entity: tracking flags, ID,
 * Delete, an int notification type, an int version and a read-only Timestamp.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
	public interface IAccessGatewayConfigurationVersion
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
		int NotificationType
		{
			get;
			set;
		}
		int Version
		{
			get;
			set;
		}
		byte[] Timestamp
		{
			get;
		}
	}
}
