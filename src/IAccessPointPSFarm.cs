/*
 * Declares the public contract of the link between one access point and one PS farm, with both IDs
 * and both objects read-only and a settable int Order.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
	public interface IAccessPointPSFarm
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
		System.Guid AccessPointID
		{
			get;
		}
		System.Guid PSFarmID
		{
			get;
		}
		/// <summary>
		/// The only settable field, which lets callers rank the farms of one access point without
		/// recreating links.
		/// </summary>
		int Order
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
		IPSFarm PSFarm
		{
			get;
		}

	}
}
