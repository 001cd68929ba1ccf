/*
 * Abstract base for export format tree nodes; adds only a protected constructor.
 */
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Exports
{
	public abstract class ExportFormatProviderTreeNode : SnTreeNode
	{
		protected ExportFormatProviderTreeNode() : base()
		{
		}
	}
}
