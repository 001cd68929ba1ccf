namespace Solletra.Logging
{
	/// <summary>
	/// Interface for <see cref="ILoggerFactory"/> extensions methods.
	/// </summary>
	public static class ILoggerFactoryExtensions
	{
		#region Public Extensions

		/// <summary>
		/// Creates an <see cref="ILogger"/> of a given name.
		/// </summary>
		/// <param name="name">Logger name.</param>
		/// <returns>Logger.</returns>
		/// <remarks>If the factory is null then a <see cref="NullLogger"/> is created.</remarks>
		public static ILogger NullSafeCreate(this ILoggerFactory factory, string name )
		{
			// A null factory never makes the caller null-check; the returned logger just discards
			// messages.
			return ( factory != null ) ? factory.Create( name ) : new NullLogger( name );
		}

		#endregion
	}
}
