/*
 * Provides empty static marker methods, grouped by category in nested static classes, that other
 * code calls with free-form string notes so that unfinished work can be found by searching for
 * call sites. No class here holds fields or shared state, and no marker reads, stores or logs its
 * notes. The Conditional("DEBUG") attribute is checked where a method is called, not where it is
 * declared, so the calling project's symbols decide whether a call and the evaluation of its
 * arguments survive. A few markers do more than mark. Finish.ThrowUntilFinished and two methods in
 * the developer-named group throw. Every other marker in that group funnels through one private
 * Break helper that calls into a class declared elsewhere. The exception types at the end give
 * those throwing markers, and the nested exception classes, a shared base to catch on.
 */
using System.Diagnostics;

namespace Solletra.IncuCyte
{
    /// <summary>
    /// <para>Marker routines that categorize/index outstanding development work in source.</para>
    /// <para>Almost all of them are conditionally compiled on DEBUG, so the calls are removed from Release builds.</para>
    /// </summary>
    public static class ToDo
    {
        [Conditional("DEBUG")]
        public static void Insufficient(params string[] s)
        {

        }


        /// <summary>
        /// The params array lets callers pass zero, one or many notes. With zero notes, C# passes
        /// an empty array rather than null, and with any count the body ignores them.
        /// </summary>
        [Conditional("DEBUG")]
        public static void Review(params string[] s)
        {

        }

        public static class Item
        {
            [Conditional("DEBUG")]
            public static void i4143(params string[] s)
            {

            }
        }
        /// <summary>
        /// A call to this marker has no effect at run time in any build. In DEBUG the body is
        /// empty, and otherwise the call is compiled away, so adding or removing one cannot change
        /// behaviour.
        /// </summary>
        public static class Bug
        {
            [Conditional("DEBUG")]
            public static void UseControllerMachineNameInsteadOfControllerSerialNumber(params string[] s)
            {

            }

        }
        /// <summary>
        /// This group holds the one conditional marker that does something at run time, so moving a
        /// call here from an empty marker changes what DEBUG builds do.
        /// </summary>
        public static class Finish
        {
            /// <summary>
            /// The attribute also applies to a method that throws. A DEBUG caller gets an exception
            /// carrying s as its message, while a non-DEBUG caller skips the call and runs on. Code
            /// after a call must therefore still be valid to execute in Release builds. It takes
            /// one string rather than params, so exactly one message must be supplied.
            /// </summary>
            [Conditional("DEBUG")]
            public static void ThrowUntilFinished(string s)
            {
                // The thrown type is declared at the end of this file and derives from
                // System.ApplicationException. A catch for either that base or this exact type
                // will stop it.
                throw new IcExpectedButNotYetImplementedFunctionalityException(s);
            }
        }
        /// <summary>
        /// Every method in this group and in its nested class is empty and conditional, so call
        /// sites cost nothing outside DEBUG.
        /// </summary>
        public static class FutureFeatures
        {
            /// <summary>
            /// Call sites must use this exact spelling. It is a separate class from
            /// Outstanding.Archiving further down, so renaming one leaves the other and its callers
            /// untouched.
            /// </summary>
            public static class Archving
            {
                [Conditional("DEBUG")]
                public static void ArchiveFromVesselView(params string[] s)
                {

                }
            }

