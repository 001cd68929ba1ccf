/*
 * Backs the ProcDef import and export form: it lists existing ProcDef names, moves ProcDefs to and
 * from files, and hands out preferences, the image factory and the grid API.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images.ImageStackSets;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Users;
using System.IO;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Apis
{
    public interface IImportExportProcDefFormApi
    {
        List<String> AllProcDefNames();
        /// <summary>
        /// Export takes two FileInfo arguments, a template file and a destination file, so the
        /// caller supplies both paths.
        /// </summary>
        void ExportProcDef(ProcDef val, FileInfo destinationTemplate, FileInfo destination);
        /// <summary>
        /// Import takes the source file, a ProcDef name and a DirectoryInfo for temporary use, and
        /// returns the resulting ProcDef.
        /// </summary>
        ProcDef ImportProcDef(FileInfo importFromFile, String procDefName, DirectoryInfo tempDir);
        IncuCyteUserPreferences UserPrefs();
        IScanVesselImageFactory ScanVesselImageFactory();
        IProcDefGridApi ProcDefGridApi();
	}
}
