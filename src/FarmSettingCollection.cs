using System;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
	/// <summary>
	/// Typed collection of farm settings on top of SortedCollectionBase. It reports every
	/// FarmSettingImpl inserted through the internal Added event.
	/// </summary>
	public class FarmSettingCollection:SortedCollectionBase
	{
		public FarmSettingCollection():base()
		{
		}

		public IFarmSetting this[int index]
		{
			get
			{
				return (IFarmSetting)List[index];
			}
			set
			{
				List[index] = value;
			}
		}

		/// <summary>
		/// Hides the base ToArray so callers get a typed array. Its length is Count at the time of
		/// the call.
		/// </summary>
		public new IFarmSetting[] ToArray()
		{
			IFarmSetting[] returnArray = (IFarmSetting[])Array.CreateInstance(typeof(IFarmSetting), Count);
			((ICollection)this).CopyTo(returnArray, 0);
			return returnArray;
		}

		/// <summary>
		/// Sorts a fresh copy, so the order of the collection itself is unchanged.
		/// </summary>
		public IFarmSetting[] ToSortedArray(string orderBy)
		{
			IFarmSetting[] returnArray = ToArray();
			InternalDoSorting(returnArray, orderBy);
			return returnArray;
		}

		public int Add(IFarmSetting value)
		{
			return List.Add(value);
		}

		/// <summary>
		/// Raises Added for each FarmSettingImpl inserted; an item that only implements
		/// IFarmSetting is inserted without it.
		/// </summary>
		protected override void OnInsert(int index, Object value)
		{
			if (value is FarmSettingImpl)
				DoAdded((FarmSettingImpl)value);
		}

		/// <summary>
		/// Rejects null and any object that does not implement IFarmSetting with an
		/// ArgumentException.
		/// </summary>
		protected override void OnValidate(Object value)
		{
			IFarmSetting	instance = value as IFarmSetting;
			if (instance == null)
			{
				throw new ArgumentException("FarmSettingCollection.OnValidate: argument must implement IFarmSetting", "value");
			}
		}

		internal delegate void FarmSettingAddedDelegate(FarmSettingImpl table);
		private FarmSettingAddedDelegate _added = null;
		internal event FarmSettingAddedDelegate Added
		{
			add {
				_added += value;
			}

			remove {
				_added -= value;
			}
		}

		/// <summary>
		/// Handlers run synchronously, in subscription order, on the inserting thread.
		/// </summary>
		internal void DoAdded(FarmSettingImpl table)
		{
			if (_added != null)
				_added(table);
		}

		void RemoveAt(int index) {}
		void Clear() {}

	}
}
