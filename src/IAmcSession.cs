/*
 * Declares the public contract of an AMC session entity. It has tracking flags, ID, Delete, a
 * read-only Timestamp, and a machine name and session start time, each paired with its own IsNull
 * flag.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
	public interface IAmcSession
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
		string MachineName
		{
			get;
			set;
		}
		bool MachineNameIsNull
		{
			get;
			set;
		}
		/// <summary>
		/// DateTime is a value type and cannot hold null, so SessionStartTimeIsNull carries that
		/// state.
		/// </summary>
		System.DateTime SessionStartTime
		{
			get;
			set;
		}
		bool SessionStartTimeIsNull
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
