using System;

namespace Obrotro.Msam.AccessObjects
{
	// This file contains the natural primary key class for XmlBlob
	internal class XmlBlobPrimaryKeyImpl :
		IComparable
	{
		private System.Guid _id;

		public XmlBlobPrimaryKeyImpl(IXmlBlob XmlBlob)
		{
			_id = XmlBlob.ID;
		}

		public int CompareTo(object o)
		{
			XmlBlobPrimaryKeyImpl that = o as XmlBlobPrimaryKeyImpl;
			// Comparing against null or any other type throws instead of returning a result; Equals
			// returns false for such arguments.
			if (that == null)
			{
				throw new ArgumentException("bad parameter passed to XmlBlobPrimaryKeyImpl.CompareTo", "o");
			}

			int retVal = 0;
			retVal = _id.CompareTo(that._id);

			return retVal;
		}

		public override int GetHashCode()
		{
			return _id.GetHashCode();
		}

		public override bool Equals(object o)
		{
			return o is XmlBlobPrimaryKeyImpl && this.CompareTo(o) == 0;
		}
	}
}
