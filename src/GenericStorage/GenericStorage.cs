/*
 * Presents a named table of keyed rows on top of entity records. The column layout is serialized
 * into the table record's Definition bytes, and each row is an IGenericStorageData whose Tag is
 * used as the key and whose Values bytes hold the row. OpenTable decodes the layout and loads
 * every data record into a HybridDictionary by Tag. CreateTable encodes the layout and adds a new
 * table record to the context. Rows are edited through GenericStorageItem, and their bytes are
 * pushed back to the records only when the context raises CommitStarting, which every instance
 * subscribes to in its constructor.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using Obrotro.AccessObjects;
using System.IO;
namespace Obrotro.Msam.AccessObjects.GenericStorage
{
	public class GenericStorage
	{
		/// <summary>
		/// Null arguments throw ArgumentNullException. A name with no stored table throws
		/// ArgumentOutOfRangeException from _ReadDefinitionFromDatabase, so a returned object
		/// always has a loaded layout and rows.
		/// </summary>
		public static GenericStorage OpenTable(Obrotro.Msam.AccessObjects.Context ctx, string name)
		{
			if (ctx == null) __error.NullArgument("ctx");
			if (name == null) __error.NullArgument("name");
			GenericStorage gst = new GenericStorage(ctx, name);
			gst._ReadDefinitionFromDatabase();
			gst._InternalCreate();
			return gst;
		}
		/// <summary>
		/// Throws InvalidOperationException when the two arrays differ in length, and
		/// ArgumentOutOfRangeException when a table with this name already exists in the context.
		/// </summary>
		public static GenericStorage CreateTable(Obrotro.Msam.AccessObjects.Context ctx, string name, string[] columnNames, GenericStorageType[] columnTypes)
		{
			if (ctx == null) __error.NullArgument("ctx");
			if (name == null) __error.NullArgument("name");
			if (columnNames == null) __error.NullArgument("columnNames");
			if (columnTypes == null) __error.NullArgument("columnTypes");
			if (columnNames.Length != columnTypes.Length) __error.InvalidOperation("columnNames should be the same length as columnTypes");
			IGenericStorage igs = ctx.GenericStorage.GetSingleByName(name);
			if (igs != null) __error.BadArgument("name");

			// The layout is an Int32 column count, then for each column one type byte and a
			// length-prefixed UTF-8 name. For columns "Id" and "Name" this gives 4 + (1+1+2) +
			// (1+1+4) = 14 bytes.
			MemoryStream mem = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(mem);
			writer.Write( columnNames.Length);
			for (int i = 0, len = columnNames.Length; i < len; ++i)
			{
				// This byte cast and the ReadByte in _ReadDefinitionFromDatabase must change
				// together, or stored definitions will no longer decode.
				writer.Write( (byte)columnTypes[i]);
				writer.Write( columnNames[i]);
			}
			writer.Flush();
			// GetBuffer returns the stream's whole backing array, which can be longer than the
			// data written. Only mem.Length bytes are copied.
			int definitionLength = (int)mem.Length;
			byte[] buffer = new byte[ definitionLength ];
			Array.Copy( mem.GetBuffer(), buffer, definitionLength );
			GenericStorage gst = new GenericStorage(ctx, name, columnNames, columnTypes);
			gst._igs = Factory.CreateGenericStorage( Guid.NewGuid(), name, buffer );
			gst._ctx.Add( gst._igs );
			gst._InternalCreate();
			return gst;
		}

		/// <summary>
		/// No table with that name throws ArgumentOutOfRangeException. The record's Delete is
		/// called with deleteChildren set to true.
		/// </summary>
		public static void DeleteTable(Context ctx, string name)
		{
			IGenericStorage ig = ctx.GenericStorage.GetSingleByName(name);
			if (ig == null)
				__error.BadArgument("name");
			ig.Delete(true);
		}

		/// <summary>
		/// A duplicate key throws ArgumentException. If objs does not fit the columns, the item
		/// constructor throws before the record is attached to the table or the map. The new record
		/// starts with empty Values, and the item's null buffer makes the next commit write the
		/// real row.
		/// </summary>
		public GenericStorageItem CreateItem(string key, params object[] objs)
		{
			if (_keyValueMap.Contains( key ))
				__error.Argument( "already contains the key '" + key + "'" );

			IGenericStorageData igsd = Factory.CreateGenericStorageData(Guid.NewGuid(), key, new byte[0] );
			GenericStorageItem gsi = new GenericStorageItem( igsd, _columnTypes, objs );
			_igs.GenericStorageDatas.Add( igsd );
			_keyValueMap.Add( key, gsi );
			return gsi;
		}

		/// <summary>
		/// Returns null for a key that is not present, because the HybridDictionary indexer does.
		/// </summary>
		public GenericStorageItem this[string key]
		{
			get 
			{
				return _keyValueMap[key] as GenericStorageItem;
			}
		}

		public System.Collections.IDictionaryEnumerator GetEnumerator() 
		{
			return _keyValueMap.GetEnumerator();
		}

		public System.Collections.ICollection Keys
		{
			get { return _keyValueMap.Keys; }
		}

		public bool Contains(string key) 
		{
			return _keyValueMap.Contains(key);
		}

		/// <summary>
		/// An unknown key is ignored. The row's record is deleted with deleteChildren false and
		/// dropped from the map, so the commit handler no longer writes it.
		/// </summary>
		public void Remove(string key) 
		{
			GenericStorageItem gsi = _keyValueMap[key] as GenericStorageItem;
			if (gsi == null)
				return;

			gsi.InternalData.Delete( false );
			_keyValueMap.Remove(key);
		}

		//---------------------------------
		// Private State
		//---------------------------------
		private HybridDictionary _keyValueMap = new HybridDictionary();

		private Context _ctx;
		private IGenericStorage _igs;

		private string _name;
		private string[] _columnNames;
		private GenericStorageType[] _columnTypes;

		//---------------------------------
		// Private methods
		//---------------------------------
		private GenericStorage(Context ctx, string name)
		{
			_ctx = ctx;
			_name = name;

			_ctx.CommitStarting += new Obrotro.AccessObjects.ChangeEventHandler(_ctx_CommitStarting);
		}

		/// <summary>
		/// Keeps the caller's arrays themselves and does not copy them.
		/// </summary>
		private GenericStorage(Context ctx, string name, string[] columnNames, GenericStorageType[] columnTypes) : this( ctx, name )
		{
			_columnNames = columnNames;
			_columnTypes = columnTypes;
		}

		private void _InternalCreate()
		{}

		/// <summary>
		/// Reads the fields in exactly the order CreateTable writes them. Each row is wrapped with
		/// its raw bytes only, and decoding waits until a value is first read or set. Two records
		/// with the same Tag make HybridDictionary.Add throw ArgumentException.
		/// </summary>
		private void _ReadDefinitionFromDatabase()
		{
			_igs = _ctx.GenericStorage.GetSingleByName(_name);
			if (_igs == null)
				__error.BadArgument("Name not found");

			MemoryStream ms = new MemoryStream( _igs.Definition );
			BinaryReader reader = new BinaryReader(ms);
			int cols = reader.ReadInt32();
			_columnNames = new string[ cols ];
			_columnTypes = new GenericStorageType[ cols ];
			for (int i = 0; i < cols; ++i)
			{
				_columnTypes[i] = (GenericStorageType)reader.ReadByte();
				_columnNames[i] = reader.ReadString();
			}

			foreach (IGenericStorageData igsd in _igs.GenericStorageDatas)
			{
				_keyValueMap.Add( igsd.Tag, new GenericStorageItem( igsd, _columnTypes ) );
			}
		}

		//---------------------------------
		// Event handlers
		//---------------------------------
		private void _ctx_CommitStarting(object sender, Obrotro.AccessObjects.ChangeEventArgs e)
		{
			foreach (GenericStorageItem item in _keyValueMap.Values)
				item.UpdateIfNecessary();
		}
	}
}
