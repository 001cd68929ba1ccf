/*
 * Declares one context interface per analysis-creation wizard step. Each interface exposes only
 * the state and calls that step needs. All of them extend IAnalysisCreationWizardServices, so
 * every step also reaches Api, WindowOwner, WaitService and GetPositionReport. Some members recur
 * with the same name and type across interfaces, such as SelectedScanVessel, ProcDef,
 * SelectedAlysJobType, ChannelSelections and HasChannelSelectionChanged. A single class
 * implementing several of these interfaces can therefore satisfy each repeated member with one
 * property.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Win.Analysis.Creation.Steps;
using Solletra.IncuCyte.Win.Analysis.Creation.Views;
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Win.Analysis.Creation.Services;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselViewing;

namespace Solletra.IncuCyte.Win.Analysis.Creation.Contexts
{
    public interface ISelectVesselWizardStepContext: IAnalysisCreationWizardServices
    {
        ProcDef ProcDef { get; }

        /// <summary>
        /// This is settable here but read-only in the other contexts. A class property with both
        /// accessors satisfies both forms.
        /// </summary>
        ScanVessel SelectedScanVessel { get; set; }

        /// <summary>
        /// Nullable&lt;int&gt; is the same type as int?, so null is a valid value and callers must
        /// handle it before using the number.
        /// </summary>
        Nullable<int> PrimaryVesselID { get; set; }
    }

    public interface ISelectScanVesselImageStackWizardStepContext: IAnalysisCreationWizardServices
    {
        ScanVessel SelectedScanVessel { get; }
        List<DvImageCollectionSelectionInfo> SelectedImageStackIdentifiers { get; }
        string SerializedConfigManager { get; }
        DvViewportInfo DvViewportInfo { get; }
        /// <summary>
        /// The result is a bool, so a caller should check it before relying on the stacks or proc
        /// def being loaded.
        /// </summary>
        bool LoadProcDefAndImageStacks( List<DvImageCollectionSelectionInfo> selectedImageStackIdentifiers );
        /// <summary>
        /// This is nullable, so a count can be absent; treat null separately from zero.
        /// </summary>
        int? CurrentImageStackCount { get; }
        bool IsProcDefEdit { get; }
    }

    public interface ISelectExistingProcDefWizardStepContext: IAnalysisCreationWizardServices
    {
        ScanVessel SelectedScanVessel { get; }
        ProcDef ProcDef { get; }
        ProcDef SelectedProcDefOrig { get; }
        Solletra.IncuCyte.Analysis.LaunchAlysJobFlowType LajFlowType { get; }
        void SetSelectedExistingProcDef( ProcDef val, bool clearProcDefPhaseModelOnStacksEdot );
        bool ClearProcDefPhaseModelOnStacksEdit { get; set; }
    }

    public interface ISelectLajFlowTypeWizardStepContext: IAnalysisCreationWizardServices
    {
        /// <summary>
        /// LajFlowType is settable here but get-only in ISelectExistingProcDefWizardStepContext.
        /// This context is therefore the one that lets the flow type be written through its
        /// interface.
        /// </summary>
        Solletra.IncuCyte.Analysis.LaunchAlysJobFlowType LajFlowType { get; set; }
        ScanVessel SelectedScanVessel { get; }
    }

    public interface ISelectImageChannelsWizardStepContext: IAnalysisCreationWizardServices
    {
        AnalysisCreationWizardStepGroup CreateNewProcDefStepGroup { get; }
        AnalysisCreationWizardMainForm MainForm { get; }
        ScanVessel SelectedScanVessel { get; }
        JobType SelectedAlysJobType { get; }
        bool HasChannelSelectionChanged { get; set; }
        IncuCyte.Models.Domain.Analysis.Creation.ImageChannelSelections ChannelSelections { get; set; }
    }

    public interface ISelectOverlapChannelsWizardStepContext: IAnalysisCreationWizardServices
    {
        JobType SelectedAlysJobType { get; }
        IncuCyte.Models.Domain.Analysis.Creation.ImageChannelSelections ChannelSelections { get; set; }
        ScanVessel SelectedScanVessel { get; }
        bool HasChannelSelectionChanged { get; set; }
    }

    public interface ISelectTimeSpaceScopeWizardStepContext: IAnalysisCreationWizardServices
    {
        ScanVessel SelectedScanVessel { get; }
        JobType SelectedAlysJobType { get; }
        TimeSpaceScopeSelections ScopeSelections { get; set; }
        ScanDateTime LastOfferedScanTime { get; set; }
    }
}
