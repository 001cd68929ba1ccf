/*
 * Holds one job folder path together with the array of its immediate subfolder paths; both are set
 * once by the constructor and are read-only from outside.
 */
namespace Solletra.IncuCyte.Models.Domain.Jobs.Deleting
{
    public class DeleteJobDirInfo
    {
        public DeleteJobDirInfo(string aJobDir, string[] aJobSubDirs)
        {
            JobDir = aJobDir;
            JobSubDirs = aJobSubDirs;
        }
        public string JobDir { get; private set; }
        public string[] JobSubDirs { get; private set; }
    }
}
