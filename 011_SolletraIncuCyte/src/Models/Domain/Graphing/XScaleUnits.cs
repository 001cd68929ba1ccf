/*
 * Units a graph's x axis can be scaled in; Unknown is the zero default.
 */
namespace Solletra.IncuCyte.Models.Domain.Graphing
{
	public enum XScaleUnits {Unknown, Hours, Days, Date};
}
