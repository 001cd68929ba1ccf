/*
 * Describes an estimation input: an image size plus one per-channel flag record for each of C1, C2
 * and Phase. The two factories assert the image size and build all three channel records, either
 * from given neurite flags or all set to false. The public constructor does not check the image
 * size, and it replaces any null channel with a false-flag record, so C1, C2 and Phase are never
 * null.
 */
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Models.Domain.Jobs.Processing.TaskDurationEstimation
{
    public class TaskDurationEstimatorChannelSpec
    {
        public TaskDurationEstimatorChannelSpec(bool aIsNeurites)
        {
            IsNeurites = aIsNeurites;
        }

        public bool IsNeurites { get; private set; }
    }

    public class TaskDurationEstimatorSpec
    {

        /// <summary>
        /// Each flag maps to the channel in the same position, so (size, true, false, false) marks
        /// only C1.
        /// </summary>
        public static TaskDurationEstimatorSpec CreateNT(ImageSize imageSize, bool aC1Neurites, bool aC2Neurites, bool aPhaseNeurites)
        {
			SnAssert.NotNull(imageSize);
            return new TaskDurationEstimatorSpec(imageSize,
                new TaskDurationEstimatorChannelSpec(aC1Neurites),
                new TaskDurationEstimatorChannelSpec(aC2Neurites),
                new TaskDurationEstimatorChannelSpec(aPhaseNeurites));
        }

        public static TaskDurationEstimatorSpec CreateNonNT(ImageSize imageSize)
        {
            SnAssert.NotNull(imageSize);
            return new TaskDurationEstimatorSpec(imageSize,
                new TaskDurationEstimatorChannelSpec(false),
                new TaskDurationEstimatorChannelSpec(false),
                new TaskDurationEstimatorChannelSpec(false));
        }

        public TaskDurationEstimatorSpec(ImageSize imageSize, TaskDurationEstimatorChannelSpec aC1, TaskDurationEstimatorChannelSpec aC2, TaskDurationEstimatorChannelSpec aPhase)
        {
            ImageSize = imageSize;
            C1 = Ensure(aC1);
            C2 = Ensure(aC2);
            Phase = Ensure(aPhase);
        }

        /// <summary>
        /// Substitutes a record with IsNeurites false for a missing channel, so readers need no
        /// null checks.
        /// </summary>
        private TaskDurationEstimatorChannelSpec Ensure(TaskDurationEstimatorChannelSpec val)
        {
            return val == null ? new TaskDurationEstimatorChannelSpec(false) : val;
        }

        public TaskDurationEstimatorChannelSpec C1 { get; private set; }
        public TaskDurationEstimatorChannelSpec C2 { get; private set; }
        public TaskDurationEstimatorChannelSpec Phase { get; private set; }
        public ImageSize ImageSize { get; private set; }
    }
}
