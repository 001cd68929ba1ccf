/*
 * Stores, searches and deletes processing-definition image stack sets and their stacks through the
 * MainEntityDB data context. New sets pass through SaveSet, which inserts the set row with at most
 * one initial stack and submits it; InsertStackSet then adds any further stacks one at a time
 * through AddStack. Both paths call SubmitChanges and then copy stack images through the lazily
 * created helper, except for AlysJobCopy and save-as writes. The update, rename and remove methods
 * only queue deletions, so they rely on a later SubmitChanges. Read queries keep only sets that
 * have stacks and are not AlysJobCopy, newest ID first.
 */
using Solletra.IncuCyte.Models;
using Solletra.IncuCyte.Models.Data;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Data.TableRows;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Images.Factories;
using Solletra.IncuCyte.Models.Domain.Images.Rules;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Repositories;
using Solletra.IncuCyte.Repositories.Locals.ProcDefImageStacks;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ProcDefImageStackSet = Solletra.IncuCyte.Models.Data.EntityFramework.ProcDefImageStackSet;
using ProcDefImageStack = Solletra.IncuCyte.Models.Data.EntityFramework.ProcDefImageStack;

namespace Solletra.IncuCyte.Repositories.Locals
{
    public class ProcDefImageStackRepository : LocalRepository
    {
        #region Fields

        /// <summary>
        /// Created on first use by Helper and reused for the lifetime of this repository.
        /// </summary>
        private ProcDefImageStackRepositoryHelper _Helper;

        #endregion


        #region Construct

        public ProcDefImageStackRepository(LocalRepositorySet aRepository)
            : base(aRepository)
        {
        }

        #endregion


        #region Properties

        /// <summary>
        /// Lazily builds the helper from the shared RepositorySet, so a repository that never
        /// copies stack images never creates one.
        /// </summary>
        public ProcDefImageStackRepositoryHelper Helper
        {
            get
            {
                if (_Helper == null)
                {
                    _Helper = new ProcDefImageStackRepositoryHelper(RepositorySet);
                }

                return _Helper;
            }
        }

        #endregion


        #region Methods

        /// <summary>
        /// Public entry for new sets: a stackless set is not allowed here, and the stack images are
        /// copied unless alysJobCopy is set.
        /// </summary>
        public ProcDefImageStackSetState AddSet(NewProcDefImageStackSet s, bool alysJobCopy = false)
        {
            return SaveSet(s, false, alysJobCopy, false);
        }

        private ProcDefImageStackSetState SaveSet(NewProcDefImageStackSet s, bool allowStackless, bool alysJobCopy, bool isSaveAs)
        {
            // allowStackless and alysJobCopy are passed into the entity conversion; what they
            // change there is decided by ConvertProcDefImageStackSet.
            ProcDefImageStackSet stackSet = s.ConvertProcDefImageStackSet(allowStackless, alysJobCopy);

            MainEntityDB.ProcDefImageStackSets.InsertOnSubmit(stackSet);

            if (s.InitialStack != null)
            {
                // The initial stack's image is marked as used by a stack before the submit, so
                // both changes reach the store together.
                RepositorySet.Images.MarkImageProcDefImageStackUse(s.InitialStack.Identifier);
            }

            // Submitting here stores the set and its initial stack before the image copy below
            // reads the stack row.
            MainEntityDB.SubmitChanges();

            if (s.InitialStack != null && !alysJobCopy && !isSaveAs)
            {
                // The first stack of the converted entity is taken as the row built from
                // InitialStack.
                var imageStack = stackSet.ProcDefImageStacks.First();
                Helper.SaveImageStackCopy(s.InitialStack, imageStack);
            }

            // Converts the stored entity back, so the returned state carries the set ID used by
            // later AddStack calls.
            return stackSet.Convert();
        }

        public int SaveAlysJobCopy(ProcDefImageStackSetState val)
        {
            // Saves the set fields only: InsertStackSet empties the stack list for this path, so
            // no stack rows or image copies are made.
            return InsertStackSet(val, false, true);
        }

