/*
 * Removes outliers from a list of floats in place, choosing the rule by method and list size. Std2
 * and InterQuartileRange cut values outside fixed fences. With four or five values the other
 * methods drop a lone minimum or maximum. Larger lists are ranked by a StandardDeviationTable,
 * which records how much the spread shrinks when each value alone is left out, and the best-ranked
 * values are removed. Aggressive uses the tighter constants; every other method uses the passive
 * ones.
 */
using System;
using System.Collections.Generic;

namespace Solletra.Statistics
{
	public class Outliers
	{
		internal static float NUM_STD_DEV_AGGRESIVE = 1.4F;
		internal static float NUM_STD_DEV_PASSIVE = 2.2F;
		internal static float THRESHHOLD_AGGRESSIVE = 0.05F;
		internal static float THRESHHOLD_PASSIVE = 0.15F;
		internal static int NEXT_VALUE_SCALE = 10;

		private Outliers() { }

		public static void Remove(List<float> list, OutlierRemovalMethod style)
		{
			if (style == OutlierRemovalMethod.None)
				return;

			if (list.Count < 4) // I think the rules of thumb don't work if you have less than 4 values.
				return;

			if (style == OutlierRemovalMethod.Std2 || style == OutlierRemovalMethod.InterQuartileRange)
			{
				RemoveOutsideFences(list, style);
				return;
			}

			if (list.Count < 6)
			{
				RemoveMinOrMax(list, style);
				return;
			}
			StandardDeviationTable stdDevTable = new StandardDeviationTable(list);
			float numStdDev = (style == OutlierRemovalMethod.Aggressive) ? NUM_STD_DEV_AGGRESIVE : NUM_STD_DEV_PASSIVE;

			// For 6 to 11 values, rows are walked starting from the value whose removal shrinks
			// the spread most. A value is dropped when its leave-one-out deviation is below the
			// median minus numStdDev deviations of all those figures. At most two values go; for
			// example, 8 values stop at 6.
			if (list.Count < 12)
			{
				int minTotalValues = MinTotalValues(stdDevTable.Count);
				float truncationBoundary = stdDevTable.MedianOfKeys() - (numStdDev * stdDevTable.StandardDeviationOfKeys());
				for (int i = 0; i < stdDevTable.Count; i++)
				{
					if (stdDevTable.StandardDeviation(i) < truncationBoundary)
					{
						list.Remove(stdDevTable.Value(i));
					}
					if (list.Count <= minTotalValues)
						break;
				}

				return;
			}

			// Entry k holds the deviation left after removing the k+1 best-ranked values. There
			// are count minus MinTotalValues entries, so 20 values give 13.
			List<float> standardDeviations = StandardDeviationsIfMultipleValuesRemoved(list, stdDevTable);

			float boundary = Distributions.Median(standardDeviations) + (numStdDev * Distributions.StandardDeviation(standardDeviations));

			standardDeviations.Sort();
			standardDeviations.Reverse();
			int i2 = 0;
			bool proceed = true;
			int count = 0;
			// The entries are walked in descending order, and each one above boundary sets count
			// to its index plus 2. At the first entry not above boundary, count is still set that
			// way when the next entry lies more than NEXT_VALUE_SCALE times further below
			// boundary. For example, boundary 5 with entries 4.9 and then 3 gives a ratio of 2 to
			// 0.1, which is 20.
			for (; i2 < standardDeviations.Count && proceed; i2++)
			{
				if (standardDeviations[i2] > boundary)
				{
					count = i2 + 2;
				}
				else
				{
					proceed = false;
					if (i2 < standardDeviations.Count - 1)
					{
						float numerator = boundary - standardDeviations[i2 + 1];
						float denominator = boundary - standardDeviations[i2];

						if (denominator == 0)
							denominator += 0.00001F;

						if (numerator / denominator > NEXT_VALUE_SCALE)
						{

							count = i2 + 2;
						}
					}
				}
			}
			// If nothing qualified, only the best-ranked value is removed, and only when it falls
			// below the lower boundary.
			if (count == 0)
			{
				boundary = stdDevTable.MedianOfKeys() - (numStdDev * stdDevTable.StandardDeviationOfKeys());
				if (stdDevTable.StandardDeviation(0) < boundary)
					count = 1;
			}

			RemoveValuesToImproveStandardDeviation(count, list, stdDevTable);
		}

