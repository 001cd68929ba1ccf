/*
 * Checks HasRequiredImageChannels for three job types. Scratch wound refuses colour 1 alone but
 * accepts phase. The basic analyzer accepts colour 1 but refuses an empty choice. NeuroTrack
 * refuses a single neurite selection flag on its own. A refusal returns Value false together with
 * a short description.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Creation;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Selections;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Xunit;

namespace Solletra.IncuCyte.Tests
{
    /// <summary>
    /// The launch-analysis wizard goes past its image-channel step only when the job type's
    /// required channels are among those chosen for analysis.
    /// </summary>
    public class AnalysisJobChannelRulesTests
    {
        private static ImageChannelSelections Basic(bool c1, bool phase)
        {
            // Only colour 1 and phase can be set here. The two middle basic flags stay false, and
            // the other two selection groups are null.
            return new ImageChannelSelections(new BasicChannelSelections(c1, false, false, phase), null, null);
        }

        [Fact]
        public void EachJobTypeRefusesAChannelChoiceItCannotAnalyse()
        {
            var scratchWound = JobTypeCode.ScratchWound.ToJobType();
            // Colour 1 without phase is the refused case, and its description is checked as well
            // as its Value.
            var refused = scratchWound.HasRequiredImageChannels(Basic(true, false), null);
            Assert.False(refused.Value);
            Assert.Equal("Missing required channels", refused.ShortDescription);
            Assert.True(scratchWound.HasRequiredImageChannels(Basic(false, true), null).Value);

            var basicAnalyzer = JobTypeCode.BasicAnalyzer.ToJobType();
            Assert.True(basicAnalyzer.HasRequiredImageChannels(Basic(true, false), null).Value);
            Assert.False(basicAnalyzer.HasRequiredImageChannels(Basic(false, false), null).Value);

            // A nucleus colour alone is not a neurite analysis.
            var nucleusOnly = new ImageChannelSelections(null, null, new NtChannelSelections(false, false, null, true, null, null));
            // In the one selection group that is set, only the fourth flag is true.
            Assert.False(JobTypeCode.NeuroTrack.ToJobType().HasRequiredImageChannels(nucleusOnly, null).Value);
        }
    }
}
