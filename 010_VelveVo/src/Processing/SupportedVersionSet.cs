/*
 * Keeps a list of JobVersion entries with unique VersionIDs and answers lookups over it. It can
 * tell whether an ID is supported, return the entry for an ID, list the distinct def versions
 * accepted, and list the entries that accept a given def version. Both the constructor and
 * AddVersion reject a repeated ID with an InteropException. Every search is linear, in insertion
 * order.
 */
using System;

using System.Collections.Generic;




namespace VelveVo.Processing

{
    public class SupportedVersionSet : ISupportedVersionSet

    {

        /// <summary>
        /// The initializer gives the parameterless constructor an empty list.
        /// </summary>
        private List<JobVersion> _versions = new List<JobVersion> ();



        public SupportedVersionSet ()

        {

        }



        public SupportedVersionSet (IEnumerable<JobVersion> versions)

        {

            _versions = new List<JobVersion> ();

            foreach (JobVersion version in versions)

            {

                // Each version is checked against the entries already added, so a duplicate inside
                // the input throws and the half-built object is discarded.
                foreach (JobVersion existingVersion in _versions)

                {

                    if (existingVersion.VersionID == version.VersionID)

                    {

                        throw new InteropException ("Version " + version.VersionID + " defined multiple times.");

                    }

                }

                _versions.Add (version);

            }

        }



        public SupportedVersionSet AddVersion (JobVersion version)

        {

            foreach (JobVersion existingVersion in _versions)

            {

                if (existingVersion.VersionID == version.VersionID)

                {

                    throw new InteropException ("Version " + version.VersionID + " already defined.");

                }

            }

            _versions.Add (version);

            // Returning this lets calls chain, as in new SupportedVersionSet ().AddVersion
            // (a).AddVersion (b).
            return this;

        }



        public virtual IEnumerable<JobVersion> SupportedVersions

        {

            get { return _versions; }

        }



        public virtual bool IsVersionIDSupported (ushort versionId)

        {

            foreach (JobVersion version in _versions)

            {

                if (version.VersionID == versionId) 

                {

                    return true;

                }

            }

            return false;

        }



        public virtual JobVersion VersionForVersionID (ushort versionID)

        {

            foreach (JobVersion version in _versions)

            {

                if (version.VersionID == versionID)

                {

                    return version;

                }

            }

            // An unknown ID throws rather than returning null; callers can test first with
            // IsVersionIDSupported.
            throw new InteropException ("Version " + versionID + " not defined.");

        }



        public virtual IEnumerable<ushort> SupportedDefVersions ()

        {

            List<ushort> versions = new List<ushort> ();

            foreach (JobVersion version in _versions)

            {

                foreach (ushort defVersion in version.AcceptedDefVersions)

                {

                    // Keeps distinct values in first-seen order; for example, versions accepting
                    // 1, 2 and 2, 3 give 1, 2, 3.
                    if (!versions.Contains (defVersion))

                    {

                        versions.Add (defVersion);

                    }

                }

            }

            return versions;

        }



        public virtual IEnumerable<JobVersion> SupportedVersionsForDefVersion (ushort defVersion)

        {

            List<JobVersion> versions = new List<JobVersion> ();

            foreach (JobVersion version in _versions)

            {

                // Each entry decides through its own acceptsDefVersion, so the result keeps
                // insertion order and may be empty.
                if (version.acceptsDefVersion (defVersion))

                {

                    versions.Add (version);

                }

            }

            return versions;

        }



        public virtual bool IsRetrainingRequired (ushort trainedVersionId, ushort versionId)

        {

            // The base set never asks for retraining; TrainedSupportedVersionSet overrides this.
            return false;

        }

    }

}
