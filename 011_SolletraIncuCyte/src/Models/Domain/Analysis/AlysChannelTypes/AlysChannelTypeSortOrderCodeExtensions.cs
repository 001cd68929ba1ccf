/*
 * Exposes a sort-order code's underlying integer so it can be compared or stored numerically.
 */
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;

namespace Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes
{
	public static class AlysChannelTypeSortOrderCodeExtensions
	{
		public static int ToValue(this AlysChannelTypeSortOrderCode val)
		{
			return (int)val;
		}
	}
}
