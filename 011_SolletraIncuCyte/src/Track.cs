/*
 * Groups empty, stateless static methods under nested static classes, so a call names its topic
 * through its class path, such as Track.Assumptions.Optics. Every method except Hacks.Drawing
 * carries [Conditional("DEBUG")]. The compiler therefore removes calls to those methods, along
 * with the evaluation of their string arguments, from any calling code compiled without the DEBUG
 * symbol. Where a call is kept, the body is empty, so it has no effect beyond passing its params
 * array. No type here holds state, so calls need no order and do not affect each other.
 */
using System.Diagnostics;                       // For, Conditional attribute.

namespace Solletra.IncuCyte
{
    // Some [Conditional] methods and a bunch of [Conditional] methods.
    public static class Track
    {
        /// <summary>
        /// Whether a call survives is decided when the calling code is compiled, by whether DEBUG
        /// is defined for that compilation, not by how this assembly was built. For example,
        /// Track.Caching("a", "b") in a DEBUG caller builds a two-element array, calls in and
        /// returns at once. In a caller built without DEBUG, the whole statement is gone.
        /// </summary>
        [Conditional("DEBUG")]
        public static void Caching(
            params string[] s)
        {
        }

        /// <summary>
        /// The params array accepts any number of strings, including none. A call with no arguments
        /// receives an empty array, and an explicit null reaches s as null, which the empty body
        /// never reads.
        /// </summary>
        [Conditional("DEBUG")]
        public static void TimerUse(
            params string[] s)
        {
        }

        /// <summary>
        /// Since the body is empty, any expression passed as an argument runs only in builds that
        /// keep the call. Work the caller depends on, such as a method call with side effects, must
        /// therefore not be placed inside these arguments.
        /// </summary>
        [Conditional("DEBUG")]
        public static void WebServiceExtra(
            params string[] s)
        {
        }

        /// <summary>
        /// The Conditional attribute is only allowed on methods returning void, as every method
        /// here does. Adding a return value would make the attribute a compile error.
        /// </summary>
        [Conditional("DEBUG")]
        public static void WebServiceOnly(
            params string[] s)
        {
        }

        /// <summary>
        /// A nested static class cannot be instantiated and holds no fields, so Associations only
        /// adds a name level. Callers reach its members by the full path, as in
        /// Track.Associations.AddAlysJob.
        /// </summary>
        public static class Associations
        {
            [Conditional("DEBUG")]
            public static void AddAlysJob(
                params string[] s)
            {
            }

            /// <summary>
            /// The body is still compiled into the assembly whatever the symbol, so the method can
            /// be found by reflection. C# does refuse to create a delegate from a Conditional
            /// method, so these can only be called directly.
            /// </summary>
            [Conditional("DEBUG")]
            public static void ApplyScheduleResults(
                params string[] s)
            {
            }

            [Conditional("DEBUG")]
            public static void ActiveObjectiveChangeClearScheduleLogic(
                params string[] s)
            {
            }

            [Conditional("DEBUG")]
            public static void IdleWithoutVesselsEvenWithScheduledScans(
                params string[] s)
            {
            }

            /// <summary>
            /// The underscore is part of the method's name and does not split a class path. A
            /// caller writes Track.Associations.ProcDefMetrics_CanEdit exactly.
            /// </summary>
            [Conditional("DEBUG")]
            public static void ProcDefMetrics_CanEdit(
                params string[] s)
            {
            }

            /// <summary>
            /// Classes nest to any depth. A call here reads
            /// Track.Associations.RelatedMessages.ByScanMetrics and is removed outside DEBUG like
            /// its siblings.
            /// </summary>
            public static class RelatedMessages
            {
                [Conditional("DEBUG")]
                public static void ByScanMetrics(
                    params string[] s)
                {
                }
            }
        }

