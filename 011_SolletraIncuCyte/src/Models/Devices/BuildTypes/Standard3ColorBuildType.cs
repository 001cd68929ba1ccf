/*
 * Three-color build type: channels C1, C2 and C3, no automation mode, limited features not
 * allowed, calibration path from the BuildType3 setting, and edition texts passed through from the
 * edition.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Devices.Editions;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Properties;

namespace Solletra.IncuCyte.Models.Devices.BuildTypes
{
	public class Standard3ColorBuildType : BuildType
	{
		public override BuildTypeCode TypeCode => BuildTypeCode.Standard3Colors;
		public override bool SupportsAutomationMode => false;
		public override bool AllowsLimitedFeatures => false;

		public override string CalibFilePath => Settings.Default.Config_CalibBuildType3_RelativeFilePath;

		public override IEnumerable<ColorChannelTypeCode> SupportedColorChannelTypes
		{
			get
			{
				// Builds a new array on each read.
				return new[]
				{
					ColorChannelTypeCode.C1,
					ColorChannelTypeCode.C2,
					ColorChannelTypeCode.C3,
				};
			}
		}
		/// <summary>
		/// Derived from the channel list: 3 channels, 3 &gt;= 3, so true; adding or removing a
		/// channel above changes it.
		/// </summary>
		public override bool Supports3ColorCube => SupportedColorChannelTypes.Count() >= 3;
		public override string AllTestsSpatialDescriptor(IcEdition edition) => edition.AllTestsSpatialDescriptor;
		public override string AllTestsTrayDescriptor(IcEdition edition) => edition.AllTestsTrayDescriptor;
		public override string SpatialCalBodyText(IcEdition edition) => edition.SpatialCalBodyText;
		public override string FlrCalBodyText(IcEdition edition) => edition.FlrCalBodyText;
		public override string OpticsCalBodyText(IcEdition edition) => edition.OpticsCalBodyText;
	}
}
