using System.Collections.Generic;

namespace VelveVo.Processing
{
    /// <summary>
    /// The engine versions one analysis type supports, as VersionRepository hands them out.
    /// </summary>
    public interface ISupportedVersionSet
    {
        IEnumerable<JobVersion> SupportedVersions { get; }

        bool IsVersionIDSupported (ushort versionId);

        JobVersion VersionForVersionID (ushort versionID);

        IEnumerable<ushort> SupportedDefVersions ();

        IEnumerable<JobVersion> SupportedVersionsForDefVersion (ushort defVersion);

        bool IsRetrainingRequired (ushort trainedVersionId, ushort versionId);
    }
}
