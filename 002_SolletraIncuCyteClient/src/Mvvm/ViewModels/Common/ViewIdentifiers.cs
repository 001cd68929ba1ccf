namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Common
{
    /// <summary>
    /// Constants indicating the identifier for Views and ViewModels
    /// </summary>
    public static class ViewIdentifiers
    {
        #region Common

        /// <summary>
        /// Constants for Common Views
        /// </summary>
        public static class Common
        {
            // Constants

            /// <summary>
            /// A common Prefix to reference the Common Views
            /// </summary>
            private const string Prefix = "Common.";

            /// <summary>
            /// Identifier for the generic WizardView
            /// </summary>
            public const string WizardId = Common.Prefix + "Wizard";

            /// <summary>
            /// Identifier for the generic CustomGridWithDetailGridView
            /// </summary>
            public const string CustomGridWithDetailGridId = Common.Prefix + "CustomGridWithDetailGrid";

            /// <summary>
            /// Identifier for the generic TextEdit View
            /// </summary>
            public const string TextEditId = Common.Prefix + "TextEdit";
        }

        #endregion

        #region Main

        /// <summary>
        /// Constants for Main Views
        /// </summary>
        public static class Main
        {
            // Constants

            /// <summary>
            /// A common Prefix to reference the Main Views
            /// </summary>
            private const string Prefix = "Main.";

            /// <summary>
            /// Identifier for the Splash View
            /// </summary>
            public const string SplashId = Main.Prefix + "Splash";

            /// <summary>
            /// Identifier for the LaunchScreen View
            /// </summary>
            public const string LaunchScreenId = Main.Prefix + "LaunchScreen";

            /// <summary>
            /// Identifier for the Connect View
            /// </summary>
            public const string ConnectId = Main.Prefix + "Connect";

            /// <summary>
            /// Identifier for the Login View
            /// </summary>
            public const string LoginId = Main.Prefix + "Login";

            /// <summary>
            /// Identifier for the LoginMixedMode View
            /// </summary>
            public const string LoginMixedModeId = Main.Prefix + "LoginMixedMode";

            /// <summary>
            /// Identifier for the Backstage View
            /// </summary>
            public const string BackstageId = Main.Prefix + "Backstage";

            /// <summary>
            /// Identifier for the Backstage Connection View
            /// </summary>
            public const string BackstageConnectionId = Main.Prefix + "Backstage.Connection";

            /// <summary>
            /// Identifier for the Backstage Tools View
            /// </summary>
            public const string BackstageToolsId = Main.Prefix + "Backstage.Tools";

            /// <summary>
            /// Identifier for the Backstage Help View
            /// </summary>
            public const string BackstageHelpId = Main.Prefix + "Backstage.Help";

            /// <summary>
            /// Identifier for the Status View
            /// </summary>
            public const string DeviceStatusId = Main.Prefix + "DeviceStatus";
        }

        #endregion

        #region Manage

        /// <summary>
        /// Constants for Manage Views
        /// </summary>
        public static class Manage
        {
            // Constants

            /// <summary>
            /// A common Prefix to reference the Manage Views
            /// </summary>
            private const string Prefix = "Manage.";

            /// <summary>
            /// Identifier for the UserAdmin View
            /// </summary>
            public const string UserAdminId = Manage.Prefix + "UserAdmin";

            /// <summary>
            /// Identifier for the SaveUser View
            /// </summary>
            public const string SaveUserId = Manage.Prefix + "SaveUser";

            /// <summary>
            /// Identifier for the ChangeUserPassword View
            /// </summary>
            public const string ChangeUserPasswordId = Manage.Prefix + "ChangeUserPassword";
        }
        #endregion

        #region Manufacturing

        /// <summary>
        /// Constants for Manufacturing Views
        /// </summary>
        public static class Manufacturing
        {
            // Constants
            /// <summary>
            /// Identifier for the RestoreSqlDbs View
            /// </summary>
            public const string RestoreSqlDbs = "Manufacturing.RestoreSqlDbs";
        }

        #endregion

        #region Security

        /// <summary>
        /// Constants for Security Views
        /// </summary>
        public static class Security
        {
            // Constants

            /// <summary>
            /// A common Prefix to reference the Security Views
            /// </summary>
            private const string Prefix = "Security.";

            /// <summary>
            /// Identifier for the Security View
            /// </summary>
            public const string SecurityId = Security.Prefix + "Security";

            /// <summary>
            /// Identifier for the UserList View
            /// </summary>
            public const string UserListId = Security.Prefix + "UserList";

            /// <summary>
            /// Identifier for the AddUser View
            /// </summary>
            public const string AddUserId = Security.Prefix + "AddUser";

            /// <summary>
            /// Identifier for the AddDomainUser View
            /// </summary>
            public const string AddDomainUserId = Security.Prefix + "AddDomainUser";

            /// <summary>
            /// Identifier for the EditUser View
            /// </summary>
            public const string EditUserId = Security.Prefix + "EditUser";

            /// <summary>
            /// Identifier for the EditDomainUser View
            /// </summary>
            public const string EditDomainUserId = Security.Prefix + "EditDomainUser";

            /// <summary>
            /// Identifier for the ChangeUserPassword View
            /// </summary>
            public const string ChangeUserPasswordId = Security.Prefix + "ChangeUserPassword";

            /// <summary>
            /// Identifier for the General Settings tab of the Security View
            /// </summary>
            public const string Settings = Security.Prefix + "Settings";
        }

        #endregion

        #region Scheduling

        /// <summary>
        /// Constants for Scheduling Views
        /// </summary>
        public static class Scheduling
        {
            // Constants

            /// <summary>
            /// A common Prefix to reference the Scheduling Views
            /// </summary>
            private const string Prefix = "Scheduling.";

            /// <summary>
            /// Identifier for the Schedule View
            /// </summary>
            public const string ScheduleId = Scheduling.Prefix + "Schedule";

            /// <summary>
            /// Identifier for the ScheduleVesselMode View
            /// </summary>
            public const string ScheduleVesselModeId = Scheduling.Prefix + "ScheduleVesselMode";

            /// <summary>
            /// Identifier for the TimelineInterval View
            /// </summary>
            public const string TimelineIntervalId = Scheduling.Prefix + "TimelineInterval";

            /// <summary>
            /// Identifier for the Timeline View
            /// </summary>
            public const string TimelineId = Scheduling.Prefix + "Timeline";

            /// <summary>
            /// Identifier for the VesselScheduleAndDuration View
            /// </summary>
            public const string VesselScheduleAndDurationId = Scheduling.Prefix + "VesselScheduleAndDuration";

            /// <summary>
            /// Identifier for the VesselScheduling View
            /// </summary>
            public const string VesselSchedulingId = Scheduling.Prefix + "VesselScheduling";
            /// <summary>
            /// Constants for Scheduling Views
            /// </summary>
            public static class AddVessel
            {
                // Constants

                /// <summary>
                /// A common Prefix to reference the Scheduling Views
                /// </summary>
                private const string Prefix = "Scheduling.AddVessel.";

                /// <summary>
                /// Identifier for the AddVessel ScheduleType View
                /// </summary>
                public const string ScheduleTypeId = Scheduling.AddVessel.Prefix + "ScheduleType";

                /// <summary>
                /// Identifier for the AddVessel VesselCreation View
                /// </summary>
                public const string VesselCreationId = Scheduling.AddVessel.Prefix + "VesselCreation";

                /// <summary>
                /// Identifier for the AddVessel ScanType View
                /// </summary>
                public const string ScanTypeId = Scheduling.AddVessel.Prefix + "ScanType";

                /// <summary>
                /// Identifier for the AddVessel ScanSettings View
                /// </summary>
                public const string ScanSettingsId = Scheduling.AddVessel.Prefix + "ScanSettings";

                /// <summary>
                /// Identifier for the AddVessel VesselTypeSearch View
                /// </summary>
                public const string VesselTypeSearchId = Scheduling.AddVessel.Prefix + "VesselTypeSearch";

                /// <summary>
                /// Identifier for the AddVessel ScannedVesselSearch View
                /// </summary>
                public const string ScannedVesselSearchId = Scheduling.AddVessel.Prefix + "ScannedVesselSearch";

                /// <summary>
                /// Identifier for the AddVessel Location View
                /// </summary>
                public const string LocationId = Scheduling.AddVessel.Prefix + "Location";
                
                /// <summary>
                /// Identifier for the AddVessel ScanPatternEditor View
                /// </summary>
                public const string ScanPatternEditorId = Scheduling.AddVessel.Prefix + "ScanPatternEditor";

                /// <summary>
                /// Identifier for the AddVessel Timeline View
                /// </summary>
                public const string TimelineId = Scheduling.AddVessel.Prefix + "Timeline";

                /// <summary>
                /// Identifier for the AddVessel VesselNotebook View
                /// </summary>
                public const string VesselNotebookId = Scheduling.AddVessel.Prefix + "VesselNotebook";

                /// <summary>
                /// Identifier for the AddVessel AnalysisJob View
                /// </summary>
                public const string AnalysisJobId = Scheduling.AddVessel.Prefix + "AnalysisJob";

                /// <summary>
                /// Identifier for the AddVessel Summary View
                /// </summary>
                public const string SummaryId = Scheduling.AddVessel.Prefix + "Summary";
            }
        }

        #endregion

        #region Search

        /// <summary>
        /// Constants for Search Views
        /// </summary>
        public static class Search
        {
            // Constants

            /// <summary>
            /// A common Prefix to reference the Search ViewModels
            /// </summary>
            private const string Prefix = "Search.";

            /// <summary>
            /// Identifier for the ViewSearch View.
            /// </summary>
            public const string ViewSearchId = Search.Prefix + "ViewSearch";
        }

        #endregion

        #region Status

        /// <summary>
        /// Constants for Status Views
        /// </summary>
        public static class Status
        {
            // Constants

            /// <summary>
            /// A common Prefix to reference the Status ViewModels
            /// </summary>
            private const string Prefix = "Status.";

            /// <summary>
            /// Identifier for the Status View.
            /// </summary>
            public const string StatusId = Status.Prefix + "Status";

            /// <summary>
            /// Current status data for this view is Analysis and Device data
            /// </summary>
            public const string CurrentStatusId = Status.Prefix + "CurrentStatus";

            /// <summary>
            /// Current status data for this view is only Archive data
            /// 
            /// This view has no column chooser but has a tab to select specific archive job 
            /// to view which is not available in CurrentStatus for live data
            /// DemoArchiveCurrentStatus is similar but has extra columns and different ViewModel types
            /// but reuses the same other controls like grid controls.
            /// </summary>
            public const string ArchiveCurrentStatusId = Status.Prefix + "ArchiveCurrentStatus";

            /// <summary>
            /// In the demo version, hopefully there is some consistency in the data for column chooser,
            /// data display, etc. between the analysis and archive status so they are combined
            /// </summary>
            public const string DemoArchiveCurrentStatusId = Status.Prefix + "DemoArchiveCurrentStatusId";

            /// <summary>
            /// Identifier for the Logs View.
            /// </summary>
            public const string LogsId = Status.Prefix + "Log";

            /// <summary>
            /// Identifier for the ScanHistory View.
            /// </summary>
            public const string ScanHistoryId = Status.Prefix + "ScanHistory";
        }

        #endregion

        #region DeepView

        /// <summary>
        /// Constants for Deep View Views
        /// </summary>
        public static class DeepView
        {
            // Constants

            /// <summary>
            /// A common Prefix to reference the Deep View ViewModels
            /// </summary>
            private const string Prefix = "DeepView.";


            /// <summary>
            /// Identifier for the DeepView form window
            /// </summary>
            public const string DeepViewFormId = Prefix + "DeepViewForm";


            /// <summary>
            /// Identifier for the detailed vessel information
            /// </summary>
            public const string VesselInformationId = Prefix + "VesselInformation";

            /// <summary>
            /// Identifier for the Adding vessel notebook notes form
            /// </summary>
            public const string AddVesselInformationNoteId = Prefix + "AddVesselInformationNote";

            /// <summary>
            /// A common Prefix to reference the Deep View Movies ViewModels
            /// </summary>
            public static class Movies
            {
                /// <summary>
                /// This Prefix hides the outer DeepView.Prefix inside Movies, so the identifiers
                /// below resolve to values such as "DeepView.Movies.MovieForm". The literal repeats
                /// "DeepView." rather than building on the outer constant, so changing the outer
                /// prefix leaves these identifiers unchanged unless this string is edited as well.
                /// </summary>
                private const string Prefix = "DeepView.Movies.";

                /// <summary>
                /// Identifier for the main Movies form  (clips go in here) for DeepView
                /// </summary>
                public const string MovieFormID = Movies.Prefix + "MovieForm";

                /// <summary>
                /// Identifier for the Movie Export Setup view (dialog for setting up this movie for export)
                /// </summary>
                public const string MovieExportSetupID = Movies.Prefix + "MovieExportSetup";

                /// <summary>
                /// Identifier for the Movie Export Status view (dialog for watching the export)
                /// </summary>
                public const string MovieExportStatusID = Movies.Prefix + "MovieExportStatus";
            }
        }

        #endregion

        #region ImageAndMovieExport

        /// <summary>
        /// Constants for Image and Movie Exporting by individual Cell Image
        /// </summary>
        public static class ImageAndMovieExport
        {
            // Constants

            /// <summary>
            /// A common Prefix to reference the ImageAndMovieExport ViewModels
            /// </summary>
            private const string Prefix = "ImageAndMoveExport.";

            /// <summary>
            /// Identifier of the movie or image still export type.
            /// </summary>
            public const string ExportTypeId = Prefix + "ExportType";

            /// <summary>
            /// Identifier for the Image or movie export designer
            /// </summary>
            public const string ExportDesignerId = Prefix + "ExportDesigner";

            /// <summary>
            /// Identifier for the Select Image site step in export image or movie
            /// </summary>
            public const string SelectImageSiteId = Prefix + "SelectImageSite";

            /// <summary>
            /// Identifier for the select time and sequence step in export image or movie
            /// </summary>
            public const string SelectTimeAndSequenceId = Prefix + "SelectTimeAndSequence";

            /// <summary>
            /// Identifier for the select the Image Type step in export image or movie
            /// </summary>
            public const string SelectImageTypeId = Prefix + "SelectImageType";

            /// <summary>
            /// Identifier for the select the Time and area range step in export image or movie
            /// </summary>
            public const string SelectTimeAreaRangeId = Prefix + "SelectTimeAreaRange";

            /// <summary>
            /// Identifier for the select the Specify File Info step in export image or movie
            /// </summary>
            public const string SpecifyFileInfoId = Prefix + "SpecifyFileInfo";
        }

        #endregion

        #region Archiving

        /// <summary>
        /// Constants for archive data 
        /// 
        /// This exports imaging data that does not need to persevere for long term to offline long 
        /// term storage like Blueray discs, or memory sticks.
        /// This is a abbreviated copy of the database, with only the vessels, images,
        /// measurements, that have been scanned in the last 30 days or so associated with it, 
        /// 3 different analysis job settings and characterizations, plus some other 
        /// miscellaneous data.
        /// </summary>
        public static class Archiving
        {
            // Constants

            /// <summary>
            /// A common Prefix to reference the Archiving ViewModels
            /// </summary>
            private const string Prefix = "Archiving.";

            /// <summary>
            /// Identifier for the Archive form window
            /// </summary>
            public const string ArchiveId = Prefix + "Archive";

            /// <summary>
            /// Creation of the archive itself taking the desired data and converting it to the new format
            /// </summary>
            public const string CreateArchiveId = Prefix + "CreateArchive";
        }

        #endregion

        #region SsaDataExport

        /// <summary>
        /// Constants for user defined exports
        /// 
        /// Exports can be in many formats, with many mapping the the user sees in the GUI as
        /// a grid, donor layout map, metric details, etc.
        /// </summary>
        public static class SsaDataExport
        {
            // Constants

            /// <summary>
            /// A common Prefix to reference the SsaDataEXport ViewModels
            /// </summary>
            private const string Prefix = "SsaDataExport.";

            /// <summary>
            /// user selection of scans and wells e.g. metric detail grid
            /// </summary>
            public const string SelectScansAndWellsId = Prefix + "SelectScansAndWells";

            /// <summary>
            /// User selects export format here
            /// </summary>
            public const string SelectExportFormatId = Prefix + "SelectExportFormat";
        }
        #endregion

        #region Graphing/ Exporting of Graph Data
        /// <summary>
        /// Constants for Graphing/Exporting of Graph Data
        /// </summary>
        public static class GraphingExporting
        {
            // Constants

            /// <summary>
            /// A common Prefix to reference the Graphing/ Exporting ViewModels
            /// </summary>
            private const string Prefix = "GraphingExporting.";

            /// <summary>
            /// Identifier for the Graph View
            /// </summary> 
            public const string GraphId = Prefix + "Graph";

            /// <summary>
            /// Identifier for the Vessel Graph
            /// </summary> 
            public const string VesselGraphId = Prefix + "VesselGraph";

            /// <summary>
            /// Identifier for the VesselGraphTitles Modal
            /// </summary> 
            public const string VesselGraphTitlesId = Prefix + "VesselGraphTitles";

            /// <summary>
            /// Identifier for the VesselGraphAxisEditor Modal
            /// </summary> 
            public const string VesselGraphAxisEditorId = Prefix + "VesselGraphAxisEditor";

            /// <summary>
            /// Identifier for the Graph Specification View
            /// </summary> 
            public const string GraphSpecificationId = Prefix + "GraphSpecification";

            /// <summary>
            /// Identifier for the Graph Customization (Modeless)
            /// </summary> 
            public const string GraphCustomizationId = Prefix + "GraphCustomization";

            /// <summary>
            /// Identifier for the Graph Image Export (Modal)
            /// </summary>
            public const string GraphImageExportId = Prefix + "GraphImageExport";

            /// <summary>
            /// Identifier for the Graph Cell Trace
            /// </summary>
            public const string CellTraceGraphId = Prefix + "CellTraceGraph";

            /// <summary>
            /// Identifier for the Graph Dose Response
            /// </summary>
            public const string DoseResponseGraphId = Prefix + "DoseResponseGraph";

            /// <summary>
            /// Identifier for specifying a Dose Response Graph Spcification
            /// </summary>
            public const string DoseResponseGraphSpecId = Prefix + "DoseResponseGraphSpec";

            /// <summary>
            /// Identifier for the Dose Response Graph Scaling Constraints
            /// </summary>
            public const string DoseResponseConstraintsId = Prefix + "DoseResponseConstraintsId";

            /// <summary>
            /// A common Prefix to reference the Graphing/ Exporting ViewModels
            /// </summary>
            public static class Metrics
            {
                // Constants

                /// <summary>
                /// A common Prefix to reference the Graphing/ Exporting ViewModels
                /// </summary>
                private const string Prefix = "GraphingExporting.Metrics.";

                /// <summary>
                /// Identifier for the Edit Metrics View
                /// </summary> 
                public const string EditMetricsId = Prefix + "EditMetrics";

                /// <summary>
                /// Identifier for the Create Custom Metric View
                /// </summary> 
                public const string CreateCustomMetricId = Prefix + "CreateCustomMetric";
            }
        }

        #endregion

        #region Analysis

        /// <summary>
        /// Constants for Analysis Views
        /// </summary>
        public static class Analysis
        {
            // Constants

            /// <summary>
            /// A common Prefix to reference the Analysis ViewModels
            /// </summary>
            private const string Prefix = "Analysis.";

            #region Subpopulation

            /// <summary>
            /// Constants for subpopulation analysis Views
            /// </summary>
            public static class Subpopulation
            {
                /// <summary>
                /// A common Prefix to reference the subpopulation analysis ViewModels
                /// </summary>
                private const string Prefix = "Analysis.Subpopulation.";

                /// <summary>
                /// Identifies of the view for configuring the subpopulation analysis
                /// </summary>
                public const string SubpopulationAnalysisWizardID = Subpopulation.Prefix + "SubpopulationAnalysisWizard";

                /// <summary>
                /// Identifier for the view for selecting metric(s) used for subpopulation analysis
                /// </summary>
                public const string SelectMetricsID = Subpopulation.Prefix + "SelectMetrics";

                /// <summary>
                /// Identifier for the view for selecting image site(s) used for subpopulation analysis
                /// </summary>
                public const string SelectImageSiteID = Subpopulation.Prefix + "SelectImageSite";

                /// <summary>
                /// Identifier for the view for selecting replicate(s) used for subpopulation analysis
                /// </summary>
                public const string SelectReplicateID = Subpopulation.Prefix + "SelectReplicate";

                /// <summary>
                /// Identifier for the view for configuring the single gating boundary used for subpopulation analysis
                /// </summary>
                public const string ConfigureSingleGatingID = Subpopulation.Prefix + "ConfigureSingleGating";

                /// <summary>
                /// Identifier for the view for configuring the two gating boundaries used for subpopulation analysis
                /// </summary>
                public const string ConfigureDoubleGatingID = Subpopulation.Prefix + "ConfigureDoubleGating";

                /// <summary>
                /// Identifier for the view for selecting the metric(s) to be displayed in the result graph
                /// </summary>
                public const string SelectDisplayMetricsID = Subpopulation.Prefix + "SelectDisplayMetrics";

                /// <summary>
                /// Identifier for the view for selecting the time frame and analyzed areas shown in the result graph 
                /// </summary>
                public const string SelectTimeAndAreaID = Subpopulation.Prefix + "SelectTimeAndArea";

                /// <summary>
                /// Identifier for the view for saving and applying the subpopulation analysis definition
                /// </summary>
                public const string SaveAndApplyID = Subpopulation.Prefix + "SaveAndApply";

                /// <summary>
                /// Identifier for viewing the subpopulation analysis definition summary
                /// </summary>
                public const string GatingDefinitionSummaryID = Subpopulation.Prefix + "GatingDefinitionSummary";

                /// <summary>
                /// Identifier for selecting to create a new subpopulation analysis definition or use an existing one
                /// </summary>
                public const string NewOrExistingDefinitionID = Subpopulation.Prefix + "NewOrExistingDefinition";

                /// <summary>
                /// Identifier for selecting the subpopulation analysis definition from list
                /// </summary>
                public const string SelectExistingDefinitionID = Subpopulation.Prefix + "SelectExistingDefinition";

                /// <summary>
                /// Identifier for the gating boundary histogram in the view for configuring the single gating boundary
                /// </summary>
                public const string SingleGatingHistogramID = Subpopulation.Prefix + "SingleGatingHistogram";

                /// <summary>
                /// Identifier for the gating boundary histogram in the view for configuring the two gating boundaries
                /// </summary>
                public const string DoubleGatingHistogramID = Subpopulation.Prefix + "DoubleGatingHistogram";
            }
            #endregion
        }
        #endregion
    }
}
