/*
 * Job task carrying the inputs for one spheroid analysis: phase contrast, single-plane bright
 * field, two color channels and a bright-field z standard deviation image. The identifier and the
 * reject-injected flag go to JobTask. Result narrows the base result to SphTaskResult. User-called
 * disposal releases each non-null image and clears its property before the base disposal runs.
 */
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks
{
	public class SphTask : JobTask
	{
		public SphTask(ScanVesselImageStackIdentifier aIdentifier,
		               IPhaseContrastImage aPhase,
		               BrightFieldSinglePlaneImage aBrightFieldImage,
		               IColor1Image aColor1,
		               IColor2Image aColor2,
			BrightFieldZStandardDeviationImage aBrightFieldZImage,
			bool aRejectsInjectedImages)
			: base(aIdentifier, aRejectsInjectedImages)
		{
			Phase = aPhase;
			BrightFieldImage = aBrightFieldImage;
			Color1 = aColor1;
			Color2 = aColor2;
			BrightFieldZStdDevImage = aBrightFieldZImage;
		}

		public IPhaseContrastImage Phase { get; private set; }
		public BrightFieldSinglePlaneImage BrightFieldImage { get; private set; }
		public IColor1Image Color1 { get; private set; }
		public IColor2Image Color2 { get; private set; }
		public BrightFieldZStandardDeviationImage BrightFieldZStdDevImage { get; private set; }

		public new SphTaskResult Result
		{
			// A null base result passes as null, but a base result of any other type throws
			// InvalidCastException.
			get { return (SphTaskResult) base.Result; }
			set { base.Result = value; }
		}

		protected override void Dispose(bool userCalled)
		{
			if (!IsDisposed)
			{
				if (userCalled)
				{
					if(Phase != null)
					{
						Phase.Dispose();
						Phase = null;
					}
					// The property is cleared before Dispose is called, so it is already null even
					// if the image's Dispose throws.
					BrightFieldSinglePlaneImage b = BrightFieldImage;
					BrightFieldImage = null;
					if (b != null) b.Dispose();
					if (Color1 != null)
					{
						Color1.Dispose();
						Color1 = null;
					}
					if (Color2 != null)
					{
						Color2.Dispose();
						Color2 = null;
					}
					if (BrightFieldZStdDevImage != null)
					{
						BrightFieldZStdDevImage.Dispose();
						BrightFieldZStdDevImage = null;
					}
				}
			}
			base.Dispose(userCalled);
		}
	}
}
