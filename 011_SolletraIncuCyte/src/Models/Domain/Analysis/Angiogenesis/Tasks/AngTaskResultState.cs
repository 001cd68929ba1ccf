/*
 * Converts an angiogenesis task result into its state form. It always records the status. For a
 * complete task it also copies the tube and skeleton channel states and, when present, the nucleus
 * channel state. Each copied channel also stores its background image as TIFF bytes and its
 * BackgroundSubHistogram.
 */
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentTube;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Sets;
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Tasks
{
	public class AngTaskResultState : JobTaskResultState<AngAlysChannelTaskResultStateSet>
    {
		/// <summary>
		/// Leaves the four public fields null.
		/// </summary>
		public AngTaskResultState()
        {
        }

        public AngTaskResultState(AngTaskResult aTaskResult) : base(aTaskResult)
        {
			Status = aTaskResult.Status.TypeCode;

			// An incomplete task keeps only its status, so the channel states, backgrounds and
			// histograms stay unset.
			if (Status != JobTaskStatusTypeCode.Complete)
			{
				return;
			}
			
			{
				// Tube and skeleton are read without a null check, so a complete result must carry
				// both. A missing tube background leaves TubeBackground null through the
				// null-conditional call.
				var tubeResult = aTaskResult.ChannelTaskResults.Tube;
				ChannelTaskResults.Tube = new AlysChannelTaskResultState<IAngTubeObject, IAngTubeMetrics>(tubeResult);
				ChannelTaskResults.Skeleton = new AlysChannelTaskResultState<IAngTubeObject, IAngTubeMetrics>(aTaskResult.ChannelTaskResults.Skeleton);
				TubeBackground = tubeResult.Background?.ToByteArrayTiff();
				TubeBackgroundSubHistogram = tubeResult.BackgroundSubHistogram;
			}
			{
				var nucleusResult = aTaskResult.ChannelTaskResults.Nucleus;
				// Nucleus is optional; when it is absent, the nucleus state, background and
				// histogram all stay unset.
				if ( nucleusResult != null)
				{
					ChannelTaskResults.Nucleus = new AlysChannelTaskResultState<Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor.IBasicColorObject, SegmentNucleus.IAngNucleusMetrics>(nucleusResult);
					NucleusBackground = nucleusResult.Background?.ToByteArrayTiff();
					NucleusBackgroundSubHistogram = nucleusResult.BackgroundSubHistogram;
				}
			}
		}

		/// <summary>
		/// Tube background image encoded as TIFF bytes, or null when the result had none.
		/// </summary>
		public byte[] TubeBackground;
		/// <summary>
		/// Holds the same list reference as the tube result, not a copy.
		/// </summary>
		public List<uint> TubeBackgroundSubHistogram;

		public byte[] NucleusBackground;
		public List<uint> NucleusBackgroundSubHistogram;
	}
}
