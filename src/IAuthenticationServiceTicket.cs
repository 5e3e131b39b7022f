/*
 * Declares the public contract of an authentication service ticket entity. Expiration time, ident,
 * type, subtype and session ID have no null flag. The ticket data bytes have a TicketDataIsNull
 * flag.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
	public interface IAuthenticationServiceTicket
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
		/// ExpirationTime is a DateTime without an IsNull flag, so every ticket exposes a concrete
		/// expiration value.
		/// </summary>
		System.DateTime ExpirationTime
		{
			get;
			set;
		}
		string TicketIdent
		{
			get;
			set;
		}
		string TicketType
		{
			get;
			set;
		}
		string TicketSubType
		{
			get;
			set;
		}
		string SessionId
		{
			get;
			set;
		}
		byte[] TicketData
		{
			get;
			set;
		}
		/// <summary>
		/// Only TicketData has a null flag among the ticket fields.
		/// </summary>
		bool TicketDataIsNull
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