        /// <summary>
        /// Assumptions mixes three methods of its own with five nested classes, so one topic can
        /// branch into narrower ones such as Optics or ModalAction.
        /// </summary>
        public static class Assumptions
        {
            [Conditional("DEBUG")]
            public static void ImmutableBackgroundLevel(
                params string[] s)
            {
            }

            [Conditional("DEBUG")]
            public static void OneSystemObjectivePerMagnification(
                params string[] s)
            {
            }

            [Conditional("DEBUG")]
            public static void TrayHasHomogenousCutouts(
                params string[] s)
            {
            }

            public static class ProcDefUsageType
            {
                [Conditional("DEBUG")]
                public static void ProcDefUsageTypeForDemos(
                    params string[] s)
                {
                }
            }

            /// <summary>
            /// ArchiveJobs here is a nested class of Assumptions. The same word as a name fragment
            /// in CopiesRequired.ArchiveJobsAnyReportableErrors is unrelated to it by the compiler.
            /// </summary>
            public static class ArchiveJobs
            {
                [Conditional("DEBUG")]
                public static void CreateIcDbFirstTaskProcessed(
                    params string[] s)
                {
                }
            }

            public static class ModalAction
            {
                [Conditional("DEBUG")]
                public static void EditPlateMaps(
                    params string[] s)
                {
                }

                [Conditional("DEBUG")]
                public static void EditScanPatterns(
                    params string[] s)
                {
                }
            }

            /// <summary>
            /// Calls bind to these methods by name at compile time, so renaming any method or class
            /// in this file means changing every caller that uses the old path.
            /// </summary>
            public static class Optics
            {
                [Conditional("DEBUG")]
                public static void ObjectiveIdEqualsMaginficationUnderlyingValue(
                    params string[] s)
                {
                }
            }
        }

        public static class BackSubs
        {
            [Conditional("DEBUG")]
            public static void OrignalVsBackSubTabManagement(
                params string[] s)
            {
            }
        }

        public static class Chemos
        {
            [Conditional("DEBUG")]
            public static void BacksubSpecific(
                params string[] s)
            {
            }

            [Conditional("DEBUG")]
            public static void TopBottomAssumed(
                params string[] s)
            {
            }
        }

        /// <summary>
        /// CopiesRequired has three methods of its own and two nested classes, Analysis and HCIP.
        /// </summary>
        public static class CopiesRequired
        {
            [Conditional("DEBUG")]
            public static void ArchiveJobsAnyReportableErrors(
                params string[] s)
            {
            }

            [Conditional("DEBUG")]
            public static void ScanVesselPayload_ChemoPreProcPayload(
                params string[] s)
            {
            }

            [Conditional("DEBUG")]
            public static void WebServicesWebApiMigration(
                params string[] s)
            {
            }

            /// <summary>
            /// This Analysis is distinct from Activities.Analysis further down. Both can exist
            /// because each sits in a different outer class, so a caller must qualify which one it
            /// means.
            /// </summary>
            public static class Analysis
            {
                [Conditional("DEBUG")]
                public static void ProcessingModels(
                    params string[] s)
                {
                }
            }

            public static class HCIP
            {
                [Conditional("DEBUG")]
                public static void JobEngineThreadCounts(
                    params string[] s)
                {
                }
            }
        }

        /// <summary>
        /// Delete here is a class, while Activities.Analysis.Delete and Activities.Vessels.Delete
        /// are methods. The nesting keeps these equal names apart without conflict.
        /// </summary>
        public static class Delete
        {
            [Conditional("DEBUG")]
            public static void VesselOrAnalysis(
                params string[] s)
            {
            }
        }

        public static class Dependence
        {
            [Conditional("DEBUG")]
            public static void DefaultExperimentSelection(
               params string[] s)
            {
            }

            [Conditional("DEBUG")]
            public static void ProcessingKeepOutBiased(
                params string[] s)
            {
            }