		/// <summary>
		/// Rows are sorted ascending by leave-one-out deviation, so row 0 is the value whose
		/// removal lowers the spread most. standardDeviations keeps the same figures in input
		/// order.
		/// </summary>
		public class StandardDeviationTable
		{
			private List<StandardDeviationRow> rows = new List<StandardDeviationRow>();
			List<float> standardDeviations = new List<float>();

			public StandardDeviationTable(List<float> list)
			{
				List<float> listCopy = new List<float>(list);
				for (int i = 0; i < list.Count; i++)
				{
					// The value is removed from the copy and appended back afterward, which
					// changes the copy's order but not its contents.
					float standardDeviation = StdDevIfValueWasRemoved(listCopy, list[i]);
					StandardDeviationRow row = new StandardDeviationRow(list[i], standardDeviation);
					rows.Add(row);
					standardDeviations.Add(standardDeviation);
				}
				rows.Sort(new CompareStandardDeviationRow());
			}

			private static float StdDevIfValueWasRemoved(List<float> list, float f)
			{
				list.Remove(f);
				float tempStd = Distributions.StandardDeviation(list);
				list.Add(f);
				return tempStd;
			}

			private struct StandardDeviationRow
			{
				private float val;
				private float standardDeviation;

				public StandardDeviationRow(float val, float standardDeviation)
				{
					this.val = val;
					this.standardDeviation = standardDeviation;
				}

				public float Value
				{
					get
					{
						return val;
					}
				}

				public float StandardDeviation
				{
					get
					{
						return standardDeviation;
					}
				}
			}

			private class CompareStandardDeviationRow : IComparer<StandardDeviationRow>
			{
				public int Compare(StandardDeviationRow first, StandardDeviationRow second)
				{
					return first.StandardDeviation.CompareTo(second.StandardDeviation);
				}
			}

			public float StandardDeviation(int index)
			{
				return rows[index].StandardDeviation;
			}

			public float Value(int index)
			{
				return rows[index].Value;
			}

			public float MedianOfKeys()
			{
				return Distributions.Median(standardDeviations);
			}

			public float StandardDeviationOfKeys()
			{
				return Distributions.StandardDeviation(standardDeviations);
			}

			public int Count
			{
				get
				{
					return rows.Count;
				}
			}
		}

		private static List<float> StandardDeviationsIfMultipleValuesRemoved(List<float> list, StandardDeviationTable stdDevTable)
		{
			int minTotalValues = MinTotalValues(list.Count);
			List<float> standardDeviations = new List<float>();
			for (int i1 = 1; i1 < list.Count - minTotalValues + 1; i1++)
			{
				List<float> listCopy = new List<float>(list);
				RemoveValuesToImproveStandardDeviation(i1, listCopy, stdDevTable);
				standardDeviations.Add(Distributions.StandardDeviation(listCopy));
			}
			return standardDeviations;
		}

		private static void RemoveValuesToImproveStandardDeviation(int valuesToRemove, List<float> list, StandardDeviationTable stdDevTable)
		{
			for (int i = 0; i < valuesToRemove; i++)
			{
				float f = stdDevTable.Value(i);
				// List.Remove drops only the first equal element, so duplicate values are removed
				// one at a time.
				list.Remove(f);
			}
		}

