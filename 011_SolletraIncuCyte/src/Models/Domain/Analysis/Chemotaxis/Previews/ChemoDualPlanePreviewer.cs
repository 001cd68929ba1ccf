/*
 * Sets up the chemotaxis previewer for the top-and-bottom dual-plane job type, reusing the base
 * previewer's processing and image services and reporting that no color channel expects a
 * background image.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Previews
{
	public class ChemoDualPlanePreviewer : ChemoPreviewer
	{
		public ChemoDualPlanePreviewer(IPreviewerServices aServices,
			ITaskProcessorFactory aProcessorFactory, IJobImageFactory aImageFactory, IScanVesselImageServices aScanVesselImageServices)
			: base(aProcessorFactory, aServices, aImageFactory, aScanVesselImageServices) { }

		public override JobType JobType { get { return JobTypeCode.ChemotaxisTopBot.ToJobType(); } }

		#region Not Supported

		/// <summary>
		/// These are fixed to false, so this previewer never asks for a background image for any
		/// color, whatever the segmentation settings are.
		/// </summary>
		protected override bool ExpectsC1BackgroundImage { get { return false; } }
		protected override bool ExpectsC2BackgroundImage { get { return false; } }
		protected override bool ExpectsC3BackgroundImage { get { return false; } }

		#endregion Not Supported
	}
}