            /// <summary>
            /// ControllerUpdateErrorReporting nests one level below Dependence, giving calls such
            /// as Track.Dependence.ControllerUpdateErrorReporting.IncuCyteDbSetUpdateFailed.
            /// </summary>
            public static class ControllerUpdateErrorReporting
            {
                [Conditional("DEBUG")]
                public static void ControllerUpdateActionsForm(
                    params string[] s)
                {
                }

                [Conditional("DEBUG")]
                public static void IncuCyteDbSetUpdateFailed(
                    params string[] s)
                {
                }
            }
        }

        public static class DomainRules
        {
            /// <summary>
            /// Some methods name their parameter args rather than s. The name only matters to a
            /// caller that passes the argument by name; positional calls are unaffected.
            /// </summary>
            [Conditional("DEBUG")]
            public static void ModifedRepeatingPreventsOnDemandAccess(
                params string[] args)
            {
            }
        }

        public static class EmbeddedSql
        {
            [Conditional("DEBUG")]
            public static void IncuCyteDB(
                params string[] s)
            {
            }
        }

        public static class EntryPoints
        {
            [Conditional("DEBUG")]
            public static void ProcDefImportExport(
                params string[] args)
            {
            }
        }

        /// <summary>
        /// EnumClasses holds eleven methods and no nested classes. Each is a separate empty method,
        /// so calls meant for different topics remain distinguishable by the method they name.
        /// </summary>
        public static class EnumClasses
        {
            [Conditional("DEBUG")]
            public static void AlysChannelTypeEC(
                params string[] args)
            {
            }

            [Conditional("DEBUG")]
            public static void BuildTypeEC(
                params string[] args)
            {
            }

            [Conditional("DEBUG")]
            public static void ColorAlysChannelTypeEC(
                params string[] args)
            {
            }

            [Conditional("DEBUG")]
            public static void ColorChannelTypeEC(
                params string[] args)
            {
            }

            [Conditional("DEBUG")]
            public static void CoreColorAlysChannelTypeEC(
                params string[] args)
            {
            }

            [Conditional("DEBUG")]
            public static void IcEditionEC(
                params string[] args)
            {
            }

            [Conditional("DEBUG")]
            public static void IcModelEC(
                params string[] args)
            {
            }

            [Conditional("DEBUG")]
            public static void IcPlaneEC(
                params string[] args)
            {
            }

            [Conditional("DEBUG")]
            public static void IcReleaseEC(
                params string[] args)
            {
            }

            [Conditional("DEBUG")]
            public static void ImageChannelTypeEC(
                params string[] args)
            {
            }

            [Conditional("DEBUG")]
            public static void OverlapChannelTypeEC(
                params string[] args)
            {
            }
        }

        /// <summary>
        /// Explanations has one method of its own plus the nested classes Archiving and Spheroid.
        /// </summary>
        public static class Explanations
        {
            [Conditional("DEBUG")]
            public static void BaCrossChannelImageSource(
                params string[] args)
            {
            }

            public static class Archiving
            {
                [Conditional("DEBUG")]
                public static void ArchiveAllForCovenience(
                    params string[] args)
                {
                }

                [Conditional("DEBUG")]
                public static void PrimaryKeyDropBeforeForeignKey(
                    params string[] args)
                {
                }
            }

            public static class Spheroid
            {
                [Conditional("DEBUG")]
                public static void NotPersistingBrightFieldImageInfo(
                    params string[] args)
                {
                }
            }
        }

        public static class Features
        {
            [Conditional("DEBUG")]
            public static void ChangingCube(
                params string[] args)
            {
            }
        }

        public static class Gating
        {
            [Conditional("DEBUG")]
            public static void CompatibleProcDefs(
                params string[] s)
            {
            }
        }

        /// <summary>
        /// The three InvalidLicenses methods take no action in any build. A call to StopAnalysis or
        /// RemoveVesselsAndAnalysis neither stops nor removes anything, since each body is empty.
        /// </summary>
        public static class InvalidLicenses
        {
            [Conditional("DEBUG")]
            public static void FilteredOut(
                params string[] s)
            {
            }

