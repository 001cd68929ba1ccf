using System;
using System.IO;
using Solletra.IncuCyte.IO;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing
{
	/// <summary>
	/// File and folder sources on the local device.
	/// </summary>
	public class LocalArchiveJobSourceUriProvider : IArchiveJobSourceUriProvider
	{
		/// <summary>
		/// Sources are plain file system paths on this machine, not Uris, despite the method names.
		/// </summary>
		private SpecialIO SIO;

		public LocalArchiveJobSourceUriProvider()
		{
			SIO = SpecialIO.CreateForLocalDevice();
		}

		/// <summary>
		/// Create source Uri based on:  ScanDateTime
		/// </summary>
		/// <param name="scanDateTime"></param>
		/// <param name="relativeFilename"></param>
		/// <returns></returns>
		public string CreateCopyScanDirUri( DateTime scanDateTime, string relativeFilename )
		{
			// Path.Combine returns relativeFilename alone if it is rooted, which would escape the
			// scan folder.
			return Path.Combine( this.SIO.FormScanFolderPath( scanDateTime ), relativeFilename );
		}

		/// <summary>
		/// Create source Uri based on:  ScanDateTime and VesselID
		/// </summary>
		/// <param name="scanDateTime"></param>
		/// <param name="vesselID"></param>
		/// <param name="relativeFilename"></param>
		/// <returns></returns>
		public string CreateCopyScanVesselDirUri( DateTime scanDateTime, int vesselID, string relativeFilename )
		{
			return Path.Combine( this.SIO.FormScanVesselFolderPath( scanDateTime, vesselID ), relativeFilename );
		}

		/// <summary>
		/// Create source Uri based on:  JobID and ScanDateTime.
		/// </summary>
		/// <param name="jobID"></param>
		/// <param name="scanDateTime"></param>
		/// <param name="relativeFilename"></param>
		/// <returns></returns>
		public string CreateCopyJobScanDirUri( int jobID, DateTime scanDateTime, string relativeFilename )
		{
			return Path.Combine( this.SIO.FormAlysJobScanFolderPath( jobID, scanDateTime ), relativeFilename );
		}

		/// <summary>
		/// Create source Uri based on:  JobID.
		/// </summary>
		/// <param name="jobID"></param>
		/// <param name="relativeFilename"></param>
		/// <returns></returns>
		public string CreateCopySwimDirUri( int jobID, string relativeFilename )
		{
			// The SWIM files sit in a "SWIM" subfolder of the job folder.
			return Path.Combine( this.SIO.FormAlysJobFolderPath( jobID ), "SWIM", relativeFilename );
		}

		/// <summary>
		/// Create source Uri based on:  JobID.
		/// </summary>
		/// <param name="jobID"></param>
		/// <returns></returns>
		public string CreateCopyJobDbUri( int jobID )
		{
			// Unlike the directory tasks, the database path comes whole from the layout, with no
			// relative name.
			return SIO.FormAlysJobDbPath( jobID );
		}
	}
}
