/*
 * Defines the Organoid QC bright-field mask image type, which stores the labelled organoid objects
 * from single-plane bright-field images. It names the type for preferences, file names and
 * display. It creates OqcBrightFieldMask instances for as-saved export and formats an object's
 * pass state, area and eccentricity into a tooltip.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;

namespace Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.ImageTypes
{
    /// <summary>
    /// Mask type over the spheroid bright-field object and metric interfaces, tied to the
    /// Brightfield analysis channel and the bright-field single-plane scan image type.
    /// </summary>
    public class OqcBrightFieldMaskType : AlysJobMaskType<ISphBfObject, ISphBfMetrics>
    {
        #region Constructor
        public OqcBrightFieldMaskType() : base(AlysChannelTypeCode.Brightfield.ToBrightFieldAlysChannelType(),
                                               ScanVesselImageTypeCode.BrightFieldSinglePlane.ToScanVesselImageType())
        {
            
        }
        #endregion

        #region Overridden
        /// <summary>
        /// Belongs only to the OrganoidQC job type.
        /// </summary>
        public override IEnumerable<JobType> JobTypes
        {
            get
            {
                yield return JobTypeCode.OrganoidQC.ToJobType();
            }
        }
        /// <summary>
        /// The prefix joins "Oqc" directly with FriendlyName, giving "OqcOrganoid Mask", so
        /// renaming FriendlyName changes the user-preference keys.
        /// </summary>
        public override string UserPrefPrefix => "Oqc" + FriendlyName;
        public override bool IsSinglePlaneAcq => true;
        public override bool ContainsKeepoutMask => true;
        public override JobImageTypeCode TypeCode => JobImageTypeCode.OqcBrightFieldMask;
        public override string FriendlyName => "Organoid Mask";
        public override string DisplayName => "Organoid Object";
        /// <summary>
        /// Creates the mask through the constructor that takes services and a task identifier,
        /// passing this type along.
        /// </summary>
        protected override AlysJobImage CreateAlysJobImageForAsSavedExport(IJobImageFactory factory, JobTaskIdentifier i)
        {
            return new OqcBrightFieldMask(factory.Services, i, this);
        }
        public override string FileNameImageTypeComponent => "OqcBfLabels";
        public override Color BlenderColorDefault => IncuCyteConstants.Analysis.Oqc.Colors.BrightFieldMaskDefault;
        /// <summary>
        /// For a passed object the first line is empty, so joining gives a leading newline; Trim
        /// removes it and the spaces after it, and two spaces are added back at the front. Example:
        /// Passed true gives "  Area: …  µm²" then a newline and "  Eccentricity: …".
        /// </summary>
        protected override string FormatObjectInfoIntoTooltip(ISphBfObject o,
                                                              Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.ProcDef pd,
                                                              int jobVersionId)
        {
            var failed = o.Passed ? "" : FilteredOutDescription;
            var area = $"  Area: {o.Area.ToFormattedString()}  µm²";
            var eccentricity = $"  Eccentricity: {o.Eccentricity.ToFormattedString()}";
            var lines = new List<string>
            {
                failed,
                area,
                eccentricity
            };
            return $"  {string.Join(Environment.NewLine, lines).Trim()}";
        }
        #endregion
    }
}
