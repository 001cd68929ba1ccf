/*
 * Captures a NeuroTrack task result in state form, setting the status first. For complete results
 * it also keeps the per-channel result states. For the color neurite and nucleus channels it
 * further keeps the background image as TIFF bytes and the background subtraction histogram. The
 * phase neurite channel stores no background.
 */
using System.Collections.Generic;
using Solletra.Drawing.DataBackedImages;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNeurites;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNucleus;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Sets;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Tasks
{
	public class NtTaskResultState : JobTaskResultState<NtAlysChannelTaskResultStateSet>
	{
		/// <summary>
		/// Background images as TIFF bytes, with their histograms. They stay null when the task did
		/// not complete or the channel is absent.
		/// </summary>
		public byte[] ColorNeuriteBackground;
		public List<uint> ColorNeuriteBackgroundSubHistogram;
		public byte[] NucleusBackground;
		public List<uint> NucleusBackgroundSubHistogram;

		public NtTaskResultState()
		{
		}

		public NtTaskResultState(NtTaskResult taskResult)
		: base(taskResult)
		{
			Status = taskResult.Status.TypeCode;

			// Results that are not complete keep only the base state and the status, with no
			// channel entries or backgrounds.
			if (Status != JobTaskStatusTypeCode.Complete) return;

			if (taskResult.ChannelTaskResults.PhaseNeurite != null)
				ChannelTaskResults.PhaseNeurite = new AlysChannelTaskResultState<IPhaseObject, INtNeuriteMetrics>(taskResult.ChannelTaskResults.PhaseNeurite);

			var colorNeurite = taskResult.ChannelTaskResults.ColorNeurite;
			if (colorNeurite != null)
			{
				ChannelTaskResults.ColorNeurite = new AlysChannelTaskResultState<IBasicColorObject, INtNeuriteMetrics>(colorNeurite);
				// A null background gives null bytes. A non-null background whose type is not
				// FiImageList<Fi16Gray> makes the cast throw.
				ColorNeuriteBackground = ((FiImageList<Fi16Gray>)colorNeurite.Background)?.ToByteArrayTiff();
				// The histogram list is stored by reference; it is not copied.
				ColorNeuriteBackgroundSubHistogram = colorNeurite.BackgroundSubHistogram;
			}

			var nucleus = taskResult.ChannelTaskResults.Nucleus;
			if (nucleus != null)
			{
				ChannelTaskResults.Nucleus = new AlysChannelTaskResultState<IBasicColorObject, INtNucleusMetrics>(nucleus);
				NucleusBackground = ((FiImageList<Fi16Gray>)nucleus.Background)?.ToByteArrayTiff();
				NucleusBackgroundSubHistogram = nucleus.BackgroundSubHistogram;
			}
		}
	}
}
