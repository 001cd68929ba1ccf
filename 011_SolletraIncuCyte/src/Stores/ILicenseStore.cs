using Solletra.IncuCyte.Models.Devices.Editions;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Jobs;
using System;

namespace Solletra.IncuCyte.Stores {
	/// <summary>
	/// Service for consumers to access company and license information about the IncuCyte device
	/// </summary>
	public interface ILicenseStore
		{
		/// <summary>
		/// What edition of the IncuCyte SN does this presently camera support?
		/// </summary>
		IcEdition IcEdition { get; }

		/// <summary>
		/// Gets the valid acquisition types for this camera
		/// </summary>
		IEnumerable<AcquisitionType> ValidAcquisitionTypes { get; }

		/// <summary>
		/// Gets the valid job types supported by this device for the current camera
		/// </summary>
		IEnumerable<JobType> ValidJobTypes { get; }

		/// <summary>
		/// Is some cameras color cube licensed for this device?
		/// </summary>
		bool HasColorCubeLicense { get; }

		/// <summary>
		/// Does this device have valid licensing?
		/// </summary>
		bool IsLicensingValid { get;}

        /// <summary>
        /// Checks whether or not a given license types allows the given updater release date
        /// </summary>
        /// <param name="updaterMajorReleaseDate"></param>
        /// <returns></returns>
        bool IsValidControllerUpdateLicense(DateTime updaterMajorReleaseDate);

		/// <summary>
		/// Update device lisences
		/// </summary>
		/// <param name="licenses"></param>
		/// <param name="signature"></param>
		void UpdateLicenses(byte[] licenses, byte[] signature);

		/// <summary>
		/// Does the device have at least one valid SNA color capable camera?
		/// </summary>
		/// <returns></returns>
		bool SnaAnyColorCapable { get; }
	}
}