        public int InsertNewStackSet(ProcDefImageStackSetState val, bool isSaveAs)
        {
            return InsertStackSet(val, isSaveAs, false);
        }

        /// <summary>
        /// Index 0 of val.ImageStacks becomes the initial stack inside SaveSet and the loop adds
        /// the rest. For example, with three stacks, stack 0 is saved with the set and stacks 1 and
        /// 2 go through AddStack under the new set ID.
        /// </summary>
        private int InsertStackSet(ProcDefImageStackSetState val, bool isSaveAs, bool alysJobCopy)
        {
            if (alysJobCopy)
            {
                // This replaces the caller's list, so after an AlysJobCopy save the passed state
                // holds no stacks.
                val.ImageStacks = new List<ProcDefImageStackState>();
            }

            NewProcDefImageStackSet newProcDefStackSet = ToNewProcDefStackSet(val);
            // allowStackless is true here, so a state with an empty stack list still produces a
            // set row.
            ProcDefImageStackSetState ssetState = SaveSet(newProcDefStackSet, true, alysJobCopy, isSaveAs);

            // Starts at 1 because the first stack was already stored as InitialStack; null entries
            // are skipped.
            for (int i = 1; i < val.ImageStacks.Count; i++)
            {
                ProcDefImageStackState imageStack = val.ImageStacks[i];

                if (imageStack != null)
                {
                    var addition = new AddProcDefImageStack();

                    if (imageStack.ChipInfo != null)
                    {
                        addition.ChipInfo = new AddProcDefImageStackChip();
                        addition.ChipInfo.ChipSize = imageStack.ChipInfo.ChipSize;
                        addition.ChipInfo.Origin = imageStack.ChipInfo.Origin;
                    }

                    addition.ColorUnmixes = imageStack.ColorUnmixes;
                    addition.Identifier = imageStack.Identifier;

                    // Each AddStack call checks the set's AllChips flag against this stack's
                    // ChipInfo and submits on its own.
                    RepositorySet.ImageStacks.AddStack(addition, ssetState.ID, isSaveAs, alysJobCopy);
                }
            }

            return ssetState.ID;
        }

        /// <summary>
        /// Reconciles stored stacks with the edited state: stored stacks whose IDs are absent from
        /// val are deleted, and entries with ID below 1 are inserted as new stacks.
        /// </summary>
        public void UpdateStackSet(ProcDefImageStackSetState val, bool isSaveAs)
        {
            ProcDefImageStackSet ssetState = IcDbTableWraps.ProcDefImageStackSets.GetProcDefImageStackSet(val.ID, true);

            // Only positive IDs count as existing stacks to keep; entries with 0 or negative IDs
            // are the ones inserted below.
            IEnumerable<int> editStackValids =
                from m in val.ImageStacks
                where m.ID > 0
                select m.ID;

            IEnumerable<int> curStackIDs =
                (from e in ssetState.ProcDefImageStacks
                 select e.ProcDefImageStackID);

            // For example, stored IDs 4, 5 and 6 with edited IDs 4 and 6 give 5 as the only
            // removed stack.
            IEnumerable<int> removedStackIDs = curStackIDs.Except(editStackValids);

            var removingStacks =
                from s in ssetState.ProcDefImageStacks
                where removedStackIDs.Contains(s.ProcDefImageStackID)
                select s;

            var removingUnmixes =
                from s in MainEntityDB.ProcDefImageStackUnmixes
                where removedStackIDs.Contains(s.ProcDefImageStackID)
                select s;

            // Unmix rows that reference the removed stacks are queued for deletion before the
            // stacks themselves.
            MainEntityDB.ProcDefImageStackUnmixes.DeleteAllOnSubmit(removingUnmixes);

            MainEntityDB.ProcDefImageStacks.DeleteAllOnSubmit(removingStacks);

            foreach (ProcDefImageStackState state in val.ImageStacks)
            {
                if (state.ID < 1)
                {
                    var addition = new AddProcDefImageStack(state);
                    // AddStack calls SubmitChanges on MainEntityDB, so the first new stack also
                    // submits the deletions queued above.
                    AddStack(addition, val.ID, isSaveAs);
                }
            }

            // The rename is not submitted here; it waits for a later SubmitChanges.
            ssetState.Name = val.Name;
        }

