using System.Collections.Generic;

namespace VelveVo.Processing
{
    /// <summary>
    /// One engine version of an analysis type: its ID, display name and the analysis definition
    /// versions it accepts. The accepted versions are copied, so the caller may reuse its list.
    /// </summary>
    public class JobVersion
    {
        private readonly List<ushort> _acceptedDefVersions;

        public JobVersion (ushort versionID, string versionName, IEnumerable<ushort> acceptedDefVersions)
        {
            VersionID = versionID;
            VersionName = versionName;
            _acceptedDefVersions = new List<ushort> (acceptedDefVersions);
        }

        public ushort VersionID { get; private set; }

        public string VersionName { get; private set; }

        public IEnumerable<ushort> AcceptedDefVersions
        {
            get { return _acceptedDefVersions; }
        }

        public bool acceptsDefVersion (ushort defVersion)
        {
            return _acceptedDefVersions.Contains (defVersion);
        }
    }
}
