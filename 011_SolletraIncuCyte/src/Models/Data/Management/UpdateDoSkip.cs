using Solletra.IncuCyte.Models;

namespace Solletra.IncuCyte.Models.Data.Management
{
	/// <summary>
	/// The result of deciding if a DbUpdate spec should be applied/performed or skipped
	/// </summary>
	public class UpdateDoSkip
	{
		/// <summary>
		/// Factory method that says an update spec should be applied
		/// </summary>
		public static UpdateDoSkip Do(string aName)
		{
			// Names are not checked here, unlike UpdateDoSkipSet.Do and Skip, which assert them
			// first.
			return new UpdateDoSkip(aName, true);
		}

		/// <summary>
		/// Factory method that says an update spec should be skipped
		/// </summary>
		public static UpdateDoSkip Skip(string aName)
		{
			return new UpdateDoSkip(aName, false);
		}

		/// <summary>
		/// ctor!
		/// </summary>
		/// <param name="aName">must exist in dbo.DbUpdate.UpdateName as well as the Release Update</param>
		public UpdateDoSkip(string aName, bool aDidNotSkip)
		{
			UpdateName = aName;
			DidNotSkip = aDidNotSkip;
		}

		/// <summary>
		/// Gets the name of the update spec that was decided DO or SKIP
		/// </summary>
		public string UpdateName
		{
			get; private set;
		}

		/// <summary>
		/// Returns if the update spec decision was DO
		/// </summary>
		public bool DidNotSkip
		{
			get; private set;
		}

		/// <summary>
		/// Returns if the update spec decision was SKIP
		/// </summary>
		public bool Skipped
		{
			// This is derived, so it is always the opposite of DidNotSkip.
			get { return !DidNotSkip; }
		}

		/// <summary>
		/// Converts this object to a human-friendly string for logging or display
		/// </summary>
		/// <returns>e.g. "Did v2017.1a1"</returns>
		public override string ToString()
		{
			//		"Skipped v2017.1a1"
			var didOrSkip = DidNotSkip ? "Did" : "Skipped";
			// For example, a skipped "v2017.1a1" gives "Skipped v2017.1a1".
			return "{0} {1}".FormatSafe(didOrSkip, UpdateName);
		}
	}
}
