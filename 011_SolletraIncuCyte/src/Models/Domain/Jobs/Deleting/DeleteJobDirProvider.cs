/*
 * Builds the folder lists used to remove analysis job data from disk. For each job ID it resolves
 * the job folder through the SpecialIO folders helper and skips jobs whose folder does not exist.
 * It adds the immediate subfolders of each remaining job to the pair's First set and the job
 * folder itself to its Second set.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Solletra.IncuCyte.IO;

namespace Solletra.IncuCyte.Models.Domain.Jobs.Deleting
{
    public class DeleteJobDirProvider
    {
        SpecialIO Sio;
        public DeleteJobDirProvider(Solletra.IncuCyte.IO.SpecialIO aSpecialIO)
        {
            Solletra.SnAssert.NotNull(aSpecialIO);
            Sio = aSpecialIO;
        }
        /// <summary>
        /// Null or empty input returns an empty pair instead of throwing. Jobs without a folder add
        /// nothing, so the pair can stay empty even when IDs were given.
        /// </summary>
        public DeleteJobDirSetPair GetDeleteJobDirSetPair(IEnumerable<int> jobIDs)
        {
            if (jobIDs == null || !jobIDs.Any())
            {
                return new DeleteJobDirSetPair();
            }
            var pr = new DeleteJobDirSetPair();
            foreach (var jobID in jobIDs)
            {
                var info = GetDeleteJobDirInfo(jobID);
                if (info != null)
                {
                    pr.First.Dirs.AddRange(info.JobSubDirs);
                    pr.Second.Dirs.Add(info.JobDir);
                }
            }
            return pr;
        }
        public DeleteJobDirInfo GetDeleteJobDirInfo(int jobID)
        {
            var jobDir = Sio.Folders.FormAlysJobFolderPath(jobID);
            if (!Directory.Exists(jobDir))
            {
                return null;
            }
            // TopDirectoryOnly lists only direct children: if jobDir holds A, and A holds B, only
            // A is returned.
            var subDirs = Directory.GetDirectories(jobDir, "*", SearchOption.TopDirectoryOnly);
            return new DeleteJobDirInfo(jobDir, subDirs);
        }
    }
}
