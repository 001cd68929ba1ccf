/*
 * Creates histogram metrics for one ATP job and scan time, each taking its values from a chosen
 * field of the ATP objects that passed the color filter for an image. The description prefix, tree
 * group, default units, site range and scan time are fixed at construction and shared by every
 * metric made here.
 */
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP.Jobs
{
    public class ColorAtpHistogramJobMetricFactory
    {
        private string _description;
        private CustomTreeGroup _group;
        private AtpJob _job;
        private SwellSite _min;
        private SwellSite _max;
        private ScanDateTime _scanDateTime;
        private string _colorUnits;

        public ColorAtpHistogramJobMetricFactory(
            string description,
            CustomTreeGroup group,
            string colorUnits,
            AtpJob job,
            SwellSite min,
            SwellSite max,
            ScanDateTime sdt)
        {
            _description = description;
            _group = group;
            _colorUnits = colorUnits;
            _job = job;
            _scanDateTime = sdt;
            _min = min;
            _max = max;
        }

        /// <summary>
        /// Uses the units given at construction.
        /// </summary>
        public JobHistogramMetric CreatColorMetric(
            string valueName,
            Func<ATPObject, float> funcReturnVal)
        {
            return CreatColorMetric(valueName, _colorUnits, funcReturnVal);
        }

        public JobHistogramMetric CreatColorMetric(
            string valueName,
            string units,
            Func<ATPObject, float> funcReturnVal)
        {
            // The getter is lazy: it queries pass-filter objects for an identifier only when
            // values are requested, and maps each object through the chosen field.
            JobHistogramMetric.ValueDelegate getter = identifier =>
                _job.GetAtpColorPassFilterObjects(identifier.VesselID, identifier.ScanDateTime,
                        identifier.Swell, identifier.SwellSite).Select(o => funcReturnVal(o));
            // Example: description "X" and value name "Area" give the title "X Area".
            return new JobHistogramMetric(_description + " " + valueName, units, _job, _scanDateTime, 
                _min, _max, getter, _group);
        }
    }
}
