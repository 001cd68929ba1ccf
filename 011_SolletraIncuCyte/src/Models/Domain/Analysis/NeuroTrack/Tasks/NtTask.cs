/*
 * Carries the inputs of one NeuroTrack task for a scanned vessel image stack. The inputs are a
 * phase-contrast neurite image, a color neurite image, a nucleus image, and an unmix partner image
 * for each of the two color images. Its Result is a typed NtTaskResult, created empty by
 * CreateNewTaskResult. The task holds the five images and disposes them when Dispose runs through
 * a direct call.
 */
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Tasks
{
	public class NtTask : JobTask
	{
		public NtTask(ScanVesselImageStackIdentifier aIdentifier, IPhaseContrastImage aPhaseNeuriteImage, IColorImage aColorNeuriteImage, IColorImage aColorNeuriteUnmixPartnerImage, IColorImage aNucleusImage, IColorImage aNucleusUnmixPartnerImage, bool aRejectsInjectedImages)
			: base(aIdentifier, aRejectsInjectedImages)
		{
			PhaseNeuriteImage = aPhaseNeuriteImage;
			ColorNeuriteImage = aColorNeuriteImage;
			ColorNeuriteUnmixPartnerImage = aColorNeuriteUnmixPartnerImage;
			NucleusImage = aNucleusImage;
			NucleusUnmixPartnerImage = aNucleusUnmixPartnerImage;
		}

		public IPhaseContrastImage PhaseNeuriteImage { get; private set; }
		public IColorImage ColorNeuriteImage { get; private set; }
		public IColorImage ColorNeuriteUnmixPartnerImage { get; private set; }
		public IColorImage NucleusImage { get; private set; }
		public IColorImage NucleusUnmixPartnerImage { get; private set; }

		/// <summary>
		/// Hides the base property with a typed view. The getter cast throws if the base result
		/// holds a different result type.
		/// </summary>
		public new NtTaskResult Result
		{
			get => (NtTaskResult)base.Result;
			set => base.Result = value;
		}

		public override JobTaskResult CreateNewTaskResult()
		{
			return new NtTaskResult();
		}

		protected override void Dispose(bool userCalled)
		{
			// Returns at once when the task is already disposed, so the images are not released
			// twice.
			if (IsDisposed) return;
			base.Dispose(userCalled);

			// Images are released only on a direct call; each one is set to null after disposal.
			if (userCalled)
			{
				if (PhaseNeuriteImage != null) { PhaseNeuriteImage.Dispose();PhaseNeuriteImage = null; }
				if (ColorNeuriteImage != null) { ColorNeuriteImage.Dispose();ColorNeuriteImage = null; }
				if (ColorNeuriteUnmixPartnerImage != null) { ColorNeuriteUnmixPartnerImage.Dispose();ColorNeuriteUnmixPartnerImage = null; }
				if (NucleusImage != null) { NucleusImage.Dispose();NucleusImage = null; }
				if (NucleusUnmixPartnerImage != null) { NucleusUnmixPartnerImage.Dispose();NucleusUnmixPartnerImage = null; }
			}
		}
	}
}
