/*
 * Decides whether two graph tables hold the same plot. They must have the same vessel, table name,
 * row and column counts and average flag, and then equal values row by row in six named columns.
 */
using System.Collections.Generic;

using Solletra.IncuCyte.Client.Models.GraphingExporting;

namespace Solletra.IncuCyte.Win.Models.GraphingExporting {
	class GraphTableComparer : IEqualityComparer<GraphTable> {
		public bool Equals(GraphTable x, GraphTable y) {
			if (x.VesselID != y.VesselID) {
				return false;
			}
			if (x.TableName != y.TableName) {
				return false;
			}
			if (x.Rows.Count != y.Rows.Count) {
				return false;
			}
			if (x.Columns.Count != y.Columns.Count) {
				return false;
			}
			if (x.IsAverageGraph != y.IsAverageGraph) {
				return false;
			}

			// Rows are paired by position, so the same rows in a different order count as
			// different tables; cells are compared with object.Equals.
			for (int k = 0; k < x.Rows.Count; k++) {
				System.Data.DataRow row1 = x.Rows[k];
				System.Data.DataRow row2 = y.Rows[k];
				for (int e = 0; e < x.Columns.Count; e++) {
					if (!row1["Scan"].Equals(row2["Scan"])) {
						return false;
					}
					if (!row1["SampleCountPerImage"].Equals(row2["SampleCountPerImage"])) {
						return false;
					}
					if (!row1["StandardDeviationPerImage"].Equals(row2["StandardDeviationPerImage"])) {
						return false;
					}
					if (!row1["SampleCountPerWell"].Equals(row2["SampleCountPerWell"])) {
						return false;
					}
					if (!row1["StandardDeviationPerWell"].Equals(row2["StandardDeviationPerWell"])) {
						return false;
					}
					if (!row1["Value"].Equals(row2["Value"])) {
						return false;
					}					
				}			
			}
			return true;
		}

		public int GetHashCode(GraphTable obj) {
			// Hashes only the table name, which Equals also requires to match, so equal tables
			// always share a hash; a null name hashes to 0.
			return obj.TableName == null ? 0 : obj.TableName.GetHashCode();
		}
	}
}
