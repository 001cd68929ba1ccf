/*
 * Abstract base for instrument build types, each pairing a BuildTypeCode with capability flags, a
 * calibration file path, its color channels and edition-specific texts. All yields one instance
 * per nonzero code by mapping AllCodes through ToBuildType.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Devices.Editions;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;

namespace Solletra.IncuCyte.Models.Devices.BuildTypes
{
	public abstract class BuildType : EnumClass
	{
		//------------------------
		public abstract BuildTypeCode TypeCode { get; }

		//------------------------
		public abstract bool SupportsAutomationMode { get; }
		public abstract bool AllowsLimitedFeatures { get; }

		public abstract string CalibFilePath { get; }

		//------------------------
		public abstract IEnumerable<ColorChannelTypeCode> SupportedColorChannelTypes { get; }
		public abstract bool Supports3ColorCube { get; }

		/// <summary>
		/// These texts take the edition as input, so one build type can return different text per
		/// edition.
		/// </summary>
		public abstract string AllTestsSpatialDescriptor(IcEdition edition);
		public abstract string AllTestsTrayDescriptor(IcEdition edition);
		public abstract string SpatialCalBodyText(IcEdition edition);
		public abstract string FlrCalBodyText(IcEdition edition);
		public abstract string OpticsCalBodyText(IcEdition edition);

		//-------------------------------
		private void TrackContainer()
		{
		}

		//-------------------------------
		public static IEnumerable<BuildType> All
		{
			get
			{
				return AllCodes.Select(x => x.ToBuildType());
			}
		}

		//-------------------------------
		public static IEnumerable<BuildTypeCode> AllCodes
		{
			get
			{
				// The zero-valued code is skipped, so it never appears in All.
				return TypeHelper.GetAllEnumValsExcept0<BuildTypeCode>();
			}
		}
	}
}