		/// <summary>
		/// Returns how many values must remain. From 18 values up it is a rounded fraction: 20
		/// gives floor(7.2 + 0.5) = 7, and 50 gives 35.
		/// </summary>
		private static int MinTotalValues(int currentTotalValues)
		{
			if (currentTotalValues < 4)
				return currentTotalValues;
			if (currentTotalValues < 6)
				return currentTotalValues - 1;
			if (currentTotalValues < 12)
				return currentTotalValues - 2;
			if (currentTotalValues < 18)
				return 5;
			if (currentTotalValues < 23)
				return (int)Math.Floor((0.36 * currentTotalValues) + 0.5);
			if (currentTotalValues < 28)
				return (int)Math.Floor((0.48 * currentTotalValues) + 0.5);
			if (currentTotalValues < 34)
				return (int)Math.Floor((0.57 * currentTotalValues) + 0.5);
			if (currentTotalValues < 40)
				return (int)Math.Floor((0.64 * currentTotalValues) + 0.5);
			return (int)Math.Floor((0.70 * currentTotalValues) + 0.5);
		}

		private static void RemoveOutsideFences(List<float> list, OutlierRemovalMethod style)
		{
			float low, high;
			if (style == OutlierRemovalMethod.Std2)
			{
				float mean = list.Mean(), sd = list.StandardDeviation();
				low = mean - 2 * sd;
				high = mean + 2 * sd;
			}
			else
			{
				var sorted = new List<float>(list);
				sorted.Sort();
				// Uses Tukey fences at 1.5 interquartile ranges. Values 1 to 8 give quartiles 2.75
				// and 6.25, so everything between -2.5 and 11.5 is kept.
				float q1 = Quantile(sorted, 0.25), q3 = Quantile(sorted, 0.75);
				low = q1 - 1.5F * (q3 - q1);
				high = q3 + 1.5F * (q3 - q1);
			}
			list.RemoveAll(v => v < low || v > high);
		}

		/// <summary>The p-quantile of sorted values, interpolated between neighbours.</summary>
		private static float Quantile(List<float> sorted, double p)
		{
			// Interpolates on zero-based positions: p = 0.25 over 8 values gives position 1.75,
			// three quarters of the way from sorted[1] to sorted[2].
			double pos = p * (sorted.Count - 1);
			int i = (int)pos;
			return i + 1 < sorted.Count ? (float)(sorted[i] + (pos - i) * (sorted[i + 1] - sorted[i])) : sorted[i];
		}

		private static void RemoveMinOrMax(List<float> list, OutlierRemovalMethod style)
		{
			float mean = Distributions.Mean(list);
			float min = Distributions.MinAvoidNaN(list);
			float meanWithoutMin = MeanIfValueWasRemoved(list, min);
			float max = Distributions.MaxAvoidNaN(list);
			float meanWithoutMax = MeanIfValueWasRemoved(list, max);

			// Each score is the relative change in the mean if the min or the max were dropped,
			// and the nudge avoids dividing by zero. In passive mode, 10, 10, 10, 30 has mean 15,
			// with scores of 0.11 for the min and 0.33 for the max, so 30 is removed.
			if (mean == 0)
				mean += 0.000001F;
			float scoreIfTossMin = Math.Abs((mean - meanWithoutMin) / mean);
			float scoreIfTossMax = Math.Abs((mean - meanWithoutMax) / mean);

			float threshhold = (style == OutlierRemovalMethod.Aggressive) ? THRESHHOLD_AGGRESSIVE : THRESHHOLD_PASSIVE;

			if (scoreIfTossMin > threshhold && scoreIfTossMin > scoreIfTossMax)
			{
				list.Remove(min);
			}
			else if (scoreIfTossMax > threshhold)
			{
				list.Remove(max);
			}
		}

		private static float MeanIfValueWasRemoved(List<float> list, float f)
		{
			// NaN marks an absent value, and a NaN score never passes the comparisons, so that
			// side is not chosen.
			if (!list.Contains(f))
				return float.NaN;
			list.Remove(f);
			float tempMean = Distributions.Mean(list);
			list.Add(f);
			return tempMean;
		}
	}
} // namespace Solletra.Statistics
