/*
 * Post-commit task that moves the stored plate-map bytes file for PlateMapInfoID from the
 * PlateMaps folder into the recycle-bin folder under the same file name.
 */
using System.IO;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Repositories.Locals;

namespace Solletra.IncuCyte.Models.Data.PostCommitTasks
{
    public class RecyclePlateMapTask : IPostDbContextCommitTask
    {
        public int PlateMapInfoID { get; private set; }
        public RecyclePlateMapTask(int deletePlateMapInfoID)
        {
            PlateMapInfoID = deletePlateMapInfoID;
        }

        public void Do(SpecialIO io)
        {
            var recycleFolder = new DirectoryInfo(io.Folders.RecycleBin);
            // Creating the folder first gives File.Move a destination; File.Move throws if a file
            // of that name is already there or the source is missing.
            if (!recycleFolder.Exists)
            {
                recycleFolder.Create();
            }
            
            // This method must be called after the database has been updated:
            // the file is saved with its PlateMapInfoID
            var a = PlateMapRepository.FormPlateMapBytesPathFullFileName(PlateMapInfoID, io.Folders.PlateMaps);
            var b = PlateMapRepository.FormPlateMapBytesPathFileName(PlateMapInfoID);
            var c = Path.Combine(recycleFolder.FullName, b);
            File.Move(a, c);
        }
    }
}
