/*
 * Reads and writes the four security settings through the AppSettings of a repository set. Each
 * getter uses a set of its own, so reading all four costs four sets, and two reads can see
 * different saves. SaveSetting writes all four in one set with a single Commit.
 */
namespace Solletra.IncuCyte.Stores.Archives
{
	/// <summary>
	/// The security settings kept in the archive's own database; each call opens and disposes its
	/// own repository set.
	/// </summary>
	public class SecuritySettingStore : ArchiveStoreBase, ISecuritySettingStore
	{
		public SecuritySettingStore(ArchiveStoreSet aSet) : base(aSet)
		{
		}

		public int InactivityTimer
		{
			get { using (var set = CreateRepoSet()) return set.AppSettings.InactivityTimer; }
		}

		public int AutoLogOffTimer
		{
			get { using (var set = CreateRepoSet()) return set.AppSettings.AutoLogOffTimer; }
		}

		public bool AllowWinAuth
		{
			get { using (var set = CreateRepoSet()) return set.AppSettings.AllowWinAuth; }
		}

		public bool RequireWinAuth
		{
			get { using (var set = CreateRepoSet()) return set.AppSettings.RequireWinAuth; }
		}

		/// <summary>
		/// All four values are overwritten together. To change one, a caller passes the current
		/// values of the other three.
		/// </summary>
		public void SaveSetting(int inactivityTimer, int autoLogOffTimer, bool allowWinAuth, bool requireWinAuth)
		{
			using (var set = CreateRepoSet())
			{
				set.AppSettings.InactivityTimer = inactivityTimer;
				set.AppSettings.AutoLogOffTimer = autoLogOffTimer;
				set.AppSettings.AllowWinAuth = allowWinAuth;
				set.AppSettings.RequireWinAuth = requireWinAuth;
				set.Commit();
			}
		}
	}
}
