/*
 * Helpers that each throw one standard exception type and never return. Callers write "if (...)
 * __error.X(...)" and rely on the throw to stop execution before the next statement.
 */
using System;

namespace Obrotro.Msam.AccessObjects.GenericStorage
{
	internal class __error
	{
		internal static void NullArgument( string paramName )
		{
			throw new ArgumentNullException( paramName );
		}

		/// <summary>
		/// Throws ArgumentOutOfRangeException, which is also used for a table name that is missing
		/// or already taken.
		/// </summary>
		internal static void BadArgument( string paramName )
		{
			throw new ArgumentOutOfRangeException( paramName );
		}

		internal static void InvalidOperation( string message )
		{
			throw new InvalidOperationException( message );
		}

		internal static void IndexOutOfRange( string message )
		{
			throw new IndexOutOfRangeException( message );
		}

		internal static void Argument( string message )
		{
			throw new ArgumentException( message );
		}
	}
}
