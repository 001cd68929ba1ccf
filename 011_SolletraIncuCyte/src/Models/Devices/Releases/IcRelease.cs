using Solletra.OSes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Devices.Releases;

namespace Solletra.IncuCyte.Models.Devices.Releases
{
	/// <summary>
	/// An abstract base for release descriptors, where each subclass binds one IcReleaseCode to an
	/// IncuCyteVersion.
	/// </summary>
	public abstract class IcRelease : EnumClass
	{
		
		/// <summary>
		/// Converts each code from AllCodes through ToIcRelease on every enumeration.
		/// </summary>
		public static IEnumerable<IcRelease> All => AllCodes.Select(x => x.ToIcRelease());

        public static IEnumerable<IcReleaseCode> AllCodes => TypeHelper.GetAllEnumValsExcept0<IcReleaseCode>();

		protected IcRelease(IcReleaseCode code, IncuCyteVersion appVersion)
		{
			Code = code;
            AppVersion = appVersion;
		}

        public IcReleaseCode Code
        {
            get;
        }

        public IncuCyteVersion AppVersion
        {
            get;
        }

        public static int GetDaysSince1Jan2000()
        {
            DateTime start = new DateTime(2000, 1, 1, 0, 0, 0);
            // Whole days from the fixed start to local now, with any fraction truncated, so 7000.9
            // days gives 7000.
            return (int)(DateTime.Now - start).TotalDays;
        }
    }
}
