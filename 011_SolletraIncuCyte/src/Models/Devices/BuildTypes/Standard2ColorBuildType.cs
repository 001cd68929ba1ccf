/*
 * Two-color build type: channels C1 and C2, no automation mode, limited features allowed,
 * calibration path from the BuildType1 setting, and each edition text taken straight from the
 * edition passed in.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Devices.Editions;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Properties;

namespace Solletra.IncuCyte.Models.Devices.BuildTypes
{
	public class Standard2ColorBuildType : BuildType
	{
		public override BuildTypeCode TypeCode => BuildTypeCode.Standard2Colors;
		public override bool SupportsAutomationMode => false;
		public override bool AllowsLimitedFeatures => true;

		public override string CalibFilePath => Settings.Default.Config_CalibBuildType1_RelativeFilePath;

		public override IEnumerable<ColorChannelTypeCode> SupportedColorChannelTypes
		{
			get
			{
				// Builds a new array on each read.
				return new[]
				{
					ColorChannelTypeCode.C1,
					ColorChannelTypeCode.C2,
				};
			}
		}
		/// <summary>
		/// Derived from the channel list: 2 channels, and 2 &gt;= 3 is false.
		/// </summary>
		public override bool Supports3ColorCube => SupportedColorChannelTypes.Count() >= 3;
		public override string AllTestsSpatialDescriptor(IcEdition edition) => edition.AllTestsSpatialDescriptor;
		public override string AllTestsTrayDescriptor(IcEdition edition) => edition.AllTestsTrayDescriptor;
		public override string SpatialCalBodyText(IcEdition edition) => edition.SpatialCalBodyText;
		public override string FlrCalBodyText(IcEdition edition) => edition.FlrCalBodyText;
		public override string OpticsCalBodyText(IcEdition edition) => edition.OpticsCalBodyText;
	}
}
