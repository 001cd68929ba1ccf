/*
 * Reinstating step limited to a single folder: GetDirNames yields only the Settings folder of the
 * given SpecialFolders, and the storage directory is handed to the ReinstateFilesStep base.
 */
using Solletra.IncuCyte.IO;
using System.Collections.Generic;
using System.IO;

namespace Solletra.IncuCyte.Supporting.CleanerMovers.Steps
{
    public class ReinstateSettingsFilesStep : ReinstateFilesStep
    {
        public ReinstateSettingsFilesStep(DirectoryInfo aStorageDir) :
            base(aStorageDir)
        {
        }

        public override string FriendlyName
        {
            get { return "Reinstating Settings files"; }
        }

        protected override IEnumerable<string> GetDirNames(SpecialFolders sf)
        {
            yield return sf.Settings;
        }
    }
}
