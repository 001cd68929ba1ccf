/*
 * HistogramData gathers float values with a running minimum and maximum. Spec classes derive from
 * HistogramGraphSpecBase and supply Data. GetHistogram bins that data with either the caller's
 * HistogramSpec or a default derived from the data's range and value count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;


using Solletra;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.Statistics;
using Solletra.Graphing;

using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Models.Domain.Graphing
{
	public class HistogramData
	{
		/// <summary>
		/// Starting at the extreme opposite values lets the first Join take the other data's range
		/// outright.
		/// </summary>
		private float _min = float.MaxValue;
		private float _max = float.MinValue;
		private List<float> _values = new List<float>();

		public HistogramData()
		{
		}
		public HistogramData(float min, float max, List<float> values)
		{
			_min = Math.Min(min, max);
			_max = Math.Max(min, max);
			// Keeps the caller's list, so later Add or Join calls change that list too.
			_values = values;
		}

		public void Join(HistogramData other)
		{
			_min = Math.Min(_min, other._min);
			_max = Math.Max(_max, other._max);
			foreach (float v in other._values)
				_values.Add(v);
		}

		public void Add(float value)
		{
			_values.Add(value);
			// Recomputes min and max over all values on each add, with helpers that skip NaN.
			_min = Distributions.MinAvoidNaN(_values);
			_max = Distributions.MaxAvoidNaN(_values);
		}

		public float Min { get { return _min; } }
		public float Max { get { return _max; } }
		public List<float> Values { get { return _values; } }
	}

	public abstract class HistogramGraphSpecBase
	{
		protected IHistogramMetric _metric;
		private string _description;

		protected HistogramGraphSpecBase(string description)
		{
			SnAssert.NotNull(description);
			_description = description;
		}

		public abstract HistogramData Data
		{
			get;
		}

		public FloatHistogram GetHistogram(HistogramSpec spec, IncuCyteUserPreferences prefs)
		{
			HistogramData data = Data;
			HistogramSpec defaultSpec = GenerateDefaultSpec(data);

			// The autoscale preference overrides a caller's spec; a null spec also falls back to
			// the default.
			if (spec == null || (prefs != null && prefs.UseHistogramAutoscale))
			{
				spec = defaultSpec;
			}
			
			FloatHistogram hist = new FloatHistogram(data.Values, spec.Min, spec.Max, spec.BinCount);

			return hist;
		}
		public async Task<FloatHistogram> GetHistogramAsync(HistogramSpec spec, IncuCyteUserPreferences prefs)
		{
			// Runs the synchronous GetHistogram on a started task and awaits its result.
			Task<FloatHistogram> t = new Task<FloatHistogram>(() => GetHistogram(spec, prefs));
			t.Start();
			return await t;
		}

		public IHistogramMetric Metric { get { return _metric; } }

		public string AreaDescription { get { return _description; } }

		private HistogramSpec GenerateDefaultSpec(HistogramData d)
		{
			SnAssert.NotNull(d);

			// derive a default bin count from the number of values, spanning the data's Min to Max
			int n = 1;
			if (d.Values.Count != 0) // avoids taking the log of zero when there are no values
				n = (int)(2.5 * (1 + 3.3 * Math.Log10(d.Values.Count)));
			return new HistogramSpec(d.Min, d.Max, n);
		}

		public HistogramSpec DefaultSpec
		{
			get { return GenerateDefaultSpec(Data); }
		}
	}
}
