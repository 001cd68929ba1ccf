using System.Diagnostics.Contracts;


namespace Solletra.Drawing
{
	/// <summary>
	/// Class BaseImageExtensions
	/// </summary>
	public static class BaseImageExtensions
    {
        /// <summary>
        /// Converts a IBaseImage into a string and returns null if item is null
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ToStringSafe(this IBaseImage value)
        {
			// Null-tolerant ToString for use in logging and formatting.
			if (value != null)
			{
				return value.ToString();
			}
			return null;
        }
    }
}
