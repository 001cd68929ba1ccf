/*
 * Persistable form of SphTaskResult. The status is always copied, while channel data is stored
 * only for complete results. A color channel's state is written only when its labels, objects and
 * metrics are all present. Its background image and background histogram are stored in separate
 * fields, even when the channel state is skipped.
 */
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks
{
	public class SphTaskResultState : JobTaskResultState
	{
		public SphBrightFieldChannelTaskResultState BrightField;
		public SphColorChannelTaskResultState Color1;
		public ImageBytesAndFileTypeState C1Background;
		public List<uint> C1BackgroundSubHistogram;

		public SphColorChannelTaskResultState Color2;
		public ImageBytesAndFileTypeState C2Background;
		public List<uint> C2BackgroundSubHistogram;

		public SphTaskResultState()
		{
		}

		public SphTaskResultState(SphTaskResult result)
		{
			Status = result.Status.TypeCode;
			// A result that is not complete keeps only its status, and every channel field stays
			// null.
			if (Status != JobTaskStatusTypeCode.Complete) return;
			if (result.BrightField != null)
			{
				BrightField = new SphBrightFieldChannelTaskResultState(result.BrightField);
			}
			{ //Color1
				SphColorChannelTaskResult c = result.Color1;
				if (c != null)
				{
					// For example, if ColorObjects is null, Color1 stays null, but C1Background
					// and C1BackgroundSubHistogram are still filled from the channel.
					if (c.HasCompletePersistanceMaskItemSet)
					{
						Color1 = new SphColorChannelTaskResultState(c);
					}
					else
					{
						SnAssert.IsFalse(c.HasInconsistentPersistanceMaskItemSet);
					}
					if (c.Background != null) C1Background = ImageBytesAndFileTypeState.FromFi16GrayAndSaveFormat(c.Background, true);
					// Stores the same list reference, which may be null.
					C1BackgroundSubHistogram = c.BackgroundSubHistogram;
				}
			}
			{ //Color2
				// Follows the same rules as Color1, filling Color2, C2Background and
				// C2BackgroundSubHistogram.
				SphColorChannelTaskResult c = result.Color2;
				if (c != null)
				{
					if (c.HasCompletePersistanceMaskItemSet)
					{
						Color2 = new SphColorChannelTaskResultState(c);
					}
					else
					{
						SnAssert.IsFalse(c.HasInconsistentPersistanceMaskItemSet);
					}
					if (c.Background != null)
					{
						C2Background = ImageBytesAndFileTypeState.FromFi16GrayAndSaveFormat(c.Background, true);
					}
					C2BackgroundSubHistogram = c.BackgroundSubHistogram;
				}
			}
		}
	}
}
