/*
 * Abstract base for the mask image types of ATP jobs. Each one belongs only to the ATP job type
 * and holds labels. It is acquired as a single plane, is stored on disk as a 32-bit labeled TIFF
 * and carries no keep-out mask.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.Jobs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP.ImageTypes
{
	public abstract class AtpMaskImageType : AlysJobMaskType
	{
		/// <summary>
		/// Yields exactly one job type, so no other kind of job uses these masks.
		/// </summary>
		public override IEnumerable<JobType> JobTypes { get { yield return JobTypeCode.Atp.ToJobType(); } }

		/// <summary>
		/// Preference keys are namespaced by the subtype's FriendlyName after an "ATP " prefix.
		/// </summary>
		public override string UserPrefPrefix			{ get { return @"ATP " + FriendlyName; } }
		public override bool HoldsLabels				{ get { return true; } }
		public override bool IsSinglePlaneAcq			{ get { return true; } }
		public override ImageFileTypeCode FileTypeOnDisk	{ get { return ImageFileTypeCode.TiffLabeled32; } }
		public override bool ContainsKeepoutMask		{ get { return false; } }
	}
}
