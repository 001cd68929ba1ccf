using Solletra.IncuCyte.Models.Domain.Archiving;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Stores
{
	/// <summary>
	/// Provides access to archives completed and stored on the device
	/// </summary>
	public interface IArchiveStore
		{
		/// <summary>
		/// Get the archive maps for all archives known to the device that are acessible for viewing
		/// </summary>
		/// <returns></returns>
		IEnumerable<ArchMap> GetDeviceAttachedArchMaps();

		/// <summary>
		/// Get the archive map for one archive known to the device
		/// </summary>
		/// <param name="deviceLocalArchiveUri"></param>
		/// <returns></returns>
		ArchMap GetDeviceAttachedArchMap(string deviceLocalArchiveUri);

		/// <summary>
		/// Get the total size of one archive known to the device
		/// </summary>
		/// <param name="deviceLocalArchiveUri"></param>
		/// <returns></returns>
		long GetDeviceAttachedArchiveSizeInBytes(string deviceLocalArchiveUri);

		/// <summary>
		/// Delete one archive
		/// </summary>
		/// <param name="deviceLocalArchiveUri"></param>
		void DeleteDeviceAttachedArchive(string deviceLocalArchiveUri);

		/// <summary>
		/// Get the text of the error report for one archive known to the device
		/// </summary>
		/// <param name="archiveDir"></param>
		/// <returns></returns>
		string GetDeviceAttachedErrorReport(string archiveDir);
		}
	}