        /// <summary>
        /// Copies the set-level fields and turns only the first stack into InitialStack. The other
        /// stacks are left for the caller, and reading set.Cube.ID throws if Cube is null.
        /// </summary>
        private NewProcDefImageStackSet ToNewProcDefStackSet(ProcDefImageStackSetState set)
        {
            var newProcDefStackSet = new NewProcDefImageStackSet();

            newProcDefStackSet.AllChips = set.AllChips;
            newProcDefStackSet.Channels = new ImageChannelOnStateSet(set.Channels);
            newProcDefStackSet.CubeID = set.Cube.ID;
            newProcDefStackSet.Height_pixels = set.Height_pixels;
            newProcDefStackSet.JobType = set.JobType;
            newProcDefStackSet.Magnification = set.Magnification;
            newProcDefStackSet.MicronsPerPixel = set.MicronsPerPixel;
            newProcDefStackSet.Name = set.Name;
            newProcDefStackSet.User = set.User;
            newProcDefStackSet.Width_pixels = set.Width_pixels;

            // An empty stack list, or a null first entry, leaves InitialStack null, so SaveSet
            // neither marks an image nor copies one.
            ProcDefImageStackState state = set.ImageStacks.FirstOrDefault();

            if (state != null)
            {
                var addition = new AddProcDefImageStack();

                if (state.ChipInfo != null)
                {
                    addition.ChipInfo = new AddProcDefImageStackChip();
                    addition.ChipInfo.ChipSize = state.ChipInfo.ChipSize;
                    addition.ChipInfo.Origin = state.ChipInfo.Origin;
                }

                addition.ColorUnmixes = state.ColorUnmixes;
                addition.Identifier = state.Identifier;

                newProcDefStackSet.InitialStack = addition;
            }

            return newProcDefStackSet;
        }

        /// <summary>
        /// Clears the incoming state's stacks before building the domain set, so an import stores
        /// the set definition and not its stacks.
        /// </summary>
        public ProcDefImageStackSetState ImportSet(ProcDefImageStackSetState s, UserState importingUser)
        {
            s.ImageStacks = new List<ProcDefImageStackState>();

            var importingStackSet =
                new Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks.ProcDefImageStackSet(s, new ThrowingScanVesselImageFactory());

            var importAdd =
                new NewProcDefImageStackSet(importingStackSet, importingStackSet.Name, new Solletra.IncuCyte.Models.Domain.Users.User(importingUser), s.JobType.ToJobType());

            // Saved with allowStackless true and with image copying enabled.
            return SaveSet(importAdd, true, false, false);
        }

        /// <summary>
        /// Adds one stack to an existing set and submits immediately. The image copy afterwards is
        /// skipped for save-as and AlysJobCopy writes.
        /// </summary>
        public void AddStack(AddProcDefImageStack addition, int procDefImageStackSetID, bool isSaveAs = false, bool alysJobCopy = false)
        {
            ProcDefImageStackSet ss = MainEntityDB.ProcDefImageStackSets.Where(s => s.ProcDefImageStackSetID == procDefImageStackSetID).FirstOrDefault();

            if (ss == null)
            {
                // An unknown set ID throws instead of creating an orphan stack.
                throw new DomainObjectNotFoundException("ProcDefImageStackSet ID = {0}".FormatSafe(procDefImageStackSetID));
            }

            bool additionIsChipped = addition.ChipInfo != null;

            // A set's stacks must all match its AllChips flag: for example, a set with AllChips
            // true rejects an addition whose ChipInfo is null.
            if (ss.AllChips != additionIsChipped)
            {
                throw new StackSetRequiresUniformPreviewsChipsException("SSetID={0} SetAllChips={1} adding-IsChipped={2}", procDefImageStackSetID, ss.AllChips, additionIsChipped);
            }

            ProcDefImageStack pdis = new ProcDefImageStack();

            pdis.ProcDefImageStackSetID = procDefImageStackSetID;

            // The set ID is assigned before ApplyProcDefImageStack fills the rest of the row from
            // the addition.
            addition.ApplyProcDefImageStack(pdis);

            MainEntityDB.ProcDefImageStacks.InsertOnSubmit(pdis);

            RepositorySet.Images.MarkImageProcDefImageStackUse(addition.Identifier);

            // This submits every pending change on the context, including changes queued earlier
            // by other methods.
            MainEntityDB.SubmitChanges();

            if (!alysJobCopy && !isSaveAs)
            {
                Helper.SaveImageStackCopy(addition, pdis);
            }
        }

