/*
 * Groups the brightfield records and the records for two color channels into one container; the
 * full constructor stores the three lists as given, and the parameterless one leaves all three
 * null.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Metrics.Sets;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Metrics.Sets
{
	public class SphMetricSetState
	{
		public List<SphBrightFieldMetricSetState> BrightField;

		public List<SphColorMetricSetState> Color1;

		public List<SphColorMetricSetState> Color2;

		public SphMetricSetState()
		{
		}

		public SphMetricSetState(List<SphBrightFieldMetricSetState> bf, List<SphColorMetricSetState> c1, List<SphColorMetricSetState> c2)
		{
			BrightField = bf;
			Color1 = c1;
			Color2 = c2;
		}
	}
}
