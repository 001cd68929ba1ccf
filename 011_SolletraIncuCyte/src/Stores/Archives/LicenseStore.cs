/*
 * Answers license questions for the archive and records new license data. Every read opens a fresh
 * repository set, takes one value from its Licenses repository, and disposes the set, so this
 * class keeps no copy of any license value between calls. UpdateLicenses is the only write: it
 * stores the license bytes and signature under the current user's name, commits, and then resets
 * the store set's cache.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Solletra.IncuCyte.Models.Devices.Editions;

using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Acquisition;

using Solletra.IncuCyte.Repositories.Locals;

namespace Solletra.IncuCyte.Stores.Archives
{
	public class LicenseStore : ArchiveStoreBase, ILicenseStore
	{
		public LicenseStore (ArchiveStoreSet aSet) : base (aSet)
		{

		}

		public IcEdition IcEdition {
			get {
				using (var rs = CreateRepoSet ()) {
					return rs.Licenses.IcEdition;
				}
			}
		}

		public IEnumerable<AcquisitionType> ValidAcquisitionTypes {
			get {
				using (var rs = CreateRepoSet ()) {
					// ToArray converts every code to a domain type before the repository set is
					// disposed at the end of the using block.
					return rs.Licenses.ValidAcquisitionTypes.Select (code => code.ToAcquisitionType ()).ToArray ();
				}
			}
		}

		public IEnumerable<JobType> ValidJobTypes {
			get {
				using (var rs = CreateRepoSet ()) {
					return rs.Licenses.ValidJobTypes.Select (code => code.ToJobType ()).ToArray ();
				}
			}
		}

		public bool HasColorCubeLicense {
			get {
				using (var rs = CreateRepoSet ()) {
					return rs.Licenses.HasColorCubeLicense;
				}
			}
		}

		public bool IsLicensingValid {
			get {
				using (var rs = CreateRepoSet ()) {
					return rs.Licenses.IsLicensingValid;
				}
			}
		}

		public bool SnaAnyColorCapable {
			get {
				using (var rs = CreateRepoSet ()) {
					return rs.Licenses.SnaAnyColor;
				}
			}
		}

		public bool IsValidControllerUpdateLicense (DateTime updaterMajorReleaseDate)
		{
			using (var rs = CreateRepoSet ()) {
				return rs.Licenses.IsValidControllerUpdate (updaterMajorReleaseDate);
			}
		}

		public void UpdateLicenses (byte[] licenses, byte[] signature)
		{
			User u = StoreSet.Users ().Current;
			using (var rs = CreateRepoSet ()) {
				rs.Licenses.Update (licenses, signature, u.UserName);
				rs.Commit ();
			}
			// Reached only when Update and Commit both succeed, because an exception from either
			// skips this line.
			StoreSet.ResetCache ();
		}

	}
}