            /// <summary>
            /// The markers from here to the end of this group share the same shape. The notes
            /// passed in are discarded, so any information meant to last must be written in the
            /// call's arguments where it can be read in source.
            /// </summary>
            [Conditional("DEBUG")]
            public static void BackgroundTasks(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void CubeColorAfterRedAndGreen(params string[] s)
            {

            }
            [Conditional("DEBUG")]
            public static void EditProcDefImageStackSetUnmix(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void JobProcessOnArchives(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void ScheduleToCheckForStaleDocumentation(params string[] s)
            {

            }
            [Conditional("DEBUG")]
            public static void SelectableJobVersions(params string[] s)
            {

            }
        }

        public static class Ixrolia
        {
            public static class Reconsider
            {
                [Conditional("DEBUG")]
                public static void MissingThrowArchiveNotExpectedFunctionality(params string[] s)
                {

                }
                [Conditional("DEBUG")]
                public static void Ang(params string[] s)
                {

                }
            }

            public static class ReviewWiths
            {
                [Conditional("DEBUG")]
                public static void Bramevan(params string[] s)
                {

                }
            }

            /// <summary>
            /// The underscore-spaced name makes the call easy to spot in source. Like the others it
            /// compiles away without DEBUG and does nothing with DEBUG, so no build or run stops on
            /// it; only a search for call sites finds it.
            /// </summary>
            [Conditional("DEBUG")]
            public static void ____________B_e_f_o_r_e_____________C_h_e_c_k_i_n__________(params string[] s)
            {

            }

            /// <summary>
            /// Same shape as the marker above. Nothing in its body or attributes makes a build
            /// fail, so finding its calls depends on searching source.
            /// </summary>
            [Conditional("DEBUG")]
            public static void ________DO_______N_O_T_______CHECK_______IN________(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void LaunchAlysJob(params string[] s)
            {

            }

            /// <summary>
            /// An empty conditional marker like its neighbours. The name describes the work, and
            /// the method does not inspect any values.
            /// </summary>
            [Conditional("DEBUG")]
            public static void RedoGraphingIntMinValueForNaN(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void WarmUp(params string[] s)
            {

            }


        }

        /// <summary>
        /// Unlike the class that follows, the markers in this group have empty bodies. They do
        /// nothing even in DEBUG builds and never reach the external break helper.
        /// </summary>
        public static class Bellarex
        {
            [Conditional("DEBUG")]
            public static void Task(params string[] s)
            {
            }

            [Conditional("DEBUG")]
            public static void Review(params string[] s)
            {
            }

            [Conditional("DEBUG")]
            public static void FinishThis(params string[] s)
            {

            }
        }

        /// <summary>
        /// Most markers in this group are not empty: each calls the private Break helper, so in
        /// DEBUG builds every call reaches a class declared elsewhere. The group also nests two
        /// exception types. Of its two throwing methods, only FIX_BEFORE_CHECKIN is conditional,
        /// while BreakAndThrowUntilFinished stays in every build.
        /// </summary>
        public static class Bramevan
        {
            /// <summary>
            /// This derives from IcExpectedButNotYetImplementedFunctionalityException. A handler
            /// for that type, or for System.ApplicationException, also catches it, and a handler
            /// for this exact type can single it out.
            /// </summary>
            public class NotYetPolymorphicizedException : IcExpectedButNotYetImplementedFunctionalityException
            {
                /// <summary>
                /// The parameterless form leaves the message to the base class's default. The
                /// string form below passes msg through unchanged, and neither form accepts an
                /// inner exception.
                /// </summary>
                public NotYetPolymorphicizedException() { }

                public NotYetPolymorphicizedException(string msg) : base(msg) { }
            }

            /// <summary>
            /// This has the same shape and base as the exception above. Because the two types are
            /// distinct, one catch clause can tell them apart while a catch on the shared base
            /// handles both.
            /// </summary>
            public class BramevanNeedsToPolymorphicizeForAllJobsException : IcExpectedButNotYetImplementedFunctionalityException
            {
                public BramevanNeedsToPolymorphicizeForAllJobsException() { }

                public BramevanNeedsToPolymorphicizeForAllJobsException(string msg) : base(msg) { }
            }

            /// <summary>
            /// Every marker from here through TypeHelper has the same one-line body, a call to
            /// Break. Changing Break changes the DEBUG behaviour of all of them at once, and none
            /// of them uses the notes in s.
            /// </summary>
            [Conditional("DEBUG")]
            public static void Task(params string[] s)
            {
                Break();
            }

            [Conditional("DEBUG")]
            public static void Cleanup(params string[] s)
            {
                Break();
            }

            [Conditional("DEBUG")]
            public static void Review(params string[] s)
            {
                Break();
            }

            [Conditional("DEBUG")]
            public static void FinishThis(params string[] s)
            {
                Break();
            }

            [Conditional("DEBUG")]
            public static void CheckCanBeRemoved(params string[] s)
            {
                Break();

            }


            [Conditional("DEBUG")]
            public static void VerifyCorrect(params string[] s)
            {
                Break();

            }

            [Conditional("DEBUG")]
            public static void RipOffBandaid(params string[] s)
            {
                Break();

            }

            [Conditional("DEBUG")]
            public static void Remove(params string[] s)
            {
                Break();

            }

            [Conditional("DEBUG")]
            public static void Ready(params string[] s)
            {
                Break();

            }

            [Conditional("DEBUG")]
            public static void Polymorphisize(params string[] s)
            {
                Break();

            }

            [Conditional("DEBUG")]
            public static void FinishSw(params string[] s)
            {
                Break();

            }

            [Conditional("DEBUG")]
            public static void FinishNt(params string[] s)
            {
                Break();

            }

            [Conditional("DEBUG")]
            public static void FinishAng(params string[] s)
            {
                Break();

            }

            [Conditional("DEBUG")]
            public static void FinishAtp(params string[] s)
            {
                Break();
            }

            [Conditional("DEBUG")]
            public static void TypeHelper(params string[] s)
            {
                Break();
            }

            /// <summary>
            /// In DEBUG builds this runs two steps in order. First it calls the same external break
            /// routine the other markers use. Then it consults IsMe on that class and, when that
            /// returns false, throws the check-in exception declared after this class, with s
            /// appended to a fixed message. When IsMe returns true, only the first step has any
            /// effect. Without DEBUG the whole call, including both steps, is removed.
            /// </summary>
            [Conditional("DEBUG")]
            public static void FIX_BEFORE_CHECKIN(string s)
            {
                SnDev.Developers.Bramevan.BreakIfMe();   // First a regular break.

                // The break call above always runs before this test, so an exception raised here
                // is thrown only after that routine has returned. Swapping the order would let the
                // throw leave first.
                if (!SnDev.Developers.Bramevan.IsMe())
                {
                    throw new BramevanForgotToFixSomethingBeforeCheckInException
                        ("Sam forgot to fix something before check in! Go punch him. Notes: " + s);
                }
            }

            /// <summary>
            /// This has no Conditional attribute, so it throws in every build, Release included,
            /// and a call is never removed. It returns void, so the compiler still treats code
            /// after a call as reachable; a caller that must return a value still needs a return
            /// statement after it.
            /// </summary>
            public static void BreakAndThrowUntilFinished(string s)
            {
                throw new BramevanNotImplementedException(s);
            }

            /// <summary>
            /// This is the single funnel for the group's break behaviour. Because it is private,
            /// code outside this class cannot reach the external routine through it and must call
            /// the public markers instead.
            /// </summary>
            private static void Break()
            {
                SnDev.Developers.Bramevan.BreakIfMe();
            }

        }


        public class BramevanForgotToFixSomethingBeforeCheckInException : DeveloperException
        {
            public BramevanForgotToFixSomethingBeforeCheckInException() { }

            public BramevanForgotToFixSomethingBeforeCheckInException(string msg) : base(msg) { }
        }

        /// <summary>
        /// This is the largest group, with top-level markers plus many nested topic classes. Every
        /// method in it is empty, and all carry the attribute except SSA.DoIt and ATP.Finish, whose
        /// calls therefore stay in non-DEBUG builds.
        /// </summary>
        public static class Outstanding
        {
            [Conditional("DEBUG")]
            public static void AcquisitionHistograms(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void AddScanTypeVesselTypeToPDefStack(params string[] s)
            {

            }

            /// <summary>
            /// Outstanding.Archive, Improve.Archive and Consider.Archive are three unrelated
            /// methods. A call site picks one by its full path, so a search on the short name
            /// Archive returns all three.
            /// </summary>
            [Conditional("DEBUG")]
            public static void Archive(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void AssertImmutablesOff(params string[] s)
            {
            }

            [Conditional("DEBUG")]
            public static void ChemoColor3BotMaskColor(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void CommonAnalysis3ColorCube(params string[] s)
            {

            }
            [Conditional("DEBUG")]
            public static void DataBeyondD(params string[] s)
            {

            }
            [Conditional("DEBUG")]
            public static void DataModel(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void OneTypePerFile(params string[] s)
            {

            }
            [Conditional("DEBUG")]
            public static void DeleteJob(params string[] s)
            {

            }

            /// <summary>
            /// This is a static method in a static class. It has no tie to IDisposable.Dispose and
            /// is never invoked by a using statement.
            /// </summary>
            [Conditional("DEBUG")]
            public static void Dispose(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void FastInitialConnect(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void ImageExport(params string[] s)
            {

            }
            [Conditional("DEBUG")]
            public static void ImageStacks(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void Item5299(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void Item5554(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void Jobs(params string[] s)
            {

            }
            [Conditional("DEBUG")]
            public static void JobImage(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void JobProcessing(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void Logging(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void Repository(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void ScanPatterns(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void Nt3ColorCube(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void Validation(params string[] s)
            {

            }


            [Conditional("DEBUG")]
            public static void VesselViewMetrics(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void VesselWareAllSupported(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void CreateColorSets(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void UpdateOverlap(params string[] s)
            {

            }

            public static class S4
            {
                [Conditional("DEBUG")]
                public static void UpdateOrDrop(params string[] s)
                {

                }
            }

            public static class SurfaceFit
            {
                [Conditional("DEBUG")]
                public static void HideRadiusParameter(params string[] s)
                {
                }
            }


            public static class S4SpectralUnmixing
            {
                [Conditional("DEBUG")]
                public static void NeedsWork(params string[] s)
                {

                }
            }

            public static class Analysis
            {
                [Conditional("DEBUG")]
                public static void NeedsColorEngDefSet(params string[] s)
                {
                }

                public static class Chemo
                {
                    [Conditional("DEBUG")]
                    public static void DetermineReturnType(params string[] s)
                    {

                    }

                    [Conditional("DEBUG")]
                    public static void Cleanup(params string[] s)
                    {

                    }
                }

                public static class S4BasicAnalyzerGetPastUnmixingHack
                {
                    [Conditional("DEBUG")]
                    public static void Track(params string[] s)
                    {
                    }
                }
            }

            /// <summary>
            /// DeleteConstantSessionProperty also appears under Items.i10445 below. The two are
            /// independent empty methods, and a call to one is not a call to the other.
            /// </summary>
            public static class ArchiveAnalysis
            {
                [Conditional("DEBUG")]
                public static void DeleteConstantSessionProperty(params string[] s)
                {
                }
            }

            public static class Archiving
            {
                [Conditional("DEBUG")]
                public static void SystemLogEntriesOutstanding(params string[] s)
                {
                }
            }

            /// <summary>
            /// AddJobNotNotFound takes no parameters, so a caller cannot attach a note; passing any
            /// argument is a compile error, unlike the params markers beside it.
            /// </summary>
            public static class Automation
            {
                [Conditional("DEBUG")]
                public static void AddJobNotNotFound()
                {
                }

                [Conditional("DEBUG")]
                public static void MoveToRepository(params string[] s)
                {
                }
            }

            public static class BaOverlap
            {
                [Conditional("DEBUG")]
                public static void Colors(params string[] s)
                {
                }
            }

            /// <summary>
            /// Outstanding.Chemos and Improve.Chemos are separate classes with different members.
            /// Moving a call between them means changing its full path.
            /// </summary>
            public static class Chemos
            {
                [Conditional("DEBUG")]
                public static void CalTest(params string[] s)
                {

                }
            }

            public static class DeepViews
            {
                [Conditional("DEBUG")]
                public static void ErrorHandling(params string[] s)
                {
                }
            }


            public static class Spheroid
            {
                [Conditional("DEBUG")]
                public static void BfxColorDescription(params string[] s)
                {
                }

                [Conditional("DEBUG")]
                public static void Incomplete(params string[] s)
                {
                }

                [Conditional("DEBUG")]
                public static void Verify(params string[] s)
                {
                }

                [Conditional("DEBUG")]
                public static void Cleanup(params string[] s)
                {
                }
            }

            public static class NotDvUnmixes
            {
                [Conditional("DEBUG")]
                public static void RawImageHACK(params string[] s)
                {
                }

                [Conditional("DEBUG")]
                public static void RemoveAndCommunicate(params string[] s)
                {
                }
            }

            public static class SphInv
            {
                [Conditional("DEBUG")]
                public static void Finish(params string[] s)
                {

                }

                [Conditional("DEBUG")]
                public static void Verify(params string[] s)
                {

                }

                [Conditional("DEBUG")]
                public static void Cleanup(params string[] s)
                {
                }
            }

            /// <summary>
            /// Every method in this class is empty and all but DoIt are conditional. Under DEBUG
            /// the whole set behaves identically; only the non-DEBUG build differs.
            /// </summary>
            public static class SSA
            {
                [Conditional("DEBUG")]
                public static void Cleanup(params string[] s)
                {
                }

                [Conditional("DEBUG")]
                public static void DoWeNeedIt(params string[] s)
                {
                }

                
                /// <summary>
                /// This lacks the Conditional attribute, so calls remain in every build along with
                /// their arguments. A call such as DoIt(BuildNote()) runs BuildNote in Release too,
                /// even though the method body then does nothing with the result.
                /// </summary>
                public static void DoIt(params string[] s)
                {
                }

                [Conditional("DEBUG")]
                public static void FollowExamples(params string[] s)
                {
                }

                /// <summary>
                /// HACK is declared in four classes of this group: SSA, SubPopGating,
                /// AdherentSubPop and ATP. Each is its own method, found only through its class
                /// path.
                /// </summary>
                [Conditional("DEBUG")]
                public static void HACK(params string[] s)
                {
                }

                [Conditional("DEBUG")]
                public static void OwedByOthers(params string[] s)
                {
                }
            }

            public static class SubPop
            {
                [Conditional("DEBUG")]
                public static void UseSet(params string[] s)
                {
                }
            }

            public static class SubPopGating
            {
                [Conditional("DEBUG")]
                public static void HACK(params string[] s)
                {
                }
            }

            public static class SX1
            {
                [Conditional("DEBUG")]
                public static void RemoveTurretRoughlyCodingForSX1(params string[] s)
                {
                }
            }

            public static class ThrowCandidate
            {
                [Conditional("DEBUG")]
                public static void AsSaveImageExport(params string[] s)
                {
                }

            }

            public static class AdherentSubPop
            {
                [Conditional("DEBUG")]
                public static void HACK(params string[] s)
                {
                }

                [Conditional("DEBUG")]
                public static void Finish(params string[] s)
                {
                }
            }

            public static class ATP
            {
                [Conditional("DEBUG")]
                public static void HACK(params string[] s)
                {
                }

                /// <summary>
                /// Without the attribute, unlike AdherentSubPop.Finish and Color3.Finish nearby, a
                /// call here survives Release builds as a call to an empty method.
                /// </summary>
                public static void Finish(params string[] s)
                {
                }
            }

            public static class Color3
            {
                [Conditional("DEBUG")]
                public static void Finish(params string[] s)
                {
                }
            }

            public static class UnitTests
            {
                [Conditional("DEBUG")]
                public static void FixFailingAsyncTests(params string[] s)
                {
                }
            }

            public static class DataModels
            {
                public static class IncuCyteDB
                {
                    [Conditional("DEBUG")]
                    public static void DropCol(params string[] s)
                    {

                    }

                    [Conditional("DEBUG")]
                    public static void DropTable(params string[] s)
                    {

                    }
                }
            }

            /// <summary>
            /// Here i10445 is a class holding three markers, while Improve.Items.i10445 further
            /// down is a single method. The same path segment therefore means a class in one place
            /// and a method in the other.
            /// </summary>
            public static class Items
            {
                public static class i10445
                {
                    [Conditional("DEBUG")]
                    public static void AnswerUriNotArchive(params string[] s)
                    {
                    }
                    [Conditional("DEBUG")]
                    public static void DeleteConstantSessionProperty(params string[] s)
                    {
                    }

                    [Conditional("DEBUG")]
                    public static void RenameSubsequentCheckin(params string[] s)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// This Dispose, like Outstanding.Dispose, is an ordinary static marker with no link to
        /// IDisposable. Verify here is likewise separate from the Verify methods under Spheroid and
        /// SphInv.
        /// </summary>
        public static class Ensure
        {
            [Conditional("DEBUG")]
            public static void Dispose(params string[] s)
            {
            }

            [Conditional("DEBUG")]
            public static void Verify(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void UserPrefs(params string[] s)
            {

            }
        }
        /// <summary>
        /// IsThisStillNeeded has no Conditional attribute, so its calls and argument evaluation
        /// remain in every build, though the body ignores them.
        /// </summary>
        public static class Questions
        {
            public static void IsThisStillNeeded(params string[] s)
            {

            }
        }
        /// <summary>
        /// Move here is a class, while Improve.Move is a method. Improve also has a nested MoveTo
        /// class, so all three paths must be written out in full.
        /// </summary>
        public static class Move
        {
            [Conditional("DEBUG")]
            public static void ToDbEnumTypeConverter(params string[] s)
            {

            }
        }

        /// <summary>
        /// This is the second large group. Every method in it and in its nested classes is empty
        /// and conditional. UseIcResUriMaker and UseStringBuilder take no parameters at all, so
        /// those two accept no notes.
        /// </summary>
        public static class Improve
        {
            [Conditional("DEBUG")]
            public static void AnswerUsingAlysChannelType(params string[] s)
            {
            }

            [Conditional("DEBUG")]
            public static void Archive(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void Architecture(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void DeviceAndArchiveStoreDuplication(params string[] s)
            {
            }



            [Conditional("DEBUG")]
            public static void ChangeType(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void ColorChannelTypeToAvoidIfElseSwitchCase(params string[] s)
            {
            }

            [Conditional("DEBUG")]
            public static void Consistency(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void CreatePreviewerServicesFacade(params string[] s)
            {
            }

            [Conditional("DEBUG")]
            public static void DataModel(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void DeleteVessels(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void Design(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void DomainModel(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void Download(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void Encapsulation(params string[] s)
            {

            }

            /// <summary>
            /// This is a static method taking params string[] in a static class. It does not
            /// override object.Equals(object), and because Improve cannot be instantiated, it never
            /// takes part in comparing objects.
            /// </summary>
            [Conditional("DEBUG")]
            public static void Equals(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void ErrorHandling(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void FactorOut(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void Images(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void InCorrectNotSerious(params string[] s)
            {
            }

            [Conditional("DEBUG")]
            public static void Jobs(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void JobTasks(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void Logging(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void LogToSnDevServer(params string[] s)
            {
            }

            [Conditional("DEBUG")]
            public static void Maintainability(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void Migrate(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void Move(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void MoveEntityMembersToDataAccessorSuccessorOfTableWrap(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void OptimizedImageLoad(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void Organization(params string[] s)
            {

            }

            /// <summary>
            /// Callers must match this spelling exactly, since it is the method's real name and
            /// there is no alternative spelling to bind to.
            /// </summary>
            [Conditional("DEBUG")]
            public static void Peformance(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void PossiblyUnnecessaryCommit(params string[] s)
            {
            }

            [Conditional("DEBUG")]
            public static void ProcDefImageStackSets(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void ObjectifyEnum(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void Refactor(params string[] s)
            {

            }



            [Conditional("DEBUG")]
            public static void RefolderRenamespace(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void RemoveUnnecessaryInterface(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void Rename(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void Reliability(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void Remove(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void RemoveIfUnused(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void ReImplement(params string[] s)
            {
            }

            [Conditional("DEBUG")]
            public static void ReplaceSwitchCase(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void Reuse(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void Robustness(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void ScanDateTime(params string[] s)
            {
            }

            [Conditional("DEBUG")]
            public static void ScanVesselImageInfo(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void Scheduling(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void ThrowInsteadOfAnswerNull(params string[] s)
            {
            }

            [Conditional("DEBUG")]
            public static void TimeZoneVariation(params string[] s)
            {
            }

            [Conditional("DEBUG")]
            public static void TypeCodeToInstance(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void UseDisposableBase(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void UseDomainDataTypeConverter(params string[] s)
            {

            }

            /// <summary>
            /// This takes no parameters. A call with a note, as most markers allow, does not
            /// compile here.
            /// </summary>
            [Conditional("DEBUG")]
            public static void UseIcResUriMaker()
            {

            }


            [Conditional("DEBUG")]
            public static void UseStringBuilder()
            {

            }

            [Conditional("DEBUG")]
            public static void UserMessaging(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void Vessel(params string[] s)
            {
            }

            [Conditional("DEBUG")]
            public static void VesselDisposable(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void Demo(params string[] s)
            {

            }

            /// <summary>
            /// A nested class cannot share its name with a method of the same type, so classes like
            /// Architectures and Loggings sit beside the methods Architecture and Logging under
            /// different names.
            /// </summary>
            public static class Architectures
            {
                [Conditional("DEBUG")]
                public static void WrapCantRethrowExceptionsBeforeLeavingRepository(params string[] s)
                {

                }
            }

            public static class UIs
            {
                [Conditional("DEBUG")]
                public static void UseCommonCleanupProcDefEditor(params string[] s)
                {

                }
            }
            public static class Chemos
            {
                [Conditional("DEBUG")]
                public static void Images(params string[] s)
                {
                }

                [Conditional("DEBUG")]
                public static void Rename(params string[] s)
                {

                }

                public static class ChemoTops
                {
                    [Conditional("DEBUG")]
                    public static void Analysis(params string[] s)
                    {

                    }
                }

                public static class HACKS
                {
                    [Conditional("DEBUG")]
                    public static void ReconsiderPhaseInitialMasksAsIncuCyteImages(params string[] s)
                    {
                    }
                }
            }

            public static class Genericize
            {
                [Conditional("DEBUG")]
                public static void S4Sets(params string[] s)
                {

                }
            }

            /// <summary>
            /// This i10445 is a method, while Outstanding.Items.i10445 is a class. Searching by the
            /// short name finds both, and a call site's full path tells them apart.
            /// </summary>
            public static class Items
            {
                [Conditional("DEBUG")]
                public static void i10445(params string[] s)
                {
                }
            }

            public static class Loggings
            {
                [Conditional("DEBUG")]
                public static void AlysJProcToDSolletraFilesWhenWorkingForSR(params string[] s)
                {
                }
            }

            public static class UseLocalRepositorySetTrxGroup
            {
                [Conditional("DEBUG")]
                public static void AddJob(params string[] s)
                {

                }
            }

            /// <summary>
            /// MoveTo is a class beside the Move method of this same type. The naming rule for
            /// members of one type is why the two names differ.
            /// </summary>
            public static class MoveTo
            {
                [Conditional("DEBUG")]
                public static void PathFormer(params string[] s)
                {
                }
            }

            public static class RefactorSet
            {
                [Conditional("DEBUG")]
                public static void AddAlysJob(params string[] s)
                {

                }
            }

            public static class Sdf
            {
                [Conditional("DEBUG")]
                public static void InPlaceUpdate(params string[] s)
                {

                }
            }

            public static class Sets
            {
                [Conditional("DEBUG")]
                public static void TryToLoop(params string[] s)
                {

                }
            }

            /// <summary>
            /// Improve.Analysis.SubPop.CreateColorSets is independent of
            /// Outstanding.CreateColorSets and of the Outstanding.SubPop class. Each is a separate
            /// empty marker.
            /// </summary>
            public static class Analysis
            {
                public static class SubPop
                {
                    [Conditional("DEBUG")]
                    public static void CreateColorSets(params string[] s)
                    {

                    }
                }
            }

            public static class S4
            {
                public static class MoveToWhenAvailable
                {
                    [Conditional("DEBUG")]
                    public static void AlysChannelOnSet(params string[] s)
                    {

                    }
                }
            }
        }



        /// <summary>
        /// These markers are empty and conditional like the rest. Any copied code they sit beside
        /// is unaffected by their presence in every build.
        /// </summary>
        public static class Copies
        {
            [Conditional("DEBUG")]
            public static void BasicColorObjectMouseover(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void FilesCopier(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void ImageMaskCreation(params string[] s)
            {
            }

            [Conditional("DEBUG")]
            public static void ScheduleLayoutControl_ScanLayoutControl(params string[] s)
            {

            }

            [Conditional("DEBUG")]
            public static void StagePosition(params string[] s)
            {

            }
        }


        public static class Cleanup
        {
            [Conditional("DEBUG")]
            public static void Drop(params string[] s)
            {
            }

            [Conditional("DEBUG")]
            public static void ImagesPushedToSnIc(params string[] s)
            {

            }
            [Conditional("DEBUG")]
            public static void Jobs(params string[] s)
            {
            }
            [Conditional("DEBUG")]
            public static void VesselHasSingleImageSize(params string[] s)
            {
            }
        }
        public static class Consider
        {
            [Conditional("DEBUG")]
            public static void Archive(params string[] s)
            {

            }
            [Conditional("DEBUG")]
            public static void Jobs(params string[] s)
            {
            }

            [Conditional("DEBUG")]
            public static void PotentialImprovement(params string[] s)
            {

            }
        }

        public static class Refactor
        {
            [Conditional("DEBUG")]
            public static void PushToHierarchy(params string[] s)
            {

            }
        }
        public static class VesselLifecycleManagement
        {
            [Conditional("DEBUG")]
            public static void Insufficient(params string[] s)
            {

            }
        }
        /// <summary>
        /// Unlike its siblings, this is declared as a non-static class, so it can be instantiated
        /// and derived from. Its marker is still static and called through the type name.
        /// </summary>
        public class Oqc
        {
            [Conditional("DEBUG")]
            public static void Finish(params string[] s)
            {
            }

            /// <summary>
            /// This shares IcExpectedButNotYetImplementedFunctionalityException as its base with
            /// the two nested exceptions above, so one catch on that base handles all of them.
            /// </summary>
            public class OqcNotYetImplementedException : IcExpectedButNotYetImplementedFunctionalityException
            {
                public OqcNotYetImplementedException() { }

                public OqcNotYetImplementedException(string msg) : base(msg) { }
            }
        }

        public static class Gen4
        {
            public static class Licensing
            {
                [Conditional("DEBUG")]
                public static void BeExplicit(params string[] s)
                {

                }
            }
        }
    }

    /// <summary>
    /// This is a design error, if the exception invariant is violated.
    /// </summary>
    public class IcNotExpectedFunctionalityException : System.ApplicationException
    {
        /// <summary>
        /// Every constructor forwards straight to System.ApplicationException, and the type adds no
        /// members. It differs from its base only by type, which is what a catch clause matches.
        /// </summary>
        public IcNotExpectedFunctionalityException() { }

        /// <summary>
        /// messageFormat becomes the Message unchanged; nothing here calls string.Format. A message
        /// such as "bad {0}" keeps its placeholder verbatim.
        /// </summary>
        public IcNotExpectedFunctionalityException(string messageFormat) : base(messageFormat) { }




        /// <summary>
        /// This takes only an inner exception and supplies an empty string as the message. The
        /// wrapped exception is kept and available through InnerException.
        /// </summary>
        public IcNotExpectedFunctionalityException(System.Exception innerException) : base("", innerException) { }

        /// <summary>
        /// The parameters come in the reverse of the base constructor's order, with the inner
        /// exception first. They are swapped back when passed to base, so callers must supply the
        /// exception before the text.
        /// </summary>
        public IcNotExpectedFunctionalityException(System.Exception innerException, string messageFormat)
            : base(
                messageFormat,
                innerException)
        { }

    }



    /// <summary>
    /// Thrown where functionality is expected but not yet implemented.
    /// </summary>
    public class IcExpectedButNotYetImplementedFunctionalityException : System.ApplicationException
    {
        public IcExpectedButNotYetImplementedFunctionalityException() { }

        public IcExpectedButNotYetImplementedFunctionalityException(string messageFormat) : base(messageFormat) { }


        public IcExpectedButNotYetImplementedFunctionalityException(System.Exception innerException) : base("", innerException) { }

        /// <summary>
        /// As in the type above, the inner exception comes first here and is passed to base second.
        /// Swapping the arguments at a call site would not compile, because the types differ.
        /// </summary>
        public IcExpectedButNotYetImplementedFunctionalityException(System.Exception innerException, string messageFormat)
            : base(
                messageFormat,
                innerException)
        { }
    }



    /// <summary>
    /// This has only two constructors, so unlike the two types above it cannot wrap an inner
    /// exception. Callers that need one must catch and rethrow instead.
    /// </summary>
    public class IcDeprecatedException : System.ApplicationException
    {
        public IcDeprecatedException() { }
        public IcDeprecatedException(string msg) : base(msg) { }
    }
    /// <summary>
    /// This derives from IcDeprecatedException, so a catch on that base also catches it. It
    /// likewise offers no inner-exception constructor.
    /// </summary>
    public class AlysJobImageDeprecatedFunctionalityException : IcDeprecatedException
    {
        public AlysJobImageDeprecatedFunctionalityException() { }
        public AlysJobImageDeprecatedFunctionalityException(string msg) : base(msg) { }
    }
}
