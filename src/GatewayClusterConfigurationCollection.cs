/*
 * Typed list of gateway cluster configurations that accepts only IGatewayClusterConfiguration
 * items and raises an Added event when one is inserted, so an owner can link it. ToArray copies
 * the items into a new array sized to Count, and ToSortedArray sorts that copy by the given order
 * string, leaving the collection's own order unchanged.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
	/// <summary>
	/// Summary description for GatewayClusterConfigurationCollection.
	/// </summary>
	public class GatewayClusterConfigurationCollection : Obrotro.AccessObjects.SortedCollectionBase
	{
		public GatewayClusterConfigurationCollection() : base()
		{
		}

		public IGatewayClusterConfiguration this[int index]
		{
			get {
				return (IGatewayClusterConfiguration) List[index];
			}
			set {
				List[index] = value;
			}
		}

		public IGatewayClusterConfiguration[] ToArray()
		{
			IGatewayClusterConfiguration[] array = (IGatewayClusterConfiguration[])
				System.Array.CreateInstance(typeof(IGatewayClusterConfiguration), this.Count);
			CopyTo(array, 0);
			return array;
		}

		public IGatewayClusterConfiguration[] ToSortedArray(string orderBy)
		{
			IGatewayClusterConfiguration[] array = this.ToArray ();
			this.InternalDoSorting (array, orderBy);
			return array;
		}

		public int Add(IGatewayClusterConfiguration value)
		{
			return List.Add(value);
		}

		/// <summary>
		/// The cast means only GatewayClusterConfigurationImpl instances can be inserted; another
		/// implementation passes OnValidate but throws InvalidCastException here.
		/// </summary>
		protected override void OnInsert(int index, Object value)
		{
			DoAdded((GatewayClusterConfigurationImpl) value);
		}

		protected override void OnValidate(Object value)
		{
			IGatewayClusterConfiguration obj = value as IGatewayClusterConfiguration;
			if (obj == null)
				throw new ArgumentException("GatewayClusterConfigurationCollection.OnValidate: argument must implement IGatewayClusterConfiguration", "value");
		}

		internal event GatewayClusterConfigurationAddedDelegate Added;
		/// <summary>
		/// With no handler attached, inserts raise nothing.
		/// </summary>
		internal void DoAdded(GatewayClusterConfigurationImpl table)
		{
			if (Added != null)
				Added(table);
		}

		/// <summary>
		/// These private empty members do not hide the public base members with the same names from
		/// callers that use this collection type.
		/// </summary>
		private void RemoveAt(int index)
		{
		}

		private void Clear()
		{
		}
	}
} // Obrotro.Msam.AccessObjects