            [Conditional("DEBUG")]
            public static void StopAnalysis(
                params string[] s)
            {
            }

            [Conditional("DEBUG")]
            public static void RemoveVesselsAndAnalysis(
                params string[] s)
            {
            }
        }

        /// <summary>
        /// Hacks is the only class here whose members differ in attributes: CountingPreview is
        /// conditional and Drawing is not.
        /// </summary>
        public static class Hacks
        {
            [Conditional("DEBUG")]
            public static void CountingPreview(
                params string[] s)
            {
            }

            /// <summary>
            /// Drawing lacks the Conditional attribute, so calls to it stay in every build, and
            /// their arguments are always evaluated and passed as an array. The empty body then
            /// returns without using them.
            /// </summary>
            public static void Drawing(
                params string[] s)
            {
            }
        }

        /// <summary>
        /// IfWeEver has ten methods of its own and five nested classes. As with every empty method
        /// here, calling one of them changes nothing.
        /// </summary>
        public static class IfWeEver
        {
            [Conditional("DEBUG")]
            public static void AddColor4(
                params string[] s)
            {
            }

            [Conditional("DEBUG")]
            public static void Add_AlysChannelTypeCode_C123Bot(
                params string[] s)
            {
            }

            [Conditional("DEBUG")]
            public static void MoveCubesEtAlFromDbIntoCode(
                params string[] s)
            {
            }

            [Conditional("DEBUG")]
            public static void RemoveStackSetHomogenousImageSizeConstraint(
                params string[] s)
            {
            }

            [Conditional("DEBUG")]
            public static void SupportAdditionalCube(
                params string[] s)
            {
            }

            [Conditional("DEBUG")]
            public static void SupportAutomationLimitedFeatures(
                params string[] s)
            {
            }

            [Conditional("DEBUG")]
            public static void SupportPhaseOnlyCube(
                params string[] s)
            {
            }

            /// <summary>
            /// UpdateAlysJobScanDB names its parameter args while the surrounding methods in this
            /// class use s. Both forms accept the same calls when arguments are passed by position.
            /// </summary>
            [Conditional("DEBUG")]
            public static void UpdateAlysJobScanDB(
                params string[] args)
            {
            }

            [Conditional("DEBUG")]
            public static void UpdateArchiveJobDB(
                params string[] s)
            {
            }

            [Conditional("DEBUG")]
            public static void UploadLicenseInArchive(
                params string[] s)
            {
            }

            public static class Acquisitions
            {
                [Conditional("DEBUG")]
                public static void AcquireC2Movies(
                    params string[] s)
                {
                }
            }

            /// <summary>
            /// AlysJ holds seven methods, the largest group among the nested classes of IfWeEver.
            /// </summary>
            public static class AlysJ
            {
                [Conditional("DEBUG")]
                public static void AggregateHistogramsRemotely(
                    params string[] s)
                {
                }

                [Conditional("DEBUG")]
                public static void AllWellBeyondBaAndChemo(
                    params string[] s)
                {
                }

                [Conditional("DEBUG")]
                public static void ClassifyFromMoreThanSubPop(
                    params string[] s)
                {
                }

                [Conditional("DEBUG")]
                public static void MoveLogToDSolletraFilesLogsWhenWorkingForSR(
                    params string[] s)
                {
                }

                [Conditional("DEBUG")]
                public static void ReplaceSrAnalysisJobOrchestrationWithCSharpArchiveOrchestrator(
                    params string[] s)
                {
                }

                [Conditional("DEBUG")]
                public static void SaveProcDefImageStacks(
                    params string[] s)
                {
                }

                [Conditional("DEBUG")]
                public static void ScratchWoundWithColorChannels(
                    params string[] s)
                {
                }
            }

