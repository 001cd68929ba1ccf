/*
 * Turns lists of relative file names into pairs of source and destination names for archive
 * copying. Each public method asks the destination SpecialIO for one archive folder and makes sure
 * that folder ends with a directory separator. It then wraps the folder in a Uri and pairs every
 * file with a source string from the IArchiveJobSourceUriProvider and a destination resolved
 * against that base Uri. Only the provider decides the form of the source, so the same collector
 * works for any provider, while the destination always comes from the archive SpecialIO.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.IO;
using Solletra.IO;
using System.IO;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing
{
	public class ArchiveJobProcessorUriPairCollector
	{
		/// <summary>
		/// Supplies the source side of every pair and is set once in the constructor.
		/// </summary>
		private IArchiveJobSourceUriProvider SourceUriProvider;

		private SpecialIO DestinationSIO;

		/// <summary>
		/// Builds the destination SpecialIO from an archive directory with
		/// SpecialIO.CreateForArchive, then goes through the main constructor and its checks.
		/// </summary>
		public ArchiveJobProcessorUriPairCollector( IArchiveJobSourceUriProvider source, string archiveDir )
			: this( source, SpecialIO.CreateForArchive( archiveDir ) )
		{
		}

		public ArchiveJobProcessorUriPairCollector( IArchiveJobSourceUriProvider source, SpecialIO destination )
		{
			// Both collaborators go through SnAssert.NotNull before being stored, because every
			// task method dereferences them.
			SnAssert.NotNull( source, destination );
			this.SourceUriProvider = source;
			this.DestinationSIO = destination;
		}

		/// <summary>
		/// Construct pairs of (SourceFileNameDestinationFileName) of files to be archived.
		/// </summary>
		/// <param name="scanDateTime"></param>
		/// <param name="relativeFileNames"></param>
		/// <returns></returns>
		public IEnumerable<SourceFileNameDestinationFileName> CopyScanDirTask( DateTime scanDateTime, List<string> relativeFileNames )
		{
			string root = DestinationSIO.FormScanFolderPath( scanDateTime );
			root = EnsureFinalDirSeparator( root );
			Uri baseDestinationUri = new Uri( root );

			// Select is deferred. The destination base is fixed now, but the provider is called
			// only when the result is enumerated, again on every enumeration, and those calls see
			// any later change to relativeFileNames. An empty list yields an empty sequence.
			return relativeFileNames
				.Select( file => CreateCopyScanDirUris( scanDateTime, baseDestinationUri, file ) );
		}

		private SourceFileNameDestinationFileName CreateCopyScanDirUris( DateTime sdt, Uri baseDestinationUri, string relativeFilename )
		{
			var source = SourceUriProvider.CreateCopyScanDirUri( sdt, relativeFilename );
			// The destination is the string form of the absolute Uri rather than a plain path,
			// while the source is whatever string the provider returns.
			var destination = new Uri( baseDestinationUri, relativeFilename ).ToString();
			return new SourceFileNameDestinationFileName( source, destination );
		}

		private string EnsureFinalDirSeparator( string s )
		{
			// An empty string makes Last() throw InvalidOperationException, and only
			// Path.DirectorySeparatorChar counts as already terminated.
			if ( s.Last() == Path.DirectorySeparatorChar )
			{
				return s;
			}
			else
			{
				return s + Path.DirectorySeparatorChar;
			}
		}

		/// <summary>
		///  Construct pairs of (SourceFileNameDestinationFileName) of files to be archived.
		/// </summary>
		/// <param name="scanDateTime"></param>
		/// <param name="vesselID"></param>
		/// <param name="relativeFileNames"></param>
		/// <returns></returns>
		public IEnumerable<SourceFileNameDestinationFileName> CopyScanVesselDirTask( DateTime scanDateTime, int vesselID, List<string> relativeFileNames )
		{
			// Follows the same steps as CopyScanDirTask, but the base is the vessel folder for
			// this scan time.
			string root = DestinationSIO.FormScanVesselFolderPath( scanDateTime, vesselID );
			root = EnsureFinalDirSeparator( root );
			Uri baseDestinationUri = new Uri( root );

			return relativeFileNames
				.Select( file => CreateCopyScanVesselDirUris( scanDateTime, vesselID, baseDestinationUri, file ) );
		}

		private SourceFileNameDestinationFileName CreateCopyScanVesselDirUris( DateTime scanDateTime, int vesselID, Uri baseDestinationUri, string relativeFilename )
		{
			var source = SourceUriProvider.CreateCopyScanVesselDirUri( scanDateTime, vesselID, relativeFilename );
			var destination = new Uri( baseDestinationUri, relativeFilename ).ToString();

			return new SourceFileNameDestinationFileName( source, destination );
		}

		/// <summary>
		/// Construct pairs of (SourceFileNameDestinationFileName) of files to be archived.
		/// </summary>
		/// <param name="jobID"></param>
		/// <param name="scanDateTime"></param>
		/// <param name="relativeFileNames"></param>
		/// <returns></returns>
		public IEnumerable<SourceFileNameDestinationFileName> CopyJobScanDirTask( int jobID, DateTime scanDateTime, List<string> relativeFileNames )
		{
			string root = DestinationSIO.FormAlysJobScanFolderPath( jobID, scanDateTime );
			root = EnsureFinalDirSeparator( root );
			Uri baseDestinationUri = new Uri( root );

			return relativeFileNames
				.Select( file => CreateCopyJobScanDirUris( jobID, scanDateTime, baseDestinationUri, file ) );
		}

		private SourceFileNameDestinationFileName CreateCopyJobScanDirUris( int jobID, DateTime sdt, Uri baseDestinationUri, string relativeFilename )
		{
			var source = SourceUriProvider.CreateCopyJobScanDirUri( jobID, sdt, relativeFilename );
			var destination = new Uri( baseDestinationUri, relativeFilename ).ToString();
			return new SourceFileNameDestinationFileName( source, destination );
		}

		/// <summary>
		/// Construct pairs of (SourceFileNameDestinationFileName) of files to be archived.
		/// </summary>
		/// <param name="jobID"></param>
		/// <param name="relativeFileNames"></param>
		/// <returns></returns>
		public IEnumerable<SourceFileNameDestinationFileName> CopySwimDirTask( int jobID, List<string> relativeFileNames )
		{
			string root = DestinationSIO.FormScratchWoundInitialMaskFolderPath( jobID );
			root = EnsureFinalDirSeparator( root );
			Uri baseDestinationUri = new Uri( root );

			return relativeFileNames
				.Select( file => CreateCopySwimDirUris( jobID, baseDestinationUri, file ) );
		}

		private SourceFileNameDestinationFileName CreateCopySwimDirUris( int jobID, Uri baseDestinationUri, string relativeFilename )
		{
			var source = SourceUriProvider.CreateCopySwimDirUri( jobID, relativeFilename );
			var destination = new Uri( baseDestinationUri, relativeFilename ).ToString();
			return new SourceFileNameDestinationFileName( source, destination );
		}

		/// <summary>
		/// Construct a pair of (SourceFileNameDestinationFileName) of files to be archived.
		/// </summary>
		/// <param name="jobID"></param>
		/// <returns></returns>
		public SourceFileNameDestinationFileName CopyJobDbTask( int jobID )
		{
			// Unlike the list methods, this builds exactly one pair, eagerly, for the job
			// database.
			string root = DestinationSIO.FormAlysJobFolderPath( jobID );
			root = EnsureFinalDirSeparator( root );
			Uri baseDestinationUri = new Uri( root );
			return CreateCopyJobDbUris( jobID, baseDestinationUri );
		}

		private SourceFileNameDestinationFileName CreateCopyJobDbUris( int jobID, Uri baseDestinationUri )
		{
			var source = SourceUriProvider.CreateCopyJobDbUri( jobID );
			// The destination file name is fixed as AlysJobDB.sdf inside the job folder, whatever
			// name the source string carries.
			var destination = new Uri( baseDestinationUri, "AlysJobDB.sdf" ).ToString();
			return new SourceFileNameDestinationFileName( source, destination );
		}
	}
}
