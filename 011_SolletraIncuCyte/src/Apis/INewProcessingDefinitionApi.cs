/*
 * Supplies a new ProcDef form with the cubes, the user, the current schedule magnification and the
 * existing ProcDef names.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images.ImageStackSets;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Apis
{
    public interface INewProcessingDefinitionApi
    {
        IEnumerable<Cube> AllCubes();
        User CurrentUser();
        ObjectiveMagnification CurrentScheduleMagnification();
        /// <summary>
        /// Returns a List&lt;String&gt;, the same shape used by IProcDefGridApi and
        /// IImportExportProcDefFormApi for their name lists.
        /// </summary>
        List<String> AllProcDefNames();

        IImageStackSetSelectionApi ImageStackSetSelectionApi();
        
    }
}
