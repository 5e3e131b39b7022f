/*
 * Declares part of the public contract of a continuous scan entity as a partial interface,
 * together with an internal delegate for the expression link Impl. The members shown are tracking
 * flags, ID, Delete, Name, rule type and name, a checksum, a file scan effective date, registry
 * type, entry name and value, and a read-only Timestamp. It also exposes a many-to-many link to
 * expressions. Other partial declarations can add members to the same interface.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
	/// <summary>
	/// Takes ContinuousScansInExpressionImpl, the concrete class for the scan-to-expression link.
	/// </summary>
	internal delegate void ContinuousScansInExpressionAddedDelegate(Obrotro.Msam.AccessObjects.ContinuousScansInExpressionImpl child);

	public partial interface IContinuousScan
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
		/// Name, RuleType and RuleName have no IsNull flag, while every field after them does.
		/// </summary>
		string Name
		{
			get;
			set;
		}
		string RuleType
		{
			get;
			set;
		}
		string RuleName
		{
			get;
			set;
		}
		string Checksum
		{
			get;
			set;
		}
		bool ChecksumIsNull
		{
			get;
			set;
		}
		/// <summary>
		/// A DateTime cannot be null, so FileScanEffectiveDateIsNull records a missing date.
		/// </summary>
		System.DateTime FileScanEffectiveDate
		{
			get;
			set;
		}
		bool FileScanEffectiveDateIsNull
		{
			get;
			set;
		}
		/// <summary>
		/// The registry type, entry name and entry value each have their own null flag, so any of
		/// them can be absent independently of the others.
		/// </summary>
		string RegistryType
		{
			get;
			set;
		}
		bool RegistryTypeIsNull
		{
			get;
			set;
		}
		string RegistryEntryName
		{
			get;
			set;
		}
		bool RegistryEntryNameIsNull
		{
			get;
			set;
		}
		string RegistryEntryValue
		{
			get;
			set;
		}
		bool RegistryEntryValueIsNull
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
		ContinuousScansInExpressionCollection ContinuousScansInExpressions { get; }
		/// <summary>
		/// Takes the link's interface. ContinuousScansInExpressions above returns the links that
		/// already exist.
		/// </summary>
		void AddContinuousScansInExpression(Obrotro.Msam.AccessObjects.IContinuousScansInExpression ContinuousScansInExpression);
	}
}
