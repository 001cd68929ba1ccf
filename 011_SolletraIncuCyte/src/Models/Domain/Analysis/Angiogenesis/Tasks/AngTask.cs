/*
 * Represents one angiogenesis job task over a scan vessel image stack. It holds the tube and
 * nucleus source images, creates its typed result for the base task, and disposes both images
 * along with the task.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Sets;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Tasks
{
	public class AngTask : JobTask
    {
		public AngTask(ScanVesselImageStackIdentifier aIdentifier, IColorImage aTubeSourceImage, IColorImage aNucleusSourceImage, bool aRejectsInjectedImages) : base(aIdentifier, aRejectsInjectedImages)
        {
			// Only the tube image is asserted non-null. The nucleus image may be null, which is
			// why Dispose checks it.
			SnAssert.NotNull(aTubeSourceImage);
			TubeSourceImage = aTubeSourceImage;
			NucleusSourceImage = aNucleusSourceImage;
        }

		public IColorImage TubeSourceImage { get; private set; }
		public IColorImage NucleusSourceImage { get; private set; }

		public new AngTaskResult Result
        {
			get
			{
				return (AngTaskResult)base.Result;
			}
			set
			{
				base.Result = value;
			}
		}

		/// <summary>
		/// Supplies the result object as an AngTaskResult, so the cast in Result holds for results
		/// created through this factory.
		/// </summary>
		public override JobTaskResult CreateNewTaskResult()
        {
			return new AngTaskResult();
        }

		/// <summary>
		/// Disposes the source images only on an explicit dispose and only while not yet disposed,
		/// clearing each reference afterwards. The base Dispose runs in every case.
		/// </summary>
		protected override void Dispose(bool userCalled)
		{
			if (!base.IsDisposed)
			{
				if (userCalled)
				{
					if(TubeSourceImage != null)
                    {
						TubeSourceImage.Dispose();
						TubeSourceImage = null;
                    }
					if(NucleusSourceImage != null)
                    {
						NucleusSourceImage.Dispose();
						NucleusSourceImage = null;
                    }
				}
			}
			base.Dispose(userCalled);
		}
    }
}
