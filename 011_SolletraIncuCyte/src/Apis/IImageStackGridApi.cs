/*
 * Declares what an image stack grid needs: accessors to the collection editor and ProcDef grid
 * APIs, the current user and preferences, an ownership flag, and operations that list, resolve and
 * remove image stack sets.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images.ImageStackSets;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Apis
{
    public interface IImageStackGridApi
    {
        IImageCollectionEditorApi ImageCollectionEditorApi();
        IProcDefGridApi ProcDefGridApi();
        User CurrentUser();
        IEnumerable<ISearchProcDefImageStackSet> GetAllSearchImageStackSets();
        /// <summary>
        /// Takes the concrete SearchProcDefImageStackSet type, but GetAllSearchImageStackSets
        /// yields the ISearchProcDefImageStackSet interface, so a caller needs a concrete instance
        /// to resolve a row.
        /// </summary>
        ProcDefImageStackSet ImageStackSetFromSearchSet(SearchProcDefImageStackSet searchImageStackSet);
        ImageStackSetRemovalResultState RemoveSet(ProcDefImageStackSet set);
        /// <summary>
        /// Unlike RemoveSet, which takes a whole set and returns a result state, this call takes
        /// only the set ID with an array of SearchProcDef values, and returns nothing.
        /// </summary>
        void RemoveInUseImageStackSetAndSetProcDefsToReadOnly(Int32 imageStackSetID, Models.Domain.Analysis.ProcDefs.SearchProcDef[] procDefs);
        IncuCyteUserPreferences UserPrefs();
        Boolean IsSolletraOwnedDevice();


    }
}
