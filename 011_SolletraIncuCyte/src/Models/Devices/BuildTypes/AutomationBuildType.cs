/*
 * Describes the automation build type by overriding BuildType members. It reports support for
 * automation mode, no limited features, two color channels and a calibration file path taken from
 * settings. Its calibration test texts are the same for every edition passed in.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Devices.Editions;

namespace Solletra.IncuCyte.Models.Devices.BuildTypes
{
    public class AutomationBuildType : BuildType
    {
        public override BuildTypeCode TypeCode => BuildTypeCode.Automation;

        public override bool SupportsAutomationMode => true;

        public override bool AllowsLimitedFeatures => false;

        /// <summary>
        /// Read from the application's default settings object on every access rather than stored
        /// in the type.
        /// </summary>
        public override string CalibFilePath => Solletra.IncuCyte.Properties.Settings.Default.Config_CalibBuildType2_RelativeFilePath;

        /// <summary>
        /// This is an iterator, so each enumeration starts over and yields C1 then C2, giving a
        /// count of two.
        /// </summary>
        public override IEnumerable<ColorChannelTypeCode> SupportedColorChannelTypes
        {
            get
            {
                yield return ColorChannelTypeCode.C1;
                yield return ColorChannelTypeCode.C2;
            }
        }

        /// <summary>
        /// Counts the two channels yielded above, so 2 &gt;= 3 is false and this build type reports
        /// no 3-color cube.
        /// </summary>
        public override bool Supports3ColorCube => SupportedColorChannelTypes.Count() >= 3;

        /// <summary>
        /// The edition argument is not read, so every edition gets the same heading.
        /// </summary>
        public override string AllTestsSpatialDescriptor(IcEdition edition)
        {
            return "Spatial Calibrations";
        }

        public override string AllTestsTrayDescriptor(IcEdition edition)
        {
            return "A loaded Solletra BioScience Fluorescence Calibration Slide must be placed in the slot in the existing Automation Tray.";
        }

        public override string SpatialCalBodyText(IcEdition edition)
        {
            return IncuCyteConstants.CalTestStrings.Automation.SpatialCalBodyText;
        }

        public override string FlrCalBodyText(IcEdition edition)
        {
            return IncuCyteConstants.CalTestStrings.Automation.FlrCalBodyText;
        }

        public override string OpticsCalBodyText(IcEdition edition)
        {
            return IncuCyteConstants.CalTestStrings.Automation.OpticsCalBodyText;
        }
    }
}
