/*
 * Extension that returns an enum value's Description attribute text through EnumHelper.
 */
using System;

namespace Solletra.SystemNamespaceExtensions
{
	public static class EnumExtensions
	{
		public static string Description(this System.Enum e)
		{
			return EnumHelper.One.GetDescription(e);
		}
	} // End class.
} // End namespace.
