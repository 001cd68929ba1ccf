/*
 * Lets a null FiBase render as null instead of throwing.
 */
namespace Solletra.Drawing.FreeImages
{
	public static class FiBaseExtensions
	{
		public static string ToStringSafe(this FiBase value)
		{
			if (value != null) { return value.ToString(); }
			return null;
		}
	}
}
