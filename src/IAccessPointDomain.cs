/*
 * Declares the public contract of a domain name attached to one access point. It has tracking
 * flags, ID, Delete, a settable Name, a read-only Timestamp, and read-only AccessPointID and
 * AccessPoint for the owner.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
	public interface IAccessPointDomain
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
		/// Read-only, so a domain cannot be moved to another access point through this interface.
		/// </summary>
		System.Guid AccessPointID
		{
			get;
		}
		string Name
		{
			get;
			set;
		}
		byte[] Timestamp
		{
			get;
		}
		IAccessPoint AccessPoint
		{
			get;
		}

	}
}
