/*
 * PhaseModelValues holds a trained model's cluster count, dimension count, means, weights and
 * covariances. PhaseModelValuesState is its list-based saved form. Create maps a null state to
 * null, and the state constructor copies each sequence into a new list.
 */
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs
{
	public class PhaseModelValues
	{
		public PhaseModelValues(int aClusterCount, int aDimensionCount, List<double> aMeans, List<double> aWeights, List<double> aCovariances) {
			ClusterCount = aClusterCount;
			DimensionCount = aDimensionCount;
			Means = aMeans;
			Weights = aWeights;
			Covariances = aCovariances;
		}

		/// <summary>
		/// The state's lists are assigned by reference, so later edits to those lists show through
		/// Means, Weights and Covariances.
		/// </summary>
		private PhaseModelValues(PhaseModelValuesState aState) : this(aState.ClusterCount,
			aState.DimensionCount,
			aState.Means,
			aState.Weights,
			aState.Covariances) { }

		public static PhaseModelValues Create(PhaseModelValuesState aState) {
			if (aState == null) { return null; }
			return new PhaseModelValues(aState);
		}

		public int ClusterCount { get; private set; }

		public int DimensionCount { get; private set; }

		public IEnumerable<double> Means { get; private set; }

		public IEnumerable<double> Weights { get; private set; }

		public IEnumerable<double> Covariances { get; private set; }
	}

	public class PhaseModelValuesState
	{
		public int ClusterCount;
		public int DimensionCount;
		public List<double> Means;
		public List<double> Weights;
		public List<double> Covariances;

		public PhaseModelValuesState() { }

		/// <summary>
		/// ToList makes independent copies. A null Means, Weights or Covariances makes ToList throw
		/// an ArgumentNullException.
		/// </summary>
		public PhaseModelValuesState(PhaseModelValues p) {
			ClusterCount = p.ClusterCount;
			DimensionCount = p.DimensionCount;
			Means = p.Means.ToList();
			Weights = p.Weights.ToList();
			Covariances = p.Covariances.ToList();
		}
	}
}
