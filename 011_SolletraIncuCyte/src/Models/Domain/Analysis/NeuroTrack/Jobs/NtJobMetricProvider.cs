/*
 * Builds the lists of graphable metrics for a NtJob: time-plot metrics that reduce each image
 * stack to one number, and histogram metrics that give one value per detected object. Which groups
 * appear depends on three switches in the job's ProcDef: phase neurites, color neurites and
 * nucleus. The public methods are lazy iterators, so nothing is read from the job until a caller
 * enumerates them. Each metric carries a delegate that fetches values from the job only when the
 * metric asks for data, through private getters that return fallback objects when results are
 * missing. The job and user preferences stored at construction are handed to every metric created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Metrics;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNeurites;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNucleus;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Jobs
{
    /// <summary>
    /// Selects the metrics of a NtJob that will be graphed.
    /// </summary>
    public class NtJobMetricProvider : IMetricProvider
    {
        /// <summary>
        /// Source of every value and setting here: the ProcDef switches and colors, the scan times,
        /// the scan pattern, the per-stack results and the filtered objects. Each metric delegate
        /// also captures this instance, so the job must outlive the metrics handed out.
        /// </summary>
        private NtJob _job;

        /// <summary>
        /// Not read by this class; it is passed unchanged into every DelegateJobTimePlotMetric.
        /// </summary>
        IncuCyteUserPreferences _userPrefs;

        /// <summary>
        /// Initializes the NtMetricProvider for a NtJob.
        /// </summary>
        public NtJobMetricProvider(NtJob job, IncuCyteUserPreferences userPrefs)
        {
            // Neither argument is checked. A null job only fails later, when a metric list is
            // enumerated or a metric delegate runs.
            _job = job;
            _userPrefs = userPrefs;
        }

        //Time Plot Metrics--------------------------------------------------
        public IEnumerable<ITimePlotMetric> GetTimePlotMetrics()
        {
            // Flattens the metrics of every scan time into one sequence, ordered by scan time as
            // the job lists them. Within one scan time the order is the one
            // GetTimePlotMetrics(ScanDateTime) yields.
            foreach (ScanDateTime scanDateTime in _job.ScanDateTimes)
            {
                foreach (ITimePlotMetric metric in GetTimePlotMetrics(scanDateTime))
                {
                    yield return metric;
                }
            }
        }

        /// <summary>
        /// Yields at most eight phase metrics, eight color metrics, seven nucleus metrics and two
        /// combined metrics for each enabled neurite channel, in that order. A job with all three
        /// switches off yields nothing. As an iterator, it reads the ProcDef switches when
        /// enumeration starts, not when the method is called.
        /// </summary>
        public IEnumerable<ITimePlotMetric> GetTimePlotMetrics(ScanDateTime scanDateTime)
        {
            // The current culture supplies the number formatting, so the decimal separator follows
            // the user's locale. The "F1", "F2" and "F3" strings passed below are standard
            // fixed-point specifiers. For example, 0.12345 shows as "0.12" with F2 and "0.123"
            // with F3.
            System.IFormatProvider format = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
            // The switches are read once, at the start of enumeration. The combined groups at the
            // end also test pOn and colorOn, so both places use the same values.
            bool pOn = _job.ProcDef.PhaseNeuritesOn;
            bool colorOn = _job.ProcDef.ColorNeuritesOn;
            bool nucOn = _job.ProcDef.NucleusOn;

            //Phase Neurite Metrics
            if (pOn)
            {
                // Each new metric gets this group object, so all eight phase metrics share one
                // tree node. Labels here are fixed strings because the phase channel has no cube
                // color name.
                CustomTreeGroup neuriteMetricGroup = new CustomTreeGroup("Phase Neurite Metrics");
                // Each delegate takes one image stack identifier and returns one number for it. It
                // re-fetches the job's metrics on every call; nothing is cached in this class.
                yield return new DelegateJobTimePlotMetric("Neurite Length [Phase] (mm/mm²)", null, format, "F2", _job, scanDateTime, null, _userPrefs,
                    delegate(ScanVesselImageStackIdentifier i)
                    {
                        return GetPhaseNeuriteMetricsSafe(i).NeuriteLength_mmPerMmSq;
                    },
                    neuriteMetricGroup);

                yield return new DelegateJobTimePlotMetric("Neurite Branch Points [Phase] (Per mm²)", null, format, "F2", _job, scanDateTime, null, _userPrefs,
                    delegate(ScanVesselImageStackIdentifier i)
                    {
                        return GetPhaseNeuriteMetricsSafe(i).BranchPointCount_perMmSq;
                    },
                    neuriteMetricGroup);

                yield return new DelegateJobTimePlotMetric("Cell-Body Clusters [Phase] (Per mm²)", null, format, "F2", _job, scanDateTime, null, _userPrefs,
                    delegate(ScanVesselImageStackIdentifier i)
                    {
                        return GetPhaseNeuriteMetricsSafe(i).CellCount_perMmSq;
                    },
                    neuriteMetricGroup);

                yield return new DelegateJobTimePlotMetric("Cell-Body Cluster Area [Phase] (mm²/mm²)", null, format, "F3", _job, scanDateTime, null, _userPrefs,
                    delegate(ScanVesselImageStackIdentifier i)
                    {
                        return GetPhaseNeuriteMetricsSafe(i).CellArea_mmSqPerMmSq;
                    },
                    neuriteMetricGroup);

                // The ratio metrics read precomputed properties from the neurite metrics object;
                // no division happens here, so handling of a zero cell count is left to that
                // object.
                yield return new DelegateJobTimePlotMetric("Neurite Length [Phase] (mm/[Cell-Body Cluster])", null, format, "F2", _job, scanDateTime, null, _userPrefs,
                    delegate(ScanVesselImageStackIdentifier i)
                    {
                        return GetPhaseNeuriteMetricsSafe(i).NeuriteLengthPerCellCount;
                    },
                    neuriteMetricGroup);

                yield return new DelegateJobTimePlotMetric("Neurite Length per Cell-Body Cluster Area [Phase] (mm/mm²)", null, format, "F2", _job, scanDateTime, null, _userPrefs,
                    delegate(ScanVesselImageStackIdentifier i)
                    {
                        return GetPhaseNeuriteMetricsSafe(i).NeuriteLengthPerCellArea;
                    },
                    neuriteMetricGroup);

                // Branch points per cluster use F1, one decimal place, unlike the F2 used by most
                // density metrics above.
                yield return new DelegateJobTimePlotMetric("Neurite Branch Points [Phase] (Per [Cell-Body Cluster])", null, format, "F1", _job, scanDateTime, null, _userPrefs,
                    delegate(ScanVesselImageStackIdentifier i)
                    {
                        return GetPhaseNeuriteMetricsSafe(i).BranchPointCountPerCellCount;
                    },
                    neuriteMetricGroup);

                yield return new DelegateJobTimePlotMetric("Neurite Branch Points per Cell-Body Cluster Area [Phase] (Per mm²)", null, format, "F1", _job, scanDateTime, null, _userPrefs,
                    delegate(ScanVesselImageStackIdentifier i)
                    {
                        return GetPhaseNeuriteMetricsSafe(i).BranchPointCountPerCellArea;
                    },
                    neuriteMetricGroup);
            }

            //Color Neurite Metrics
            if (colorOn)
            {
                // A separate group object is made for color metrics, so phase and color metrics
                // land in different tree nodes even when both are on.
                CustomTreeGroup neuriteMetricGroup = new CustomTreeGroup("Color Neurite Metrics");
                // The cube color name fills the {0} slot of each label. For example, a color named
                // Green gives "Neurite Length [Green] (mm/mm²)". The name is read once per
                // enumeration, so a color change takes effect only the next time the list is
                // enumerated.
                string color = _job.ProcDef.NeuritesCubeColor.Name;

                yield return new DelegateJobTimePlotMetric(("Neurite Length [{0}] (mm/mm²)").FormatSafe(color), null, format, "F2", _job, scanDateTime, null, _userPrefs,
                    delegate(ScanVesselImageStackIdentifier i)
                    {
                        return GetColorNeuriteMetricsSafe(i).NeuriteLength_mmPerMmSq;
                    },
                    neuriteMetricGroup);

                yield return new DelegateJobTimePlotMetric(("Neurite Branch Points [{0}] (Per mm²)").FormatSafe(color), null, format, "F2", _job, scanDateTime, null, _userPrefs,
                    delegate(ScanVesselImageStackIdentifier i)
                    {
                        return GetColorNeuriteMetricsSafe(i).BranchPointCount_perMmSq;
                    },
                    neuriteMetricGroup);

                yield return new DelegateJobTimePlotMetric(("Cell-Body Clusters [{0}] (Per mm²)").FormatSafe(color), null, format, "F2", _job, scanDateTime, null, _userPrefs,
                    delegate(ScanVesselImageStackIdentifier i)
                    {
                        return GetColorNeuriteMetricsSafe(i).CellCount_perMmSq;
                    },
                    neuriteMetricGroup);

                yield return new DelegateJobTimePlotMetric(("Cell-Body Cluster Area [{0}] (mm²/mm²)").FormatSafe(color), null, format, "F3", _job, scanDateTime, null, _userPrefs,
                    delegate(ScanVesselImageStackIdentifier i)
                    {
                        return GetColorNeuriteMetricsSafe(i).CellArea_mmSqPerMmSq;
                    },
                    neuriteMetricGroup);

                yield return new DelegateJobTimePlotMetric(("Neurite Length [{0}] (mm/[Cell-Body Cluster])").FormatSafe(color), null, format, "F2", _job, scanDateTime, null, _userPrefs,
                    delegate(ScanVesselImageStackIdentifier i)
                    {
                        return GetColorNeuriteMetricsSafe(i).NeuriteLengthPerCellCount;
                    },
                    neuriteMetricGroup);

                yield return new DelegateJobTimePlotMetric(("Neurite Length per Cell-Body Cluster Area [{0}] (mm/mm²)").FormatSafe(color), null, format, "F2", _job, scanDateTime, null, _userPrefs,
                    delegate(ScanVesselImageStackIdentifier i)
                    {
                        return GetColorNeuriteMetricsSafe(i).NeuriteLengthPerCellArea;
                    },
                    neuriteMetricGroup);

                yield return new DelegateJobTimePlotMetric(("Neurite Branch Points [{0}] (Per [Cell-Body Cluster])").FormatSafe(color), null, format, "F1", _job, scanDateTime, null, _userPrefs,
                    delegate(ScanVesselImageStackIdentifier i)
                    {
                        return GetColorNeuriteMetricsSafe(i).BranchPointCountPerCellCount;
                    },
                    neuriteMetricGroup);

                yield return new DelegateJobTimePlotMetric(("Neurite Branch Points per Cell-Body Cluster Area [{0}] (Per mm²)").FormatSafe(color), null, format, "F1", _job, scanDateTime, null, _userPrefs,
                    delegate(ScanVesselImageStackIdentifier i)
                    {
                        return GetColorNeuriteMetricsSafe(i).BranchPointCountPerCellArea;
                    },
                    neuriteMetricGroup);
            }

            //Nucleus Metrics
            if (nucOn)
            {
                // Although the variable is named neuriteMetricGroup, this group holds nucleus
                // metrics only.
                CustomTreeGroup neuriteMetricGroup = new CustomTreeGroup("Nucleus Metrics");
                // Units fill the {1} slot of the intensity labels. For example, units "X" give
                // "Avg Integrated Intensity [Green] (X x µm²)".
                string nucUnits = _job.ProcDef.NucleusCubeColor.Units;
                string nucColor = _job.ProcDef.NucleusCubeColor.Name;

                    // Nucleus count uses F2, two decimal places, because it is a density per mm²
                    // and not a whole count.
                    yield return new DelegateJobTimePlotMetric(("Nucleus Count [{0}] (Per mm²)").FormatSafe(nucColor), null, format, "F2", _job, scanDateTime, null, _userPrefs,
                        delegate(ScanVesselImageStackIdentifier i)
                        {
                            return GetNucleusMetricsSafe(i).NucleusCount_mmSq;
                        },
                        neuriteMetricGroup);

                    yield return new DelegateJobTimePlotMetric(("Avg Area [{0}] (µm²)").FormatSafe(nucColor), null, format, "F1", _job, scanDateTime, null, _userPrefs,
                        delegate(ScanVesselImageStackIdentifier i)
                        {
                            return GetNucleusMetricsSafe(i).MeanArea;
                        },
                        neuriteMetricGroup);

                    yield return new DelegateJobTimePlotMetric(("Confluence [{0}] (%)").FormatSafe(nucColor), null, format, "F1", _job, scanDateTime, null, _userPrefs,
                        delegate(ScanVesselImageStackIdentifier i)
                        {
                            return GetNucleusMetricsSafe(i).Confluence_Percent;
                        },
                        neuriteMetricGroup);

                    yield return new DelegateJobTimePlotMetric(("Avg Mean Intensity [{0}] {1}").FormatSafe(nucColor, nucUnits), null, format, "F1", _job, scanDateTime, null, _userPrefs,
                        delegate(ScanVesselImageStackIdentifier i)
                        {
                            return GetNucleusMetricsSafe(i).MeanIntensity;
                        },
                        neuriteMetricGroup);

                    yield return new DelegateJobTimePlotMetric(("Avg Integrated Intensity [{0}] ({1} x µm²)").FormatSafe(nucColor, nucUnits), null, format, "F1", _job, scanDateTime, null, _userPrefs,
                        delegate(ScanVesselImageStackIdentifier i)
                        {
                            return GetNucleusMetricsSafe(i).MeanIntegratedIntensity;
                        },
                        neuriteMetricGroup);

                    yield return new DelegateJobTimePlotMetric(("Total Integrated Intensity [{0}] ({1} x µm²/mm²)").FormatSafe(nucColor, nucUnits), null, format, "F1", _job, scanDateTime, null, _userPrefs,
                        delegate(ScanVesselImageStackIdentifier i)
                        {
                            return GetNucleusMetricsSafe(i).TotalIntegratedIntensity_auPerMmSq;
                        },
                        neuriteMetricGroup);

                    yield return new DelegateJobTimePlotMetric(("Avg Eccentricity [{0}]").FormatSafe(nucColor), null, format, "F2", _job, scanDateTime, null, _userPrefs,
                        delegate(ScanVesselImageStackIdentifier i)
                        {
                            return GetNucleusMetricsSafe(i).MeanEccentricity;
                        },
                        neuriteMetricGroup);

                    // The combined groups are reached only inside the nucleus branch. Per-nucleus
                    // neurite metrics therefore appear only when nucleus analysis is on as well as
                    // the matching neurite channel.
                    if (pOn)
                    {
                        CustomTreeGroup combinedMetricGroup = new CustomTreeGroup("Phase Neurite & Nucleus Combined Metrics");

                        // GetPhaseNeuriteLengthPerNucleusSafe requires both phase-neurite and
                        // nucleus results for the stack; if either is missing it returns the
                        // NogMetricsNan value.
                        yield return new DelegateJobTimePlotMetric("Neurite Length [Phase] (mm/Nucleus)", null, format, "F2", _job, scanDateTime, null, _userPrefs,
                            delegate(ScanVesselImageStackIdentifier i)
                            {
                                return GetPhaseNeuriteLengthPerNucleusSafe(i);
                            },
                            combinedMetricGroup);

                        yield return new DelegateJobTimePlotMetric("Neurite Branch Points [Phase] (Per Nucleus)", null, format, "F1", _job, scanDateTime, null, _userPrefs, 
                            delegate(ScanVesselImageStackIdentifier i)
                            {
                                return GetPhaseBranchPointCountPerNucleusSafe(i);
                            },
                            combinedMetricGroup);
                    }

                    // This block uses its own combinedMetricGroup object, separate from the phase
                    // one, so the two combined sets form distinct tree nodes.
                    if (colorOn)
                    {
                        CustomTreeGroup combinedMetricGroup = new CustomTreeGroup("Color Neurite & Nucleus Combined Metrics");
                        string color = _job.ProcDef.NeuritesCubeColor.Name;

                        yield return new DelegateJobTimePlotMetric(("Neurite Length [{0}] (mm/Nucleus)").FormatSafe(color), null, format, "F2", _job, scanDateTime, null, _userPrefs,
                            delegate(ScanVesselImageStackIdentifier i)
                            {
                                return GetColorNeuriteLengthPerNucleusSafe(i);
                            },
                            combinedMetricGroup);

                        yield return new DelegateJobTimePlotMetric(("Neurite Branch Points [{0}] (Per Nucleus)").FormatSafe(color), null, format, "F1", _job, scanDateTime, null, _userPrefs,
                            delegate(ScanVesselImageStackIdentifier i)
                            {
                                return GetColorBranchPointCountPerNucleusSafe(i);
                            },
                            combinedMetricGroup);
                    }
                }
            }

        /// <summary>
        /// Forwards to GetTimePlotMetrics with no filtering or extra metrics, so both methods yield
        /// the same sequence.
        /// </summary>
        public IEnumerable<ITimePlotMetric> GetTimePlotMetricsEx()
        {
            return GetTimePlotMetrics();
        }

        /// <summary>
        /// Forwards to the per-scan-time overload unchanged.
        /// </summary>
        public IEnumerable<ITimePlotMetric> GetTimePlotMetricsEx(ScanDateTime scanDateTime)
        {
            return GetTimePlotMetrics(scanDateTime);
        }

        /// <summary>
        /// Returns the phase neurite results for one stack. If the job has no metrics for that scan
        /// time, Swell and SwellSite, or has them without phase neurite results, it returns a new
        /// NtNeuriteMetricsNan object instead. Because of this, the delegates above never
        /// dereference null.
        /// </summary>
        private INtNeuriteMetrics GetPhaseNeuriteMetricsSafe(ScanVesselImageStackIdentifier i)
        {
            // Each call does its own lookup by scan time, Swell and SwellSite. A graph that reads
            // eight phase metrics for one stack performs eight lookups.
            INtMetrics metrics = _job.GetMetrics(i.ScanDateTime, i.Swell, i.SwellSite);
            if (metrics != null && metrics.PhaseNeuriteMetrics != null)
            {
                return metrics.PhaseNeuriteMetrics;
            }
            else
            {
                // A new fallback object is created on every miss rather than shared.
                return new NtNeuriteMetricsNan(); 
            }
        }

        /// <summary>
        /// Same lookup and fallback as the phase getter, except that it checks ColorNeuriteMetrics.
        /// </summary>
        private INtNeuriteMetrics GetColorNeuriteMetricsSafe(ScanVesselImageStackIdentifier i)
        {
            INtMetrics metrics = _job.GetMetrics(i.ScanDateTime, i.Swell, i.SwellSite);
            if (metrics != null && metrics.ColorNeuriteMetrics != null)
            {
                return metrics.ColorNeuriteMetrics;
            }
            else
            {
                return new NtNeuriteMetricsNan();
            }
        }

        /// <summary>
        /// Same pattern as the phase getter, for nucleus results, with NtNucleusMetricsNan as the
        /// fallback type.
        /// </summary>
        private INtNucleusMetrics GetNucleusMetricsSafe(ScanVesselImageStackIdentifier i)
        {
            INtMetrics metrics = _job.GetMetrics(i.ScanDateTime, i.Swell, i.SwellSite);
            if (metrics != null && metrics.NucleusMetrics != null)
            {
                return metrics.NucleusMetrics;
            }
            else
            {
                return new NtNucleusMetricsNan();
            }
        }

        //Combined Phase Neurite & Nucleus Metrics
        private float GetPhaseNeuriteLengthPerNucleusSafe(ScanVesselImageStackIdentifier i)
        {
            // The combined value comes from the INtMetrics object itself, not from its parts. It
            // is returned only when the object and both of the parts it combines are present.
            INtMetrics metrics = _job.GetMetrics(i.ScanDateTime, i.Swell, i.SwellSite);
            if ((metrics != null) && (metrics.PhaseNeuriteMetrics != null) && (metrics.NucleusMetrics != null))
            {
                return metrics.PhaseNeuriteLengthPerNucleus;
            }
            else
            {
                // On a miss, a fresh NogMetricsNan is built just to read one property. This keeps
                // the fallback float consistent with whatever that type reports for this metric.
                return new NogMetricsNan().PhaseNeuriteLengthPerNucleus;
            }
        }

        /// <summary>
        /// Same three-way presence check as the length getter; only the property read differs.
        /// </summary>
        private float GetPhaseBranchPointCountPerNucleusSafe(ScanVesselImageStackIdentifier i)
        {
            INtMetrics metrics = _job.GetMetrics(i.ScanDateTime, i.Swell, i.SwellSite);
            if ((metrics != null) && (metrics.PhaseNeuriteMetrics != null) && (metrics.NucleusMetrics != null))
            {
                return metrics.PhaseBranchPointCountPerNucleus;
            }
            else
            {
                return new NogMetricsNan().PhaseBranchPointCountPerNucleus;
            }
        }

        //Combined Color Neurite & Nucleus Metrics
        private float GetColorNeuriteLengthPerNucleusSafe(ScanVesselImageStackIdentifier i)
        {
            // Checks color neurite and nucleus results instead of phase. Otherwise it mirrors the
            // phase version.
            INtMetrics metrics = _job.GetMetrics(i.ScanDateTime, i.Swell, i.SwellSite);
            if ((metrics != null) && (metrics.ColorNeuriteMetrics != null) && (metrics.NucleusMetrics != null))
            {
                return metrics.ColorNeuriteLengthPerNucleus;
            }
            else
            {
                return new NogMetricsNan().ColorNeuriteLengthPerNucleus;
            }
        }

        private float GetColorBranchPointCountPerNucleusSafe(ScanVesselImageStackIdentifier i)
        {
            // Same check as GetColorNeuriteLengthPerNucleusSafe, returning the per-nucleus branch
            // point property or the NogMetricsNan value.
            INtMetrics metrics = _job.GetMetrics(i.ScanDateTime, i.Swell, i.SwellSite);
            if ((metrics != null) && (metrics.ColorNeuriteMetrics != null) && (metrics.NucleusMetrics != null))
            {
                return metrics.ColorBranchPointCountPerNucleus;
            }
            else
            {
                return new NogMetricsNan().ColorBranchPointCountPerNucleus;
            }
        }

        //Histogram Metrics--------------------------------------------------
        public IEnumerable<IHistogramMetric> GetHistogramMetrics()
        {
            // Concatenates the histogram metrics of every scan time, in the job's scan time order.
            foreach (ScanDateTime scanDateTime in _job.ScanDateTimes)
            {
                foreach (IHistogramMetric metric in GetHistogramMetrics(scanDateTime))
                {
                    yield return metric;
                }
            }
        }

        /// <summary>
        /// Yields one phase histogram, one color histogram and three nucleus histograms, each only
        /// if its switch is on. Each delegate returns a lazy sequence of per-object values from the
        /// job's filtered object lists.
        /// </summary>
        public IEnumerable<IHistogramMetric> GetHistogramMetrics(ScanDateTime scanDateTime)
        {
            // The site range covers the first to the last image index of a Swell. For example, a
            // scan pattern with 4 images per Swell gives sites 0 through 3.
            var min = new SwellSite(0);
            // The scan pattern is looked up for this scan time, so scan times with different
            // patterns can get different ranges.
            var max = new SwellSite(_job.ScanPattern(scanDateTime).ImagesPerSwell - 1);
            // This group object is built even when phase neurites are off, in which case no metric
            // uses it.
            CustomTreeGroup metricGroup = new CustomTreeGroup("Phase Neurite Metrics");

            // The switches are read straight from ProcDef at this point in enumeration, not cached
            // as in the time-plot method.
            if (_job.ProcDef.PhaseNeuritesOn)
            {//Phase
                yield return new JobHistogramMetric(
                "Cell-Body Cluster Area [Phase]",
                "µm²",
                _job,
                scanDateTime,
                min,
                max,
                delegate(ScanVesselImageStackIdentifier identifier)
                {
                    // Takes the area of each phase cell object that passes the job's filter, for
                    // one vessel, scan time, Swell and site. Select is lazy, so the filtering runs
                    // when the histogram consumes the sequence.
                    return _job
                        .GetNogPassFilterCellObjects(identifier.VesselID, identifier.ScanDateTime, identifier.Swell, identifier.SwellSite)
                        .Select(delegate(IPhaseObject o) { return o.Area; });
                },
                metricGroup);
            }

            // Reassigning the local does not affect the phase metric already yielded, which keeps
            // the earlier group object. So phase and color histograms sit in separate groups.
            metricGroup = new CustomTreeGroup("Color Neurite Metrics");
            if (_job.ProcDef.ColorNeuritesOn)
            {//Color
                // The color name is used only in the histogram title; the unit stays µm².
                string color = _job.ProcDef.NeuritesCubeColor.Name;

                yield return new JobHistogramMetric(
                    ("Cell-Body Cluster Area [{0}]").FormatSafe(color),
                    "µm²",
                    _job,
                    scanDateTime,
                    min,
                    max,
                    delegate(ScanVesselImageStackIdentifier identifier)
                    {
                        return _job
                            .GetNogPassFilterColorCellObjects(identifier.VesselID, identifier.ScanDateTime, identifier.Swell, identifier.SwellSite)
                            .Select(delegate(IBasicColorObject o) { return o.Area; });
                    },
                    metricGroup);
            }

            // The nucleus histograms share nucleusMetricGroup, a group separate from both neurite
            // groups.
            if (_job.ProcDef.NucleusOn)
            {//Nucleus 
                string nucUnits = _job.ProcDef.NucleusCubeColor.Units;
                var nucleusMetricGroup = new CustomTreeGroup("Nucleus Metrics");
                // Each nucleus delegate calls GetNogPassFilterNucleusObjects again, so the three
                // histograms filter the same objects separately.
                yield return new JobHistogramMetric(
                    "Nucleus Area",
                    "µm²",
                    _job,
                    scanDateTime,
                    min,
                    max,
                    delegate(ScanVesselImageStackIdentifier identifier)
                    {
                        return _job
                            .GetNogPassFilterNucleusObjects(identifier.VesselID, identifier.ScanDateTime, identifier.Swell, identifier.SwellSite)
                            .Select(delegate(IBasicColorObject o) { return o.Area; });
                    },
                    nucleusMetricGroup);
                // The unit label is the cube color's units string as is, with no extra wording.
                yield return new JobHistogramMetric(
                    "Nucleus Mean Intensity",
                    nucUnits,
                    _job,
                    scanDateTime,
                    min,
                    max,
                    delegate(ScanVesselImageStackIdentifier identifier)
                    {
                        return _job
                            .GetNogPassFilterNucleusObjects(identifier.VesselID, identifier.ScanDateTime, identifier.Swell, identifier.SwellSite)
                            .Select(delegate(IBasicColorObject o) { return o.MeanIntensity; });
                    },
                    nucleusMetricGroup);
                // Integrated intensity combines both units in its label. For example, units "X"
                // give "X x µm²".
                yield return new JobHistogramMetric(
                    "Nucleus Integrated Intensity",
                    ("{0} x {1}").FormatSafe(nucUnits, "µm²"),
                    _job,
                    scanDateTime,
                    min,
                    max,
                    delegate(ScanVesselImageStackIdentifier identifier)
                    {
                        return _job
                            .GetNogPassFilterNucleusObjects(identifier.VesselID, identifier.ScanDateTime, identifier.Swell, identifier.SwellSite)
                            .Select(delegate(IBasicColorObject o) { return o.IntegratedIntensity; });
                    },
                    nucleusMetricGroup);
            }
        }
    }
}
