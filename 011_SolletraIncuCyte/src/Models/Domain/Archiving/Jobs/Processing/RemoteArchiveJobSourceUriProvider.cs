using System;
using Solletra.IncuCyte.IO;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing
{
	/// <summary>
	/// Class to hold access to web services serving up website content to be archived.
	/// </summary>
	public class RemoteArchiveJobSourceUriProvider : IArchiveJobSourceUriProvider
	{
		/// <summary>
		/// URL segments always use '/', whatever the local directory separator is.
		/// </summary>
		const char Separator = '/';

		private string DeviceDescriptor;

		private IcDirUriFrager DirFrager;

		public RemoteArchiveJobSourceUriProvider( string aDeviceDescriptor )
		{
			// The descriptor becomes the host part of every Uri, so it must not be null or empty.
			SnAssert.NotNullOrEmpty( aDeviceDescriptor );
			this.DeviceDescriptor = aDeviceDescriptor;

			DirFrager = new IcDirUriFrager();
		}

		/// <summary>
		/// Create source Uri.
		/// </summary>
		/// <param name="scanDateTime"></param>
		/// <param name="relativeFilename"></param>
		/// <returns></returns>
		public string CreateCopyScanDirUri( DateTime scanDateTime, string relativeFilename )
		{
			// <axis_address>/IncuCyteWS/Images/2012/02/26/170243/<Filename>
			string axisBaseAddress = "http://{0}/IncuCyteWS/Images/".FormatSafe( this.DeviceDescriptor );
			// The format places the separator between the date tail and the file name, giving base
			// + tail + "/" + file.
			string tail = DirFragmentFormer.Scan( Separator, scanDateTime );
			return "{1}{2}{0}{3}".FormatSafe( Separator, axisBaseAddress, tail, relativeFilename );
		}

		/// <summary>
		/// Create source Uri.
		/// </summary>
		/// <param name="scanDateTime"></param>
		/// <param name="vesselID"></param>
		/// <param name="relativeFilename"></param>
		/// <returns></returns>
		public string CreateCopyScanVesselDirUri( DateTime scanDateTime, int vesselID, string relativeFilename )
		{
			// <axis_address>/IncuCyteWS/Images/2012/02/26/170243/<Filename>
			string axisBaseAddress = "http://{0}/IncuCyteWS/Images/".FormatSafe( this.DeviceDescriptor );
			// This literal '/' matches Separator.
			string tail = DirFragmentFormer.ScanVessel( '/', scanDateTime, vesselID );
			return "{1}{2}{0}{3}".FormatSafe( Separator, axisBaseAddress, tail, relativeFilename );
		}

		/// <summary>
		/// Create source Uri.
		/// </summary>
		/// <param name="jobID"></param>
		/// <param name="scanDateTime"></param>
		/// <param name="relativeFilename"></param>
		/// <returns></returns>
		public string CreateCopyJobScanDirUri( int jobID, DateTime scanDateTime, string relativeFilename )
		{
			// <axis_address>/IncuCyteWS/Jobs/2012/02/26/170243/<Filename>
			string tail = DirFragmentFormer.JobScan( Separator, jobID, scanDateTime );
			// Jobs live under the "Jobs" root, not "Images".
			return "http://{0}/IncuCyteWS/Jobs/{1}{2}{3}".FormatSafe( this.DeviceDescriptor, tail, Separator, relativeFilename );
		}

		/// <summary>
		/// Create source Uri.
		/// </summary>
		/// <param name="jobID"></param>
		/// <param name="relativeFilename"></param>
		/// <returns></returns>
		public string CreateCopySwimDirUri( int jobID, string relativeFilename )
		{
			string tail = DirFragmentFormer.Swim( Separator, jobID );
			return "http://{0}/IncuCyteWS/Jobs/{1}{2}{3}".FormatSafe( this.DeviceDescriptor, tail, Separator, relativeFilename );
		}

		/// <summary>
		/// Create source Uri based on:  JobID.
		/// </summary>
		/// <param name="jobID"></param>
		/// <returns></returns>
		public string CreateCopyJobDbUri( int jobID )
		{
			// <axis_address>/IncuCyteWS/Jobs/Scratch_Wound/Anal/SCR_159/sdf/SCR_159.sdf

			string axisBaseAddress = "http://{0}/IncuCyteWS/Jobs/".FormatSafe( this.DeviceDescriptor );
			// The tail is the full relative path of the database file, so no separate file name is
			// appended.
			string tail = FileFragmentFormer.JobDb( '/', jobID );
			return "{0}{1}".FormatSafe( axisBaseAddress, tail );
		}
	}
}