        /// <summary>
        /// Lists sets that have at least one stack and are not AlysJobCopy, newest ID first;
        /// conversion to the search form happens as the sequence is enumerated.
        /// </summary>
        public IEnumerable<SearchProcDefImageStackSet> AllSearchSets()
        {
            return
                (from s in MainEntityDB.ProcDefImageStackSets
                 where s.ProcDefImageStacks.Any() && !s.AlysJobCopy
                 orderby s.ProcDefImageStackSetID descending
                 select s)
                .Select(s => s.ConvertSearchImageStackSet());
        }

        /// <summary>
        /// Uses the same filter as AllSearchSets but only asks whether any row matches.
        /// </summary>
        public bool AnySearchSets()
        {
            return
                (from s in MainEntityDB.ProcDefImageStackSets
                 where s.ProcDefImageStacks.Any() && !s.AlysJobCopy
                 select s)
                .Any();
        }

        public IEnumerable<ProcDefImageStackSetState> GetAllProcDefImageStackSets(bool is32BitProcess)
        {
            // AsEnumerable moves the query into memory after the database filter and sort.
            // Is32BitProhibited then runs as ordinary C# on each loaded set, removing sets that a
            // 32-bit process may not use.
            if (is32BitProcess)
            {
                return
                    (from s in
                        (from s in MainEntityDB.ProcDefImageStackSets
                        where s.ProcDefImageStacks.Any() && !s.AlysJobCopy
                        orderby s.ProcDefImageStackSetID descending
                        select s).AsEnumerable()
                    where !Is32BitProhibited(s)
                    select s)
                .Select(s => s.Convert());
            }

            return
                (from s in MainEntityDB.ProcDefImageStackSets
                where s.ProcDefImageStacks.Any() && !s.AlysJobCopy
                orderby s.ProcDefImageStackSetID descending
                select s)
            .Select(s => s.Convert());
        }

