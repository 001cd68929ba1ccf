/*
 * Bundles the vessel, user, job, chip size and selection list that DeepViewUIState.LoadContext
 * copies into a view state in one step; the values are fixed at construction and exposed only
 * through read-only properties.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Client.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Win.VesselViewing.DeepViews
{
    public class DeepViewUIStateContext
    {
        public DeepViewUIStateContext(ScanVessel vessel, User currentUser, IDvJob job, ImageSize chipSize,
            List<DvImageCollectionSelectionInfo> selectionInfos)
        {
            // Only vessel and currentUser are asserted; job and selectionInfos are stored as
            // given, so either can be null.
            SnAssert.NotNull(vessel, currentUser);
            ScanVessel = vessel;
            CurrentUser = currentUser;
            Job = job;
           ChipSize = chipSize;
            SelectionInfos = selectionInfos;
        }
        public ScanVessel ScanVessel { get; private set; }
        public User CurrentUser { get; private set; }
        public IDvJob Job { get; private set; }
        public ImageSize ChipSize { get; private set; }
        public List<DvImageCollectionSelectionInfo> SelectionInfos { get; private set; }
    }
}
