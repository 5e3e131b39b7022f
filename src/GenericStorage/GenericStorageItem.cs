/*
 * Holds one row of a GenericStorage table in two forms: _objects with one decoded value per
 * column, and _buffer with the serialized bytes. A row loaded from a record starts with only the
 * bytes and decodes them on first use in VerifyObjects. Every setter decodes first and then drops
 * the bytes, which marks the row as changed. UpdateIfNecessary, called from the table's
 * CommitStarting handler, re-encodes the values and stores them in the record's Values. The bytes
 * list the columns in order with no count or names, so they can only be read with the same column
 * types.
 */
using System;
using System.IO;

namespace Obrotro.Msam.AccessObjects.GenericStorage
{
	public class GenericStorageItem
	{
		//---------------------------------
		// internal interface
		//---------------------------------
		internal GenericStorageItem(IGenericStorageData igsd, GenericStorageType[] columnTypes, params object[] objs)
		{
			// An empty objs array means every column gets its default value. Otherwise objs needs
			// exactly one value per column, and each value must be castable to its column type and,
			// for a string or binary column, not null.
			if (objs.Length != 0 && columnTypes.Length != objs.Length)
				__error.BadArgument("objs");
			// A row built here has a null _buffer, so the first commit writes it even if every
			// column keeps its default.
			_igsd = igsd;
			_length = columnTypes.Length;
			_buffer = null;
			_columnTypes = columnTypes;
			// _objects must exist before the SetValue calls below. Each setter calls
			// VerifyObjects, which would otherwise try to read the null _buffer.
			_objects = new object[ _length ];
			if (objs.Length == _length)
			{
				for (int i = 0; i < _length; ++i)
				{
					// The casts unbox exactly. A boxed long 5L for an Int32 column throws
					// InvalidCastException, and null for a Boolean, Guid or Int32 column throws
					// NullReferenceException.
					GenericStorageType columnType = columnTypes[i];
					switch (columnType)
					{
						case GenericStorageType.Binary:
							SetValue( i, (byte[])objs[i] );
							break;
						case GenericStorageType.Boolean:
							SetValue( i, (bool)objs[i] );
							break;
						case GenericStorageType.Guid:
							SetValue( i, (System.Guid)objs[i] );
							break;
						case GenericStorageType.Int32:
							SetValue( i, (int)objs[i] );
							break;
						case GenericStorageType.String:
							SetValue( i, (string)objs[i] );
							break;
					}
				}
			}
			else
			{
				for (int i = 0; i < _length; ++i)
				{
					// The defaults are an empty byte array, false, Guid.Empty, 0 and an empty
					// string. These keep the non-null rule for binary and string columns.
					switch (columnTypes[i])
					{
						case GenericStorageType.Binary:
							SetValue( i, new byte[0] );
							break;
						case GenericStorageType.Boolean:
							SetValue( i, false );
							break;
						case GenericStorageType.Guid:
							SetValue( i, System.Guid.Empty );
							break;
						case GenericStorageType.Int32:
							SetValue( i, 0 );
							break;
						case GenericStorageType.String:
							SetValue( i, string.Empty );
							break;
					}
				}
			}
		}

		/// <summary>
		/// Keeps the stored Values as the current bytes and leaves decoding for later. A row that
		/// is only read keeps a non-null _buffer and is never rewritten at commit.
		/// </summary>
		internal GenericStorageItem( IGenericStorageData igsd, Obrotro.Msam.AccessObjects.GenericStorage.GenericStorageType[] columnTypes)
		{
			_igsd = igsd;
			_buffer = igsd.Values;
			_columnTypes = columnTypes;
			_length = columnTypes.Length;
			_objects = null;
		}

		//---------------------------------
		// public methods
		//---------------------------------
		public byte[] GetBytes( int index )
		{
			if (index < 0 || index >= _columnTypes.Length)
				Obrotro.Msam.AccessObjects.GenericStorage.__error.IndexOutOfRange("index");

			if (_columnTypes[index] != GenericStorageType.Binary)
				__error.InvalidOperation("Invalid field type");
			VerifyObjects();
			return (byte[])_objects[index];
		}

		public void SetValue(int index, byte[] value)
		{
			if (index < 0 || index >= _columnTypes.Length)
				__error.IndexOutOfRange("index");
			if (_columnTypes[index] != GenericStorageType.Binary)
				__error.InvalidOperation("Invalid field type");
			// A row is written with no mark for null, so null is refused here and not at commit.
			if (value == null)
				__error.NullArgument("value");
			// ClearBuffer decodes first, so the other columns keep their stored values when the
			// bytes are dropped.
			ClearBuffer();
			_objects[index] = value;
		}

		public bool GetBoolean( int index )
		{
			if (index < 0 || index >= _columnTypes.Length)
				__error.IndexOutOfRange("index");

			if (_columnTypes[index] != GenericStorageType.Boolean)
				__error.InvalidOperation("Invalid field type");
			VerifyObjects();
			return (bool)_objects[index];
		}

		public void SetValue(int index, bool value)
		{
			if (index < 0 || index >= _columnTypes.Length)
				__error.IndexOutOfRange("index");
			if (_columnTypes[index] != GenericStorageType.Boolean)
				__error.InvalidOperation("Invalid field type");
			ClearBuffer();
			_objects[index] = value;
		}

