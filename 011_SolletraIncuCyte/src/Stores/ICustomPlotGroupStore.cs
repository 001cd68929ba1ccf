using Solletra.IncuCyte.Models.Domain.Graphing;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Stores
{
	/// <summary>
	/// Service for consumers to access and persist information about custom plot groupings
	/// </summary>
	public interface ICustomPlotGroupStore
		{
		/// <summary>
		/// Get the custom plot groups for a given vessel type
		/// </summary>
		/// <param name="vesselTypeRowCount"></param>
		/// <param name="vesselTypeColumnCount"></param>
		/// <returns></returns>
		IEnumerable<CustomPlotGroup> GetCustomPlotGroups(byte vesselTypeRowCount, byte vesselTypeColumnCount);

		/// <summary>
		/// Creates a new custom plot group
		/// </summary>
		/// <param name="g"></param>
		/// <returns>Identifier </returns>
		int CreateCustomPlotGroup(CustomPlotGroup g);

		/// <summary>
		/// Removes the custom plot group with the given identifier, as returned by
		/// CreateCustomPlotGroup. Groups are keyed by vessel type row and column counts, so
		/// deleting one only affects that layout's list.
		/// </summary>
		void DeleteCustomPlotGroup(int customPlotGroupID);
		}
	}
