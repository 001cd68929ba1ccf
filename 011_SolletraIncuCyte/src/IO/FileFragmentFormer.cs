namespace Solletra.IncuCyte.IO
{
    using System;

    /// <summary>
    /// Builds relative file fragments with a caller-chosen separator, like DirFragmentFormer does
    /// for folders.
    /// </summary>
    public static class FileFragmentFormer
    {
        /// <summary>
        /// A job's database sits in its job folder: "jobID/AlysJobDB.sdf" (as SpecialIO.FormAlysJobDbPath).
        /// </summary>
        public static String JobDb(Char pathSeparator, Int32 jobID)
        {
            return "{1}{0}{2}".FormatSafe(pathSeparator, jobID, "AlysJobDB.sdf");
        }
    }
}
