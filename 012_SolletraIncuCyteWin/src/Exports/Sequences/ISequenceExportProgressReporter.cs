/*
 * Progress reporting for sequence exports. The six-argument UpdateProgress adds the sequence index
 * and count to the per-frame values. Finished has a folder-and-count form and a single-file form,
 * and both carry the error frames. CancelRequested passes the reporter itself, so a handler knows
 * which reporter raised it.
 */
using System.Collections.Generic;

using Solletra.IncuCyte.Exports.Sequences;

namespace Solletra.IncuCyte.Win.Exports.Sequences
{
    public delegate void SequenceCancelDelegate( ISequenceExportProgressReporter reporter );

    public interface ISequenceExportProgressReporter
    {
        event SequenceCancelDelegate CancelRequested;
        void UpdateProgress( int currentFrame, int currentSequenceFrameCount, string frameStatus, int currentSequence, int sequenceCount, string overallStatus );
        void UpdateProgress( int currentFrame, int currentSequenceFrameCount, string frameStatus );
        void Finished(int sequenceCount, string folderPath, List<SequenceExportErrorFrame> errorFrames);
        void Finished(string filename, List<SequenceExportErrorFrame> errorFrames);
        void ErrorAbort( string message );
    }
}
