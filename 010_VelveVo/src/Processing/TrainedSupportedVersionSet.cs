/*
 * Adds training-compatible groups to a version set. These are disjoint lists of version IDs, and
 * two members of the same list count as interchangeable for training. IsRetrainingRequired returns
 * false for equal IDs or for two IDs sharing a group, and true otherwise.
 */
using System;

using System.Collections.Generic;




namespace VelveVo.Processing

{
    public class TrainedSupportedVersionSet : SupportedVersionSet

    {

        private List<List<ushort>> _trainingCompatableGroups = new List<List<ushort>> ();



        public TrainedSupportedVersionSet ()

        {

        }



        public override bool IsRetrainingRequired (ushort trainedVersionId, ushort versionId)

        {

            if (trainedVersionId == versionId)

            {

                return false;

            }



            foreach (List<ushort> group in _trainingCompatableGroups)

            {

                if (group.Contains (trainedVersionId) && group.Contains (versionId))

                {

                    return false;

                }

            }



            // Reached when the IDs differ and no group holds both; for example, with groups {1,2}
            // and {3}, the pair (1,2) gives false, but (1,3) or (4,5) gives true.
            return true;

        }



        public TrainedSupportedVersionSet AddTrainingCompatableGroup (IEnumerable<ushort> group)

        {

            foreach (List<ushort> existingGroup in _trainingCompatableGroups)

            {

                foreach (ushort version in group)

                {

                    if (existingGroup.Contains (version))

                    {

                        throw new InteropException ("Version " + version + " already exists in a Training Compatible Group.");

                    }

                }

            }

            // Stored as a copy, so later changes to the caller's collection have no effect.
            _trainingCompatableGroups.Add (new List<ushort> (group));

            return this;

        }

    }

}