		public System.Guid GetGuid( int index )
		{
			if (index < 0 || index >= _columnTypes.Length)
				__error.IndexOutOfRange("index");

			if (_columnTypes[index] != GenericStorageType.Guid)
				__error.InvalidOperation("Invalid field type");
			VerifyObjects();
			return (System.Guid)_objects[index];
		}

		public void SetValue(int index, System.Guid value)
		{
			if (index < 0 || index >= _columnTypes.Length)
				__error.IndexOutOfRange("index");
			if (_columnTypes[index] != GenericStorageType.Guid)
				__error.InvalidOperation("Invalid field type");
			ClearBuffer();
			_objects[index] = value;
		}

		public int GetInt32( int index )
		{
			if (index < 0 || index >= _columnTypes.Length)
				__error.IndexOutOfRange("index");

			if (_columnTypes[index] != GenericStorageType.Int32)
				__error.InvalidOperation("Invalid field type");
			VerifyObjects();
			return (int)_objects[index];
		}

		public void SetValue(int index, int value)
		{
			if (index < 0 || index >= _columnTypes.Length)
				__error.IndexOutOfRange("index");
			if (_columnTypes[index] != GenericStorageType.Int32)
				__error.InvalidOperation("Invalid field type");
			ClearBuffer();
			_objects[index] = value;
		}

		public string GetString( int index )
		{
			if (index < 0 || index >= _columnTypes.Length)
				__error.IndexOutOfRange("index");

			if (_columnTypes[index] != GenericStorageType.String)
				__error.InvalidOperation("Invalid field type");
			VerifyObjects();
			return (string)_objects[index];
		}

		public void SetValue(int index, string value)
		{
			if (index < 0 || index >= _columnTypes.Length)
				__error.IndexOutOfRange("index");
			if (_columnTypes[index] != GenericStorageType.String)
				__error.InvalidOperation("Invalid field type");
			if (value == null)
				__error.NullArgument("value");
			ClearBuffer();
			_objects[index] = value;
		}

		//---------------------------------
		// internal properties
		//---------------------------------
		internal IGenericStorageData InternalData
		{
			get 
			{
				return _igsd; 
			}
		}
		//---------------------------------
		// private methods
		//---------------------------------
		private void VerifyObjects()
		{
			if (_objects == null)
			{
				MemoryStream ms = new MemoryStream( _buffer );
				BinaryReader reader = new BinaryReader(ms);
				_objects = new object[ _length ];
				for (int i = 0; i < _length; ++i)
				{
					switch (_columnTypes[i])
					{
						case GenericStorageType.Binary:
							int count = reader.ReadInt32();
							_objects[i] = reader.ReadBytes( count );
							break;
						case GenericStorageType.Boolean:
							_objects[i] = reader.ReadBoolean();
							break;
						case GenericStorageType.Guid:
							_objects[i] = new Guid( reader.ReadBytes( 16 ) );
							break;
						case GenericStorageType.Int32:
							_objects[i] = reader.ReadInt32();
							break;
						case GenericStorageType.String:
							_objects[i] = reader.ReadString();
							break;
					}
				}
			}
		}

		/// <summary>
		/// The order is required: decoding has to happen while _buffer still holds the bytes, and
		/// only then can they be dropped.
		/// </summary>
		private void ClearBuffer()
		{
			VerifyObjects();
			_buffer = null;
		}
		/// <summary>
		/// Copies just ms.Length bytes, because GetBuffer can return a longer backing array.
		/// </summary>
		private void UpdateBuffer()
		{
			if (_buffer == null)
			{
				MemoryStream ms = new MemoryStream();
				BinaryWriter writer = new BinaryWriter(ms);
				for (int i = 0; i < _length; ++i)
				{
					switch (_columnTypes[i])
					{
						case GenericStorageType.Binary:
							writer.Write( ((byte[])_objects[i]).Length );
							writer.Write( (byte[])_objects[i] );
							break;
						case GenericStorageType.Boolean:
							writer.Write( (bool)_objects[i] );
							break;
						case GenericStorageType.Guid:
							writer.Write( ((Guid)_objects[i]).ToByteArray() );
							break;
						case GenericStorageType.Int32:
							writer.Write( (int)_objects[i] );
							break;
						case GenericStorageType.String:
							writer.Write( (string)_objects[i] );
							break;
					}
				}
				writer.Flush();
				int count = (int)ms.Length;
				_buffer = new byte[ count ];
				Array.Copy( ms.GetBuffer(), _buffer, count );
			}
		}

		/// <summary>
		/// Stores new bytes in the record only when a setter or the new-row constructor left
		/// _buffer null. Afterwards _buffer stays set until the next change.
		/// </summary>
		internal void UpdateIfNecessary()
		{
			if (_buffer == null)
			{
				UpdateBuffer();
				_igsd.Values = _buffer;
			}
		}

		//---------------------------------
		// private state
		//---------------------------------
		private IGenericStorageData _igsd;
		private GenericStorageType[] _columnTypes;
		/// <summary>
		/// At least one of _objects and _buffer is always non-null. If both are set, the row is
		/// decoded and unchanged. A null _buffer means the row has a change not yet written.
		/// </summary>
		private object[] _objects;

		private byte[] _buffer;
		/// <summary>
		/// Always equals the number of column types, and sets the size of _objects and of each
		/// decode or encode loop.
		/// </summary>
		private int _length;
	}
}
