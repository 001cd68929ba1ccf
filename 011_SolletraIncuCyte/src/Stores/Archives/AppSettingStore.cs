/*
 * Reads application settings from the archive's repository for the IAppSettingStore interface.
 * Every property getter opens its own repository set with CreateRepoSet, reads one or two values,
 * and disposes the set before returning. Nothing is cached, so each read goes back to the
 * repository. The two archive size limits are the exception: they never touch the repository and
 * always throw.
 */
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Repositories.Locals;

namespace Solletra.IncuCyte.Stores.Archives
{
	public class AppSettingStore : ArchiveStoreBase, IAppSettingStore, IIcID
	{
		/// <summary>
		/// Shared message for both size-limit properties, which throw
		/// IcNotExpectedFunctionalityException instead of returning a number.
		/// </summary>
		const string ArchiveOfAnArchiveErrorMessage = "You cannot create an archive of an archive.";
		public AppSettingStore(ArchiveStoreSet aSet) :
			base(aSet)
		{
		}

		public JobProcessorAppSettings JobProcessorAppSettings
		{
			get
			{
				// Both values are read from the same open set before it is disposed, then wrapped
				// in one JobProcessorAppSettings.
				using (var set = CreateRepoSet())
				{
					var taskSeenCountLimit = set.AppSettings.JobProcessorTaskSeenCountLimit;
					var sleepAfterImageLoadException_ms = set.AppSettings.TaskProcessorSleepAfterImageLoadException_ms;
					return new JobProcessorAppSettings(taskSeenCountLimit, sleepAfterImageLoadException_ms);
				}
			}
		}

		public string ArchiveLatestDbUpdateOrWebServiceVersion
		{
			get
			{
				using (var set = CreateRepoSet())
				{
					return set.AppSettings.GetArchiveLatestDbUpdateOrWebServiceVersion(false);
				}
			}
		}

		public string SystemIdentifier
		{
			get
			{
				using (var set = CreateRepoSet())
				{
					return set.AppSettings.SystemIdentifier;
				}
			}
		}

		public long ArchiveHardSizeLimit => throw new IcNotExpectedFunctionalityException(ArchiveOfAnArchiveErrorMessage);

		public long ArchiveSoftSizeLimit => throw new IcNotExpectedFunctionalityException(ArchiveOfAnArchiveErrorMessage);

		public string ControllerMachineName
		{
			get
			{
				using (var set = CreateRepoSet())
				{
					return set.AppSettings.ControllerMachineName;
				}
			}
		}

		public string ControllerSerialNumber
		{
			get
			{
				using (var set = CreateRepoSet())
				{
					return set.AppSettings.ControllerSerialNumber;
				}
			}
		}

		public bool IsSolletraOwnedDevice
		{
			get
			{
				using (var set = CreateRepoSet())
				{
					return set.AppSettings.IsSolletraOwnedDevice();
				}
			}
		}
	}
}