        /// <summary>
        /// Chipped sets are always allowed. Any other set is prohibited as soon as one of its
        /// stacks sits on a vessel whose acquisition type is AllWell, and a set with no stacks is
        /// allowed.
        /// </summary>
        private bool Is32BitProhibited(ProcDefImageStackSet set)
        {
            if (set.AllChips)
            {
                return false;
            }

            foreach (ProcDefImageStack stack in set.ProcDefImageStacks)
            {
                if (stack.Vessel.AcquisitionTypeID.ToAcquisitionTypeCode().ToAcquisitionType().AllWell)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Finds sets that can take a stack built from the given channels and image size. The cube,
        /// magnification and job type must match, and the chipped setting must equal previewsChips.
        /// Each channel the set has on must be on in the input with the same pixel size, and
        /// non-admin users see only their own sets.
        /// </summary>
        public IEnumerable<ProcDefImageStackSetState> GetStackAcceptingStackSets(int cubeID, ObjectiveState objective,
            JobTypeCode jt, bool previewsChips, ImageChannelOnStateSet channels, int? userId, ImageSize imageSize)
        {
            // Only channels is asserted; objective and imageSize are dereferenced without a check,
            // and channels.Phase is used without a null test.
            SnAssert.NotNull(channels);

            // MatchingSets returns IEnumerable, so only the magnification and job-type filter runs
            // in the database. The cube, chip and channel filters below run in memory.
            IEnumerable<ProcDefImageStackSet> cubeSets = MatchingSets(cubeID, objective.MagnificationCode, jt);

            IEnumerable<ProcDefImageStackSet> previewsChipped = FilterOnPreviewsChipped(cubeSets, previewsChips);

            if (previewsChips)
            {
                var standardChipSize = new ImageSizePixelsState(RepositorySet.ReferenceData.GetStandardChipSize(objective));
                // For chipped previews, imageSize is passed through ApplyToNonZero with the
                // objective's standard chip size before its width, height and microns per pixel
                // are read below.
                standardChipSize.ApplyToNonZero(imageSize);
            }

            int width = imageSize.Size_pixels.Width;
            int height = imageSize.Size_pixels.Height;
            float mpp = imageSize.MicronsPerPixel;

            // Input Image States
            ImageChannelOnState p = channels.Phase;
            ImageChannelColorOnState c1 = channels.Colors.Color1;
            ImageChannelColorOnState c2 = channels.Colors.Color2;

            // Phase compares only width and height, while each colour channel also requires
            // microns per pixel within 1e-6. For example, a set with PhaseOn true and both colours
            // off accepts any input whose phase is on at the same pixel size, whatever its microns
            // per pixel.
            return
                (from s in previewsChipped
                 where (s.PhaseOn == false ||
                        p.On && s.Width_pixels == width && s.Height_pixels == height) &&
                       (s.Color1On == false ||
                        c1 != null && c1.On && s.Width_pixels == width && s.Height_pixels == height &&
                        Math.Abs(s.MicronsPerPixel - mpp) < 1.0E-6f) &&
                       (s.Color2On == false ||
                        c2 != null && c2.On && s.Width_pixels == width && s.Height_pixels == height &&
                        Math.Abs(s.MicronsPerPixel - mpp) < 1.0E-6f) &&
                       (userId == null || userId == RepositorySet.Users.Admin.ID || s.User.UserID == userId)
                 where s.ProcDefImageStacks.Any() && !s.AlysJobCopy
                 orderby s.ProcDefImageStackSetID descending
                 select s).Select(s => s.Convert());
        }

        /// <summary>
        /// Also drops sets without stacks, so the later Any check in GetStackAcceptingStackSets
        /// repeats a condition already enforced here.
        /// </summary>
        private IEnumerable<ProcDefImageStackSet> FilterOnPreviewsChipped(IEnumerable<ProcDefImageStackSet> ssets, bool previewsChips)
        {
            return
                from sset in ssets
                where sset.ProcDefImageStacks.Any() && sset.AllChips == previewsChips
                select sset;
        }

        /// <summary>
        /// Narrows the magnification and job-type match to one cube; this runs in memory because
        /// the inner overload is typed as IEnumerable.
        /// </summary>
        private IEnumerable<ProcDefImageStackSet> MatchingSets(int cubeID, ObjectiveMagnificationCode m, JobTypeCode jt)
        {
            var sets =
                from s in MatchingSets(m, jt)
                where cubeID == s.CubeID
                select s;

            return sets;
        }

        private IEnumerable<ProcDefImageStackSet> MatchingSets(ObjectiveMagnificationCode m, JobTypeCode jt)
        {
            // Codes are converted to their stored ID values so the comparison can run inside the
            // database query.
            byte magID = m.Convert();
            int jobTypeID = jt.Convert();

            return
                 from s in MainEntityDB.ProcDefImageStackSets
                 where magID == s.ObjectiveMagnificationID && jobTypeID == s.JobTypeID
                 select s;
        }

        /// <summary>
        /// Same cube, magnification and job-type match as the stack-accepting search, but without
        /// channel, size, chip or user checks.
        /// </summary>
        public IEnumerable<ProcDefImageStackSetState> GetCompatibleSets(int cubeID, ObjectiveMagnificationCode omc, JobTypeCode jtc)
        {
            var sets =
                (from s in MatchingSets(cubeID, omc, jtc)
                where s.ProcDefImageStacks.Any() && !s.AlysJobCopy
                orderby s.ProcDefImageStackSetID descending
                select s);

            return sets.Select(s => s.Convert());
        }

        /// <summary>
        /// Renames the set and queues deletion of stored stacks not listed in the state. Unlike
        /// UpdateStackSet it adds nothing and compares all listed IDs, including zero. Single
        /// throws if the set ID is unknown.
        /// </summary>
        public void ApplyRenameAndRemoveStacks(ProcDefImageStackSetState set)
        {
            ProcDefImageStackSet ss =
                (from s in MainEntityDB.ProcDefImageStackSets
                 where s.ProcDefImageStackSetID == set.ID
                 select s).Single();

            IEnumerable<int> ids = from m in set.ImageStacks select m.ID;
            IEnumerable<int> corrillates = (from s in ss.ProcDefImageStacks select s.ProcDefImageStackID);
            IEnumerable<int> removedStackIDs = corrillates.Except(ids);

            // Rename SS
            ss.Name = set.Name;

            var removingStacks =
                from s in ss.ProcDefImageStacks
                where removedStackIDs.Contains(s.ProcDefImageStackID)
                select s;

            var removingUnmixes =
                from s in MainEntityDB.ProcDefImageStackUnmixes
                where removedStackIDs.Contains(s.ProcDefImageStackID)
                select s;

            // Unmix rows go before their stacks; all of it stays queued until a later
            // SubmitChanges.
            MainEntityDB.ProcDefImageStackUnmixes.DeleteAllOnSubmit(removingUnmixes);

            MainEntityDB.ProcDefImageStacks.DeleteAllOnSubmit(removingStacks);
        }

        /// <summary>
        /// An unknown ID returns without error. Otherwise unmixes, then stacks, then the set row
        /// are queued for deletion, children before parent, with nothing submitted here.
        /// </summary>
        public void RemoveSet(int imageStackSetID)
        {
            ProcDefImageStackSet ss =
                (from s in MainEntityDB.ProcDefImageStackSets
                 where s.ProcDefImageStackSetID == imageStackSetID
                 select s).FirstOrDefault();

            if (ss == null)
            {
                return;
            }

            var stackToDelete =
                from s in MainEntityDB.ProcDefImageStacks
                where s.ProcDefImageStackSetID == imageStackSetID
                select s;

            var unmixToDelete =
                from u in MainEntityDB.ProcDefImageStackUnmixes
                where stackToDelete.Select(s => s.ProcDefImageStackID).Contains(u.ProcDefImageStackID)
                select u;

            MainEntityDB.ProcDefImageStackUnmixes.DeleteAllOnSubmit(unmixToDelete);

            MainEntityDB.ProcDefImageStacks.DeleteAllOnSubmit(stackToDelete);

            MainEntityDB.ProcDefImageStackSets.DeleteOnSubmit(ss);
        }

        /// <summary>
        /// With no proc-definition IDs nothing happens. Otherwise the set's stacks and unmixes are
        /// queued for deletion while the set row is kept, and the listed proc definitions are
        /// switched to UserSealed.
        /// </summary>
        public void RemoveInUseImageStackSetAndSetProcDefsToReadOnly(int imageStackSetID, int[] procDefIds,
            JobTypeCode jobTypeCode)
        {
            if (procDefIds.Count() > 0)
            {
                var stackToDelete =
                    from s in MainEntityDB.ProcDefImageStacks
                    where s.ProcDefImageStackSetID == imageStackSetID
                    select s;

                var unmixToDelete =
                    from u in MainEntityDB.ProcDefImageStackUnmixes
                    where stackToDelete.Select(s => s.ProcDefImageStackID).Contains(u.ProcDefImageStackID)
                    select u;

                MainEntityDB.ProcDefImageStackUnmixes.DeleteAllOnSubmit(unmixToDelete);

                MainEntityDB.ProcDefImageStacks.DeleteAllOnSubmit(stackToDelete);

                RepositorySet.ProcDefs.SetProcDefUsageType(procDefIds, Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.ProcDefUsageTypeCode.UserSealed);
            }
        }

        /// <summary>
        /// Returns null for an unknown ID. A set that exists but fails to convert raises
        /// ReadOnlyImageStackSetException instead, and the original exception is not attached to
        /// it.
        /// </summary>
        public ProcDefImageStackSetState GetStackSetById(int id)
        {
            ProcDefImageStackSet ss =
                (from s in MainEntityDB.ProcDefImageStackSets
                    where s.ProcDefImageStackSetID == id
                    select s).FirstOrDefault();

            if (ss == null)
            {
                return null;
            }

            try
            {
                return ss.Convert();
            }
            catch
            {
                throw MissingStackSetException(id);
            }
        }

        private Exception MissingStackSetException(int imageStackSetId)
        {
            return new ReadOnlyImageStackSetException("ImageStackSet '{0}' could not be found", imageStackSetId);
        }

        /// <summary>
        /// Builds the vessel view for one objective magnification and returns null when the vessel
        /// ID is unknown.
        /// </summary>
        public ProcDefImageStackVesselState GetImageStackVessel(int vesselID, ObjectiveMagnificationCode mag)
        {
            Vessel ves = RepositorySet.Vessels.TableWrap.GetVessel(vesselID);

            if (ves == null)
            {
                return null;
            }

            var state = new ProcDefImageStackVesselState()
            {
                Vessel = new VesselDataRow(ves),
                VesselDocumentation = new VesselDocumentationDataRow(ves.VesselDocumentation)
            };

            VesselType vesType = ves.VesselType;
            Solletra.IncuCyte.Models.Domain.VesselWares.VesselTypeCategoryCode vesCat = vesType.VesselTypeCategoryID.ToVesselTypeCategoryCode();
            var shape = vesType.PlateWellShapeID.ToConvertWellShapeCode();
            // A shape ID that does not convert counts as not round.
            bool isRound = shape.HasValue && shape.Value == Solletra.IncuCyte.Models.Domain.VesselWares.WellShapeTypeCode.Round;

            // Single throws unless the vessel type has exactly one row for this magnification.
            var swell = (
                from x in vesType.VesselTypeObjectiveMagnificationTypes
                where x.ObjectiveMagnificationTypeID == mag.Convert()
                select x)
            .Single();

            SizeF swellSz = new SizeF(swell.SwellSizeWidth, swell.SwellSizeHeight);
            // The site count is rows times columns, so a 3 by 4 layout gives 12.
            int swellCount = swell.SwellRows * swell.SwellColumns;

            state.VesselType = new ImageSiteVesselType(ves.VesselTypeID, isRound, swellSz, swellCount, vesCat, vesType.GrowthArea, vesType.Name);

            return state;
        }

        /// <summary>
        /// Queues deletion of a phase model's means, covariances and weights before the model row
        /// itself, with nothing submitted here.
        /// </summary>
        private void RemovePhaseModel(int phaseModelID)
        {
            MainEntityDB.PhaseModelMeans.DeleteAllOnSubmit(
                from c in MainEntityDB.PhaseModelMeans
                where c.PhaseModelID == phaseModelID
                select c);

            MainEntityDB.PhaseModelCovariances.DeleteAllOnSubmit(
                from c in MainEntityDB.PhaseModelCovariances
                where c.PhaseModelID == phaseModelID
                select c);

            MainEntityDB.PhaseModelWeights.DeleteAllOnSubmit(
                from c in MainEntityDB.PhaseModelWeights
                where c.PhaseModelID == phaseModelID
                select c);

            MainEntityDB.PhaseModels.DeleteAllOnSubmit(
                from cp in MainEntityDB.PhaseModels
                where cp.PhaseModelID == phaseModelID
                select cp);
        }
        #endregion
    }
}