            /// <summary>
            /// Archive here, under IfWeEver, and Archives further down are separate classes with
            /// separate paths, so a caller must pick the intended one by its full name.
            /// </summary>
            public static class Archive
            {
                [Conditional("DEBUG")]
                public static void ArchiveSubsetOfVesselScans(
                    params string[] s)
                {
                }

                [Conditional("DEBUG")]
                public static void CreateArchivesFromArchives(
                    params string[] s)
                {
                }
            }

            public static class GoBeyondWorkItem
            {
                [Conditional("DEBUG")]
                public static void Item1158(
                    params string[] s)
                {
                }
            }

            public static class UpdateSqlServer
            {
                [Conditional("DEBUG")]
                public static void ReplaceWithNewSqlServerFeature(
                    params string[] s)
                {
                }
            }
        }

        /// <summary>
        /// Previously holds a single method, so the class only contributes the middle name level of
        /// Track.Previously.ServerInteractionException.
        /// </summary>
        public static class Previously
        {
            [Conditional("DEBUG")]
            public static void ServerInteractionException(
                params string[] s)
            {
            }
        }

        public static class RoboCopy
        {
            [Conditional("DEBUG")]
            public static void AddSpaceAfterFinalSlashInPathWithSpaces(
                params string[] s)
            {
            }
        }

        /// <summary>
        /// GetIncompleteJobTasks and GetProcessPendingAlysJobTasks return nothing and fetch
        /// nothing. They are empty void methods like the rest, whatever their names suggest.
        /// </summary>
        public static class Similar
        {
            [Conditional("DEBUG")]
            public static void GetIncompleteJobTasks(
                params string[] s)
            {
            }

            [Conditional("DEBUG")]
            public static void GetProcessPendingAlysJobTasks(
                params string[] s)
            {
            }
        }

        public static class TestFlows
        {
            [Conditional("DEBUG")]
            public static void One(
                params string[] args)
            {
            }
        }

        public static class Turrets
        {
            [Conditional("DEBUG")]
            public static void MixingFixedAndTurretMountVessels(
                params string[] args)
            {
            }
        }

        /// <summary>
        /// Demo's two methods behave like all others: removed from non-DEBUG callers and empty
        /// otherwise.
        /// </summary>
        public static class Demo
        {
            [Conditional("DEBUG")]
            public static void Assumption(
                params string[] s)
            {
            }

            [Conditional("DEBUG")]
            public static void DefaultAsUnimportant(
                params string[] s)
            {
            }
        }

        /// <summary>
        /// Usage methods take args as their parameter name. Their calls follow the same DEBUG-only
        /// rule as the rest of the file.
        /// </summary>
        public static class Usage
        {
            [Conditional("DEBUG")]
            public static void ImagePathFormation(
                params string[] args)
            {
            }

            [Conditional("DEBUG")]
            public static void JobProcessingExceptionSuppressed(
                params string[] args)
            {
            }
        }

        /// <summary>
        /// Despite these four names, each body is empty. A call never sets the time or time zone,
        /// shuts anything down or restarts anything, in any build.
        /// </summary>
        public static class WcfClientServer
        {
            [Conditional("DEBUG")]
            public static void SetTime(
                params string[] args)
            {
            }

            [Conditional("DEBUG")]
            public static void SetTimeZone(
                params string[] args)
            {
            }

            [Conditional("DEBUG")]
            public static void Shutdown(
                params string[] args)
            {
            }

            [Conditional("DEBUG")]
            public static void Restart(
                params string[] args)
            {
            }
        }

        /// <summary>
        /// Archives has no members of its own, only the nested classes SqlCeConnectionUse and View.
        /// A static class needs no members for its nested paths to compile.
        /// </summary>
        public static class Archives
        {
            public static class SqlCeConnectionUse
            {
                /// <summary>
                /// Shared, NotShared and IgnoredAsArchiveUnsupported are three separate empty
                /// methods. Which one a caller names has no effect at run time and only
                /// distinguishes the calls from each other.
                /// </summary>
                [Conditional("DEBUG")]
                public static void Shared(
                    params string[] s)
                {
                }

