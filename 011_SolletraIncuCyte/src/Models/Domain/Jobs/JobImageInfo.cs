/*
 * Describes a job image by keeping the scan-vessel image it came from and passing that source's
 * size, plus optional scale, bias and noise, to the base info.
 */
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Models.Domain.Jobs
{
	public class JobImageInfo : ImageInfo
	{
		public JobImageInfo(ScanVesselImageInfo aSourceInfo, float? scale, float? bias, float? noiseStd)
			: base(aSourceInfo.Size, scale, bias, noiseStd)
		{
			SnAssert.NotNull(aSourceInfo);
			SourceInfo = aSourceInfo;
		}

		public JobImageInfo(ScanVesselImageInfo aSourceInfo) : this(aSourceInfo, null, null, null) { }

		/// <summary>
		/// Rebuilds only the source info from a payload, so scale, bias and noise stay null.
		/// </summary>
		public JobImageInfo(JobImagePayloadLite p) : this(new ScanVesselImageInfo(p.ImageInfo.SourceInfo))
		{
		}

		public IScanVesselImageStackIdentifier SourceIdentifier { get { return SourceInfo; } }

		public ScanVesselImageInfo SourceInfo { get; private set; }
	}
}
