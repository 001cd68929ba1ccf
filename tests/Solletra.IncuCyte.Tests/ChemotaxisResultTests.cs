/*
 * Checks that a top-and-bottom chemotaxis job, asked for the top colour-1 background, returns the
 * preprocessed images of the Color1Top result and not those of Color1Bottom. Color builds a
 * channel result with no objects, nulls in its middle arguments and the given image list.
 */
using Solletra.Drawing.DataBackedImages;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Xunit;

namespace Solletra.IncuCyte.Tests
{
    /// <summary>
    /// What a chemotaxis result hands the Deep View for each plane.
    /// </summary>
    public class ChemotaxisResultTests
    {
        private static ColorAlysChannelTaskResult<IBasicColorObject, IBasicColorMetrics> Color(AlysChannelTypeCode code, Fi16ImageList preProc)
        {
            return new ColorAlysChannelTaskResult<IBasicColorObject, IBasicColorMetrics>(code.ToColorAlysChannelType(), new IBasicColorObject[0], null, null, preProcImages: preProc);
        }

        [Fact]
        public void ATopAndBottomJobGivesTheTopPlanesImagesForATopBackgroundRequest()
        {
            // The cast gives the test the ChemoJobType on which GetBackgroundDataFromResult is
            // called.
            var jobType = (ChemoJobType)JobTypeCode.ChemotaxisTopBot.ToJobType();
            var top = new Fi16ImageList();
            var bottom = new Fi16ImageList();
            var result = new ChemoTaskResult(jobType);
            result.ChannelTaskResults.Color1Top = Color(AlysChannelTypeCode.C1, top);
            result.ChannelTaskResults.Color1Bottom = Color(AlysChannelTypeCode.C1Bottom, bottom);

            // Assert.Same compares references. Both lists are empty, so only identity can tell the
            // top list from the bottom one or from a copy.
            Assert.Same(top, jobType.GetBackgroundDataFromResult(result, new ChemoColor1TopBackgroundImageType(), null));
        }
    }
}