                [Conditional("DEBUG")]
                public static void NotShared(
                    params string[] s)
                {
                }

                [Conditional("DEBUG")]
                public static void IgnoredAsArchiveUnsupported(
                    params string[] s)
                {
                }
            }

            public static class View
            {
                [Conditional("DEBUG")]
                public static void CopyRequired(
                    params string[] s)
                {
                }
            }
        }

        /// <summary>
        /// WorkItems holds one method whose name ends in digits. Like any identifier, it must start
        /// with a letter, hence the Item prefix before the number.
        /// </summary>
        public static class WorkItems
        {
            [Conditional("DEBUG")]
            public static void Item3728(
                params string[] args)
            {
            }
        }

        /// <summary>
        /// Activities contains only the nested classes Analysis and Vessels. Both define a method
        /// named Delete, and the class path keeps them apart.
        /// </summary>
        public static class Activities
        {
            public static class Analysis
            {
                [Conditional("DEBUG")]
                public static void CreatingAlysJobScanDateTimes(
                    params string[] s)
                {
                }

                [Conditional("DEBUG")]
                public static void Delete(
                    params string[] s)
                {
                }

                [Conditional("DEBUG")]
                public static void ImageStackSets(
                    params string[] s)
                {
                }

                [Conditional("DEBUG")]
                public static void Jobs(
                    params string[] s)
                {
                }

                [Conditional("DEBUG")]
                public static void ProcDefs(
                    params string[] s)
                {
                }
            }

            public static class Vessels
            {
                [Conditional("DEBUG")]
                public static void Delete(
                    params string[] s)
                {
                }
            }
        }

        /// <summary>
        /// Comments holds the nested classes MovedMembers and Shared, each with one method. The
        /// name Shared here does not clash with Archives.SqlCeConnectionUse.Shared, which is a
        /// method in another class.
        /// </summary>
        public static class Comments
        {
            public static class MovedMembers
            {
                [Conditional("DEBUG")]
                public static void ApplyFromProcDefRepo(
                    params string[] s)
                {
                }
            }

            public static class Shared
            {
                [Conditional("DEBUG")]
                public static void AlysJobjectDbNoHistoricalSpecImpl(
                    params string[] s)
                {
                }
            }
        }

        public static class Restriction
        {
            public static class ScanOnDemand
            {
                /// <summary>
                /// SingleVesselScanning is the one method here with no parameters. A call must pass
                /// no arguments, so a non-DEBUG build removes only the call itself, with no
                /// argument evaluation to skip.
                /// </summary>
                [Conditional("DEBUG")]
                public static void SingleVesselScanning()
                {
                }
            }
        }

        /// <summary>
        /// Ixrolia wraps a single nested class, POIs, which holds one method. A call therefore
        /// reads Track.Ixrolia.POIs.PreviewImageStackBinding.
        /// </summary>
        public static class Ixrolia
        {
            public static class POIs
            {
                [Conditional("DEBUG")]
                public static void PreviewImageStackBinding(
                    params string[] args)
                {
                }
            }
        }

        public static class ZoomPlus
        {
            /// <summary>
            /// Metrics holds the last three methods in Track, nested two levels under ZoomPlus.
            /// </summary>
            public static class Metrics
            {
                [Conditional("DEBUG")]
                public static void ScanVesselQCMetricsFilteredForNonAlviRoQCUser(
                    params string[] s)
                {
                }

                [Conditional("DEBUG")]
                public static void ScanVesselMetricsOrderbyMetricTime(
                    params string[] s)
                {
                }

                /// <summary>
                /// Units follows the same pattern as every conditional method above: its string
                /// arguments are evaluated and passed only in DEBUG callers, and the empty body
                /// returns at once.
                /// </summary>
                [Conditional("DEBUG")]
                public static void Units(
                    params string[] s)
                {
                }
            }
        }
    }
}
