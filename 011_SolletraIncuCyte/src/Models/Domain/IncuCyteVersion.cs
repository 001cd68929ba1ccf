/*
 * Wraps System.Version in a product-specific scheme. Major is the release year followed by one
 * month digit, and Minor is the release kind: 0 beta, 1 production base, 2–99 production revision,
 * 100 and up alpha. Static parsers build versions from description text, and Description and
 * MajorDescription turn them back into text. Comparison and release-kind members feed the rules
 * for valid updates and for whether a GUI may connect to a session or open an archive. Only the
 * wrapped Version is serialized to JSON, and a registry lookup finds the executable installed for
 * a version.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Solletra.Collections;
using Solletra.SystemNamespaceExtensions;
using Solletra.Validation;
using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.Archives;
using Solletra.IncuCyte.Models.Domain.Archiving.Versioning;
using Solletra.IncuCyte.Models.Devices;
using Microsoft.Win32;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.Models.Domain
{ 
    [JsonObject(MemberSerialization.OptIn)]
    public class IncuCyteVersion : IComparable
    {
        /// <summary>
        /// Only this field is serialized, as "v" in dotted text, and the JsonConstructor below
        /// restores it by matching its parameter name.
        /// </summary>
        [JsonProperty("v")]
        [JsonConverter(typeof (Newtonsoft.Json.Converters.VersionConverter))]
        private Version _version;

        /// <summary>
        /// Parses text such as "2022A Rev3": characters 2–3 give the year, character 4 a month
        /// letter, and an optional marker sets Minor. Worked example: 22+2000=2022, 'A' (65)−64=1,
        /// "rev" then 3 gives 3+1=4, so the result is 20221.4.0.0, whose Description is again
        /// "2022A Rev3".
        /// </summary>
        public static IncuCyteVersion FromVersionDescription(string versionDescription)
        {
            SnAssert.NotNullOrEmpty(versionDescription);
            // Splitting on either CR or LF keeps only the first line.
            string matchingString = versionDescription.Split("\r\n".ToCharArray()).FirstOrDefault();
            int year;
            // The line needs four characters for this Substring, and a fifth once the year parses,
            // or these reads throw.
            if (!Int32.TryParse(matchingString.Substring(2, 2), out year))
            {
                // When characters 2–3 are not a number, the running assembly's Major and Minor are
                // used, with Build and Revision 0.
                Version asmVersion = Assembly.GetExecutingAssembly().GetName().Version;
                return new IncuCyteVersion(new Version(asmVersion.Major, asmVersion.Minor, 0, 0));
            }

            char[] versionChars = matchingString.ToCharArray();

            year = year + 2000;
            int month = versionChars[4] - 64;
            int revision;
            // Alpha, beta and dev markers all give Minor 0 and are tested before "rev", so "Beta
            // Rev2" also gives 0.
            if (matchingString.ToLower().Contains("alpha") || matchingString.ToLower().Contains("beta") || matchingString.ToLower().Contains("dev"))
            {
                revision = 0;
            }
            else if (matchingString.ToLower().Contains("rev"))
            {
                int startIndex = matchingString.ToLower().IndexOf("rev") + 3;
                // Every non-digit after "rev" is removed, so later digits join the number, and
                // int.Parse throws if none remain. Adding 1 turns Rev3 into Minor 4, and Rev0 into
                // the base release, Minor 1.
                revision = int.Parse(Regex.Replace(matchingString.Substring(startIndex, matchingString.Length - startIndex), "[^0-9]", string.Empty)) + 1;
            }
            else
            {
                revision = 1;
            }

            // Year and month are concatenated into Major, so 2022 and 1 give 20221.
            return new IncuCyteVersion("{0}{1}.{2}.0.0".FormatSafe(year, month, revision));
        }

        public static IncuCyteVersion FromUpdateVersionDescription(string updateVersionDescription)
        {
            SnAssert.NotNullOrEmpty(updateVersionDescription);
            // Keeps the first five characters, so "2022A Rev3" becomes "2022A" and parses to
            // 20221.1.0.0; shorter text makes Substring throw.
            updateVersionDescription = updateVersionDescription.Substring(0, 5);
            return FromVersionDescription(updateVersionDescription);
        }

        /// <summary>
        /// Decides from the two release kinds whether updaterVersion may replace currentVersion;
        /// Build and Revision take no part.
        /// </summary>
        public static bool IsValidUpdateVersion(IncuCyteVersion updaterVersion, IncuCyteVersion currentVersion)
        {
            if (updaterVersion.IsAlphaRelease)
            {
                // An alpha may only replace an alpha in the same hundred band of Minor (150 over
                // 120 are both band 1), with Major and Minor each no lower.
                return currentVersion.IsAlphaRelease && updaterVersion.Details.Minor/100 == currentVersion.Details.Minor/100 && updaterVersion.Details.Major >= currentVersion.Details.Major && updaterVersion.Details.Minor >= currentVersion.Details.Minor;
            }

            if (currentVersion.IsAlphaRelease)
            {
                return false; //Can never alpha go to a beta/production release.
            }

            if (updaterVersion.IsProductionBaseRelease || updaterVersion.IsBetaRelease)
            {
                // Over another beta or base release an equal Major is enough; over a revision,
                // Major must be higher, so 20221.1 cannot replace 20221.3.
                return (currentVersion.IsProductionBaseRelease || currentVersion.IsBetaRelease) ? updaterVersion.Details.Major >= currentVersion.Details.Major : updaterVersion.Details.Major > currentVersion.Details.Major;
            }
            
            // The updater is now a revision: a higher Major, or the same Major with Minor no
            // lower, is accepted, e.g. 20221.4 over 20221.3.
            return updaterVersion.Details.Major > currentVersion.Details.Major || (updaterVersion.Details.Major == currentVersion.Details.Major && updaterVersion.Details.Minor >= currentVersion.Details.Minor);            
        }

        public static string CreateConnectingToSessionRequiresVersionNClientMessage(IncuCyteVersion clientVersion, WebServiceVersion session, string sessionDescriptor, IncuCyteVersion minClientVersion, string clientTypeDescription)
        {
            // minClientVersion is the requirement when set, otherwise the session's own version.
            IncuCyteVersion reqVersion = minClientVersion ?? session;
            // A non-production client on the session's Major is told it needs a production build,
            // e.g. "requires a production 2022A Rev3 GUI." when clientTypeDescription is "GUI".
            string reqText = (!clientVersion.IsProductionRelease && clientVersion.MajorMatch(session) ? "production " : "") + reqVersion.Description;
            return "Connecting to '" + sessionDescriptor + "' requires a " + reqText + " " + clientTypeDescription + ".";
        }

        public IncuCyteVersion(string versionString)
        {
            versionString = versionString ?? "1.0.0.0";
            _version = new Version(versionString);
        }

        [JsonConstructor]
        public IncuCyteVersion(Version v)
        {
            // Stored as given, with no null check.
            _version = v;
        }

        public Version Details
        {
            get { return _version; }
        }

        public override string ToString()
        {
            return Description;
        }

        public bool IsEqualTo(IncuCyteVersion version)
        {
            // Revision is not compared; a null argument gives false.
            return version != null && (Details.Major == version.Details.Major && Details.Minor == version.Details.Minor && Details.Build == version.Details.Build);
        }

        /// <summary>
        /// Compares Major, then Minor, then Build, ignoring Revision unlike CompareTo; null gives
        /// false.
        /// </summary>
        public bool IsEqualToOrNewerThan(IncuCyteVersion version)
        {
            if (version == null)
                return false;

            if (Details.Major == version.Details.Major)
            {
                if (Details.Minor == version.Details.Minor)
                    return 0 <= Details.Build.CompareTo(version.Details.Build);
                else
                    return 0 < Details.Minor.CompareTo(version.Details.Minor);
            }
            else
                return 0 < Details.Major.CompareTo(version.Details.Major);
        }

        public bool IsNewerThan(IncuCyteVersion v)
        {
            // CompareTo ranks null as older, so IsNewerThan(null) returns true.
            return 0 < CompareTo(v);
        }

        /// <summary>
        /// Each non-negative Minor falls in exactly one release kind: 0 beta, 1 production base,
        /// 2–99 production revision, 100 and above alpha.
        /// </summary>
        public bool IsProductionRelease
        {
            get {
                return IsProductionBaseRelease || IsProductionRevisionRelease; }
        }
        public bool IsProductionBaseRelease
        {
            get { return Details.Minor == 1; }
        }
        public bool IsProductionRevisionRelease
        {
            get { return Details.Minor > 1 && Details.Minor < 100; }
        }
        public bool IsBetaRelease
        {
            get { return Details.Minor == 0; }
        }
        public bool IsAlphaRelease
        {
            get { return Details.Minor >= 100; }
        }

        public bool MajorMatch(IncuCyteVersion version)
        {
            if (version == null)
                return false;

            return Details.Major == version.Details.Major;
        }

        public bool MajorAndMinorMatch(IncuCyteVersion version)
        {
            if (version == null)
                return false;

            return Details.Major == version.Details.Major && Details.Minor == version.Details.Minor;
        }

        /// <summary>
        /// Both bounds must be non-null; the range test itself is the Version extension method of
        /// the same name.
        /// </summary>
        public bool IsBetweenInclusiveAndIsSameMajor(IncuCyteVersion v1, IncuCyteVersion v2)
        {
            if (v1 == null || v2 == null)
                return false;

            return Details.IsBetweenInclusiveAndIsSameMajor(v1.Details, v2.Details);
        }

        public bool CheckGuiVersionInstalledBasedOnRegistry()
        {
            // File.Exists returns false for the null path that a missing registry entry produces.
            return File.Exists(GetExePathFromRegistryForThisVersion());
        }
        public string GetExePathFromRegistryForThisVersion()
        {
            string baseKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\Ixtera\IncuCyte S3";
            // Each version has its own subkey named by its Description, e.g. "2022A Rev3".
            string versionKey = Path.Combine(baseKey, Description);
            const string value = "InstallPath";
            const string defaultValue = "";
            // Registry.GetValue returns null for a missing key and the empty default for a missing
            // value, and both become null below.
            string path = (Registry.GetValue(versionKey, value, defaultValue) ?? defaultValue).ToString();
            return path == defaultValue ? null : Path.Combine(path, "IncuCyte.exe");
        }

        /// <summary>
        /// Gives text such as "2022A", "2022A Beta" or "2022A Rev3" (Minor 4). For alphas it gives
        /// a band prefix plus Minor, e.g. Minor 250 gives "ATP R&amp;D Alpha (250)".
        /// </summary>
        public string Description
        {
            get
            {
                int minorVernumber = this.Details.Minor;
                if (IsAlphaRelease)
                {
                    // Minor 600 and above keeps this plain prefix.
                    string prefix = "R&D";
                    if (minorVernumber <= 199)
                    {
                        prefix = "SSA R&D";
                    }
                    else if (minorVernumber <= 299)
                    {
                        prefix = "ATP R&D";
                    }
                    else if (minorVernumber <= 399)
                    {
                        prefix = "Multi Spheroid R&D";
                    }
                    else if (minorVernumber <= 499)
                    {
                        prefix = "EX R&D";
                    }
                    else if (minorVernumber <= 599)
                    {
                        prefix = "Organoid QC R&D";
                    }

                    return $"{prefix} Alpha ({minorVernumber})";
                }

                var sb = new StringBuilder();
                AppendMajorDescription(sb);

                if (IsBetaRelease)
                {
                    sb.Append(" Beta");
                }
                else if (!IsProductionBaseRelease)
                {
                    // The shown revision is Minor minus 1, so Minor 2 reads "Rev1".
                    int rev = minorVernumber - 1;
                    sb.AppendFormat(" Rev{0}", rev);
                }

                return sb.ToString();
            }
        }

        /// <summary>
        /// Writes every digit of Major but the last, then that last digit as a letter (1 becomes
        /// 'A'), so 20221 gives "2022A".
        /// </summary>
        private void AppendMajorDescription(StringBuilder sb)
        {
            string major = Details.Major.ToString();
            string year = major.Substring(0, major.Length - 1);
            sb.Append(year);
            char month = (char)(int.Parse(major.Substring(major.Length - 1, 1)) + 64);
            sb.Append(month);
        }

        public string MajorDescription
        {
            get
            {
                var sb = new StringBuilder();
                AppendMajorDescription(sb);
                return sb.ToString();
            }
        }

        /// <summary>
        /// Orders by Major, Minor, Build and then Revision, and anything that is not an
        /// IncuCyteVersion, null included, counts as older. Version stores a missing Build or
        /// Revision as -1, so "1.0" sorts before "1.0.0".
        /// </summary>
        public int CompareTo(object obj)
        {
            IncuCyteVersion version = obj as IncuCyteVersion;
            if (version == null)
                return 1;

            Version myVersion = Details;
            Version otherVersion = version.Details;

            if (myVersion.Major == otherVersion.Major)
            {
                if (myVersion.Minor == otherVersion.Minor)
                {
                    if (myVersion.Build == otherVersion.Build)
                    {
                        return myVersion.Revision.CompareTo(otherVersion.Revision);
                    }
                    return myVersion.Build.CompareTo(otherVersion.Build);
                }
                return myVersion.Minor.CompareTo(otherVersion.Minor);
            }
            return myVersion.Major.CompareTo(otherVersion.Major);
        }

        /// <summary>
        /// For a beta or alpha session, an alpha GUI needs the same Major and Minor, and a beta GUI
        /// needs the same Major and a beta session. For a production session, a production GUI must
        /// lie between minRequiredGuiVersion and the session, inclusive and on the same Major, so a
        /// null minimum never connects.
        /// </summary>
        public static bool Connectable(IncuCyteVersion gui, WebServiceVersion session, IncuCyteVersion minRequiredGuiVersion)
        {
            SnAssert.NotNull(gui, session);

            DescribedBooleanResult result = DescribedBooleanResult.CreateSuccessNullDescriptions();

            if (!session.IsProductionRelease)
            {
                if (gui.IsAlphaRelease && gui.MajorAndMinorMatch(session))
                {
                    return true;
                }
                if (gui.IsBetaRelease && gui.MajorMatch(session))
                {
                    if (session.IsBetaRelease || session.IsProductionBaseRelease)
                    {
                        return true;
                    }
                }

                return false;
            }

            if (gui.IsProductionRelease && gui.IsBetweenInclusiveAndIsSameMajor(minRequiredGuiVersion, session))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Classifies whether the GUI can open the archive or demo and, if not, builds the dialog
        /// title, text and details. Differing Majors are settled by version alone, and equal Majors
        /// by the archive's database update state.
        /// </summary>
        public static ArchConnectableResult ArchConnectable(IncuCyteVersion gui, string archName, ArchiveWebServiceVersion arch, bool isDemo, DirectoryInfo archiveDirectory)
        {
            SnAssert.NotNull(gui, arch);

            string targetLabel = isDemo ? "demo" : "archive";
            string targetName = isDemo ? "Demo" : "Archive";

            ArchConnectResultValue? archResult;

            ArchiveDbSetUpdater archiveDbSetUpdater = new ArchiveDbSetUpdater(archiveDirectory.FullName);
            // Fetched first because the not-updatable result lists these ids even when the Majors
            // differ.
            List<string> missingDbIds = archiveDbSetUpdater.GetAppliedUpdatesNotInSpecs();
            
            if (!gui.MajorMatch(arch))
            {
                // With different Majors only Major decides: a newer GUI is offered an update, and
                // an older one is refused.
                if (gui.IsEqualToOrNewerThan(arch))
                {
                    archResult = ArchConnectResultValue.NotConnectableButUpdatable;
                }
                else
                {
                    archResult = ArchConnectResultValue.NotConnectableNotUpdatable;
                }
            }
            else
            {
                // Pending specs are tested before unrecognised applied updates, so an archive with
                // both is reported as updatable.
                if(archiveDbSetUpdater.GetSpecsNotInAppliedUpdates().Any())
                {
                    archResult = ArchConnectResultValue.NotConnectableButUpdatable;
                }
                else if (missingDbIds.Any())
                {
                    archResult = ArchConnectResultValue.NotConnectableNotUpdatable;
                }
                else
                {
                    archResult = ArchConnectResultValue.Connectable;
                }
            }

            if (archResult != null)
            {
                switch (archResult.GetValueOrDefault())
                {
                    default:
                        throw new UnexpectedCaseException(archResult);
                    case ArchConnectResultValue.Connectable:
                        return new ArchConnectableResult { Value = ArchConnectResultValue.Connectable };
                    case ArchConnectResultValue.NotConnectableButUpdatable:
                        StringBuilder sbUpdatable = new StringBuilder();

                        // A GUI that is not a production release starts the prompt with the
                        // pre-release warning and a blank line.
                        if (!gui.IsProductionRelease)
                        {
                            sbUpdatable.AppendLine(GetPreReleaseArchiveWarningMessage("updated", targetLabel));
                            sbUpdatable.AppendLine();
                        }
                        sbUpdatable.AppendLine("The '" + arch.Description + "' " + targetLabel + " '" + archName + "' needs to be updated before opening with this newer '" + gui.Description + "' GUI.");
                        sbUpdatable.AppendLine();
                        sbUpdatable.AppendLine("Updating the archive will not modify the data; however, the older '" + arch.Description + "' GUI will no longer be able to open the archive.");
                        sbUpdatable.AppendLine();
                        sbUpdatable.Append("Would you like to proceed?");

                        return new ArchConnectableResult
                        {
                            Value = ArchConnectResultValue.NotConnectableButUpdatable,
                            Title = targetName + " Update Required",
                            Text = sbUpdatable.ToString()
                        };
                    case ArchConnectResultValue.NotConnectableNotUpdatable:
                        string text = "The '" + arch.Description + "' " + targetLabel + " '" + archName + "' cannot be opened with this older '" + gui.Description + "' GUI.";
                        // On the same Major a newer revision is asked for; otherwise the archive's
                        // Major description, e.g. "2022A", is named.
                        text += gui.MajorMatch(arch) ? (" A newer revision of '" + arch.MajorDescription + "' GUI is required.") : (" It can be opened only with a '" + arch.MajorDescription + "' GUI.");

                        return new ArchConnectableResult
                        {
                            Value = ArchConnectResultValue.NotConnectableNotUpdatable,
                            Title = "Cannot Open the " + targetName,
                            Text = text,
                            Details = "The following DbUpdateSpecs are not recognized:"+ Environment.NewLine + missingDbIds.Join(Environment.NewLine)
                        };
                }
            }

            throw new UnexpectedCaseException(archResult);
        }

        /// <summary>
        /// Pluralises target by appending "s", so ("updated", "archive") yields "...archives
        /// updated with it...".
        /// </summary>
        public static string GetPreReleaseArchiveWarningMessage(string action, string target)
        {
            return "You are currently running a pre-release version of the application and " + target + "s " + action + " with it are not guaranteed to work with the final version.";
        }
    }
}
