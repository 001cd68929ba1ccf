/*
 * Runs a queue of sequence processors one after another, each on its own background thread, and
 * turns their events into progress reports. The processor at the head of the queue stays queued
 * while it runs, so the handlers find it with Peek. It is dequeued only when it completes; its
 * filenames are then collected and its CarryOverData is passed to the next processor. After the
 * last completion the reporter gets the written files and the skipped frames; an error or a cancel
 * stops the chain instead.
 */
#region Using Directives

using Solletra.IncuCyte.Exports.Sequences;
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
#endregion

namespace Solletra.IncuCyte.Win.Exports.Sequences
{
	class SequenceProcessorManager
	{
		#region Private Variables
		private Thread _thread;
		private readonly int _sequenceCount;
		/// <summary>
		/// The head of the queue is the running processor, so Count is also the number of sequences
		/// not yet finished.
		/// </summary>
		private readonly Queue<ISequenceProcessor> _processors;

		private readonly ISequenceExportProgressReporter _reporter;
		private string _lastFilename = string.Empty;
		/// <summary>
		/// Collects filenames from every sequence, possibly with repeats; only the final report
		/// applies Distinct.
		/// </summary>
		private List<string> _writtenFilenames = new List<string>();
		private List<SequenceExportErrorFrame> _errorFrames = new List<SequenceExportErrorFrame>();
		#endregion
		#region Constructor
		public SequenceProcessorManager( IEnumerable<ISequenceProcessor> processors, ISequenceExportProgressReporter progressReporter )
		{
			SnAssert.NotNull( processors, progressReporter );

			_processors = new Queue<ISequenceProcessor>( processors );
			_sequenceCount = _processors.Count;

			_reporter = progressReporter;
			_reporter.CancelRequested += new SequenceCancelDelegate( CancelRequested );
		}
		#endregion
		#region Public Methods
		/// <summary>
		/// The first processor starts with no carry-over data; Queue.Peek throws
		/// InvalidOperationException if the processor list was empty.
		/// </summary>
		public void Start() => WriteNextMovie( null );
		#endregion
		#region Private Methods
		private void WriteNextMovie( object carryOverData )
		{
			var nextProcessor = _processors.Peek();
			var spec = nextProcessor.Spec;

			// The running processor is still queued, so with 3 sequences the first gives 3 - 3 = 0
			// and reads "sequence 1 of 3", and the second gives 3 - 2 = 1.
			var currentSequence = _sequenceCount - _processors.Count;
			var meta = StringExtensions.FormatSafe( "Creating sequence {0} of {1}: {2} image {3}", currentSequence + 1, _sequenceCount, spec.Area, spec.Site );
			_reporter.UpdateProgress( 0, spec.Times.Count, "Starting next sequence...", currentSequence, _sequenceCount, meta );

			nextProcessor.FrameAdded += FrameAdded;
			nextProcessor.SequenceErrored += MovieAborted;
			nextProcessor.SequenceCanceled += MovieCanceled;
			nextProcessor.SequenceCompleted += MovieCompleted;

			// Set before the thread starts, so the processor has the data left by the previous
			// sequence when it runs.
			nextProcessor.CarryOverData = carryOverData;
			_thread = new Thread( nextProcessor.Start );
			_thread.IsBackground = true;
			_thread.Name = "SequenceProcessorManager";
			_thread.Start();
		}

		private void MovieCompleted( object sender, EventArgs e )
		{
			if ( _processors.Count == 0 )
			{
				throw new InvalidOperationException( "Last Sequence Processor not found." );
			}

			var processor = _processors.Dequeue();
			processor.FrameAdded -= FrameAdded;
			processor.SequenceErrored -= MovieAborted;
			processor.SequenceCanceled -= MovieCanceled;
			processor.SequenceCompleted -= MovieCompleted;

			_writtenFilenames.AddRange( processor.Filenames );
			_lastFilename = _writtenFilenames.LastOrDefault();

			//	Write the next movie or notify UI we are done.
			if ( _processors.Count > 0 )
			{
				WriteNextMovie( processor.CarryOverData );
				return;
			}

			// Several names report a distinct count and the folder of the last file. Zero or one
			// name reports _lastFilename, which LastOrDefault leaves null when nothing was
			// written.
			if ( _writtenFilenames.Count() > 1 )
			{
				var directory = new FileInfo( _lastFilename );
				_reporter.Finished( _writtenFilenames.Distinct().Count(), directory.Directory.FullName, _errorFrames );
			}
			else
			{
				_reporter.Finished( _lastFilename, _errorFrames );
			}
		}

		private void MovieCanceled( object sender, EventArgs e ) => _reporter.ErrorAbort( "User canceled sequence creation." );

		private void MovieAborted( object sender, EventArgs e )
		{
			var processor = _processors.Peek();
			var spec = processor.Spec;

			//	Notify of the aborted movie.
			_reporter.ErrorAbort( StringExtensions.FormatSafe( "Sequence writing error for {0} image: {1}.", spec.Area, spec.Site ) );

			//	Unbind and abort.
			processor.FrameAdded -= FrameAdded;
			// The processor stays at the head of the queue and its completion handler is detached,
			// so the chain does not advance after an error.
			processor.SequenceCompleted -= MovieCompleted;
			processor.ErrorCancel();
		}

		private void FrameAdded( object sender, DateTime scan, int currentFrame, int totalFrames, int numberOfImagesPerFrame, bool skipped )
		{
			if ( skipped )
			{
				var processor = _processors.Peek();
				_errorFrames.Add( new SequenceExportErrorFrame( processor.Spec.VesselID, processor.Spec.JobID, scan, new IncuCyte.Models.Domain.Vessels.ImageSite( processor.Spec.Area, processor.Spec.Site ) ) );
			}
			var message = string.Empty;
			if ( numberOfImagesPerFrame == 1 )
			{
				message = StringExtensions.FormatSafe( "Writing image {0} of {1}: {2}.", currentFrame + 1, totalFrames, scan.ToString() );
			}
			else if ( numberOfImagesPerFrame > 1 )
			{
				var indexes = string.Empty;
				for ( int i = 0; i < numberOfImagesPerFrame; i++ )
				{
					if ( !string.IsNullOrEmpty( indexes ) )
					{
						indexes += ", ";
					}
					// Numbers images across the whole run: with 3 images per frame, currentFrame 2
					// lists 7, 8, 9 out of totalFrames * 3.
					indexes += ( currentFrame * numberOfImagesPerFrame + i + 1 ).ToString();
				}
				message = StringExtensions.FormatSafe( "Writing images {0} of {1}: {2}.", indexes, totalFrames * numberOfImagesPerFrame, scan.ToString() );
			}
			else
			{
				throw new UnexpectedCaseException();
			}

			_reporter.UpdateProgress( currentFrame + 1, totalFrames, message );
		}

		private void CancelRequested( ISequenceExportProgressReporter reporter )
		{
			// An empty queue means every sequence has already completed, so there is nothing to
			// abort.
			if ( _processors.Count == 0 )
			{
				return;
			}

			var processor = _processors.Peek();
			processor.FrameAdded -= FrameAdded;
			// Detaching these handlers before Abort keeps a late progress or completion event from
			// updating the report or starting the next sequence.
			processor.SequenceCompleted -= MovieCompleted;

			_reporter.UpdateProgress( 1, 1, "Canceling..." );
			processor.Abort();
		}
		#endregion
	}
}
