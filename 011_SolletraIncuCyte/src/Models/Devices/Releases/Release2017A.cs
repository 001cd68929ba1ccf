/*
 * Concrete releases. Each has a parameterless constructor that passes its code and a version
 * string to IcRelease.
 */
using Solletra.IncuCyte.Models.Domain;

namespace Solletra.IncuCyte.Models.Devices.Releases
{
	public class Release2017A : IcRelease
	{
		/// <summary>
		/// The earlier releases use literal version strings, so their versions never change.
		/// </summary>
		public Release2017A() : base(IcReleaseCode.v2017A, new IncuCyteVersion("20171.1.6334.0")) { }
	}

	public class Release2017ARev1 : IcRelease
	{
		public Release2017ARev1() : base(IcReleaseCode.v2017ARev1, new IncuCyteVersion("20171.2.6415.0")) { }
	}

	public class Release2017ARev2 : IcRelease
	{
		public Release2017ARev2() : base(IcReleaseCode.v2017ARev2, new IncuCyteVersion("20171.3.6541.0")) { }
	}
    public class Release2018A : IcRelease
    {
        public Release2018A() : base(IcReleaseCode.v2018A, new IncuCyteVersion("20181.1.6598.0")) { }
    }

    public class Release2018ARev1 : IcRelease
    {
        public Release2018ARev1() : base(IcReleaseCode.v2018ARev1, new IncuCyteVersion("20181.2.6607.0")) { }
    }

    public class Release2018B : IcRelease
    {
        public Release2018B() : base(IcReleaseCode.v2018B, new IncuCyteVersion("20182.1.6767.0")) { }
    }

    public class Release2018C : IcRelease
    {
        public Release2018C() : base(IcReleaseCode.v2018C, new IncuCyteVersion("20183.1.6876.0")) { }
    }

    public class Release2019A : IcRelease
    {
        public Release2019A() : base(IcReleaseCode.v2019A, new IncuCyteVersion("20191.1.6976.0")) { }
    }

    public class Release2019B : IcRelease
    {
        public Release2019B() : base(IcReleaseCode.v2019B, new IncuCyteVersion("20192.1.7116.0")) { }
    }

    public class Release2020A : IcRelease
    {
        /// <summary>
        /// The third version part is computed when the object is constructed. With 7500 days it
        /// gives "20201.0.7500.0", so instances made on different days carry different versions.
        /// </summary>
        public Release2020A() : base(IcReleaseCode.v2020A, new IncuCyteVersion($"20201.0.{GetDaysSince1Jan2000()}.0")) { }
    }

    public class Release2020B : IcRelease
    {
        /// <summary>
        /// Same day-based build part as Release2020A, under the 20202 prefix.
        /// </summary>
        public Release2020B() : base(IcReleaseCode.v2020B, new IncuCyteVersion($"20202.0.{GetDaysSince1Jan2000()}.0")) { }
    }
}
