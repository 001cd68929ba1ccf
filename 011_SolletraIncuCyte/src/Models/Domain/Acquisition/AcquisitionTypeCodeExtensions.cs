/*
 * Converts between AcquisitionTypeCode values, their byte form and AcquisitionType instances, and
 * defines three concrete acquisition types. The two QC types derive from QCAcquisitionType and
 * only set a code, names and null images, leaving everything else to their base.
 * OrganoidQCAcquisition narrows the base behaviour: one job type, fewer objectives and a forced-on
 * bright-field channel. It also does no chipping and stores its brightness and contrast
 * preferences apart from the global phase ones.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Drawing;
using System.Linq;
using System.Xml.Serialization;
using Solletra;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition.BaseTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.Colors;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Images.ImageStacks.ImageStackTypes;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Properties;

namespace Solletra.IncuCyte.Models.Domain.Acquisition
{
    public static class AcquisitionTypeCodeExtensions
    {
        /// <summary>
        /// Resolves a code to its AcquisitionType instance through TypeHelper's cached lookup,
        /// matching instances by their TypeCode. AcquisitionType.All calls this for each enum
        /// member except FocusCalibration.
        /// </summary>
        public static AcquisitionType ToAcquisitionType(this AcquisitionTypeCode code)
        {
            return
                TypeHelper.ToTypeFromTypeCode_Cached<AcquisitionType, AcquisitionTypeCode>(
                    code, acqType => acqType.TypeCode);
        }

        /// <summary>
        /// Validates before casting: the byte must equal the numeric value of some
        /// AcquisitionTypeCode member. Otherwise InvalidEnumValueException is thrown with the value
        /// in its message.
        /// </summary>
        public static AcquisitionTypeCode ToAcquisitionTypeCode(this byte val)
        {
            // Enum values are compared as ints and the byte is widened to int, so byte 3 passes
            // only if some member has value 3.
            if (!Enum.GetValues(typeof (AcquisitionTypeCode)).Cast<AcquisitionTypeCode>()
                .Select(v => (int) v)
                .ToArray()
                .Contains(val))
            {
                throw new InvalidEnumValueException(string.Format("{0} is not a valid value.", val));
            }

            return (AcquisitionTypeCode) val;
        }
        /// <summary>
        /// The cast to byte keeps only the low 8 bits in an unchecked context, so 258 is checked as
        /// 2. Values from 0 to 255 pass through unchanged.
        /// </summary>
        public static AcquisitionTypeCode ToAcquisitionTypeCode(this int val)
        {
            return ToAcquisitionTypeCode((byte) val);
        }

        /// <summary>
        /// Inverse of ToAcquisitionTypeCode: the code's numeric value as a byte, the form the
        /// validating overloads above accept.
        /// </summary>
        public static byte ToValue(this AcquisitionTypeCode val)
        {
            return (byte) val;
        }

        /// <summary>
        /// Passes the FriendlyNames, in the list's order, to Delimit with a comma-and-space
        /// separator.
        /// </summary>
        public static string GetFriendlyNameList(this IEnumerable<AcquisitionType> list)
        {
            return list.Select(a => a.FriendlyName).Delimit(", ");
        }
    }

    /// <summary>
    /// Plain pairing of an acquisition code with a flag for whether it is internal-only; it has no
    /// behaviour of its own.
    /// </summary>
    public class AcquisitionTypeSupportData
    {
        #region Fields
        public AcquisitionTypeCode TypeCode { get; set; }
        public bool IsInternalOnly { get; set; }
        #endregion
    }
    #region Enum
    #endregion

    #region Instances
    #endregion

    //Quality Control Acquisition Types
    public class ImageLockQCAcquisition : QCAcquisitionType
    {
        #region Overrides of AcquisitionType

        public override AcquisitionTypeCode TypeCode
        {
            get { return AcquisitionTypeCode.ImageLockQC; }
        }

        public override string FriendlyName
        {
            get { return "ImageLock QC"; }
        }

        public override string CompactDebugName
        {
            get { return "ImageLockQC"; }
        }

        public override string Description
        {
            get { return "TODO: Image Lock QC"; }
        }

        public override Image Image1
        {
            get { return null; }
        }

        public override Image Image2
        {
            get { return null; }
        }

        public override Image Image3
        {
            get { return null; }
        }
        #endregion
    }

    /// <summary>
    /// Like ImageLockQCAcquisition, this only sets the code, names and null images. All other
    /// members come from QCAcquisitionType.
    /// </summary>
    public class FLRCalibrationSlideQCAcquisition : QCAcquisitionType
    {
        #region Overrides of AcquisitionType

        public override AcquisitionTypeCode TypeCode
        {
            get { return AcquisitionTypeCode.FLRCalibrationSlideQC; }
        }

        public override string FriendlyName
        {
            get { return "FLR Cal Slide QC"; }
        }

        public override string CompactDebugName
        {
            get { return "FLRCalQC"; }
        }

        public override string Description
        {
            get { return "TODO: FLR Cal QC"; }
        }

        public override Image Image1
        {
            get { return null; }
        }

        public override Image Image2
        {
            get { return null; }
        }

        public override Image Image3
        {
            get { return null; }
        }
        #endregion
    }

    /// <summary>
    /// Requires the phase slot, collects bright field, and describes its phase channel with the
    /// bright-field single-plane description. Its phase channel list is where the
    /// BrightFieldSinglePlane config is looked up.
    /// </summary>
    public class OrganoidQCAcquisition : SubSwellAcquisitionType
    {
        #region Overrides of AcquisitionType

        /// <summary>
        /// Offers only the OrganoidQC job type, and no job type here needs an extra license.
        /// </summary>
        public override IEnumerable<JobType> SupportedJobTypes
        {
            get
            {
                yield return JobTypeCode.OrganoidQC.ToJobType();
            }
        }

        public override IEnumerable<JobType> SupportedJobTypesRequiringExplicitLicenses
        {
            get { yield break; }
        }

        public override AcquisitionTypeCode TypeCode
        {
            get { return AcquisitionTypeCode.OrganoidQC; }
        }

        public override bool RequiresLicense
        {
            get { return true; }
        }

        public override bool SupportsPrintingMarks
        {
            get { return true; }
        }

        /// <summary>
        /// Each call returns a new OqcImageStackType instead of the common stack type.
        /// </summary>
        public override ImageStackTypeProper GetImageStackTypeProper()
        {
            return new OqcImageStackType();
        }

        public override string PhaseChannelDescription
        {
            get { return IncuCyteConstants.Images.Phases.BrightFieldSinglePlane.ImageChannelDescription; }
        }

        public override string FriendlyName
        {
            get { return "Organoid"; }
        }

        public override string CompactDebugName
        {
            get { return "orgqc"; }
        }

        public override string Description
        {
            get
            {
                return
                    "Acquire images of organoid cultures in select 24-well and 48-well plates to quantify growth in Matrigel® Domes.";
            }
        }

        public override Image Image1
        {
            get { return Resources.Organoid_image_1; }
        }

        public override Image Image2
        {
            get { return Resources.Organoid_image_2; }
        }

        public override Image Image3
        {
            get { return Resources.Organoid_image_3; }
        }

        public override bool RequiresPhase
        {
            get { return true; }
        }

        public override bool CollectsBrightfield
        {
            get { return true; }
        }

        /// <summary>
        /// External devices are offered only 4x, and internal ones 4x plus 10x. The base 20x is not
        /// offered, so ValidObjectives drops 20x objectives for this type.
        /// </summary>
        public override IEnumerable<ObjectiveMagnificationCode> ValidMagTypes(bool isInternalDevice)
        {
            // x40 isn't available because the objective worked so badly
            yield return ObjectiveMagnificationCode.x04;
            if (isInternalDevice)
            {
                yield return ObjectiveMagnificationCode.x10;
            }
        }

        /// <summary>
        /// The ProcDef's flags play no part here: the BrightFieldSinglePlane config found in the
        /// phase list is switched on, and color configs are left untouched.
        /// </summary>
        public override void AlignChannelConfigsWithProcdef(
            DvEngineChannelConfigManager configManager, ProcDef pdef)
        {
            // OQC uses a modified phase channel.  We don't have to check to
            // see if that channel should be on because it is the only one
            // DvEngineChannelConfigManager.PhaseConfigList will have.
            var phase = configManager.PhaseConfigList.ChannelConfigs.Where(
                    p => p.ImageType.TypeCode ==
                    ScanVesselImageTypeCode.BrightFieldSinglePlane).FirstOrDefault();
            // The assertion states the precondition that the manager holds a bright-field
            // single-plane phase config.
            SnAssert.IsTrue(phase != null);
            phase.On = true;
        }

        // This does nothing because OQC doesn't chip images.
        public override bool ImageRequiresChipping(ImageSize size)
        {
            // Returns false for every size, replacing the base big-size rule.
            return false;
        }

        public override void LoadPhaseConfigFromUserPrefs(IImageType iType,
            IncuCyteUserPreferences userPrefs, DvPhaseChannelConfig config)
        {
            // We'll leave the FrameColorTrans settings in OQC phase gamma with the global preferences, 
            // but we'll go with Brightness and Contrast being individual.
            if (iType is PhaseSinglePlaneImageType)
            {
                // Phase single-plane images use the OQC phase brightness and contrast preferences.
                config.Brightness = userPrefs.PhaseOqcContrastImageBrightness;
                config.Contrast = userPrefs.PhaseOqcContrastImageContrast;
            }
            else if (iType is BrightFieldSinglePlaneImageType
                || iType is CorrectedBrightFieldImageType)
            {
                // Raw and corrected bright-field images share one pair of OQC bright-field
                // preferences.
                config.Brightness = userPrefs.BrightFieldOqcContrastImageBrightness;
                config.Contrast = userPrefs.BrightFieldOqcContrastImageContrast;
            }
            else
            {
                // Any other image type falls back to the global phase-contrast preferences.
                base.LoadPhaseConfigFromUserPrefs(iType, userPrefs, config);
            }
        }

        /// <summary>
        /// Mirrors LoadPhaseConfigFromUserPrefs branch for branch, so each image type writes to the
        /// same preference pair it reads from.
        /// </summary>
        public override void SavePhaseConfigToUserPrefs(IImageType iType,
            IncuCyteUserPreferences userPrefs, DvPhaseChannelConfig config)
        {
            // We'll leave the FrameColorTrans settings in OQC phase gamma with the global preferences, 
            // but we'll go with Brightness and Contrast being individual.
            if (iType is PhaseSinglePlaneImageType)
            {
                userPrefs.PhaseOqcContrastImageBrightness = config.Brightness;
                userPrefs.PhaseOqcContrastImageContrast = config.Contrast;
            }
            else if (iType is BrightFieldSinglePlaneImageType
                     || iType is CorrectedBrightFieldImageType)
            {
                userPrefs.BrightFieldOqcContrastImageBrightness = config.Brightness;
                userPrefs.BrightFieldOqcContrastImageContrast = config.Contrast;
            }
            else
            {
                base.SavePhaseConfigToUserPrefs(iType, userPrefs, config);
            }
        }
        #endregion
    }
}
