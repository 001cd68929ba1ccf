/*
 * Holds a fixed set of instrument hardware configuration versions as static instances of a sealed
 * class with a private constructor, so no other instances can be made. Each instance has a version
 * number, a display name and a release date. Equality and hashing use only the version number and
 * the name, so the release date never affects a match. GetVersions finds the instances by
 * reflecting over the public fields and sorts them by name. GetMatchingLicenseVersion and the
 * feature checks build on that list and on the major version number.
 */
using System;
using System.Linq;
using System.Reflection;

namespace Solletra.IncuCyte.Win.Manufacturing
{
    /// <summary>
    ///     Enumerates all of the hardware configuration versions for an IncuCyte Instrument.
    /// </summary>
    public sealed class IcConfigurationVersion
    {
        /// <summary>
        /// Many entries share version 1.0, so the version number alone does not identify an entry
        /// and the name is what tells them apart.
        /// </summary>
        public static readonly IcConfigurationVersion
            Version2012A = new IcConfigurationVersion(new Version(1, 0), "Version 2012A",
                new DateTime(2012, 8, 30));

        public static readonly IcConfigurationVersion Version2012Ar1 = new IcConfigurationVersion(new Version(1, 0),
            "Version 2012A Rev1",
            new DateTime(2012, 8, 30));

        public static readonly IcConfigurationVersion Version2012Ar2 = new IcConfigurationVersion(new Version(1, 0),
            "Version 2012A Rev2",
            new DateTime(2012, 8, 30));

        public static readonly IcConfigurationVersion Version2012Ar3 = new IcConfigurationVersion(new Version(1, 0),
            "Version 2012A Rev3",
            new DateTime(2012, 8, 30));

        public static readonly IcConfigurationVersion Version2012Ar4 = new IcConfigurationVersion(new Version(1, 0),
            "Version 2012A Rev4",
            new DateTime(2012, 8, 30));

        public static readonly IcConfigurationVersion
            Version2013A = new IcConfigurationVersion(new Version(1, 0), "Version 2013A",
                new DateTime(2013, 2, 27));

        public static readonly IcConfigurationVersion Version2013Ar1 = new IcConfigurationVersion(new Version(1, 0),
            "Version 2013A Rev1",
            new DateTime(2013, 2, 27));

        public static readonly IcConfigurationVersion Version2013Ar2 = new IcConfigurationVersion(new Version(1, 0),
            "Version 2013A Rev2",
            new DateTime(2013, 2, 27));

        public static readonly IcConfigurationVersion Version2013Ar3 = new IcConfigurationVersion(new Version(1, 0),
            "Version 2013A Rev3",
            new DateTime(2013, 2, 27));

        public static readonly IcConfigurationVersion
            Version2013B = new IcConfigurationVersion(new Version(1, 0), "Version 2013B",
                new DateTime(2013, 11, 19));

        public static readonly IcConfigurationVersion Version2013Br1 = new IcConfigurationVersion(new Version(1, 0),
            "Version 2013B Rev1",
            new DateTime(2013, 11, 19));

        public static readonly IcConfigurationVersion Version2013Br2 = new IcConfigurationVersion(new Version(1, 0),
            "Version 2013B Rev2",
            new DateTime(2013, 11, 19));

        public static readonly IcConfigurationVersion
            Version2014A = new IcConfigurationVersion(new Version(2, 0), "Version 2014A",
                new DateTime(2014, 5, 9));

        /// <summary>
        /// This is the only entry with version 2.1, so a license version of 2.1 matches only this
        /// entry.
        /// </summary>
        public static readonly IcConfigurationVersion Version2014Ar1 = new IcConfigurationVersion(new Version(2, 1),
            "Version 2014A Rev1",
            new DateTime(2014, 5, 9));

        public static readonly IcConfigurationVersion Version2014Ar2 = new IcConfigurationVersion(new Version(2, 0),
            "Version 2014A Rev2",
            new DateTime(2014, 5, 9));

        public static readonly IcConfigurationVersion
            Version2015A = new IcConfigurationVersion(new Version(3, 0), "Version 2015A",
                new DateTime(2015, 2, 23));

        private IcConfigurationVersion(Version version, string name, DateTime releaseDate)
        {
            this.Name = name;
            this.Version = version;
            this.ReleaseDate = releaseDate;
        }

        public Version Version { get; private set; }

        public string Name { get; private set; }

        public DateTime ReleaseDate { get; private set; }

        /// <summary>
        /// This is reached only from Equals(object) after the type check, so other is never null
        /// here.
        /// </summary>
        private bool Equals(IcConfigurationVersion other)
        {
            return Equals(this.Version, other.Version) && string.Equals(this.Name, other.Name);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            return obj is IcConfigurationVersion && this.Equals((IcConfigurationVersion)obj);
        }

        public override int GetHashCode()
        {
            // The hash uses the same two members as Equals, so equal instances get equal hashes;
            // multiplying by 397 before the XOR keeps the version and name parts from cancelling
            // out.
            return ((this.Version != null ? this.Version.GetHashCode() : 0) * 397) ^
                   (this.Name != null ? this.Name.GetHashCode() : 0);
        }

        /// <summary>
        /// All 2012A and 2013A/B entries have major version 1 and return true; 2014A entries (2.x)
        /// and 2015A (3.0) return false.
        /// </summary>
        public bool IsPre2014()
        {
            return this.Version.Major < 2;
        }

        public static IcConfigurationVersion[] GetVersions(bool reverseSort = false)
        {
            // GetFields() with no arguments returns only public fields, and here every public
            // field is a static instance, so GetValue(null) and the cast succeed. Sorting by name
            // puts "Version 2012A" before "Version 2012A Rev1" because the shorter prefix sorts
            // first.
            var versions = typeof(IcConfigurationVersion).GetFields()
                .Select(field => (IcConfigurationVersion)@field.GetValue(null))
                .ToList()
                .OrderBy(name => name.Name)
                .ToArray();

            // With reverseSort the same name order is simply flipped.
            return reverseSort ? versions.Reverse().ToArray() : versions;
        }

        public override string ToString()
        {
            return this.Name;
        }

        /// <summary>
        /// Returns true for every version, as do SupportsAngio, SupportsScratchWound and
        /// SupportsColorCube.
        /// </summary>
        public bool SupportsNog()
        {
            return true;
        }

        public bool SupportsAngio()
        {
            return true;
        }

        public bool SupportsChemo()
        {
            // Needs a major version of at least 3, so only 2015A qualifies; every 2014A entry
            // (2.x) returns false.
            return this.Version.Major >= Version2015A.Version.Major;
        }

        public bool SupportsScratchWound()
        {
            return true;
        }

        public bool SupportsColorCube()
        {
            return true;
        }

        public static IcConfigurationVersion GetMatchingLicenseVersion(Version licenseFileVersion)
        {
            // Find the first configuration version matching the version number in the license file...
            return
                GetVersions()
                    .Where(v => Equals(v.Version, licenseFileVersion))
                    .FirstOrDefault();
        }
    }
}
